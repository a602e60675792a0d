using System;
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Merlin {
    /// <summary>
    /// Every symbol id handled here must stay within 0 to ZEUS_II_SYMBOL_COUNT - 1.
    /// InitAnimatingTileMaps sizes animatingSymbols to that count, and the array is indexed
    /// directly by the ids read from the reels.
    /// </summary>
    public class MerlinSlotGame : TORVOVANFiveByFourHhsrSlotGame {

        /// <summary>
        /// Version number passed to bundle.Init together with the bundle file name. Because it is a
        /// public static, a different version has to be set before AddInitAssetBundlesMethods
        /// queues the loader.
        /// </summary>
        public  static int ZeusIIBundleVersion = 1;       

        /// <summary>
        /// Filled once by jsonData.Load inside InitAssetBundles. Every PhantomTileMap and
        /// PhantomTexture built from a named entry reads it afterwards, including the help pages
        /// drawn in RenderPaycharts, so none of them can be created before that load step.
        /// </summary>
        protected PhantomJSONData jsonData = new PhantomJSONData();
        /// <summary>
        /// Value copied into m_eSubGameState by InitPreAssetVariables.
        /// </summary>
        protected const int ZEUS_II_INITIAL_STATE = 0;
        /// <summary>
        /// One particle effect per reel that can show a bonus symbol. HandleReelLandedEvent
        /// addresses them by reel index 0 to 2, and InitAssetBundles loads them as "Hit1" to
        /// "Hit3".
        /// </summary>
        protected PhantomParticleSystem[] m_hitParticleSystem = new PhantomParticleSystem[ZEUS_II_NUMBER_OF_BONUS_TRIGGERS];

        /// <summary>
        /// Shows the free-spin total on the tally plate when free spins end;
        /// InitPhantomSpritesOnFocus sets its font again.
        /// </summary>
        protected PhantomSprite m_pCreditsWonTextSprite;
        /// <summary>
        /// Particle sprites that RenderSymbolOverlayLayer draws at the fixed indices 0, 1 and 2, so
        /// the length must stay three. They are created in InitAssetBundles, created again in
        /// InitPhantomSprites, and rebound on focus.
        /// </summary>
        protected PhantomSprite[] m_pBonusHitSprite = new PhantomSprite[ZEUS_II_NUMBER_OF_BONUS_TRIGGERS];
        protected int m_eSubGameState;
        protected bool bCollapsedSymbols;
        protected int iConsecutiveCollapse;
        protected PhantomRect rHelpPageButtonRect;
        protected PhantomRect rMaxBetButtonRect;
        /// <summary>
        /// Symbol ids double as indexes into animatingSymbols, iSymbolRank and the reel strips.
        /// Each free-spin id equals its base id plus BASE_SYMBOl_COUNT, for example
        /// ZEUS_II_SYMBOL_FS_ZEUS = 1 + 13 = 14. Several constants are also used elsewhere as plain
        /// numbers: ZEUS_II_SYMBOL_WREATH as a count of 10 free spins, ZEUS_II_SYMBOL_FS_PEGASUS as
        /// an animation end frame of 15, and ZEUS_II_SYMBOL_FS_HELMET as a loop bound of 17.
        /// Renumbering them therefore changes those behaviours as well.
        /// </summary>
        protected const int 
            SYMBOL_FIRST = 0,
            ZEUS_II_SYMBOL_WILD = 0,
            ZEUS_II_SYMBOL_ZEUS = 1,
            ZEUS_II_SYMBOL_PEGASUS = 2,
            ZEUS_II_SYMBOL_BOAT = 3,
            ZEUS_II_SYMBOL_HELMET = 4,
            ZEUS_II_SYMBOL_HARP = 5,
            ZEUS_II_SYMBOL_VASE = 6,
            ZEUS_II_SYMBOL_GOLD_COIN = 7,
            ZEUS_II_SYMBOL_SILVER_COIN = 8,
            ZEUS_II_SYMBOL_BRONZE_COIN = 9,
            ZEUS_II_SYMBOL_WREATH = 10,
            ZEUS_II_SYMBOL_SCROLL = 11,
            ZEUS_II_SYMBOL_BONUS = 12,
            //FOR COMPATIBILITY WITH EXISTING DO NOT REORDER - make sure appended 'FS' symbols go after 'BASE' ones, sequentially 
            BASE_SYMBOl_COUNT = 13,
            SYMBOL_FS_FIRST = 13,
            ZEUS_II_SYMBOL_FS_WILD = 13,
            ZEUS_II_SYMBOL_FS_ZEUS = 14,
            ZEUS_II_SYMBOL_FS_PEGASUS = 15,
            ZEUS_II_SYMBOL_FS_BOAT = 16,
            ZEUS_II_SYMBOL_FS_HELMET = 17,
            ZEUS_II_SYMBOL_FS_HARP = 18,
            ZEUS_II_SYMBOL_FS_VASE = 19,
            ZEUS_II_SYMBOL_FS_GOLD_COIN = 20,
            ZEUS_II_SYMBOL_FS_SILVER_COIN = 21,
            ZEUS_II_SYMBOL_FS_BRONZE_COIN = 22,
            ZEUS_II_SYMBOL_FS_WREATH = 23,
            ZEUS_II_SYMBOL_FS_SCROLL = 24,
            ZEUS_II_SYMBOL_FS_BONUS = 25,
            ZEUS_II_SYMBOL_COUNT = 26;


        /// <summary>
        /// Copied into the base-class sound settings by InitPreAssetVariables, together with the
        /// small-pay sound count below.
        /// </summary>
        public const int ZEUS_II_NUMBER_OF_COUNTER_LOOPS = 3;
        public const int ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        /// <summary>
        /// Sizes both hit arrays and every loop over them. HandleReelLandedEvent fires hits only
        /// for reels below 3, which matches this count.
        /// </summary>
        public const int ZEUS_II_NUMBER_OF_BONUS_TRIGGERS = 3;

        /// <summary>
        /// Holds animation frames only for the base WILD, ZEUS and BONUS symbols. Every other entry
        /// in animatingSymbols receives null as its animation sheet and draws its still tile.
        /// </summary>
        protected PhantomTileMap m_pSymbolAnimationsTilemap;
        protected PhantomTileMap m_pFSSymbolAnimationsTilemap;
        /// <summary>
        /// Source frames for the free-spin start button; m_pBonusStartButtonAnimTilemap wraps it as
        /// frames 0 to 39.
        /// </summary>
        protected PhantomTileMap m_pBonusStartButtonTilemap;
        protected PhantomTileMap m_pBigWinTilemapZeusII;
        protected AnimatingTileMap m_pBonusStartButtonAnimTilemap;
        /// <summary>
        /// Limits wildAnimationv2Sample to one play per spin. SetSlotToPayout or
        /// AdvanceWinningLines sets it, and ResetSpinBasedVariables clears it.
        /// </summary>
        protected bool wildSoundPlayed;

        /// <summary>
        /// The three stacked layers of the lightning transition. They rest at fade 0 between
        /// transitions and are started together whenever free spins are entered or left.
        /// </summary>
        protected PhantomSprite m_pLightningTransitionTop;              // Phantom Sprite's
        protected PhantomSprite m_pLightningTransitionCenter;
        protected PhantomSprite m_pLightningTransitionBottom;
        protected PhantomSprite m_pBigWinSpriteZII;
        protected PhantomTileMap m_pLightningTransitionTopTileMap;      // Phantom TileMaps
        protected PhantomTileMap m_pLightningTransitionCenterTileMap;
        protected PhantomTileMap m_pLightningTransitionBottomTileMap;
        protected PhantomTexture m_pStartButtonTexture;                 // Phantom Texture
        protected PhantomSprite m_pStartButtonSprite;
        protected PhantomTexture m_pCreditsAwardedTexture;              // Phantom Texture
        protected PhantomSprite m_pCreditsAwardedSprite;
        protected PhantomTexture m_pWhiteTransitionFlashTexture;       // Phantom Texture
        protected PhantomSprite m_pWhiteTransitionFlashSprite;
        /// <summary>
        /// Fonts with '$' and digits for the win meter during free spins.
        /// RenderCreditAndBetInformation picks one of the three by the length of the win string.
        /// </summary>
        protected PhantomFont winFSMeterSmallFont;                      // Phantom Fonts
        protected PhantomFont winFSMeterMediumFont;
        protected PhantomFont winFSMeterLargeFont;
        /// <summary>
        /// Free-spin counter, drawn by RenderCreditAndBetInformation only while m_bDoingFreeSpins
        /// is set.
        /// </summary>
        protected PhantomSprite m_pFreeSpinsRemainTextSprite;

        //Unity Sprites
        protected Texture2D bigWinTexture000;
        protected Texture2D bigWinTexture001;
        protected Texture2D bigWinTexture002;
        /// <summary>
        /// Set in InitAssetBundles from the base-class win meter textures. InitPhantomFonts then
        /// uses them to build the three free-spin meter fonts.
        /// </summary>
        protected Texture2D font5x4DynamicCreditsL;
        protected Texture2D font5x4DynamicCreditsM;
        protected Texture2D font5x4DynamicCreditsS;
        /// <summary>
        /// Loaded from the bundle; InitPhantomTextures wraps it as freeSpinReelPlateDrawable.
        /// </summary>
        protected Texture2D reelplate_FreeSpins;
        protected Texture2D Transition_Bottom;
        protected Texture2D Transition_Text000;
        protected Texture2D Transition_Text001;
        protected Texture2D Transition_Text002;
        protected Texture2D Transition_Text003;
        protected Texture2D Transition_Top;       

        // Samples
        protected PhantomSample Lightning1;
        /// <summary>
        /// Played by InitBonus when bonus ID 2 starts its lightning transition.
        /// </summary>
        protected PhantomSample baseToBonusTransitioPhantomSample; // CROSS FADE SOUND EFFECT
        /// <summary>
        /// Played by TransitionOutOfFreeSpins when the free-spin tally plate appears.
        /// </summary>
        protected PhantomSample m_pBonusTally;
        /// <summary>
        /// Played at most once per spin, when a base wild lies inside the winning run of the
        /// payline being shown.
        /// </summary>
        protected PhantomSample wildAnimationv2Sample;
        //Asset Bundle
        private PhantomAssetBundle bundle;

        protected Texture2D[] JsonZuesBonusFiles = new Texture2D[8];
        protected string[] JsonZuesBonusTxtFiles = new string[8];
        protected Texture2D[] JsonZuesSymbols = new Texture2D[7];
        protected string[] JsonZuesSymbolsTxtFiles = new string[7];

        /// <summary>
        /// Empty. Game values are assigned in InitPreAssetVariables and assets in the Init*
        /// overrides.
        /// </summary>
        public MerlinSlotGame() {

        }

        public override string GetSlotName() {
            return "Age Of Merlin";
        }

        /// <summary>
        /// Hides the base static method with new, so the base version still answers any call made
        /// through the base type. Only ID 0 has a stats name; that is the FREE_SPINS task queued by
        /// AddPrePayBonusRoundsToQueue. IDs 1 and 2, and every other ID, return string.Empty.
        /// </summary>
        public static new string GetBonusStatsName(int iUniqueID) {
            switch (iUniqueID) {
                case 0:
                    return "Free Spins";
            }
            return string.Empty;
        }

        /// <summary>
        /// The pay table and reel objects are set up before InitReelProbs fills the base strips.
        /// SetSavedReels runs right after that, so it records the reels while they still hold base
        /// strips. This pairs with the RestoreSavedReels call in UpdateTransitionOutOfFreeSpinMode.
        /// InitBonusCoords is empty in this game.
        /// </summary>
        public override void Init() {
            base.Init();
            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
            InitBonusCoords();
        }

        protected override void InitRevInfo() {
            revKeywordSubstitionIdString = "$Id: MerlinSlotGame.cs 20593 2013-11-26 20:57:48Z builder $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// One spin costs m_iBetPerLine times m_iPaylinesBetCount / 2, because paylines are bought
        /// in pairs. At 1 per line on 50 paylines that is 25 credits, and the respin mode adds 15 ×
        /// bet per line, making 40. DoPlayRepeatBet deducts the same amount, so the two formulas
        /// must change together.
        /// </summary>
        public override bool OkToFireRepeatBet() {
            long lMinBet = (m_iBetPerLine * (m_iPaylinesBetCount / 2));
            if (bHotHotModeActive) {
                lMinBet = lMinBet + m_iBetPerLine * 15;
            }
            if (m_bDoingFreeSpins) {
                if (m_CurrentBonusStack.Size() > 0) {
                    // During free spins, the button stays disabled while the newest task on the
                    // bonus stack is anything other than FREE_SPINS, such as the ID 2 transition
                    // still running.
                    if (m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS) {
                        return false;
                    }
                }
                // Free spins cost nothing, so credits are not checked here. Only the spins left
                // and the PLACING_BETS state matter.
                return (FreeSpinsRemain() && (m_eGameState == GameStates.PLACING_BETS));
            } else {
                // Tournament spins skip the credit check because DoPlayRepeatBet never deducts
                // credits in tournament mode.
                if (m_bTournamentMode) {
                    return ((m_iBetPerLine > 0) && (m_iPaylinesBetCount > 0) && IsCountupAndSpinCompleted());
                } else {
                    // Any bonus still on the stack or waiting in the queue blocks a new paid spin.
                    if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0) {
                        return false;
                    } else {
                        return ((m_iBetPerLine > 0) && (m_iPaylinesBetCount > 0) && (m_iCredits >= lMinBet) &&
                                (IsCountupAndSpinCompleted()));
                    }
                }
            }
        }

        /// <summary>
        /// Max bet covers every payline at GetMaxBetPerLine, again counting pairs. If the max were
        /// 5 per line, 50 paylines would cost 5 × 25 = 125, or 200 with the respin mode's 15 × 5
        /// added. Max bet is never allowed during free spins, or while any bonus is stacked or
        /// queued.
        /// </summary>
        public override bool OkToFireMaxBet() {
            long lMaxBet = GetMaxBetPerLine() * (m_iNumberOfPaylines / 2);
            if (bHotHotModeActive) {
                lMaxBet = lMaxBet + GetMaxBetPerLine() * 15;
            }
            if (!m_bDoingFreeSpins && m_CurrentBonusStack.Size() <= 0 && m_BonusQueue.Size() <= 0) {
                if (m_bTournamentMode) {
                    return IsCountupAndSpinCompleted();
                }
                return ((m_iCredits >= lMaxBet) && (IsCountupAndSpinCompleted()));
            } else {
                return false;
            }
        }

        /// <summary>
        /// Starts a spin. A free spin takes one from m_iNumberOfFreeSpins and bumps the stats
        /// counter without charging. A paid spin calls UpdatePlacingBetsState and then deducts the
        /// amount OkToFireRepeatBet checked for. Tournament mode forces every payline at max bet
        /// per line and charges nothing.
        /// </summary>
        public override void DoPlayRepeatBet() {
            m_eGameState = GameStates.SPINNING_REELS;
            if (m_bDoingFreeSpins) {
                m_iNumberOfFreeSpins--;
                m_iStatsFreeSpinCount++;
            } else {
                if (m_bTournamentMode) {
                    m_iPaylinesBetCount = m_iNumberOfPaylines;
                    m_iBetPerLine = GetMaxBetPerLine();
                }
                UpdatePlacingBetsState();
                if (!m_bTournamentMode) {

                    // Example: 50 paylines at 2 per line deduct 25 × 2 = 50 credits; with the
                    // respin mode active another 15 × 2 = 30 follows.
                    m_iCredits = m_iCredits - (((m_iPaylinesBetCount / 2)) * m_iBetPerLine);
                    if (bHotHotModeActive) {
                        m_iCredits = m_iCredits - (15 * m_iBetPerLine);
                    }
                }
            }
            PreSpinCleanUp();
            SetAllReelsToSpin();

            // A spin writes 2 here, while the bet-changing handlers below write 1.
            m_iMaxRepeatPlayState = 2;
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            // The max-bet sound plays only for a paid spin whose total line bet equals all
            // paylines at GetMaxBetPerLine, i.e. 50 × max against 50 × max.
            if (((m_iPaylinesBetCount * m_iBetPerLine) == (m_iNumberOfPaylines * GetMaxBetPerLine())) &&
                !m_bDoingFreeSpins) {
                m_pSampleMaxBet.Play();
            }
        }

        /// <summary>
        /// Adds one pair of paylines per press and wraps back to the first pair: with 50 paylines,
        /// 48 → 50 → 2. The line sound is picked by (count - 1) / 2, so 2 lines use lineSamples[0]
        /// and 50 lines use lineSamples[24]; lineSamples therefore needs at least 25 entries.
        /// </summary>
        public override void DoBetOnePayline() {
            if (m_eGameState != GameStates.PLACING_BETS) {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iPaylinesBetCount = m_iPaylinesBetCount + 2;
            if ((m_iPaylinesBetCount > m_iNumberOfPaylines)) {
                m_iPaylinesBetCount = 2;
            }
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null) {
                m_pLineBetSound = new PhantomSample();
            }

            m_pLineBetSound = lineSamples[(int) ((m_iPaylinesBetCount - 1) / 2)];
            m_pLineBetSound.Play();

            // Outside free spins, a payline change calls ToggleHotHotMode while the respin mode is
            // active. CheckForMaxBetHHSRActivation then looks at the new bet.
            if (bHotHotModeActive && (!m_bDoingFreeSpins)) {
                ToggleHotHotMode();
            }

            CheckForMaxBetHHSRActivation();
        }

        /// <summary>
        /// Steps down one pair and wraps from the bottom to every payline. From 2 the count drops
        /// to 0, which is below 1, so it becomes m_iNumberOfPaylines (50). The sound uses the same
        /// (count - 1) / 2 index as DoBetOnePayline.
        /// </summary>
        public override void DoBetOneLessPayline() {
            if (m_eGameState != GameStates.PLACING_BETS) {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iPaylinesBetCount = m_iPaylinesBetCount - 2;
            if ((m_iPaylinesBetCount < 1)) {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }

            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null) {
                m_pLineBetSound = new PhantomSample();
            }

            m_pLineBetSound = lineSamples[(int) ((m_iPaylinesBetCount - 1) / 2)];
            m_pLineBetSound.Play();

            if (bHotHotModeActive && (!m_bDoingFreeSpins)) {
                ToggleHotHotMode();
            }

            CheckForMaxBetHHSRActivation();
        }

        /// <summary>
        /// Snaps the total line bet (bet per line × paylines) into bands and resets bet per line to
        /// the default. The bands are: below 5 gives 2 lines, below 50 gives 10, below 100 gives
        /// 20, below 150 gives 30, below 200 gives 40, and below 250 gives 50. For example, 5 per
        /// line on 10 lines totals 50, falls in the below-100 band and becomes 20 lines. A total of
        /// 250 or more leaves both values as they were.
        /// </summary>
        public override void HandleIncreaseBetButton(ButtonEvent e) {
            long lBet = (m_iBetPerLine * m_iPaylinesBetCount);
            if ((lBet < 5)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 2;
            } else if ((lBet < 50)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 10;
            } else if ((lBet < 100)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20;
            } else if ((lBet < 150)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30;
            } else if ((lBet < 200)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40;
            } else if ((lBet < 250)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50;
            }

            // Caps the band result at the game's payline count, which InitPreAssetVariables sets
            // to 50, the largest band.
            if ((m_iPaylinesBetCount > m_iNumberOfPaylines)) {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }
            if (m_pLineBetSound == null) {
                m_pLineBetSound = new PhantomSample();
            }

            m_pLineBetSound = lineSamples[(int) ((m_iPaylinesBetCount - 1) / 2)];
            m_pLineBetSound.Play();
            m_iMaxRepeatPlayState = 1;
        }

        /// <summary>
        /// Mirror of HandleIncreaseBetButton using strict greater-than bands, each at the default
        /// bet per line. Above 250 gives 50 lines, above 200 gives 40, and so on down to above 5,
        /// which gives 2. A total of 120 becomes 20 lines. Exactly 50 is not above 50, so it
        /// becomes 2 lines. A total of 5 or less leaves both values unchanged.
        /// </summary>
        public override void HandleDecreaseBetButton(ButtonEvent e) {
            long lBet = m_iBetPerLine * m_iPaylinesBetCount;
            if ((lBet > 250)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50;
            } else if ((lBet > 200)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40;
            } else if ((lBet > 150)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30;
            } else if ((lBet > 100)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20;
            } else if ((lBet > 50)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 10;
            } else if ((lBet > 5)) {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 2;
            }

            if (m_pLineBetSound == null) {
                m_pLineBetSound = new PhantomSample();
            }
            m_pLineBetSound = lineSamples[(int) ((m_iPaylinesBetCount - 1) / 2)];
            m_pLineBetSound.Play();
            m_iMaxRepeatPlayState = 1;
        }

        /// <summary>
        /// Builds a scatter win line when the scatter count pays. The count is clamped to 0 to 5
        /// before the pay lookup. The payout is symbol pay × bet per line × paylines / 2, then
        /// multiplied by GetMultiplierForPayout and m_iPowerMultiplier. Example: a pay of 5 at 2
        /// per line on 50 paylines gives 5 × 2 × 25 = 250 before multipliers. In this game
        /// GetScatterSymbol returns -1, which lies outside every symbol id.
        /// </summary>
        public override void SetScatterPayout() {
            WinningLineInfo line = new WinningLineInfo();
            int iNumScatter = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
            if (iNumScatter < 0) {
                iNumScatter = 0;
            } else if (iNumScatter > 5) {
                iNumScatter = 5;
            }
         
            long lPayout = GetSymbolPayout(GetScatterSymbol(), iNumScatter) *
                             m_iBetPerLine * (m_iPaylinesBetCount / 2);
            if (lPayout > 0) {

                line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                // A paylineIndex of -1 marks a win that is not on a payline. The wild-sound checks
                // in SetSlotToPayout and AdvanceWinningLines skip such lines before looking up a
                // payline shape.
                line.paylineIndex = -1;
                line.creditsWon = lPayout * GetMultiplierForPayout() * m_iPowerMultiplier;
                line.winningSymbolCount = iNumScatter;
                line.ClearWinningSymbols();
                line.AddWinningSymbol(GetScatterSymbol());

                for (int i = 0; i < m_iNumberOfReels; i++) {
                    // Rows 1 through GetSlotRowCount are the visible rows, the same range
                    // RenderSymbolsLayer lets animate.
                    for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++) {
                        if (GetSymbolImageIndex(i, j) == GetScatterSymbol()) {
                            line.AddSymbolOfInterest(i, j);
                        }
                    }
                }
                line.text = "Scatter Pays " + line.creditsWon;
                AddWinningLine(line);
                // Broadcast after the line is added, carrying the credits already multiplied.
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(iNumScatter, m_bDoingFreeSpins, line.creditsWon));
            }
        }

        /// <summary>
        /// Sets counts before any assets load. There are 50 paylines bought two at a time, all 50
        /// are bet at the start, and there are 4 paychart pages, matching indexes 0 to 3 in
        /// RenderPaycharts. The animating symbol count of 26 covers both symbol sets.
        /// </summary>
        public override void InitPreAssetVariables() {
            base.InitPreAssetVariables();
            m_eSubGameState = ZEUS_II_INITIAL_STATE;
            animatingSymbolCount = ZEUS_II_SYMBOL_COUNT;
            m_iNumberOfPaylines = 50;
            m_iNumberOfPaycharts = 4;
            m_iLinesPerBet = 2;
            m_iPaylinesBetCount = 50;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            // Sounds
            m_iNumberOfSmallPaySounds = ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = ZEUS_II_NUMBER_OF_COUNTER_LOOPS;
            // Moves the first 17 denomination draw rects up by 0.03 of the screen. The bound is
            // ZEUS_II_SYMBOL_FS_HELMET read as a number, so denomDrawRects must hold at least 17
            // entries.
            for (int index = 0; index < ZEUS_II_SYMBOL_FS_HELMET; ++index) {
                denomDrawRects[index].y -= 0.03f;
            }
            // The respin mode starts off with no respins pending; InitPostAssetVariables calls
            // ToggleHotHotMode later.
            bHotHotModeActive = false;
            bDoingHotHotRespin = false;
            m_iNumberRespinsToDo = 0;
        }

        /// <summary>
        /// Hides the lightning layers and re-arms the wild sound for the next spin. The lightning
        /// sprites are created in InitPhantomSprites, so this must not run before that.
        /// </summary>
        public override void ResetSpinBasedVariables() {
            base.ResetSpinBasedVariables();
            m_pLightningTransitionTop.SetFadeLevel(0.0f);
            m_pLightningTransitionCenter.SetFadeLevel(0.0f);
            m_pLightningTransitionBottom.SetFadeLevel(0.0f);
            wildSoundPlayed = false;
        }

        public override void InitBonusCoords() {
        }

        /// <summary>
        /// Sets ranks for the eight line-paying picture and coin symbols of each set. The base and
        /// free-spin ranks are written separately, so editing one list does not carry over to the
        /// other.
        /// </summary>
        public override void InitSymbolPays() {
            base.InitSymbolPays();
            iSymbolRank[ZEUS_II_SYMBOL_ZEUS] = 0;
            iSymbolRank[ZEUS_II_SYMBOL_PEGASUS] = 1;
            iSymbolRank[ZEUS_II_SYMBOL_HELMET] = 2;
            iSymbolRank[ZEUS_II_SYMBOL_BOAT] = 3;
            iSymbolRank[ZEUS_II_SYMBOL_HARP] = 4;
            iSymbolRank[ZEUS_II_SYMBOL_VASE] = 5;
            iSymbolRank[ZEUS_II_SYMBOL_GOLD_COIN] = 6;
            iSymbolRank[ZEUS_II_SYMBOL_SILVER_COIN] = 7;

            iSymbolRank[ZEUS_II_SYMBOL_FS_ZEUS] = 0;
            iSymbolRank[ZEUS_II_SYMBOL_FS_PEGASUS] = 1;
            iSymbolRank[ZEUS_II_SYMBOL_FS_BOAT] = 2;
            iSymbolRank[ZEUS_II_SYMBOL_FS_HELMET] = 3;
            iSymbolRank[ZEUS_II_SYMBOL_FS_HARP] = 4;
            iSymbolRank[ZEUS_II_SYMBOL_FS_VASE] = 5;
            iSymbolRank[ZEUS_II_SYMBOL_FS_GOLD_COIN] = 6;
            iSymbolRank[ZEUS_II_SYMBOL_FS_SILVER_COIN] = 7;

            // Each AddSymbolPay call takes a symbol id followed by five values. Several of those
            // values are written with symbol constants and take their numbers:
            // ZEUS_II_SYMBOL_FS_GOLD_COIN gives 20, ZEUS_II_SYMBOL_FS_PEGASUS 15,
            // ZEUS_II_SYMBOL_WREATH 10, and ZEUS_II_SYMBOL_FS_BONUS 25. Renumbering the symbols
            // therefore rewrites this table.
            AddSymbolPay(ZEUS_II_SYMBOL_WILD, 0, 0, 0, 0, 0);                                                                   // Wild

            AddSymbolPay(ZEUS_II_SYMBOL_ZEUS, 0, 2, ZEUS_II_SYMBOL_FS_GOLD_COIN, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_PEGASUS, 0, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_BOAT, 0, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_HELMET, 0, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_HARP, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_VASE, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_GOLD_COIN, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_SILVER_COIN, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);

            AddSymbolPay(ZEUS_II_SYMBOL_BRONZE_COIN, 0, 0, 5, ZEUS_II_SYMBOL_FS_BONUS, 100);
            AddSymbolPay(ZEUS_II_SYMBOL_WREATH, 0, 0, 5, ZEUS_II_SYMBOL_FS_BONUS, 100);
            AddSymbolPay(ZEUS_II_SYMBOL_SCROLL, 0, 0, 5, ZEUS_II_SYMBOL_FS_BONUS, 100);

            // SYMBOL_FS_FIRST equals ZEUS_II_SYMBOL_FS_WILD (13), so this row sets the free-spin
            // wild. The free-spin rows repeat the base rows value for value.
            AddSymbolPay(SYMBOL_FS_FIRST, 0, 0, 0, 0, 0); //Free Spins Wild                                      
            AddSymbolPay(ZEUS_II_SYMBOL_FS_ZEUS, 0, 2, ZEUS_II_SYMBOL_FS_GOLD_COIN, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_PEGASUS, 0, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_BOAT, 0, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_HELMET, 0, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 50, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_HARP, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_VASE, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_GOLD_COIN, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_SILVER_COIN, 0, 0, ZEUS_II_SYMBOL_WREATH, 40, 150);

            AddSymbolPay(ZEUS_II_SYMBOL_FS_BRONZE_COIN, 0, 0, 5, ZEUS_II_SYMBOL_FS_BONUS, 100);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_WREATH, 0, 0, 5, ZEUS_II_SYMBOL_FS_BONUS, 100);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_SCROLL, 0, 0, 5, ZEUS_II_SYMBOL_FS_BONUS, 100);

            // Both bonus symbols get all-zero values. They act only through the counts checked in
            // AddPrePayBonusRoundsToQueue.
            AddSymbolPay(ZEUS_II_SYMBOL_BONUS, 0, 0, 0, 0, 0);
            AddSymbolPay(ZEUS_II_SYMBOL_FS_BONUS, 0, 0, 0, 0, 0);
        }

        /// <summary>
        /// 29 equals the number of InitCoroutineQueue.Increment calls in InitAssetBundles: 4 reel
        /// plates, 15 JSON textures, 1 JSON load, 6 sounds and 3 hit effects. Adding or removing a
        /// load step there makes the two numbers disagree.
        /// </summary>
        public override void AddInitAssetBundlesMethods() {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles(), 29);
        }
        
        /// <summary>
        /// Loads one asset per frame. Each load is followed by Increment and yield return null, so
        /// progress moves in steps instead of stalling one frame for the whole bundle. Before the
        /// first load it yields until ReadyForLoad is true. InitPhantomTextures,
        /// InitAnimatingTileMaps, InitPhantomFonts and InitPhantomSprites read the fields it fills,
        /// so they need this coroutine finished first.
        /// </summary>
        IEnumerator InitAssetBundles() {
            // This system loads an asset bundle and gets the 
            // array of textures we need to initialize the JSON data.   
            bundle = new PhantomAssetBundle();
            bundle.Init("Merlin.unity3d", ZeusIIBundleVersion);
            while(!bundle.ReadyForLoad()){
                yield return null;
            }
            // The three free-spin meter textures reuse the base win meter textures instead of
            // loading bundle assets.
            font5x4DynamicCreditsL = fontWinMeterDynamicFontL;
            font5x4DynamicCreditsM = fontWinMeterDynamicFontM;
            font5x4DynamicCreditsS = fontWinMeterDynamicFontS;
            freeSpinReelPlateHotHotTexture = bundle.Load<Texture2D>("Reelplate_FreeSpins_HHSR");
            InitCoroutineQueue.Increment();
            yield return null;
            reelPlateHotHotTexture = bundle.Load<Texture2D>("Reelplate_Base_HHSR");
            InitCoroutineQueue.Increment();
            yield return null;
            reelPlateTexture = bundle.Load<Texture2D>("Reelplate_Base");
            InitCoroutineQueue.Increment();
            yield return null;
            reelplate_FreeSpins = bundle.Load<Texture2D>("Reelplate_FreeSpins");
            InitCoroutineQueue.Increment();
            yield return null;
            // The first eight names are bonus art and the last seven are help-screen art. The
            // textures below are loaded in this order, so entry n of jsonStrings and entry n of
            // jsonTextures always describe the same asset when both go to jsonData.Load.
            string[] jsonStrings = { "ZeusII_Bonus1", "ZeusII_Bonus2", "ZeusII_Bonus3", "ZeusII_Bonus4", "ZeusII_Bonus5", "ZeusII_Bonus6", "ZeusII_Bonus7", "ZeusII_Bonus8",
                                       "ZeusII_SymbolsHelpScreens1", "ZeusII_SymbolsHelpScreens2", "ZeusII_SymbolsHelpScreens3", "ZeusII_SymbolsHelpScreens4",
                                       "ZeusII_SymbolsHelpScreens5", "ZeusII_SymbolsHelpScreens6", "ZeusII_SymbolsHelpScreens7" };
            
            Texture2D[] jsonTextures = new Texture2D[jsonStrings.Length];
            for (int curTex = 0; curTex < jsonTextures.Length; ++curTex) {
                jsonTextures[curTex] = bundle.Load<Texture2D>(jsonStrings[curTex]);
				InitCoroutineQueue.Increment();
				yield return null;
            }
            // Every tile map and texture created after this call reads entries that this load put
            // into jsonData.
            jsonData.Load(bundle, jsonStrings, string.Empty, jsonTextures);
			InitCoroutineQueue.Increment();
			yield return null;
			// Each map names an entry read into jsonData. Full-screen art is sized to 1280 by 720,
			// and the symbol sheets below to 1242 by 700.
			m_pBigWinTilemapZeusII = new PhantomTileMap(jsonData, "BigWin", 1280, 720);
			m_pLightningTransitionTopTileMap = new PhantomTileMap(jsonData, "Transition_Top", 1280, 720, 1.0f, 1.031746f);
            m_pLightningTransitionBottomTileMap = new PhantomTileMap(jsonData, "Transition_Bottom", 1280, 720, 1.0f, 1.5793651f);
            m_pLightningTransitionCenterTileMap = new PhantomTileMap(jsonData, "Transition_Text", 1280, 720, 1.0f, 1.0669291f);
            m_pWhiteTransitionFlashTexture = new PhantomTexture(jsonData, "WhiteFlash", 1280, 720);
            m_pBonusStartButtonTilemap = new PhantomTileMap(jsonData, "PressToStartButton", 1280, 720);
            m_pCreditsAwardedTexture = new PhantomTexture(jsonData, "TallyBackground", 1280, 720);
            m_pStaticFSSymbolTilemap = new PhantomTileMap(jsonData, "SymbolsFreeSpinStill", 1242, 700);
            // m_pStaticHHSymbolTilemap and m_pStaticSymbolTilemap are built from the same
            // "SymbolsBaseStill" entry. RenderSymbolsLayer draws from the former while the respin
            // mode is on.
            m_pStaticHHSymbolTilemap = new PhantomTileMap(jsonData, "SymbolsBaseStill", 1242, 700);

            m_pFSSymbolAnimationsTilemap = new PhantomTileMap(jsonData, "SymbolsFreeSpinAnim", 1242, 700);
            m_pSymbolAnimationsTilemap = new PhantomTileMap(jsonData, "SymbolsBaseAnims", 1242, 700);
            m_pStaticSymbolTilemap = new PhantomTileMap(jsonData, "SymbolsBaseStill", 1242, 700);
            // Creates sounds here. freeSpinIntroSample and freeSpinMusicSample are not created in
            // this method, so they must already exist before LoadSound is called on them.
            baseToBonusTransitioPhantomSample = new PhantomSample();
            baseToBonusTransitioPhantomSample.LoadSound(bundle, "BaseToBonusTransition");
			InitCoroutineQueue.Increment();
			yield return null;

            Lightning1 = new PhantomSample();
            Lightning1.LoadSound(bundle, "Lightning1");
			InitCoroutineQueue.Increment();
			yield return null;

            m_pBonusTally = new PhantomSample();
            m_pBonusTally.LoadSound(bundle, "Bonus_Tallyv2");
			InitCoroutineQueue.Increment();
			yield return null;

            wildAnimationv2Sample = new PhantomSample();
            wildAnimationv2Sample.LoadSound(bundle, "Wild_Animationv2");
			InitCoroutineQueue.Increment();
			yield return null;

            freeSpinIntroSample.LoadSound(bundle, "FreeSpinIntro");
			InitCoroutineQueue.Increment();
			yield return null;
            freeSpinMusicSample.LoadSound(bundle, "FreeSpinMusic");
            InitCoroutineQueue.Increment();
            yield return null;
            // Loads "Hit1" to "Hit3" and wraps each in a sprite. InitPhantomSprites later replaces
            // these sprites with new ones built on the same particle systems.
            for (int looper = 0; looper < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; looper = looper + 1) {
                m_hitParticleSystem[looper] = new PhantomParticleSystem();
                m_hitParticleSystem[looper].LoadFromEFXFile(bundle, "Hit" + (looper + 1).ToString());
                m_pBonusHitSprite[looper] = new PhantomSprite(m_hitParticleSystem[looper]);
				InitCoroutineQueue.Increment();
				yield return null;
            }

            // The bundle field stays set after Unload, and FlushAllTextures later calls Flush on
            // it.
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Wraps the free-spin reel plate loaded by InitAssetBundles at the reel-plate draw size
        /// for this slot type.
        /// </summary>
        public override void InitPhantomTextures() {
            base.InitPhantomTextures();
            freeSpinReelPlateDrawable = new PhantomTexture(reelplate_FreeSpins, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
        }

        public override void InitPhantomTileMaps(){
			base.InitPhantomTileMaps();
        }

        /// <summary>
        /// Builds 26 entries, one per symbol id. Base WILD, ZEUS and BONUS animate from
        /// m_pSymbolAnimationsTilemap over frames 36–83, 84–117 and 0–35, ranges that sit back to
        /// back on the sheet. Every other base entry and all 13 free-spin entries pass null and 0,
        /// 0, so they draw only their still tile. Free-spin entries use the base id as the tile
        /// index into m_pStaticFSSymbolTilemap; for example ZEUS_II_SYMBOL_FS_ZEUS draws tile 1.
        /// </summary>
        public override void InitAnimatingTileMaps() {
			base.InitAnimatingTileMaps();
			animatingSymbols = new AnimatingTileMap[ZEUS_II_SYMBOL_COUNT];
            animatingSymbols[ZEUS_II_SYMBOL_WILD] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, ZEUS_II_SYMBOL_WILD, 36, 83, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_ZEUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, ZEUS_II_SYMBOL_ZEUS, 84, 117, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_PEGASUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_PEGASUS, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_BOAT] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_BOAT, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_HELMET] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_HELMET, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_HARP] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_HARP, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_VASE] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_VASE, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_GOLD_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_GOLD_COIN, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_SILVER_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_SILVER_COIN, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_BRONZE_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_BRONZE_COIN, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_WREATH] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_WREATH, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_SCROLL] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, ZEUS_II_SYMBOL_SCROLL, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_BONUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, ZEUS_II_SYMBOL_BONUS, 0, 35, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_WILD] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_WILD, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_ZEUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_ZEUS, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_PEGASUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_PEGASUS, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_BOAT] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_BOAT, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_HELMET] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_HELMET, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_HARP] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_HARP, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_VASE] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_VASE, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_GOLD_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_GOLD_COIN, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_SILVER_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_SILVER_COIN, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_BRONZE_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_BRONZE_COIN, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_WREATH] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_WREATH, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_SCROLL] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_SCROLL, 0, 0, 16.0f);
            animatingSymbols[ZEUS_II_SYMBOL_FS_BONUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, ZEUS_II_SYMBOL_BONUS, 0, 0, 16.0f);
            // The start button animates frames 0 to 39 of its own sheet, the animation InitBonus
            // starts and HandleBonusInput stops.
            m_pBonusStartButtonAnimTilemap = new AnimatingTileMap(m_pBonusStartButtonTilemap, 0, 39, 16.0f, true);
        }

        /// <summary>
        /// Each font maps characters to rectangles on one texture row. PhantomRect values are x, y,
        /// width and height as fractions of the texture, packed left to right so each start equals
        /// the previous start plus its width. For example, in the large font '0' spans 0.0918 +
        /// 0.0488 = 0.1406, which is where '1' begins. Only '$', ',', '.' and the ten digits are
        /// defined.
        /// </summary>
        public override void InitPhantomFonts() {
			base.InitPhantomFonts();
            // The 1024, 512 and 256 by 128 texture sizes belong to the large, medium and small
            // fonts, and each font is scaled to a 1280 by 720 screen.
            winFSMeterLargeFont = new PhantomFont(font5x4DynamicCreditsL, 1024f, 128f);
            winFSMeterLargeFont.SetPixelPerScreenDimensions(1280f, 720f);
            winFSMeterLargeFont.AddCharacter('$', new PhantomRect(0.0f, 0f, 0.0420f, 0.65f));
            winFSMeterLargeFont.AddCharacter(',', new PhantomRect(0.0420f, 0f, 0.0254f, 0.65f));
            winFSMeterLargeFont.AddCharacter('.', new PhantomRect(0.0674f, 0f, 0.0244f, 0.65f));
            winFSMeterLargeFont.AddCharacter('0', new PhantomRect(0.0918f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('1', new PhantomRect(0.1406f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('2', new PhantomRect(0.1895f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('3', new PhantomRect(0.2383f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('4', new PhantomRect(0.2871f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('5', new PhantomRect(0.3359f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('6', new PhantomRect(0.3848f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('7', new PhantomRect(0.4336f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('8', new PhantomRect(0.4824f, 0f, 0.0488f, 0.65f));
            winFSMeterLargeFont.AddCharacter('9', new PhantomRect(0.5313f, 0f, 0.0488f, 0.65f));
            winFSMeterMediumFont = new PhantomFont(font5x4DynamicCreditsM, 512f, 128f);
            winFSMeterMediumFont.SetPixelPerScreenDimensions(1280f, 720f);
            winFSMeterMediumFont.AddCharacter('$', new PhantomRect(0.0f, 0f, 0.0840f, 0.65f));
            winFSMeterMediumFont.AddCharacter(',', new PhantomRect(0.0840f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('.', new PhantomRect(0.1348f, 0f, 0.0488f, 0.65f));
            winFSMeterMediumFont.AddCharacter('0', new PhantomRect(0.1836f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('1', new PhantomRect(0.2344f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('2', new PhantomRect(0.2852f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('3', new PhantomRect(0.3359f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('4', new PhantomRect(0.3867f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('5', new PhantomRect(0.4375f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('6', new PhantomRect(0.4883f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('7', new PhantomRect(0.5391f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('8', new PhantomRect(0.5898f, 0f, 0.0508f, 0.65f));
            winFSMeterMediumFont.AddCharacter('9', new PhantomRect(0.6406f, 0f, 0.0508f, 0.65f));
            winFSMeterSmallFont = new PhantomFont(font5x4DynamicCreditsS, 256f, 128f);
            winFSMeterSmallFont.SetPixelPerScreenDimensions(1280f, 720f);
            winFSMeterSmallFont.AddCharacter('$', new PhantomRect(0.0f, 0f, 0.1680f, 0.65f));
            winFSMeterSmallFont.AddCharacter(',', new PhantomRect(0.1680f, 0f, 0.1016f, 0.65f));
            winFSMeterSmallFont.AddCharacter('.', new PhantomRect(0.2695f, 0f, 0.0977f, 0.65f));
            winFSMeterSmallFont.AddCharacter('0', new PhantomRect(0.3672f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('1', new PhantomRect(0.4219f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('2', new PhantomRect(0.4766f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('3', new PhantomRect(0.5313f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('4', new PhantomRect(0.5859f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('5', new PhantomRect(0.6406f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('6', new PhantomRect(0.6953f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('7', new PhantomRect(0.7500f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('8', new PhantomRect(0.8047f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('9', new PhantomRect(0.8594f, 0f, 0.0547f, 0.65f));
        }

        /// <summary>
        /// bigWinText uses the large free-spin meter font, and InitPhantomTextsOnFocus sets the
        /// same font again after focus returns.
        /// </summary>
        public override void InitPhantomTexts() {
            base.InitPhantomTexts();
            bigWinText = new PhantomText(winFSMeterLargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            bigWinText.SetAnchorPosition(-1f, -1f);
            torvovanCreditsPerLineText.SetAnchorPosition(0.5109375f, 0.9298611f);
            torvovanLinesPlayedText.SetAnchorPosition(0.3281250f, 0.93472224f);
        }

        /// <summary>
        /// The big-win, tally, lightning, start-button and white-flash sprites start hidden at fade
        /// 0. InitBonus, TransitionOutOfFreeSpins or SetSlotToPayout bring them up later.
        /// </summary>
        public override void InitPhantomSprites() {
            base.InitPhantomSprites();
            // The initial sprite of BigWins are there so they don't have to 
            // be reassigned when focus returns to the game
            m_pBigWinSpriteZII = new PhantomSprite(m_pBigWinTilemapZeusII);
            m_pBigWinSpriteZII.SetFadeLevel(0.0f);
            m_pBigWinSpriteZII.SetMidPosition(0.50039065f, 0.3472222f);
            m_pCreditsAwardedSprite = new PhantomSprite(m_pCreditsAwardedTexture);                      // Background Plate for Tally
            m_pCreditsAwardedSprite.SetFadeLevel(0.0f);
            m_pCreditsAwardedSprite.SetMidPosition(0.5f, 0.4f);
            m_pCreditsAwardedSprite.SetScale(1.25f);
            m_pCreditsWonTextSprite = new PhantomSprite("", winFSMeterLargeFont);
            // The credit text sits at the tally plate's middle offset by (+0.1, +0.075): with the
            // plate at (0.5, 0.4) it lands at (0.6, 0.475). It is kept within 0.2734375 of the
            // screen width.
            m_pCreditsWonTextSprite.SetMidPosition(m_pCreditsAwardedSprite.GetMidPosition().x + 0.1f, m_pCreditsAwardedSprite.GetMidPosition().y + 0.075f);
            m_pCreditsWonTextSprite.SetDrawWithinWidth(0.2734375f);
            m_pFreeSpinsRemainTextSprite = new PhantomSprite("", winMeterLargeFont);
            m_pFreeSpinsRemainTextSprite.SetScale(0.9f);
            m_pLightningTransitionBottom = new PhantomSprite(m_pLightningTransitionBottomTileMap);
            m_pLightningTransitionBottom.SetFadeLevel(0.0f);
            m_pLightningTransitionBottom.SetMidPosition(0.5f, 0.7118056f);
            m_pLightningTransitionCenter = new PhantomSprite(m_pLightningTransitionCenterTileMap);
            m_pLightningTransitionCenter.SetFadeLevel(0.0f);
            m_pLightningTransitionCenter.SetMidPosition(0.5f, 0.38541666f);
            m_pLightningTransitionTop = new PhantomSprite(m_pLightningTransitionTopTileMap);
            m_pLightningTransitionTop.SetFadeLevel(0.0f);
            m_pLightningTransitionTop.SetMidPosition(0.5f, 0.10694444f);
            m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonAnimTilemap);
            m_pStartButtonSprite.SetFadeLevel(0.0f);
            m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);
            m_pWhiteTransitionFlashSprite = new PhantomSprite(m_pWhiteTransitionFlashTexture);
            m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
            m_pWhiteTransitionFlashSprite.SetMidPosition(0.5f, 0.43333334f);
            m_pWhiteTransitionFlashSprite.SetScale(16.0f);
            // These replace the sprites made in InitAssetBundles, keeping the same particle
            // systems.
            for (int looper = 0; looper < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; looper = looper + 1) {
                m_pBonusHitSprite[looper] = new PhantomSprite(m_hitParticleSystem[looper]);
            }
        }

        /// <summary>
        /// Each paychart button has a hit rect (MORect), which RenderPaycharts tests against the
        /// mouse. It also has a separate MODrawRect where its highlight is drawn, and disabled draw
        /// rects are set alongside.
        /// </summary>
        public override void InitAllOtherAssets() {
            base.InitAllOtherAssets();
            // Even on page advance buttons
            paychartPrevButtonMODrawRect = new PhantomRect(0.34609374f, 0.76111114f, 0.0375f, 0.030555556f);
            paychartPrevButtonMORect = new PhantomRect(0.3078125f, 0.73333335f, 0.075f, 0.06111111f);
            paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.8638889f, 0.0375f, 0.030555556f);
            // Return to game button
            paychartReturnButtonMODrawRect = new PhantomRect(0.44296876f, 0.75972223f, 0.11484375f, 0.034722224f);
            paychartReturnButtonMORect = new PhantomRect(0.4421875f, 0.7291666f, 0.11484375f, 0.06666667f);
            paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.21484375f, 0.033333335f);
            // Odd page advance button
            paychartNextButtonMODrawRect = new PhantomRect(0.6171875f, 0.76111114f, 0.0375f, 0.030555556f);
            paychartNextButtonMORect = new PhantomRect(0.61640626f, 0.73333335f, 0.075f, 0.06111111f);
            paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.8638889f, 0.0375f, 0.030555556f);
        }

        /// <summary>
        /// Turns big-win text off, then calls ToggleHotHotMode once now that assets exist;
        /// InitPreAssetVariables had left bHotHotModeActive false.
        /// </summary>
        public override void InitPostAssetVariables() {
			base.InitPostAssetVariables();
			m_bShowBigWinText = false;
            ToggleHotHotMode();
        }

        /// <summary>
        /// Leaves free spins by resetting the symbol and skittle offsets. With insta spins it goes
        /// straight to TRANSITION_OUT_OF_FREE_SPINS; otherwise it queues a timed show whose length
        /// is set by a dummy action on m_pDummySprite. UpdateTransitionOutOfFreeSpinMode waits for
        /// that dummy action, so its duration decides when the base game returns and the transition
        /// sprites are forced back to fade 0.
        /// </summary>
        public override void TransitionOutOfFreeSpins() {
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));
            skittleRenderer.SetDrawRectOffsetL(0.0f, 0.0f);
            skittleRenderer.SetDrawRectOffsetR(0.0f, 0.0f);
            bShowingBigWin = false;
            if (bInstaSpinsEnabled) {
                m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
                ClearWinningLines();
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            } else {
                if (bHasFreeSpinWinOffset) {
                    m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString((m_i64FreeSpinWinAmount + iFreeSpinWinOffset), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                } else {
                    m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                }
                // Takes the tally path when the free-spin total exceeds twice the total line bet;
                // with 50 paylines at 1 per line that means more than 100. The plate holds 3000 ms
                // and then shrinks over 500 ms, and lightning starts at 3250 ms. The white flash
                // fades in at 3437.5 ms over 150 ms and out from 3687.5 ms over 500 ms, and the
                // dummy action ends at 3500 ms.
                if (m_i64FreeSpinWinAmount > (m_iPaylinesBetCount * m_iBetPerLine * 2)) {
                    m_pCreditsAwardedSprite.SetFadeLevel(1.0f);
                    m_pCreditsAwardedSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000f);
                    m_pCreditsAwardedSprite.QueueScale(PhantomUtil.PhantomGetTimeMS() + 3000f, 1f, 0.0f, 500f);
                    StopFreeSpinMusic();
                    m_pBonusTally.Play();
                    m_pCreditsWonTextSprite.SetFadeLevel(1.0f);
                    m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000f, 0.0f, 0f);
                    m_pLightningTransitionTop.SetCurrentTile(0);
                    m_pLightningTransitionCenter.SetCurrentTile(0);
                    m_pLightningTransitionBottom.SetCurrentTile(0);
                    m_pLightningTransitionTop.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250f, 1.0f, 0.0f);
                    m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250f, 1.0f, 0.0f);
                    m_pLightningTransitionBottom.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250f, 1.0f, 0.0f);
                    m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3250f, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 16.0f);
                    m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3250f, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 16.0f);
                    // Top and centre layers play frames 0 to 15 (ZEUS_II_SYMBOL_FS_PEGASUS read as
                    // a number), and the bottom layer plays frames 0 to 7.
                    m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3250f, 0, 7, 16.0f);
                    m_pLightningTransitionCenter.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3250f, Lightning1);
                    m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f + 3250f, 0.0f, 1.0f, 150f);
                    m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3500f);
                    m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f + 250f + 3250f, 1.0f, 0.0f, 500f);
                } else {
                    // Smaller wins skip the tally. The same lightning and flash sequence runs 1500
                    // ms earlier, starting at 1750 ms, and the dummy action ends at 2000 ms.
                    m_pLightningTransitionTop.SetCurrentTile(0);
                    m_pLightningTransitionCenter.SetCurrentTile(0);
                    m_pLightningTransitionBottom.SetCurrentTile(0);
                    m_pLightningTransitionTop.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750.0f, 1.0f, 0.0f);
                    m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750.0f, 1.0f, 0.0f);
                    m_pLightningTransitionBottom.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750.0f, 1.0f, 0.0f);
                    m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750.0f, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 16.0f);
                    m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750.0f, 0, ZEUS_II_SYMBOL_FS_PEGASUS, 16.0f);
                    m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750.0f, 0, 7, 16.0f);
                    m_pLightningTransitionCenter.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1750.0f, Lightning1);
                    m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f + 1750.0f, 0.0f, 1.0f, 150f);
                    m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000f);
                    m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f + 250f + 1750.0f, 1.0f, 0.0f, 500f);
                }
                // On both visual paths, base spin music is stopped before the state changes.
                if (spinMusic.IsPlaying()) {
                    spinMusic.Stop();
                }
                m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
                ClearWinningLines();
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Polled each frame until m_pDummySprite has no queued actions left. It then hides every
        /// transition sprite and clears m_bDoingFreeSpins, so the symbol getters return base ids
        /// again, and broadcasts the free-spin total. InitReelProbs refills the base strips at
        /// random positions before RestoreSavedReels runs, pairing with the SetSavedReels call made
        /// when free spins began. Payout counters are zeroed before CheckPayoutStatus.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode() {
            if (m_pDummySprite.ActionsComplete()) {
                StopFreeSpinMusic();
                m_pCreditsAwardedSprite.SetFadeLevel(0.0f);
                m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
                m_pLightningTransitionTop.SetFadeLevel(0.0f);
                m_pLightningTransitionCenter.SetFadeLevel(0.0f);
                m_pLightningTransitionBottom.SetFadeLevel(0.0f);
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount,
                    (int)m_eCurrentDenomination,
                    bDreamWorld,
                    m_iLastFreeSpinsID));
                ClearWinningLines();
				InitReelProbs();
				RestoreSavedReels();
                m_i64CreditsToPayout = 0;
				m_iWinAmount = 0;
                m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
                SetAllSymbolsState(SymbolStates.IDLE);
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Queues bonuses before payout. If the respin mode is active and reel 0 shows four clump
        /// symbols, then either all symbols are clumps, in which case EndHhsr ends the mode and the
        /// method returns without checking bonus symbols, or a BONUS task with ID 1 is queued.
        /// Three or more base BONUS symbols queue ID 2 and then the FREE_SPINS task with ID 0, in
        /// that order. During free spins, three or more free-spin BONUS symbols retrigger instead.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue) {
            int i, j;

            if (bHotHotModeActive && (GetNumberOfSymbolsOnReel(0, GetClumpSymbol(), false) == 4)) {
                if (AreAllSymbolsClump()) {
                    EndHhsr();
                    m_iNumberRespinsToDo = 0;
                    return;
                } else {
                    BonusInformation line = new BonusInformation();
                    line.eTaskType = BonusRoundTasks.BONUS;
                    line.iUniqueID = 1;
                    line.fTimeToShowTriggered = 0.0f;
                    // Transition-out time of 2300 ms, cut to 10 ms with insta spins.
                    line.fTimeToTransitionOutOf = 2300.0f;
                    if (bInstaSpinsEnabled) {
                        line.fTimeToTransitionOutOf = 10.0f;
                    }
                    line.m_bUsePayoutTaskQueue = false;
                    line.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    if (m_bDoingFreeSpins) {
                        line.line.AddWinningSymbol(ZEUS_II_SYMBOL_FS_ZEUS);
                        line.line.AddWinningSymbol(ZEUS_II_SYMBOL_FS_WILD);
                    } else {
                        line.line.AddWinningSymbol(ZEUS_II_SYMBOL_ZEUS);
                        line.line.AddWinningSymbol(ZEUS_II_SYMBOL_WILD);
                    }
                    line.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    line.bNeedsToShowPaylineInfo = false;
                    // Scans reels 0 to 4 and rows 1 to GetSlotRowCount. Both base and free-spin
                    // ZEUS and WILD ids are matched, so the highlight works in either mode.
                    for (i = 0; i < 5; i++) {
                        for (j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++) {
                            if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_ZEUS || GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_FS_ZEUS) {
                                line.line.AddSymbolOfInterest(i, j);
                            }
                            if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_WILD || GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_FS_WILD) {
                                line.line.AddSymbolOfInterest(i, j);
                            }
                        }
                    }
                    AddBonusToQueue(line, pQueue);
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                    Debug.Log("Achievement Broadcast: #24 Respin feature 20 times.  Special Event, ID = 0, Incr. = 1");
                }
            }

            // Base BONUS appears only on the first three base strips, three times each at indices
            // 11, 15 and 19. This count can therefore be met only by bonus symbols on reels 0, 1
            // and 2.
            if (GetTotalNumberOfSymbolsOnReels(ZEUS_II_SYMBOL_BONUS) >= 3) {
                BonusInformation bTriggerLine = new BonusInformation();
                bTriggerLine.eTaskType = BonusRoundTasks.BONUS;
                bTriggerLine.iUniqueID = 2;
                bTriggerLine.fTimeToShowTriggered = 2000.0f;
                if (bInstaSpinsEnabled) {
                    bTriggerLine.fTimeToShowTriggered = 10.0f;
                }
                // ID 2 has no transition-out delay; UpdateBonus decides when it ends.
                bTriggerLine.fTimeToTransitionOutOf = (0.0f);
                bTriggerLine.m_bUsePayoutTaskQueue = false;
                bTriggerLine.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bTriggerLine.line.AddWinningSymbol(ZEUS_II_SYMBOL_BONUS);
                bTriggerLine.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                bTriggerLine.bNeedsToShowPaylineInfo = false;
                bTriggerLine.bHideHUDItems = false;
                for (i = 0; i < 5; i++) {
                    for (j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++) {
                        if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_BONUS) {
                            bTriggerLine.line.AddSymbolOfInterest(i, j);
                        }
                    }
                }
                AddBonusToQueue(bTriggerLine, pQueue);

                //Base Game
                BonusInformation bBonusLine = new BonusInformation();
                bBonusLine.bHideHUDItems = false;
                bBonusLine.bNeedsToShowPaylineInfo = true;
                bBonusLine.eTaskType = BonusRoundTasks.FREE_SPINS;
                bBonusLine.iUniqueID = 0;
                bBonusLine.fTimeToShowTriggered = 0.0f;
                bBonusLine.fTimeToTransitionOutOf = 3000.0f;
                if (bInstaSpinsEnabled) {
                    bBonusLine.fTimeToTransitionOutOf = 10.0f;
                }
                bBonusLine.m_bUsePayoutTaskQueue = true;
                // ZEUS_II_SYMBOL_WREATH is 10, so ten free spins are awarded.
                // RenderCreditAndBetInformation also shows "10" while ID 2 is current.
                bBonusLine.iFreeSpinCount = ZEUS_II_SYMBOL_WREATH;
                bBonusLine.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bBonusLine.line.AddWinningSymbol(ZEUS_II_SYMBOL_BONUS);
                bBonusLine.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                bBonusLine.bNeedsToShowPaylineInfo = true;
                for (i = 0; i < 5; i++) {
                    for (j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++) {
                        if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_BONUS) {
                            bBonusLine.line.AddSymbolOfInterest(i, j);
                        }
                    }
                }
                AddBonusToQueue(bBonusLine, pQueue);
            } else if (GetTotalNumberOfSymbolsOnReels(ZEUS_II_SYMBOL_FS_BONUS) >= 3) {
                RetriggerFreeSpins(ZEUS_II_SYMBOL_WREATH);
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                Debug.Log("Achievement Broadcast: #25 Retrigger bonus 5 times.  Special Event, ID = 1, Incr. = 1");
            }
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
        }

        /// <summary>
        /// Each base strip starts with three symbols followed by a run of five ZEUS at indices 3 to
        /// 7, one more than the four rows. WILD appears only on strips 2 to 5 and BONUS only on
        /// strips 1 to 3. Start positions are random in 0 to Length - 1, because
        /// UnityEngine.Random.Range with ints excludes the upper bound.
        /// </summary>
        public override void InitReelProbs() {
			base.InitReelProbs();
            int[] symbols1_array = {ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_WREATH,
                                    ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS,
                                    ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_VASE,
                                    ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_VASE,
                                    ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_BRONZE_COIN,
                                    ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_GOLD_COIN,
                                    ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_WREATH,
                                    ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_PEGASUS,
                                    ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_GOLD_COIN,
                                    ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS,
                                    ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_VASE,
                                    ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_PEGASUS,
                                    ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_VASE,
                                    ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_WREATH,
                                    ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_WREATH,
                                    ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_GOLD_COIN,
                                    ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_BOAT};
            int[] symbol2_array = { ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_VASE,
                                    ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS,
                                    ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_BRONZE_COIN,
                                    ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_VASE,
                                    ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS,
                                    ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HELMET,
                                    ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_PEGASUS,
                                    ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_BOAT,
                                    ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_GOLD_COIN};
            int[] symbols3_array = { ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_WREATH,
                                     ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS,
                                     ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_VASE,
                                     ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HARP,
                                     ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_BONUS, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_SCROLL,
                                     ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_HARP,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_WREATH,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_BOAT,
                                     ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_BOAT,
                                     ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_BOAT,
                                     ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS,
                                     ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_GOLD_COIN,
                                     ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SCROLL};
            int[] symbols4_array = { ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS,
                                     ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_PEGASUS,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_SILVER_COIN,
                                     ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_PEGASUS,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_SILVER_COIN,
                                     ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_GOLD_COIN,
                                     ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_BOAT,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_BOAT,
                                     ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_HELMET,
                                     ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_PEGASUS,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_SCROLL,
                                     ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_BRONZE_COIN};
            int[] symbols5_array = { ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS, ZEUS_II_SYMBOL_ZEUS,
                                     ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_VASE,
                                     ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SILVER_COIN,
                                     ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_GOLD_COIN,
                                     ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_HARP,
                                     ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_GOLD_COIN,
                                     ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_HELMET,
                                     ZEUS_II_SYMBOL_SCROLL, ZEUS_II_SYMBOL_SILVER_COIN, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_PEGASUS,
                                     ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_BRONZE_COIN, ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_HELMET,
                                     ZEUS_II_SYMBOL_WILD, ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_PEGASUS,
                                     ZEUS_II_SYMBOL_PEGASUS, ZEUS_II_SYMBOL_HELMET, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_SCROLL,
                                     ZEUS_II_SYMBOL_BOAT, ZEUS_II_SYMBOL_GOLD_COIN, ZEUS_II_SYMBOL_WREATH, ZEUS_II_SYMBOL_VASE, ZEUS_II_SYMBOL_SILVER_COIN,
                                     ZEUS_II_SYMBOL_HARP, ZEUS_II_SYMBOL_WREATH};
            // Lengths come from the arrays themselves, so a base strip can be edited without
            // touching these calls.
            slotReels[0].InitReelStrip(symbols1_array, symbols1_array.Length);
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, symbols1_array.Length));
            slotReels[1].InitReelStrip(symbol2_array, symbol2_array.Length);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, symbol2_array.Length));
            slotReels[2].InitReelStrip(symbols3_array, symbols3_array.Length);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, symbols3_array.Length));
            slotReels[3].InitReelStrip(symbols4_array, symbols4_array.Length);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, symbols4_array.Length));
            slotReels[4].InitReelStrip(symbols5_array, symbols5_array.Length);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, symbols5_array.Length));
        }

        /// <summary>
        /// Replaces the strips with free-spin ids only. The first strip has no wild but holds two
        /// runs of six FS_ZEUS. Strips 2 to 5 each carry one run of five FS_WILD, and FS_BONUS
        /// appears only on strips 1 to 3.
        /// </summary>
        public override void InitFreeSpinReelProbs() {
            base.InitFreeSpinReelProbs();
            int[] symbols1_array = {ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_HELMET,
                                    ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS,
                                    ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BONUS, ZEUS_II_SYMBOL_FS_HELMET,
                                    ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BONUS, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_BOAT,
                                    ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                    ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_VASE,
                                    ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_WREATH,
                                    ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS,
                                    ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_SCROLL};
            int[] symbol2_array = { ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_WREATH,
                                    ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS,
                                    ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_BONUS, 
                                    ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BONUS, 
                                    ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                                    ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_PEGASUS,
                                    ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                    ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP,
                                    ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_WILD,
								    ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_VASE,
                                    ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_WREATH, 
                                    ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP};
            int[] symbols3_array = { ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_WREATH,
                                     ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS,                               
                                     ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BONUS,                      
                                     ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_BONUS,                                                     
                                     ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_BONUS,
                                     ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_GOLD_COIN,
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                     ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS,
                                     ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD,
                                     ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                     ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_WREATH,                 
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP,
                                     ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_WREATH,
                                     ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SCROLL};
            int[] symbols4_array = { ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS,
                                     ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_SCROLL,
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_WREATH,
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_WREATH,
                                     ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_BOAT,
                                     ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_WREATH,
								     ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD,
                                     ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_VASE,
                                     ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HELMET,
                                     ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_VASE,
                                     ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HELMET,
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_VASE,
                                     ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_BOAT,
                                     ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_HELMET};
            int[] symbols5_array = { ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS, ZEUS_II_SYMBOL_FS_ZEUS,
                                     ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_VASE,
                                     ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                     ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_GOLD_COIN,
                                     ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                     ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_HARP,
                                     ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD, ZEUS_II_SYMBOL_FS_WILD,
                                     ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                                     ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_PEGASUS,
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_SILVER_COIN, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_SILVER_COIN,
                                     ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_VASE,
                                     ZEUS_II_SYMBOL_FS_GOLD_COIN, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_GOLD_COIN,
                                     ZEUS_II_SYMBOL_FS_BOAT, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_BRONZE_COIN, ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_BOAT,
                                     ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_PEGASUS, ZEUS_II_SYMBOL_FS_HARP, ZEUS_II_SYMBOL_FS_VASE, ZEUS_II_SYMBOL_FS_HELMET,
                                     ZEUS_II_SYMBOL_FS_WREATH, ZEUS_II_SYMBOL_FS_SCROLL, ZEUS_II_SYMBOL_FS_HELMET, ZEUS_II_SYMBOL_FS_WREATH};
            // Unlike the base strips, these lengths are written out as 40, 50, 60, 70 and 80, and
            // each one also bounds its random start. Editing a strip means changing both of its
            // numbers with it.
            slotReels[0].InitReelStrip(symbols1_array, 40);
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 40));
            slotReels[1].InitReelStrip(symbol2_array, 50);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 50));
            slotReels[2].InitReelStrip(symbols3_array, 60);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 60));
            slotReels[3].InitReelStrip(symbols4_array, 70);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 70));
            slotReels[4].InitReelStrip(symbols5_array, 80);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 80));
        }

        /// <summary>
        /// Any enum value other than the four listed returns 0, which equals ZEUS_II_SYMBOL_WILD.
        /// </summary>
        protected override int GetHeldSymbolValue(TORVOVANFiveByFourHhsrSlotGame.HeldSymbols heldSymbolToLookup) {
            int retVal = 0;
            switch (heldSymbolToLookup) {
                case HeldSymbols.WILD: retVal = ZEUS_II_SYMBOL_WILD; break;
                case HeldSymbols.CLUMP: retVal = ZEUS_II_SYMBOL_ZEUS; break;
                case HeldSymbols.WILD_FS: retVal = ZEUS_II_SYMBOL_FS_WILD; break;
                case HeldSymbols.CLUMP_FS: retVal = ZEUS_II_SYMBOL_FS_ZEUS; break;
            }
            return retVal;
        }

        /// <summary>
        /// ZEUS of the active set. AddPrePayBonusRoundsToQueue counts it on reel 0 to decide on
        /// respins.
        /// </summary>
        protected override int GetClumpSymbol() {
            if (m_bDoingFreeSpins) {
                return ZEUS_II_SYMBOL_FS_ZEUS;
            } else {
                return ZEUS_II_SYMBOL_ZEUS;
            }
        }

        /// <summary>
        /// Wild of the active set. The wild-sound test in SetSlotToPayout and AdvanceWinningLines
        /// compares against the base wild id directly.
        /// </summary>
        public override int GetWildSymbol() {
            if (m_bDoingFreeSpins) {
                return ZEUS_II_SYMBOL_FS_WILD;
            } else {
                return ZEUS_II_SYMBOL_WILD;
            }
        }

        /// <summary>
        /// -1 lies outside the 0 to 25 range of the symbol constants.
        /// </summary>
        public override int GetScatterSymbol() {
            return -1;
        }

        /// <summary>
        /// Same id as GetClumpSymbol in each mode.
        /// </summary>
        public override int GetOnReelsSpecialSymbol() {
            if (m_bDoingFreeSpins) {
                return ZEUS_II_SYMBOL_FS_ZEUS;
            } else {
                return ZEUS_II_SYMBOL_ZEUS;
            }
        }

        /// <summary>
        /// BONUS of the active set. HandleReelLandedEvent uses it for anticipation, trigger sounds
        /// and hit effects.
        /// </summary>
        public override int GetFreeSpinSymbol() {
            if (m_bDoingFreeSpins) {
                return ZEUS_II_SYMBOL_FS_BONUS;
            } else {
                return ZEUS_II_SYMBOL_BONUS;
            }
        }

        /// <summary>
        /// Together with GetLastSymbol, bounds the active set: 0 to 12 in the base game and 13 to
        /// 25 in free spins.
        /// </summary>
        public override int GetFirstSymbol() {
            if (m_bDoingFreeSpins) {
                return SYMBOL_FS_FIRST;
            } else {
                return SYMBOL_FIRST;
            }
        }

        public override int GetLastSymbol() {
            if (m_bDoingFreeSpins) {
                return ZEUS_II_SYMBOL_FS_BONUS;
            } else {
                return ZEUS_II_SYMBOL_BONUS;
            }
        }

        /// <summary>
        /// 13 in both modes, the size of one symbol set.
        /// </summary>
        public override int GetSymbolCount() {
            return BASE_SYMBOl_COUNT;
        }

        public override PhantomSample GetWinningWildSoundFilename() {
            if (!m_bDoingFreeSpins) {
                return null;
            }
            return null;
        }

        // This system handles bonus on reel landing.
        public override void InitBonus() {
            // For ID 2 with insta spins, the reels switch to free-spin strips at once. Otherwise
            // the lightning layers appear at full fade and play frames 0–15, with 0–7 at the
            // bottom. The white flash fades in from 187.5 ms over 350 ms and out from 375 ms over
            // 250 ms, the start button grows from scale 0 to 1 over 500 ms, and the intro sound is
            // queued at 3000 ms. UpdateBonus waits on the 250 ms dummy action before swapping
            // reels.
            base.InitBonus();
            if (GetCurrentBonusID() == 2) {
                if (bInstaSpinsEnabled) {
                    SetSavedReels();
                    InitFreeSpinReelProbs();
                    m_bDoingFreeSpins = true;
                    CheckPayoutStatus();
                } else {
                    baseToBonusTransitioPhantomSample.Play();
                    m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
                    m_pLightningTransitionTop.SetCurrentTile(0);
                    m_pLightningTransitionCenter.SetCurrentTile(0);
                    m_pLightningTransitionBottom.SetCurrentTile(0);
                    m_pLightningTransitionTop.SetFadeLevel(1.0f);
                    m_pLightningTransitionCenter.SetFadeLevel(1.0f);
                    m_pLightningTransitionBottom.SetFadeLevel(1.0f);
                    m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, ZEUS_II_SYMBOL_FS_PEGASUS, 16.0f);
                    m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, ZEUS_II_SYMBOL_FS_PEGASUS, 16.0f);
                    m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16.0f);
                    m_pLightningTransitionCenter.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), Lightning1);
                    m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f, 0.0f, 1.0f, 350f); 
                    m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 375f, 1.0f, 0.0f, 250f);
                    m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250f);
                    m_pStartButtonSprite.SetScale(0f);
                    m_pStartButtonSprite.SetFadeLevel(1.0f);
                    m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500f);
                    m_pStartButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f); 
                    m_pCreditsAwardedSprite.SetScale(1f);
                    m_pStartButtonSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3000f, freeSpinIntroSample, true);
                }
            }
            // ID 1, the respin bonus, is handed to InitHhsrBonus.
            if (GetCurrentBonusID() == 1) {
                InitHhsrBonus();
            }
        }

        /// <summary>
        /// Both bonus IDs of this game keep drawing the reels under the bonus.
        /// </summary>
        public override void RenderBonusRound() {
            base.RenderBonusRound();
            if (GetCurrentBonusID() == 2) {
                RenderReelStuff();
            }
            if (GetCurrentBonusID() == 1) {
                RenderReelStuff();
            }
        }

        /// <summary>
        /// For ID 2, two checks run each frame. The swap to free-spin reels fires once, when the
        /// 250 ms dummy action from InitBonus ends, and m_bDoingFreeSpins guards it from repeating.
        /// SetSavedReels is called before the strips are replaced. The bonus ends through
        /// CheckPayoutStatus only after HandleBonusInput has shrunk the start button to scale 0 and
        /// faded the centre lightning to 0 with no actions left.
        /// </summary>
        public override void UpdateBonus() {
            base.UpdateBonus();
            if (GetCurrentBonusID() == 2) {
                if (m_pLightningTransitionCenter.ActionsComplete() && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetScale() == 0f) {
                    if (m_pLightningTransitionCenter.GetFadeLevel() == 0f) {
                        CheckPayoutStatus();
                    }
                }
                if (!m_bDoingFreeSpins && m_pDummySprite.ActionsComplete()) {
                    SetSavedReels();
                    InitFreeSpinReelProbs();
                    m_pTransitionBlueOverlaySprite.SetFadeLevel(0.6f);
                    m_bDoingFreeSpins = true;
                }
            }
            if (GetCurrentBonusID() == 1) {
                UpdateHhsrBonus();
            }
        }

        /// <summary>
        /// Draws the page for m_iCurrentPaychartIndex 0 to 3 from jsonData entries "HelpPage1" to
        /// "HelpPage4", all in the same rect. The button panel is drawn 0.1 lower than its rect. At
        /// most one hover highlight follows: the first of previous, return and next whose MORect
        /// holds the mouse.
        /// </summary>
        public override void RenderPaycharts() {
            payglass1Drawable = new PhantomTexture(jsonData, "HelpPage1", 1280, 720);
            payglass2Drawable = new PhantomTexture(jsonData, "HelpPage2", 1280, 720);
            payglass3Drawable = new PhantomTexture(jsonData, "HelpPage3", 1280, 720);
            payglass4Drawable = new PhantomTexture(jsonData, "HelpPage4", 1280, 720);
            if (m_iCurrentPaychartIndex == 0) {
                payglass1Drawable.Draw(new PhantomRect(0.2078125f, 0.14166667f, 0.584375f, 0.66944444f), null);
            } else if (m_iCurrentPaychartIndex == 1) {
                payglass2Drawable.Draw(new PhantomRect(0.2078125f, 0.14166667f, 0.584375f, 0.66944444f), null);
            } else if (m_iCurrentPaychartIndex == 2) {
                payglass3Drawable.Draw(new PhantomRect(0.2078125f, 0.14166667f, 0.584375f, 0.66944444f), null);
            } else if (m_iCurrentPaychartIndex == 3) {
                payglass4Drawable.Draw(new PhantomRect(0.2078125f, 0.14166667f, 0.584375f, 0.66944444f), null);
            }
            paychartButtonPanelDrawable.Draw(new PhantomRect(paychartButtonPanelDrawRect.x, paychartButtonPanelDrawRect.y + 0.1f, paychartButtonPanelDrawRect.w, paychartButtonPanelDrawRect.h), paychartButtonPanelUVRect, null);
            PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();
            if (paychartPrevButtonMORect.Contains(mouseCoord)) {
                paychartButtonPanelDrawable.Draw(new PhantomRect(paychartPrevButtonMODrawRect.x, paychartPrevButtonMODrawRect.y, paychartPrevButtonMODrawRect.w, paychartPrevButtonMODrawRect.h), paychartPrevButtonMOUVRect, null);
            } else if (paychartReturnButtonMORect.Contains(mouseCoord)) {
                paychartButtonPanelDrawable.Draw(new PhantomRect(paychartReturnButtonMODrawRect.x, paychartReturnButtonMODrawRect.y, paychartReturnButtonMODrawRect.w, paychartReturnButtonMODrawRect.h), paychartReturnButtonMOUVRect, null);
            } else if (paychartNextButtonMORect.Contains(mouseCoord)) {
                paychartButtonPanelDrawable.Draw(new PhantomRect(paychartNextButtonMODrawRect.x, paychartNextButtonMODrawRect.y, paychartNextButtonMODrawRect.w, paychartNextButtonMODrawRect.h), paychartNextButtonMOUVRect, null);
            }
        }

        /// <summary>
        /// Positions and fills the credit, bet, win and free-spin meters each frame. The bet shown
        /// matches the charge in DoPlayRepeatBet: 2 per line on 50 paylines shows 50, or 80 with
        /// the respin mode's 15 × 2 added.
        /// </summary>
        public override void RenderCreditAndBetInformation() {
            if (m_bDoingFreeSpins && bHotHotModeActive) {
                creditsText.SetAnchorPosition(new PhantomPoint(0.4156250f, 0.80833334f));
            } else if (m_bDoingFreeSpins) {
                creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80833334f));
            } else {
                creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80777776f));
            }
            creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits,  m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            creditsText.Draw();

            if (m_bDoingFreeSpins && bHotHotModeActive) {
                betText.SetAnchorPosition(new PhantomPoint(0.5570313f, 0.80833334f));
            } else if (m_bDoingFreeSpins) {
                betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80833334f));
            } else {
                betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80777776f));
            }

            RenderTransform transform = new RenderTransform();
            transform.xScale = 0.8f;
            if (bHotHotModeActive) {
                betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)) + (m_iBetPerLine * 15), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            } else {
                betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            }
            betText.Draw(transform);

            string currentWinAmountString;
            if (bShowingWinAnimation) {
                // The win animation advances one frame every 33.3 ms and wraps from frame 33 back
                // to 0, 34 frames per loop. bWinAnimFirstLoop is cleared at the first wrap.
                if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 33.3f) {
                    ++currentWinAnimFrame;
                    if (currentWinAnimFrame > 33) {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }
            }

            // When bHasFreeSpinWinOffset is set, the offset is shown on its own outside free spins
            // and added to the free-spin total inside them.
            if ((bHasFreeSpinWinOffset) == false) {
                if ((m_bDoingFreeSpins) == false) {
                    currentWinAmountString = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                } else {
                    currentWinAmountString = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                }
            } else { //with free spin win offset which is from scatter
                if ((m_bDoingFreeSpins) == false) {
                    currentWinAmountString = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                } else {
                    currentWinAmountString = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                }
            }
            // Picks the font by string length: up to 4 characters is large, up to 6 is medium, and
            // longer is small. "1,250" has 5 characters and gets medium.
            if (currentWinAmountString.Length <= 4) {
                winText.SetFont(winMeterLargeFont);
            } else if (currentWinAmountString.Length <= 6) {
                winText.SetFont(winMeterMediumFont);
            } else {
                winText.SetFont(winMeterSmallFont);
            }

            // During free spins, the free-spin fonts replace these only while m_i64CreditsToPayout
            // is above 0. With nothing left to pay, only strings longer than 6 characters switch
            // to the free-spin small font.
            if ((m_bDoingFreeSpins)) {
                if ((m_i64CreditsToPayout > 0)) {
                    if (currentWinAmountString.Length <= 4) {
                        winText.SetFont(winFSMeterLargeFont);
                    } else if (currentWinAmountString.Length <= 6) {
                        winText.SetFont(winFSMeterMediumFont);
                    } else {
                        winText.SetFont(winFSMeterSmallFont);
                    }
                } else {
                    if (currentWinAmountString.Length > 6) {
                        winText.SetFont(winFSMeterSmallFont);
                    }

                }
            }
            winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.7857778f));
            winText.SetText(currentWinAmountString);
            winText.Draw();

            // Free Spins Meter
            if ((m_bDoingFreeSpins)) {
                // While bonus ID 2 is current, the meter shows the fixed "10" awarded by
                // AddPrePayBonusRoundsToQueue instead of m_iNumberOfFreeSpins.
                if (GetCurrentBonusID() == 2) {
                    m_pFreeSpinsRemainTextSprite.SetText("10");
                } else {
                    m_pFreeSpinsRemainTextSprite.SetText("" + m_iNumberOfFreeSpins);
                }
                // The counter shifts left when the respin mode is active, as the credit and bet
                // anchors above do.
                if (!bHotHotModeActive) {
                    m_pFreeSpinsRemainTextSprite.SetMidPosition(0.296f, 0.793f);
                } else {
                    m_pFreeSpinsRemainTextSprite.SetMidPosition(0.275f, 0.795f);
                }
                m_pFreeSpinsRemainTextSprite.Update();
                m_pFreeSpinsRemainTextSprite.Draw();
            }
        }

        // Game play field
        public override void RenderSymbolsLayer() {
            // Draws five reels of six symbol slots each, skipping invisible reels and slots. Slots
            // outside rows 1 to GetSlotRowCount are never animated and are drawn as plain symbols,
            // clipped to the reel window.
            int i = 0;
            int j = 0;
            float fX = 0.0f;
            float fY = 0.0f;
            RenderTransform animTransform = new RenderTransform();
            for (i = 0; i < 5; ++i) {
                for (j = 0; j < 6; ++j) {
                    
                    if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE ||
                        slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE ) {
                        continue;
                    }
                    
                    if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN) {
                        // Fade alpha is elapsed time over fade length: 150 ms into a 300 ms
                        // fade-in gives 0.5, as does 150 ms into a fade-out. The clamp below keeps
                        // the value within 0 to 1 before and after the fade.
                        animTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    } else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT) {
                        animTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    } else {
                        animTransform.color.a = 1.0f;
                    }
                    if (animTransform.color.a > 1.0) {
                        animTransform.color.a = 1.0f;
                    } else if (animTransform.color.a < 0.0) {
                        animTransform.color.a = 0.0f;
                    }
                    PhantomPoint symbolMidPos = SlotUtilityFunctions.GetSymbolMidPosition((int)i, j, m_eSlotType);
                    fX = symbolMidPos.x;
                    fY = symbolMidPos.y + slotReels[i].fCurrentYOffset;
                    
                    // Animations play only in visible rows. Symbols for which
                    // SymbolAnimatesOnSecondLayer is true draw nothing here while animating.
                    if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
                        if (!SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j])) {
                            RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                        }
                    } else {

                        DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));

                        // In the base game with the respin mode on and its transition sprite
                        // finished, reel symbols 0, 1 and 12 (WILD, ZEUS, BONUS) keep their usual
                        // drawing. Symbols 2 to 11 come from m_pStaticHHSymbolTilemap at the same
                        // tile index, and ids outside 0 to 12 draw nothing in this branch.
                        if (!m_bDoingFreeSpins && bHotHotModeActive && hotHotModeTransitionSprite.ActionsComplete()) {
                            switch (slotReels[i].GetReelSymbol(j)) {
                                case 0:
                                    animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(fX, fY), false, animTransform);
                                    break;
                                case 1:
                                    animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(fX, fY), false, animTransform);
                                    break;
                                case 2:
                                    m_pStaticHHSymbolTilemap.DrawMid(2, fX, fY, animTransform);
                                    break;
                                case 3:
                                    m_pStaticHHSymbolTilemap.DrawMid(3, fX, fY, animTransform);
                                    break;
                                case 4:
                                    m_pStaticHHSymbolTilemap.DrawMid(4, fX, fY, animTransform);
                                    break;
                                case 5:
                                    m_pStaticHHSymbolTilemap.DrawMid(5, fX, fY, animTransform);
                                    break;
                                case 6:
                                    m_pStaticHHSymbolTilemap.DrawMid(6, fX, fY, animTransform);
                                    break;
                                case 7:
                                    m_pStaticHHSymbolTilemap.DrawMid(7, fX, fY, animTransform);
                                    break;
                                case 8:
                                    m_pStaticHHSymbolTilemap.DrawMid(8, fX, fY, animTransform);
                                    break;
                                case 9:
                                    m_pStaticHHSymbolTilemap.DrawMid(9, fX, fY, animTransform);
                                    break;
                                case 10:
                                    m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_WREATH, fX, fY, animTransform);
                                    break;
                                case 11:
                                    m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_SCROLL, fX, fY, animTransform);
                                    break;
                                case 12:
                                    animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(fX, fY), false, animTransform);
                                    break;
                            }
                        } else {
                            animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(fX, fY), false, animTransform);
                        }
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
        }

        /// <summary>
        /// Updates and draws the three hit effects over the symbols, in index order.
        /// </summary>
        public override void RenderSymbolOverlayLayer() {
            base.RenderSymbolOverlayLayer();
            m_pBonusHitSprite[0].Update();
            m_pBonusHitSprite[1].Update();
            m_pBonusHitSprite[2].Update();
            m_pBonusHitSprite[0].Draw();
            m_pBonusHitSprite[1].Draw();
            m_pBonusHitSprite[2].Draw();
        }

        // Top level Z order Graphics
        public override void RenderGameOverlay() {
            // After the base overlays, draws five-of-a-kind, the three big-win sprites and the
            // coin sprays. While a big win shows, payoutMusic fades in over 500 ms once the win
            // type's wait has passed: 7000 ms for types 0 and 1, 36000 ms for type 2.
            // bigWinSoundDone limits that to one fade-in per big win.
            base.RenderGameOverlay();
            m_pFiveKindNumberSprite.Update();
            m_pFiveKindNumberSprite.Draw();
            fiveOfAKindSprite[0].Draw();
            fiveOfAKindSprite[1].Draw();
            for (int i = 0; i < 3; i++) {
                m_pBigWinSprite[i].Update();
                m_pBigWinSprite[i].Draw();
                pCoinSpray[i].Update();
                pCoinSpray[i].Draw();
            }
            if (bShowingBigWin) {
                float timer = 0f;
                switch (iBigWinType) {
                    case 0:
                        timer = 7000f;
                        break;
                    case 1:
                        timer = 7000f;
                        break;
                    case 2:
                        timer = 36000f; 
                        break;
                }
                if (!bigWinSoundDone && (PhantomUtil.PhantomGetTimeMS() - bigWinTimer) >= timer) {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500f);
                }
            }
            // Draw order sets the stacking: the tally plate and its text go under the lightning
            // layers, the start button over them, and the white flash last, above everything.
            m_pBigWinSpriteZII.Update();
            m_pBigWinSpriteZII.Draw();
            m_pLightningTransitionTop.Update();
            m_pLightningTransitionCenter.Update();
            m_pLightningTransitionBottom.Update();
            m_pCreditsAwardedSprite.Update();
            m_pCreditsAwardedSprite.Draw();
            m_pCreditsWonTextSprite.Update();
            m_pCreditsWonTextSprite.Draw();

            m_pLightningTransitionTop.Draw();
            m_pLightningTransitionCenter.Draw();
            m_pLightningTransitionBottom.Draw();
            m_pStartButtonSprite.Update();
            m_pStartButtonSprite.Draw();
            if (m_pCreditsAwardedSprite.GetFadeLevel() == 1f) {
                PhantomText tempWinText = new PhantomText(winMeterMediumFont);
                tempWinText.SetMiddleAligned();
                tempWinText.SetCenterAligned();
                tempWinText.SetAnchorPosition(0.67f, 0.5f);
                tempWinText.Draw();
            }
            m_pWhiteTransitionFlashSprite.Update();
            m_pWhiteTransitionFlashSprite.Draw();
        }

        /// <summary>
        /// Cycles the winning lines while payouts or five-of-a-kind are showing; with no lines it
        /// marks all as shown and returns. Otherwise it holds the current line while any
        /// non-looping symbol animation is still running, or while m_pSampleWinningWild plays
        /// within 4000 ms of the last change. It advances once m_fPaylineCycleRate has passed and
        /// broadcasts the new index.
        /// </summary>
        public override void UpdatePaylineLayer() {
            if ((m_eGameState == GameStates.SHOWING_PAYOUTS) || (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)) {
                if (currentWinningLines.Size() < 1) {
                    m_bShownAllWinningPaylines = true;
                    return;
                }

                bool bAnimatingSymbols = false;
                for (int i = 0; i < m_iNumberOfReels; ++i) {
                    for (int j = 0; j < 6; ++j) {

                        if ((slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING) && !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() && animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating()) {
                            bAnimatingSymbols = true;
                            break;
                        }
                    }
                }
                if ((m_pSampleWinningWild.IsPlaying() && ((PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer) < 4000))) {
                    bAnimatingSymbols = true;
                }
                if (!bAnimatingSymbols) {
                    if ((PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer) > m_fPaylineCycleRate) {
                        AdvanceWinningLines();
                        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex,false));
                    }
                }
            }
        }

        /// <summary>
        /// Accepts the start press only during the intro sound, once the button has reached scale 1
        /// through the 500 ms grow from InitBonus. The press fades the intro out over 500 ms,
        /// shrinks the button to 0 over 500 ms, fades it out from 1000 ms, and fades the centre
        /// lightning from 500 ms over 500 ms. UpdateBonus waits for those end states before ending
        /// the bonus.
        /// </summary>
        public override void HandleBonusInput() {
            if (GetCurrentBonusID() == 2) {
                if (freeSpinIntroSample.IsPlaying()) {
                    if (Input.GetMouseButtonUp(0) && m_pStartButtonSprite.GetScale() == 1f) {
                        m_pStartButtonSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500f, freeSpinIntroSample, false);
                        m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1f, 0.0f, 500f);
                        m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000f, 1.0f, 0.0f, 250f);
                        m_pStartButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                        m_pLightningTransitionTop.SetFadeLevel(0.0f);
                        m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1.0f, 0.0f, 500f);
                        m_pLightningTransitionBottom.SetFadeLevel(0.0f);
                        m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250f);
                        StartFreeSpinMusic();
                    }
                }
            }
        }

        /// <summary>
        /// A reel counts as locked when its four bracket sprites, indices 0 to 3, show tiles 3, 1,
        /// 1 and 0 and each has a fade above 0.5. HandleReelLandedEvent then skips its stop and
        /// landing sounds.
        /// </summary>
        public override bool IsReelLocked(int reel) {
            if( m_pSymbolBracketSprite[reel,0].GetCurrentTile() == 3 &&
                m_pSymbolBracketSprite[reel,1].GetCurrentTile() == 1 &&
                m_pSymbolBracketSprite[reel,2].GetCurrentTile() == 1 &&
                m_pSymbolBracketSprite[reel,3].GetCurrentTile() == 0 &&
                m_pSymbolBracketSprite[reel,0].GetFadeLevel() > 0.5f &&
                m_pSymbolBracketSprite[reel,1].GetFadeLevel() > 0.5f &&
                m_pSymbolBracketSprite[reel,2].GetFadeLevel() > 0.5f &&
                m_pSymbolBracketSprite[reel,3].GetFadeLevel() > 0.5f ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs once per reel landing and clears any anticipation first. It then uses
        /// CountAdjacentFreeSpinSymbols to escalate trigger sounds: reel 0 plays the first once any
        /// adjacent bonus exists, reel 1 plays the second at 2 or more, and reel 2 plays the third
        /// at 3 or more. None of these play with insta spins.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row) {
            if (!IsReelLocked(reel)) {
                PlaySlotSoundEffect(SoundTypes.REEL_STOP);
                PlaySymbolLandingSound(reel, row);
            }
            anticipationAnimatingTileMap.StopAnimating();
            bDoingAnticipation = false;
            m_pReelAnticipationSprite.ClearActionsQueue();
            m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), m_pReelAnticipationSprite.GetFadeLevel(), 0.0f, 150f);
            m_pReelAnticipationSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            m_pSampleCymroll.Stop();
            bDoingAnticipation = false;

            // When reel 2 lands with at most 3 bonus symbols on the reels, a running anticipation
            // sound is replaced by its ending sound.
            if ((reel == 2) && (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) <= 3)) {
                if (m_pAnticipationSound.IsPlaying()) {
                    m_pAnticipationSound.Stop();
                    m_pAnticipationSoundEnd.Play();
                }
            }    
            int faNumber = CountAdjacentFreeSpinSymbols(false);
            if ((faNumber > 0) && !bInstaSpinsEnabled) {
                if (reel == 0) {
                    bonusTrigger1v2PhantomSample.Play();
                }
                if (reel == 1 && faNumber > 1) {
                    bonusTrigger2v2PhantomSample.Play();
                }
                if (reel == 2 && faNumber > 2) {
                    bonusTrigger3v2PhantomSample.Play();
                }
            }
            CheckForAndUpdateHhsrStartOnReelsLanded(reel);
            // FsSymbolsLanded counts reels 0 and 1 that show a bonus symbol. When reel 1 lands
            // with a count of 2, anticipation starts on reel 2.
            if(reel == 0 && GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) >0){
               FsSymbolsLanded++; 
            }

            if (reel == 1) {
                if (GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) > 0) {
                    FsSymbolsLanded++;
                }
                if (FsSymbolsLanded >= 2 && !bInstaSpinsEnabled) {
                    DoReelAnticipation(reel + 1);
                }
            }

            // Recounted after CheckForAndUpdateHhsrStartOnReelsLanded. A hit effect fires on reels
            // 0 to 2 when the adjacent run reaches past that reel. Example: reel 1 landing with
            // bonus symbols on reels 0 and 1 gives 2 > 1, so reel 1's effect plays at the row
            // holding its bonus symbol.
            faNumber = CountAdjacentFreeSpinSymbols(false);
            if (reel < 3) {
                if (faNumber > reel) {
                    m_pBonusHitSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, GetSymbolRowOnReel(reel, GetFreeSpinSymbol()), m_eSlotType));

                    m_pBonusHitSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
            }
        }

        /// <summary>
        /// Pays lines and scatter, then picks the presentation. Without insta spins, a total win
        /// above 25 × bet per line × paylines (1250 at 1 per line on 50 lines) starts big-win type
        /// 0: tile animation, fade-out after 3000 ms, sound and coin spray. Otherwise it counts
        /// specific-symbol lines with five symbols and keeps the last one found as iFiveKind. A
        /// five-of-a-kind starts its animation and state; any other result goes to StartCountup.
        /// </summary>
        public override void SetSlotToPayout( bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts ) {
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;
			if( bDoPaylinePayouts ) {
				DoPaylinePayouts();
			}
			if( bDoScatterPayouts ) {
				SetScatterPayout();
			}
            int i, j;
            bool bFiveKindPresent = false;
            int iFiveKind = 0;

            iFiveKindCount = 0;
            if (!bInstaSpinsEnabled) {
                if (GetTotalWinAmount() > (25 * m_iBetPerLine * m_iPaylinesBetCount)) {
                    iBigWinType = 0;
                    m_pBigWinSpriteZII.ClearActionsQueue();
                    m_pBigWinSpriteZII.SetFadeLevel(1.0f);
                    m_pBigWinSpriteZII.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 24, 16.0f, 99, 10, 13, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                    m_pBigWinSpriteZII.QueueFade(PhantomUtil.PhantomGetTimeMS()+3000f, 0.0f, 500f);
                    bigWinSound.Play();
				    pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				    bShowingBigWin = true;
				    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
				    bigWinSoundDone = false;
			    } else {
                    iFiveKindCount = 0;
                    for (i = 0; i < currentWinningLines.Size(); ++i) {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
                            if (currentWinningLines[i].winningSymbolCount == 5) {
                                bFiveKindPresent = true;
                                iFiveKind = i;
                                iFiveKindCount++;
                            }
                        }
                    }
                }
            }

			// Announces the first winning line whenever there is a win amount or any line at all.
			if( ( GetTotalWinAmount() > 0 ) || ( currentWinningLines.Size() > 0 ) ) {
				m_iCurrentWinningLineIndex = 0;
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex,false));
            }
			if( bFiveKindPresent == false ) {
				StartCountup();
			}
			else
			{
                StartFiveOfAKindAnim();
				m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                m_iCurrentWinningLineIndex = iFiveKind;
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;

				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				SetAllWinningSymbolsToAnimate();
				RestartSymbolAnimations();
			}
			// Checks rows 1 to 3 of each reel for a base WILD on the current winning payline
			// within its winning run, meaning winningSymbolCount > reel index. Lines with
			// paylineIndex -1 are skipped, and wildSoundPlayed keeps the sound to one play per
			// spin.
			for( i = 0; i < 5; ++i ) {
				for( j = 1; j < 4; ++j ) {
					if( ( GetSymbolImageIndex( (int)i, j) == ZEUS_II_SYMBOL_WILD ) &&
						( ( m_iCurrentWinningLineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1 ) &&
						  ( ( SlotUtilityFunctions.GetPaylineShape( currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType ) ).paylineIndexes[i] == j &&
							( currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > i ) ) ) &&!wildSoundPlayed) {
                        wildAnimationv2Sample.Play();
                        wildSoundPlayed = true;
					}
				}
			}
		}

        /// <summary>
        /// Repeats the wild check after the base class advances the line index. The sound therefore
        /// plays the first time a shown line has a wild in its winning run, unless it already
        /// played this spin.
        /// </summary>
        public override void AdvanceWinningLines() {
			base.AdvanceWinningLines();
			for( int i = 0; i < 5; ++i ) {
				for( int j = 1; j < 4; ++j ) {
					if( ( GetSymbolImageIndex( (int)i, j) == ZEUS_II_SYMBOL_WILD ) &&
						( ( m_iCurrentWinningLineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1 ) &&
						  ( ( SlotUtilityFunctions.GetPaylineShape( currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType ) ).paylineIndexes[i] == j &&
							( currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > i ) ) ) &&!wildSoundPlayed) {
                        wildAnimationv2Sample.Play();
                        wildSoundPlayed = true;
					}
				}
			}
		}

        // Remap Phantom Sprite, Tilemaps & Textures
        public override void InitPhantomSpritesOnFocus() {
            // Rebinds every sprite created in InitPhantomSprites to its current tile map, texture,
            // font or particle system. Any sprite added there needs a matching line here.
            base.InitPhantomSpritesOnFocus();
            m_pBigWinSpriteZII.SetPhantomTileMap(m_pBigWinTilemapZeusII);
            m_pCreditsAwardedSprite.SetPhantomTexture(m_pCreditsAwardedTexture);
            m_pCreditsWonTextSprite.SetFont(winFSMeterLargeFont);
            m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
            m_pLightningTransitionBottom.SetPhantomTileMap(m_pLightningTransitionBottomTileMap);
            m_pLightningTransitionCenter.SetPhantomTileMap(m_pLightningTransitionCenterTileMap);
            m_pLightningTransitionTop.SetPhantomTileMap(m_pLightningTransitionTopTileMap);
            m_pStartButtonSprite.SetAnimatingTileMap(m_pBonusStartButtonAnimTilemap);
            m_pWhiteTransitionFlashSprite.SetPhantomTexture(m_pWhiteTransitionFlashTexture);

            for (int looper = 0; looper < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; looper = looper + 1) {
                m_pBonusHitSprite[looper].SetParticleSystem(m_hitParticleSystem[looper]);
            }
        }

        public override void InitAnimatingTileMapsOnFocus() {
            // Must match InitAnimatingTileMaps entry for entry, including which three base symbols
            // keep an animation sheet and which get null.
            base.InitAnimatingTileMapsOnFocus();
            animatingSymbols[ZEUS_II_SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
            animatingSymbols[ZEUS_II_SYMBOL_ZEUS].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
            animatingSymbols[ZEUS_II_SYMBOL_PEGASUS].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_BOAT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_HELMET].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_HARP].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_VASE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_GOLD_COIN].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_SILVER_COIN].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_BRONZE_COIN].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_WREATH].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_SCROLL].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_BONUS].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
            animatingSymbols[ZEUS_II_SYMBOL_FS_WILD].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_ZEUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_PEGASUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_BOAT].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_HELMET].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_HARP].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_VASE].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_GOLD_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_SILVER_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_BRONZE_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_WREATH].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_SCROLL].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            animatingSymbols[ZEUS_II_SYMBOL_FS_BONUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            m_pBonusStartButtonAnimTilemap.SetPhantomTileMap(m_pBonusStartButtonTilemap);
        }

        public override void InitPhantomTextsOnFocus() {
            // Restores the same large free-spin font that InitPhantomTexts gave bigWinText.
            base.InitPhantomTextsOnFocus();
            bigWinText.SetFont(winFSMeterLargeFont);
        }

        /// <summary>
        /// The null checks cover a call made before InitAssetBundles has created the hit particle
        /// systems.
        /// </summary>
        public override void KillAllParticleSystems() {
            base.KillAllParticleSystems();

            for (int looper = 0; looper < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; looper = looper + 1) {
                if (m_hitParticleSystem[looper] != null) {
                    m_hitParticleSystem[looper].KillAll();
                }
            }
        }

        /// <summary>
        /// bundle stays null until InitAssetBundles starts, so the flush is skipped before then.
        /// </summary>
        public override void FlushAllTextures( float fTime ) {
			base.FlushAllTextures( fTime );
            if (bundle != null) {
                bundle.Flush();
            }
        }
    }
}
