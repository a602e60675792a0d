/*
 * Runs a 5-reel, 4-row, 50-line slot game with a heart-clump mystery feature, a lovers-triggered
 * free-spin round and the HHSR respin mode inherited from TORVOVANFiveByFourHhsrSlotGame. Symbol
 * ids 0 to 11 are the base set, 12 to 23 are the same symbols for free spins, and 24 and 25 are
 * the lovers symbol in each set; m_bDoingFreeSpins is the shared switch that makes every
 * Get*Symbol method answer from one set or the other. At startup the InitAssetBundles coroutine
 * fills the Texture2D and sample fields, and the InitPhantom* and InitAnimatingTileMaps overrides
 * wrap them into tilemaps, sprites and fonts. After each spin AddPrePayBonusRoundsToQueue queues
 * bonus ids 1, 4, 2 and 0, and InitBonus, UpdateBonus, HandleBonusInput and the render overrides
 * play each one out until CheckPayoutStatus hands control back. Bets are charged per pair of
 * lines, plus fifteen times the per-line bet while the hot-hot mode is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace RENNOTIA.Foundation.Slot.HeartsOfVenice
{
    /// <summary>
    /// Game-specific subclass of the five-by-four HHSR slot. It supplies symbol ids, asset loading,
    /// bet-step rules, bonus queueing and the free-spin entry and exit sequences, and defers reel
    /// strips and pay tables to mathModel.
    /// </summary>
    public class HeartsOfVeniceSlotGame : TORVOVANFiveByFourHhsrSlotGame
    {
        /// <summary>
        /// Values of m_iMaxRepeatPlayState (see SetCaseButtonsEnabled): the play button while idle
        /// after a bet change, the repeat-bet button once the reels spin down.
        /// </summary>
        protected static class MaxRepeatPlayStates
        {
            public const int IDLE = 1;
            public const int SPIN_DOWN = 2;
        }

        /// <summary>
        /// Version numbers passed to PhantomAssetBundle.Init for the two bundles in
        /// InitAssetBundles. They are public statics, so any value set before the coroutine runs is
        /// the one it uses.
        /// </summary>
        public static int HeartsOfVeniceBundleVersion1 = 1;
        public static int HeartsOfVeniceBundleVersion2 = 1;

        /// <summary>
        /// Starting value written into m_eSubGameState by InitPreAssetVariables.
        /// </summary>
        protected const int SLOTGAME_INITIAL_STATE = 0;
        protected int m_eSubGameState;
        protected bool bCollapsedSymbols;
        protected int iConsecutiveCollapse;

        /// <summary>
        /// Base-game symbol ids. They double as indices into animatingSymbols, iSymbolRank and the
        /// reel symbol arrays, so they must stay within GAME_SYMBOL_COUNT.
        /// </summary>
        protected const int SYMBOL_FIRST = 0;
        protected const int SYMBOL_WILD_LOGO = 0;
        protected const int SYMBOL_CLUMP_HEART = 1;
        protected const int SYMBOL_A1_GIRL = 2;
        protected const int SYMBOL_A2_GONDOLIER = 3;
        protected const int SYMBOL_A3_GONDOLA = 4;
        protected const int SYMBOL_B1_BRIDGE = 5;
        protected const int SYMBOL_B2_STATUE = 6;
        protected const int SYMBOL_C1_LAMP = 7;
        protected const int SYMBOL_C2_HAT = 8;
        protected const int SYMBOL_C3_POLES = 9;
        protected const int SYMBOL_D1_HORSE = 10;
        protected const int SYMBOL_D2_ROSE = 11;
        protected const int SYMBOL_LAST = 11;
        /// <summary>
        /// Value GetSymbolCount returns outside free spins.
        /// </summary>
        protected const int SYMBOL_BASE_COUNT = 13;

        /// <summary>
        /// Free-spin symbol ids. Each one is its base counterpart plus 12, e.g.
        /// SYMBOL_FS_CLUMP_HEART 13 = SYMBOL_CLUMP_HEART 1 + 12, and the getters below pick one
        /// range or the other from m_bDoingFreeSpins.
        /// </summary>
        protected const int SYMBOL_FS_FIRST = 12;
        protected const int SYMBOL_FS_WILD_LOGO = 12;
        protected const int SYMBOL_FS_CLUMP_HEART = 13;
        protected const int SYMBOL_FS_A1_GIRL = 14;
        protected const int SYMBOL_FS_A2_GONDOLIER = 15;
        protected const int SYMBOL_FS_A3_GONDOLA = 16;
        protected const int SYMBOL_FS_B1_BRIDGE = 17;
        protected const int SYMBOL_FS_B2_STATUE = 18;
        protected const int SYMBOL_FS_C1_LAMP = 19;
        protected const int SYMBOL_FS_C2_HAT = 20;
        protected const int SYMBOL_FS_C3_POLES = 21;
        protected const int SYMBOL_FS_D1_HORSE = 22;
        protected const int SYMBOL_FS_D2_ROSE = 23;
        protected const int SYMBOL_FS_LAST = 23;
        /// <summary>
        /// Value GetSymbolCount returns during free spins; it equals SYMBOL_BASE_COUNT, so the
        /// reported count does not change between modes.
        /// </summary>
        protected const int SYMBOL_FS_COUNT = 13;

        /// <summary>
        /// Lovers symbol in each set. GetFreeSpinSymbol returns one of these, three or more base
        /// ones start the free-spin round and three or more free-spin ones retrigger it.
        /// </summary>
        protected const int SYMBOL_BONUS_LOVERS = 24;
        protected const int SYMBOL_FS_BONUS_LOVERS = 25;

        /// <summary>
        /// Length of animatingSymbols, covering ids 0 through 25 of both symbol sets and both
        /// lovers symbols.
        /// </summary>
        protected const int GAME_SYMBOL_COUNT = 26;
        /// <summary>
        /// Handed to the base class in InitPreAssetVariables as the small-pay sound count and the
        /// payout counter loop count.
        /// </summary>
        private const int NUMBER_OF_COUNTER_LOOPS = 3;
        private const int NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        private const int NUMBER_OF_BONUS_TRIGGERS = 3;

        /// <summary>
        /// Bonus id of the mystery reveal queued in AddPrePayBonusRoundsToQueue. The other ids used
        /// in this class are 0 for free spins, 1 for the HHSR respin and 2 for the free-spin intro
        /// transition.
        /// </summary>
        protected const int GAME_BONUS_MYSTERY_SYMBOL_REVEAL = 4;
        /// <summary>
        /// Event codes sent with SlotEventSlotSpecialEvent when an HHSR respin is queued and when
        /// free spins are retriggered.
        /// </summary>
        public const int SPECIAL_EVENT_TRIGGER_RESPIN = 0;
        public const int SPECIAL_EVENT_RETRIGGER_FREESPINS = 1;

        /// <summary>
        /// Game math. Nothing in this class assigns it, yet InitSymbolPays, InitMathModel,
        /// InitReelProbs, InitFreeSpinReelProbs and InitBonus all call into it, so it has to be set
        /// before Init runs.
        /// </summary>
        public HeartsOfVeniceMathClass mathModel;
        /// <summary>
        /// Reel and zero-based row of the last cell the mystery reveal replaced. UpdateBonus polls
        /// the reveal sprite at this cell to decide when the reveal has finished.
        /// </summary>
        private SlotSymbolPosition lastMysteryPosition;

        /// <summary>
        /// Pixel size of the reference screen. The font setup passes it to
        /// SetPixelPerScreenDimensions, and the normalized draw sizes elsewhere equal pixel sizes
        /// divided by it.
        /// </summary>
        private const float SCREEN_WIDTH = 1280f;
        private const float SCREEN_HEIGHT = 720f;

        /// <summary>
        /// Tally door geometry in screen fractions. The off-screen Y values lie outside 0 to 1, so
        /// the doors start hidden and slide in to the on-screen values.
        /// </summary>
        private const float tallyDoorsX = 0.5f;
        private const float tallyTopOffScreenY = -0.2048611f;
        private const float tallyTopOnScreenY = 0.2326389f;
        private const float tallyBottomOffScreenY = 1.0701389f;
        private const float tallyBottomOnScreenY = 0.63125f;
        /// <summary>
        /// Times in milliseconds. The doors take 1000 ms to move, and tallyDisplayDuration is the
        /// offset from the tally start at which the labels fade out and the oval and doors begin to
        /// leave.
        /// </summary>
        private const float tallyDoorsMoveDuration = 1000f;
        private const float tallyDisplayDuration = 4000f;

        /// <summary>
        /// Center oval path: it keeps a fixed Y and slides along X from beyond the right edge
        /// (1.124) to near the center (0.5016).
        /// </summary>
        private const float tallyOvalY = 0.4451389f;
        private const float tallyOvalOffScreenX = 1.1242187f;
        private const float tallyOvalOnScreenX = 0.5015625f;
        private const float tallyOvalMoveDuration = 1000f;
        /// <summary>
        /// Reel plate size and center, cached in InitPreAssetVariables. The paychart rect, the pay
        /// glass textures, the transition tilemap, the overlay clip rect and the help buttons are
        /// all placed from these values.
        /// </summary>
        private float reelplateWidth;
        private float reelplateHeight;
        private PhantomPoint reelplateCoord;

        protected PhantomSprite m_pCreditsWonValueTextSprite;
        protected PhantomTileMap m_pSymbolBaseWildAnimationsTilemap;
        protected PhantomTileMap m_pSymbolBaseScatterAnimationsTilemap;
        protected PhantomTileMap m_pSymbolHotWildAnimationsTilemap;
        protected PhantomTileMap m_pSymbolHotScatterAnimationsTilemap;
        protected PhantomTileMap m_pSymbolFsWildAnimationsTilemap;
        protected PhantomTileMap m_pSymbolFsScatterAnimationsTilemap;
        protected PhantomTileMap m_pFSSymbolAnimationsTilemap;
        protected PhantomTileMap m_pBonusStartButtonTilemap;
        protected AnimatingTileMap m_pBonusStartButtonAnimTilemap;
        protected PhantomSprite m_pFsTransitionTileMapSprite;
        protected PhantomSprite m_p10FsAwardedSprite;
        protected PhantomTileMap m_pFsTransitionTileMap;
        protected PhantomTileMap m_pLightningTransitionTopTileMap;
        protected PhantomTileMap m_pLightningTransitionCenterTileMap;
        protected PhantomTileMap m_pLightningTransitionBottomTileMap;
        protected PhantomTexture m_pStartButtonTexture;
        protected PhantomSprite m_pStartButtonSprite;
        protected PhantomTexture m_pTallyCenterOvalTexture;
        protected PhantomSprite m_pTallyOvalSprite;
        protected PhantomTexture m_pTallyTextTexture;
        protected PhantomSprite m_pTallyCreditsWonLabelSprite;
        protected PhantomTexture m_pTallyTopAndBottomTexture;
        protected PhantomSprite m_pTallyTopSprite;
        protected PhantomSprite m_pTallyBottomSprite;

        /// <summary>
        /// Four-state textures for the paychart help buttons. InitPhantomTextures fills indices 0
        /// to 3, and InitButtons passes them in that order to each PhantomButton.
        /// </summary>
        protected PhantomTexture[] prevButtonTextures = new PhantomTexture[5];
        protected PhantomTexture[] exitButtonTextures = new PhantomTexture[5];
        protected PhantomTexture[] nextButtonTextures = new PhantomTexture[5];
        protected Texture2D textureHelpButtonsAtlas;
        protected PhantomButton prevButton;
        protected PhantomButton exitButton;
        protected PhantomButton nextButton;
        protected PhantomFont winFSMeterSmallFont;
        protected PhantomFont winFSMeterMediumFont;
        protected PhantomFont winFSMeterLargeFont;

        protected PhantomTexture p10FsAwarded_Texture;
        protected PhantomSprite m_pFreeSpinsRemainTextSprite;
        protected PhantomSample baseToBonusTransitionPhantomSample;
        protected PhantomSample freeSpinTallySample;
        protected PhantomSample mysteryRevealPhantomSample;
        protected PhantomSample m_pBonusTally;
        protected PhantomSample wildAnimationv2Sample;

        protected Texture2D textureSymbolsRegularSize000;
        protected Texture2D textureSymbolsRegularSize001;
        protected Texture2D textureSymbolsRegularSize002;
        protected Texture2D texturePurpleStaticSymbolsAndSillhoetteAnim000;
        protected Texture2D texturePurpleStaticSymbolsAndSillhoetteAnim001;
        protected Texture2D HeartFeatureBothSets001Texture2D;
        protected Texture2D HeartFeature002LogoAnimationBothSets001Texture2D;
        protected Texture2D LogoAnimationBothSets002Texture2D;
        protected Texture2D PurpleHeartAnim001PurpleLogoAnim001Texture2D;
        protected Texture2D PurpleLogoAnim002Texture2D;
        protected Texture2D textureCenterOval;
        protected Texture2D textureTopAndBottom;
        protected Texture2D textureTextOverlay;
        protected Texture2D textureTransition000;
        protected Texture2D textureTransition001;
        protected Texture2D texture10FsAwarded;
        protected Texture2D font5x4DynamicCreditsL;
        protected Texture2D font5x4DynamicCreditsM;
        protected Texture2D font5x4DynamicCreditsS;
        protected Texture2D pressToStartBonusButton000;
        protected Texture2D pressToStartBonusButton001;
        protected Texture2D reelplate_FreeSpins;

        /// <summary>
        /// Both bundles are kept as fields after loading so FlushAllTextures can flush them later.
        /// </summary>
        private PhantomAssetBundle bundle1;

        private PhantomAssetBundle bundle2;

        /// <summary>
        /// True while pSprite_ButtonDummy has no pending actions. UpdateGame refreshes it every
        /// frame, and DoShowPreviousPaychart needs it to be true.
        /// </summary>
        protected bool bJustClickedMenuButton;
        protected PhantomSprite pSprite_ButtonDummy;
        /// <summary>
        /// Set by a free-spin retrigger and consumed by UpdateGame, which fades the free-spin music
        /// back in once the retrigger sprite finishes.
        /// </summary>
        protected bool bShouldContinueFreeSpinMusic;

        /// <summary>
        /// One reveal tilemap per symbol set, chosen by GetCurrentSymbolSet. The sprite grid is
        /// indexed [set, reel 0–4, row 0–3], and row k sits on slot row k + 1.
        /// </summary>
        protected PhantomTileMap[] m_pRevealMysteryAnimationsTilemap = new PhantomTileMap[3];
        protected PhantomSprite[,,] m_pRevealMysteryAnimSprite = new PhantomSprite[3, 5, 4];

        public HeartsOfVeniceSlotGame()
            : base()
        {
        }

        /// <summary>
        /// Game math the concrete model has to provide: the base and free-spin reel strips, the pay
        /// table, and the symbol that replaces clump hearts in a mystery reveal.
        /// </summary>
        public abstract class HeartsOfVeniceMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);

            public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);

            public abstract void InitSymbolPays(int[,] symbolPays);

            /// <summary>
            /// Returns one symbol id. InitBonus writes that id into every revealed cell of the
            /// spin, so all mystery cells turn into the same symbol.
            /// </summary>
            public abstract int GetReplacementSymbol(bool bDoingFreeSpins);
        }

        /// <summary>
        /// Stats label for a bonus unique id. Only id 0, the free-spin bonus queued in
        /// AddPrePayBonusRoundsToQueue, has a name; every other id gives an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    return "Free Spins";
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the game after the base Init. Pays come before reels, and reel probabilities come
        /// before SetSavedReels, so the saved reels are taken from base strips that are already
        /// loaded. InitBonusCoords is empty in this class.
        /// </summary>
        public override void Init()
        {
            base.Init();

            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
            InitBonusCoords();
        }

        /// <summary>
        /// Stores the revision keyword string and logs it at TRIVIAL level through GetLastRevInfo.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: HeartsOfVeniceSlotGame.cs 19174 2013-10-22 23:07:43Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Decides whether a repeat-bet spin may start. Free spins need no credits but must belong
        /// to the active free-spin task; tournament play skips the credit check; normal play is
        /// blocked while any bonus is current or queued and needs enough credits for the full cost.
        /// </summary>
        public override bool OkToFireRepeatBet()
        {
            // Lines are charged in pairs. For example, 3 per line on 40 lines costs 3 × 20 = 60,
            // and in hot-hot mode 3 × 15 = 45 is added for a total of 105.
            var costOfBet = m_iBetPerLine * (m_iPaylinesBetCount / 2);

            if (bHotHotModeActive)
            {
                costOfBet += m_iBetPerLine * 15;
            }

            if (m_bDoingFreeSpins)
            {
                // A non-empty bonus stack whose top task is anything other than FREE_SPINS means
                // another feature is playing inside the free-spin round, so no spin may fire yet.
                if (m_CurrentBonusStack.Size() > 0 && m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS)
                {
                    return false;
                }

                return FreeSpinsRemain() && m_eGameState == GameStates.PLACING_BETS;
            }
            else if (m_bTournamentMode)
            {
                return m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && IsCountupAndSpinCompleted();
            }
            else
            {
                if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                {
                    return false;
                }

                return m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && m_iCredits >= costOfBet && IsCountupAndSpinCompleted();
            }
        }

        /// <summary>
        /// Like OkToFireRepeatBet, but priced at the maximum per-line bet on all paylines. It is
        /// refused outright during free spins or while any bonus is current or queued.
        /// </summary>
        public override bool OkToFireMaxBet()
        {
            // For example, a max of 5 per line on 50 lines costs 5 × 25 = 125, or 125 + 75 = 200
            // in hot-hot mode.
            var costOfBet = GetMaxBetPerLine() * (m_iNumberOfPaylines / 2);

            if (bHotHotModeActive)
            {
                // add cost of HHSR bet
                costOfBet += GetMaxBetPerLine() * 15;
            }

            if (m_bDoingFreeSpins || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
            {
                return false;
            }

            if (m_bTournamentMode)
            {
                return IsCountupAndSpinCompleted();
            }
            else
            {
                return m_iCredits >= costOfBet && IsCountupAndSpinCompleted();
            }
        }

        /// <summary>
        /// Starts a spin. During free spins it only spends one free spin and counts it in the
        /// stats. Otherwise it charges the bet (except in tournament mode), then clears state and
        /// spins all reels.
        /// </summary>
        public override void DoPlayRepeatBet()
        {
            m_eGameState = GameStates.SPINNING_REELS;

            if (m_bDoingFreeSpins)
            {
                --m_iNumberOfFreeSpins;
                ++m_iStatsFreeSpinCount;
            }
            else
            {
                if (m_bTournamentMode)
                {
                    // these two values always get stuffed to max for tournament mode
                    m_iPaylinesBetCount = m_iNumberOfPaylines;
                    m_iBetPerLine = GetMaxBetPerLine();
                }

                UpdatePlacingBetsState();

                // Integer halving is exact because the line count moves in steps of 2 from 2 to
                // 50, so 50 lines at 2 per line charge 25 × 2 = 50.
                var costOfBet = m_iPaylinesBetCount / 2 * m_iBetPerLine;

                if (!m_bTournamentMode)
                {
                    m_iCredits -= costOfBet;

                    if (bHotHotModeActive)
                    {
                        // Extra charge for the hot-hot mode, the same 15 × bet-per-line that
                        // OkToFireRepeatBet and the bet meter include.
                        m_iCredits -= 15 * m_iBetPerLine;
                    }
                }
            }

            PreSpinCleanUp();
            SetAllReelsToSpin();
            // Puts the case button into its repeat-bet state until a bet change sets it back to
            // IDLE.
            m_iMaxRepeatPlayState = MaxRepeatPlayStates.SPIN_DOWN;
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            // Compares the total of lines × per-line bet with the maximum total, e.g. 50 lines ×
            // max per-line. The max-bet sample plays only when they match outside free spins.
            if (m_iPaylinesBetCount * m_iBetPerLine == m_iNumberOfPaylines * GetMaxBetPerLine() && !m_bDoingFreeSpins)
            {
                m_pSampleMaxBet.Play();
            }
        }

        /// <summary>
        /// Picks the index into linemechSamples for a per-line bet change. It must be called before
        /// the bet changes, because it reads the current bet. For an increase the index is the old
        /// bet mod 5 (1–4 give themselves, 5 gives 0). For a decrease it is (old bet + 3) mod 5
        /// (5→3, 4→2, 3→1, 2→0, 1→4). Both equal new bet − 1 when the bet steps by one within 1 to
        /// 5 and wraps. Bets outside 1 to 5 give 0.
        /// </summary>
        public int GetBetPerLineSampleToPlay(bool bUsingBetOneCredit)
        {
            int betAmount = 0;

            if (bUsingBetOneCredit)
            {
                if (m_iBetPerLine == 1)
                {
                    betAmount = 1;
                }
                else if (m_iBetPerLine == 2)
                {
                    betAmount = 2;
                }
                else if (m_iBetPerLine == 3)
                {
                    betAmount = 3;
                }
                else if (m_iBetPerLine == 4)
                {
                    betAmount = 4;
                }
                else if (m_iBetPerLine == 5)
                {
                    betAmount = 0;
                }
            }
            else
            {
                if (m_iBetPerLine == 5)
                {
                    betAmount = 3;
                }
                else if (m_iBetPerLine == 4)
                {
                    betAmount = 2;
                }
                else if (m_iBetPerLine == 3)
                {
                    betAmount = 1;
                }
                else if (m_iBetPerLine == 2)
                {
                    betAmount = 0;
                }
                else if (m_iBetPerLine == 1)
                {
                    betAmount = 4;
                }
            }

            return betAmount;
        }

        /// <summary>
        /// Raises the per-line bet one step. The sample index is computed first, from the bet
        /// before GetNextBetPerLineAmount replaces it.
        /// </summary>
        public override void DoBetOneCredit()
        {
            int iBetAmountToPlay = GetBetPerLineSampleToPlay(true);

            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iBetPerLine = GetNextBetPerLineAmount();
            // Clearing symbol animations and setting the play button back to IDLE stops a finished
            // spin's wins from showing under the new bet.
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = MaxRepeatPlayStates.IDLE;

            // The bet-change sample plays only when the shared config flag allows it, though the
            // bet itself always changes.
            if (FiveReelSlotGame.CONFIG_playBetChangeSamples)
            {
                m_pBetPerLineSound = linemechSamples[iBetAmountToPlay];
                m_pBetPerLineSound.Play();
            }

        }

        /// <summary>
        /// Mirror of DoBetOneCredit. The decrease mapping of GetBetPerLineSampleToPlay is read
        /// before GetPreviousBetPerLineAmount lowers the bet.
        /// </summary>
        public override void DoBetOneLessCredit()
        {
            int iBetAmountToPlay = GetBetPerLineSampleToPlay(false);

            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iBetPerLine = GetPreviousBetPerLineAmount();

            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = MaxRepeatPlayStates.IDLE;

            if (FiveReelSlotGame.CONFIG_playBetChangeSamples)
            {
                m_pBetPerLineSound = linemechSamples[iBetAmountToPlay];
                m_pBetPerLineSound.Play();
            }

        }

        /// <summary>
        /// Adds one pair of lines and wraps from above the maximum back to 2, so 48 → 50 and 50 →
        /// 52 → 2.
        /// </summary>
        public override void DoBetOnePayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iPaylinesBetCount += 2;

            if (m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = 2;
            }

            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;

            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = MaxRepeatPlayStates.IDLE;

            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }

            // One sample per line pair: (count − 1) / 2 gives index 0 for 2 lines and 24 for 50
            // lines, so lineSamples needs at least 25 entries.
            m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
            m_pLineBetSound.Play();

            // Any line change outside free spins runs ToggleHotHotMode while the mode is active.
            // CheckForMaxBetHHSRActivation then has the last word on the mode.
            if (bHotHotModeActive && !m_bDoingFreeSpins)
            {
                ToggleHotHotMode();
            }

            CheckForMaxBetHHSRActivation();
        }

        /// <summary>
        /// Removes one pair of lines and wraps below 1 to the maximum, so 2 → 0 → 50.
        /// </summary>
        public override void DoBetOneLessPayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iPaylinesBetCount -= 2;

            if (m_iPaylinesBetCount < 1)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }

            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;

            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = MaxRepeatPlayStates.IDLE;

            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }

            m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
            m_pLineBetSound.Play();

            if (bHotHotModeActive && !m_bDoingFreeSpins)
            {
                ToggleHotHotMode();
            }

            CheckForMaxBetHHSRActivation();
        }

        /// <summary>
        /// Jumps to a preset line count at the default per-line bet, chosen from the current
        /// bet-per-line × line count (not halved). Below 5 gives 2 lines, then under 50 gives 10,
        /// under 100 gives 20, under 150 gives 30, under 200 gives 40 and under 250 gives 50; 250
        /// or more leaves the bet as it is. For example, 2 per line on 30 lines gives 60, which
        /// picks 20 lines.
        /// </summary>
        public override void HandleIncreaseBetButton(ButtonEvent e)
        {
            long costOfBet = m_iBetPerLine * m_iPaylinesBetCount;

            if (costOfBet < 5)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 2;
            }
            else if (costOfBet < 50)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 10;
            }
            else if (costOfBet < 100)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20;
            }
            else if (costOfBet < 150)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30;
            }
            else if (costOfBet < 200)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40;
            }
            else if (costOfBet < 250)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50;

            }

            // Keeps the preset within the game's paylines, since the largest preset equals the 50
            // lines set in InitPreAssetVariables.
            if (m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }

            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }

            m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
            m_pLineBetSound.Play();

            m_iMaxRepeatPlayState = MaxRepeatPlayStates.IDLE;

            // The hot-hot mode runs only with all 50 lines, so going below 50 outside free spins
            // toggles it.
            if (m_iPaylinesBetCount < 50 && bHotHotModeActive && !m_bDoingFreeSpins)
            {
                ToggleHotHotMode();
            }
        }

        /// <summary>
        /// Reverse of HandleIncreaseBetButton. Above 250 gives 50 lines, then above 200 gives 40,
        /// above 150 gives 30, above 100 gives 20, above 50 gives 10 and above 5 gives 2, all at
        /// the default per-line bet. A product of 5 or less leaves the bet as it is. For example, 1
        /// per line on 50 lines gives 50, which is above 5 but not above 50, so it picks 2 lines.
        /// </summary>
        public override void HandleDecreaseBetButton(ButtonEvent e)
        {
            long costOfBet = m_iBetPerLine * m_iPaylinesBetCount;

            if (costOfBet > 250)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50;
            }
            else if (costOfBet > 200)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40;
            }
            else if (costOfBet > 150)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30;
            }
            else if (costOfBet > 100)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20;
            }
            else if (costOfBet > 50)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 10;
            }
            else if (costOfBet > 5)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 2;

            }

            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }

            m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
            m_pLineBetSound.Play();

            m_iMaxRepeatPlayState = MaxRepeatPlayStates.IDLE;

            if (m_iPaylinesBetCount < 50 && bHotHotModeActive && !m_bDoingFreeSpins)
            {
                ToggleHotHotMode();
            }
        }


        /// <summary>
        /// Turns three or more lovers symbols anywhere on the reels into a scatter entry in the
        /// winning lines. The entry pays nothing itself; it only highlights the cells and shows a
        /// message.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo scatterWin = new WinningLineInfo();
            // Counts through GetFreeSpinSymbol, so in free spins the free-spin lovers id 25 is
            // counted instead of 24.
            int numScatters = this.GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol());

            if (numScatters >= 3)
            {
                scatterWin.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                // Index −1 marks the entry as belonging to no payline, and creditsWon 0 keeps it
                // out of the payout total.
                scatterWin.paylineIndex = -1;
                scatterWin.creditsWon = 0;
                scatterWin.winningSymbolCount = numScatters;

                scatterWin.ClearWinningSymbols();
                scatterWin.AddWinningSymbol(GetFreeSpinSymbol());

                for (int i = 0; i < m_iNumberOfReels; ++i)
                {
                    // Visible rows are numbered from 1 to the row count, so row 0 (and anything
                    // past the count) is a buffer cell outside the window and is never
                    // highlighted.
                    for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); ++j)
                    {
                        if (GetSymbolImageIndex(i, j) == GetFreeSpinSymbol())
                        {
                            scatterWin.AddSymbolOfInterest(i, j);
                        }

                    }

                }

                if (m_bDoingFreeSpins)
                {
                    scatterWin.text = "Retrigger 10 Free Spins";
                }
                else
                {
                    scatterWin.text = "Good Luck!";
                }

                this.AddWinningLine(scatterWin);
            }
        }

        /// <summary>
        /// Sets game constants before any asset exists: 50 paylines bought 2 at a time, 4 paychart
        /// pages, a feature bet of 15 (the same 15 the cost formulas use) and a default bet of all
        /// 50 lines.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            m_eSubGameState = SLOTGAME_INITIAL_STATE;

            animatingSymbolCount = GAME_SYMBOL_COUNT;
            m_iNumberOfPaylines = 50;
            m_iNumberOfPaycharts = 4;

            m_iLinesPerBet = 2;
            m_iFeatureBet = 15;
            m_iPaylinesBetCount = 50;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;

            m_iNumberOfSmallPaySounds = NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = NUMBER_OF_COUNTER_LOOPS;

            // The bound SYMBOL_FS_B1_BRIDGE is 17 here, so the first 17 denomination draw rects
            // are raised by 0.03 of the screen height.
            for (int i = 0; i < SYMBOL_FS_B1_BRIDGE; ++i)
            {
                denomDrawRects[i].y -= 0.03f;
            }

            reelplateCoord = new PhantomPoint(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);
            reelplateWidth = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            reelplateHeight = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            // The paychart covers the reel plate exactly, centered on the reel plate midpoint.
            paychartDrawRect = PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, reelplateCoord.y, reelplateWidth, reelplateHeight);

            // Starts with the hot-hot mode and respins cleared. InitPostAssetVariables later runs
            // the toggle once the symbol tilemaps exist.
            bHotHotModeActive = false;
            bDoingHotHotRespin = false;
            m_iNumberRespinsToDo = 0;
        }

        /// <summary>
        /// Hides the free-spin transition overlay at every spin reset so it cannot linger over a
        /// new spin.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            m_pFsTransitionTileMapSprite.SetFadeLevel(0.0f);
        }

        public override void InitBonusCoords()
        {
        }

        /// <summary>
        /// Sets the rank of each paying picture symbol, best first. The bridge (3) ranks above the
        /// lamp (4), which ranks above the statue (5). Free-spin ids get the same ranks as their
        /// base twins. Ranks of wild, clump, horse and rose are left as the base call set them.
        /// Finally the math model fills the pay table.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[SYMBOL_A1_GIRL] = 0;
            iSymbolRank[SYMBOL_A2_GONDOLIER] = 1;
            iSymbolRank[SYMBOL_A3_GONDOLA] = 2;
            iSymbolRank[SYMBOL_B1_BRIDGE] = 3;
            iSymbolRank[SYMBOL_C1_LAMP] = 4;
            iSymbolRank[SYMBOL_B2_STATUE] = 5;
            iSymbolRank[SYMBOL_C2_HAT] = 6;
            iSymbolRank[SYMBOL_C3_POLES] = 7;

            iSymbolRank[SYMBOL_FS_A1_GIRL] = 0;
            iSymbolRank[SYMBOL_FS_A2_GONDOLIER] = 1;
            iSymbolRank[SYMBOL_FS_A3_GONDOLA] = 2;
            iSymbolRank[SYMBOL_FS_B1_BRIDGE] = 3;
            iSymbolRank[SYMBOL_FS_C1_LAMP] = 4;
            iSymbolRank[SYMBOL_FS_B2_STATUE] = 5;
            iSymbolRank[SYMBOL_FS_C2_HAT] = 6;
            iSymbolRank[SYMBOL_FS_C3_POLES] = 7;
            mathModel.InitSymbolPays(this.symbolPays);
        }

        /// <summary>
        /// Adds InitAssetBundles to the init coroutine queue after whatever the base class queues.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Loads the two bundles one after the other. Each wait yields once per frame until the
        /// bundle reports ReadyForLoad. Every asset is loaded from a bundle before its Unload call,
        /// since nothing reads the bundle after that. EndInitCoroutine tells the queue that this
        /// step has finished, so it has to stay the last statement.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            //Creation of the AssetBundles! 
            bundle1 = new PhantomAssetBundle();
            bundle1.Init("HeartsOfVenice1.unity3d", HeartsOfVeniceBundleVersion1, string.Empty);
            while (!bundle1.ReadyForLoad())
            {
                yield return null;
            }

            texturePurpleStaticSymbolsAndSillhoetteAnim000 = bundle1.Load<Texture2D>("PurpleStaticSymbolsAndSillhouetteAnim.000");
            texturePurpleStaticSymbolsAndSillhoetteAnim001 = bundle1.Load<Texture2D>("PurpleStaticSymbolsAndSillhouetteAnim.001");
            HeartFeatureBothSets001Texture2D = bundle1.Load<Texture2D>("HeartFeatureBothSetsOptimized.001");
            HeartFeature002LogoAnimationBothSets001Texture2D = bundle1.Load<Texture2D>("HeartFeature.002LogoAnimationBothSets.001");
            LogoAnimationBothSets002Texture2D = bundle1.Load<Texture2D>("LogoAnimationBothSetsOptimized.002");
            PurpleHeartAnim001PurpleLogoAnim001Texture2D = bundle1.Load<Texture2D>("PurpleHeartAnim.001PurpleLogoAnim.001");
            PurpleLogoAnim002Texture2D = bundle1.Load<Texture2D>("PurpleLogoAnim.002");
            textureSymbolsRegularSize000 = bundle1.Load<Texture2D>("SymbolsRegularSize.000");
            textureSymbolsRegularSize001 = bundle1.Load<Texture2D>("SymbolsRegularSize.001");
            textureSymbolsRegularSize002 = bundle1.Load<Texture2D>("SymbolsRegularSize.002");

            pressToStartBonusButton000 = bundle1.Load<Texture2D>("PressToStartButton.000");
            pressToStartBonusButton001 = bundle1.Load<Texture2D>("PressToStartButton.001");

            textureTransition000 = bundle1.Load<Texture2D>("Transition.000");
            textureTransition001 = bundle1.Load<Texture2D>("Transition.001");
            bundle1.Unload();

            bundle2 = new PhantomAssetBundle();
            bundle2.Init("HeartsOfVenice2.unity3d", HeartsOfVeniceBundleVersion2, string.Empty);
            while (!bundle2.ReadyForLoad())
            {
                yield return null;
            }

            // The win meter fonts come from the base class fields, not from a bundle.
            // InitPhantomFonts builds its glyph maps over these textures.
            font5x4DynamicCreditsL = this.fontWinMeterDynamicFontL;
            font5x4DynamicCreditsM = this.fontWinMeterDynamicFontM;
            font5x4DynamicCreditsS = this.fontWinMeterDynamicFontS;
            freeSpinReelPlateHotHotTexture = bundle2.Load<Texture2D>("Reelplate_FreeSpins_HHSR");

            payglass1Texture = bundle2.Load<Texture2D>("Page1");
            payglass2Texture = bundle2.Load<Texture2D>("Page2");
            payglass3Texture = bundle2.Load<Texture2D>("Page3");
            payglass4Texture = bundle2.Load<Texture2D>("Page4");
            textureHelpButtonsAtlas = bundle2.Load<Texture2D>("HelpButtonsAtlus");
            texture10FsAwarded = bundle2.Load<Texture2D>("10FSAwarded");

            reelPlateHotHotTexture = bundle2.Load<Texture2D>("Reelplate_Base_HHSR");
            reelPlateTexture = bundle2.Load<Texture2D>("Reelplate_Base");
            reelplate_FreeSpins = bundle2.Load<Texture2D>("Reelplate_FreeSpins");

            textureCenterOval = bundle2.Load<Texture2D>("Center_Oval");
            textureTextOverlay = bundle2.Load<Texture2D>("TextOverlay");
            textureTopAndBottom = bundle2.Load<Texture2D>("Top_And_Bottom");

            baseToBonusTransitionPhantomSample = new PhantomSample();
            baseToBonusTransitionPhantomSample.LoadSound(bundle2, "BaseToBonusTransition");

            mysteryRevealPhantomSample = new PhantomSample();
            mysteryRevealPhantomSample.LoadSound(bundle2, "MysteryReveal");

            m_pBonusTally = new PhantomSample();
            // The extra argument of 1 is passed to LoadSound only for the tally and the free-spin
            // intro, music and tally samples.
            m_pBonusTally.LoadSound(bundle2, "Bonus_Tallyv2", 1);

            wildAnimationv2Sample = new PhantomSample();
            wildAnimationv2Sample.LoadSound(bundle2, "Wild_Animationv2");

            freeSpinTallySample = new PhantomSample();
            freeSpinTallySample.LoadSound(bundle2, "FreeSpinTally", 1);

            // freeSpinIntroSample and freeSpinMusicSample are not created here, so the base class
            // must have created them before this coroutine reaches these lines.
            freeSpinIntroSample.LoadSound(bundle2, "FreeSpinIntro", 1);
            freeSpinMusicSample.LoadSound(bundle2, "FreeSpinMusic", 1);

            // The free-spin music is also published through the base field that UpdateGame fades
            // in after a retrigger.
            m_pSampleFreeSpinMusic = freeSpinMusicSample;

            bundle2.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Wraps the loaded textures for drawing. Sizes are screen fractions equal to pixels over
        /// 1280×720; for example, the tally oval at 0.4 × 0.35555556 is 512 × 256 pixels.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            freeSpinReelPlateDrawable = new PhantomTexture(this.reelplate_FreeSpins, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

            // Each pay page uses only the top-left 0.9375 × 0.5859375 region of its texture and
            // stretches it to the reel plate size.
            payglass1Drawable = new PhantomTexture(payglass1Texture, reelplateWidth, reelplateHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            payglass2Drawable = new PhantomTexture(payglass2Texture, reelplateWidth, reelplateHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            payglass3Drawable = new PhantomTexture(payglass3Texture, reelplateWidth, reelplateHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            payglass4Drawable = new PhantomTexture(payglass4Texture, reelplateWidth, reelplateHeight, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));

            // Each help button has four states cut from one atlas by fractional source rects. The
            // second state is slightly wider (0.0765625 instead of 0.0734375).
            exitButtonTextures[0] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.37109375f, 0.44140625f, 0.3671875f, 0.087890625f));
            exitButtonTextures[1] = new PhantomTexture(textureHelpButtonsAtlas, 0.0765625f, 0.0625f, new PhantomRect(0.00390625f, 0.08984375f, 0.3828125f, 0.087890625f));
            exitButtonTextures[2] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.00390625f, 0.44140625f, 0.3671875f, 0.087890625f));
            exitButtonTextures[3] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.37109375f, 0.35351562f, 0.3671875f, 0.087890625f));
            nextButtonTextures[0] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.00390625f, 0.35351562f, 0.3671875f, 0.087890625f));
            nextButtonTextures[1] = new PhantomTexture(textureHelpButtonsAtlas, 0.0765625f, 0.0625f, new PhantomRect(0.38671875f, 0.001953125f, 0.3828125f, 0.087890625f));
            nextButtonTextures[2] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.37109375f, 0.265625f, 0.3671875f, 0.087890625f));
            nextButtonTextures[3] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.00390625f, 0.265625f, 0.3671875f, 0.087890625f));
            prevButtonTextures[0] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.37109375f, 0.17773438f, 0.3671875f, 0.087890625f));
            prevButtonTextures[1] = new PhantomTexture(textureHelpButtonsAtlas, 0.0765625f, 0.0625f, new PhantomRect(0.00390625f, 0.001953125f, 0.3828125f, 0.087890625f));
            prevButtonTextures[2] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.00390625f, 0.17773438f, 0.3671875f, 0.087890625f));
            prevButtonTextures[3] = new PhantomTexture(textureHelpButtonsAtlas, 0.0734375f, 0.0625f, new PhantomRect(0.38671875f, 0.08984375f, 0.3671875f, 0.087890625f));

            m_pTallyCenterOvalTexture = new PhantomTexture(textureCenterOval, 0.4f, 0.35555556f);
            m_pTallyTextTexture = new PhantomTexture(textureTextOverlay, 0.2f, 0.17777778f);
            m_pTallyTopAndBottomTexture = new PhantomTexture(textureTopAndBottom, 0.8f, 0.35555556f);
            p10FsAwarded_Texture = new PhantomTexture(texture10FsAwarded, 0.8f, 0.35555556f);
        }

        /// <summary>
        /// Builds every tilemap from the loaded textures. The constructor takes a texture, a draw
        /// size in screen fractions, a tile size in pixels, columns, rows and the texture size.
        /// AddTexture appends more tiles from a second sheet, and ResetTexture gives one tile an
        /// explicit source rect plus two screen-fraction points, with the last argument picking
        /// sheet 0 or 1.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            // Two sheets of 2 × 10 tiles give 40 frames, matching the 0 to 39 range the
            // start-button animation plays in InitAnimatingTileMaps.
            m_pBonusStartButtonTilemap = new PhantomTileMap(pressToStartBonusButton000, 0.36875f, 0.1375f, 470f, 99f, 2, 10, 0, 1024f, 1024f);
            m_pBonusStartButtonTilemap.AddTexture(pressToStartBonusButton001, 2, 10, 1024f, 1024f);

            // Two sheets of 4 × 4 tiles give 32 frames (0–31), the range InitBonus plays for the
            // free-spin intro. Each frame is drawn at reel plate size.
            m_pFsTransitionTileMap = new PhantomTileMap(textureTransition000, reelplateWidth, reelplateHeight, 256f, 256f, 4, 4, 0, 1024.0f, 1024.0f);
            m_pFsTransitionTileMap.AddTexture(textureTransition001, 4, 4, 1024.0f, 1024.0f);

            // Still symbols are 142 × 120 pixels, drawn at 0.1109375 × 0.16666667 = 142/1280 ×
            // 120/720. Each static sheet's grid must hold the highest still index used in
            // InitAnimatingTileMaps, e.g. 7 × 2 = 14 tiles for the base set, whose highest index
            // is 12.
            m_pStaticSymbolTilemap = new PhantomTileMap(texturePurpleStaticSymbolsAndSillhoetteAnim000, 0.11093750f, 0.16666667f, 142f, 120f, 7, 2, 1, 1024, 1024);
            m_pStaticFSSymbolTilemap = new PhantomTileMap(textureSymbolsRegularSize001, 0.11093750f, 0.16666667f, 142f, 120f, 7, 3, 1, 1024, 1024);
            m_pStaticHHSymbolTilemap = new PhantomTileMap(textureSymbolsRegularSize000, 0.11093750f, 0.16666667f, 142f, 120f, 7, 2, 1, 1024, 1024);

            // Base wild animation frames 0 to 37 are placed one by one; frames up to 16 come from
            // the first sheet and 17 to 37 from the added sheet. animatingSymbols[0] plays exactly
            // this 0–37 range.
            m_pSymbolBaseWildAnimationsTilemap = new PhantomTileMap(PurpleHeartAnim001PurpleLogoAnim001Texture2D, 0.15625f, 0.23611111f, 200f, 170f, 5, 5, 1, 1024, 1024);
            m_pSymbolBaseWildAnimationsTilemap.AddTexture(PurpleLogoAnim002Texture2D, 5, 3, 1024, 1024);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(0, new PhantomRect(0.5156250f, 0.344726600f, 0.139648400f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(1, new PhantomRect(0.3671875f, 0.703125f, 0.13964844f, 0.11816406f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(2, new PhantomRect(0.373046880f, 0.583984400f, 0.13964844f, 0.11816406f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(3, new PhantomRect(0.375f, 0.344726600f, 0.13964844f, 0.11816406f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(4, new PhantomRect(0.2324218750f, 0.5742187500f, 0.13964844f, 0.11816406f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(5, new PhantomRect(0.8574219f, 0.3203125f, 0.13964844f, 0.11816406f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(6, new PhantomRect(0.37304688f, 0.46386719f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(7, new PhantomRect(0.2265625f, 0.69335938f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(8, new PhantomRect(0.23242188f, 0.454101560f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(9, new PhantomRect(0.85742190f, 0.20019531f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(10, new PhantomRect(0.65917970f, 0.817382800f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(11, new PhantomRect(0.796875f, 0.43945312f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(12, new PhantomRect(0.6542969f, 0.578125f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(13, new PhantomRect(0.65625f, 0.33886719f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(14, new PhantomRect(0.51855470f, 0.8222656250f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(15, new PhantomRect(0.51367190f, 0.463867200f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(16, new PhantomRect(0.37792970f, 0.8222656250f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(17, new PhantomRect(0.58789062f, 0.16992188f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(18, new PhantomRect(0.0009765625f, 0.16992188f, 0.1640625f, 0.13378906f), new PhantomPoint(0.0109375f, 0.030555556f), new PhantomPoint(0.13125f, 0.19027779f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(19, new PhantomRect(0.78808594f, 0.0009765625f, 0.1953125f, 0.15429688f), new PhantomPoint(0.0015625f, 0.019444445f), new PhantomPoint(0.15625f, 0.21944444f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(20, new PhantomRect(0.5917969f, 0.0009765625f, 0.1953125f, 0.16796875f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.15625f, 0.23888889f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(21, new PhantomRect(0.78808594f, 0.15625f, 0.17871094f, 0.16796875f), new PhantomPoint(0.01484375f, 0f), new PhantomPoint(0.14296874f, 0.23888889f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(22, new PhantomRect(0.3955078f, 0.0009765625f, 0.1953125f, 0.16796875f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.15625f, 0.23888889f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(23, new PhantomRect(0.19824219f, 0.0009765625f, 0.19628906f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.15703125f, 0.23888889f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(24, new PhantomRect(0.0009765625f, 0.0009765625f, 0.19628906f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.15703125f, 0.23888889f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(25, new PhantomRect(0.0009765625f, 0.32519531f, 0.16601562f, 0.14257812f), new PhantomPoint(0.02265625f, 0f), new PhantomPoint(0.1328125f, 0.20277777f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(26, new PhantomRect(0.44726562f, 0.16992188f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(27, new PhantomRect(0.30664062f, 0.16992188f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(28, new PhantomRect(0.16601562f, 0.16992188f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(29, new PhantomRect(0.14160156f, 0.8261719f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(30, new PhantomRect(0.14160156f, 0.70703125f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(31, new PhantomRect(0.14160156f, 0.5878906f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(32, new PhantomRect(0.16796875f, 0.32519531f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(33, new PhantomRect(0.14160156f, 0.46875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(34, new PhantomRect(0.0009765625f, 0.8261719f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(35, new PhantomRect(0.0009765625f, 0.70703125f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(36, new PhantomRect(0.0009765625f, 0.5878906f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolBaseWildAnimationsTilemap.ResetTexture(37, new PhantomRect(0.0009765625f, 0.46875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);

            // The free-spin wild sheet only defines tiles 12 to 46, which is the range
            // animatingSymbols[12] plays.
            m_pSymbolFsWildAnimationsTilemap = new PhantomTileMap(LogoAnimationBothSets002Texture2D, 0.15625f, 0.23611111f, 200f, 170f, 5, 5, 1, 1024, 1024);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(12, new PhantomRect(0.73339844f, 0.5683594f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(13, new PhantomRect(0.59277344f, 0.52734375f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(14, new PhantomRect(0.74316406f, 0.44921875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(15, new PhantomRect(0.6025391f, 0.40820312f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(16, new PhantomRect(0.74316406f, 0.33007812f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(17, new PhantomRect(0.6025391f, 0.28906250f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(18, new PhantomRect(0.6152344f, 0.16992188f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(19, new PhantomRect(0.47460938f, 0.16992188f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(20, new PhantomRect(0.46191406f, 0.33007812f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(21, new PhantomRect(0.4521484f, 0.44921875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(22, new PhantomRect(0.44726562f, 0.5683594f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(23, new PhantomRect(0.42578125f, 0.8564453f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(24, new PhantomRect(0.42578125f, 0.7373047f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(25, new PhantomRect(0.33398438f, 0.16992188f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(26, new PhantomRect(0.32128906f, 0.33007812f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(27, new PhantomRect(0.31152344f, 0.44921875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(28, new PhantomRect(0.30664062f, 0.61816406f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(29, new PhantomRect(0.28515625f, 0.8808594f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(30, new PhantomRect(0.28515625f, 0.76171875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(31, new PhantomRect(0.19335938f, 0.16992188f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(32, new PhantomRect(0.0009765625f, 0.77734375f, 0.14257812f, 0.118164060f), new PhantomPoint(0.0203125f, 0.034722224f), new PhantomPoint(0.1140625f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(33, new PhantomRect(0.0009765625f, 0.6425781f, 0.1640625f, 0.13378906f), new PhantomPoint(0.0109375f, 0.030555556f), new PhantomPoint(0.13125f, 0.19027779f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(34, new PhantomRect(0.0009765625f, 0.16992188f, 0.19140625f, 0.15234375f), new PhantomPoint(0.0015625f, 0.022222223f), new PhantomPoint(0.153125f, 0.21666667f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(35, new PhantomRect(0.7890625f, 0.16308594f, 0.19433594f, 0.16601562f), new PhantomPoint(0.00234375f, 0.0027777778f), new PhantomPoint(0.15546875f, 0.2361111f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(36, new PhantomRect(0.7890625f, 0.0009765625f, 0.1953125f, 0.16113281f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.15625f, 0.22916667f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(37, new PhantomRect(0.0009765625f, 0.33007812f, 0.17871094f, 0.16796875f), new PhantomPoint(0.01484375f, 0f), new PhantomPoint(0.14296874f, 0.23888889f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(38, new PhantomRect(0.59277344f, 0.0009765625f, 0.1953125f, 0.16796875f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.15625f, 0.23888889f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(39, new PhantomRect(0.3955078f, 0.0009765625f, 0.19628906f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.15703125f, 0.23888889f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(40, new PhantomRect(0.19824219f, 0.0009765625f, 0.19628906f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.15703125f, 0.23888889f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(41, new PhantomRect(0.0009765625f, 0.0009765625f, 0.19628906f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.15703125f, 0.23888889f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(42, new PhantomRect(0.0009765625f, 0.49902344f, 0.16894531f, 0.14257812f), new PhantomPoint(0.02265625f, 0f), new PhantomPoint(0.13515624f, 0.20277777f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(43, new PhantomRect(0.18066406f, 0.33007812f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(44, new PhantomRect(0.17089844f, 0.49902344f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(45, new PhantomRect(0.16601562f, 0.6425781f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolFsWildAnimationsTilemap.ResetTexture(46, new PhantomRect(0.14453125f, 0.77734375f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);

            // Hot-hot wild frames 0 to 47 are defined. Tiles 37 to 47 reuse the source rects of
            // tiles 0 to 10, and ToggleHotHotMode plays 0 to 41.
            m_pSymbolHotWildAnimationsTilemap = new PhantomTileMap(HeartFeature002LogoAnimationBothSets001Texture2D, 0.15625f, 0.23611111f, 200f, 170f, 5, 5, 1, 1024, 1024);
            m_pSymbolHotWildAnimationsTilemap.AddTexture(LogoAnimationBothSets002Texture2D, 5, 3, 1024, 1024);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(0, new PhantomRect(0.8046875f, 0.8359375f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(1, new PhantomRect(0.8046875f, 0.7167969f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(2, new PhantomRect(0.8046875f, 0.59765625f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(3, new PhantomRect(0.6640625f, 0.765625f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(4, new PhantomRect(0.6611328f, 0.16796875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(5, new PhantomRect(0.23242188f, 0.328125f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(6, new PhantomRect(0.8017578f, 0.23828125f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(7, new PhantomRect(0.66015625f, 0.28710938f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(8, new PhantomRect(0.22460938f, 0.44726562f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(9, new PhantomRect(0.8564453f, 0.0009765625f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(10, new PhantomRect(0.6621094f, 0.5263672f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(11, new PhantomRect(0.5234375f, 0.79296875f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(12, new PhantomRect(0.5234375f, 0.67285156f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(13, new PhantomRect(0.5214844f, 0.5527344f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(14, new PhantomRect(0.3828125f, 0.80859375f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(15, new PhantomRect(0.3828125f, 0.68847656f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(16, new PhantomRect(0.38085938f, 0.5683594f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(17, new PhantomRect(0.234375f, 0.20605469f, 0.14941406f, 0.12109375f), new PhantomPoint(0.0171875f, 0.033333335f), new PhantomPoint(0.11953125f, 0.17222223f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(18, new PhantomRect(0.19726562f, 0.78515625f, 0.18457031f, 0.15039062f), new PhantomPoint(0.00234375f, 0.025f), new PhantomPoint(0.14765625f, 0.21388888f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(19, new PhantomRect(0.6611328f, 0.0009765625f, 0.19433594f, 0.16601562f), new PhantomPoint(0.00234375f, 0.0027777778f), new PhantomPoint(0.15546875f, 0.2361111f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(20, new PhantomRect(0.0009765625f, 0.78515625f, 0.1953125f, 0.16503906f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.15625f, 0.23472223f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(21, new PhantomRect(0.0009765625f, 0.61621094f, 0.19335938f, 0.16796875f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.1546875f, 0.23888889f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(22, new PhantomRect(0.4638672f, 0.0009765625f, 0.19628906f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.15703125f, 0.23888889f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(23, new PhantomRect(0.1953125f, 0.61621094f, 0.18457031f, 0.16796875f), new PhantomPoint(0.00078125f, 0f), new PhantomPoint(0.14765625f, 0.23888889f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(24, new PhantomRect(0.4638672f, 0.16992188f, 0.1953125f, 0.14257812f), new PhantomPoint(0.0015625f, 0f), new PhantomPoint(0.15625f, 0.20277777f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(25, new PhantomRect(0.5136719f, 0.31347656f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(26, new PhantomRect(0.36523438f, 0.4482422f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(27, new PhantomRect(0.37304688f, 0.328125f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(28, new PhantomRect(0.80078125f, 0.35839844f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(29, new PhantomRect(0.8027344f, 0.47851562f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(30, new PhantomRect(0.6640625f, 0.6464844f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(31, new PhantomRect(0.5136719f, 0.43359375f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(32, new PhantomRect(0.6542969f, 0.40722656f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(33, new PhantomRect(0.84765625f, 0.6875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(34, new PhantomRect(0.70703125f, 0.765625f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(35, new PhantomRect(0.56640625f, 0.765625f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(36, new PhantomRect(0.5878906f, 0.6464844f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 1);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(37, new PhantomRect(0.8046875f, 0.8359375f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(38, new PhantomRect(0.8046875f, 0.7167969f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(39, new PhantomRect(0.8046875f, 0.59765625f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(40, new PhantomRect(0.6640625f, 0.765625f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(41, new PhantomRect(0.6611328f, 0.16796875f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(42, new PhantomRect(0.23242188f, 0.328125f, 0.13964844f, 0.118164060f), new PhantomPoint(0.02265625f, 0.034722224f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(43, new PhantomRect(0.8017578f, 0.23828125f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(44, new PhantomRect(0.66015625f, 0.28710938f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(45, new PhantomRect(0.22460938f, 0.44726562f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(46, new PhantomRect(0.8564453f, 0.0009765625f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);
            m_pSymbolHotWildAnimationsTilemap.ResetTexture(47, new PhantomRect(0.6621094f, 0.5263672f, 0.13964844f, 0.119140625f), new PhantomPoint(0.02265625f, 0.033333335f), new PhantomPoint(0.11171875f, 0.16944444f), 0);

            // Lovers scatter sheets: 7 × 8 plus 7 × 1 gives 63 tiles (0–62) for the base set, and
            // 7 × 8 plus 7 × 2 gives 70 tiles for the free-spin and hot-hot sets. These tile
            // counts bound the ranges given to animatingSymbols[24] and [25].
            m_pSymbolBaseScatterAnimationsTilemap = new PhantomTileMap(texturePurpleStaticSymbolsAndSillhoetteAnim000, 0.11093750f, 0.16666667f, 142f, 120f, 7, 8, 1, 1024, 1024);
            m_pSymbolBaseScatterAnimationsTilemap.AddTexture(texturePurpleStaticSymbolsAndSillhoetteAnim001, 7, 1, 1024, 256);

            m_pSymbolFsScatterAnimationsTilemap = new PhantomTileMap(textureSymbolsRegularSize001, 0.11093750f, 0.16666667f, 142f, 120f, 7, 8, 1, 1024, 1024);
            m_pSymbolFsScatterAnimationsTilemap.AddTexture(textureSymbolsRegularSize002, 7, 2, 1024, 256);

            m_pSymbolHotScatterAnimationsTilemap = new PhantomTileMap(textureSymbolsRegularSize000, 0.11093750f, 0.16666667f, 142f, 120f, 7, 8, 1, 1024, 1024);
            m_pSymbolHotScatterAnimationsTilemap.AddTexture(textureSymbolsRegularSize001, 7, 2, 1024, 1024);

            // Reveal set 0 defines tiles 0 to 21; GetFirstRevealTile and GetLastRevealTile play 0
            // to 20 for it. Tiles 19 to 21 share one rect, so the sequence ends on a still frame.
            m_pRevealMysteryAnimationsTilemap[0] = new PhantomTileMap(PurpleHeartAnim001PurpleLogoAnim001Texture2D, 0.18906250f, 0.30555556f, 242f, 220f, 4, 4, 1, 1024, 1024);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(0, new PhantomRect(0.7998047f, 0.79785156f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(1, new PhantomRect(0.46972656f, 0.20605469f, 0.15722656f, 0.13769531f), new PhantomPoint(0.03125f, 0.05277778f), new PhantomPoint(0.12578125f, 0.19583334f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(2, new PhantomRect(0.0009765625f, 0.8261719f, 0.19335938f, 0.16992188f), new PhantomPoint(0.01640625f, 0.029166667f), new PhantomPoint(0.1546875f, 0.24166666f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(3, new PhantomRect(0.69921875f, 0.20019531f, 0.15722656f, 0.13769531f), new PhantomPoint(0.03125f, 0.05277778f), new PhantomPoint(0.12578125f, 0.19583334f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(4, new PhantomRect(0.6542969f, 0.6982422f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(5, new PhantomRect(0.7949219f, 0.67871094f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(6, new PhantomRect(0.796875f, 0.5595703f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(7, new PhantomRect(0.65625f, 0.45898438f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(8, new PhantomRect(0.5078125f, 0.703125f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(9, new PhantomRect(0.5136719f, 0.5839844f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(10, new PhantomRect(0.23632812f, 0.20996094f, 0.14355469f, 0.125976560f), new PhantomPoint(0.03671875f, 0.06111111f), new PhantomPoint(0.11484375f, 0.17916666f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(11, new PhantomRect(0.1953125f, 0.8261719f, 0.18164062f, 0.16015625f), new PhantomPoint(0.02109375f, 0.036111113f), new PhantomPoint(0.1453125f, 0.22777778f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(12, new PhantomRect(0.0009765625f, 0.6279297f, 0.22460938f, 0.19726562f), new PhantomPoint(0.00390625f, 0.009722223f), new PhantomPoint(0.1796875f, 0.28055555f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(13, new PhantomRect(0.0009765625f, 0.0009765625f, 0.234375f, 0.20996094f), new PhantomPoint(0f, 0.0027777778f), new PhantomPoint(0.1875f, 0.2986111f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(14, new PhantomRect(0.23632812f, 0.0009765625f, 0.23242188f, 0.20800781f), new PhantomPoint(0.00078125f, 0.004166667f), new PhantomPoint(0.1859375f, 0.29583332f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(15, new PhantomRect(0.0009765625f, 0.21191406f, 0.23242188f, 0.20800781f), new PhantomPoint(0.00078125f, 0.004166667f), new PhantomPoint(0.1859375f, 0.29583332f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(16, new PhantomRect(0.0009765625f, 0.4208984370f, 0.23046875f, 0.20605469f), new PhantomPoint(0.0015625f, 0.0055555557f), new PhantomPoint(0.184375f, 0.29305556f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(17, new PhantomRect(0.46972656f, 0.0009765625f, 0.22851562f, 0.20410156f), new PhantomPoint(0.00234375f, 0.0069444445f), new PhantomPoint(0.1828125f, 0.29027778f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(18, new PhantomRect(0.69921875f, 0.0009765625f, 0.22265625f, 0.19824219f), new PhantomPoint(0.0046875f, 0.011111111f), new PhantomPoint(0.178125f, 0.28194445f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(19, new PhantomRect(0.234375f, 0.33691406f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(20, new PhantomRect(0.234375f, 0.33691406f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 0);
            m_pRevealMysteryAnimationsTilemap[0].ResetTexture(21, new PhantomRect(0.234375f, 0.33691406f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 0);
            // Reveal set 1 starts at tile 5 and runs to 25, the range the reveal helpers give set
            // 1. Tiles 19 and up come from the added sheet.
            m_pRevealMysteryAnimationsTilemap[1] = new PhantomTileMap(HeartFeatureBothSets001Texture2D, 0.18906250f, 0.30555556f, 242f, 220f, 4, 4, 1, 1024, 1024);
            m_pRevealMysteryAnimationsTilemap[1].AddTexture(HeartFeature002LogoAnimationBothSets001Texture2D, 4, 3, 1024, 1024);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(5, new PhantomRect(0.2939453f, 0.239257810f, 0.14746094f, 0.131835940f), new PhantomPoint(0.03671875f, 0.06527778f), new PhantomPoint(0.11796875f, 0.1875f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(6, new PhantomRect(0.0009765625f, 0.37207030f, 0.15722656f, 0.13964844f), new PhantomPoint(0.0328125f, 0.06111111f), new PhantomPoint(0.12578125f, 0.19861111f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(7, new PhantomRect(0.14550781f, 0.239257810f, 0.14746094f, 0.131835940f), new PhantomPoint(0.03671875f, 0.06527778f), new PhantomPoint(0.11796875f, 0.1875f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(8, new PhantomRect(0.84472656f, 0.12011719f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(9, new PhantomRect(0.70410156f, 0.12011719f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(10, new PhantomRect(0.56347656f, 0.12011719f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(11, new PhantomRect(0.42285156f, 0.12011719f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(12, new PhantomRect(0.28222656f, 0.12011719f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(13, new PhantomRect(0.14160156f, 0.12011719f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(14, new PhantomRect(0.84472656f, 0.0009765625f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(15, new PhantomRect(0.44238280f, 0.239257810f, 0.14843750f, 0.132812500f), new PhantomPoint(0.0359375f, 0.06527778f), new PhantomPoint(0.11875f, 0.18888889f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(16, new PhantomRect(0.34179688f, 0.37304688f, 0.18359375f, 0.16406250f), new PhantomPoint(0.021875f, 0.044444446f), new PhantomPoint(0.146875f, 0.23333333f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(17, new PhantomRect(0.72070310f, 0.37792970f, 0.22070312f, 0.19531250f), new PhantomPoint(0.00703125f, 0.022222223f), new PhantomPoint(0.1765625f, 0.2777778f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(18, new PhantomRect(0.0009765625f, 0.7373047f, 0.23242188f, 0.20800781f), new PhantomPoint(0.00078125f, 0.004166667f), new PhantomPoint(0.1859375f, 0.29583332f), 0);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(19, new PhantomRect(0.0009765625f, 0.0009765625f, 0.23242188f, 0.20800781f), new PhantomPoint(0.00078125f, 0.004166667f), new PhantomPoint(0.1859375f, 0.29583332f), 1);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(20, new PhantomRect(0.0009765625f, 0.20996094f, 0.23046875f, 0.20605469f), new PhantomPoint(0.0015625f, 0.0055555557f), new PhantomPoint(0.184375f, 0.29305556f), 1);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(21, new PhantomRect(0.234375f, 0.0009765625f, 0.22851562f, 0.20410156f), new PhantomPoint(0.00234375f, 0.0069444445f), new PhantomPoint(0.1828125f, 0.29027778f), 1);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(22, new PhantomRect(0.0009765625f, 0.4169922f, 0.22265625f, 0.19824219f), new PhantomPoint(0.0046875f, 0.011111111f), new PhantomPoint(0.178125f, 0.28194445f), 1);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(23, new PhantomRect(0.8564453f, 0.12109375f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 1);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(24, new PhantomRect(0.8564453f, 0.12109375f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 1);
            m_pRevealMysteryAnimationsTilemap[1].ResetTexture(25, new PhantomRect(0.8564453f, 0.12109375f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 1);
            // Reveal set 2 uses tiles 0 to 20 of a single sheet, matching the reveal helpers for
            // set 2.
            m_pRevealMysteryAnimationsTilemap[2] = new PhantomTileMap(HeartFeatureBothSets001Texture2D, 0.1890625f, 0.30555555f, 242f, 220f, 4, 4, 1, 1024f, 1024f);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(0, new PhantomRect(0.7500000f, 0.23925781f, 0.15722656f, 0.13769531f), new PhantomPoint(0.03125f, 0.05277778f), new PhantomPoint(0.12578125f, 0.19583334f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(1, new PhantomRect(0.5263672f, 0.3779297f, 0.19335938f, 0.16992188f), new PhantomPoint(0.01640625f, 0.029166667f), new PhantomPoint(0.1546875f, 0.24166666f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(2, new PhantomRect(0.5917969f, 0.23925781f, 0.15722656f, 0.13769531f), new PhantomPoint(0.03125f, 0.05277778f), new PhantomPoint(0.12578125f, 0.19583334f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(3, new PhantomRect(0.0009765625f, 0.11816406f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(4, new PhantomRect(0.70410156f, 0.0009765625f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(5, new PhantomRect(0.56347656f, 0.0009765625f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(6, new PhantomRect(0.42285156f, 0.0009765625f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(7, new PhantomRect(0.28222656f, 0.0009765625f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(8, new PhantomRect(0.14160156f, 0.0009765625f, 0.13964844f, 0.11816406f), new PhantomPoint(0.0390625f, 0.06944445f), new PhantomPoint(0.11171875f, 0.16805555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(9, new PhantomRect(0.0009765625f, 0.23925781f, 0.14355469f, 0.125976560f), new PhantomPoint(0.03671875f, 0.06111111f), new PhantomPoint(0.11484375f, 0.17916666f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(10, new PhantomRect(0.15917969f, 0.37207030f, 0.18164062f, 0.16015625f), new PhantomPoint(0.02109375f, 0.036111113f), new PhantomPoint(0.1453125f, 0.22777778f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(11, new PhantomRect(0.0009765625f, 0.5332031f, 0.22460938f, 0.19726562f), new PhantomPoint(0.00390625f, 0.009722223f), new PhantomPoint(0.1796875f, 0.28055555f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(12, new PhantomRect(0.70117190f, 0.78125f, 0.234375f, 0.20996094f), new PhantomPoint(0f, 0.0027777778f), new PhantomPoint(0.1875f, 0.2986111f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(13, new PhantomRect(0.46777344f, 0.78125f, 0.23242188f, 0.20800781f), new PhantomPoint(0.00078125f, 0.004166667f), new PhantomPoint(0.1859375f, 0.29583332f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(14, new PhantomRect(0.234375f, 0.75390625f, 0.23242188f, 0.20800781f), new PhantomPoint(0.00078125f, 0.004166667f), new PhantomPoint(0.1859375f, 0.29583332f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(15, new PhantomRect(0.6796875f, 0.57421875f, 0.23046875f, 0.20605469f), new PhantomPoint(0.0015625f, 0.0055555557f), new PhantomPoint(0.184375f, 0.29305556f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(16, new PhantomRect(0.45019530f, 0.548828100f, 0.22851562f, 0.20410156f), new PhantomPoint(0.00234375f, 0.0069444445f), new PhantomPoint(0.1828125f, 0.29027778f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(17, new PhantomRect(0.226562500f, 0.538085940f, 0.22265625f, 0.19824219f), new PhantomPoint(0.0046875f, 0.011111111f), new PhantomPoint(0.178125f, 0.28194445f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(18, new PhantomRect(0.0009765625f, 0.0009765625f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(19, new PhantomRect(0.0009765625f, 0.0009765625f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 0);
            m_pRevealMysteryAnimationsTilemap[2].ResetTexture(20, new PhantomRect(0.0009765625f, 0.0009765625f, 0.13964844f, 0.11621094f), new PhantomPoint(0.0390625f, 0.07083333f), new PhantomPoint(0.11171875f, 0.16527778f), 0);
        }

        /// <summary>
        /// Builds one AnimatingTileMap per symbol id, indexed the same way as slotReels symbol
        /// types. The third argument is the still tile, and the next two give the first and last
        /// animation tiles. Only the wilds and the lovers get an animation sheet; the others have
        /// null and a 0–0 range. ToggleHotHotMode later rebuilds entries 0 to 11 and 24.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            this.animatingSymbols = new AnimatingTileMap[GAME_SYMBOL_COUNT];
            this.animatingSymbols[0] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolBaseWildAnimationsTilemap, 7, 0, 37, 16f);
            this.animatingSymbols[1] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 5, 0, 0, 16f);
            this.animatingSymbols[2] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 1, 0, 0, 16f);
            this.animatingSymbols[3] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 3, 0, 0, 16f);
            this.animatingSymbols[4] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 2, 0, 0, 16f);
            this.animatingSymbols[5] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 0, 0, 0, 16f);
            this.animatingSymbols[6] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 12, 0, 0, 16f);
            this.animatingSymbols[7] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 6, 0, 0, 16f);
            this.animatingSymbols[8] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 4, 0, 0, 16f);
            this.animatingSymbols[9] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 9, 0, 0, 16f);
            this.animatingSymbols[10] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 8, 0, 0, 16f);
            this.animatingSymbols[11] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 10, 0, 0, 16f);
            this.animatingSymbols[24] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolBaseScatterAnimationsTilemap, 11, 13, 62, 16f);

            this.animatingSymbols[12] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, m_pSymbolFsWildAnimationsTilemap, 13, 12, 46, 16f);
            this.animatingSymbols[13] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 19, 0, 0, 16f);
            this.animatingSymbols[14] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 8, 0, 0, 16f);
            this.animatingSymbols[15] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 10, 0, 0, 16f);
            this.animatingSymbols[16] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 9, 0, 0, 16f);
            this.animatingSymbols[17] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 7, 0, 0, 16f);
            this.animatingSymbols[18] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 18, 0, 0, 16f);
            this.animatingSymbols[19] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 12, 0, 0, 16f);
            this.animatingSymbols[20] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 11, 0, 0, 16f);
            this.animatingSymbols[21] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 15, 0, 0, 16f);
            this.animatingSymbols[22] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 14, 0, 0, 16f);
            this.animatingSymbols[23] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, null, 16, 0, 0, 16f);
            this.animatingSymbols[25] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, m_pSymbolFsScatterAnimationsTilemap, 17, 20, 69, 16f);

            // The start-button animation loops through all 40 frames.
            m_pBonusStartButtonAnimTilemap = new AnimatingTileMap(m_pBonusStartButtonTilemap, 0, 39, 16.0f, true);
        }

        /// <summary>
        /// Builds three digit fonts over the win meter textures (1024, 512 and 256 pixels wide).
        /// Each glyph is a rect in texture fractions, 0.65 tall. In the large font each digit is
        /// 0.0488 of 1024 ≈ 50 pixels wide, and the next digit starts where the previous one ends.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            winFSMeterLargeFont = new PhantomFont(this.font5x4DynamicCreditsL, 1024, 128);
            winFSMeterLargeFont.SetPixelPerScreenDimensions(SCREEN_WIDTH, SCREEN_HEIGHT);
            winFSMeterLargeFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.042f, 0.65f));
            winFSMeterLargeFont.AddCharacter(',', new PhantomRect(0.042f, 0f, 0.0254f, 0.65f));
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

            winFSMeterMediumFont = new PhantomFont(this.font5x4DynamicCreditsM, 512, 128);
            winFSMeterMediumFont.SetPixelPerScreenDimensions(SCREEN_WIDTH, SCREEN_HEIGHT);
            winFSMeterMediumFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.084f, 0.65f));
            winFSMeterMediumFont.AddCharacter(',', new PhantomRect(0.084f, 0f, 0.0508f, 0.65f));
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

            winFSMeterSmallFont = new PhantomFont(this.font5x4DynamicCreditsS, 256, 128);
            winFSMeterSmallFont.SetPixelPerScreenDimensions(SCREEN_WIDTH, SCREEN_HEIGHT);
            winFSMeterSmallFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.168f, 0.65f));
            winFSMeterSmallFont.AddCharacter(',', new PhantomRect(0.168f, 0f, 0.1016f, 0.65f));
            winFSMeterSmallFont.AddCharacter('.', new PhantomRect(0.2695f, 0f, 0.0977f, 0.65f));
            winFSMeterSmallFont.AddCharacter('0', new PhantomRect(0.3672f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('1', new PhantomRect(0.4219f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('2', new PhantomRect(0.4766f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('3', new PhantomRect(0.5313f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('4', new PhantomRect(0.5859f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('5', new PhantomRect(0.6406f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('6', new PhantomRect(0.6953f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('7', new PhantomRect(0.75f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('8', new PhantomRect(0.8047f, 0f, 0.0547f, 0.65f));
            winFSMeterSmallFont.AddCharacter('9', new PhantomRect(0.8594f, 0f, 0.0547f, 0.65f));
        }

        /// <summary>
        /// Centers the big-win text near the top of the screen and repositions the base
        /// bet-per-line and lines-played labels for this case layout.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            bigWinText = new PhantomText(winMeterLargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            bigWinText.SetAnchorPosition(0.5f, 0.11805555f);

            torvovanCreditsPerLineText.SetAnchorPosition(0.5109375f, 0.9298611f);
            torvovanLinesPlayedText.SetAnchorPosition(0.328125f, 0.93472224f);
        }

        /// <summary>
        /// Creates every overlay sprite in its hidden or off-screen starting state, so the timed
        /// queues in TransitionOutOfFreeSpins and InitBonus only need to move or fade them.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_ButtonDummy = new PhantomSprite(string.Empty, winMeterLargeFont);

            m_pTallyTopSprite = new PhantomSprite(m_pTallyTopAndBottomTexture);
            m_pTallyTopSprite.SetXScale(0.9394531f);
            m_pTallyTopSprite.SetYScale(1.256563f);
            m_pTallyTopSprite.SetMidPosition(0.5f, tallyTopOffScreenY);
            m_pTallyTopSprite.SetFadeLevel(1.0f);

            // The bottom door reuses the top door texture flipped vertically, so both doors come
            // from one image.
            m_pTallyBottomSprite = new PhantomSprite(m_pTallyTopAndBottomTexture);
            m_pTallyBottomSprite.SetXScale(0.9394531f);
            m_pTallyBottomSprite.SetYScale(1.256563f);
            m_pTallyBottomSprite.SetMidPosition(0.5f, tallyBottomOffScreenY);
            m_pTallyBottomSprite.SetFadeLevel(1.0f);
            m_pTallyBottomSprite.SetVerticalFlip(true);

            m_pTallyOvalSprite = new PhantomSprite(m_pTallyCenterOvalTexture);
            m_pTallyOvalSprite.SetMidPosition(tallyOvalOffScreenX, tallyOvalY);
            m_pTallyOvalSprite.SetXScale(1.22f);
            m_pTallyOvalSprite.SetYScale(1.12625f);
            m_pTallyOvalSprite.SetFadeLevel(1.0f);

            m_pTallyCreditsWonLabelSprite = new PhantomSprite(m_pTallyTextTexture);
            m_pTallyCreditsWonLabelSprite.SetFadeLevel(0.0f);
            m_pTallyCreditsWonLabelSprite.SetMidPosition(tallyOvalOnScreenX, 0.35156247f);

            m_pCreditsWonValueTextSprite = new PhantomSprite(string.Empty, winMeterLargeFont);
            m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);
            m_pCreditsWonValueTextSprite.SetMidPosition(tallyOvalOnScreenX, 0.5051389f);
            m_pCreditsWonValueTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER);

            m_pFreeSpinsRemainTextSprite = new PhantomSprite(string.Empty, winMeterLargeFont);
            m_pFreeSpinsRemainTextSprite.SetScale(0.69f);

            // Midpoint between the centers of visible rows 1 and 2, where the ten-spins-awarded
            // banner is placed.
            float fSymbolRow1MidY = ((SlotUtilityFunctions.GetSymbolMidPosition(1, 1, m_eSlotType).y + SlotUtilityFunctions.GetSymbolMidPosition(1, 2, m_eSlotType).y) / 2.0f);

            m_p10FsAwardedSprite = new PhantomSprite(p10FsAwarded_Texture);
            m_p10FsAwardedSprite.SetFadeLevel(0.0f);
            m_p10FsAwardedSprite.SetMidPosition(0.5f, fSymbolRow1MidY);

            m_pFsTransitionTileMapSprite = new PhantomSprite(m_pFsTransitionTileMap);
            m_pFsTransitionTileMapSprite.SetFadeLevel(0.0f);
            m_pFsTransitionTileMapSprite.SetMidPosition(reelplateCoord);
            m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonAnimTilemap);
            m_pStartButtonSprite.SetFadeLevel(0.0f);
            m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);

            // Creates one reveal sprite per symbol set, reel and row, 3 × 5 × 4 = 60 in all. Each
            // sits over its symbol cell, with row k at slot row k + 1, and all start fully faded
            // out.
            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 5; ++j)
                {
                    for (int k = 0; k < 4; ++k)
                    {
                        m_pRevealMysteryAnimSprite[i, j, k] = new PhantomSprite(m_pRevealMysteryAnimationsTilemap[i]);
                        m_pRevealMysteryAnimSprite[i, j, k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, k + 1, m_eSlotType));
                        m_pRevealMysteryAnimSprite[i, j, k].SetFadeLevel(0.0f);
                    }

                }

            }

        }

        /// <summary>
        /// Places the paychart previous, close and next buttons on one line at y 0.802: a quarter
        /// of the reel plate width left of center, at the center, and a quarter to the right. Each
        /// button gets the same rect twice and the four state textures in order.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            prevButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord((reelplateCoord.x - (reelplateWidth * 0.25f)), 0.802083313f, 0.0734375f, 0.03515625f),
                PhantomUtil.CreateRectFromCenterCoord((reelplateCoord.x - (reelplateWidth * 0.25f)), 0.802083313f, 0.0734375f, 0.03515625f),
                prevButtonTextures[0],
                prevButtonTextures[1],
                prevButtonTextures[2],
                prevButtonTextures[3]);

            prevButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePrevButtonEvent);

            exitButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, 0.802083313f, 0.0734375f, 0.03515625f),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, 0.802083313f, 0.0734375f, 0.03515625f),
                exitButtonTextures[0],
                exitButtonTextures[1],
                exitButtonTextures[2],
                exitButtonTextures[3]);

            exitButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleExitButtonEvent);

            nextButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord((reelplateCoord.x + (reelplateWidth * 0.25f)), 0.802083313f, 0.0734375f, 0.03515625f),
                PhantomUtil.CreateRectFromCenterCoord((reelplateCoord.x + (reelplateWidth * 0.25f)), 0.802083313f, 0.0734375f, 0.03515625f),
                nextButtonTextures[0],
                nextButtonTextures[1],
                nextButtonTextures[2],
                nextButtonTextures[3]);

            nextButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleNextButtonEvent);
        }

        /// <summary>
        /// Moves the base paychart button rects to x = −1, off the left edge, so only the buttons
        /// from InitButtons are seen and clicked on the paycharts.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();

            paychartPrevButtonMODrawRect = new PhantomRect(-1f, 0.76111114f, 0.0375f, 0.030555556f);
            paychartPrevButtonMORect = new PhantomRect(-1f, 0.73333335f, 0.075f, 0.06111111f);
            paychartPrevButtonDisabledDrawRect = new PhantomRect(-1f, 0.8638889f, 0.0375f, 0.030555556f);
            paychartReturnButtonMODrawRect = new PhantomRect(-1f, 0.75972223f, 0.11484375f, 0.034722224f);
            paychartReturnButtonMORect = new PhantomRect(-1f, 0.7291666f, 0.11484375f, 0.06666667f);
            paychartReturnButtonDisabledDrawRect = new PhantomRect(-1f, 0.7625f, 0.21484375f, 0.033333335f);
            paychartNextButtonMODrawRect = new PhantomRect(-1f, 0.76111114f, 0.0375f, 0.030555556f);
            paychartNextButtonMORect = new PhantomRect(-1f, 0.73333335f, 0.075f, 0.06111111f);
            paychartNextButtonDisabledDrawRect = new PhantomRect(-1f, 0.8638889f, 0.0375f, 0.030555556f);
            paychartButtonPanelDrawRect.x = -1f;
        }

        /// <summary>
        /// Runs the hot-hot toggle once the symbol tilemaps exist, so entries 0–11 and 24 match
        /// whichever mode is active after the base call. It also resets the last mystery position
        /// to reel 0, row 0.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            ToggleHotHotMode();
            lastMysteryPosition = new SlotSymbolPosition(0, 0);
        }

        /// <summary>
        /// Maps the math model's symbol codes (indices 0 to 247) to this class's symbol ids.
        /// Entries not listed keep the default 0, which is the base wild logo id. The mapping must
        /// be set before InitMathVars.
        /// </summary>
        public override void InitMathModel()
        {
            int[] imageMappings = new int[248];

            imageMappings[8] = 2;
            imageMappings[9] = 3;
            imageMappings[10] = 4;
            imageMappings[11] = 5;
            imageMappings[12] = 6;
            imageMappings[13] = 7;
            imageMappings[14] = 8;
            imageMappings[15] = 9;
            imageMappings[16] = 10;
            imageMappings[17] = 11;
            imageMappings[47] = 1;
            imageMappings[0] = 0;
            imageMappings[42] = 24;
            imageMappings[143] = 14;
            imageMappings[144] = 15;
            imageMappings[145] = 16;
            imageMappings[146] = 17;
            imageMappings[147] = 18;
            imageMappings[148] = 19;
            imageMappings[149] = 20;
            imageMappings[150] = 21;
            imageMappings[151] = 22;
            imageMappings[152] = 23;
            imageMappings[169] = 13;
            imageMappings[135] = 12;
            imageMappings[165] = 25;
            mathModel.SetSymbolImageIndices(imageMappings);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Starts leaving free spins. With insta-spins it jumps straight to HIDE_FS_DATA. Otherwise
        /// it queues the tally from start time t: doors slide in over t..t+1000, the oval slides in
        /// over t+1000..t+2000, the label and amount fade in at t+2000 and out at t+4000, the oval
        /// leaves over t+4000..t+5000, and the doors leave over t+5000..t+6000. The dummy sprite
        /// holds for 4000 ms, so UpdateTransitionOutOfFreeSpinMode clears the free-spin data while
        /// the tally is still leaving.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            PhantomPoint topActiveMidPoint = new PhantomPoint(tallyDoorsX, tallyTopOnScreenY);
            PhantomPoint bottomActiveMidPoint = new PhantomPoint(tallyDoorsX, tallyBottomOnScreenY);
            PhantomPoint topDoorInactiveMidPoint = new PhantomPoint(tallyDoorsX, tallyTopOffScreenY);
            PhantomPoint bottomDoorInactiveMidPoint = new PhantomPoint(tallyDoorsX, tallyBottomOffScreenY);
            PhantomPoint ovalActiveMidPoint = new PhantomPoint(tallyOvalOnScreenX, tallyOvalY);
            PhantomPoint ovalInactiveMidPoint = new PhantomPoint(tallyOvalOffScreenX, tallyOvalY);
            // Clears the symbol and skittle offsets and the big-win flag so the base game redraws
            // from neutral positions.
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));
            skittleRenderer.SetDrawRectOffsetL(0f, 0f);
            skittleRenderer.SetDrawRectOffsetR(0f, 0f);
            bShowingBigWin = false;

            if (bInstaSpinsEnabled)
            {
                m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
                ClearWinningLines();

                m_fStateUpdateTimer = time;
                leavingFreeSpinState = LeavingFreeSpinsEnum.HIDE_FS_DATA;
                return;
            }

            // Each door is snapped off-screen before its move is queued, so the slide starts from
            // the same place even if a previous tally left it elsewhere.
            m_pTallyTopSprite.SetMidPosition(tallyDoorsX, tallyTopOffScreenY);
            m_pTallyTopSprite.QueueMove(time, topActiveMidPoint, tallyDoorsMoveDuration);
            m_pTallyBottomSprite.SetMidPosition(tallyDoorsX, tallyBottomOffScreenY);
            m_pTallyBottomSprite.QueueMove(time, bottomActiveMidPoint, tallyDoorsMoveDuration);

            m_pTallyOvalSprite.SetMidPosition(tallyOvalOffScreenX, tallyOvalY);
            // The oval's slide-in uses the door duration; both durations are 1000 ms.
            m_pTallyOvalSprite.QueueMove(time + tallyDoorsMoveDuration, ovalActiveMidPoint, tallyDoorsMoveDuration);
            m_pTallyCreditsWonLabelSprite.QueueFade(time + tallyDoorsMoveDuration + tallyOvalMoveDuration, 1.0f, 100f);
            m_pCreditsWonValueTextSprite.QueueFade(time + tallyDoorsMoveDuration + tallyOvalMoveDuration, 1.0f, 100f);
            m_pTallyCreditsWonLabelSprite.QueueFade(time + tallyDisplayDuration, 0.0f, 100f);
            m_pCreditsWonValueTextSprite.QueueFade(time + tallyDisplayDuration, 0.0f, 100f);
            m_pTallyOvalSprite.QueueMove(time + tallyDisplayDuration, ovalActiveMidPoint, ovalInactiveMidPoint, tallyOvalMoveDuration);
            m_pTallyTopSprite.QueueMove(time + tallyDisplayDuration + tallyOvalMoveDuration, topActiveMidPoint, topDoorInactiveMidPoint, tallyDoorsMoveDuration);
            m_pTallyBottomSprite.QueueMove(time + tallyDisplayDuration + tallyOvalMoveDuration, bottomActiveMidPoint, bottomDoorInactiveMidPoint, tallyDoorsMoveDuration);

            // With a win offset, the amount shown includes the offset as well as the free-spin
            // total, matching what RenderCreditAndBetInformation shows.
            if (bHasFreeSpinWinOffset)
            {
                m_pCreditsWonValueTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            }
            else
            {
                m_pCreditsWonValueTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            }

            StopFreeSpinMusic();
            m_pBonusTally.Play();
            m_pDummySprite.QueueDummyAction(time, tallyDisplayDuration);

            if (storyboardOn)
            {
                if (spinMusic.IsPlaying())
                {
                    spinMusic.Stop();
                }
            }

            freeSpinTallySample.Play();
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ClearWinningLines();

            m_fStateUpdateTimer = time;
            leavingFreeSpinState = LeavingFreeSpinsEnum.HIDE_FS_DATA;
        }

        /// <summary>
        /// Step of the exit sequence, advanced by UpdateTransitionOutOfFreeSpinMode.
        /// TransitionOutOfFreeSpins sets it to HIDE_FS_DATA on both of its paths.
        /// </summary>
        private LeavingFreeSpinsEnum leavingFreeSpinState;

        private enum LeavingFreeSpinsEnum
        {
            START_TRANSITION,
            SHOWING_TRANSITION,
            HIDE_FS_DATA,
            EXIT_TRANSITION,
        }

        /// <summary>
        /// Runs every frame while leaving free spins, but does nothing until the dummy sprite's
        /// queued actions finish (4000 ms in the animated path). HIDE_FS_DATA reports the round,
        /// reloads the base reel strips, restores the saved base reels, zeroes the pending win and
        /// clears m_bDoingFreeSpins. EXIT_TRANSITION then waits for the transition overlay to
        /// finish before handing off to CheckPayoutStatus.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            if (m_pDummySprite.ActionsComplete())
            {
                if (leavingFreeSpinState == LeavingFreeSpinsEnum.START_TRANSITION)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        leavingFreeSpinState = LeavingFreeSpinsEnum.SHOWING_TRANSITION;
                    }
                    else
                    {
                        leavingFreeSpinState = LeavingFreeSpinsEnum.HIDE_FS_DATA;
                    }
                }
                else if (leavingFreeSpinState == LeavingFreeSpinsEnum.SHOWING_TRANSITION)
                {
                    leavingFreeSpinState = LeavingFreeSpinsEnum.HIDE_FS_DATA;
                }
                else if (leavingFreeSpinState == LeavingFreeSpinsEnum.HIDE_FS_DATA)
                {
                    // The stats, the broadcast and InitReelProbs run while m_bDoingFreeSpins is
                    // still true, so any Get*Symbol call made during them still returns free-spin
                    // ids.
                    AdjustFreeSpinStats();
                    SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                    ClearWinningLines();
                    this.InitReelProbs();
                    this.RestoreSavedReels();
                    m_i64CreditsToPayout = 0;
                    m_iWinAmount = 0;
                    m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);
                    SetAllSymbolsState(SymbolStates.IDLE);
                    m_bDoingFreeSpins = false;
                    m_bPaidOutThisSpin = false;
                    leavingFreeSpinState = LeavingFreeSpinsEnum.EXIT_TRANSITION;
                }
                else if (leavingFreeSpinState == LeavingFreeSpinsEnum.EXIT_TRANSITION)
                {
                    if (this.m_pFsTransitionTileMapSprite.ActionsComplete())
                    {
                        m_pFsTransitionTileMapSprite.SetFadeLevel(0.0f);
                        StopFreeSpinMusic();

                        CheckPayoutStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Queues the features found on the landed reels, in this order: an HHSR respin (id 1), a
        /// mystery reveal (id 4), then for three or more base lovers the intro transition (id 2)
        /// followed by the ten free spins (id 0). Three or more free-spin lovers retrigger ten
        /// spins instead of queuing anything.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            bool bAreAllWild = false;

            if (bHotHotModeActive)
            {
                // A respin check needs exactly four clump hearts on reel 0, which fills its four
                // rows. If the whole grid is clump the HHSR ends and no respins remain; otherwise
                // a respin bonus is queued.
                if (GetNumberOfSymbolsOnReel(0, GetClumpSymbol(), false) == 4)
                {
                    if (AreAllSymbolsClump())
                    {
                        this.EndHhsr();
                        m_iNumberRespinsToDo = 0;
                    }
                    else
                    {
                        BonusInformation _bonusInformation = new BonusInformation();

                        _bonusInformation.eTaskType = BonusRoundTasks.BONUS;
                        _bonusInformation.iUniqueID = 1;
                        _bonusInformation.fTimeToShowTriggered = 0;
                        _bonusInformation.fTimeToTransitionOutOf = 2300;

                        if (bInstaSpinsEnabled)
                        {
                            _bonusInformation.fTimeToTransitionOutOf = 10f;
                        }

                        _bonusInformation.m_bUsePayoutTaskQueue = false;
                        _bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

                        // The winning symbols follow the current set, while the cell scan below
                        // accepts both the base and the free-spin clump and wild ids.
                        if (m_bDoingFreeSpins)
                        {
                            _bonusInformation.line.AddWinningSymbol(GetClumpSymbol());
                            _bonusInformation.line.AddWinningSymbol(GetWildSymbol());
                        }
                        else
                        {
                            _bonusInformation.line.AddWinningSymbol(SYMBOL_CLUMP_HEART);
                            _bonusInformation.line.AddWinningSymbol(SYMBOL_WILD_LOGO);
                        }

                        _bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        _bonusInformation.bNeedsToShowPaylineInfo = false;

                        for (int i = 0; i < 5; i++)
                        {
                            for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                            {
                                if ((GetSymbolImageIndex(i, j) == SYMBOL_CLUMP_HEART) ||
                                    (GetSymbolImageIndex(i, j) == SYMBOL_FS_CLUMP_HEART))
                                {
                                    _bonusInformation.line.AddSymbolOfInterest(i, j);
                                }

                                if ((GetSymbolImageIndex(i, j) == SYMBOL_WILD_LOGO) ||
                                    (GetSymbolImageIndex(i, j) == SYMBOL_FS_WILD_LOGO))
                                {
                                    _bonusInformation.line.AddSymbolOfInterest(i, j);
                                }
                            }
                        }

                        AddBonusToQueue(_bonusInformation, pQueue);
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SPECIAL_EVENT_TRIGGER_RESPIN, 1));
                    }
                }
            }

            // Any clump heart on the reels queues a reveal (GetOnReelsSpecialSymbol returns the
            // clump id). Both of its delays are 0, so InitBonus starts it at once.
            if (GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0)
            {
                BonusInformation _wildMystery = new BonusInformation();
                _wildMystery.eTaskType = BonusRoundTasks.BONUS;
                _wildMystery.iUniqueID = GAME_BONUS_MYSTERY_SYMBOL_REVEAL;
                _wildMystery.fTimeToShowTriggered = 0;
                _wildMystery.fTimeToTransitionOutOf = 0;
                _wildMystery.m_bUsePayoutTaskQueue = false;
                _wildMystery.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                _wildMystery.line.AddWinningSymbol(GetOnReelsSpecialSymbol());
                _wildMystery.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                _wildMystery.bNeedsToShowPaylineInfo = false;
                AddBonusToQueue(_wildMystery, pQueue);
            }

            if (!bAreAllWild)
            {
                // Only base lovers (id 24) start the round. The intro bonus shows its trigger for
                // 2000 ms, or 10 ms with insta-spins, and is queued before the free-spin task so
                // it plays first.
                if (GetTotalNumberOfSymbolsOnReels(SYMBOL_BONUS_LOVERS) >= 3)
                {
                    BonusInformation SnakeWallie = new BonusInformation();
                    {
                        SnakeWallie.eTaskType = BonusRoundTasks.BONUS;
                        SnakeWallie.iUniqueID = 2;
                        SnakeWallie.fTimeToShowTriggered = 2000;

                        if (bInstaSpinsEnabled)
                        {
                            SnakeWallie.fTimeToShowTriggered = 10f;
                        }

                        SnakeWallie.fTimeToTransitionOutOf = 0.0f;
                        SnakeWallie.m_bUsePayoutTaskQueue = false;
                        SnakeWallie.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                        SnakeWallie.line.AddWinningSymbol(SYMBOL_BONUS_LOVERS);
                        SnakeWallie.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        SnakeWallie.bNeedsToShowPaylineInfo = false;
                        SnakeWallie.bHideHUDItems = false;

                        for (int i = 0; i < 5; i++)
                        {
                            for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                            {
                                if (GetSymbolImageIndex(i, j) == SYMBOL_BONUS_LOVERS)
                                {
                                    SnakeWallie.line.AddSymbolOfInterest(i, j);
                                }
                            }
                        }

                        AddBonusToQueue(SnakeWallie, pQueue);
                    }

                    // Three base lovers bonus
                    {
                        // The free-spin task itself: ten spins, a 3000 ms exit delay and the
                        // payout task queue, highlighting the same lovers cells.
                        BonusInformation _bonusInformation = new BonusInformation();
                        _bonusInformation.bHideHUDItems = false;
                        _bonusInformation.bNeedsToShowPaylineInfo = true;
                        _bonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
                        _bonusInformation.iUniqueID = 0;
                        _bonusInformation.fTimeToShowTriggered = 0;
                        _bonusInformation.fTimeToTransitionOutOf = 3000;

                        if (bInstaSpinsEnabled)
                        {
                            _bonusInformation.fTimeToTransitionOutOf = 10f;
                        }

                        _bonusInformation.m_bUsePayoutTaskQueue = true;
                        _bonusInformation.iFreeSpinCount = 10;
                        _bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                        _bonusInformation.line.AddWinningSymbol(SYMBOL_BONUS_LOVERS);
                        _bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        _bonusInformation.bNeedsToShowPaylineInfo = true;

                        for (int i = 0; i < 5; i++)
                        {
                            for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                            {
                                if (GetSymbolImageIndex(i, j) == SYMBOL_BONUS_LOVERS)
                                {
                                    _bonusInformation.line.AddSymbolOfInterest(i, j);
                                }
                            }
                        }

                        AddBonusToQueue(_bonusInformation, pQueue);
                    }
                }
                else if (GetTotalNumberOfSymbolsOnReels(SYMBOL_FS_BONUS_LOVERS) >= 3)
                {
                    RetriggerFreeSpins(10);
                    bShouldContinueFreeSpinMusic = true;
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SPECIAL_EVENT_RETRIGGER_FREESPINS, 1));
                }
            }
        }

        /// <summary>
        /// Queues nothing after payouts.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //
            // Make sure if a bonus if added here, it sets the bonus stack to false, and 
            // adds back to thing
            //
            return;
        }

        /// <summary>
        /// After the base toggle, rebuilds the base-game symbols 0–11 and the base lovers 24 on the
        /// hot-hot or the normal still sheet. Only the wild and lovers entries get animation
        /// sheets. The clump heart gets a still range ending at 20 in hot-hot mode and 21
        /// otherwise. Free-spin entries 12–23 and 25 are left alone.
        /// </summary>
        protected override void ToggleHotHotMode()
        {
            base.ToggleHotHotMode();

            if (bHotHotModeActive)
            {
                this.animatingSymbols[0] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, m_pSymbolHotWildAnimationsTilemap, 7, 0, 41, 16f);
                this.animatingSymbols[1] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 5, 0, 20, 16f);
                this.animatingSymbols[2] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 1, 0, 0, 16f);
                this.animatingSymbols[3] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 3, 0, 0, 16f);
                this.animatingSymbols[4] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 2, 0, 0, 16f);
                this.animatingSymbols[5] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 0, 0, 0, 16f);
                this.animatingSymbols[6] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 12, 0, 0, 16f);
                this.animatingSymbols[7] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 6, 0, 0, 16f);
                this.animatingSymbols[8] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 4, 0, 0, 16f);
                this.animatingSymbols[9] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 9, 0, 0, 16f);
                this.animatingSymbols[10] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 8, 0, 0, 16f);
                this.animatingSymbols[11] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, null, 10, 0, 0, 16f);
                this.animatingSymbols[24] = new AnimatingTileMap(m_pStaticHHSymbolTilemap, m_pSymbolHotScatterAnimationsTilemap, 11, 13, 62, 16f);
            }
            else
            {
                this.animatingSymbols[0] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolBaseWildAnimationsTilemap, 7, 0, 37, 16f);
                this.animatingSymbols[1] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 5, 0, 21, 16f);
                this.animatingSymbols[2] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 1, 0, 0, 16f);
                this.animatingSymbols[3] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 3, 0, 0, 16f);
                this.animatingSymbols[4] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 2, 0, 0, 16f);
                this.animatingSymbols[5] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 0, 0, 0, 16f);
                this.animatingSymbols[6] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 12, 0, 0, 16f);
                this.animatingSymbols[7] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 6, 0, 0, 16f);
                this.animatingSymbols[8] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 4, 0, 0, 16f);
                this.animatingSymbols[9] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 9, 0, 0, 16f);
                this.animatingSymbols[10] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 8, 0, 0, 16f);
                this.animatingSymbols[11] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 10, 0, 0, 16f);
                this.animatingSymbols[24] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolBaseScatterAnimationsTilemap, 11, 13, 62, 16f);
            }
        }

        /// <summary>
        /// Loads the base reel strips into slotReels. InitFreeSpinReelProbs overwrites the same
        /// reels with free-spin strips, so the most recent of the two calls decides which strips
        /// spin.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();
            mathModel.InitReelProbs(this.slotReels);
        }

        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();
            mathModel.InitFreeSpinReelProbs(this.slotReels);
        }

        private bool IsSpecialSymbol(int symbol)
        {
            bool bIsSpecial = false;

            if (symbol == GetWildSymbol() || symbol == GetOnReelsSpecialSymbol() || symbol == GetFreeSpinSymbol())
            {
                bIsSpecial = true;
            }

            return bIsSpecial;
        }


        /// <summary>
        /// Maps the base class's held-symbol kinds to this game's ids. Any other value returns 0,
        /// the base wild logo id.
        /// </summary>
        protected override int GetHeldSymbolValue(TORVOVANFiveByFourHhsrSlotGame.HeldSymbols heldSymbolToLookup)
        {
            var val = 0;

            switch (heldSymbolToLookup)
            {
                case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.WILD:
                    val = SYMBOL_WILD_LOGO;
                    break;

                case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.CLUMP:
                    val = SYMBOL_CLUMP_HEART;
                    break;

                case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.WILD_FS:
                    val = SYMBOL_FS_WILD_LOGO;
                    break;

                case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.CLUMP_FS:
                    val = SYMBOL_FS_CLUMP_HEART;
                    break;
            }

            return val;
        }

        /// <summary>
        /// Clump, wild, lovers, first and last symbol all switch between the base and free-spin
        /// ranges on m_bDoingFreeSpins, so their answers change as soon as that flag changes.
        /// </summary>
        protected override int GetClumpSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return SYMBOL_FS_CLUMP_HEART;
            }

            return SYMBOL_CLUMP_HEART;
        }

        public override int GetWildSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return SYMBOL_FS_WILD_LOGO;
            }
            else
            {
                return SYMBOL_WILD_LOGO;
            }
        }

        /// <summary>
        /// −1 tells callers this game has no scatter symbol; the lovers are reached through
        /// GetFreeSpinSymbol.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return -1;
        }

        /// <summary>
        /// The on-reels special symbol is the clump heart of the current set, which is what the
        /// mystery reveal replaces.
        /// </summary>
        public override int GetOnReelsSpecialSymbol()
        {
            {
                if (m_bDoingFreeSpins)
                {
                    return SYMBOL_FS_CLUMP_HEART;
                }
                else
                {
                    return SYMBOL_CLUMP_HEART;
                }
            }
        }

        public override int GetFreeSpinSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return SYMBOL_FS_BONUS_LOVERS;
            }

            else
            {
                return SYMBOL_BONUS_LOVERS;
            }
        }

        public override int GetFirstSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return SYMBOL_FS_FIRST;
            }

            else
            {
                return SYMBOL_FIRST;
            }
        }

        public override int GetLastSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return SYMBOL_FS_LAST;
            }

            else
            {
                return SYMBOL_LAST;
            }
        }

        public override int GetSymbolCount()
        {
            if (m_bDoingFreeSpins)
            {
                return SYMBOL_FS_COUNT;
            }
            else
            {
                return SYMBOL_BASE_COUNT;
            }
        }

        /// <summary>
        /// Silences the bang-up sound for this payout when any payline win includes the base wild
        /// logo id 0, unless the five-of-a-kind display is showing. The flag is set back to true
        /// after the base call, so the silence never carries into later payouts.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            for (int i = 0; i < currentWinningLines.Size(); i++)
            {
                if (currentWinningLines[i].winningLineType == WinningLineTypes.PAYLINE &&
                    IsSymbolTypeOnWinningPayline(SYMBOL_WILD_LOGO, currentWinningLines[i]))
                {
                    m_bAllowBangupSound = false;
                    break;
                }
            }

            if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                m_bAllowBangupSound = true;
            }

            base.PlayPayingOutSound();
            m_bAllowBangupSound = true;
        }

        /// <summary>
        /// The wild animation sample plays for base-game wins only; free spins return null.
        /// </summary>
        public override PhantomSample GetWinningWildSoundFilename()
        {
            if (!m_bDoingFreeSpins)
            {
                return wildAnimationv2Sample;
            }

            return null;
        }

        /// <summary>
        /// First reveal tile for each symbol set: 0 for sets 0 and 2, 5 for set 1. Any other set
        /// gives 0, matching the tiles defined in InitPhantomTileMaps.
        /// </summary>
        private int GetFirstRevealTile(int symbolSet)
        {
            int firstTile = 0;

            switch (symbolSet)
            {
                case 0:
                    firstTile = 0;
                    break;

                case 1:
                    firstTile = 5;
                    break;

                case 2:
                    firstTile = 0;
                    break;
            }

            return firstTile;
        }

        /// <summary>
        /// Last reveal tile: 20 for sets 0 and 2, 25 for set 1, and 0 for any other set.
        /// </summary>
        private int GetLastRevealTile(int symbolSet)
        {
            int lastTile = 0;

            switch (symbolSet)
            {
                case 0:
                    lastTile = 20;
                    break;

                case 1:
                    lastTile = 25;
                    break;

                case 2:
                    lastTile = 20;
                    break;
            }

            return lastTile;
        }

        /// <summary>
        /// Starts the current bonus. A mystery reveal draws one replacement symbol and writes it
        /// into every clump cell right away, while a reveal sprite animates over each cell. The
        /// intro bonus (id 2) plays the transition and grows the start button, and the HHSR respin
        /// (id 1) runs the base setup.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();
            float time;

            if (this.GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
            {
                int replacementMysterySymbol = mathModel.GetReplacementSymbol(m_bDoingFreeSpins);
                int symbolSet = GetCurrentSymbolSet();
                int firstRevealTile = GetFirstRevealTile(symbolSet);
                int lastRevealTile = GetLastRevealTile(symbolSet);
                time = PhantomUtil.PhantomGetTimeMS();

                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // Reel rows here are 1 to 4, while sprite and lastMysteryPosition rows are
                        // 0 to 3. The scan is reel by reel, so with clumps at reel 1 row 2 and
                        // reel 3 row 0 the last position is reel 3 row 0.
                        if (slotReels[i].GetReelSymbol(j + 1) == GetOnReelsSpecialSymbol())
                        {
                            if (!bInstaSpinsEnabled)
                            {
                                this.m_pRevealMysteryAnimSprite[symbolSet, i, j].SetCurrentTile(firstRevealTile);
                                this.m_pRevealMysteryAnimSprite[symbolSet, i, j].SetFadeLevel(1.0f);
                                // Each reveal plays its tiles, starts a 62.5 ms fade at 1312.5 ms
                                // (hidden by 1375 ms) and holds a 1500 ms dummy action. All
                                // reveals start at the same time, so UpdateBonus can wait on just
                                // the last one. With insta-spins nothing is queued and the wait
                                // ends at once.
                                this.m_pRevealMysteryAnimSprite[symbolSet, i, j].QueueTileMapAnimation(time, firstRevealTile, lastRevealTile, 16.0f);
                                this.m_pRevealMysteryAnimSprite[symbolSet, i, j].QueueFade(time + 1312.5f, 1.0f, 0.0f, 62.5f);
                                this.m_pRevealMysteryAnimSprite[symbolSet, i, j].QueueDummyAction(time, 1500.0f);
                            }

                            slotReels[i].SetSymbolType(j + 1, replacementMysterySymbol);
                            lastMysteryPosition.reel = i;
                            lastMysteryPosition.row = j;
                        }
                    }
                }

                mysteryRevealPhantomSample.Play();
            }
            else if (this.GetCurrentBonusID() == 2)
            {
                time = PhantomUtil.PhantomGetTimeMS();

                // With insta-spins the intro is skipped: the base reels are saved, free-spin
                // strips loaded and the round begins straight away.
                if (bInstaSpinsEnabled)
                {
                    SetSavedReels();
                    InitFreeSpinReelProbs();
                    m_bDoingFreeSpins = true;

                    CheckPayoutStatus();
                    return;
                }

                baseToBonusTransitionPhantomSample.Play();
                this.m_pCreditsWonValueTextSprite.SetFadeLevel(0);
                m_pFsTransitionTileMapSprite.SetCurrentTile(0);
                m_pFsTransitionTileMapSprite.SetFadeLevel(1.0f);
                // Plays all 32 transition frames. The 1600 ms dummy action is what UpdateBonus
                // waits on before swapping in the free-spin reels.
                m_pFsTransitionTileMapSprite.QueueTileMapAnimation(time, 0, 31, 16.0f);
                m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1600);
                m_pStartButtonSprite.SetScale(0.0f);
                m_pStartButtonSprite.SetFadeLevel(1.0f);
                // The button grows from scale 0 to 1 over 500 ms. HandleBonusInput accepts a click
                // only once the scale is exactly 1. The intro sample is queued to start 3000 ms
                // later.
                m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 500f);
                m_pStartButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pTransitionBlueOverlaySprite.SetFadeLevel(0);
                m_pStartButtonSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3000f, freeSpinIntroSample, true);
            }

            if (this.GetCurrentBonusID() == 1)
            {
                this.InitHhsrBonus();
            }
        }

        /// <summary>
        /// For the reveal, intro and respin bonuses the full reel scene is drawn after the base
        /// bonus render, so the reels stay visible under those overlays.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();

            if (this.GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL ||
                this.GetCurrentBonusID() == 2 ||
                this.GetCurrentBonusID() == 1)
            {
                RenderReelStuff();
            }
        }

        /// <summary>
        /// Draws the reel scene back to front. The symbol overlay (reveal sprites) comes after the
        /// symbols, and the game overlay (tally, transition, start button) comes last so it covers
        /// everything.
        /// </summary>
        public override void RenderReelStuff()
        {
            this.RenderReelPlateLayer();
            this.RenderCaseDenomination();
            this.RenderGameLogoAndInfoBanners();
            this.RenderSlotCaseButtons();
            this.RenderPreSymbolLayer();
            this.RenderSymbolsLayer();
            this.RenderSavedSymbolsLayer();
            this.RenderSymbolOverlayLayer();
            this.RenderPaylineLayer();
            this.RenderPaylineOverlayLayer();
            this.RenderCreditAndBetInformation();
            this.RenderDashboardInformationText();
            this.RenderSkittles();
            this.RenderGameOverlay();
        }

        /// <summary>
        /// Advances the current bonus each frame. The reveal ends when the last revealed cell's
        /// sprite finishes its 1500 ms. The intro swaps in the free-spin reels once its 1600 ms
        /// dummy ends, and hands back only after the start button has shrunk to 0 and the
        /// transition is hidden, both of which only a click in HandleBonusInput brings about.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            if (this.GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
            {
                int symbolSet = GetCurrentSymbolSet();

                if (m_pRevealMysteryAnimSprite[symbolSet, lastMysteryPosition.reel, lastMysteryPosition.row].ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
            else if (this.GetCurrentBonusID() == 2)
            {
                if (m_pFsTransitionTileMapSprite.ActionsComplete() && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetScale() == 0.0f && m_pFsTransitionTileMapSprite.GetFadeLevel() == 0.0f)
                {
                    CheckPayoutStatus();
                }

                // The m_bDoingFreeSpins guard makes the reel swap run once. It saves the base
                // reels, loads the free-spin strips, dims with the blue overlay at 0.6 and shows
                // the ten-spins banner.
                if (!m_bDoingFreeSpins)
                {
                    if (m_pDummySprite.ActionsComplete())
                    {
                        SetSavedReels();
                        InitFreeSpinReelProbs();
                        m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.6f, 1000);
                        m_p10FsAwardedSprite.SetFadeLevel(1.0f);
                        m_bDoingFreeSpins = true;
                    }
                }
            }

            if (this.GetCurrentBonusID() == 1)
            {
                this.UpdateHhsrBonus();
            }
        }

        /// <summary>
        /// Handles one reel stopping: ends anticipation, plays stop and trigger sounds, and starts
        /// anticipation on reel 2 when reels 0 and 1 each hold a lovers symbol.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            PlaySymbolLandingSound(reel, row);

            anticipationAnimatingTileMap.StopAnimating();
            bDoingAnticipation = false;

            m_pReelAnticipationSprite.ClearActionsQueue();
            m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), m_pReelAnticipationSprite.GetFadeLevel(), 0.0f, 150.0f);
            m_pReelAnticipationSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

            m_pSampleCymroll.Stop();

            if (AreAllBracketsVisible(reel))
            {
            }
            else
            {
                PlaySlotSoundEffect(SoundTypes.REEL_STOP);
            }

            PlaySymbolLandingSound(reel, row);

            bDoingAnticipation = false;

            // When reel 2 lands with fewer than three lovers in view, a playing anticipation loop
            // is cut and its end sound plays. With three or more it is just stopped.
            if (reel == 2 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) < 3 && m_pAnticipationSound.IsPlaying())
            {
                m_pAnticipationSound.Stop();
                m_pAnticipationSoundEnd.Play();
            }
            else if (GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3)
            {
                m_pAnticipationSound.Stop();
            }

            // Trigger sounds escalate with the adjacent lovers count: one on reel 0, at least two
            // on reel 1, at least three on reel 2. The first two are skipped during a skill stop.
            int fsCount = CountAdjacentFreeSpinSymbols(false);

            if (fsCount > 0)
            {
                if (!bInstaSpinsEnabled)
                {
                    if (reel == 0 && !m_bDoingSkillStop)
                    {
                        bonusTrigger1v2PhantomSample.Play();
                    }

                    if (reel == 1 && fsCount > 1 && !m_bDoingSkillStop)
                    {
                        bonusTrigger2v2PhantomSample.Play();
                    }

                    if (reel == 2 && fsCount > 2)
                    {
                        bonusTrigger3v2PhantomSample.Play();
                    }
                }
            }

            this.CheckForAndUpdateHhsrStartOnReelsLanded(reel);

            // FsSymbolsLanded counts how many of reels 0 and 1 show a lovers symbol. At 2 after
            // reel 1, reel 2 gets anticipation.
            if (reel == 0)
            {
                if (GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) > 0)
                {
                    FsSymbolsLanded++;
                }
            }
            if (reel == 1)
            {
                if (GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) > 0)
                {
                    FsSymbolsLanded++;
                }

                if (FsSymbolsLanded >= 2 && !bInstaSpinsEnabled && !m_bDoingSkillStop)
                {
                    DoReelAnticipation(reel + 1);
                }
            }

            // Symbol id 1 is the base clump heart. The stop sample plays unless this reel is a
            // full column of four clumps during an HHSR respin.
            if ((GetNumberOfSymbolsOnReel(reel, 1, false) != 4) || ((GetNumberOfSymbolsOnReel(reel, 1, false) == 4) && (!bDoingHotHotRespin)))
            {
                reelStopSample.Play();
            }
        }

        /// <summary>
        /// Draws this game's help buttons on top of the base paychart pages.
        /// </summary>
        public override void RenderPaycharts()
        {
            base.RenderPaycharts();
            prevButton.Draw();
            exitButton.Draw();
            nextButton.Draw();
        }

        /// <summary>
        /// Every sound type maps to null in this game.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            switch (eSoundType)
            {
                case SoundTypes.INTRO:
                    return null;
                case SoundTypes.LARGE_JACKPOT:
                    return null;
                case SoundTypes.LEVER_PULL:
                    return null;
                case SoundTypes.REEL_STOP:
                    return null;
                case SoundTypes.SMALL_JACKPOT:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Draws the credit, bet, win and free-spins-remaining meters each frame, with positions
        /// chosen by mode.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            int tmp;

            // Anchor positions differ for free spins in hot-hot mode, free spins alone, and the
            // base game, following the case artwork for each.
            if (TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
            {
                if (m_bDoingFreeSpins && bHotHotModeActive)
                {
                    creditsText.SetAnchorPosition(new PhantomPoint(0.415625f, 0.8138889f));
                    betText.SetAnchorPosition(new PhantomPoint(0.5570313f, 0.8125f));
                }
                else if (m_bDoingFreeSpins)
                {
                    creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80833334f));
                    betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.8125f));
                }
                else
                {
                    creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.81527776f));
                    betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.8125f));
                }

                this.creditsText.SetText(PhantomSlotUtil.GetCreditsString(this.m_iCredits, this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
                this.creditsText.Draw();
                RenderTransform bet_xform = new RenderTransform();
                bet_xform.xScale = 0.8f;

                if (bHotHotModeActive)
                {
                    // The bet meter shows the full spin cost. For example, 2 per line on 50 lines
                    // shows 2 × 25 + 2 × 15 = 80 in hot-hot mode.
                    betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)) + (m_iBetPerLine * 15), this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
                }
                else
                {
                    betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * (m_iPaylinesBetCount / 2), this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
                }

                this.betText.Draw(bet_xform);
            }

            if (bShowingWinAnimation)
            {
                // The win animation frame advances every 33.3 ms and wraps after frame 33, so one
                // loop is 34 frames, about 1.1 s. The wrap ends the first loop.
                if ((PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime) > 33.3f)
                {
                    ++currentWinAnimFrame;

                    if (currentWinAnimFrame > 33)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }

                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }

                if (bWinAnimFirstLoop)
                {
                    RenderTransform creditsT = new RenderTransform();
                    creditsT.color.a = ((float)currentWinAnimFrame) / 33.0f;
                }
            }

            if (TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
            {
                string szWinText;

                // With a win offset, the offset is shown alone in the base game and added to the
                // free-spin total during free spins.
                if (!bHasFreeSpinWinOffset)
                {
                    if (!m_bDoingFreeSpins)
                    {
                        szWinText = PhantomSlotUtil.GetCreditsString(this.m_iWinAmount, this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                    }
                    else
                    {
                        szWinText = PhantomSlotUtil.GetCreditsString(this.m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                    }
                }
                else
                {
                    if (!m_bDoingFreeSpins)
                    {
                        szWinText = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                    }
                    else
                    {
                        szWinText = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + this.m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                    }
                }

                // Longer strings get a smaller font, judged by the length of the formatted string:
                // up to 3 characters large, 4 medium, 5 or more small.
                if (szWinText.Length <= 3)
                {
                    winText.SetFont(winMeterLargeFont);
                }
                else if (szWinText.Length <= 4)
                {
                    winText.SetFont(winMeterMediumFont);
                }
                else
                {
                    winText.SetFont(winMeterSmallFont);
                }

                RenderTransform winText_xform = new RenderTransform();
                winText_xform.xScale = 0.8f;
                winText_xform.yScale = 0.8f;

                winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.78194445f));
                winText.SetText(szWinText);
                winText.Draw(winText_xform);
            }

            long lCurrentCost = m_iBetPerLine * (m_iPaylinesBetCount / 2);

            if (bHotHotModeActive)
            {
                lCurrentCost += m_iBetPerLine * 15;
            }

            if (m_bDoingFreeSpins)
            {
                // During the intro bonus the counter shows 10, the award, because the free-spin
                // count may not be set yet.
                if (this.GetCurrentBonusID() == 2)
                {
                    m_pFreeSpinsRemainTextSprite.SetText("10");
                }
                else
                {
                    tmp = this.m_iNumberOfFreeSpins;
                    m_pFreeSpinsRemainTextSprite.SetText(tmp.ToString());
                }

                if (!bHotHotModeActive)
                {
                    m_pFreeSpinsRemainTextSprite.SetMidPosition(0.296f, 0.788f);
                }
                else
                {
                    m_pFreeSpinsRemainTextSprite.SetMidPosition(0.275f, 0.791f);
                }

                this.m_pFreeSpinsRemainTextSprite.Update();
                this.m_pFreeSpinsRemainTextSprite.Draw();
            }
        }

        /// <summary>
        /// Draws the symbols of all 5 reels, including the buffer rows 0 and 5 around the four
        /// visible rows.
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            int i = 0;
            int j = 0;
            float xMid = 0f;
            float yMid = 0f;
            RenderTransform xform = new RenderTransform();

            for (i = 0; i < 5; ++i)
            {
                for (j = 0; j < 6; ++j)
                {
                    // Invisible reels and invisible cells are skipped.
                    if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }

                    // Fade alpha is the elapsed share of the fade, clamped to 0–1. For example, a
                    // 500 ms fade-in 250 ms along gives 0.5, and a fade-out at the same point
                    // gives 0.5 as well.
                    if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        xform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    }
                    else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        xform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength);
                    }
                    else
                    {
                        xform.color.a = 1f;
                    }

                    if (xform.color.a > 1f)
                    {
                        xform.color.a = 1f;
                    }
                    else if (xform.color.a < 0f)
                    {
                        xform.color.a = 0f;
                    }

                    PhantomPoint spotForSymbol = SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType);
                    xMid = spotForSymbol.x;
                    yMid = spotForSymbol.y + slotReels[i].fCurrentYOffset;

                    // A symbol animates only in visible rows 1 to the row count, and only when it
                    // does not animate on the second layer. Every other cell is drawn as a still
                    // through its animating tilemap, clipped to the reel window.
                    if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        if (!SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j]))
                        {
                            RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                        }
                    }
                    else
                    {
                        DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                        animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMidWithAnimationOverride(xMid, yMid, false, xform);
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
        }

        /// <summary>
        /// Updates and draws all 60 reveal sprites each frame. The idle ones are faded to 0.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 5; ++j)
                {
                    for (int k = 0; k < 4; ++k)
                    {
                        m_pRevealMysteryAnimSprite[i, j, k].Update();
                        m_pRevealMysteryAnimSprite[i, j, k].Draw();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the ten-spins banner, then the tally oval, doors and label, clipped to the reel
        /// plate so they only appear inside it while sliding from off-screen. The amount, start
        /// button and transition are drawn unclipped afterwards.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            m_p10FsAwardedSprite.Update();
            m_p10FsAwardedSprite.Draw();

            DrawUtils.SetClipRect(PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, reelplateCoord.y, reelplateWidth, reelplateHeight));
            m_pTallyOvalSprite.Update();
            m_pTallyOvalSprite.Draw();
            m_pTallyTopSprite.Update();
            m_pTallyTopSprite.Draw();
            m_pTallyBottomSprite.Update();
            m_pTallyBottomSprite.Draw();
            m_pTallyCreditsWonLabelSprite.Update();
            m_pTallyCreditsWonLabelSprite.Draw();
            DrawUtils.UnSetClipRect();

            m_pCreditsWonValueTextSprite.Update();
            m_pCreditsWonValueTextSprite.Draw();

            m_pStartButtonSprite.Update();
            m_pStartButtonSprite.Draw();
            m_pFsTransitionTileMapSprite.Update();
            m_pFsTransitionTileMapSprite.Draw();

            this.pSprite_ButtonDummy.Update();
        }

        /// <summary>
        /// Cycles the winning lines while payouts or five-of-a-kind are showing. It moves to the
        /// next line only when no non-looping symbol animation is still running and the cycle time
        /// has passed since the last change.
        /// </summary>
        public override void UpdatePaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // With no winning lines, all lines count as shown at once, so the payout flow is
                // not held up.
                if (currentWinningLines.Size() < 1)
                {
                    m_bShownAllWinningPaylines = true;
                    return;
                }

                bool bAreAnySymbolsAnimating = false;

                for (int i = 0; i < m_iNumberOfReels; ++i)
                {
                    for (int j = 0; j < 6; ++j)
                    {
                        if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
                            !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() &&
                            animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating())
                        {
                            bAreAnySymbolsAnimating = true;
                            break;
                        }
                    }
                }

                // While the winning-wild sample plays, the current line is held for up to 4000 ms
                // from the last change.
                if (m_pSampleWinningWild.IsPlaying(0))
                {
                    if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer < 4000f)
                    {
                        bAreAnySymbolsAnimating = true;
                    }
                }

                if (!bAreAnySymbolsAnimating && (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer) > m_fPaylineCycleRate)
                {
                    AdvanceWinningLines();
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex));
                }
            }
        }

        /// <summary>
        /// A release of the first mouse button during the intro, while the intro sample plays and
        /// the button is fully grown, starts the round. The sample fades over 500 ms, the button
        /// shrinks over 500 ms and fades out from 1000 ms, the transition and overlays hide, and
        /// the free-spin music starts. This meets the conditions UpdateBonus waits for.
        /// </summary>
        public override void HandleBonusInput()
        {
            if (GetCurrentBonusID() == 2 && freeSpinIntroSample.IsPlaying() && Input.GetMouseButtonUp(0) && m_pStartButtonSprite.GetScale() == 1.0f)
            {
                m_pStartButtonSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500, freeSpinIntroSample);
                m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, 500f);
                m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 1f, 0f, 250f);
                m_pStartButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pFsTransitionTileMapSprite.SetFadeLevel(0f);
                m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
                m_p10FsAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
                StartFreeSpinMusic();
            }
        }

        /// <summary>
        /// Each help button just fires the matching paychart action, as the buttons created in
        /// InitButtons expect.
        /// </summary>
        public void HandlePrevButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
        }

        public void HandleExitButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.CLOSE_PAYCHARTS);
        }

        public void HandleNextButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.SHOW_NEXT_PAYCHART);
        }

        /// <summary>
        /// While paycharts are shown, the help buttons are updated under the help-screen draw
        /// region when one is configured, so their rects match what is drawn. The previous region
        /// is restored afterwards.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                PhantomRect rect = DrawUtils.GetDrawRegionRect();

                if (TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(TORVOVANFiveByFourSlotGame.helpScreenSubRegion);
                }

                prevButton.Update();
                exitButton.Update();
                nextButton.Update();

                if (TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(rect);
                }
            }


        }

        /// <summary>
        /// Collects the spin's wins, then chooses the presentation: a big win when the total
        /// reaches 25 times the total bet (e.g. 1250 on a 50 bet), otherwise a five-of-a-kind
        /// display for any 5-symbol payline win, otherwise a plain countup. Insta-spins skip both
        /// displays.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            if (bDoScatterPayouts)
            {
                this.SetScatterPayout();
            }

            bool bFiveWinExists = false;
            int fiveWinIndex = 0;
            iFiveKindCount = 0;

            if (!bInstaSpinsEnabled)
            {
                if (GetTotalWinAmount() >= (25 * GetTotalBetAmount()))
                {
                    StopFreeSpinMusic();
                    iBigWinType = 0;
                    m_pBigWinSprite[0].ClearActionsQueue();
                    m_pBigWinSprite[0].SetFadeLevel(1);
                    m_pBigWinSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 28, 15, 99, 15, 13, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);

                    bigWinSound.Play();
                    pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                    bShowingBigWin = true;
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                }
                else
                {
                    iFiveKindCount = 0;

                    // Every 5-symbol payline win is counted, and the index of the last one found
                    // is the line the display starts on.
                    for (int i = 0; i < currentWinningLines.Size(); ++i)
                    {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.PAYLINE &&
                            currentWinningLines[i].winningSymbolCount == 5)
                        {
                            bFiveWinExists = true;
                            fiveWinIndex = i;
                            iFiveKindCount++;
                        }
                    }
                }
            }

            // The first winning line is broadcast whenever anything won or any line (such as the
            // zero-credit lovers entry) was added.
            if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
            {
                m_iCurrentWinningLineIndex = 0;
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex));
            }

            if (!bFiveWinExists)
            {
                StartCountup();
            }
            else
            {
                this.StartFiveOfAKindAnim();
                m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                m_iCurrentWinningLineIndex = fiveWinIndex;
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();
                this.SetAllWinningSymbolsToAnimate();
                this.RestartSymbolAnimations();
                this.PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// The three help buttons take their enabled state from bInputDisabled rather than from
        /// bEnabled.
        /// </summary>
        protected override void SetCaseButtonsEnabled(bool bEnabled)
        {
            base.SetCaseButtonsEnabled(bEnabled);

            prevButton.SetEnabled(!this.bInputDisabled);
            exitButton.SetEnabled(!this.bInputDisabled);
            nextButton.SetEnabled(!this.bInputDisabled);
        }

        /// <summary>
        /// Points each animating symbol and the start-button animation back at its tilemaps when
        /// the game regains focus, using the same sheets InitAnimatingTileMaps assigned.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            this.animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolBaseWildAnimationsTilemap);
            this.animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[10].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[11].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            this.animatingSymbols[24].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolBaseScatterAnimationsTilemap);

            this.animatingSymbols[12].SetPhantomTileMap(m_pStaticFSSymbolTilemap, m_pSymbolFsWildAnimationsTilemap);
            this.animatingSymbols[13].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[14].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[15].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[16].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[17].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[18].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[19].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[20].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[21].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[22].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[23].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
            this.animatingSymbols[25].SetPhantomTileMap(m_pStaticFSSymbolTilemap, m_pSymbolFsScatterAnimationsTilemap);

            m_pBonusStartButtonAnimTilemap.SetPhantomTileMap(m_pBonusStartButtonTilemap);
        }

        /// <summary>
        /// Sets the big-win text to this game's large win meter font when focus returns.
        /// </summary>
        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();

            this.bigWinText.SetFont(winFSMeterLargeFont);
        }

        /// <summary>
        /// Rebinds every overlay sprite to its texture, tilemap or font after focus returns,
        /// including all 60 reveal sprites, each to its own set's tilemap.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();

            this.m_pTallyTopSprite.SetPhantomTexture(this.m_pTallyTopAndBottomTexture);
            this.m_pTallyBottomSprite.SetPhantomTexture(this.m_pTallyTopAndBottomTexture);
            this.m_pTallyOvalSprite.SetPhantomTexture(this.m_pTallyCenterOvalTexture);
            this.m_pTallyCreditsWonLabelSprite.SetPhantomTexture(this.m_pTallyTextTexture);
            this.m_pCreditsWonValueTextSprite.SetFont(this.winFSMeterLargeFont);
            this.m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
            this.m_p10FsAwardedSprite.SetPhantomTexture(this.p10FsAwarded_Texture);
            this.m_pFsTransitionTileMapSprite.SetPhantomTileMap(this.m_pFsTransitionTileMap);
            this.m_pStartButtonSprite.SetAnimatingTileMap(this.m_pBonusStartButtonAnimTilemap);

            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 5; ++j)
                {
                    for (int k = 0; k < 4; ++k)
                    {
                        this.m_pRevealMysteryAnimSprite[i, j, k].SetPhantomTileMap(m_pRevealMysteryAnimationsTilemap[i]);
                    }
                }
            }
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Flushes whichever bundles were created. The null checks cover a flush before
        /// InitAssetBundles has made them.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);

            if (this.bundle1 != null)
            {
                bundle1.Flush();
            }

            if (this.bundle2 != null)
            {
                bundle2.Flush();
            }
        }


        /// <summary>
        /// Opening the paycharts starts a 50 ms dummy action. Until it ends, UpdateGame keeps
        /// bJustClickedMenuButton false, so DoShowPreviousPaychart ignores presses in that window.
        /// </summary>
        public override void HandleMenuButton(ButtonEvent e)
        {
            pSprite_ButtonDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 50);
            FireAction(SlotActions.SHOW_PAYCHART);
        }

        /// <summary>
        /// Steps back one page and wraps from page 0 to the last of the 4 pages.
        /// </summary>
        public override void DoShowPreviousPaychart()
        {
            if (bJustClickedMenuButton && pSprite_ButtonDummy.ActionsComplete())
            {
                if (--m_iCurrentPaychartIndex < 0)
                {
                    m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
                }

                m_pMenuPreviousButtonSound.Play();
            }
        }


        /// <summary>
        /// After the base update, resumes the free-spin music once a retrigger's sprite finishes,
        /// and refreshes the paychart click gate from the menu dummy sprite.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();

            if (m_pRetriggerSprite.ActionsComplete())
            {
                if (bShouldContinueFreeSpinMusic)
                {
                    bShouldContinueFreeSpinMusic = false;
                    // Consuming the flag here makes the music fade in once per retrigger, not
                    // every frame.
                    m_pSampleFreeSpinMusic.SetFadeIn(1000f, 100, 2);
                }
            }

            if (pSprite_ButtonDummy.ActionsComplete())
            {
                bJustClickedMenuButton = true;
            }
            else
            {
                bJustClickedMenuButton = false;
            }

        }

        public override string GetSlotName()
        {
            return "Hearts Of Venice";
        }
    }
}
