/*
 * Runs a three-reel, five-row mechanical slot with a 2x wild and a three-part crazy symbol, built
 * on HydraReelSlotGame. Setup goes through overridden Init hooks: the asset maps are registered,
 * the game map supplies math, payline, coordinate and animation data, and the symbols, the reel
 * set with its mechanical reels, the payline renderer, the celebrations and the paycharts are
 * built from it. At runtime each reel landing stops the next reel and, when a 2x wild shows, may
 * play a numbered trigger sound, depending on which reel it landed on. Two cheat buttons force
 * reel stops.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TwoXWildAndCrazy
{
    public class TwoXWildAndCrazySlotGame : HydraReelSlotGame
    {
        private TwoXWildAndCrazyAssetMap _assetMap_Game;
        private ThreeReelMechTORVOVANAssetMap _assetMap_MechTORVOVAN;

        /// <summary>
        /// Maps a reel index to a coordinate id. Reel 0 uses COORDS_ReelRect1 (4), reel 1 uses
        /// ReelRect2 (3) and reel 2 uses ReelRect3 (2).
        /// </summary>
        private int[] _iReelRectCoordIDs = new int[]{ 4, 3, 2};

        private HydraReelSet _reelSet_Main;
        private HydraSymbol[] _symbols_Main;
        private PhantomSprite _sprite_ReelFrame;

        /// <summary>
        /// Holds one flag per reel, set once a 2x wild on that reel has played its trigger sound.
        /// Only the last reel check sets a flag, and ResetCheckedPaylineArray clears all three
        /// whenever the spin-based variables are reset.
        /// </summary>
        private bool[] _bHasJackpotPaylineBeenChecked = new bool[3];

        /// <summary>
        /// Supplies the index of the NorvaTix sample picked in StartStoryboardMusic. The picked
        /// sample is kept in the next field so StopStoryboardMusic can fade that same sample.
        /// </summary>
        private HydraRandomWithoutRepeat _randomWithoutRepeat_CurrentNorvaTixIndex;
        private PhantomSample _sample_CurrentNorvaTix;

        public TwoXWildAndCrazySlotGame() : 
            base()
        {
        }

        public override string GetSlotName()
        {
            return "2x Wild And Crazy";
        }

        public override PhantomSample GetIntroMusic()
        {
            return _assetMap_MechTORVOVAN.pSample_MECH_SLOT_INTRO;
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Two paychart pages match the two help compositions added in InitPaycharts, and all
            // five paylines are bet.
            m_iNumberOfPaycharts = 2;
            m_iNumberOfPaylines = 5;
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Reel set 0 is what InitReelSets builds as REEL_SET_MAIN. The cheats and landing
            // handlers read it through this field, so they depend on this step having run.
            _reelSet_Main = GetReelSet(0);
            _randomWithoutRepeat_CurrentNorvaTixIndex = new HydraRandomWithoutRepeat(0, 3);
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            pCheatWindow.AddCustomCheat("Jackpot", GenerateJackPotCheat, true);
            pCheatWindow.AddCustomCheat("AnyBar", TriggerAnyBarCheat, true);
        }

        /// <summary>
        /// Forces every reel onto a randomly chosen stop that lands the 2x wild, one stop per reel.
        /// Each reel is moved to its stop before the whole array is handed to the reel set as cheat
        /// targets.
        /// </summary>
        private void GenerateJackPotCheat(ButtonEvent e)
        {
            int i = 0;

            int[][] iBonusStopIndexes = new int[_reelSet_Main.GetNumberOfReels()][];

            for (i = 0; i < _reelSet_Main.GetNumberOfReels(); i++)
            {
                iBonusStopIndexes[i] = new int[1];
                iBonusStopIndexes[i][0] = _reelSet_Main.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(TwoXWildAndCrazySlotEnums.SYMBOL_A_2X_WILD);
                _reelSet_Main.GetReel(i).SetReelPosition(iBonusStopIndexes[i][0]);
            }

            _reelSet_Main.CheatAllReels(iBonusStopIndexes);
            _reelSet_Main.SetReelsToCheat();
        }

        /// <summary>
        /// Forces a single bar on reel 0, a double bar on reel 1 and a triple bar on reel 2. The
        /// fixed indices 0 to 2 need at least three reels, which NUM_REELS gives.
        /// </summary>
        private void TriggerAnyBarCheat(ButtonEvent e)
        {
            int i = 0;

            int[][] iBonusStopIndexes = new int[_reelSet_Main.GetNumberOfReels()][];

            for (i = 0; i < _reelSet_Main.GetNumberOfReels(); i++)
            {
                iBonusStopIndexes[i] = new int[1];
            }

            iBonusStopIndexes[0][0] = _reelSet_Main.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(TwoXWildAndCrazySlotEnums.SYMBOL_F_BAR);
            iBonusStopIndexes[1][0] = _reelSet_Main.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(TwoXWildAndCrazySlotEnums.SYMBOL_E_DOUBLE_BAR);
            iBonusStopIndexes[2][0] = _reelSet_Main.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(TwoXWildAndCrazySlotEnums.SYMBOL_D_TRIPLE_BAR);

            for (i = 0; i < _reelSet_Main.GetNumberOfReels(); i++)
            {
                _reelSet_Main.GetReel(i).SetReelPosition(iBonusStopIndexes[i][0]);
            }

            _reelSet_Main.CheatAllReels(iBonusStopIndexes);
            _reelSet_Main.SetReelsToCheat();
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // Both maps use the same atlas. The mech map supplies every sample used here (intro,
            // reel stop, triggers, NorvaTix, bang-up, stinger), and the game map supplies the
            // game's art, coordinates, math and payline data.
            _assetMap_Game = new TwoXWildAndCrazyAssetMap(atlas);
            _assetMap_MechTORVOVAN = new ThreeReelMechTORVOVANAssetMap(atlas);

            assetMapManager.Add(_assetMap_MechTORVOVAN);
            assetMapManager.Add(_assetMap_Game);
        }

        /// <summary>
        /// Reads mathLoader_Game and paylineConfig_Game, which are set in
        /// TwoXWildAndCrazyAssetMap.InitializeAssets, so that must have run first. Both the game
        /// and the model are flagged to evaluate payouts in the model before InitMathVars runs.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();
            mathModel = new TwoXWildAndCrazyMathModel();
            mathModel.SetMathLoader(_assetMap_Game.mathLoader_Game);
            (mathModel as HydraPhantomMathModel).AddPaylineConfig(_assetMap_Game.paylineConfig_Game);

            bEvaluatePayoutsInMathModel = true;

            mathModel.InitMathVars();
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Eighteen ascending win amounts are handed to the celebration manager, and the
            // count-up duration argument is left null.
            float[] fWinAmounts = new float[]
            {
                225f, 450f, 900f, 1200f, 1500f,
                2400f, 2800f, 3500f, 3700f, 5400f,
                6800f, 9800f, 15500f, 22250f, 28000f,
                34000f, 39500f, 48000f
            };


            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.InitBaseSamples(new PhantomSample[] { _assetMap_MechTORVOVAN.pSample_Bangup_Loop_Slow }, new PhantomSample[] { _assetMap_MechTORVOVAN.pSample_Stinger });
            pSlotCelebrationManager.SetDoesBangupLoop(true);
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, fWinAmounts);

            // Winning line display is cleared when the spin-started slot event fires.
            pSlotCelebrationManager.SetClearWinningLineListensToSlotEventSpinStarted(true);
        }

        /// <summary>
        /// Builds one symbol for each id from 0 to 8 out of the matching animating tile map, all
        /// sized from COORDS_SampleSymbolSize. Every symbol except the blank gets render behavior
        /// (true, true).
        /// </summary>
        protected override void InitSymbolLists()
        {
            int i = 0;

            PhantomRect rectSymbolCoords = _assetMap_Game.Coords.GetRect(TwoXWildAndCrazySlotEnums.COORDS_SampleSymbolSize);

            _symbols_Main = new HydraSymbol[TwoXWildAndCrazySlotEnums.SYMBOL_COUNT];
            for (i = 0; i < TwoXWildAndCrazySlotEnums.SYMBOL_COUNT; i++)
            {
                HydraSymbol pSymbol = new HydraSymbol(i, 
                                                      _assetMap_Game.animTileMap_StaticSymbols[i],
                                                      rectSymbolCoords.w, 
                                                      rectSymbolCoords.h);

                if (i != TwoXWildAndCrazySlotEnums.SYMBOL_BLANK)
                {
                    pSymbol.SetRenderBehavior(true, true);
                }

                _symbols_Main[i] = pSymbol;
            }

            // Set up overlay animations for specific symbols
            PhantomSprite pSpriteCrazyOverlayMid = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.GetPhantomTextureFromJSON("SymB"),
                                                                                            _assetMap_Game.Coords.GetMidPoint(TwoXWildAndCrazySlotEnums.COORDS_CenterCoord),1.0f);

            // The three crazy ids use blank tiles. Only the middle part carries the SymB art, as a
            // persistent overlay placed at the center coordinate, while the top and bottom parts
            // are switched to (false, false).
            _symbols_Main[TwoXWildAndCrazySlotEnums.SYMBOL_B_MID_CRAZY].AddOverlayPersistentAnimationSprite(pSpriteCrazyOverlayMid);

            // Nothing to do to emulate top symbol.
            _symbols_Main[TwoXWildAndCrazySlotEnums.SYMBOL_B_TOP_CRAZY].SetRenderBehavior(false, false);
            _symbols_Main[TwoXWildAndCrazySlotEnums.SYMBOL_B_MID_CRAZY].SetRenderBehavior(true, true);
            // Nothing to do to emulate bottom symbol.
            _symbols_Main[TwoXWildAndCrazySlotEnums.SYMBOL_B_BOT_CRAZY].SetRenderBehavior(false, false);
        }

        /// <summary>
        /// Calls the base version, then builds its own HydraReelSet. It wires the landing and
        /// multiplier delegates, payline colors and shapes, bet settings, the mechanical payline
        /// renderer and three mechanical reels. It then attaches the math model, runs Init and
        /// appends the set to pListReelSets.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            HydraReelSet reelSet = new HydraReelSet();

            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            reelSet.SetReelSetID(iSetID);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            reelSet.AttachPaylineRenderer(SetupMechanicalPaylineRenderer());

            SetupAdvancedMechanicalSettings(reelSet, symbols, reelProbs);
 
            reelSet.SetIsActive(true);
            reelSet.SetIsVisible(true);

            reelSet.SetDoBroadcastLineInfo(true);

            reelSet.SetMathModel(mathModel as HydraPhantomMathModel);
            reelSet.EvaluatePayoutsInMathModel = true;

            reelSet.Init();

            pListReelSets.Add(reelSet);
        }

        private void SetupAdvancedMechanicalSettings(HydraReelSet pSet, HydraSymbol[] symbols, int[][] reelProbs)
        {
            int i;

            // The settings take the height of symbol 0, which shares the COORDS_SampleSymbolSize
            // size with every other symbol, together with the per-reel overlay compositions and
            // seam textures from the asset map.
            InitMechSlotGameAdvancedSettings adv_Settings = new InitMechSlotGameAdvancedSettings(symbols[0].GetSymbolHeight(),
                                                                                                 _assetMap_Game.aeComps_MechOverlays,
                                                                                                 _assetMap_Game.textures_SeamOptions,
                                                                                                 true, -1f);

            for (i = 0; i < TwoXWildAndCrazySlotEnums.NUM_REELS; i++)
            {
                // Each reel gets its own entry of reelProbs, so reelProbs needs at least NUM_REELS
                // entries. Each reel has five rows, clipped to its rect from _iReelRectCoordIDs.
                HydraSlotReelMechanical pSlotReel = new HydraSlotReelMechanical(i, 
                                                                                symbols, 
                                                                                reelProbs[i],
                                                                                TwoXWildAndCrazySlotEnums.NUM_ROWS,
                                                                                GetClipRectForReel(i));

                // Reel i takes entry i of the altered overlay array and its offset from the same
                // settings object.
                pSlotReel.SetReelStripOverlays(adv_Settings.ReturnAlteredMechanicalOverlays()[i], 0);
                pSlotReel.RandYOffsetForReel = adv_Settings.GetReelOffsetAmount(i);
                pSlotReel.SetDoesReelWindUpBeforeSpinning(false);
                pSlotReel.SetStandardNorvaTixSpeed(0.0052f);

                pSlotReel.SetBounceHeight(0.0347222239f, -0.0111111112f, 0.009722223f);
                pSlotReel.fBouncePixelsPerSecond = 0.000200000009f;

                pSlotReel.SetUseDirectSymbolSizeOption(true);
                pSlotReel.SetReelStopSound(_assetMap_MechTORVOVAN.pSample_REEL_STOP_01);

                pSet.Add(pSlotReel);
            }
        }

        private HydraPaylineRenderer SetupMechanicalPaylineRenderer()
        {
            // The three sprites all use the dimmer texture centred on the reel plate and are
            // passed with the clip-to-reel rect.
            PhantomRect clipRect = _assetMap_Game.Coords.GetRect(TwoXWildAndCrazySlotEnums.COORDS_ClipToReel);

            PhantomSprite[] sprites = new PhantomSprite[3];
            sprites = new PhantomSprite[3];

            sprites[0] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_SymbolDimmer, GetReelPlateDrawRect().Center(), 0);
            sprites[1] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_SymbolDimmer, GetReelPlateDrawRect().Center(), 0);
            sprites[2] = PhantomSpriteFactory.CreateTextureSprite(_assetMap_Game.texture_SymbolDimmer, GetReelPlateDrawRect().Center(), 0);

            HydraPaylineRendererMechanical renderer = new HydraPaylineRendererMechanical(sprites, null, null, null, clipRect);

            renderer.UseAdditive = false;
            renderer.FadeDuration = 125.0f;
            renderer.ScaleOfPaylineOverlay = 4.0f;
            renderer.TimesToHighlightLine = 3;
            // The cycle interval is three fades per highlight times the highlight count, plus
            // 1000: 125 * 3 * 3 + 1000 = 2125.
            renderer.PaylineCycleInterval = (renderer.FadeDuration * 3.0f * (float)renderer.TimesToHighlightLine) + 1000;

            return renderer;
        }

        private PhantomRect GetClipRectForReel(int iReelID)
        {
            // For example, reel 1 maps to coordinate id 3, which is COORDS_ReelRect2. An index
            // outside 0 to 2 throws IndexOutOfRangeException.
            return _assetMap_Game.Coords.GetRect(_iReelRectCoordIDs[iReelID]);
        }

        public override void InitPaylineRenderer()
        {
            // Parses the same payline text asset that the asset map parsed into
            // paylineConfig_Game. InitReelSets and the reel 1 wild check read shapes from this
            // copy.
            pPaylineConfigData = new PaylineConfigData(_assetMap_Game.GetTextAssetData("PaylineConfiguration_5_Lines_TwoXWildAndCrazy"));
        }

        protected override void InitReelSets()
        {
            // Needs _symbols_Main from InitSymbolLists, pPaylineConfigData from
            // InitPaylineRenderer and the math model from InitMathModel. Reel probabilities come
            // from the model's REEL_SET_MAIN set.
            InitReelSet(TwoXWildAndCrazySlotEnums.REEL_SET_MAIN,
                        m_iBetPerLine, 
                        _symbols_Main,
                        pPaylineConfigData.GetPaylineShapes(), 
                        pPaylineConfigData.GetPaylineColors(),
                        ((TwoXWildAndCrazyMathModel)mathModel).GetReelProbsForSet(TwoXWildAndCrazySlotEnums.REEL_SET_MAIN));
        }

         public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // The background composition becomes the reel plate sprite. The reel frame is kept
            // apart so UpdateGameObjects can advance it and RenderSymbolOverlayLayer can draw it.
            spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Background_Bkg_AECompData, GetReelPlateDrawRect().Center(), 1f);

            _sprite_ReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Reelframe_Reelframe_AECompData, GetReelPlateDrawRect().Center(), 1f);
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Replaces base coordinate 0 with this game's center rect.
            pList_HydraBaseCoords.ReplaceAt(0, _assetMap_Game.Coords.GetRect(TwoXWildAndCrazySlotEnums.COORDS_CenterCoord));
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();
            PhantomSprite[] asprites = new PhantomSprite[2];

            // The two help compositions become paychart pages in order, page 1 first.
            asprites[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Help_Page01_AECompData, GetReelPlateDrawRect().Center(), 1f);
            asprites[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(_assetMap_Game.aeComp_Help_Page02_AECompData, GetReelPlateDrawRect().Center(), 1f);

            for (int i = 0; i < asprites.Length; i++)
            {
                m_pPaychartObject.AddPaychartPageSprite(asprites[i]);
            }

            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Clears the per-reel wild sound flags along with the base spin state.
            ResetCheckedPaylineArray();
        }

        private void ResetCheckedPaylineArray()
        {
            for (int i = 0; i < _bHasJackpotPaylineBeenChecked.Length; i++)
            {
                _bHasJackpotPaylineBeenChecked[i] = false;
            }
        }

        /// <summary>
        /// Runs after each reel lands. If the reel shows a 2x wild, the trigger sound logic runs.
        /// Then, for reels before the last, the next reel is told to stop, with 150 as the second
        /// argument. For example, when reel 0 lands reel 1 is stopped, and when reel 2 lands
        /// nothing more is stopped.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            int iLastReelID = 2;
            int iNextReelID = reelID + 1;

            if (GetNumberOfSymbolsOnReel(reelSetID, reelID, TwoXWildAndCrazySlotEnums.SYMBOL_A_2X_WILD) > 0)
            {
                HandlePossibilityOfTwoXWildSymbolLanding(reelID);
            }

            if (reelID < iLastReelID)
            {
                GetReelSet(reelSetID).StopReel(iNextReelID, 150);
            }
        }

        /// <summary>
        /// The trigger counter is increased for every reel that shows a wild, whether or not a
        /// sound then plays, so the n-th such reel picks trigger sample n-1. Reels 0 and 1 check
        /// whether the wild sits where a line could still pay, and reel 2 checks the actual winning
        /// lines.
        /// </summary>
        private void HandlePossibilityOfTwoXWildSymbolLanding(int iReelID)
        {
            int iSymbolRowOnReel = _reelSet_Main.GetReel(iReelID).GetSymbolRowOnReel(TwoXWildAndCrazySlotEnums.SYMBOL_A_2X_WILD);

            m_nBonusTriggerSoundsPlayed++;

            if (iReelID == 0 || iReelID == 1)
            {
                HasWildTwoXSymbolLandedOnAPaylineButMayNotPay(iReelID, iSymbolRowOnReel);
            }
            else
            {
                HasWildTwoXSymbolLandedOnAPaylineButWillPay(iReelID, iSymbolRowOnReel);
            }
        }

        /// <summary>
        /// On reel 0 a sound plays when the wild row is 2, 3 or 4, strictly between ROW_ONE and
        /// NUM_ROWS. On reel 1 a sound plays when some payline passes through the wild's row there
        /// and that payline's reel 0 row is not blank. For example, with a line of rows [3,3,3], a
        /// wild on reel 1 row 3 and a seven on reel 0 row 3, the sound plays. The break keeps it to
        /// one sound.
        /// </summary>
        private void HasWildTwoXSymbolLandedOnAPaylineButMayNotPay(int iReelID, int iRowID)
        {
            int[][] iPaylineConfigData = pPaylineConfigData.GetPaylineShapes();
            int i = 0;

            if (iReelID == 0)
            {
                if (iRowID > TwoXWildAndCrazySlotEnums.ROW_ONE && iRowID < TwoXWildAndCrazySlotEnums.NUM_ROWS)
                {
                    Play2xWildTrigSound(m_nBonusTriggerSoundsPlayed);
                }
            }
            else if (iReelID == 1)
            {
                for (i = 0; i < iPaylineConfigData.Length; i++)
                {
                    if (_reelSet_Main.GetSymbolRowOnReel(iReelID, TwoXWildAndCrazySlotEnums.SYMBOL_A_2X_WILD) == iPaylineConfigData[i][iReelID] && _reelSet_Main.GetSymbolImageIndex(0, iPaylineConfigData[i][0]) != TwoXWildAndCrazySlotEnums.SYMBOL_BLANK)
                    {
                        Play2xWildTrigSound(m_nBonusTriggerSoundsPlayed);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The incoming row is not used: iRowID is reused as a counter from 0 up to the reel's
        /// visible row count inclusive. Each pass fetches dummy paylines at the current total bet
        /// and bet per line. A winning line with the 2x wild in this reel's position plays the
        /// sound, and the reel's flag keeps that to one sound until the next reset.
        /// </summary>
        private void HasWildTwoXSymbolLandedOnAPaylineButWillPay(int iReelID, int iRowID)
        {
            for (iRowID = 0; iRowID < _reelSet_Main.GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
            {
                PhantomArrayList<WinningLineInfo> arrayListWinningLineInfo = _reelSet_Main.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, false);

                for (int i = 0; i < arrayListWinningLineInfo.Size(); i++)
                {
                    WinningLineInfo winningInfo = arrayListWinningLineInfo.At(i);

                    if (winningInfo.GetSymbolsInPayline()[iReelID].GetIndex() == TwoXWildAndCrazySlotEnums.SYMBOL_A_2X_WILD && _bHasJackpotPaylineBeenChecked[iReelID] == false)
                    {
                        _bHasJackpotPaylineBeenChecked[iReelID] = true;
                        Play2xWildTrigSound(m_nBonusTriggerSoundsPlayed);
                    }
                }
            }
        }

        private void Play2xWildTrigSound(int iTrigCount)
        {
            // Counts start at 1, so a count of 1 plays pSample_RODTriggers[0]. A count of 0, or
            // one above the sample count, throws IndexOutOfRangeException.
            _assetMap_MechTORVOVAN.pSample_RODTriggers[iTrigCount - 1].Play();
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // The picked sample is stored so StopStoryboardMusic fades this exact sample, and the
            // intro is faded out with 500.
            int iIndexToPlay = _randomWithoutRepeat_CurrentNorvaTixIndex.GetNextIndex();

            _sample_CurrentNorvaTix = _assetMap_MechTORVOVAN.pSamples_NorvaTix[iIndexToPlay];
            _sample_CurrentNorvaTix.Play();

            FadeOutIntro(500);
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Fades only if the stored sample is still playing.
            if (_sample_CurrentNorvaTix.IsPlaying())
            {
                _sample_CurrentNorvaTix.SetFadeOut(0.05f);
            }
        }

        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();

            _sprite_ReelFrame.Update();
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            _sprite_ReelFrame.Draw();
        }
        
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            // Plays entry 1 of the base help sample arrays; the next and previous handlers use
            // entry 1 in the same way.
            assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            base.HandleNextPaychart(e);
            assetMap_HydraBase.pSample_helpNext[1].Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            base.HandlePreviousPaychart(e);
            assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }
    }
}
