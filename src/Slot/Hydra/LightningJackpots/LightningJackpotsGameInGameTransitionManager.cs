using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    /// <summary>
    /// Drives the zoom between the main reels and the small bonus reel sets, and tracks which bonus
    /// symbols landed during a spin. Grids are always treated as 5 reels by 3 rows.
    /// </summary>
    public class LightningJackpotsGameInGameTransitionManager
    {
        //INTERNAL GameInGame State variables
        private int _iState;
        /// <summary>
        /// The bonus state machine only advances when the dummy timer has run out of queued
        /// actions, so each state lasts as long as the wait it queues.
        /// </summary>
        private const int _STATE_INIT = 0;
        private const int _STATE_SCALE_IN_REELSET = 1;
        private const int _STATE_REELFRAME_DISPLAYED = 2;
        private const int _STATE_END = 3;
        private const int _STATE_FINISH = 4;

        /// <summary>
        /// The scaling time is in the same units as HydraTime.Time; the state machine's 1000 wait
        /// in the displayed state matches this value.
        /// </summary>
        private float _fDurationOfTransitionScaling = 1000;

        //GIG Reel Set Bottom Left, Reel First
        private readonly int[][] _iReelRectCoordMiniSizeIDs = new int[][]
        {
            new int []{-1, -1, -1},
            new int []{42, 43, 44},
            new int []{45, 46, 47},
            new int []{48, 49, 50},
            new int []{51, 52, 53},
            new int []{54, 55, 56},
            new int []{57, 58, 59},
            new int []{60, 61, 62},
            new int []{63, 64, 65},
            new int []{66, 67, 68},
            new int []{69, 70, 71},
            new int []{72, 73, 74},
            new int []{75, 76, 77},
            new int []{78, 79, 80},
            new int []{81, 82, 83},
            new int []{84, 85, 86}
        };

        //Refernece Rect ids, where the reel frames are in relation to the base game symbols "roughly"
        private readonly int[][] _iReelRectIDsFromSymbolPositions = new int[][]
        {
            new int[]{ 1,  2,  3,  4,  5},
            new int[]{ 6,  7,  8,  9, 10},
            new int[]{11, 12, 13, 14, 15}
        };
        //Rect ids for the frame ixes for GameInGame Scaling upward
        private readonly int[][] _iReelFrameScalingIntroRects = new int[][]
        {
            new int[]{ 2,  3,  4,  5,  6},
            new int[]{ 7,  8,  9, 10, 11},
            new int[]{12, 13, 14, 15, 16},
        };

        //References to Asset Lists
        private PhantomArrayList<HydraReelSet> _reelSets;

        //References to GameSpecific Asset Lists
        private LightningJackpotsAssetMap _assetMap_Game;

        //Symbol GameInGame List and Quantity
        private int _iNumberOfGIGSymbolsLanded;
        /// <summary>
        /// Base reel symbols that have already landed as bonus symbols; they are updated and drawn
        /// again over the transition background.
        /// </summary>
        private List<HydraSymbol> _symbols_GIG_Overlays = new List<HydraSymbol>();
        /// <summary>
        /// Ids are reel + row * 5, so (4, 2) gives 14. They are consumed from the front by
        /// GetNextGigIDToDisplay in landing order.
        /// </summary>
        private List<int> _iGigIDsLandedThisSpin = new List<int>();

        //GIG Reel Set Controllers
        private bool _hasGameInGameFeatureTriggered;
        private bool _bShouldSlowDownReels;

        //SOUND LIST
        private PhantomSprite _sprite_DummyTimer = new PhantomSprite();
        private PhantomSprite _sprite_SFX_Dummy = new PhantomSprite();

        //In GameInGame Graphics
        private HydraReelSet _reelSet_Main; //Reference to StandardReelSet
        private LightningJackpotsTools _lightningJackpotsTools;

        private PhantomSprite _sprite_TransitionBackground;
        private PhantomSprite _sprite_GIG_ReelLightning;

        /// <summary>
        /// Placeholders only; InitGraphics replaces both arrays with the ones from the asset map,
        /// which must be at least 5 by 3.
        /// </summary>
        private PhantomSprite[][] _sprites_Payline = new PhantomSprite[5][];
        private PhantomSprite[][] _sprites_WebLightning = new PhantomSprite[5][];
        private List<SlotSymbolPosition> _slotSymbolPositions_GameInGameSymbolLocations = new List<SlotSymbolPosition>();

        //Graphics for scaling reels
        private PhantomSprite[] _sprites_Control_ReelScaling;
        private ReelsetMoverList _reelSetMovers;

        //Constructor
        //
        public LightningJackpotsGameInGameTransitionManager(LightningJackpotsAssetMap assetMap_SlotGame, LightningJackpotsTools lightningJackpotsTools, HydraReelSet reelSet_Main, PhantomSprite[] sprites_Control_ReelScaling, PhantomArrayList<HydraReelSet> pListReelSets)
        {
            _assetMap_Game = assetMap_SlotGame;
            _reelSet_Main = reelSet_Main;
            _lightningJackpotsTools = lightningJackpotsTools;
            _sprites_Control_ReelScaling = sprites_Control_ReelScaling;
            _reelSets = pListReelSets;
            InitGraphics();
        }

        public bool ShouldSlowDownReels { get => _bShouldSlowDownReels; set => _bShouldSlowDownReels = value; }
        public bool HasGameInGameBeenTriggered { get => _hasGameInGameFeatureTriggered; set => _hasGameInGameFeatureTriggered = value; }

        //INIT METHODS
        //
        //Init Graphics Methods
        private void InitGraphics()
        {
            //setup background transition
            _sprite_TransitionBackground = _assetMap_Game.CreateSpriteGIGTransition();

            _sprites_Payline = _assetMap_Game.CreateSpritesPaylineParticle();
            _sprites_WebLightning = _assetMap_Game.CreateSpritesWebLightning();

            _sprite_GIG_ReelLightning = _assetMap_Game.CreateSpriteForGIGLightning();

            //save GigSymbolPositions for the Reel-Scaling Intro Animation. 
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    // The particles sit at the middle of each base symbol so that the effects
                    // start from where the bonus symbol landed.
                    _sprites_Payline[col][row].SetMidPosition(_lightningJackpotsTools.GetBaseReelSetSymbolAt(col, row).GetMidPosition());
                    _sprites_WebLightning[col][row].SetMidPosition(_lightningJackpotsTools.GetBaseReelSetSymbolAt(col, row).GetMidPosition());
                }
            }

            // A single mover list serves every bonus reel set, and UpdateControlSprite ticks it
            // each frame.
            _reelSetMovers = new ReelsetMoverList(false);
        }

        //UPDATE Methods
        //
        #region UPDATE Methods

        //----------
        //Update Graphics Methods
        //Set TransitionBackground Animation

        //TRANSITION BACKGROUND STRIP ANIMATION

        //GAME TO GIG TRANSITION
        public void StartTransitionBackgroundAnimation(float fDelayTime, bool bFlipPlayback)
        {
            //setup animation
            _sprite_TransitionBackground.SetAnimationFlipped(bFlipPlayback);

            //Start Timer
            if (bFlipPlayback)
            {
                // A flipped animation plays the strip backwards for the way out of the bonus, so
                // it gets the exit sound and not the power-up.
                _sprite_SFX_Dummy.QueuePlaySound(HydraTime.Time + fDelayTime, _assetMap_Game.sample_trans_out, false);
            }
            else
            {
                _sprite_SFX_Dummy.QueuePlaySound(HydraTime.Time + fDelayTime, _assetMap_Game.sample_power_up_gig, false);
            }

            //start playing
            _sprite_TransitionBackground.QueueFade(HydraTime.Time + fDelayTime, _sprite_TransitionBackground.GetFadeLevel(), 1.0f, 0);
            _sprite_TransitionBackground.QueueStartAnimation(HydraTime.Time + fDelayTime);
        }

        public float GetTransitionBackgroundAnimationDuration()
        {
            return _sprite_TransitionBackground.GetAEComp().GetAnimationDuration();
        }

        private PhantomPoint FixedPoint()
        {
            // The bonus lightning travels to and from a point that is one rect-87 height above the
            // middle of rect 38.
            PhantomPoint pHalf = _assetMap_Game.Coords.GetMidPoint(38);
            pHalf.y -= _assetMap_Game.Coords.GetRect(87).h;

            return pHalf;
        }

        public void ScaleGameInGameReelSetToLocationAtSpeed(SlotSymbolPosition slotSymbolPositon_TargetGig, float fScaleStartValue, float fScaleEndValue, bool bScalingUp, float fDelayMove, float fDuration)
        {
            // Both the reel set and its frame rect are chosen from the symbol position, so the
            // reel and row must index the 3 by 5 tables.
            MoveGigReelSet(GetGigReelSetIDFromSlotSymbolPosition(slotSymbolPositon_TargetGig), GetReelFrameScalingIntroRect(slotSymbolPositon_TargetGig), bScalingUp, fDuration);

            //setup all reel scaling controllers to the same schedule.
            for (int i = 0; i < _sprites_Control_ReelScaling.Count(); i++)
            {
                // Every control sprite gets the same start time, start and end scale and duration,
                // which lets UpdateControlSprite handle all of them in one loop.
                _sprites_Control_ReelScaling[i].QueueScale(HydraTime.Time + fDelayMove, fScaleStartValue, fScaleEndValue, fDuration);
            }
        }

        //Scale In
        public void ScaleInGameInGameFrameAtLocation(SlotSymbolPosition slotSymbolPosition, float fFadeDelay)
        {
            // One timestamp is taken so that every queued action in this setup has the same base
            // time.
            float fCurrentTime = HydraTime.Time;

            //Start Setup of Animation

            //Web LineParticleAnimation and Lightning Particles grow start
            StartWebLightningParticleAnimation(slotSymbolPosition.reel, slotSymbolPosition.row, 0);
            // Fades the payline particle at this cell down to 0 over 250.
            _sprites_Payline[slotSymbolPosition.reel][slotSymbolPosition.row].QueueFadeFromCurrent(fCurrentTime, 0.0f, 250);

            //reel symbol in Base Game disappears and gig symbol appears. 
            _lightningJackpotsTools.GetBaseReelSetSymbolAt(slotSymbolPosition.reel, slotSymbolPosition.row).SetVisibility(false);

            //Include animation for the reel that the target symbol is on. 
            _sprite_GIG_ReelLightning.QueueMove(fCurrentTime + fFadeDelay, GetReelFrameScalingIntroRect(slotSymbolPosition).Center(), FixedPoint(), _fDurationOfTransitionScaling);
            _sprite_GIG_ReelLightning.QueueStartAnimation(fCurrentTime + fFadeDelay);

            //intro animation that zooms out to the GIG
            ScaleGameInGameReelSetToLocationAtSpeed(_slotSymbolPositions_GameInGameSymbolLocations.First(), 1, 0.28f, false, 0, 0);

            _assetMap_Game.sample_power_up_gig.Play();

            // Always zooms the first landed position, not the one passed in, so the reel set that
            // opens is the one for the earliest bonus symbol.
            ScaleGameInGameReelSetToLocationAtSpeed(_slotSymbolPositions_GameInGameSymbolLocations.First(), 0.28f, 1, true, 0, _fDurationOfTransitionScaling);
            _sprite_SFX_Dummy.QueuePlaySound(fCurrentTime + fFadeDelay, _assetMap_Game.sample_move_sound, false);
        }

        //Scale Out
        public void ScaleOutGameInGameFrameToLocation(SlotSymbolPosition slotSymbolPosition, float fFadeDelay)
        {
            //Save Current Time 
            float fCurrentTime = HydraTime.Time;

            //Start Setup of Animation
            StartWebLightningParticleAnimation(slotSymbolPosition.reel, slotSymbolPosition.row, _fDurationOfTransitionScaling);
            // On the way out the payline particle fades back up to full, which reverses the fade
            // used when scaling in.
            _sprites_Payline[slotSymbolPosition.reel][slotSymbolPosition.row].QueueFadeFromCurrent(fCurrentTime, 1.0f, 250);

            // The same path as the scale-in, run in reverse: it goes from the fixed point back to
            // the frame rect of the cell.
            _sprite_GIG_ReelLightning.QueueMove(fCurrentTime + fFadeDelay, FixedPoint(), GetReelFrameScalingIntroRect(slotSymbolPosition).Center(), _fDurationOfTransitionScaling);
            _sprite_GIG_ReelLightning.QueueStartAnimation(fCurrentTime + fFadeDelay);

            _sprite_SFX_Dummy.QueuePlaySound(fCurrentTime + fFadeDelay, _assetMap_Game.sample_gig_zaps_rotates, false);
        }

        private void AddingGigSymbolsToGigOverlayList(int iReel, int iSubReel)
        {
            //List of all the Gig Reel Sets that has been "Triggered/Landed"
            _symbols_GIG_Overlays.Add(_lightningJackpotsTools.GetBaseReelSetSymbolAt(iReel, iSubReel));
        }

        /// <summary>
        /// Called once for each bonus symbol that lands; the count drives the trigger sounds, the
        /// slow-down and the feature trigger.
        /// </summary>
        public void PlayLandingAnimationOnGameInGameSymbol(int iReel, int iSubReel)
        {
            //Find the number of reels;
            bool bIsLastReel = (_reelSet_Main.GetNumberOfReels() - 1) == iReel;

            _iNumberOfGIGSymbolsLanded++;

            // The landing count is used as the index, so samples_GigBonusTrigs needs one entry for
            // each symbol that can land in a spin.
            _assetMap_Game.samples_GigBonusTrigs[_iNumberOfGIGSymbolsLanded - 1].Play();

            _iGigIDsLandedThisSpin.Add(iReel + (iSubReel * 5));
            //SAVE POSITIONS LANDED TO BE USED TO CREATE Spatial Graph for GameInGame Feature
            _slotSymbolPositions_GameInGameSymbolLocations.Add(new SlotSymbolPosition(iReel, iSubReel));

            //place GIG symbol into overlay list for render queue
            AddingGigSymbolsToGigOverlayList(iReel, iSubReel);

            //Check the Game Slow Down Graphic Needs to be enable
            if (_iNumberOfGIGSymbolsLanded == 2)
            {
                _bShouldSlowDownReels = true;
            }
            else if (_iNumberOfGIGSymbolsLanded >= 3)
            {
                _bShouldSlowDownReels = false;
            }

            //Check for Game Trigger
            if (_iNumberOfGIGSymbolsLanded == 3)
            {
                _hasGameInGameFeatureTriggered = true;
                _assetMap_Game.sample_ant5.Play();
            }

            //start the payline particle effect on the symbols preceding the GIG Symbol
            if (!bIsLastReel || _iNumberOfGIGSymbolsLanded > iSubReel)
            {
                StartPaylineParticleAnimation(iReel, iSubReel);
            }
        }

        private void StartPaylineParticleAnimation(int iReel, int iSubReel)
        {
            _sprites_Payline[iReel][iSubReel].StartAnimation();
        }

        public void KillPaylineParticleAnimation()
        {
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    _sprites_Payline[col][row].ClearActionsQueue();
                    _sprites_Payline[col][row].KillParticles();
                }
            }
        }

        private void StartWebLightningParticleAnimation(int iReel, int iSubReel, float fDelayTime)
        {
            _sprites_WebLightning[iReel][iSubReel].QueueStartAnimation(HydraTime.Time + fDelayTime);
        }

        public int GetGigCount()
        {
            return _iGigIDsLandedThisSpin.Count;
        }

        public List<int> GetGigIDList()
        {
            return _iGigIDsLandedThisSpin;
        }

        public int GetNextGigIDToDisplay()
        {
            // Returns -1 when the list is empty; otherwise the call removes the id it returns.
            if (_iGigIDsLandedThisSpin.Count == 0)
            {
                return -1;
            }
            int iGigIDLanded = _iGigIDsLandedThisSpin[0];

            _iGigIDsLandedThisSpin.RemoveAt(0);

            return iGigIDLanded;
        }

        /// <summary>
        /// Must run before each new spin; the landing count, trigger flags and position lists all
        /// build up across calls to PlayLandingAnimationOnGameInGameSymbol.
        /// </summary>
        public void ResetSpinBasedGraphics()
        {
            float fCurrentTime = HydraTime.Time;

            //reset landed GIG symbols
            _iGigIDsLandedThisSpin.Clear();
            _iNumberOfGIGSymbolsLanded = 0;
            _bShouldSlowDownReels = false;
            _hasGameInGameFeatureTriggered = false;

            _symbols_GIG_Overlays.Clear();
            _slotSymbolPositions_GameInGameSymbolLocations.Clear();

            //clean Trigger Particle movers
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    _sprites_Payline[col][row].ClearActionsQueue();
                    // The payline particles are killed through the queue at the current time,
                    // while the web lightning particles are killed at once.
                    _sprites_Payline[col][row].QueueKillParticles(fCurrentTime);
                    _sprites_WebLightning[col][row].ClearActionsQueue();
                    _sprites_WebLightning[col][row].KillParticles();
                }
            }
            _sprite_TransitionBackground.ClearActionsQueue();
            _sprite_TransitionBackground.SetFadeLevel(0);
        }

        public void UpdateGraphics()
        {
            _sprite_DummyTimer.Update();
            _sprite_SFX_Dummy.Update();
            _sprite_TransitionBackground.Update();

            _sprite_GIG_ReelLightning.Update();
            for (int iReelCount = 0; iReelCount < 5; iReelCount++)
            {
                //not all have queued animation but can still be updated
                for (int iReelSubCount = 0; iReelSubCount < 3; iReelSubCount++)
                {
                    _sprites_Payline[iReelCount][iReelSubCount].Update();
                    _sprites_WebLightning[iReelCount][iReelSubCount].Update();
                }
            }

            //Update the Gig Symbols so that the effects can also matches the reel size
            for (int i = 0; i < _symbols_GIG_Overlays.Count; i++)
            {
                _symbols_GIG_Overlays[i].Update();
            }
        }

        public void UpdateControlSprite(RenderTransform[] renderTransform_ControlSprite)
        {
            //--------------------
            //Minisizing ReelSet Transition

            //NOTE: Still Ticking even when there is nothing to do
            _reelSetMovers.Update();
            _reelSetMovers.RemoveFinishedMoves();

            //NOTE: Can be updated together since the duration and the reel reset is the same and uses the same method for all
            for (int rectCount = 0; rectCount < 16; rectCount++)
            {
                if (_sprites_Control_ReelScaling != null)
                {
                    _sprites_Control_ReelScaling[rectCount].Update();

                    renderTransform_ControlSprite[rectCount].xScale = _sprites_Control_ReelScaling[rectCount].GetXScale();
                    renderTransform_ControlSprite[rectCount].yScale = _sprites_Control_ReelScaling[rectCount].GetYScale();
                    renderTransform_ControlSprite[rectCount].globalScale = _sprites_Control_ReelScaling[rectCount].GetScale();
                }
            }
        }

        public void MoveGigReelSet(int iGigID, PhantomRect rect_For_Target_Gig, bool isMovingToLargePosition, float fDuration)
        {
            //NOTE: PhantomRects DECLARED BELOW ARE IN SCALE TERMINOLOGY SO NOT TO BE MISTAKEN AS COORDINATES
            List<PhantomRect> srcRects = new List<PhantomRect>();
            List<PhantomRect> destRects = new List<PhantomRect>();

            for (int i = 0; i < 3; i++)
            {
                //Get the final sized STARTING RECT and create a UNITY Width and Height View also
                PhantomRect rect_Final_GigReelSet_UnitySize = _assetMap_Game.Coords.GetRect(34 + i);

                //Get the RECT to scale for in reduce size
                PhantomRect rect_Smaller_GigReelSet = GetGIGReelSetRectsMinimumSize(iGigID, i);

                //Get the Base Reel Position Rect - Use only the Left offset for viewing Point
                PhantomRect rect_Original_Reel_Position = _assetMap_Game.Coords.GetRect(i);

                // Scaling up goes from the small rect to the full one, and scaling down goes the
                // other way.
                if (isMovingToLargePosition)
                {
                    srcRects.Add(rect_Smaller_GigReelSet);
                    destRects.Add(rect_Final_GigReelSet_UnitySize);
                }
                else
                {
                    srcRects.Add(rect_Final_GigReelSet_UnitySize);
                    destRects.Add(rect_Smaller_GigReelSet);
                }
            }

            ReelsetMover mover = new ReelsetMover(_reelSets.At(iGigID), srcRects, destRects);
            _reelSetMovers.AddMover(mover);
            // The mover starts at once; any delay the caller wants is not applied here.
            mover.Start(HydraTime.Time, fDuration);
        }
        #endregion

        //DRAW Methods
        //
        //Draw Methods
        //Set TransitionBackground Animation
        public void DrawGigReelLightning()
        {
            _sprite_GIG_ReelLightning.Draw();
        }

        public void DrawGigSymbolOverlaysAndTransitionBackground()
        {
            //GIG Transition Trips
            _sprite_TransitionBackground.Draw();

            for (int i = 0; i < _symbols_GIG_Overlays.Count; i++)
            {
                _symbols_GIG_Overlays[i].Draw(_symbols_GIG_Overlays[i].GetRenderTransform());
            }
        }

        public void DrawTopLayerGraphics()
        {
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    //Draw particles here for GIG Transition
                    _sprites_Payline[col][row].Draw();
                }
            }
        }

        public void DrawWebLightning()
        {
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    //Draw particles here for GIG Transition
                    _sprites_WebLightning[col][row].Draw();
                }
            }
        }

        public List<SlotSymbolPosition> GetGameInGameSymbolPositions()
        {
            return _slotSymbolPositions_GameInGameSymbolLocations;
        }

        //Helper Functions for Transition
        //Not only used for Transition as there are needed Universally
        //
        private PhantomRect GetGIGReelSetRectsMinimumSize(int iGigReelSetID, int iReelID)
        {
            // Row 0 of the table is -1, so reel set 0, the main set, has no small rects and must
            // not be passed in.
            return _assetMap_Game.Coords.GetRect(_iReelRectCoordMiniSizeIDs[iGigReelSetID][iReelID]);
        }

        private int GetGigReelSetIDFromSlotSymbolPosition(SlotSymbolPosition slotSymbolPosition)
        {
            // The tables are indexed row first, then reel, which is the reverse of
            // SlotSymbolPosition's field order. For example reel 2, row 1 gives 8.
            return _iReelRectIDsFromSymbolPositions[slotSymbolPosition.row][slotSymbolPosition.reel];
        }

        private PhantomRect GetReelFrameScalingIntroRect(SlotSymbolPosition slotSymbolPosistion)
        {
            return _assetMap_Game.Coords.GetRect(_iReelFrameScalingIntroRects[slotSymbolPosistion.row][slotSymbolPosistion.reel]);
        }

        //Background Animation Methods
        //
        public void InitBonus()
        {
            _iState = _STATE_INIT;
        }

        public void UpdateBonusStates()
        {
            if (_sprite_DummyTimer.ActionsComplete())
            {
                switch (_iState)
                {
                    case _STATE_INIT:
                        //start animation
                        _sprite_DummyTimer.QueueDummyAction(HydraTime.Time, 0);
                        _iState = _STATE_SCALE_IN_REELSET;
                        break;
                    case _STATE_SCALE_IN_REELSET:
                        // Requires at least one landed bonus position; First() throws on an empty
                        // list.
                        ScaleInGameInGameFrameAtLocation(_slotSymbolPositions_GameInGameSymbolLocations.First(), 0);
                        _sprite_DummyTimer.QueueDummyAction(HydraTime.Time, 0);
                        _iState = _STATE_REELFRAME_DISPLAYED;
                        break;
                    case _STATE_REELFRAME_DISPLAYED:
                        _sprite_DummyTimer.QueueDummyAction(HydraTime.Time + 1000, 0);
                        _iState = _STATE_END;
                        break;
                    case _STATE_END:
                        _iState = _STATE_FINISH;
                        break;
                }
            }
        }

        public bool IsFinished()
        {
            if (_iState == _STATE_FINISH)
            {
                return true;
            }
            return false;
        }

        public void EndBonus()
        {
            _iState = _STATE_INIT;
        }
    }
}
