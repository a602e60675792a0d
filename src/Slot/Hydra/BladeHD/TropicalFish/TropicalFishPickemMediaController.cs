/*
 * Drives the visuals and sounds of a pick-em round in which the player pops bubbles to reveal
 * prizes. The constructor gathers 20 click rectangles and the sprites from the asset map. A caller
 * then runs PerformIntroAnimation, PerformWaitForPick, PerformClick for each pick and
 * PerformOutro; each queues timed sprite actions starting at the given time and returns how long
 * that step lasts, or 0 when insta-spins are on. Prizes follow the order of the list given to
 * InitPrizeList, not the bubble chosen, and the picked flags, per-tier gem counters and winning
 * prize persist until Reset. UpdateGraphics and DrawGrpahics advance and render every sprite group
 * each time they are called.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    public class TropicalFishPickemMediaController
    {
        /// <summary>
        /// Duration in milliseconds of the bubble fade queued by FadeOutBubbles.
        /// </summary>
        private const float FADE_TIME = 250f;
        
        /// <summary>
        /// Index of the last bubble hit by PerformClick; -1 until the first hit and after Reset.
        /// Between clicks it keeps the previous bubble, which is already flagged as picked, so that
        /// bubble is not processed again.
        /// </summary>
        private int _iClickLocation = -1;
        /// <summary>
        /// Per-tier counts of gems already sent to the meter. GetGemEndPoint uses each count as the
        /// slot index and sample variant for the next gem of that tier, and Reset zeroes them.
        /// </summary>
        private int _iMiniGemTracker = 0;
        private int _iMinorGemTracker = 0;
        private int _iMajorGemTracker = 0;
        private int _iMegaGemTracker = 0;
        private int _iMaxGemTracker = 0;
        private int _iCurrentBubble = 0;
        /// <summary>
        /// Prize type of the final entry in the prize list, set by InitPrizeList. PerformOutro uses
        /// it as the index of the clam meter that animates; it is -1 after Reset.
        /// </summary>
        private int _iWinningPrize = -1;
        /// <summary>
        /// One flag per bubble, sized to match the 20 click rectangles read in the constructor; a
        /// flagged bubble ignores further clicks.
        /// </summary>
        private bool[] _bAlreadyPicked = new bool[20];
        /// <summary>
        /// Next clock time, in milliseconds, at which UpdateGraphics starts an idle animation on a
        /// bubble; 0 makes the next update trigger at once.
        /// </summary>
        private float _fPastTime = 0f;

        private TropicalFishAssetMap _pAssetMap;
        private PhantomPickemPrizeList _pList_Prizes;
        private List<PhantomRect> _pRect_BubbleRects = new List<PhantomRect>(20);

        /// <summary>
        /// Prize sprites created by PerformClick, kept so they can be updated, drawn and faded out
        /// by PerformOutro.
        /// </summary>
        private List<PhantomSprite> _pList_RenderList = new List<PhantomSprite>();
        /// <summary>
        /// Supplies the bubble index for each idle animation, built over the bubble sprite count.
        /// </summary>
        HydraRandomWithoutRepeat rwor_BubbleAnim;

        private PhantomTexture[] _pTextures_PossiblePrizes;

        private PhantomSample _pSample_IntroSound;
        private PhantomSample _pSample_PickMusic;
        private PhantomSample _pSample_Awarded;

        private bool _bInstaSpinsEnabled;

        /// <summary>
        /// Clam layers and prize type captured by PerformClick for ChangeClams, which runs from the
        /// timer registered in the constructor.
        /// </summary>
        private PhantomSprite[] pSpriteLayers_ClamChange;
        private int iClamChangeTimer = -1;
        private int iClamChangePrizeID = -1;

        private PhantomSprite[] _pSprites_Bubbles;
        private PhantomSprite[] _pSprites_ClamMeters;
        private PhantomSprite[] _pSprite_IntroText;
        private PhantomSprite _pSprite_BubblePop;
        private PhantomSprite _pSprite_GemLand;

        public TropicalFishPickemMediaController(TropicalFishAssetMap pAssetMap, bool bInstaSpinning)
        {
            _pAssetMap = pAssetMap;
            _bInstaSpinsEnabled = bInstaSpinning;

            // Rectangles come from a consecutive range of coordinate IDs, and PerformClick uses
            // the same index i for the rectangle, the picked flag and the bubble sprite.
            const int FIRST_BUBBLE_RECT = TropicalFishSlotEnums.COORDS_BubbleClickRect1;
            const int LAST_BUBBLE_RECT = TropicalFishSlotEnums.COORDS_BubbleClickRect20;

            for( int i = FIRST_BUBBLE_RECT; i <= LAST_BUBBLE_RECT; i++)
            {
                _pRect_BubbleRects.Add( _pAssetMap.pCoordLoader_TropicalFish.GetRect(i));
            }

            for (int i = 0; i < _bAlreadyPicked.Length; i++)
            {
                _bAlreadyPicked[i] = false;
            }

            _pSprites_ClamMeters = _pAssetMap.GetClamMeter();
            _pSprites_Bubbles = _pAssetMap.GetBubbleSprites();
            _pTextures_PossiblePrizes = _pAssetMap.GetPossiblePrizesSprites();
            _pSprite_IntroText = _pAssetMap.GetPickemIntroText();
            _pSprite_BubblePop = _pAssetMap.GetBubblePopSprite();
            _pSprite_GemLand = _pAssetMap.GetGemLandingSprite();

            _pSample_IntroSound = _pAssetMap.pSample_LOOK_DOWN_PLACARD;
            _pSample_PickMusic = _pAssetMap.pSample_PICK_MUSIC;
            _pSample_Awarded = new PhantomSample();

            rwor_BubbleAnim = new HydraRandomWithoutRepeat(0, _pSprites_Bubbles.Length);

            // Registers ChangeClams with the timer system and keeps the returned ID so
            // PerformClick can start it later.
            iClamChangeTimer = HydraTime.InitializeTimer(iClamChangeTimer, ChangeClams);
        }

        public float PerformIntroAnimation(float fTime)
        {
            // Re-reads the clam meter sprites before fading them in, replacing the array fetched
            // by the constructor.
            _pSprites_ClamMeters = _pAssetMap.GetClamMeter();

            float fStart = fTime;

            // The music loops until PerformOutro queues its fade-out on the winning clam meter
            // sprite.
            _pSample_PickMusic.Loop();

            for (int i = 0; i < _pSprites_Bubbles.Length; i++)
            {
                // Each fade runs from the sprite's current level to fully visible with zero
                // duration, so bubbles, clam meters and intro text all appear at once at fTime.
                _pSprites_Bubbles[i].QueueFade(fTime, _pSprites_Bubbles[i].GetFadeLevel(), 1f, 0f);
            }
            for (int i = 0; i < _pSprites_ClamMeters.Length; i++)
            {
                _pSprites_ClamMeters[i].QueueFade(fTime, _pSprites_ClamMeters[i].GetFadeLevel(), 1f, 0f);
            }
            for (int i = 0; i < _pSprite_IntroText.Length; i++)
            {
                _pSprite_IntroText[i].QueueFade(fTime, _pSprite_IntroText[i].GetFadeLevel(), 1f, 0f);
            }
            for (int i = 0; i < _pSprite_IntroText.Length; i++)
            {
                _pSprite_IntroText[i].QueueStartAnimation(fTime);
            }
            // The intro sound is queued on the first intro text sprite only, so that array must
            // hold at least one sprite.
            _pSprite_IntroText[0].QueuePlaySound(fTime, _pSample_IntroSound);

            // Example: called with fTime 5000, the method returns 1000 without insta-spins and 0
            // with them; the queued actions start at 5000 either way.
            fTime += 1000f;
            
            return _bInstaSpinsEnabled ? 0f : fTime - fStart;
        }

        public float PerformWaitForPick(float fTime)
        {
            float fStart = fTime;

            for (int i = 0; i < _pSprite_IntroText.Length; i++)
            {
                // Fades the intro text out over 500 ms; the returned 500 lets the caller wait for
                // it before accepting picks.
                _pSprite_IntroText[i].QueueFade(fTime, _pSprite_IntroText[i].GetFadeLevel(), 0f, 500f);
            }
            fTime += 500f;

            return _bInstaSpinsEnabled ? 0f : fTime - fStart;
        }

        /// <summary>
        /// Precondition: InitPrizeList has run and iPickCount indexes the prize list. Without
        /// insta-spins a gem reveal returns 250+250+500+500+500 = 2000 ms and a modifier
        /// 250+250+1500+500+500 = 3000 ms; a click on no unpicked bubble queues nothing and returns
        /// 0.
        /// </summary>
        public float PerformClick(PhantomPoint pPoint, int iPickCount, float fTime)
        {
            float fStart = fTime;
            float fGemFlightTime = 500f;

            for (int i = 0; i < _pRect_BubbleRects.Count; i++ )
            {
                // A hit counts only on a bubble not yet picked. The reveal below runs in the same
                // iteration as the hit, and flagging the bubble at once stops later iterations
                // from repeating it for that bubble.
                if (_pRect_BubbleRects[i].Contains(pPoint) && !_bAlreadyPicked[i])
                {
                    _iClickLocation = i;
                }

                if (_iClickLocation >= 0 && !_bAlreadyPicked[_iClickLocation])
                {
                    // The prize is chosen by pick count, so the nth pick always reveals the nth
                    // prize in the list whichever bubble was chosen; the type also indexes the
                    // prize texture array.
                    int typeOfPrize = _pList_Prizes.prizes[iPickCount].iPrizeType;
                    PhantomSprite clone = PhantomSpriteFactory.CreateTextureSprite(_pTextures_PossiblePrizes[typeOfPrize], _pAssetMap.GetCenterPoint());
                    _bAlreadyPicked[_iClickLocation] = true;

                    clone.SetMidPosition(_pSprites_Bubbles[_iClickLocation].GetMidPosition());
                    // One pop sprite serves every bubble, so it is moved onto the chosen bubble
                    // before it fades in and plays.
                    _pSprite_BubblePop.SetMidPosition(_pSprites_Bubbles[_iClickLocation].GetMidPosition());
                    _pSprite_BubblePop.QueueFade(fTime, _pSprite_BubblePop.GetFadeLevel(), 1f, 0f);

                    _pSprite_BubblePop.QueuePlaySound(fTime, _pAssetMap.pSample_FS_INTRO_BUBBLE_PICK);
                    // With insta-spins these waits are 0 and every step below is queued at the
                    // same time.
                    fTime += _bInstaSpinsEnabled ? 0f : 250f;
                    _pSprite_BubblePop.QueueStartAnimation(fTime);
                    _pSprite_BubblePop.QueuePlaySound(fTime, _pAssetMap.pSample_FS_INTRO_GEM_REVEAL);
                    fTime += _bInstaSpinsEnabled ? 0f : 250f;

                    _pSprites_Bubbles[_iClickLocation].QueueFade(fTime, _pSprites_Bubbles[_iClickLocation].GetFadeLevel(), 0f, 250f);
                    clone.QueueFade(fTime, clone.GetFadeLevel(), 1f, 250f);

                    // Modifier prizes wait longer and arm the clam timer with the current clam
                    // sprites and this prize type; its delay is 1250 ms, or 1 with insta-spins.
                    if (typeOfPrize == TropicalFishSlotEnums.FREE_SPIN_PICK_3X_MODIFIER
                    || typeOfPrize == TropicalFishSlotEnums.FREE_SPIN_PICK_2_EXTRA_SPINS_MODIFIER)
                    {
                        fTime += _bInstaSpinsEnabled ? 0f : 1500f;
                        pSpriteLayers_ClamChange = _pSprites_ClamMeters;
                        iClamChangePrizeID = typeOfPrize;
                        HydraTime.StartTimer(_bInstaSpinsEnabled ? 1f : 1250f, false, iClamChangeTimer);
                    }
                    else
                    {
                        fTime += _bInstaSpinsEnabled ? 0f : 500f;
                    }

                    // Types 0 to 4 are gems that fly to a meter slot and scale; the two modifier
                    // types instead fade out where they were revealed, each with its own sound.
                    if (typeOfPrize <= TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_20_SPINS)
                    {
                        // GetGemEndPoint must run before the awarded sound is queued, because it
                        // also replaces _pSample_Awarded with the sample for this gem.
                        PhantomPoint endPoint = GetGemEndPoint(typeOfPrize);
                        clone.QueueMove(fTime, endPoint, fGemFlightTime);
                        // The landing sprite is placed at the destination now but is only faded in
                        // and animated once the flight time has passed.
                        _pSprite_GemLand.SetMidPosition(endPoint);
                        clone.QueueScale(fTime, clone.GetScale(), GetEndScale(typeOfPrize), fGemFlightTime);
                        clone.QueuePlaySound(fTime + fGemFlightTime, _pSample_Awarded);
                    }
                    else if (typeOfPrize == TropicalFishSlotEnums.FREE_SPIN_PICK_3X_MODIFIER)
                    {
                        clone.QueueFade(fTime, clone.GetFadeLevel(), 0.0f, fGemFlightTime);
                        clone.QueuePlaySound(fTime, _pAssetMap.pSample_FS_PICK_PLUS3_SPINS);
                    }
                    else if (typeOfPrize == TropicalFishSlotEnums.FREE_SPIN_PICK_2_EXTRA_SPINS_MODIFIER)
                    {
                        clone.QueueFade(fTime, clone.GetFadeLevel(), 0.0f, fGemFlightTime);
                        clone.QueuePlaySound(fTime, _pAssetMap.pSample_3X_UPGRADE);                    
                    }
                    fTime += _bInstaSpinsEnabled ? 0f : fGemFlightTime;

                    if (typeOfPrize <= TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_20_SPINS)
                    {
                        _pSprite_GemLand.QueueFade(fTime, _pSprite_GemLand.GetFadeLevel(), 1f, 0f);
                        _pSprite_GemLand.QueueStartAnimation(fTime);
                    }
                    // A further wait of the flight length follows the landing before the step
                    // ends.
                    fTime += (_bInstaSpinsEnabled ? 0f : fGemFlightTime);
                    _pList_RenderList.Add(clone);
                }
            }

            return _bInstaSpinsEnabled ? 0f : fTime - fStart;
        }

        /// <summary>
        /// Without insta-spins returns 250 for the bubble fade, plus the winning clam animation's
        /// duration plus 250, plus 800. Precondition: _iWinningPrize indexes the clam meter array,
        /// so InitPrizeList must follow any Reset.
        /// </summary>
        public float PerformOutro(float fTime)
        {
            float fStart = fTime;

            
            // With insta-spins FadeOutBubbles is not called at all, so no bubble fade is queued.
            fTime += _bInstaSpinsEnabled ? 0f : FadeOutBubbles(fTime);
            
             for (int i = 0; i < _pList_RenderList.Count; i++)
            {
                _pList_RenderList[i].QueueFade(fTime, _pList_RenderList[i].GetFadeLevel(), 0f, 50f);
            }

            for (int i = 0; i < _pSprites_ClamMeters.Length; i++)
            {
                // Only the clam meter at the winning prize index animates; every other one fades
                // out over 250 ms.
                if (i == _iWinningPrize)
                {
                    _pSprites_ClamMeters[i].QueueStartAnimation(fTime);
                }
                else
                {
                    _pSprites_ClamMeters[i].QueueFade(fTime, _pSprites_ClamMeters[i].GetFadeLevel(), 0f, 250f);
                }
            }
            fTime += _bInstaSpinsEnabled ? 0f : _pSprites_ClamMeters[_iWinningPrize].GetAnimatingTileMap().GetAnimationDuration() + 250;
            _pSprites_ClamMeters[_iWinningPrize].QueueFade(fTime, _pSprites_ClamMeters[_iWinningPrize].GetFadeLevel(), 0f, 250f);
            // The pick music fade is queued on the winning clam sprite at the same moment that
            // sprite fades out.
            _pSprites_ClamMeters[_iWinningPrize].QueueFadeOutSound(fTime, 250, _pSample_PickMusic);
            fTime += _bInstaSpinsEnabled ? 0f : 800f;


            return _bInstaSpinsEnabled ? 0f : fTime - fStart;
        }

        public void ChangeClams()
        {
            // Depends on PerformClick having stored the layers and prize type before starting the
            // timer.
            _pAssetMap.ChangeClamLayers(pSpriteLayers_ClamChange, iClamChangePrizeID);
        }

        /// <summary>
        /// Readies the round for reuse: clears the click, trackers, winning prize, idle-animation
        /// clock and picked flags, and sets every clam meter to its first tile. Prize sprites
        /// already in the render list stay there.
        /// </summary>
        public void Reset()
        {
            _iClickLocation = -1;
            _iMiniGemTracker = 0;
            _iMinorGemTracker = 0;;
            _iMajorGemTracker = 0;;
            _iMegaGemTracker = 0;;
            _iMaxGemTracker = 0;;
            _iWinningPrize = -1;
            _fPastTime = 0f;
            for (int i = 0; i<_bAlreadyPicked.Length; i++)
            {
                _bAlreadyPicked[i] = false;
            }
            for (int i = 0; i<_pSprites_ClamMeters.Length; i++)
            {
                _pSprites_ClamMeters[i].SetCurrentTile(0);
            }
        }

        /// <summary>
        /// Decided by the first rectangle containing the point: true if that bubble is unpicked,
        /// false if it is picked or if no rectangle contains the point.
        /// </summary>
        public bool IsClickInsideButton(PhantomPoint pPoint)
        {
            for (int i = 0; i < _pRect_BubbleRects.Count; i++)
            {
                if (_pRect_BubbleRects[i].Contains(pPoint))
                {
                    if (!_bAlreadyPicked[i])
                    {
                        return true;
                    }
                    else return false;
                }
            }
            return false;
        }

        public void InitPrizeList(PhantomPickemPrizeList pList)
        {
            _pList_Prizes = pList;
            // The winning prize is the type of the last entry, so the list must not be empty.
            _iWinningPrize = _pList_Prizes.prizes[_pList_Prizes.prizes.Count-1].iPrizeType;
        }

        public float GetEndTime()
        {
            return 0f;
        }

        /// <summary>
        /// Each tier case reads that tier's slot rectangles, takes the sample for the current
        /// count, then advances the count and returns the centre of the slot the old count named.
        /// Example: for the second minor gem the counter is 1, the sample is GetPrizeSample(1, 1),
        /// the counter becomes 2 and pRect[1].Center() is returned.
        /// </summary>
        private PhantomPoint GetGemEndPoint(int iPrizeIndex)
        {
            switch (iPrizeIndex)
            {
                case 0:
                    {
                        PhantomRect[] pRect = _pAssetMap.GetGemRects(TropicalFishSlotEnums.COORDS_GemMini1);
                        _pSample_Awarded = _pAssetMap.GetPrizeSample(iPrizeIndex, _iMiniGemTracker);
                        _iMiniGemTracker++;
                        return pRect[_iMiniGemTracker - 1].Center();
                    }

                case 1:
                    {
                        PhantomRect[] pRect = _pAssetMap.GetGemRects(TropicalFishSlotEnums.COORDS_GemMinor1);
                        _pSample_Awarded = _pAssetMap.GetPrizeSample(iPrizeIndex, _iMinorGemTracker);
                        _iMinorGemTracker++;
                        return pRect[_iMinorGemTracker - 1].Center();
                    }

                case 2:
                    {
                        PhantomRect[] pRect = _pAssetMap.GetGemRects(TropicalFishSlotEnums.COORDS_GemMajor1);
                        _pSample_Awarded = _pAssetMap.GetPrizeSample(iPrizeIndex, _iMajorGemTracker);
                        _iMajorGemTracker++;
                        return pRect[_iMajorGemTracker - 1].Center();
                    }
                case 3:
                    {
                        PhantomRect[] pRect = _pAssetMap.GetGemRects(TropicalFishSlotEnums.COORDS_GemMega1);
                        _pSample_Awarded = _pAssetMap.GetPrizeSample(iPrizeIndex, _iMegaGemTracker);
                        _iMegaGemTracker++;
                        return pRect[_iMegaGemTracker - 1].Center();
                    }

                case 4:
                    {
                        PhantomRect[] pRect = _pAssetMap.GetGemRects(TropicalFishSlotEnums.COORDS_GemMax1);
                        _pSample_Awarded = _pAssetMap.GetPrizeSample(iPrizeIndex, _iMaxGemTracker);
                        _iMaxGemTracker++;
                        return pRect[_iMaxGemTracker - 1].Center();
                    }

                // Other types get a default point and leave the sample unchanged; PerformClick
                // only calls this for types 0 to 4.
                default:
                    return new PhantomPoint();
            }
        }

        /// <summary>
        /// Scale a gem reaches when it lands: types 0 and 1 share one value, 2 and 3 another, 4 has
        /// its own, and any other type keeps 1.0.
        /// </summary>
        private float GetEndScale(int iPrizeIndex)
        {
            switch(iPrizeIndex)
            {
                case 0:
                case 1:
                    return .4844f;
                case 2:
                case 3:
                    return .5217f;
                case 4:
                    return .6596f;
                default:
                    return 1.0f;
            }
        }

         /// <summary>
         /// Queues a FADE_TIME fade to invisible on every bubble, including ones already picked,
         /// and returns that 250.
         /// </summary>
         private float FadeOutBubbles(float fTime)
         {
            float fStart = fTime;

            for (int i = 0; i < _pSprites_Bubbles.Length; i++)
            {
                _pSprites_Bubbles[i].QueueFade(fTime, _pSprites_Bubbles[i].GetFadeLevel(), 0f, FADE_TIME);
            }
            fTime += FADE_TIME;

            return fTime - fStart;
        }

        public void UpdateGraphics()
        {

            // When the clock passes _fPastTime, one bubble's animation starts and the next trigger
            // is set 350 ms after now. Example: an update at 10000 with a trigger time of 9900
            // starts one bubble and sets the trigger to 10350.
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            if (fCurrentTime > _fPastTime)
            {
                _fPastTime = fCurrentTime;
                _fPastTime += 350;
                _iCurrentBubble = rwor_BubbleAnim.GetNextIndex();

                _pSprites_Bubbles[_iCurrentBubble].QueueStartAnimation(fCurrentTime);
            }
            // Every sprite group is updated on each call so queued fades, moves and animations
            // keep advancing, including on hidden sprites.
            _pSprite_BubblePop.Update();
            for (int i = 0; i < _pSprites_Bubbles.Length; i++)
            {
                _pSprites_Bubbles[i].Update();
            }
            for (int i = 0; i < _pSprites_ClamMeters.Length; i++)
            {
                _pSprites_ClamMeters[i].Update();
            }
            _pSprite_GemLand.Update();
            for(int j = 0; j < _pList_RenderList.Count; j++)
            {
                _pList_RenderList[j].Update();
            }
            for (int i = 0; i < _pSprite_IntroText.Length; i++)
            {
                _pSprite_IntroText[i].Update();
            }
        }

        /// <summary>
        /// Draws the same sprites as UpdateGraphics in the same fixed order, with the pop sprite
        /// first and the intro text last.
        /// </summary>
        public void DrawGrpahics()
        {
            _pSprite_BubblePop.Draw();
            for (int i = 0 ; i < _pSprites_Bubbles.Length; i++)
            {
                _pSprites_Bubbles[i].Draw();
            }
            for (int i = 0; i < _pSprites_ClamMeters.Length; i++)
            {
                _pSprites_ClamMeters[i].Draw();
            }
            _pSprite_GemLand.Draw();
            for(int i = 0; i < _pList_RenderList.Count; i++)
            {
                _pList_RenderList[i].Draw();
            }
            for (int i = 0; i < _pSprite_IntroText.Length; i++)
            {
                _pSprite_IntroText[i].Draw();
            }
        }
    }
}
