/*
 * Runs one fifty-line "anyway pays" slot with two reel sets: a base set and a free-spin set that
 * share the same symbol layout, and only one of them is active, visible and broadcasting at a
 * time. The framework's Init overrides build everything from the asset map, which must be created
 * first; symbol pays come from the math model. As each reel lands it stops the next one after a
 * delay and counts consecutive reels showing bonus symbols (or wilds, after reel 0) into
 * bonus_FreeSpinSymbolCount. Three or more such reels queue either a transition plus free spins in
 * the base game or a retrigger during free spins. Transitions are timed by a dummy sprite action
 * that the bonus update polls before it fades the overlay out.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD {
    public class BigRedLanternHDSlotGame : HydraReelSlotGame {
        #region Constants
        private const float _FLOAT0             =   0.0f;
        private const float _FLOAT1             =   1.0f;
        private const float _FLOAT_HALF         =   0.5f;

        /// <summary>
        /// Delay handed to StopReel for the next reel each time a reel lands, so reels stop one
        /// after another and not all at once.
        /// </summary>
        private const float _REEL_STOP_TIME     = 150f;
        /// <summary>
        /// Gap between the fade-out and fade-in of a blinking win symbol; it is added to the start
        /// time from PhantomGetTimeMS, so it is in the same units.
        /// </summary>
        private const float _BLINK_PAUSE        = 500f;

        /// <summary>
        /// Offset from the start of a transition to the end of the dummy timer action; the bonus
        /// update waits for that action before fading the overlay out.
        /// </summary>
        private const float _FS_TRANSITION_DURATION = 5250f;
        /// <summary>
        /// Length of the fade-out on the transition overlay, also used as the time the free-spin
        /// trigger text is shown.
        /// </summary>
        private const float _FS_TRANSITION_FADE     = 750f;

        private const float _SHORT_DURATION         = 125f;

        private const float _STOP_FS_MUSIC_FADE     = 250f;
        #endregion


        #region Delegates
        private delegate void SetupSymbolDelegate(int symbolID, int symbolRank);
        #endregion


        #region AssetMaps
        private BigRedLanternHDAssetMap assetMap_BigRedLantern;
        #endregion


        #region Variables
        /// <summary>
        /// Number of consecutive reels, counted from reel 0, that showed a bonus symbol (or a wild
        /// on reels after 0) in the last spin. It is copied from m_nBonusTriggerSoundsPlayed after
        /// every landed reel and reset each spin. A value above 2 queues free spins or a retrigger.
        /// </summary>
        private int                 bonus_FreeSpinSymbolCount       = 0;
        #endregion


        #region Phantom Objects
        private PhantomSprite pSprites_ReelPlates;
        private PhantomSprite pSprites__BonusReelPlates;

        private PhantomSprite pSprites_FS_Transition;

        /// <summary>
        /// Never drawn; it only carries a queued dummy action so that ActionsComplete tells the
        /// transition update when the set time has passed. It is updated in UpdateGameObjects.
        /// </summary>
        private PhantomSprite pSprite_DummyTimer = new PhantomSprite();

        private PhantomSprite[] pSprites_ReelFrames;
        #endregion


        #region HydraObjects
        private HydraSymbol[] pSymbols_MainSymbols;
        private HydraSymbol[] pSymbols_FreeSymbols;
        #endregion


        #region RenderTransforms
        /// <summary>
        /// One render transform shared by the symbols of both reel sets.
        /// </summary>
        RenderTransform rt_ControlSprite = new RenderTransform();
        #endregion


        public BigRedLanternHDSlotGame(){
        }


        #region Override Functions
        public override string GetSlotName() { return "Big Red Lantern HD"; }


        public override void Awake() {
            base.Awake();
            CONFIG_defaultBetPerLine = 1;
        }


        public override PhantomSample GetIntroMusic() {
            return assetMap_BigRedLantern.pSample_Intro_Music;
        }


        protected override void InitializeAssetMaps() {
			base.InitializeAssetMaps();

            // Every later Init reads assetMap_BigRedLantern, so this map must exist before them.
            assetMap_BigRedLantern = new BigRedLanternHDAssetMap(atlas);
            assetMapManager.Add(assetMap_BigRedLantern);
        }


        public override void InitPreAssetVariables() {
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 50;
            m_iPaylinesBetCount = 50;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }



        protected override void InitBaseGameCoords() {
			base.InitBaseGameCoords();
			// Coordinate rect 6 is also the rect for every paychart element in InitPaycharts.
			pList_HydraBaseCoords[(int)HydraReelSets.BASE_GAME]	= assetMap_BigRedLantern.coordLoader.GetRect(6);
        }


        public override void InitPaycharts() {
            CoordLoader coordC = assetMap_BigRedLantern.coordLoader;
            PhantomRect rect = coordC.GetRect(6);

            m_pPaychartObject = new HydraPaychart();
            PhantomSprite pSprite_BackGround = CreatePhantomSpriteFromAEComp(assetMap_BigRedLantern.aeCompAnimations[BigRedLanternHDAEAnims.PAYCHART_BG], 1.0f);
            pSprite_BackGround.SetXScale(1.04f);
            m_pPaychartObject.AddElementSprite(pSprite_BackGround, rect, 0, true, 1);

            // Page i uses the animation at PAYCHART_PAGE1 + i, so the four page animation ids must
            // be consecutive.
            for (int i = 0; i < 4; ++i) {
                m_pPaychartObject.AddPaychartPage(assetMap_BigRedLantern.pTexture_ReelFrame[BigRedLanternHDTextures.REEL_PLATE_FRAME_BG]);
                m_pPaychartObject.AddElementAnimatingTileMap(assetMap_BigRedLantern.aeCompAnimations[BigRedLanternHDAEAnims.PAYCHART_PAGE1 + i], rect, (i), false, 2);
            }
        }


        public override void InitPhantomTextures() {
            // An empty 0 by 0 texture; the reel plates are drawn from AE-composition sprites and
            // not from this texture.
            reelPlateDrawable = new PhantomTexture(new UnityEngine.Texture2D(0, 0));
        }


        public override void InitPhantomSprites() {
            base.InitPhantomSprites();

            // The base plate starts fully shown (fade 1). The bonus plate and the transition
            // overlay use the helper's default fade of 0, so they start hidden until a queued fade
            // brings them in.
            pSprites_ReelPlates = CreatePhantomSpriteFromAEComp(assetMap_BigRedLantern.aeCompAnimations[BigRedLanternHDAEAnims.REEL_PLATE_BASE], 1.0f);
            pSprites__BonusReelPlates = CreatePhantomSpriteFromAEComp(assetMap_BigRedLantern.aeCompAnimations[BigRedLanternHDAEAnims.REEL_PLATE_BONUS]);
            pSprites_FS_Transition = CreatePhantomSpriteFromAEComp(assetMap_BigRedLantern.aeCompAnimations[BigRedLanternHDAEAnims.BONUS_TO_FREE_SPIN_TRANS]);
            // One sprite per frame texture, with texture i placed at coordinate 4 - i.
            pSprites_ReelFrames = CreatePhantomSprites(assetMap_BigRedLantern.pTexture_ReelFrame, 4, 1.0f);

        }


        public override void InitMathModel() {
            mathModel = new BigRedLanternHDMathModel();
            mathModel.SetMathLoader(assetMap_BigRedLantern.mathLoader);
            mathModel.InitMathVars();
        }


        protected override void InitSymbolLists() {
			HydraSymbol newSymbol;
			// Rect 5 sets the width and height used for every symbol.
			PhantomRect rect = assetMap_BigRedLantern.coordLoader.GetRect(5);

			pSymbols_MainSymbols = new HydraSymbol[ BigRedLanternHDSymbols.NUM_SYMBOLS ];
			pSymbols_FreeSymbols = new HydraSymbol[ BigRedLanternHDSymbols.NUM_SYMBOLS ];


			// Builds each symbol once for the base set and clones it for the free-spin set, so the
			// two arrays hold separate objects. Anything set after the clone has to be applied to
			// both arrays. It writes the captured newSymbol and reads rect from the enclosing
			// method.
			SetupSymbolDelegate SetupSymbol = delegate(int symbolID, int symbolRank) {
                // The wild and bonus symbols use the unclipped type with an AE composition as
                // their animation. The wild's composition is looked up by its own symbol id, and
                // the bonus uses SPIN_BONUS.
                if (symbolID == BigRedLanternHDSymbols.CHALLENGE_2_WILD) {
                    newSymbol = new HydraSymbolUnclipped(symbolID, assetMap_BigRedLantern.pAnims_MainSymbols[symbolID], rect.w, rect.h);
                    newSymbol.SetAECompAsSymbolAnimation(assetMap_BigRedLantern.aeCompAnimations[symbolID]);
                } else if (symbolID == BigRedLanternHDSymbols.BONUS) {
                    newSymbol = new HydraSymbolUnclipped(symbolID, assetMap_BigRedLantern.pAnims_MainSymbols[symbolID], rect.w, rect.h);
                    newSymbol.SetAECompAsSymbolAnimation(assetMap_BigRedLantern.aeCompAnimations[BigRedLanternHDAEAnims.SPIN_BONUS]);
                }else {
                    newSymbol = new HydraSymbol(symbolID, assetMap_BigRedLantern.pAnims_MainSymbols[symbolID], rect.w, rect.h);
                }

				// Do these for every symbol object
				newSymbol.SetSymbolRank( symbolRank );
				// Pays come from mathModel, so InitMathModel must already have run.
				newSymbol.SetSymbolPay( mathModel.GetHydraSymbolPays( symbolID ) );

				pSymbols_MainSymbols[ symbolID ]   = newSymbol;
				pSymbols_FreeSymbols[ symbolID ]   = newSymbol.Clone();
            };

            //NORMAL SYMBOLS

            // CHALLENGE 2 WILD
			SetupSymbol(BigRedLanternHDSymbols.CHALLENGE_2_WILD,	0);

            // BONUS SYMBOL
            SetupSymbol(BigRedLanternHDSymbols.BONUS,       1);

            // STAR
            SetupSymbol(BigRedLanternHDSymbols.STAR,        2);

            // TOYA
            SetupSymbol(BigRedLanternHDSymbols.TOYA, 3);

            // RED LANTERN
            SetupSymbol(BigRedLanternHDSymbols.RED_LANTERN, 4);

            // PINK LANTERN
            SetupSymbol(BigRedLanternHDSymbols.PINK_LANTERN,    5);

            // BLUE LANTERN
            SetupSymbol(BigRedLanternHDSymbols.BLUE_LANTERN,    6);

            // GREEN LANTERN
            SetupSymbol(BigRedLanternHDSymbols.GREEN_LANTERN, 7);

            // YELLOW LANTERN
            SetupSymbol(BigRedLanternHDSymbols.YELLOW_LANTERN, -1);

            // ORANGE LANTERN
            SetupSymbol(BigRedLanternHDSymbols.ORANGE_LANTERN, -1);

            // VIOLET LANTERN
            SetupSymbol(BigRedLanternHDSymbols.VIOLET_LANTERN, -1);

            // WHITE LANTERN
            SetupSymbol(BigRedLanternHDSymbols.WHITE_LANTERN, -1);

            // DUMMY SYMBOL DO NOT LAND ON THIS!
            SetupSymbol(BigRedLanternHDSymbols.DUMMY, -1);


			// set up the wild behaviour
			pSymbols_MainSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetWildBehavior(true, true);
			pSymbols_MainSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetToAnimateOnce();
			pSymbols_MainSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetRenderBehavior(true, true);
			pSymbols_MainSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetIsScatterSymbol(true);
			pSymbols_MainSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].ScatterPayMustBeAdjacent();

			// The clones were taken before this setup, so the free-spin wild needs the same calls
			// again: wild, animates once, scatter that pays only on adjacent reels.
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetWildBehavior(true, true);
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetToAnimateOnce();
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetRenderBehavior(true, true);
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].SetIsScatterSymbol(true);
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.CHALLENGE_2_WILD].ScatterPayMustBeAdjacent();

			// The bonus symbol is only flagged as bonus and is not wild.
			// CheckForBonusSymbolLanding and SetWinningLinesForBonus both accept either kind.
			pSymbols_MainSymbols[BigRedLanternHDSymbols.BONUS].SetIsBonusSymbol(true);
			pSymbols_MainSymbols[BigRedLanternHDSymbols.BONUS].SetToAnimateOnce();
			pSymbols_MainSymbols[BigRedLanternHDSymbols.BONUS].SetRenderBehavior(true, true);

			pSymbols_FreeSymbols[BigRedLanternHDSymbols.BONUS].SetIsBonusSymbol(true);
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.BONUS].SetToAnimateOnce();
			pSymbols_FreeSymbols[BigRedLanternHDSymbols.BONUS].SetRenderBehavior(true, true);
        }


        protected override void InitReelSets() {
            // No paylines or colours are passed because the sets pay "anyway". The per-reel
            // probabilities from the math model also set how many reels each set gets.
            InitReelSet((int)HydraReelSets.BASE_GAME, m_iBetPerLine, pSymbols_MainSymbols,
                        null, null, (mathModel as BigRedLanternHDMathModel).GetReelProbsForSet((int)HydraReelSets.BASE_GAME));
            
            InitReelSet((int)HydraReelSets.FREE_SPIN, m_iBetPerLine, pSymbols_FreeSymbols,
                        null, null, (mathModel as BigRedLanternHDMathModel).GetReelProbsForSet((int)HydraReelSets.FREE_SPIN));
        }


        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols,
                                            int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs) {

            // declare locals
            BigRedLanternHDReelSet reelSet;
            int iReel				= 0;
            int iNumReels           = reelProbs.Length;
            // Only the base set starts active, visible and broadcasting; the Calibrate methods
            // swap the two sets.
            bool bSetIsActive       = (iSetID == (int)HydraReelSets.BASE_GAME);
            
            // instance the ReelSet and do base initializations
            reelSet = new BigRedLanternHDReelSet();

            // The landed-reel handler chains the stops of the reels and counts bonus reels. The
            // multiplier delegate comes from the base class.
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            reelSet.SetReelSetID(iSetID);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetUsePaylineColorOnMessageText(false);
            reelSet.SetUseConstantPaylineCycleRate(false);
            
            // add the reels
            for (iReel = 0; iReel < iNumReels; ++iReel) {
                // Each reel shows 3 rows, in the rect returned by GetRectForReel for its index.
                HydraSlotReel pReel = new HydraSlotReel(iReel, symbols, reelProbs[iReel], 3, GetRectForReel(iReel), true);
                // The minimum-scale point is the centre of the rect one index past the last reel,
                // which is an empty rect when that index is beyond REELS_MAIN_5.
                pReel.SetMinimumScalePosition(GetRectForReel(iNumReels).Center());
				pReel.SetReelStopSound( assetMap_BigRedLantern.pSample_Reel_Stop );

                reelSet.Add(pReel);
            }

            reelSet.SetRenderTransformForSymbols(rt_ControlSprite);

            // and finally... Do the final game related init functions
			reelSet.AttachPaylineRenderer( new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null ) );
			reelSet.SetIsActive( bSetIsActive );
			reelSet.SetIsVisible( bSetIsActive );
			reelSet.SetDoBroadcastLineInfo( bSetIsActive );

            // Base reel text
            if (!bSetIsActive) {
                // Only the free-spin set gets this message.
                reelSet.SetEncouragementMessage("Bonus Reels in Play!");
            }
            reelSet.SetIsAnywayPayGame(true, true, false);
			reelSet.Init();

            // add this reel set to the list of sets known by the base class
            pListReelSets.Add(reelSet);
        }


        /// <summary>
        /// Reel coordinates are stored in reverse order: reel 0 reads coordinate REELS_MAIN_5, reel
        /// 1 reads REELS_MAIN_5 - 1, and so on. Any index above REELS_MAIN_5 gives a default rect.
        /// </summary>
        public PhantomRect GetRectForReel(int iReelID) {
            if (iReelID > BigRedLanternHDCoords.REELS_MAIN_5) {
                return new PhantomRect();
            }
            return assetMap_BigRedLantern.coordLoader.GetRect(BigRedLanternHDCoords.REELS_MAIN_5 - iReelID);
        }


        public override void InitCelebrations() {
            base.InitCelebrations();
            
            // The celebration manager is replaced after the base setup, so the sounds and
            // particles below are attached to this game's subclass.
            pSlotCelebrationManager = new BigRedLanternHDCelebrations(m_bShowAsCash);

            (pSlotCelebrationManager as BigRedLanternHDCelebrations ).SetBangups(assetMap_BigRedLantern.pSample_Win_Bangup);
            (pSlotCelebrationManager as BigRedLanternHDCelebrations ).SetBigWinSample(assetMap_BigRedLantern.pSample_Win_Bangup[15]);
            // The bangup array is indexed at 15 just above, so it must hold at least 16 samples.
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_BigRedLantern.pSample_Freegames_Feature, null, null);
            (pSlotCelebrationManager as BigRedLanternHDCelebrations ).AddMainParticleSystem(assetMap_BigRedLantern.pParticle_BigWin, 1);
        }
        #endregion


        protected override void InitCheatWindow() {
            base.InitCheatWindow();

            // Two reel sets by five reels; only the first stop entry of each reel is set here.
            int[][][] stops = HydraUtil.CreateActiveReelStops(2, 5);

            stops[0][0][0] = 22;
            stops[0][1][0] = 0;
            stops[0][2][0] = 50;
            stops[0][3][0] = 53;
            stops[0][4][0] = 16;
            stops[1][0][0] = 32;
            stops[1][1][0] = 20;
            stops[1][2][0] = 14;
            stops[1][3][0] = 24;
            stops[1][4][0] = 54;

            pCheatWindow.ActivateFreeSpinCheat(stops);

			pCheatWindow.AddCustomCheat("Kill Free Spins", Cheat_KillFreeSpins);

        }

        /// <summary>
        /// While reels are spinning it drops the remaining free spins to 0. When they are idle it
        /// sets the count to 1.
        /// </summary>
        private void Cheat_KillFreeSpins(ButtonEvent e){
            if (AreAnyReelsSpinning()){
                SetNumberOfFreeSpins(0);
            } else {
                SetNumberOfFreeSpins(1);
            }
        }



        /// <summary>
        /// Each landed reel stops the next one _REEL_STOP_TIME later, so stopping walks from reel 0
        /// to the last reel, and the last reel starts nothing.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID) {
            HydraReelSet set = GetReelSet(reelSetID);

            CheckForBonusSymbolLanding(reelSetID, reelID);

            if (reelID < (set.GetNumberOfReels() - 1)) {
                set.StopReel(reelID + 1, _REEL_STOP_TIME);
            }
        }


        /// <summary>
        /// A reel counts only if every earlier reel counted, checked by comparing reelID with the
        /// running count. Reel 0 counts only a bonus symbol, while later reels also accept the
        /// wild. For example, bonus on reel 0 gives 1, a wild on reel 1 gives 2, a bonus on reel 2
        /// gives 3, a blank reel 3 stays at 3, and a bonus on reel 4 is ignored because 3 != 4.
        /// Each counted reel plays the trigger sample at its own index.
        /// </summary>
        protected virtual void CheckForBonusSymbolLanding(int reelSetID, int reelID) {
            if (reelID == 0) {
                if (pListReelSets[reelSetID].GetNumberOfSymbolsOnReel(reelID, BigRedLanternHDSymbols.BONUS) > 0) {
                    ++m_nBonusTriggerSoundsPlayed;
                    assetMap_BigRedLantern.pSample_Bonus_Trig_Reel_Stop[reelID].Play();
                }
            } else if (reelID >= 1) {
                if (m_nBonusTriggerSoundsPlayed == reelID){
                    if ((pListReelSets[reelSetID].GetNumberOfSymbolsOnReel(reelID, BigRedLanternHDSymbols.BONUS) > 0) ||
                        (pListReelSets[reelSetID].GetNumberOfSymbolsOnReel(reelID, BigRedLanternHDSymbols.CHALLENGE_2_WILD) > 0)) {
						++m_nBonusTriggerSoundsPlayed;
						assetMap_BigRedLantern.pSample_Bonus_Trig_Reel_Stop[reelID].Play();
                    }
                }
			}

            // Copied after every reel, so the count is final once the last reel lands.
            bonus_FreeSpinSymbolCount = m_nBonusTriggerSoundsPlayed;
        }



        /// <summary>
        /// Hides the base set and shows the free-spin set with freshly randomized reels.
        /// </summary>
        public override void CalibrateFreeSpins() {
            base.CalibrateFreeSpins();
            
            pListReelSets.At((int)HydraReelSets.BASE_GAME).SetIsActive(false);
            pListReelSets.At((int)HydraReelSets.BASE_GAME).SetIsVisible(false);
            pListReelSets.At((int)HydraReelSets.BASE_GAME).SetDoBroadcastLineInfo(false);

            pListReelSets.At((int)HydraReelSets.FREE_SPIN).RandomizeReels();
            pListReelSets.At((int)HydraReelSets.FREE_SPIN).SetIsActive(true);
            pListReelSets.At((int)HydraReelSets.FREE_SPIN).SetIsVisible(true);
            pListReelSets.At((int)HydraReelSets.FREE_SPIN).SetDoBroadcastLineInfo(true);
        }


        public override void CalibrateNormalSpins() {
            base.CalibrateNormalSpins();

            // Free-spin music fades out over _STOP_FS_MUSIC_FADE as play returns to the base set.
            pSlotCelebrationManager.StopFreeSpinMusic(_STOP_FS_MUSIC_FADE);
            
            pListReelSets.At((int)HydraReelSets.FREE_SPIN).SetIsActive(false);
            pListReelSets.At((int)HydraReelSets.FREE_SPIN).SetIsVisible(false);
            pListReelSets.At((int)HydraReelSets.FREE_SPIN).SetDoBroadcastLineInfo(false);

            pListReelSets.At((int)HydraReelSets.BASE_GAME).SetIsActive(true);
            pListReelSets.At((int)HydraReelSets.BASE_GAME).SetIsVisible(true);
            pListReelSets.At((int)HydraReelSets.BASE_GAME).SetDoBroadcastLineInfo(true);
        }


        /// <summary>
        /// Blinks the symbols of the line now being shown, read from whichever set is active. Wilds
        /// and bonus symbols are left alone.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e) {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            
            var showWinningLineEvent = (SlotEventShowWinningLine)e;
            WinningLineInfo line = showWinningLineEvent.winningLines.At(showWinningLineEvent.currentShowingIndex);

            for (int iSymbol = 0; iSymbol < line.symbolsOfInterest.Size(); iSymbol++) {
                SlotSymbolPosition pSymbolPos = line.symbolsOfInterest.At(iSymbol);
                HydraSymbol pHydraSymb = GetAppropriateReelSet().GetHydraSymbolImage(pSymbolPos.reel, pSymbolPos.row);

                if (!pHydraSymb.SymbolIsWild() && !pHydraSymb.IsBonusSymbol()) {
                    BlinkSymbol(pHydraSymb.pSprite_Controller, fTime);
                }
            }
        }


        /// <summary>
        /// Clears any earlier queued blink, fades 1 to 0 at ftime, then fades back 0 to 1 at ftime
        /// + _BLINK_PAUSE. With insta spins it does nothing.
        /// </summary>
        private void BlinkSymbol(PhantomSprite sprite, float ftime) {
            if (!bInstaSpinsEnabled) {
                sprite.ClearActionsQueue();
                sprite.QueueFade(ftime, _FLOAT1, _FLOAT0);
                ftime += _BLINK_PAUSE;
                sprite.QueueFade(ftime, _FLOAT0, _FLOAT1);
            }
        }


        #region Base Game Functions
        protected override void ResetSpinBasedVariables() {
			// call the base clase's reset first
			base.ResetSpinBasedVariables();

			// Zeroing the counters here lets CheckForBonusSymbolLanding count from reel 0 again on
			// the next spin.
			bonus_FreeSpinSymbolCount       = 0;
            m_i64BonusWinAmount             = 0;
            m_nBonusTriggerSoundsPlayed     = 0;
        }

		#endregion


        #region animation/visual stuff
        /// <summary>
        /// Cross-fades the two reel plates over the same duration, both starting now; it is skipped
        /// with insta spins.
        /// </summary>
        public override void FadeToFreeSpinReelPlate(float fDuration) {
            if (!bInstaSpinsEnabled) {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                pSprites_ReelPlates.QueueFade(fTime, 1.0f,  0.0f, fDuration);
                pSprites__BonusReelPlates.QueueFade(fTime, 0.0f, 1.0f, fDuration);
            }
        }


        public override void FadeBackToBaseReelPlate(float fDuration) {
            if (!bInstaSpinsEnabled) {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                pSprites_ReelPlates.QueueFade(fTime, 0.0f,  1.0f, fDuration);
                pSprites__BonusReelPlates.QueueFade(fTime, 1.0f, 0.0f, fDuration);
            }
        }
        #endregion


        #region bonus rounds/bplay
        /// <summary>
        /// Picks the transition setup by the id of the bonus now running; any other id gets only
        /// the base setup.
        /// </summary>
        public override void InitBonus() {
            base.InitBonus();

            int currentID = GetCurrentBonusID();

            if (currentID == BonusIDs.BONUS_RED_LANTERN_BASE_TO_FS_TRANS) {
                InitFSTransIn();
            }else if(currentID == BonusIDs.BONUS_RED_LANTERN_FREESPIN_RETRIGGER) {
                InitFSRetrigger();
            }
        }


        /// <summary>
        /// Starts the free-spin music, fades the overlay in over _SHORT_DURATION while its
        /// animation starts, and queues the dummy action that ends _FS_TRANSITION_DURATION later.
        /// With insta spins only the music starts.
        /// </summary>
        protected void InitFSTransIn() {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            pSlotCelebrationManager.StartFreeSpinMusic();

            if (!bInstaSpinsEnabled) {
                pSprites_FS_Transition.QueueFade(fTime, 0.0f, _FLOAT1, _SHORT_DURATION);
                pSprites_FS_Transition.QueueStartAnimation(fTime);

                fTime += _FS_TRANSITION_DURATION;

                pSprite_DummyTimer.QueueDummyAction(fTime, _FLOAT1);
            }
        }


        protected void InitFSRetrigger() {
            // Adds the retrigger spin count that the math model gives for the number of counted
            // reels, then plays the same transition as the free-spin entry.
            AdjustNumberOfFreeSpins(mathModel.GetNumberOfRetriggerFreeSpins(bonus_FreeSpinSymbolCount), true);

            float fTime = PhantomUtil.PhantomGetTimeMS();
            pSlotCelebrationManager.StartFreeSpinMusic();

            if (!bInstaSpinsEnabled) {
                pSprites_FS_Transition.QueueFade(fTime, 0.0f, _FLOAT1, _SHORT_DURATION);
                pSprites_FS_Transition.QueueStartAnimation(fTime);

                fTime += _FS_TRANSITION_DURATION;

                pSprite_DummyTimer.QueueDummyAction(fTime, _FLOAT1);
            }
        }


        /// <summary>
        /// Called per update while a bonus runs; it dispatches on the same ids as InitBonus.
        /// </summary>
        public override void UpdateBonus() {
            base.UpdateBonus();
           
            if (GetCurrentBonusID() == BonusIDs.BONUS_RED_LANTERN_BASE_TO_FS_TRANS) {
                UpdateFSTransIn();
            } else if (GetCurrentBonusID() == BonusIDs.BONUS_RED_LANTERN_FREESPIN_RETRIGGER) {
                UpdateFSRetrigger();
            }
        }


        protected void UpdateFSTransIn() {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Once the dummy timer finishes, it fades the overlay out and hands control back
            // through CheckPayoutStatus.
            if (pSprite_DummyTimer.ActionsComplete()) {
                if (!bInstaSpinsEnabled) { pSprites_FS_Transition.QueueFade(fTime, _FLOAT1, 0.0f, _FS_TRANSITION_FADE); }
                CheckPayoutStatus();
            }
        }

        protected void UpdateFSRetrigger() {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_DummyTimer.ActionsComplete()) {
                if (!bInstaSpinsEnabled) { pSprites_FS_Transition.QueueFade(fTime, _FLOAT1, 0.0f, _FS_TRANSITION_FADE); }
                CheckPayoutStatus();
            }
        }


        /// <summary>
        /// More than 2 counted reels (3 or more) trigger: outside free spins this queues the
        /// transition and free spins, and during free spins it queues a retrigger.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
            if ((bonus_FreeSpinSymbolCount > 2) && !m_DoingFreeSpins){
                AddBonus_FreeSpins(theQueue);
            } else if ((bonus_FreeSpinSymbolCount > 2) && (m_DoingFreeSpins)) {
                AddRetriggerBonusToQueue(theQueue);
            }
        }


        private void AddBonus_FreeSpins(PhantomArrayList<BonusInformation> theQueue) {
            
            // Queues the transition bonus first so it runs before the free-spin task pushed after
            // it. The starting spin count comes from the math model for the number of counted
            // reels.
            if (bonus_FreeSpinSymbolCount > 2) {
                AddFSTransInBonus(theQueue);

                BonusInformation bonus                  = new BonusInformation();
                bonus.bHideHUDItems                     = false;
                bonus.bNeedsToShowPaylineInfo           = true;
                bonus.bNeedToShowTriggeredText          = true;
                bonus.eTaskType                         = BonusRoundTasks.FREE_SPINS;
                bonus.fTimeToShowTriggered              = bInstaSpinsEnabled ? 0 : _FS_TRANSITION_FADE;
                bonus.fTimeToTransitionOutOf            = 5;
                bonus.m_bUsePayoutTaskQueue             = true;
                bonus.iUniqueID                         = 92;
                bonus.line.winningLineType              = WinningLineTypes.SPECIFIC_SYMBOLS;
                bonus.iFreeSpinCount                    = mathModel.GetNumberOfInitialFreeSpins(bonus_FreeSpinSymbolCount);
                // Builds the highlighted trigger symbols from the active set and stores them on
                // the bonus; they are also added to the set because bNeedsToShowPaylineInfo is
                // true here.
                SetWinningLinesForBonus(bonus, GetAppropriateReelSetID());

                theQueue.PushBack(bonus);
            }
        }

        protected void AddFSTransInBonus(PhantomArrayList<BonusInformation> theQueue) {
            BonusInformation bonus                  = new BonusInformation();
            bonus.eTaskType                         = BonusRoundTasks.BONUS;
            bonus.iUniqueID                         = BonusIDs.BONUS_RED_LANTERN_BASE_TO_FS_TRANS;
            bonus.bHideHUDItems                     = false;
            bonus.bNeedsToShowPaylineInfo           = true;
            bonus.bNeedToShowTriggeredText          = false;
            bonus.fTimeToShowTriggered              = 0;
            bonus.fTimeToTransitionOutOf            = 0;
            bonus.m_bUsePayoutTaskQueue             = false;
            bonus.line.winningLineType              = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(bonus, theQueue);
        }


        /// <summary>
        /// The retrigger is a plain bonus task with no payline shown and no delays; the extra spins
        /// are added in InitFSRetrigger.
        /// </summary>
        protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {

            BonusInformation bonus                  = new BonusInformation();
            bonus.bHideHUDItems                     = false;
            bonus.bNeedsToShowPaylineInfo           = false;
            bonus.bNeedToShowTriggeredText          = true;
            bonus.eTaskType                         = BonusRoundTasks.BONUS;
            bonus.iUniqueID                         = BonusIDs.BONUS_RED_LANTERN_FREESPIN_RETRIGGER;
            bonus.fTimeToShowTriggered              = 0;
            bonus.fTimeToTransitionOutOf            = 0;
            bonus.m_bUsePayoutTaskQueue             = false;
            bonus.line.winningLineType              = WinningLineTypes.SPECIFIC_SYMBOLS;


            AddBonusToQueue(bonus, theQueue);
        }


        /// <summary>
        /// Collects every visible bonus or wild symbol on reels 0 through
        /// m_nBonusTriggerSoundsPlayed inclusive into one specific-symbols line. Visible rows are
        /// indexed from 1 to the visible row count, the same range SpinActiveReels walks.
        /// </summary>
        private void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery) {
            PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pQuerySymbol = null;

            int set = iSetIDToQuery;
            WinningLineInfo winLine = new WinningLineInfo();
            winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // get a list of the bonus symbols
            for (int iReel = 0; iReel < (pListReelSets[set].GetNumberOfReels()); ++iReel) {
                for (int iRow = 1; iRow < (pListReelSets[set].GetNumberOfVisibleRowsForReel(iReel) + 1 ); ++iRow) {
                    //look for bonus symbols

                    pQuerySymbol = pListReelSets[set].GetHydraSymbolImage(iReel, iRow);

                    if (pQuerySymbol.IsBonusSymbol() || pQuerySymbol.SymbolIsWild()) {
                        if (iReel <= m_nBonusTriggerSoundsPlayed) {
                            winLine.AddSymbolOfInterest(iReel, iRow);
                            // The line's winning symbol is whichever match was found last.
                            winLine.SetWinningHydraSymbol(pQuerySymbol);
                            symbols.Add( pQuerySymbol );
                        }
                    }
                }
            }


            winLine.winningSymbolCount = symbols.Size();
            winLine.SetSymbolsInPayline(symbols);

            // add the winning line but only if the bonus requires it
            if (pBonusInfo.bNeedsToShowPaylineInfo) {
                pListReelSets[set].AddWinningLine(winLine);
            }
            pBonusInfo.line = winLine;
        }


        #endregion

        /// <summary>
        /// Stops any running animation on the visible rows (1 to iVisibleRowCount) of reels 0 to 4
        /// of the active set before the base spin starts.
        /// </summary>
        public override void SpinActiveReels() {
            //Reset all reels stop anims
            HydraReelSet reels = GetAppropriateReelSet();
            for (int i = 0; i < 5; ++i) {
                var reel = reels.GetReel(i);
                for (int j = 1; j <= reel.iVisibleRowCount; ++j) {
                    reel.GetReelSymbol(j).StopAnimation();
                }
            }
            base.SpinActiveReels();
        }


        #region rendering

        /// <summary>
        /// Both plates are updated and drawn each frame, with the bonus plate after the base plate,
        /// so it covers it as its fade rises.
        /// </summary>
        public override void UpdateReelPlateLayer() {
            pSprites_ReelPlates.Update();
            pSprites__BonusReelPlates.Update();
        }

        public override void UpdatePreSymbolLayer() {
            base.UpdatePreSymbolLayer();
            UpdatePhantomSprites(pSprites_ReelFrames);
        }

        public override void UpdateGameOverlayLayer() {
            pSprites_FS_Transition.Update();
        }


        public override void UpdateGameObjects() {
            base.UpdateGameObjects();

            pSprite_DummyTimer.Update();
            pSprites_FS_Transition.Update();
        }


        /// <summary>
        /// Bonus rounds draw the normal game layers, so the reels and the transition overlay stay
        /// on screen during them.
        /// </summary>
        public override void RenderBonusRound() {
            base.RenderGameLayers();
        }


        public override void RenderReelPlateLayer() {
            pSprites_ReelPlates.Draw();
            pSprites__BonusReelPlates.Draw();
        }


        /// <summary>
        /// Reel frames are drawn before the base pre-symbol layer.
        /// </summary>
        public override void RenderPreSymbolLayer() {
            DrawPhantomSprites(pSprites_ReelFrames);
            base.RenderPreSymbolLayer();
        }

        public override void RenderGameOverlay() {
            pSprites_FS_Transition.Draw();
        }
        #endregion


        #region PhantomHelpers

        /// <summary>
        /// Centres the sprite on its own midpoint. The default fade of 0 leaves it invisible until
        /// a fade is queued.
        /// </summary>
        private PhantomSprite CreatePhantomSpriteFromAEComp(AnimatingAEComposition aeComp, float fade = 0.0f, float scale = 1.0f) {
            PhantomSprite s = new PhantomSprite();
            s.CreateFromAnimatingTileMap(aeComp);
            s.SetMidPosition(new PhantomPoint(_FLOAT_HALF, _FLOAT_HALF));
            s.SetScale(scale);
            s.SetFadeLevel(fade);

            return s;
        }
        private PhantomSprite CreatePhantomSprite(PhantomTexture tex, int coord, float fade = 0.0f, float scale = 1.0f) {
            PhantomSprite s = new PhantomSprite();
            s.CreateFromPhantomTexture(tex);
            // The sprite is placed at the midpoint of the given coordinate rect.
            s.SetMidPosition(assetMap_BigRedLantern.coordLoader.GetMidPoint(coord));
            s.SetScale(scale);
            s.SetFadeLevel(fade);

            return s;
        }

        private PhantomSprite[] CreatePhantomSprites(PhantomTexture[] tex, int coord, float fade = 0.0f, float scale = 1.0f) {
            PhantomSprite[] pSprites = new PhantomSprite[tex.Length];
            for (int i = 0; i < tex.Length; ++i) {
                // Texture i is placed at coordinate coord - i; with coord 4 and four textures,
                // that is coordinates 4, 3, 2 and 1.
                pSprites[i] = CreatePhantomSprite(tex[i], coord - i, fade, scale);
            }
            return pSprites;
        }


        private void DrawPhantomSprites(PhantomSprite[] pSprites) {
            for (int i = 0; i < pSprites.Length; ++i) {
                pSprites[i].Draw();
            }
        }

        private void UpdatePhantomSprites(PhantomSprite[] pSprites) {
            for (int i = 0; i < pSprites.Length; ++i) {
                pSprites[i].Update();
            }
        }
        
        private void QueueFadePhantomSprites(PhantomSprite[] pSprites, float startTime, float startFade, float endFade, float duration) {
            for (int i = 0; i < pSprites.Length; ++i) {
                pSprites[i].QueueFade(startTime, startFade, endFade, duration);
            }
        }
        #endregion


        HydraReelSet GetAppropriateReelSet() {
            return pListReelSets.At( GetAppropriateReelSetID() );
        }


        /// <summary>
        /// The free-spin flag decides which set is in play for blinking, bonus lines and spin
        /// resets.
        /// </summary>
        int GetAppropriateReelSetID() {
            if (m_bDoingFreeSpins) {
                return (int)HydraReelSets.FREE_SPIN;
            }

            return (int)HydraReelSets.BASE_GAME;
        }


		protected override void StopAllAmbientSounds() {
            base.StopAllAmbientSounds();
            // Stops the intro music as well as the base ambient sounds.
            GetIntroMusic().Stop();
		}
	}
}
