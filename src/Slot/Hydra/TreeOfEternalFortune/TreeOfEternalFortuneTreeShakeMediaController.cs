/*
 * Drives the visuals and sounds of the tree-shake bonus: the intro and outro fades with their
 * durations, the drag-to-shake tree, and one falling berry per prize. InitMediaController must run
 * first, since it stores the prize waves, bet per line and reel set used by every later call.
 * During the shake, UpdateShakeState turns mouse dragging, or insta-spin, into tree rotation. It
 * calls SpawnPrize whenever enough rotation has built up, and each call removes the head prize of
 * the first non-empty wave and queues that berry's sprites. MediaControllerIsFinished reports done
 * once every wave is empty and every berry sprite has finished, while Update and Draw must run
 * each frame to advance and render the sprites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	public class TreeOfEternalFortuneTreeShakeMediaController
	{
		//CONSTANTS--------------------------------------------------------------------
		private const float _TREESHAKE_ROTATION_MAX = 10f;
        private const float _TREESHAKE_ROTATION_MIN = -10f;
        private const float _TREESHAKE_ROTATION_SPEED = 1.5f;
		/// <summary>
		/// Rotation summed from absolute step sizes that is needed before a berry drops (40 steps
		/// of 1.5) and before a swish may play (20 steps).
		/// </summary>
		private const float _ROTATION_NEEDED_FOR_PRIZE_DROP = 60f;
		private const float _ROTATION_NEEEED_FOR_TREE_SWISH = 30f;

		private const bool _ENTERBONUS = true;
		//-----------------------------------------------------------------------------
		
		//CLASS VARIABLES--------------------------------------------------------------
		private int iCurrentBerryCoordIndex = 0;
		/// <summary>
		/// Remembers the last swish sample so the outro can queue a stop for it.
		/// </summary>
		private int iCurrentSamplePlaying = 0;

		private long _lBetPerLine = 0;
		
		private float _fCurrentTreeRotation;
		/// <summary>
		/// Sum of absolute rotation steps since the last drop threshold was reached; it is reset to
		/// 0 each time the threshold is hit.
		/// </summary>
		private float _fTotalRotationMoved = 0f;

		/// <summary>
		/// Indicates if the player has clicked or not.
		/// </summary>
		private bool _bPlayerHasClicked = false;

		/// <summary>
		/// Same array object as the bonus round's reel flags, assigned by the round before
		/// InitMediaController; SpawnPrize reads it to style wild berries and pick their sounds.
		/// </summary>
		public bool[] bArray_ReelToTurn;

		private bool _bShouldShowShakePrompt = false;

		private bool _bInstaSpinsEnabled = false;
		
		/// <summary>
		/// The position of the cursor during this logical update.
		/// </summary>
		private PhantomPoint _pPoint_CurrentCursorPositon;
		/// <summary>
		/// Pivot the tree turns around, set once in the constructor.
		/// </summary>
		private PhantomPoint _pPoint_RotationPoint;

		/// <summary>
		/// Map That Holds All The Compositions And Sprites Used In This Module
		/// </summary>
		private TreeOfEternalFortuneAssetMap _pAssetMap = null;

		/// <summary>
		/// Each wave of prizes, getting larger with each wave.
		/// </summary>
		private List<long>[] _pArray_Prizes = null;

	    /// <summary>
	    /// Supplies the column used in both berry coordinate tables for each drop.
	    /// </summary>
	    private HydraRandomWithoutRepeat rowr_BerryDropCoords;
	    private HydraRandomWithoutRepeat rowr_TreeSwishSounds;

		/// <summary>
		/// Picks which sample of pSamples_FeatureIntroExplosions plays on each InitMediaController
		/// call; the drawn value indexes that array directly.
		/// </summary>
		private HydraRandomWithoutRepeat _rwor_CurrentBonusHitIndex;

		/// <summary>
		/// Holds The Indices Of All Of The Numbers For The Spawn And End Locations
		/// </summary>
		private int[][] _pArray_BerryCoordIndices = new int[2][];
		/// <summary>
		/// Row 0 serves large prizes and row 1 small ones, and each row holds five rect indices
		/// filled in the constructor.
		/// </summary>
		private int[][] _pArray_BerryEndIndices = new int[2][];

        private HydraReelSet _pSet = null;
		
		/// <summary>
		/// Used To Generate Particles For The Animation
		/// </summary>
	    private TreeOfEternalFortuneUtils _TEFUtils = new TreeOfEternalFortuneUtils();

		//LOCAL SPRITES

        private TreeOfEternalFortuneCelebrations _pCelebrate = null;
		private PhantomSprite[][] _pSprites_ReelOverlays = null;
		/// <summary>
		/// Its fade level is copied every frame onto the reel background and cover. It is also
		/// assigned as the sprite controller of each symbol image passed to
		/// SetSymbolSpriteController.
		/// </summary>
		private PhantomSprite _pSprite_Control = null;
        private PhantomSprite _pSprite_TransIn = null;
        private PhantomSprite _pSprite_TouchAndDragPrompt = null;
        private PhantomSprite _pSprite_Tree = null;
        private PhantomSprite[] _pSprites_Banner = new PhantomSprite[2];
        private PhantomSprite[] _pSprites_Sparkle = new PhantomSprite[3];
        /// <summary>
        /// Every sprite spawned for a berry is stored here so it is updated, drawn and checked for
        /// completion; only ResetGraphics clears the list.
        /// </summary>
        private List<PhantomSprite> _pList_BerryDrops = new List<PhantomSprite>();
        private PhantomSprite _pSprite_TreeShakeEndingParticle = new PhantomSprite();
		private PhantomSprite _pSprite_Sounds = new PhantomSprite();
		/// <summary>
		/// Cooldown between berry drops, queued at each landing time outside insta-spin.
		/// </summary>
		private PhantomSprite _pSprite_Timer = new PhantomSprite();
        /// <summary>
        /// Spacing for the touch-and-drag prompt, 5000 ms per wait.
        /// </summary>
        private PhantomSprite _pSprite_PromptTimer = new PhantomSprite();
        /// <summary>
        /// Busy for 500 ms after each berry lands and for 5000 ms more after a large one; the
        /// prompt waits for it.
        /// </summary>
        private PhantomSprite _pSprite_LargeBerryTimer = new PhantomSprite();
		private PhantomSprite _pSprite_ReelBackground = new PhantomSprite();
	    private PhantomSprite _pSprite_ReelCover = new PhantomSprite();
		//-----------------------------------------------------------------------------
		
		
		
		//CONSTRUCTOR------------------------------------------------------------------
		public TreeOfEternalFortuneTreeShakeMediaController(PhantomSprite controlSprite, TreeOfEternalFortuneAssetMap pAssetMap, TreeOfEternalFortuneCelebrations pCelebrate, bool bInstaSpinning)
		{
			_pSprite_Control = controlSprite;
			_pAssetMap = pAssetMap;
			_bInstaSpinsEnabled = bInstaSpinning;
            _pCelebrate = pCelebrate;

			_pSprites_ReelOverlays = _pAssetMap.GetReelOverlay();
			_pSprite_ReelBackground = _pAssetMap.GetReelBackground();
		    _pSprite_ReelCover = _pAssetMap.GetReelCover();

			// The pivot is the mid point of rect 0 shifted along y by half of that rect's height.
			_pPoint_RotationPoint = _pAssetMap.cl_pCoords.GetMidPoint(0);
			_pPoint_RotationPoint.y += _pAssetMap.cl_pCoords.GetRect(0).h / 2f;

			//Create The Sprite For The Tree, And Sets Up Shake With The Rotation Variable
            _pSprite_Tree = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_ShakeTheTree,
			                                              _pAssetMap.cl_pCoords.GetRect(25), 0f);

			//Create Title And Banner Sprites
            _pSprites_Banner[0] = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_LeavesBanner,
                                                                _pAssetMap.cl_pCoords.GetRect(23), 0f);

			_pSprites_Banner[1] = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_TreeShakeTitle,
                                                                _pAssetMap.cl_pCoords.GetRect(23), 0f);

			//Create Both Instruction Sprites
            _pSprite_TransIn = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_FeatureAwarded,
			                                                _pAssetMap.cl_pCoords.GetRect(0), 0f);

            _pSprite_TouchAndDragPrompt = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_FeatureAwarded,
			                                                           _pAssetMap.cl_pCoords.GetRect(0), 0f);

			//Create Particle Sprites
			_pSprites_Sparkle[0] = _TEFUtils.CreateParticleSprite(_pAssetMap.pPaticle_StarBurst.Clone(),
			                                                      _pAssetMap.cl_pCoords.GetRect(50), 0f);

            _pSprites_Sparkle[1] = _TEFUtils.CreateParticleSprite(_pAssetMap.pPaticle_StarBurst.Clone(),
			                                                      _pAssetMap.cl_pCoords.GetRect(49), 0f);
            
			_pSprites_Sparkle[2] = _TEFUtils.CreateParticleSprite(_pAssetMap.pPaticle_StarBurst.Clone(),
			                                                      _pAssetMap.cl_pCoords.GetRect(48), 0f);

			//Create The Gold Star Sprite That Has The Flare On It
			_pSprite_TreeShakeEndingParticle = _TEFUtils.CreateParticleSprite(_pAssetMap.pParticle_TreeShakeEndingParticleEFX.Clone(),
			                                                                  _pAssetMap.cl_pCoords.GetRect(0), 0f);

			//Set Up Falling Coordinates
			for (int iLarge = 0; iLarge < _pArray_BerryCoordIndices.Length; iLarge++)
			{
				// Large prizes (row 0) start at rects 31 to 35 and end at 26 to 30, while small
				// prizes (row 1) start at 41 to 45 and end at 36 to 40. For example, column 2 of a
				// large prize falls from rect 33 to rect 28.
				_pArray_BerryCoordIndices[iLarge] = new int[5];
                _pArray_BerryEndIndices[iLarge] = new int[5];

				for (int iCoordIndex = 0; iCoordIndex < _pArray_BerryCoordIndices[iLarge].Length; iCoordIndex++)
				{
					_pArray_BerryCoordIndices[iLarge][iCoordIndex] = iLarge == 0 ? (31 + iCoordIndex) : (41 + iCoordIndex);
				    _pArray_BerryEndIndices[iLarge][iCoordIndex] = iLarge == 0 ? (26 + iCoordIndex) : (36 + iCoordIndex);
				}
			}

            rowr_BerryDropCoords = new HydraRandomWithoutRepeat(0, 4);
            rowr_TreeSwishSounds = new HydraRandomWithoutRepeat(0, pAssetMap.pSamples_TreeSwishs.Length);

			_rwor_CurrentBonusHitIndex = new HydraRandomWithoutRepeat(0, 5);
        }
		//-----------------------------------------------------------------------------
		
		
		//MEMBER FUNCTIONS-------------------------------------------------------------
        /// <summary>
        /// Transition the BonusGame From Beginning
        /// </summary>
	    public float PerformIntroAnimation(float fTime)
	    {
	        // Returns the wait the caller should queue before leaving the intro, or 0 under
	        // insta-spin.
	        return FadeBonusGraphics(fTime, true);
	    }

        public float PerformTally(float fTime)
        {
            float fStartTime = fTime;

            return _bInstaSpinsEnabled ? 0 : fTime - fStartTime;
        }

        /// <summary>
        /// Transition to next bonus, it fades out
        /// </summary>
		public float PerformOutro(float fTime)
		{
			// Returns the wait the caller should queue before ending the bonus, or 0 under
			// insta-spin.
			return FadeBonusGraphics(fTime, false);
		}

		/// <summary>
		/// Stores the state for the coming shake and plays one intro explosion at once. The
		/// returned 4000 ms, or 0 under insta-spin, is how long the round holds before the intro
		/// fade. The prize lists are kept by reference, so SpawnPrize's removals also empty the
		/// round's waves.
		/// </summary>
		public float InitMediaController(long iBetPerLine, List<long>[] pPrizeWaves, HydraReelSet pSet)
		{
            float fTime = PhantomUtil.PhantomGetTimeMS();
			float fStartTime = fTime;

		    _pArray_Prizes = pPrizeWaves;
		    _fTotalRotationMoved = 0;
		    _lBetPerLine = iBetPerLine;
		    _pSet = pSet;

			int iRandom = _rwor_CurrentBonusHitIndex.GetNextIndex();
			_pAssetMap.pSamples_FeatureIntroExplosions[iRandom].Play();

            fTime += 4000;
            
            return _bInstaSpinsEnabled ? 0 : fTime - fStartTime;
		}

		/// <summary>
		/// Fades the reel overlays and the control sprite to the start level over 500 ms and sets
		/// both banners at once to the goal level. On entry the overlays and control go to 0 and
		/// the banners to 1; on exit it is the reverse. fTime is never advanced, so the return is 0
		/// and the caller adds its own 500 ms.
		/// </summary>
		private float CalibrateBonus(float fTime, bool bCalibrateIn)
		{
			float fStartTime = fTime;
			
			float fStartLevel = bCalibrateIn ? 0f : 1f;
			float fGoalLevel = bCalibrateIn ? 1f : 0f;

			for (int iOuter = 0; iOuter < _pSprites_ReelOverlays.Length; iOuter++)
			{
				for (int iInner = 0; iInner < _pSprites_ReelOverlays[iOuter].Length; iInner++)
				{
					_pSprites_ReelOverlays[iOuter][iInner].QueueFade(fTime, _pSprites_ReelOverlays[iOuter][iInner].GetFadeLevel(),
					                                                 fStartLevel, 500f);
				}
			}

			//Fade Out The Back Banner
			for (int iIndex = 0; iIndex < _pSprites_Banner.Length; iIndex++)
			{
				_pSprites_Banner[iIndex].QueueFade(fTime, _pSprites_Banner[iIndex].GetFadeLevel(), fGoalLevel, 0f);
			}

            //Reset The Reel Colors
            _pSet.SetIsVisible(true);

            //Fade Out The Reel Background
            _pSprite_Control.QueueFade(fTime, _pSprite_Control.GetFadeLevel(), fStartLevel, 500f);

            return _bInstaSpinsEnabled ? 0 : fTime - fStartTime;
		}

		/// <summary>
		/// Updates the sprites.
		/// </summary>
		public void Update()
		{
			// Ticks every sprite once per frame; the queued fades, moves, sounds and timers held
			// here only progress through this call.
			_pSprite_Control.Update();

			_pSprite_Sounds.Update();

            //Update The Overlays
            for (int iOuter = 0; iOuter < _pSprites_ReelOverlays.Length; iOuter++)
            {
                for (int iInner = 0; iInner < _pSprites_ReelOverlays[iOuter].Length; iInner++)
                {
					_pSprites_ReelOverlays[iOuter][iInner].Update();
                }
            }

            for (int iIndex = 0; iIndex < _pSprites_Banner.Length; iIndex++)
            {
                _pSprites_Banner[iIndex].Update();
            }

            for (int iIndex = 0; iIndex < _pList_BerryDrops.Count; iIndex++)
            {
                _pList_BerryDrops[iIndex].Update();
            }

            //Tree Instruction Prompts
            _pSprite_Tree.Update();

            for (int iIndex = 0; iIndex < _pSprites_Sparkle.Length; iIndex++)
            {
                _pSprites_Sparkle[iIndex].Update();
            }

            _pSprite_TreeShakeEndingParticle.Update();
            _pSprite_TransIn.Update();
            _pSprite_TouchAndDragPrompt.Update();

            _pSprite_Timer.Update();
            _pSprite_PromptTimer.Update();
            _pSprite_LargeBerryTimer.Update();

            //Update Reel ImageController
			_pSprite_ReelBackground.Update();
			// Background and cover copy the control sprite's fade every frame, so fading the
			// control sprite in CalibrateBonus fades them too.
			_pSprite_ReelBackground.SetFadeLevel(_pSprite_Control.GetFadeLevel());

         	_pSprite_ReelCover.Update();
         	_pSprite_ReelCover.SetFadeLevel(_pSprite_Control.GetFadeLevel());

            _pCelebrate.UpdateAccumulator();
        }

        /// <summary>
        /// Handles one frame of input during the shake. Under insta-spin, the first call only marks
        /// the player as clicked and each later call rotates the tree and tries a drop. Otherwise a
        /// press dismisses the intro sprite and banners and starts the prompt timer, and holding
        /// inside rect 14 after that shakes the tree.
        /// </summary>
        public void UpdateShakeState()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

		    if (_bInstaSpinsEnabled && !_bPlayerHasClicked)
		    {
		        _bPlayerHasClicked = true;
		    }
            else if (PhantomUtil.IsMouseButtonDown())
            {
                // Clearing TransIn's queue first drops any pending intro fade, so the 250 ms
                // fade-out starts from the current level.
                _pSprite_TransIn.ClearActionsQueue();

                _pSprite_TransIn.QueueFade(fTime, _pSprite_TransIn.GetFadeLevel(), 0, 250);
                _pSprites_Banner[0].QueueFade(fTime, _pSprites_Banner[0].GetFadeLevel(), 0, 250);
                _pSprites_Banner[1].QueueFade(fTime, _pSprites_Banner[1].GetFadeLevel(), 0, 250);

                _bPlayerHasClicked = true;

                if (_bPlayerHasClicked)
                {
                    _pSprite_PromptTimer.QueueDummyAction(fTime, 5000);
                }
            }
            else if ((PhantomUtil.IsMouseButtonBeingHeld() && _bPlayerHasClicked && _pAssetMap.cl_pCoords.GetRect(14).Contains(PhantomUtil.GetCurrentMouseCoord())) || (_bInstaSpinsEnabled  && _bPlayerHasClicked))
            {
                _pPoint_CurrentCursorPositon = PhantomUtil.GetCurrentMouseCoord();
                PhantomPoint pCurrentTreeRotation = _pSprite_Tree.GetMidPosition();

                //Takes The Current Mouse Position, Normilized To Screen Width 
                //(Not Normilzed To Tree Spite Witdh), Makes It Range from (-0.5 and 0.5)
                //Then Picks A Fixed Step In That Direction,
                //Then: Checks We Are In The Range Of Degrees We Want The Tree To Spin In Before Trying To Rotate That Direction
                float fRotationDirection = _pPoint_CurrentCursorPositon.x - 0.5f;
                // Only the sign of the offset matters: a cursor left of 0.5 steps -1.5 degrees, a
                // cursor right of it steps +1.5, and exactly 0.5 gives no step.
                if (fRotationDirection != 0)
                {
                    fRotationDirection = fRotationDirection < 0 ? - 1.5f : _TREESHAKE_ROTATION_SPEED;
                }
                // Example: at 9 degrees a +1.5 step would give 10.5 and is refused, so the tree
                // rests at 9 until the cursor crosses to the other side; the same holds at -9.
                if (fRotationDirection + _fCurrentTreeRotation < _TREESHAKE_ROTATION_MAX && fRotationDirection + _fCurrentTreeRotation > _TREESHAKE_ROTATION_MIN)
                {
                    _fTotalRotationMoved += Math.Abs(fRotationDirection);

                    float fOldRotation = _fCurrentTreeRotation;
                    _fCurrentTreeRotation = _fCurrentTreeRotation + fRotationDirection;

                    // Rotates the mid point about the pivot by only the change in angle, converted
                    // from degrees to radians, so the tree swings about the pivot.
                    pCurrentTreeRotation = pCurrentTreeRotation.RotateAroundPoint(_pPoint_RotationPoint, (_fCurrentTreeRotation - fOldRotation) * MathUtil._pi_OVER_180);
                }



                // Position and rotation are reapplied every frame, even when the step was refused.
                _pSprite_Tree.SetMidPosition (pCurrentTreeRotation);
                _pSprite_Tree.SetRotation(_fCurrentTreeRotation);

                // Once 30 degrees have built up, a random swish is queued 250 ms ahead whenever
                // the sound sprite is idle; this repeats until the drop threshold resets the
                // total.
                if (_fTotalRotationMoved >= _ROTATION_NEEEED_FOR_TREE_SWISH && _pSprite_Sounds.ActionsComplete())
                {
                    iCurrentSamplePlaying = rowr_TreeSwishSounds.GetNextIndex();

                    _pSprite_Sounds.QueuePlaySound(fTime + 250, _pAssetMap.pSamples_TreeSwishs[iCurrentSamplePlaying]);
                }

                // Reaching 60 degrees resets the total even while the drop cooldown is running,
                // and in that case the rotation yields no berry. Under insta-spin this runs every
                // frame, spawning whenever the cooldown timer reports complete, and insta-spin
                // queues no cooldown.
                if (_fTotalRotationMoved >= _ROTATION_NEEDED_FOR_PRIZE_DROP || _bInstaSpinsEnabled)
                {
                    _fTotalRotationMoved = 0;

                    if (_pSprite_Timer.ActionsComplete())
                    {
                        SpawnPrize();
                    }
                }
            }

		    if (_bPlayerHasClicked)
            {
                //Checks If It Time to Display The Shake Prompt
                if (_pSprite_PromptTimer.ActionsComplete() && _pSprite_Timer.ActionsComplete() && _pSprite_LargeBerryTimer.ActionsComplete())
                {
                    _bShouldShowShakePrompt = false;

                    //If Player Is Not Using Mouse
                    if (!PhantomUtil.IsMouseButtonBeingHeld())
                    {
                        _pSprite_PromptTimer.QueueDummyAction(fTime, 5000);

                        _bShouldShowShakePrompt = true;
                    }

                    if (_bShouldShowShakePrompt)
                    {
                        _pSprite_TouchAndDragPrompt.QueueFade(fTime, _pSprite_TouchAndDragPrompt.GetFadeLevel(), 1, 250);
                    }
                }

                //Fade Out The Prompt When The Player Clicks
                if (PhantomUtil.IsMouseButtonDown())
                {
                    _pSprite_TouchAndDragPrompt.QueueFade(fTime, _pSprite_TouchAndDragPrompt.GetFadeLevel(),0, 150);
                }
            }
        }

		/// <summary>
		/// Update the reel plate layer
		/// </summary>
		public void DrawReelPlateLayer()
		{
			_pSprite_ReelBackground.Draw();
		}

		public void DrawReelCover()
		{
			_pSprite_ReelCover.Draw();
		}

		/// <summary>
		/// Draws all the illuminating locations.
		/// </summary>
		public void Draw()
		{
            // Overlays are drawn first and the intro and prompt sprites last, with the tree,
            // particles, banners and berries in between.
            for (int iOuter = 0; iOuter < _pSprites_ReelOverlays.Length; iOuter++)
            {
                for (int iInner = 0; iInner < _pSprites_ReelOverlays[iOuter].Length; iInner++)
                {
					_pSprites_ReelOverlays[iOuter][iInner].Draw();
                }
            }

            _pSprite_Tree.Draw();
            for (int iIndex = 0; iIndex < _pSprites_Sparkle.Length; iIndex++)
            {
                _pSprites_Sparkle[iIndex].Draw();
            }
            _pSprite_TreeShakeEndingParticle.Draw();

            for (int iIndex = 0; iIndex < _pSprites_Banner.Length; iIndex++)
            {
                _pSprites_Banner[iIndex].Draw();
            }

            for (int iIndex = 0; iIndex < _pList_BerryDrops.Count; iIndex++)
            {
                _pList_BerryDrops[iIndex].Draw();
            }

            _pSprite_TransIn.Draw();
            _pSprite_TouchAndDragPrompt.Draw();
		}
		
		
		//HELPER FUNCTIONS-------------------------------------------------------------
		/// <summary>
		/// This logical function fades the backlights so that the player Clearly sees
		/// What are the most prizes awarded. 
		/// </summary>
		/// <param name="bEnterBonus">Being true, we are Entering the bonus.</param>
		private float FadeBonusGraphics(float fTime, bool bEnterBonus)
		{
			float fStartTime = fTime;

			float fGoalLevel = bEnterBonus ? 1f : 0f;

            //Check How Long Animation Calibration Should Take
		    float fBannerCalibrateTime = _bInstaSpinsEnabled ? 1 : bEnterBonus ? _pSprite_TransIn.GetAnimatingTileMap().GetAnimationDuration() : 1000;
            float fTreeCalibrateTime = _bInstaSpinsEnabled ? 1 : 550;

		    // Only on exit: the tree moves back to rect 25's centre and rotates to 0 over 500 ms,
		    // the ending flare shows and plays, and the prompt timer is cleared while the prompt
		    // fades out.
		    if (!bEnterBonus)
		    {
		        _pSprite_Tree.QueueMove(fTime, _pAssetMap.cl_pCoords.GetRect(25).Center(), 500f);
		        _pSprite_Tree.QueueRotation(fTime, _bInstaSpinsEnabled ? 5f : 500f, _pSprite_Tree.GetRotation(), 0);

				_pSprite_TreeShakeEndingParticle.QueueFade(fTime, _pSprite_TreeShakeEndingParticle.GetFadeLevel(), 1, 0);
				_pSprite_TreeShakeEndingParticle.QueueStartAnimation(fTime);

                _pSprite_PromptTimer.ClearActionsQueue();
                _pSprite_TouchAndDragPrompt.QueueFade(fTime, _pSprite_TouchAndDragPrompt.GetFadeLevel(), 0, 250);
		    }

            fTime += _bInstaSpinsEnabled ? fStartTime : bEnterBonus ? fTreeCalibrateTime : 1500;

            //Fade The Tree From View
            _pSprite_Tree.QueueFade(fTime, _pSprite_Tree.GetFadeLevel(), fGoalLevel, 250);

			//Fade The Banner Into View Once The Tree Has Shaken
			_pSprite_TransIn.QueueFade(fTime, _pSprite_TransIn.GetFadeLevel(),fGoalLevel, 250);
			_pSprite_TransIn.QueueStartAnimation(fTime);

			//Fade Particles
			for (int iIndex = 0; iIndex < _pSprites_Sparkle.Length; iIndex++)
			{
				_pSprites_Sparkle[iIndex].QueueFade(fTime, _pSprites_Sparkle[iIndex].GetFadeLevel(), 0, 250);
			}

			//Fade The Green Flare Over The Play Area
			_pSprite_TreeShakeEndingParticle.QueueFade(fTime, _pSprite_TreeShakeEndingParticle.GetFadeLevel(), 0, 250);

		    fTime += _bInstaSpinsEnabled ? fTime : CalibrateBonus(fTime, bEnterBonus) + 500;

            if (bEnterBonus)
            {
                // The music starts immediately rather than at fTime; only the instruction voice is
                // queued at the calibrated time.
                _pAssetMap.pSample_FeatureMusic.SetVolume(50);
                _pAssetMap.pSample_FeatureMusic.Loop();
				_pSprite_Sounds.QueuePlaySound(fTime, _pAssetMap.pSamples_FeatureInstructions[0]);
            }
            else
            {
                // Stops the last swish picked in UpdateShakeState; the music stop and the outro
                // sample happen at once, not at fTime.
                _pSprite_Sounds.QueueStopSound(fTime, _pAssetMap.pSamples_TreeSwishs[iCurrentSamplePlaying]);
                _pAssetMap.pSample_FeatureMusic.Stop();
				_pAssetMap.pSample_FeatureOutro.Play();
            }

			fTime += fBannerCalibrateTime;
            
            return _bInstaSpinsEnabled ? 0f : fTime - fStartTime;
		}

		/// <summary>
		/// True only when every wave list is empty and every berry sprite has finished its queued
		/// actions; the round polls this on each frame of the shake.
		/// </summary>
		public bool MediaControllerIsFinished()
		{
			bool bFinished = true;
            for (int iIndex = 0; bFinished && iIndex < _pArray_Prizes.Length; iIndex++)
            {
                if (_pArray_Prizes[iIndex].Count > 0)
                {
                    bFinished = false;
                }
            }

            if (bFinished)
            {
                if (!AllSpritesComplete())
                {
                    bFinished = false;
                }
            }

			return bFinished;
		}

		/// <summary>
		/// Adds the prize to the PhantomSprite controller
		/// </summary>
		private void SpawnPrize()
	    {
			// Spawns the berry for the head of the first non-empty wave, so waves are used in
			// order 0, 1, 2 and each call consumes one prize. When all waves are empty, nothing is
			// spawned or queued.
			float fTime = PhantomUtil.PhantomGetTimeMS();
           
            bool bLargeBerry = false;

		    int iWave;

			//Grab The First List Int It, and Remove it from the Choices for the Wave
			List<long> pCurrentList = null;
            PhantomSprite pSprite_fallingAmbient = new PhantomSprite();
            PhantomSprite pSprite_LeafDropping = new PhantomSprite();
            PhantomSprite pSprite_Text = new PhantomSprite();
            PhantomSprite pSprite_Burst = new PhantomSprite();
            PhantomSprite pSprite_Central = new PhantomSprite();

            for (iWave = 0; pCurrentList == null && iWave < _pArray_Prizes.Length; iWave++)
            {
                if (_pArray_Prizes[iWave].Count > 0)
                {
                    pCurrentList = _pArray_Prizes[iWave];
                }
            }

            if (pCurrentList != null)
            {
                bLargeBerry = pCurrentList[0]/_lBetPerLine > 25f || pCurrentList[0] < 0;
                AnimatingAEComposition pComp_LeafDrop = bLargeBerry ? _pAssetMap.ae_BigBerryDrop.Clone() as AnimatingAEComposition : _pAssetMap.ae_SmallBerryDrop.Clone() as AnimatingAEComposition;

				//Grab Sprite To Go On The Berry To Dispay Text Later
                pSprite_Text = _TEFUtils.CreateFontSprite(bLargeBerry ? _pAssetMap.pFont_BigBerryDrop : _pAssetMap.pFont_BerryDrop, _pAssetMap.cl_pCoords.GetRect(113), 1f);
                pSprite_Burst = _TEFUtils.CreateParticleSprite(_pAssetMap.pPaticle_StarBurst.Clone(), _pAssetMap.cl_pCoords.GetRect(16), 1f);

                if (bLargeBerry)
                {
                    pSprite_Central = _TEFUtils.CreateParticleSprite(_pAssetMap.pParticle_LargeBerryBurstEFX.Clone(), _pAssetMap.cl_pCoords.GetRect(16), 1f);
                    // Large berries put the central flare in layer 3, the text in layer 8 and the
                    // burst in layer 5; small ones put the text in layer 3 and the burst in layer
                    // 0.
                    pComp_LeafDrop.ReplaceLayerWithPhantomSprite(3, pSprite_Central, false);
                }

                //Replace The Comp With The Falling Items
				pComp_LeafDrop.ReplaceLayerWithPhantomSprite(bLargeBerry ? 8 : 3, pSprite_Text, false);
				pComp_LeafDrop.ReplaceLayerWithPhantomSprite(bLargeBerry ? 5 : 0, pSprite_Burst, false);

                //Tells The Prize Wether It Should Be Wild Or Not
                if (pCurrentList[0] < 0)
                {
                    for (int iIndex = 0; iIndex < bArray_ReelToTurn.Length; iIndex++)
                    {
                        if (bArray_ReelToTurn[iIndex])
                        {
                            //If Middle Reel
                            if (iIndex == 1)
                            {
                                pComp_LeafDrop.SetLayerDisabled(4, true);
                                pComp_LeafDrop.SetLayerDisabled(8, true);

                                pComp_LeafDrop.SetLayerDisabled(0, false);
                                pComp_LeafDrop.SetLayerDisabled(1, false);
                                pComp_LeafDrop.SetLayerDisabled(2, false);
                            }
                            //If Corner Reel
                            else
                            {
                                pComp_LeafDrop.SetLayerDisabled(0, true);
                                pComp_LeafDrop.SetLayerDisabled(1, true);
                                pComp_LeafDrop.SetLayerDisabled(2, true);

                                pComp_LeafDrop.SetLayerDisabled(8, true);
                                pComp_LeafDrop.SetLayerDisabled(4, false);
                            }
                        }
                    }
                }
                else
                {
                    // Credit berries show the amount with a leading plus; the two formatting flags
                    // switch on when bet per line is 100 or more.
                    pSprite_Text.SetText("+" + HydraUtil.GetMoneyStringFromPennies(pCurrentList[0], true, _lBetPerLine >= 100, _lBetPerLine >= 100, 0));

					if (bLargeBerry)
					{
						pComp_LeafDrop.SetLayerDisabled(0, true);
						pComp_LeafDrop.SetLayerDisabled(1, true);
						pComp_LeafDrop.SetLayerDisabled(2, true);

						pComp_LeafDrop.SetLayerDisabled(8, false);
						pComp_LeafDrop.SetLayerDisabled(4, true);
					}
                }

				//Grab Sprite To Go Behind Main Berry Sprite
                pSprite_fallingAmbient = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_BerryAmbient.Clone() as AnimatingAEComposition, _pAssetMap.cl_pCoords.GetRect(16), 1f);

                // The ambient sprite joins the list before the falling berry and only animates
                // outside insta-spin.
                if (!_bInstaSpinsEnabled)
                {
                    pSprite_fallingAmbient.QueueStartAnimation(fTime);
                }
                _pList_BerryDrops.Add(pSprite_fallingAmbient);

				// The start spot must be picked before the end spot, since the end lookup reuses
				// the column chosen here.
				pSprite_LeafDropping = _TEFUtils.CreateAeCompSprite(pComp_LeafDrop, _pAssetMap.cl_pCoords.GetRect(GetRandomStartingDropSpot(bLargeBerry)), 1f);

				//Start The Animation For The FallingParticle
				if (!_bInstaSpinsEnabled)
				{
					pSprite_LeafDropping.QueueMove(fTime, pSprite_LeafDropping.GetMidPosition(),
					                               _pAssetMap.cl_pCoords.GetRect(GetCorespondingDropEndSpot(bLargeBerry)).Center(),
					                               500f);

					pSprite_LeafDropping.QueuePlaySound(fTime, _pAssetMap.pSample_FeatureBerryFall);

					// The count-up is scheduled 4000 ms ahead for a large credit berry and 1500 ms
					// ahead for a small one; wild markers get none.
					if (pCurrentList[0] > 0)
					{
						if (bLargeBerry)
						{
							_pCelebrate.SpoofCountUp(pCurrentList[0], 250, fTime + 4000);
						}
						else
						{
							_pCelebrate.SpoofCountUp(pCurrentList[0], 250, fTime + 1500);
						}
					}
					
					// From here on, fTime is the landing moment, 500 ms after the drop started,
					// and the later offsets are relative to it.
					fTime += 500f;
					
					//Play Berry Land Sound
					if (bLargeBerry)
					{
						pSprite_LeafDropping.QueuePlaySound(fTime, _pAssetMap.pSample_BigBerryLanding);
					}
					else
					{
						_pAssetMap.pSamples_BerryPluck[1].SetVolume(100);
						pSprite_LeafDropping.QueuePlaySound(fTime, _pAssetMap.pSamples_BerryPluck[1]);
					}
					
					//Prepair Up Animations
					pSprite_LeafDropping.QueueStartAnimation(fTime);
					// Holds the prompt back 500 ms past landing, with a further 5000 ms wait
					// queued for a large berry.
					_pSprite_LargeBerryTimer.QueueDummyAction(fTime, 500f);
					
					//Fire And Fade Central Flare
					if (bLargeBerry)
					{
						pSprite_Central.QueueStartAnimation(fTime + 3150);
						pSprite_Central.QueueFade(fTime + 3850, pSprite_Central.GetFadeLevel(), 0f, 500);
						_pSprite_LargeBerryTimer.QueueDummyAction(fTime, 5000f);
					}
					else
					{
						pSprite_Burst.QueueStartAnimation(fTime + 1000f);
						pSprite_Burst.QueueFade(fTime + 1750, pSprite_Burst.GetFadeLevel(), 0f, 500);
					}
					
					PhantomSample pExplode = null;
					
					//But The First One Has The Central Flare So They Are Staggered
					if (pCurrentList[0] < 0)
					{
						// As with the layers, the explosion sample follows the flagged reels: reel
						// 1 selects the multiplier sound and the others the wild sound, and the
						// last flagged reel decides.
						for (int iIndex = 0; iIndex < bArray_ReelToTurn.Length; iIndex++)
						{
							if (bArray_ReelToTurn[iIndex])
							{
								if (iIndex == 1)
								{
									pExplode = _pAssetMap.pSample_BigBerryMultiplierExplosion;
								}
								else
								{
									pExplode = _pAssetMap.pSample_BigBerryWildExplosion;
								}
							}
						}
					}
					else if (bLargeBerry)
					{
						pExplode = _pAssetMap.pSample_BigBerryCreditExplosion;
					}
					else
					{
						pExplode = _pAssetMap.pSample_BerryPopsOffReels;
					}
					
					// The explosion is queued 3005 ms after landing for large berries and 1133 ms
					// after landing for small ones.
					float fCalePrizeOffset = _bInstaSpinsEnabled ? fTime : fTime + (bLargeBerry ? 3005 : 1133);
					pSprite_LeafDropping.QueuePlaySound(fCalePrizeOffset, pExplode);
				}
                
                // Burst, falling berry and text join the list after the ambient sprite; a large
                // berry's central flare lives inside the berry composition instead.
                _pList_BerryDrops.Add(pSprite_Burst);
                _pList_BerryDrops.Add(pSprite_LeafDropping);
                _pList_BerryDrops.Add(pSprite_Text);

                //Start Cooldown For The Next Berry
                if (!_bInstaSpinsEnabled)
                {
                    // The cooldown is queued at the landing time, and UpdateShakeState won't spawn
                    // again until this timer reports complete.
                    _pSprite_Timer.QueueDummyAction(fTime, 500f);
                }

                // Removing the head shrinks the round's shared wave list, which is what finally
                // lets MediaControllerIsFinished return true.
                pCurrentList.RemoveAt(0);
            }
	    }

        /// <summary>
        /// Puts the tree back at rect 25's centre with rotation 0, empties the berry list and
        /// clears the click flag, so the next shake waits for a fresh press.
        /// </summary>
        public void ResetGraphics()
        {
            _fTotalRotationMoved = 0;
            _pSprite_Tree.SetMidPosition(_pAssetMap.cl_pCoords.GetRect(25).Center());
            _pSprite_Tree.SetRotation(0);
            _pList_BerryDrops.Clear();
            _bPlayerHasClicked = false;
        }

        private bool AllSpritesComplete()
        {
            for (int iIndex = 0; iIndex < _pList_BerryDrops.Count; iIndex++)
            {
                if (!_pList_BerryDrops[iIndex].ActionsComplete())
                {
                    return false;
                }
            }

            return true;
	    }

        private int GetRandomStartingDropSpot(bool bIsLargePrize)
        {
            // Stores the chosen column in iCurrentBerryCoordIndex as a side effect; row 0 is used
            // for large prizes and row 1 for small ones.
            iCurrentBerryCoordIndex = rowr_BerryDropCoords.GetNextIndex();
            
            return _pArray_BerryCoordIndices[bIsLargePrize ? 0 : 1][iCurrentBerryCoordIndex];
        }

        private int GetCorespondingDropEndSpot(bool bIsLargePrize)
        {
            return _pArray_BerryEndIndices[bIsLargePrize ? 0 : 1][iCurrentBerryCoordIndex];
        }

        public void SetSymbolSpriteController(int iReel, int iRow)
        {
            // Makes the symbol image fully transparent and assigns the shared control sprite as
            // its controller; this needs the reel set stored by InitMediaController.
            _pSet.GetHydraSymbolImage(iReel, iRow).GetRenderTransform().color.a = 0;
            _pSet.GetHydraSymbolImage(iReel, iRow).pSprite_Controller = _pSprite_Control;
        }
    }
}
