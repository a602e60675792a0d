/*
 * Runs a five-reel, three-row slot whose base set (set 0) is built from one-row reels stacked
 * three to a column, beside 15 three-by-three bonus sets that stay hidden until the bonus. Setup
 * runs through the base class's Init hooks: the asset map, then the math model with one payline
 * config per set, the reel sets, and finally the sprites, the transition manager and one
 * NewGameInGame per bonus set. Each base column lands through HandleReelLandedEvent, which turns
 * pattern cells wild, marks bonus symbols and stops the next column. After the pay, a triggered
 * bonus is queued, and UpdateBonus steps a small state machine that spins one bonus set at a time
 * and sums what each pays.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    /// <summary>
    /// Five reels of three rows whose every cell spins its own strip (the math reads one strip a
    /// cell, reel + 5 * row). A cell's bonus symbol (10 + reel + 5 * row) stands for the small
    /// three-reel set of the same number: three or more of them landed start the game in game
    /// bonus, which zooms out to those sets, spins each once in landing order and pays what they
    /// win. Wilds on the pattern cells spread over the cells the math drew for them.
    /// </summary>
    public class LightningJackpotsSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// The unique id queued after the pay and matched against GetCurrentBonusID in InitBonus
        /// and UpdateBonus; any other bonus id passes through untouched.
        /// </summary>
        public const int BONUS_ID_GIG = 1;

        private const int NUM_REELS = 5;
        private const int NUM_ROWS = 3;
        private const int NUM_REELS_GIG = 3;
        private const int NUM_ROWS_GIG = 3;
        private const int REEL_SET_MAIN = 0;
        /// <summary>
        /// Set 0 is the base game and sets 1 to 15 are the bonus sets, one for each of the 15 base
        /// cells and for each bonus symbol from 10 to 24.
        /// </summary>
        private const int REEL_SET_COUNT = 16;
        private const int SYMBOL_WILD = 0;
        private const int SYMBOL_GIG_FIRST = 10;
        private const int SYMBOL_GIG_LAST = 24;
        /// <summary>
        /// The gap before the next base reel stops; it is quadrupled to 600 while the transition
        /// manager asks for a slowdown, and each bonus set is given it too.
        /// </summary>
        private const float REEL_STOP_DELAY = 150f;
        /// <summary>
        /// How long each bonus set spins once it is started.
        /// </summary>
        private const float GIG_SPIN_DURATION = 500f;

        // Coord rects: 0 the screen, 1 to 15 the base cells (reel + 5 * row + 1), 34 to 36 the
        // three reels of a bonus set at full size.
        private const int COORDS_SCREEN = 0;
        private const int COORDS_CELL_FIRST = 1;
        private const int COORDS_GIG_REEL_FIRST = 34;

        // The bonus's steps: the zoom out to the sets, a set spinning, the zoom back in.
        private const int GIG_STATE_TRANSITION = 0;
        private const int GIG_STATE_SPINNING = 1;
        private const int GIG_STATE_NEXT = 2;
        private const int GIG_STATE_DONE = 3;

        private LightningJackpotsAssetMap _assetMap;
        private LightningJackpotsMathModel _math;
        private LightningJackpotsTools _tools;
        private LightningJackpotsGameInGameTransitionManager _transitionManager;
        /// <summary>
        /// Indexed by reel set id; entry 0 stays null because the base set is never played as a
        /// bonus set.
        /// </summary>
        private NewGameInGame[] _gigReels;
        /// <summary>
        /// One scaling sprite and one render transform per reel set, indexed by set id;
        /// UpdateGameObjects passes the transforms to the transition manager every frame.
        /// </summary>
        private PhantomSprite[] _sprites_Control_ReelScaling;
        private RenderTransform[] _renderTransforms_ControlSprite;
        /// <summary>
        /// Indexed [reel][row]; each sits on its base cell's midpoint and plays when that cell
        /// turns wild.
        /// </summary>
        private PhantomSprite[][] _sprites_WildChange;
        private PhantomSprite _sprite_Background;
        private PhantomSprite _sprite_ReelFrame;

        /// <summary>
        /// Holds one of the GIG_STATE_ values; UpdateBonus switches on it, and
        /// HandleGigSpinComplete moves it to GIG_STATE_NEXT.
        /// </summary>
        private int _iGigState;
        /// <summary>
        /// Reel set id (1 to 15) of the bonus set now spinning or just finished.
        /// </summary>
        private int _iCurrentGigReelSet;
        /// <summary>
        /// Running total of the bonus sets' wins; InitBonus resets it, and it is paid as the bonus
        /// win at the end.
        /// </summary>
        private long _lGigWinAmount;
        /// <summary>
        /// Set ids in the order they were played during this bonus.
        /// </summary>
        private List<int> _iGigReelSetsPlayed = new List<int>();

        public LightningJackpotsSlotGame()
        {
        }

        public long GigWinAmount { get { return _lGigWinAmount; } }
        public List<int> GigReelSetsPlayed { get { return _iGigReelSetsPlayed; } }

        public override string GetSlotName()
        {
            return "Lightning Jackpots";
        }

        public override PhantomSample GetIntroMusic()
        {
            return _assetMap.sample_LJ_GameIntro;
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            _assetMap = new LightningJackpotsAssetMap(atlas);
            assetMapManager.Add(_assetMap);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // The base game bets all 40 lines; the bonus sets ignore this and bet every line of
            // their own config.
            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        // Each reel set pays on its own payline config, in the order of the math's reel sets.
        public override void InitMathModel()
        {
            base.InitMathModel();

            _math = new LightningJackpotsMathModel();
            mathModel = _math;
            mathModel.SetMathLoader(_assetMap.mathLoader_Game);
            mathModel.InitMathVars();
            // Config i is added for reel set i, so set 0 reads paylines[0] and the last bonus set
            // reads paylines[15].
            for (int i = 0; i < REEL_SET_COUNT; i++)
            {
                _math.AddPaylineConfig(_assetMap.paylines[i]);
            }
            bEvaluatePayoutsInMathModel = true;
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Slot 0 of the shared base coords becomes this game's full screen rect.
            pList_HydraBaseCoords.ReplaceAt(0, _assetMap.Coords.GetRect(COORDS_SCREEN));
        }

        private HydraSymbol[] CreateSymbols(AnimatingTileMap[] pAnims, PhantomRect pSize)
        {
            HydraSymbol[] pSymbols = new HydraSymbol[pAnims.Length];
            for (int i = 0; i < pSymbols.Length; i++)
            {
                // A symbol's id is its index in pAnims, and each symbol gets its own clone of the
                // animation at the given size.
                pSymbols[i] = new HydraSymbol(i, pAnims[i].Clone(), pSize.w, pSize.h);
            }
            return pSymbols;
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // One scaling control a reel set; the transition manager scales the bonus sets by them.
            _sprites_Control_ReelScaling = new PhantomSprite[REEL_SET_COUNT];
            _renderTransforms_ControlSprite = new RenderTransform[REEL_SET_COUNT];
            for (int i = 0; i < REEL_SET_COUNT; i++)
            {
                _sprites_Control_ReelScaling[i] = new PhantomSprite();
                _sprites_Control_ReelScaling[i].SetScale(1f);
                _renderTransforms_ControlSprite[i] = new RenderTransform();
            }

            // Base symbols take one cell's size. A bonus set's symbols take a bonus reel's width
            // and a third of its height, so a reel 300 high gives symbols 100 high.
            PhantomRect pCell = _assetMap.Coords.GetRect(COORDS_CELL_FIRST);
            PhantomRect pGigReel = _assetMap.Coords.GetRect(COORDS_GIG_REEL_FIRST);
            for (int set = 0; set < REEL_SET_COUNT; set++)
            {
                // Bonus set s uses animTileMaps_GigSymbols[s - 1], so that array holds one entry
                // per bonus set, starting from set 1.
                HydraSymbol[] pSymbols = (set == REEL_SET_MAIN)
                    ? CreateSymbols(_assetMap.animTileMaps_StaticSymbols, pCell)
                    : CreateSymbols(_assetMap.animTileMaps_GigSymbols[set - 1], new PhantomRect(0, 0, pGigReel.w, pGigReel.h / NUM_ROWS_GIG));
                InitReelSet(set, m_iBetPerLine, pSymbols, _assetMap.paylines[set].GetPaylineShapes(), _assetMap.paylines[set].GetPaylineColors(), _math.GetReelProbsForSet(set));
            }
        }

        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            bool bMain = reelSetID == REEL_SET_MAIN;
            // Only the base set is the cell-reel subclass, and only it reports landings, which
            // chain the base reels' stops through HandleReelLandedEvent.
            HydraReelSet pReelSet = bMain ? new LightningJackpotsCellReelSet() : new HydraReelSet();
            if (bMain)
            {
                pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            }
            pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            pReelSet.SetReelSetID(reelSetID);
            pReelSet.AttachPaylineShapes(paylines);
            pReelSet.AttachPaylineColors(paylineColors);
            pReelSet.SetBetPerLine(betPerLine);
            // The base set bets the game's 40 lines; a bonus set bets every shape its config has.
            pReelSet.SetPaylinesBetCount(bMain ? m_iPaylinesBetCount : paylines.Length);
            pReelSet.SetMathModel(_math);

            if (bMain)
            {
                // Each reel stacks three one-row reels, each spinning its own cell's strip.
                for (int reel = 0; reel < NUM_REELS; reel++)
                {
                    // The column spans from the top cell's rect to the bottom cell's. For reel 2
                    // those are rects 3 and 13, so with y values of 100 and 300 and a height of
                    // 90, the column starts at y 100 and is 290 high.
                    PhantomRect pTop = _assetMap.Coords.GetRect(COORDS_CELL_FIRST + reel);
                    PhantomRect pBottom = _assetMap.Coords.GetRect(COORDS_CELL_FIRST + reel + NUM_REELS * (NUM_ROWS - 1));
                    PhantomRect pColumn = new PhantomRect(pTop.x, pTop.y, pTop.w, pBottom.y - pTop.y + pBottom.h);
                    HydraStackedSlotReel pStackedReel = new HydraStackedSlotReel(reel, symbols, reelProbs[reel], NUM_ROWS, pColumn);
                    pStackedReel.SetNumberOfStackedReels(NUM_ROWS);
                    for (int row = 0; row < NUM_ROWS; row++)
                    {
                        // Cell (reel, row) spins strip reel + 5 * row on a one-row reel at coord
                        // rect reel + 5 * row + 1; for reel 2, row 1 that is strip 7 and rect 8.
                        HydraSlotReel pCellReel = new HydraSlotReel(row, symbols, reelProbs[reel + NUM_REELS * row], 1, _assetMap.Coords.GetRect(COORDS_CELL_FIRST + reel + NUM_REELS * row), true);
                        pCellReel.SetReelStopSound(_assetMap.sample_reelstop);
                        pStackedReel.AttachSlotReel(row, pCellReel);
                    }
                    pStackedReel.SetMappingForAttachedReels();
                    pReelSet.Add(pStackedReel);
                    (pReelSet as LightningJackpotsCellReelSet).SetReelIsStacked(reel);
                }
            }
            else
            {
                // Every bonus set lays its three reels on the same rects, 34 to 36; its symbols
                // are drawn through that set's own render transform, which the transition manager
                // updates.
                for (int reel = 0; reel < NUM_REELS_GIG; reel++)
                {
                    HydraSlotReel pReel = new HydraSlotReel(reel, symbols, reelProbs[reel], NUM_ROWS_GIG, _assetMap.Coords.GetRect(COORDS_GIG_REEL_FIRST + reel), true);
                    pReel.SetReelStopSound(_assetMap.sample_gigrstop);
                    pReelSet.Add(pReel);
                }
                pReelSet.SetRenderTransformForSymbols(_renderTransforms_ControlSprite[reelSetID]);
            }

            // The line renderer is tied to the same set's scaling sprite.
            pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable, _sprites_Control_ReelScaling[reelSetID]));
            // Only the base set starts active, visible and broadcasting line info.
            pReelSet.SetIsActive(bMain);
            pReelSet.SetIsVisible(bMain);
            pReelSet.SetDoBroadcastLineInfo(bMain);
            pReelSet.EvaluatePayoutsInMathModel = true;
            pReelSet.AttachWindowInformation(_assetMap.paylines[reelSetID]);
            pReelSet.Init();
            // Sets are added in id order, so pListReelSets.At(id) finds set id, which holds as
            // long as InitReelSets loops from 0 upward.
            pListReelSets.Add(pReelSet);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            _sprite_Background = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap.aeComp_Background_AECompData, _assetMap.Coords.GetMidPoint(COORDS_SCREEN), 1f);
            _sprite_ReelFrame = _assetMap.CreateSpriteReelFrame();
            _sprites_WildChange = _assetMap.CreateSpritesWildChangeParticle();
            for (int reel = 0; reel < NUM_REELS; reel++)
            {
                for (int row = 0; row < NUM_ROWS; row++)
                {
                    // Wild particles sit on the same cell midpoints the cell reels use, rect reel
                    // + 5 * row + 1.
                    _sprites_WildChange[reel][row].SetMidPosition(_assetMap.Coords.GetMidPoint(COORDS_CELL_FIRST + reel + NUM_REELS * row));
                }
            }

            // Both helpers read pListReelSets.At(REEL_SET_MAIN), so the reel sets must already be
            // in the list when this runs.
            _tools = new LightningJackpotsTools(pListReelSets.At(REEL_SET_MAIN));
            _transitionManager = new LightningJackpotsGameInGameTransitionManager(_assetMap, _tools, pListReelSets.At(REEL_SET_MAIN), _sprites_Control_ReelScaling, pListReelSets);

            // One small reel set a base cell, in the order of the bonus symbols 10 to 24.
            _gigReels = new NewGameInGame[REEL_SET_COUNT];
            for (int set = 1; set < REEL_SET_COUNT; set++)
            {
                // Each bonus set is wrapped with the shared math and has HandleGigSpinComplete as
                // its finish callback; the insta-spin flag is read here, when the sprites are
                // built.
                _gigReels[set] = new NewGameInGame(pListReelSets.At(set), _math, HandleGigSpinComplete, bInstaSpinsEnabled, REEL_STOP_DELAY);
            }
        }

        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            PhantomRect pRect = _assetMap.Coords.GetRect(COORDS_SCREEN);
            m_pPaychartObject.SetPayglassDrawRect(pRect);
            // Page order is the main help page first, then aeComps_GiG_Help_Pages in list order,
            // all centred on the screen rect.
            m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap.aeComp_GiG_HelpPage_AECompData, pRect.Center(), 1.0f));
            foreach (AnimatingAEComposition pPage in _assetMap.aeComps_GiG_Help_Pages)
            {
                m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(pPage, pRect.Center(), 1.0f));
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.InitBaseSamples(_assetMap.samples_Bangups, _assetMap.samples_Stingers);
        }

        /// <summary>
        /// Clears what the last spin's bonus symbols started before the reels spin again.
        /// </summary>
        public override void SpinActiveReels()
        {
            _transitionManager.ResetSpinBasedGraphics();
            base.SpinActiveReels();
        }

        /// <summary>
        /// A base reel landed: its wild pattern cells turn wild and its bonus symbols play their
        /// landing; two of them slow the next reel down, the third triggers the bonus.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            // Only the base set attaches this handler; this check turns away any call from another
            // set.
            if (reelSetID != REEL_SET_MAIN)
            {
                return;
            }

            HydraReelSet pSet = pListReelSets.At(REEL_SET_MAIN);
            // plasmaGenerated holds the math's wild patterns, each a list of positions, and every
            // position on the landed reel is checked.
            foreach (List<TypedSymbolPosition> pPattern in _math.plasmaGenerated)
            {
                foreach (TypedSymbolPosition pos in pPattern)
                {
                    // The set is read at row + 1, while the cell's one-row sub reel is written at
                    // index 1. Cells already showing the wild symbol are left alone and get no
                    // particle.
                    if ((int)pos.reel == reelID && pSet.GetSymbolImageIndex(reelID, (int)pos.row + 1) != SYMBOL_WILD)
                    {
                        (pSet.GetReel(reelID) as HydraStackedSlotReel).GetSubReel((int)pos.row).SetSymbolType(1, SYMBOL_WILD);
                        _sprites_WildChange[reelID][(int)pos.row].StartAnimation();
                    }
                }
            }

            // Rows 0 to 2 are read at 1 to 3, and any symbol from 10 to 24 counts as a bonus
            // symbol and plays its landing.
            for (int row = 0; row < NUM_ROWS; row++)
            {
                int iSymbol = pSet.GetSymbolImageIndex(reelID, row + 1);
                if (iSymbol >= SYMBOL_GIG_FIRST && iSymbol <= SYMBOL_GIG_LAST)
                {
                    _transitionManager.PlayLandingAnimationOnGameInGameSymbol(reelID, row);
                }
            }

            // Each landing stops the next reel, so the base reels stop one after another and the
            // last reel (4) stops nothing. For example, reel 1 landing stops reel 2 after 150, or
            // after 600 while slowed.
            if (reelID < pSet.GetNumberOfReels() - 1)
            {
                pSet.StopReel(reelID + 1, _transitionManager.ShouldSlowDownReels ? REEL_STOP_DELAY * 4 : REEL_STOP_DELAY);
                // The anticipation sound is skipped on insta spins, though the longer delay still
                // applies.
                if (_transitionManager.ShouldSlowDownReels && !bInstaSpinsEnabled)
                {
                    _assetMap.samples_GIG_Anticipations[0].Play();
                }
            }
        }

        private void HandleGigSpinComplete()
        {
            // Adds the finished set's win to the total; UpdateBonus acts on the NEXT state at its
            // next call.
            _lGigWinAmount += _gigReels[_iCurrentGigReelSet].CalculateAndGetWinnings();
            _iGigState = GIG_STATE_NEXT;
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // Queued only when the transition manager saw a trigger; the bonus shows no payline
            // info and has zero trigger and exit times.
            if (_transitionManager.HasGameInGameBeenTriggered)
            {
                BonusInformation pBonus = new BonusInformation();
                pBonus.eTaskType = BonusRoundTasks.BONUS;
                pBonus.iUniqueID = BONUS_ID_GIG;
                pBonus.bNeedsToShowPaylineInfo = false;
                pBonus.fTimeToShowTriggered = 0f;
                pBonus.fTimeToTransitionOutOf = 0f;
                AddBonusToQueue(pBonus, theQueue);
            }
        }

        public override void InitBonus()
        {
            base.InitBonus();

            if (GetCurrentBonusID() == BONUS_ID_GIG)
            {
                // Total, play list and state are reset before the transition starts, so every
                // bonus counts from zero.
                _lGigWinAmount = 0;
                _iGigReelSetsPlayed.Clear();
                _iGigState = GIG_STATE_TRANSITION;
                _transitionManager.KillPaylineParticleAnimation();
                _transitionManager.StartTransitionBackgroundAnimation(0, false);
                _transitionManager.InitBonus();
                _assetMap.sample_gig_background.Play();
            }
        }

        /// <summary>
        /// Opens the next landed cell's set (cell id + 1) and spins it on the math's stops; false
        /// once every landed set has played.
        /// </summary>
        private bool StartNextGigReelSet()
        {
            // A negative id means every landed set has already played.
            int iGigID = _transitionManager.GetNextGigIDToDisplay();
            if (iGigID < 0)
            {
                return false;
            }
            // Bonus id k maps to reel set k + 1 because set 0 is the base game: id 0 opens set 1
            // and id 14 opens set 15.
            _iCurrentGigReelSet = iGigID + 1;
            _iGigReelSetsPlayed.Add(_iCurrentGigReelSet);
            // QueueActivation(0) comes before Spin, and UpdateBonus calls it again on the same set
            // once that set has finished.
            _gigReels[_iCurrentGigReelSet].QueueActivation(0);
            _iGigState = GIG_STATE_SPINNING;
            _assetMap.sample_gigRSpin.Play();
            _gigReels[_iCurrentGigReelSet].Spin(GIG_SPIN_DURATION);
            return true;
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            if (GetCurrentBonusID() != BONUS_ID_GIG)
            {
                return;
            }

            switch (_iGigState)
            {
                // Waits for the zoom out to finish, then starts the first set; with no set to
                // play, the bonus goes straight to DONE.
                case GIG_STATE_TRANSITION:
                    _transitionManager.UpdateBonusStates();
                    if (_transitionManager.IsFinished() && !StartNextGigReelSet())
                    {
                        _iGigState = GIG_STATE_DONE;
                    }
                    return;
                // Nothing happens here until HandleGigSpinComplete moves the state on.
                case GIG_STATE_SPINNING:
                    return;
                case GIG_STATE_NEXT:
                    // The set just played closes before the next one opens.
                    _gigReels[_iCurrentGigReelSet].QueueActivation(0);
                    if (!StartNextGigReelSet())
                    {
                        _iGigState = GIG_STATE_DONE;
                    }
                    return;
            }

            // GIG_STATE_DONE has no case, so only that state reaches this point. The frame shrinks
            // back to the first bonus symbol's position if there is one, the background reverses,
            // and the summed win becomes the bonus win; for example, sets paying 50 and 120 give
            // 170.
            List<SlotSymbolPosition> pPositions = _transitionManager.GetGameInGameSymbolPositions();
            if (pPositions.Count > 0)
            {
                _transitionManager.ScaleOutGameInGameFrameToLocation(pPositions[0], 0);
            }
            _transitionManager.StartTransitionBackgroundAnimation(0, true);
            _transitionManager.EndBonus();
            _assetMap.sample_gig_background.Stop();
            m_i64BonusWinAmount = _lGigWinAmount;
            CheckPayoutStatus();
        }

        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();
            _sprite_Background.Update();
            _sprite_ReelFrame.Update();
            for (int reel = 0; reel < NUM_REELS; reel++)
            {
                for (int row = 0; row < NUM_ROWS; row++)
                {
                    _sprites_WildChange[reel][row].Update();
                }
            }
            // After the transition manager's graphics are updated, its scaling is copied into
            // every set's render transform, every frame.
            _transitionManager.UpdateGraphics();
            _transitionManager.UpdateControlSprite(_renderTransforms_ControlSprite);
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            // The background is drawn before the reel frame, so the frame sits on top of it.
            _sprite_Background.Draw();
            _sprite_ReelFrame.Draw();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            for (int reel = 0; reel < NUM_REELS; reel++)
            {
                for (int row = 0; row < NUM_ROWS; row++)
                {
                    _sprites_WildChange[reel][row].Draw();
                }
            }
            // Overlay order from bottom to top is wild particles, bonus symbol overlays and
            // transition background, web lightning, bonus reel lightning, then the top layer.
            _transitionManager.DrawGigSymbolOverlaysAndTransitionBackground();
            _transitionManager.DrawWebLightning();
            _transitionManager.DrawGigReelLightning();
            _transitionManager.DrawTopLayerGraphics();
        }

        /// <summary>
        /// The base reels: each cell's one-row reel lands on the stop the math drew for its own
        /// strip (reel + 5 * row), so the cells show the window the math paid.
        /// </summary>
        private class LightningJackpotsCellReelSet : HydraStackedReelsReelSet
        {
            /// <summary>
            /// Runs after the base spin has filled iReelStops and spreads the math's stops over the
            /// cells.
            /// </summary>
            public override void SpinAllReels(float firstNorvaTixDuration, PhantomMathModel mathModel)
            {
                base.SpinAllReels(firstNorvaTixDuration, mathModel);

                // Does nothing when the set is inactive, when payouts are not evaluated in the
                // math, or when fewer than 15 stops came back, so a short array is never read past
                // its end.
                if (!bIsActive || !bEvaluatePayoutsInMathModel || iReelStops == null || iReelStops.Length < NUM_REELS * NUM_ROWS)
                {
                    return;
                }
                for (int reel = 0; reel < pListReels.Size(); reel++)
                {
                    HydraStackedSlotReel pReel = GetStackedReel(reel);
                    int[] iStops = new int[NUM_ROWS];
                    for (int row = 0; row < NUM_ROWS; row++)
                    {
                        // The stop for cell (reel, row) sits at reel + 5 * row, so reel 2 gathers
                        // stops 2, 7 and 12.
                        iStops[row] = iReelStops[reel + NUM_REELS * row];
                    }
                    // Insta spins place the sub reels at once; otherwise each sub reel is given
                    // the final stop it spins to.
                    if (m_bInstaSpinsEnabled)
                    {
                        pReel.SetSubReelPositions(iStops);
                    }
                    else
                    {
                        for (int row = 0; row < NUM_ROWS; row++)
                        {
                            pReel.GetSubReel(row).iFinalReelStop = iStops[row];
                        }
                    }
                }
            }
        }
    }
}
