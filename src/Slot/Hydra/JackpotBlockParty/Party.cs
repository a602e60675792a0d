/*
 * Runs one board of the block party pick bonus: 30 presents, each hiding a shuffled prize, plus a
 * lock overlay, confetti, a dimmer and two characters. The constructor builds every sprite and
 * button once, and InitParty resets them for each round by shuffling the prize list, placing
 * presents and prize sprites by party and present number, and fading in the locked board.
 * UnlockParty or EnableParty then sets state 1 and enables the unpicked buttons. A click passes
 * the party ID and present index to the attached delegate, and the public reveal, disable and
 * character methods play the result. Most animation methods take a start time in milliseconds,
 * queue timed sprite actions and return when the sequence ends, so calls can be chained; with
 * insta-spins on, most of that animation is skipped.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
    public class Party
    {
        /// <summary>
        /// Zero-based party index; it picks per-party assets, and coordinate names use iPartyID +
        /// 1, so party 0 reads rects such as "Party_1_Quad".
        /// </summary>
        protected int iPartyID = -1;
        /// <summary>
        /// One value per present, indexed 0 to 29. Values 1 to 15 are multiples of the total bet
        /// shown as money text; other values, such as -500 or -8, are shown with an animated prize
        /// tile set.
        /// </summary>
        protected PhantomArrayList<int> iPrizeList;
        /// <summary>
        /// 0 after InitParty (locked), 1 once UnlockParty or EnableParty opens the board for picks,
        /// 2 after ActivatePooper.
        /// </summary>
        protected int iPartyState;
        protected int iPartyPickState;
        /// <summary>
        /// True once a present has been picked. It blocks further picks, reveals and re-enabling of
        /// that present, and InitializeButtons clears it for a new round.
        /// </summary>
        protected bool[] bHasBeenDisabled = new bool[30];
        protected int iButtonPickID;
        protected long lTotalBet;
        protected PhantomRect[] pRect_PickemPositions;
        /// <summary>
        /// Holds the list passed to the constructor; InitParty shuffles it again every round.
        /// </summary>
        protected PhantomArrayList<PhantomRect> pList_RandomizedButtonAndPrizePositons = new PhantomArrayList<PhantomRect>();
        /// <summary>
        /// One color index per present; it selects which present overlay tile map that present
        /// uses.
        /// </summary>
        protected PhantomArrayList<int> iPresentColorList;

        protected PhantomSprite[] pSprite_Character = new PhantomSprite[2];
        protected PhantomSample[][] pSample_CharacterVoiceOvers = new PhantomSample[2][];

        /// <summary>
        /// Has no image of its own; it carries queued sounds that belong to no visible sprite, such
        /// as the presents-appear sound.
        /// </summary>
        protected PhantomSprite pSprite_DummyTimer;

        protected PhantomSprite pSprite_PartyBackground;

        protected PhantomSprite[] pSprite_Present = new PhantomSprite[30];
        protected PhantomSprite[] pSprite_Prizes = new PhantomSprite[30];

        protected PhantomSprite pSprite_PartyLock;
        protected PhantomSprite pSprite_PartyDimmer;
        protected PhantomSprite pSprite_LockedText;

        protected PhantomSprite pSprite_ConfettiExplosion;

        /// <summary>
        /// When true, InitializePrizeSprites leaves prize sprites at their current fade level
        /// instead of hiding them.
        /// </summary>
        protected bool bShowPrizes;

        protected HydraPhantomButton[] pButtons_PresentPicks = new HydraPhantomButton[30];

        /// <summary>
        /// Receives the party ID and the picked present index. It must be attached before the
        /// buttons are enabled.
        /// </summary>
        protected BlockParty.DelegateGetBlockPartyPickemPrizeInformation getPrizeInfo;

        protected JackpotBlockPartyAssetMap pAssetMap;

        protected bool bInstaSpinsEnabled;

        /// <summary>
        /// pAssetMap and iPartyID must be set before the Construct calls, because each of them
        /// indexes assets by party. Construction only creates objects; InitParty must run before
        /// the board is shown.
        /// </summary>
        public Party(JackpotBlockPartyAssetMap assetMap, int partyID, PhantomArrayList<PhantomRect> pickemPositions)
        {
            pAssetMap = assetMap;
            iPartyID = partyID;
            pList_RandomizedButtonAndPrizePositons = pickemPositions;
            iPartyState = 0;

            pSprite_DummyTimer = new PhantomSprite();

            ConstructPartyGraphics();
            ConstructPoopers();
            ConstructPresentOverlays();
            ConstructPrizeSprites();
            ConstructButtons();
        }

        public void AttachGetPrizeInfoDelegate(BlockParty.DelegateGetBlockPartyPickemPrizeInformation handler)
        {
            getPrizeInfo = handler;
        }

        #region "Initialize"
        /// <summary>
        /// Both lists must hold at least 30 entries, since every Initialize step reads indices 0 to
        /// 29. The lists are assigned first because the Initialize steps read them.
        /// </summary>
        public void InitParty(PhantomArrayList<int> iPresentColors, PhantomArrayList<int> prizeList, long totalBet, float fTime, bool instaSpinsEnabled)
        {
            iPresentColorList = iPresentColors;
            lTotalBet = totalBet;
            bInstaSpinsEnabled = instaSpinsEnabled;
            iPrizeList = prizeList;
            iPartyState = 0;

            ShufflePickemPositions();
            // The prize list is shuffled before InitializePrizeSprites, so the shuffled order
            // decides which present hides which prize.
            ShufflePrizeList();

            InitializePartyGraphics();
            InitializePoopers();
            InitializePresentOverlays();
            InitializePrizeSprites();
            InitializeButtons();
            FadeInFirstGraphics(fTime);

        }

        /// <summary>
        /// The background, lock and lock text fade from 0 to 1 starting at fTime, while the dimmer
        /// is set to half strength at once, so a locked board starts out dimmed.
        /// </summary>
        protected void FadeInFirstGraphics(float fTime)
        {
            pSprite_PartyBackground.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_PartyLock.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_LockedText.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_PartyDimmer.SetFadeLevel(0.5f);
        }
        #endregion

        /// <summary>
        /// With insta-spins on, nothing is queued and fTime comes back unchanged; only the state
        /// and buttons change. Otherwise the lock, text and dimmer fade out from their current
        /// levels, confetti plays for 875 ms, and the presents pop in. The returned time is when
        /// the present animations start.
        /// </summary>
        public float UnlockParty(bool bPlayExplosionSound, float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_PartyLock.QueueFade(fTime, pSprite_PartyLock.GetFadeLevel(), 0f, 0f);
                pSprite_LockedText.QueueFade(fTime, pSprite_LockedText.GetFadeLevel(), 0f, 0f);

                pSprite_PartyDimmer.QueueFade(fTime, pSprite_PartyDimmer.GetFadeLevel(), 0f, 0f);

                if (bPlayExplosionSound)
                {
                    // The explosion sound is queued on the lock sprite, so it plays at fTime
                    // together with the lock fade.
                    pSprite_PartyLock.QueuePlaySound(fTime, pAssetMap.pSample_POP_ANIMATE);
                }

                //explosion
                pSprite_ConfettiExplosion.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_ConfettiExplosion.QueueStartAnimation(fTime);
                // Milliseconds, the same unit ActivatePooper gets by turning frames at 16 per
                // second into time.
                fTime += 875f;
                pSprite_ConfettiExplosion.QueueFade(fTime, 1f, 0f, 0f);

                fTime = AnimatePresentPopIn(fTime);
            }

            iPartyState = 1;
            EnableButtons();

            return fTime;
        }

        /// <summary>
        /// Reopens a board without the lock fade or pop-in. The confetti starts at fTime, the
        /// presents start animating 687.5 ms later, and the confetti fades out 187.5 ms after that.
        /// </summary>
        public float EnableParty(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_PartyDimmer.QueueFade(fTime, pSprite_PartyDimmer.GetFadeLevel(), 0f, 0f);

                //explosion
                pSprite_ConfettiExplosion.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_ConfettiExplosion.QueueStartAnimation(fTime);
                fTime += 687.5f;

                for (int i = 0; i < 30; i++)
                {
                    // Only unpicked presents get their sprite rebuilt, so picked presents keep
                    // their opened look.
                    if (!bHasBeenDisabled[i])
                    {
                        // Frames 4 to 15 of the present overlay at 16 frames per second; this
                        // replaces the cloned animation that InitializePresentOverlays set.
                        AnimatingTileMap atmPresent = new AnimatingTileMap(pAssetMap.pTileMap_PresentsOverlay[iPresentColorList[i]], 4, 15, 16f);
                        pSprite_Present[i].CreateFromAnimatingTileMap(atmPresent);
                        pSprite_Present[i].QueueStartAnimation(fTime);
                    }
                }

                fTime += 187.5f;
                //explosion
                pSprite_ConfettiExplosion.QueueFade(fTime, 1f, 0f, 0f);

                pSprite_PartyBackground.SetCurrentTile(0);
            }

            iPartyState = 1;
            EnableButtons();

            return fTime;
        }


        /// <summary>
        /// Holds the presents on overlay frame 27 and switches the background to tile 2. fTime is
        /// returned unchanged, and the buttons are left to DisableButtons.
        /// </summary>
        public float DisableParty(float fTime)
        {
            for (int i = 0; i < 30; i++)
            {
                if (pSprite_Present[i].GetCurrentTile() != 27 || pSprite_Present[i].GetCurrentTile() != 25)
                    pSprite_Present[i].GetAnimatingTileMap().SetPlaybackInfo(27, 27, 16.0f, false, 0f, 0, 0);
            }

            pSprite_PartyBackground.SetCurrentTile(2);

            return fTime;
        }

        #region "Construction"
        /// <summary>
        /// Rect names use the 1-based party number. The background, confetti and dimmer all share
        /// the party's quad center.
        /// </summary>
        protected void ConstructPartyGraphics()
        {
            pSprite_PartyBackground = new PhantomSprite();
            pSprite_PartyBackground.CreateFromTileMap(pAssetMap.pTileMap_PartyBackgrounds[iPartyID]);
            pSprite_PartyBackground.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (iPartyID + 1).ToString() + "_Quad").Center());

            pSprite_PartyLock = new PhantomSprite();
            pSprite_PartyLock.CreateFromPhantomTexture(pAssetMap.pTexture_PartyLocks[iPartyID]);
            pSprite_LockedText = new PhantomSprite();
            pSprite_LockedText.CreateFromPhantomTexture(pAssetMap.pTexture_PartyLockedText[iPartyID]);

            // Only parties after the first place the lock and lock text from named rects; party 0
            // keeps their default position.
            if (iPartyID > 0)
            {
                pSprite_PartyLock.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (iPartyID + 1).ToString() + "_Lock").Center());
                pSprite_LockedText.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (iPartyID + 1).ToString() + "_LockText").Center());
            }

            pSprite_ConfettiExplosion = new PhantomSprite();
            // The shared explosion animation is cloned, so each party's confetti keeps its own
            // playback state. It starts invisible at twice its size.
            pSprite_ConfettiExplosion.CreateFromAnimatingTileMap(pAssetMap.pAnimTileMap_PartyUnlockExplosion.Clone());
            pSprite_ConfettiExplosion.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (iPartyID + 1).ToString() + "_Quad").Center());
            pSprite_ConfettiExplosion.SetFadeLevel(0f);
            pSprite_ConfettiExplosion.SetScale(2f);

            pSprite_PartyDimmer = new PhantomSprite();
            pSprite_PartyDimmer.CreateFromPhantomTexture(pAssetMap.pTexture_PartyDimmer);
            pSprite_PartyDimmer.SetMidPosition(pAssetMap.coordLoader_JPBP.GetRect("Party_" + (iPartyID + 1).ToString() + "_Quad").Center());
        }

        /// <summary>
        /// Resets the background to tile 0 and shows the lock and text at full level again, so a
        /// reused board looks locked before FadeInFirstGraphics queues its fades.
        /// </summary>
        protected void InitializePartyGraphics()
        {
            pSprite_PartyBackground.SetCurrentTile(0);
            pSprite_LockedText.SetFadeLevel(1f);
            pSprite_PartyLock.SetFadeLevel(1f);
        }

        protected void ConstructPoopers()
        {
            pSprite_Character[0] = new PhantomSprite();
            pSprite_Character[1] = new PhantomSprite();

            // Takes this party's two per-character voice-over sets from the asset map.
            pSample_CharacterVoiceOvers[0] = pAssetMap.pSample_CharacterVoiceOvers[iPartyID][0]; //Alien/Boss/Magician/Snob
            pSample_CharacterVoiceOvers[1] = pAssetMap.pSample_CharacterVoiceOvers[iPartyID][1]; //Old Lady/Orrin/Jester/Bouncer

        }
        /// <summary>
        /// Rebuilds both character sprites each round and places them by GetCharacterDrawRect. They
        /// stay invisible until ActivatePooper fades one in.
        /// </summary>
        protected void InitializePoopers()
        {
            pSprite_Character[0].CreateFromTileMap(pAssetMap.pTileMap_Characters[iPartyID][0]);
            pSprite_Character[0].SetMidPosition(GetCharacterDrawRect(0).Center());
            pSprite_Character[0].SetFadeLevel(0f);

            pSprite_Character[1].CreateFromTileMap(pAssetMap.pTileMap_Characters[iPartyID][1]);
            pSprite_Character[1].SetMidPosition(GetCharacterDrawRect(1).Center());
            pSprite_Character[1].SetFadeLevel(0f);
        }

        #region "PartyParameters"
        /// <summary>
        /// Maps party 0 to 3 and character 0 or 1 to a named rect. Any other combination returns
        /// the unit rect (0, 0, 1, 1).
        /// </summary>
        protected PhantomRect GetCharacterDrawRect(int iCharacter)
        {
            PhantomRect chrDrawRect = new PhantomRect(0f, 0f, 1f, 1f);
            switch (iPartyID)
            {
                case 0:
                    switch (iCharacter)
                    {
                        case 0:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party1Alien");
                            break;
                        case 1:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party1OldLady");
                            break;
                    }
                break;
                case 1:
                    switch (iCharacter)
                    {
                        case 0:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party2Boss");
                            break;
                        case 1:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party2Orrin");
                            break;
                    }
                break;
                case 2:
                    switch (iCharacter)
                    {
                        case 0:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party3Magician");
                            break;
                        case 1:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party3Jester");
                            break;
                    }
                break;
                case 3:
                    switch (iCharacter)
                    {
                        case 0:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party4SnobGirl");
                            break;
                        case 1:
                            chrDrawRect = pAssetMap.coordLoader_JPBP.GetRect("Party4Bouncer");
                            break;
                    }
                break;
                default:
                    break;
            }
            return chrDrawRect;
        }
        #endregion

        /// <summary>
        /// Creates the 30 present sprite objects only; InitializePresentOverlays gives them images
        /// each round.
        /// </summary>
        protected void ConstructPresentOverlays()
        {
            for (int i = 0; i < 30; i++)
            {
                pSprite_Present[i] = new PhantomSprite();
            }
        }

        protected void InitializePresentOverlays()
        {
            for (int i = 0; i < 30; i++)
            {
                // Names have no underscore here: party 0, present 0 reads "Party1Present1".
                PhantomRect rPickemDrawPos = pAssetMap.coordLoader_JPBP.GetRect("Party" + (iPartyID + 1).ToString() + "Present" + (i + 1).ToString());
                // Each present clones the animation for its color, so presents animate
                // independently. They start invisible until AnimatePresentPopIn or a reveal shows
                // them.
                pSprite_Present[i].CreateFromAnimatingTileMap(pAssetMap.pAnimTileMap_PresentsOverlay[iPresentColorList.At(i)].Clone());
                pSprite_Present[i].SetMidPosition(rPickemDrawPos.Center());
                pSprite_Present[i].SetFadeLevel(0f);
            }
        }

        protected void ConstructPrizeSprites()
        {
            for (int i = 0; i < 30; i++)
            {
                pSprite_Prizes[i] = new PhantomSprite();
            }
        }

        /// <summary>
        /// Rebuilds all 30 prize sprites from iPrizeList. ChangePresentPrize also calls this after
        /// editing one entry.
        /// </summary>
        protected void InitializePrizeSprites()
        {
            for (int i = 0; i < 30; i++)
            {
                PhantomRect rPickemDrawPos = pAssetMap.coordLoader_JPBP.GetRect("Party" + (iPartyID + 1).ToString() + "Present" + (i + 1).ToString());
                pSprite_Prizes[i].SetMidPosition(rPickemDrawPos.Center());

                // Cash prize: the text is lTotalBet times the value in pennies. For example, with
                // lTotalBet 4000 and value 5 it formats 20000 pennies, and the second argument is
                // true because 4000 / 40 = 100 reaches 100.
                if ((1 <= iPrizeList[i]) && (iPrizeList[i] <= 15))
                {
                    string strPresentPrize = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lTotalBet * (long)iPrizeList[i],
                        ((lTotalBet / 40) >= 100), true, 2);
                    pSprite_Prizes[i].CreateFromText(strPresentPrize, pAssetMap.pFont_PresentFontWhite);
                }
                else
                {
                    // Non-cash values choose a tile set through
                    // GetCorrectAnimatingTileMapForPrize, cloned per present.
                    pSprite_Prizes[i].CreateFromAnimatingTileMap(pAssetMap.pAnimTileMap_BlockPartyPrizes[GetCorrectAnimatingTileMapForPrize(i)].Clone());
                }

                if (!bShowPrizes)
                    pSprite_Prizes[i].SetFadeLevel(0f);
            }
         }

        /// <summary>
        /// Builds the 30 click buttons once, with a hit rect taken from each present's draw rect.
        /// Event IDs and handlers are attached later by InitializeButtons.
        /// </summary>
        protected void ConstructButtons()
        {
            for (int i = 0; i < 30; i++)
            {
				PhantomRect rPickemDrawPos;
				PhantomRect rPickemButtonPos;
				
                rPickemDrawPos = pAssetMap.coordLoader_JPBP.GetRect("Party" + (iPartyID + 1).ToString() + "Present" + (i + 1).ToString());

                //Shifting over the click rect because the sprites are so bad and off-centered.
                rPickemButtonPos = new PhantomRect(rPickemDrawPos.x + 0.015625f, rPickemDrawPos.y + 0.044444446f, rPickemDrawPos.w * 0.58f, rPickemDrawPos.h * 0.52f);

                // For example, a draw rect 0.1 wide and 0.09 high gives a button 0.058 wide and
                // 0.0468 high, offset right and down from the draw rect's corner.
                pButtons_PresentPicks[i] = new HydraPhantomButton(rPickemButtonPos, rPickemButtonPos.Center(), null, null, null, null);
            }
        }

        /// <summary>
        /// The event ID equals the present index, which is how a click maps back to iPrizeList and
        /// the sprite arrays. All buttons start disabled and unpicked until UnlockParty or
        /// EnableParty enables them.
        /// </summary>
        protected void InitializeButtons()
        {
            for (int i = 0; i < 30; i++)
            {
                pButtons_PresentPicks[i].SetEventID(i);
                pButtons_PresentPicks[i].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleBlockPartyPick);
                pButtons_PresentPicks[i].SetEnabled(false);
                bHasBeenDisabled[i] = false;
            }
        }
        #endregion

        /// <summary>
        /// Maps the negative prize values to tile set indices 0 to 6. Any value not listed falls
        /// back to index 0, the same as -500.
        /// </summary>
        protected int GetCorrectAnimatingTileMapForPrize(int iPosInPrizeList)
        {
            int iAnimatingTileSetIndex = 0;

            switch (iPrizeList[iPosInPrizeList])
            {
                case -500:
                    iAnimatingTileSetIndex = 0;
                    break;
                case -10:
                    iAnimatingTileSetIndex = 1;
                    break;
                case -1:
                    iAnimatingTileSetIndex = 2;
                    break;
                case -3:
                    iAnimatingTileSetIndex = 3;
                    break;
                case -5:
                    iAnimatingTileSetIndex = 4;
                    break;
                case -7:
                    iAnimatingTileSetIndex = 5;
                    break;
                case -8:
                    iAnimatingTileSetIndex = 6;
                    break;
            }

            return iAnimatingTileSetIndex;
        }

        #region "ButtonHandler"
        /// <summary>
        /// Shuffles the stored position list 20 times in a row.
        /// </summary>
        protected void ShufflePickemPositions()
        {
            for (int i = 0; i < 20; ++i)
            {
                pList_RandomizedButtonAndPrizePositons.Shuffle();
            }
        }

        /// <summary>
        /// Shuffles the prize list 20 times in place.
        /// </summary>
        protected void ShufflePrizeList()
        {
            for (int i = 0; i < 20; ++i)
            {
                iPrizeList.Shuffle();
            }
        }

        /// <summary>
        /// Picks on already-picked presents are ignored. The handler only reports the pick; it does
        /// not disable the button or reveal anything itself.
        /// </summary>
        protected void HandleBlockPartyPick(ButtonEvent be)
        {
            if (!bHasBeenDisabled[be.eventID])
                getPrizeInfo(iPartyID, be.eventID);
        }

        /// <summary>
        /// Lets a pick be driven by a ButtonEvent built elsewhere rather than by a click, going
        /// through the same already-picked check.
        /// </summary>
        public void HandleInstaspinPick(ButtonEvent be)
        {
            HandleBlockPartyPick(be);
        }
        #endregion

        /// <summary>
        /// A -500 prize plays the pooper tile map and any other value plays the buzz kill one, as
        /// frames 7 to 21 at 16 frames per second, then fades out 875 ms later. With insta-spins
        /// on, nothing is queued and fTime comes back unchanged.
        /// </summary>
        public float DisolvePooperAndBuzzKill(int iButtonPickID, float fTime)
        {
            if (pSprite_Prizes[iButtonPickID] != null)
            {
                PhantomTileMap ptmPrize;
                if (iPrizeList[iButtonPickID] == -500)
                {
                    ptmPrize = pAssetMap.pTileMap_Pooper;
                }
                else
                {
                    ptmPrize = pAssetMap.pTileMap_BuzzKill;
                }

                if (!bInstaSpinsEnabled)
                {
                    pSprite_Prizes[iButtonPickID].CreateFromTileMap(ptmPrize);
                    pSprite_Prizes[iButtonPickID].QueueTileMapAnimation(fTime, 7, 21, 16f);
                }
            }

            if (!bInstaSpinsEnabled)
            {
                fTime += 875f;
                pSprite_Prizes[iButtonPickID].QueueFade(fTime, 1f, 0f, 0f);

            }
            return fTime;
        }

        /// <summary>
        /// Presents appear in 8 waves, 200 ms apart. j % 8 runs 6, 7, 0, 1 through 5, so presents
        /// 6, 14 and 22 appear first, then 7, 15 and 23, then 0, 8, 16 and 24, and so on, and each
        /// of the 30 presents appears exactly once. The waves take 1600 ms, and 500 ms later every
        /// present starts animating, so the result is fTime + 2100.
        /// </summary>
        public float AnimatePresentPopIn(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap.pSample_PRESENTS_APPEAR);
                for (int j = 6; j < 14; j++)
                {
                    for (int i = 0; i < 30; i++)
                    {
                        if (i % 8 == j % 8)
                        {
                            pSprite_Present[i].QueueFade(fTime, 0f, 1f, 0f);
                            // Each present scales from 0 to full size over 150 ms while it becomes
                            // fully visible.
                            pSprite_Present[i].QueueScale(fTime, 0f, 1f, 150f);
                        }
                    }

                    fTime += 200f;
                }

                fTime += 500f;

                for (int i = 0; i < 30; i++)
                    pSprite_Present[i].QueueStartAnimation(fTime);
            }

            return fTime;
        }

        /// <summary>
        /// Does nothing for a present that is already picked, and leaves bHasBeenDisabled
        /// unchanged. Without insta-spins, the present plays its flash frames 15 to 25 once with a
        /// sound, and the prize fades in 562.5 ms later. With insta-spins on, the prize fades in at
        /// fTime.
        /// </summary>
        public float RevealPresent(int presentID, float fTime)
        {
            Debug.Log("Calling Reveal Present");
            if (!bHasBeenDisabled[presentID])
            {
                if (!bInstaSpinsEnabled)
                {
                    AnimatingTileMap atmPresentFlash = new AnimatingTileMap(pAssetMap.pTileMap_PresentsOverlay[iPresentColorList[presentID]], 15, 25, 16f, false);
                    pSprite_Present[presentID].CreateFromAnimatingTileMap(atmPresentFlash);
                    pSprite_Present[presentID].QueueStartAnimation(fTime);
                    pSprite_Present[presentID].QueuePlaySound(fTime, pAssetMap.pSample_PRIZESPIN);
                    fTime += 562.5f;
                }

                pSprite_Prizes[presentID].QueueFade(fTime, 0f, 1f, 0f);

                if (!bInstaSpinsEnabled)
                {
                    // Only non-cash prizes have an animating tile map; they hide the present and
                    // animate. Cash text prizes stay over the present and play the cash register
                    // sound.
                    if (pSprite_Prizes[presentID].GetAnimatingTileMap() != null)
                    {
                        pSprite_Present[presentID].QueueFade(fTime, 1f, 0f, 0f);
                        pSprite_Prizes[presentID].QueueStartAnimation(fTime);
                        pSprite_Prizes[presentID].QueuePlaySound(fTime, pAssetMap.pSample_PICK_SFX);
                    }
                    else
                    {
                        pSprite_Prizes[presentID].QueuePlaySound(fTime, pAssetMap.pSample_CASHREG);
                    }
                }
            }
            return fTime;
        }
        /// <summary>
        /// Swaps only the sprite to tile set 6, the set GetCorrectAnimatingTileMapForPrize uses for
        /// -8. iPrizeList is not changed, so GetPrizeValueFromList still returns the old value.
        /// </summary>
        public void ChangePrizeToPartySaver(int presentID)
        {
            pSprite_Prizes[presentID].CreateFromAnimatingTileMap(pAssetMap.pAnimTileMap_BlockPartyPrizes[6].Clone());
        }

        /// <summary>
        /// Like RevealPresent, but it always queues the flash whatever the insta-spins setting,
        /// plays no sounds, and marks the present as picked before the prize fades in.
        /// </summary>
        public float RevealPrizeImmediately(int presentID, float fTime)
        {
            Debug.Log("Calling Reveal Present");
            if (!bHasBeenDisabled[presentID])
            {
                AnimatingTileMap atmPresentFlash = new AnimatingTileMap(pAssetMap.pTileMap_PresentsOverlay[iPresentColorList[presentID]], 15, 25, 16f, false);
                pSprite_Present[presentID].CreateFromAnimatingTileMap(atmPresentFlash);
                pSprite_Present[presentID].QueueStartAnimation(fTime);
                fTime += 562.5f;

                DisableButtonBecausePick(presentID);

                pSprite_Prizes[presentID].QueueFade(fTime, 0f, 1f, 0f);

                if (pSprite_Prizes[presentID].GetAnimatingTileMap() != null)
                {
                    pSprite_Present[presentID].QueueFade(fTime, 1f, 0f, 0f);
                    pSprite_Prizes[presentID].QueueStartAnimation(fTime);
                }
            }
            return fTime;
        }

        /// <summary>
        /// Picked presents stay disabled, so this can follow DisableButtons without reopening them.
        /// </summary>
        protected void EnableButtons()
        {
            for (int i = 0; i < 30; i++)
            {
                if (!bHasBeenDisabled[i])
                    pButtons_PresentPicks[i].SetEnabled(true);
            }
        }

        /// <summary>
        /// Disables every button without marking any as picked, so a later EnableButtons brings
        /// back all unpicked ones.
        /// </summary>
        public void DisableButtons()
        {
            for (int i = 0; i < 30; i++)
                pButtons_PresentPicks[i].SetEnabled(false);
        }

        public void DisableButtonBecausePick(int presentID)
        {
            bHasBeenDisabled[presentID] = true;
            pButtons_PresentPicks[presentID].SetEnabled(false);
        }

        /// <summary>
        /// Marks the present as picked and holds its overlay on frame 26, starting at the current
        /// clock time rather than a queued time.
        /// </summary>
        public void DisablePrize(int presentID)
        {
            DisableButtonBecausePick(presentID);

            AnimatingTileMap atmPresentFlash = new AnimatingTileMap(pAssetMap.pTileMap_PresentsOverlay[iPresentColorList[presentID]], 26, 26, 16f, false);
            pSprite_Present[presentID].CreateFromAnimatingTileMap(atmPresentFlash);
            pSprite_Present[presentID].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        public int GetPrizeValueFromList(int presentID)
        {
            return iPrizeList[presentID];
        }

        /// <summary>
        /// Last frame of each character's intro animation, by party 0 to 3 and character 0 or 1.
        /// Any other combination returns 0.
        /// </summary>
        protected int GetCharacterEndIntroFrame(int iPooper)
        {
            int iEndReadyFrame = 0;

            switch (iPartyID)
            {
                case 0:
                    switch (iPooper)
                    {
                        case 0:
                            iEndReadyFrame = 22;
                            break;
                        case 1:
                            iEndReadyFrame = 11;
                            break;
                    }
                    break;
                case 1:
                    switch (iPooper)
                    {
                        case 0:
                            iEndReadyFrame = 25;
                            break;
                        case 1:
                            iEndReadyFrame = 16;
                            break;
                    }
                    break;
                case 2:
                    switch (iPooper)
                    {
                        case 0:
                            iEndReadyFrame = 23;
                            break;
                        case 1:
                            iEndReadyFrame = 19;
                            break;
                    }
                    break;
                case 3:
                    switch (iPooper)
                    {
                        case 0:
                            iEndReadyFrame = 34;
                            break;
                        case 1:
                            iEndReadyFrame = 10;
                            break;
                    }
                    break;
            }
            return iEndReadyFrame;
        }


        /// <summary>
        /// Last frame of each character's exit animation, using the same keys. The exit plays from
        /// the intro frame up to this one.
        /// </summary>
        protected int GetCharacterExitFrame(int iPooper)
        {
            int iExitFrame = 0;

            switch (iPartyID)
            {
                case 0:
                    switch (iPooper)
                    {
                        case 0:
                            iExitFrame = 33;
                            break;
                        case 1:
                            iExitFrame = 16;
                            break;
                    }
                    break;
                case 1:
                    switch (iPooper)
                    {
                        case 0:
                            iExitFrame = 29;
                            break;
                        case 1:
                            iExitFrame = 20;
                            break;
                    }
                    break;
                case 2:
                    switch (iPooper)
                    {
                        case 0:
                            iExitFrame = 28;
                            break;
                        case 1:
                            iExitFrame = 23;
                            break;
                    }
                    break;
                case 3:
                    switch (iPooper)
                    {
                        case 0:
                            iExitFrame = 39;
                            break;
                        case 1:
                            iExitFrame = 16;
                            break;
                    }
                    break;
            }
            return iExitFrame;
        }

        public float ActivatePooper(bool bShouldPlayCharacter, bool bPlaySound, bool bShouldFadeScreen, float fTime)
        {
            int whichPooper = UnityEngine.Random.Range(0, 2);
            int whichLine = UnityEngine.Random.Range(0, 3);

            iPartyState = 2;
            if (!bInstaSpinsEnabled)
            {
                if (bShouldPlayCharacter)
                {
                    int iReadyFrame = GetCharacterEndIntroFrame(whichPooper);
                    int iExitFrame = GetCharacterExitFrame(whichPooper);

                    if (bShouldPlayCharacter)
                    {
                        pSprite_Character[whichPooper].QueueFade(fTime, 0f, 1f, 0f);
                    }
                    if (bPlaySound)
                    {
                        pSprite_Character[whichPooper].QueuePlaySound(fTime, pAssetMap.pSample_Magician_ArmRaise);
                    }
                    pSprite_Character[whichPooper].QueueTileMapAnimation(fTime, 0, iReadyFrame, 16f);
                    fTime += (1000f * iReadyFrame) / 16f;

                    if (bPlaySound)
                    {
                        pSprite_Character[whichPooper].QueuePlaySound(fTime, pAssetMap.pSample_CharacterVoiceOvers[iPartyID][whichPooper][whichLine]);
                    }
                    // The voice line's length is added even when bPlaySound is false, so the
                    // timing stays the same with or without sound.
                    fTime += pAssetMap.pSample_CharacterVoiceOvers[iPartyID][whichPooper][whichLine].GetSampleLength();

                    if (bPlaySound)
                    {
                        pSprite_Character[whichPooper].QueuePlaySound(fTime, pAssetMap.pSample_OrrinArmSwish);
                    }
                    if (bShouldPlayCharacter)
                    {
                        pSprite_Character[whichPooper].QueueTileMapAnimation(fTime, iReadyFrame, iExitFrame, 16f);
                    }
                    fTime += (1000f * (iExitFrame - iReadyFrame)) / 16f;

                    if (bShouldPlayCharacter)
                    {
                        pSprite_Character[whichPooper].QueueFade(fTime, 1f, 0f, 0f);
                    }
                }
                if (bShouldFadeScreen)
                {
                    pSprite_PartyDimmer.QueueFade(fTime, 0f, 0.5f, 0f);
                }
            }

            return fTime; //return the amount of time to finish up this bonus game.
        }

        /// <summary>
        /// Clears the dimmer at once rather than on a queue.
        /// </summary>
        public void ResetScreenFader(float fTime)
        {
            pSprite_PartyDimmer.SetFadeLevel(0f);
        }

        /// <summary>
        /// Uses the current clock as its start time. It fades out the dimmer, holds the presents on
        /// frame 27, and fades in the prize sprites set to tile 4.
        /// </summary>
        public void DisplayPrizes()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            pSprite_PartyDimmer.QueueFade(time, pSprite_PartyDimmer.GetFadeLevel(), 0f, 0f);

            for (int i = 0; i < 30; i++)
            {
                if (pSprite_Present[i].GetCurrentTile() != 25 || pSprite_Present[i].GetCurrentTile() != 27)
                {
                    pSprite_Present[i].GetAnimatingTileMap().SetPlaybackInfo(27, 27, 16.0f, false, 0f, 0, 0);
                    pSprite_Prizes[i].QueueFade(time, 0f, 1f, 0f);
                    pSprite_Prizes[i].SetCurrentTile(4);
                }
            }
        }

        public int GetState()
        {
            return iPartyState;
        }

        public int GetPartyID()
        {
            return iPartyID;
        }

        /// <summary>
        /// Scans all 30 buttons, so it reports true if even one is still clickable.
        /// </summary>
        public bool GetIfAnyButtonIsEnabled()
        {
            bool bAnyEnabled = false;
            for (int i = 0; i < 30; i++)
            {
                if (pButtons_PresentPicks[i].GetEnabled())
                    bAnyEnabled = true;
            }

            return bAnyEnabled;
        }

        #region"Threadable Article Methods"
        /// <summary>
        /// Must run every frame so queued fades, sounds and animations advance. It also offers a
        /// prize-editing path while the static JackpotBlockPartySlotGame.bAllowingPrizeChange flag
        /// is set.
        /// </summary>
        public void Update()
        {
            pSprite_DummyTimer.Update();
            pSprite_PartyBackground.Update();

            for (int i = 0; i < 30; i++)
            {
                pSprite_Present[i].Update();
                pSprite_Prizes[i].Update();
                pButtons_PresentPicks[i].Update();

                if (JackpotBlockPartySlotGame.bAllowingPrizeChange)
                {
                    if (pButtons_PresentPicks[i].IsBeingMousedOver())
                    {
                        // Releasing the key with code 102 over a present moves that present one
                        // step through GetNextPrizeInSequence.
                        if (PhantomUtil.GetKeyReleased() == 102)
                        {
                            ChangePresentPrize(i);
                        }
                    }
                }
            }

            pSprite_PartyLock.Update();
            pSprite_LockedText.Update();

            for (int i = 0; i < 30; i++)
            {
                pSprite_Present[i].Update();
                pSprite_Prizes[i].Update();
            }

            for (int i = 0; i < 2; i++)
                pSprite_Character[i].Update();

            pSprite_ConfettiExplosion.Update();

            pSprite_PartyDimmer.Update();
        }

        /// <summary>
        /// Draws back to front: background, presents with prizes on top, lock and text, characters,
        /// confetti, and the dimmer last so it darkens everything under it.
        /// </summary>
        public void Draw()
        {
            pSprite_PartyBackground.Draw();

            for (int i = 0; i < 30; i++)
            {
                pSprite_Present[i].Draw();
                pSprite_Prizes[i].Draw();
            }

            pSprite_PartyLock.Draw();
            pSprite_LockedText.Draw();

            for (int i = 0; i < 2; i++)
                pSprite_Character[i].Draw();

            pSprite_ConfettiExplosion.Draw();

            pSprite_PartyDimmer.Draw();
        }

        #endregion
        /// <summary>
        /// Only takes effect the next time InitializePrizeSprites runs, in InitParty or after a
        /// prize change; sprites that are already hidden stay hidden.
        /// </summary>
        public void SetCheating(bool bActivate)
        {
            bShowPrizes = bActivate;
        }

        #region "Prize Change Utils"
        /// <summary>
        /// Steps through one cycle: -500, -10, 1 to 5, 7, 10, 12, 15, -1, -3, -5, -7, -8, and back
        /// to -500. A value outside the cycle is returned unchanged.
        /// </summary>
        private int GetNextPrizeInSequence(int iPrizeId)
        {
            switch (iPrizeId)
            {
                case -500:
                    return -10;

                case -10:
                    return 1;

                case 1:
                case 2:
                case 3:
                case 4:
                    return iPrizeId + 1;

                case 5:
                    return 7;

                case 7:
                    return 10;

                case 10:
                    return 12;

                case 12:
                    return 15;

                case 15:
                    return -1;

                case -1:
                    return -3;

                case -3:
                    return -5;

                case -5:
                    return -7;

                case -7:
                    return -8;

                case -8:
                    return -500;

                default:
                    return iPrizeId;
            }
        }

        /// <summary>
        /// Writes the next value into the prize list and rebuilds every prize sprite, so the edited
        /// present shows its new prize, hidden again unless bShowPrizes is set.
        /// </summary>
        private void ChangePresentPrize(int i)
        {
            int iPrizeId = iPrizeList.At(i);
            iPrizeId = GetNextPrizeInSequence(iPrizeId);
            iPrizeList.ReplaceAt(i, iPrizeId);
            InitializePrizeSprites();
        }
        #endregion

    }
}
