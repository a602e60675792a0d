/*
 * Runs a five-reel slot game with thirteen symbols. A mystery symbol turns into one symbol, chosen
 * by the math model, on each spin where it lands. Free spins start when five or more bonus symbols
 * land on consecutive reels counted from the left. Setup goes through base-class hooks: Init
 * orders pays, reels and probabilities; a queued coroutine loads textures and sounds from one
 * asset bundle; later hooks wrap these into tile maps, fonts, texts, sprites, buttons and symbol
 * animators. Before payouts, AddPrePayBonusRoundsToQueue queues the reveal and free-spin steps;
 * InitBonus starts their animations, and UpdateBonus and HandleBonusInput wait on them before
 * calling CheckPayoutStatus. newSymbol and lastMysteryPosition carry a reveal from queueing to
 * completion, while m_bDoingFreeSpins switches the reel plate, win multiplier, win display and
 * reveal sprite set.
 */
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GorillaChief
{
    /// <summary>
    /// Overrides the base game's init, bonus-queue, update, input and render hooks; the shared
    /// state it reads and writes (m_bDoingFreeSpins, slotReels, win amounts, m_eGameState, timers)
    /// is declared outside this class.
    /// </summary>
    public class GorillaChief : TORVOVANFiveByFourSlotGame
    {
        /// <summary>
        /// When true, several things change. The credits-per-line and lines-played anchors are not
        /// moved. The denomination is hidden from free-spin entry until exit. The
        /// free-spins-remaining text moves and is not forced to 10 during the init step. In free
        /// spins, line pays are shown as base times multiplier.
        /// </summary>
        public bool bUseRetailVersion;

        /// <summary>
        /// Game math contract: a concrete subclass fills reel probabilities from the reels, fills
        /// the pay table, and picks the symbol every mystery cell becomes. InitReelProbs,
        /// InitSymbolPays and AddPrePayBonusRoundsToQueue call these three.
        /// </summary>
        public abstract class GorillaChiefMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);

            public abstract void InitSymbolPays(int[,] symbolPays);

            /// <summary>
            /// Called once per spin that shows at least one SYMBOL_REVEAL, while bonuses are
            /// queued. The result goes into newSymbol and is written into every reveal cell, so all
            /// mystery cells of a spin turn into the same symbol.
            /// </summary>
            public abstract int GetSymbolToReveal();
        };
        /// <summary>
        /// Dereferenced without a null check by InitMathModel, InitSymbolPays, InitReelProbs and
        /// the bonus queueing, so it has to be set before any of these run.
        /// </summary>
        public GorillaChiefMathClass mathModel;

        //BONUS ID'S!!! for Bonus Specific tasks/functions.
        protected const int GAME_BONUS_DO_FREE_SPINS = 0;
        /// <summary>
        /// These ids are BonusInformation.iUniqueID values; GetCurrentBonusID is compared against
        /// them to pick the InitBonus, UpdateBonus, render and input branches. INIT_FREE_SPINS is
        /// the transition and start-button step queued just before the DO_FREE_SPINS round.
        /// </summary>
        protected const int GAME_BONUS_INIT_FREE_SPINS = 1;
        protected const int GAME_BONUS_SHOW_FREE_SPINS_WINNINGS = 2;

        /// <summary>
        /// Reference resolution. Pixel sizes are divided by these to get the 0-1 screen fractions
        /// used for positions, so 4.0f / SCREEN_HEIGHT is a four-pixel shift and 183.0f /
        /// SCREEN_WIDTH is a 183-pixel width.
        /// </summary>
        private const float SCREEN_WIDTH = 1280;
        private const float SCREEN_HEIGHT = 720;

        protected const int SLOTGAME_INITIAL_STATE = 0;

        protected int m_eSubGameState;

        protected bool bCollapsedSymbols;
        protected int iConsecutiveCollapse;

        // Symbol Indices
        protected const int SYMBOL_FIRST = 0;
        /// <summary>
        /// The bonus symbol shares index 0 with SYMBOL_FIRST and is returned as the scatter, bonus
        /// and free-spin symbol, so one symbol both pays scatter wins and triggers free spins.
        /// </summary>
        protected const int SYMBOL_BONUS = SYMBOL_FIRST;
        protected const int SYMBOL_WILD = 1;
        protected const int SYMBOL_GORILLA = 2;
        protected const int SYMBOL_BABY = 3;
        protected const int SYMBOL_CHEETAH = 4;
        protected const int SYMBOL_ZEBRA = 5;
        protected const int SYMBOL_LIZARD = 6;
        protected const int SYMBOL_BIRD = 7;
        protected const int SYMBOL_BUTTERFLY = 8;
        protected const int SYMBOL_BANANA = 9;
        protected const int SYMBOL_FLOWER = 10;
        protected const int SYMBOL_DRAGONFRUIT = 11;
        /// <summary>
        /// Mystery symbol. Before payouts, InitBonus overwrites each one on the reels with
        /// newSymbol, and while newSymbol equals SYMBOL_BONUS the counting code also treats it as a
        /// bonus symbol.
        /// </summary>
        protected const int SYMBOL_REVEAL = 12;

        protected const int SYMBOL_LAST = SYMBOL_REVEAL;
        /// <summary>
        /// Thirteen symbols, indices 0 through 12. GAME_SYMBOL_COUNT below holds the same value and
        /// sizes animatingSymbols, which is indexed by symbol index.
        /// </summary>
        protected const int SYMBOL_BASE_COUNT = SYMBOL_LAST + 1;

        protected const int GAME_SYMBOL_COUNT = 13;

        private const int NUMBER_OF_COUNTER_LOOPS = 3;

        /** Count for number of small payouts played */
        private const int NUMBER_OF_SMALL_PAY_SOUNDS = 8;

        /** Number of triggered scatters */
        private const int NUMBER_OF_BONUS_TRIGGERS = 3;

        /// <summary>
        /// Id for the mystery reveal step, distinct from the free-spin ids 0-2 so the same
        /// iUniqueID checks can tell the steps apart.
        /// </summary>
        protected const int GAME_BONUS_MYSTERY_SYMBOL_REVEAL = 4;

        /// <summary>
        /// Symbol index the mystery cells become. It is set when the reveal bonus is queued and
        /// keeps its value until the next reveal is queued; it starts at 0, which is the
        /// SYMBOL_BONUS index.
        /// </summary>
        private int newSymbol;
        /// <summary>
        /// Reel and zero-based row of the last reveal cell found in InitBonus's reel-by-reel scan.
        /// UpdateBonus polls only this cell's sprite, which works because every reveal sprite is
        /// given the same start time and timings.
        /// </summary>
        private SlotSymbolPosition lastMysteryPosition;

        protected const int SPECIAL_EVENT_TRIGGER_RESPIN = 0;
        /// <summary>
        /// Event code broadcast through SlotEventDispatcher when spins are added during free spins.
        /// </summary>
        protected const int SPECIAL_EVENT_RETRIGGER_FREESPINS = 1;

        /// <summary>
        /// Times in milliseconds. tallyDisplayDuration is the DO_FREE_SPINS transition-out time and
        /// the winning-wild hold in UpdatePaylineLayer. Adding tallyOvalMoveDuration gives the 5000
        /// ms point at which the exit tally text hides.
        /// </summary>
        private const float tallyDisplayDuration = 4000f;
        /// <summary>
        /// Screen-fraction centre of the credits-won tally: 0.5015625 * 1280 = 642 px across and
        /// 0.24513888 * 720 = 176.5 px on y.
        /// </summary>
        private const float tallyOvalY = 0.24513888f;
        private const float tallyOvalOnScreenX = 0.5015625f;
        private const float tallyOvalMoveDuration = 1000f;

        /// <summary>
        /// Reel plate centre and size, read once from SlotUtilityFunctions in
        /// InitPreAssetVariables; the paychart buttons and transition sprite are placed from them,
        /// so they must be set before InitButtons and InitPhantomSprites.
        /// </summary>
        private float reelplateWidth;
        private float reelplateHeight;
        private PhantomPoint reelplateCoord;
        // END SLOT SPECIFIC CONSTANTS
        // ---------------------------

        // START SLOT SPECIFIC MEMBER VARIABLES
        // ------------------------------------

        // TileMaps
        protected PhantomTileMap m_pSymbolBaseWildAnimationsTilemap;
        protected PhantomTileMap m_pSymbolBaseScatterAnimationsTilemap;
        protected PhantomTileMap m_pSymbolHotWildAnimationsTilemap;
        protected PhantomTileMap m_pSymbolHotScatterAnimationsTilemap;
        protected PhantomTileMap m_pSymbolFsWildAnimationsTilemap;
        protected PhantomTileMap m_pSymbolFsScatterAnimationsTilemap;
        protected PhantomTileMap m_pFSSymbolAnimationsTilemap;
        /// <summary>
        /// One reveal tile map per symbol set; GetCurrentSymbolSet picks index 0 in the base game
        /// and 1 in free spins. All three are built from the same Symbols atlas entry.
        /// </summary>
        protected PhantomTileMap[] m_pRevealMysteryAnimationsTilemap = new PhantomTileMap[3];
        protected PhantomTileMap m_pBonusStartButtonTilemap;

        protected PhantomTileMap m_pFsTransitionTileMap;

        protected PhantomTileMap m_pLightningTransitionTopTileMap;
        protected PhantomTileMap m_pLightningTransitionCenterTileMap;
        protected PhantomTileMap m_pLightningTransitionBottomTileMap;
        // AnimatingTileMaps
        protected PhantomTileMap ptmTallyBubble;

        protected AnimatingTileMap m_pBonusStartButtonAnimTilemap;

        /// <summary>
        /// Index of each help button state in the button texture arrays below, in the order
        /// the game loads them (normal, mouse-over, pressed, disabled).
        /// </summary>
        protected enum BUTTON_STATES
        {
            NORMAL = 0,
            MOUSE_OVER = 1,
            PRESSED = 2,
            DISABLED = 3
        };

        // TEXTURES
        protected PhantomTexture[] prevButtonTextures = new PhantomTexture[5];
        /// <summary>
        /// These three arrays have five slots each, but only slots 0-3 are filled, in BUTTON_STATES
        /// order, and InitButtons reads exactly those four.
        /// </summary>
        protected PhantomTexture[] exitButtonTextures = new PhantomTexture[5];
        protected PhantomTexture[] nextButtonTextures = new PhantomTexture[5];
        protected PhantomTexture m_pStartButtonTexture;
        protected PhantomTexture pFreeSpinsAwarded;
        protected PhantomTexture pMoreFreeSpins;
        protected PhantomTexture Help1;
        protected PhantomTexture Help2;
        protected PhantomTexture Help3;
        protected PhantomTexture Help4;
        protected PhantomTexture Help5;

        // Sprites

        protected PhantomSprite[,,] m_pRevealMysteryAnimSprite = new PhantomSprite[3, 5, 4];

        protected PhantomSprite m_pFreeSpinsAwardedSprite;
        protected PhantomSprite m_pCreditsWonValueTextSprite;

        protected PhantomSprite m_pStartButtonSprite;
        protected PhantomSprite numFreeSpinsSprite;
        protected PhantomSprite moreFreeSpinsSprite;
        /// <summary>
        /// Carries timer-only dummy actions: 500 ms when free spins are entered and 5000 ms when
        /// they are left.
        /// </summary>
        protected PhantomSprite m_pDummySprite;
        protected PhantomSprite m_pFsTransitionTileMapSprite;

        /// <summary>
        /// One trigger sound per reel. HandleReelLandedEvent indexes it by reel number, so reels
        /// 0-4 play BONUS_TRIGGER_1 to BONUS_TRIGGER_5.
        /// </summary>
        protected PhantomSample[] bonusTrigger = new PhantomSample[5];
        protected PhantomSprite psTallyBubble;

        protected PhantomButton prevButton;
        protected PhantomButton exitButton;
        protected PhantomButton nextButton;

        protected PhantomTileMap m_pStaticSymbolTilemap;

        protected PhantomSprite m_pFreeSpinsRemainTextSprite;

        protected PhantomSample baseToBonusTransitionPhantomSample;
        protected PhantomSample freeSpinTallySample;
        protected PhantomSample mysteryRevealPhantomSample;
        protected PhantomSample m_pBonusTally;

        protected Texture2D textureTransition000;
        protected Texture2D textureTransition001;
        protected Texture2D font5x4DynamicCreditsL;
        protected Texture2D font5x4DynamicCreditsM;
        protected Texture2D font5x4DynamicCreditsS;

        protected Texture2D reelplate_FreeSpins;

        protected Texture2D textureSymbols000;
        protected Texture2D textureSymbols001;

        protected Texture2D FreeSpinsFont_58x95;
        protected PhantomFont FreeSpinsFont_58x95Font;

        /** Sound for rolling total numbers */
        protected PhantomSample sampleTallyGong;

        protected PhantomSample wildAnimationv2Sample;

        protected PhantomSample freeSpinIntroSample;

        /// <summary>
        /// Kept after InitAssetBundles so FlushAllTextures can call Flush on it; null until that
        /// coroutine has run.
        /// </summary>
        PhantomAssetBundle bundle;

        //} END SLOT SPECIFIC MEMBER VARIABLES

        protected Texture2D[] JsonTexture = new Texture2D[7];
        /// <summary>
        /// Parallel arrays: JsonText[i] names the atlas whose texture is JsonTexture[i]. Each
        /// PhantomTexture constructor takes one matching pair, and the tile maps take both arrays
        /// whole.
        /// </summary>
        protected string[] JsonText = new string[7];

        /// <summary>
        /// Version number passed to PhantomAssetBundle.Init together with the bundle file name.
        /// </summary>
        public static int GorillaChiefBundleVersion = 1;

        public static int GorillaChiefIIBundleVersion = 1;

        private enum LeavingFreeSpinsEnum
        {
            START_TRANSITION = 0,
            SHOWING_TRANSITION = 1,
            HIDE_FS_DATA = 2,
            EXIT_TRANSITION = 3,
        }

        public GorillaChief()
            : base()
        {
        }

        /// <summary>
        /// Static name lookup for bonus statistics. Only GAME_BONUS_DO_FREE_SPINS has a name; the
        /// reveal, the init step and any other id give an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case GAME_BONUS_DO_FREE_SPINS:
                    return "Free Spins";
            }
            return string.Empty;
        }

        /// <summary>
        /// Symbol pays reach the math model before the reels are built. InitReelProbs hands
        /// slotReels to the math model, so it follows InitReels. SetSavedReels runs once the reels
        /// have their probabilities. InitBonusCoords has an empty body in this class.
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

        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: GorillaChief.cs 10451 2013-04-04 14:34:49Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // bDreamWorld stays false here and is passed to SlotEventFreeSpinsEnded when free
            // spins end.
            bDreamWorld = false;

            m_eSubGameState = SLOTGAME_INITIAL_STATE;

            // GetSymbolCount returns SYMBOL_BASE_COUNT, so 13 symbols animate.
            animatingSymbolCount = GetSymbolCount();
            // All 50 lines are bet. The big-win threshold and the scatter pay multiply by
            // m_iPaylinesBetCount, so at 1 per line the scatter table value is multiplied by 50.
            m_iNumberOfPaylines = 50;

            // Five paychart pages, matching payglass1Drawable to payglass5Drawable and the
            // m_iCurrentPaychartIndex 0-4 branches in RenderPaycharts.
            m_iNumberOfPaycharts = 5;
            m_iPaylinesBetCount = 50;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            // Taken from the private constants: 8 small-pay sounds and 3 count-up loops.
            m_iNumberOfSmallPaySounds = NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = NUMBER_OF_COUNTER_LOOPS;

            reelplateCoord = new PhantomPoint(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);
            reelplateWidth = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            reelplateHeight = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            paychartDrawRect = PhantomUtil.CreateRectFromCenterCoord(
                SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x,
                SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y,
                SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType),
                SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
        }

        /// <summary>
        /// Runs for each spin and hides the free-spin transition sprite. That sprite must already
        /// exist, and InitPhantomSprites creates it.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            m_pFsTransitionTileMapSprite.SetFadeLevel(0f);
        }

        public override void InitBonusCoords()
        {
        }

        /// <summary>
        /// Builds a 248-entry lookup table and gives it to the math model before its weight tables
        /// are built. Thirteen positions are written. Every other entry stays 0, the SYMBOL_BONUS
        /// index, and position 42 is set to 0 explicitly.
        /// </summary>
        public override void InitMathModel()
        {
            int[] indices = new int[248];

            indices[0] = 1;
            indices[8] = 2;
            indices[9] = 3;
            // The symbol constants act only as numbers here: indices[SYMBOL_FLOWER] is indices[10]
            // = 4, while indices[16] gets the value 10.
            indices[SYMBOL_FLOWER] = 4;
            indices[SYMBOL_DRAGONFRUIT] = 5;
            indices[12] = 6;
            indices[13] = 7;
            indices[14] = 8;
            indices[15] = 9;
            indices[16] = SYMBOL_FLOWER;
            indices[17] = SYMBOL_DRAGONFRUIT;
            indices[42] = 0;
            indices[47] = 12;

            mathModel.SetSymbolImageIndices(indices);

            mathModel.InitWeightTables();
        }

        /// <summary>
        /// After the base setup, symbols 1-8 get ranks 0-7 in index order, so wild ranks 0 and
        /// butterfly 7; symbols 0 and 9-12 keep the rank the base gave them. The math model then
        /// fills symbolPays.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[1] = 0;
            iSymbolRank[2] = 1;
            iSymbolRank[3] = 2;
            iSymbolRank[4] = 3;
            iSymbolRank[5] = 4;
            iSymbolRank[6] = 5;
            iSymbolRank[7] = 6;
            iSymbolRank[8] = 7;

            mathModel.InitSymbolPays(symbolPays);
        }

        /// <summary>
        /// Called during Init and again on entering free spins, each time right after
        /// SetSavedReels, so the math model sees the reels as they are at that moment.
        /// </summary>
        public override void InitReelProbs()
        {
            mathModel.InitReelProbs(slotReels);
        }

        //========================
        // Asset Bundle Functions
        //========================

        public override void AddInitAssetBundlesMethods()
        {
            // Adds InitAssetBundles to the init coroutine queue after the base's own loaders; the
            // coroutine reports its end through EndInitCoroutine.
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Loads all game assets from one bundle. It yields each frame until the bundle is ready,
        /// loads seven atlas textures with their names, builds textures, tile maps and samples from
        /// them, then unloads the bundle. The later Init hooks that wrap these fields need this
        /// coroutine to have finished.
        /// </summary>
        IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("GorillaChief.unity3d", GorillaChiefBundleVersion);

            // Polls once per frame with no time limit, so the coroutine stays here until
            // ReadyForLoad returns true.
            while (!bundle.ReadyForLoad())
                yield return null;

            JsonTexture[0] = bundle.Load<Texture2D>("GorillaChief_A0", string.Empty);
            JsonTexture[1] = bundle.Load<Texture2D>("GorillaChief_A1", string.Empty);
            JsonTexture[2] = bundle.Load<Texture2D>("GorillaChief_A2", string.Empty);
            JsonTexture[3] = bundle.Load<Texture2D>("GorillaChief_A3", string.Empty);
            JsonTexture[4] = bundle.Load<Texture2D>("GorillaChief_A4", string.Empty);
            JsonTexture[5] = bundle.Load<Texture2D>("GorillaChief_A5", string.Empty);
            JsonTexture[6] = bundle.Load<Texture2D>("GorillaChief_A6", string.Empty);

            JsonText[0] = "GorillaChief_A0";
            JsonText[1] = "GorillaChief_A1";
            JsonText[2] = "GorillaChief_A2";
            JsonText[3] = "GorillaChief_A3";
            JsonText[4] = "GorillaChief_A4";
            JsonText[5] = "GorillaChief_A5";
            JsonText[6] = "GorillaChief_A6";

            ptmTallyBubble = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "CreditsWon_Window", 1280, 720, 1, 1);
            pFreeSpinsAwarded = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "FreeSpinsAwarded00", 1280, 720);
            // Each texture takes the name and texture pair of the atlas that holds its frame; the
            // five help pages come from atlases 5, 4, 3, 2 and 0, in page order.
            Help1 = new PhantomTexture(bundle, JsonText[5], string.Empty, JsonTexture[5], "Help1", 1280, 720);
            Help2 = new PhantomTexture(bundle, JsonText[4], string.Empty, JsonTexture[4], "Help2", 1280, 720);
            Help3 = new PhantomTexture(bundle, JsonText[3], string.Empty, JsonTexture[3], "Help3", 1280, 720);
            Help4 = new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "Help4", 1280, 720);
            Help5 = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "Help6", 1280, 720);

            exitButtonTextures[0] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_ReturnNormal", 1280, 720);
            exitButtonTextures[1] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_ReturnMouseover", 1280, 720);
            exitButtonTextures[2] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_ReturnPressed", 1280, 720);
            exitButtonTextures[3] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_ReturnDisabled", 1280, 720);

            nextButtonTextures[0] = new PhantomTexture(bundle, JsonText[1], string.Empty, JsonTexture[1], "HelpButtons_NextNormal", 1280, 720);
            nextButtonTextures[1] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_NextMouseover", 1280, 720);
            nextButtonTextures[2] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_NextPressed", 1280, 720);
            nextButtonTextures[3] = new PhantomTexture(bundle, JsonText[2], string.Empty, JsonTexture[2], "HelpButtons_NextDisabled", 1280, 720);

            prevButtonTextures[0] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_PreviousNormal", 1280, 720);
            prevButtonTextures[1] = new PhantomTexture(bundle, JsonText[1], string.Empty, JsonTexture[1], "HelpButtons_PreviousMouseover", 1280, 720);
            prevButtonTextures[2] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_PreviousPressed", 1280, 720);
            prevButtonTextures[3] = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "HelpButtons_PreviousDisabled", 1280, 720);
            pMoreFreeSpins = new PhantomTexture(bundle, JsonText[0], string.Empty, JsonTexture[0], "MoreFreeSpins", 1280, 720);
            // The seven symbol tile maps and the three reveal maps are separate objects built from
            // the same Symbols entry, so each animator or sprite set works on its own instance.
            m_pSymbolHotWildAnimationsTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pSymbolFsWildAnimationsTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pSymbolFsScatterAnimationsTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pSymbolHotScatterAnimationsTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pSymbolBaseWildAnimationsTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pStaticSymbolTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pSymbolBaseScatterAnimationsTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pRevealMysteryAnimationsTilemap[0] = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pRevealMysteryAnimationsTilemap[1] = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pRevealMysteryAnimationsTilemap[2] = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "Symbols", 1280, 720);
            m_pBonusStartButtonTilemap = new PhantomTileMap(bundle, JsonText, string.Empty, JsonTexture, "FreeSpins_StartBonus", 1280, 720);

            textureTransition000 = bundle.Load<Texture2D>("Transition.000", string.Empty);
            textureTransition001 = bundle.Load<Texture2D>("Transition.001", string.Empty);

            reelPlateTexture = bundle.Load<Texture2D>("Reelplate", string.Empty);
            reelplate_FreeSpins = bundle.Load<Texture2D>("Reelplate_FS", string.Empty);

            FreeSpinsFont_58x95 = bundle.Load<Texture2D>("FreeSpinsFont_58x95", string.Empty);

            // Played when free spins are entered, and again from UpdateTransitionOutOfFreeSpinMode
            // when they are left.
            baseToBonusTransitionPhantomSample = new PhantomSample();
            baseToBonusTransitionPhantomSample.LoadSound(bundle, "GC_Transition");
            mysteryRevealPhantomSample = new PhantomSample();
            mysteryRevealPhantomSample.LoadSound(bundle, "Leaves");

            // SOUNDS - BONUS_TRIGGER_1-5
            for (int i = 0; i < 5; ++i)
            {
                // i runs 0-4 while the names run 1-5, so bonusTrigger[reel] plays BONUS_TRIGGER_
                // followed by reel + 1.
                bonusTrigger[i] = new PhantomSample();
                bonusTrigger[i].LoadSound(bundle, "BONUS_TRIGGER_" + (i + 1));
            }
            sampleTallyGong = new PhantomSample();
            sampleTallyGong.LoadSound(bundle, "GONG");

            freeSpinIntroSample = new PhantomSample();
            freeSpinIntroSample.LoadSound(bundle, "PUSH_TO_START_AMBIENCE");
            m_pSampleFreeSpinMusic = new PhantomSample();
            m_pSampleFreeSpinMusic.LoadSound(bundle, "BONUS_TUNE_W_AMBIENCE");

            bundle.Unload();

            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Wraps the raw reel plate textures at the reel plate draw size. Base and free-spin plates
        /// use the same texture sub-rectangle, so swapping them in RenderReelPlateLayer keeps the
        /// layout. The five help textures become the paychart pages.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            PhantomPoint reelplatedrawwidthheight;
            reelplatedrawwidthheight = new PhantomPoint();
            reelplatedrawwidthheight.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            reelplatedrawwidthheight.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            reelPlateDrawable = new PhantomTexture(reelPlateTexture, reelplatedrawwidthheight.x, reelplatedrawwidthheight.y, new PhantomRect(0.0f, 0.0f, 0.9375f, 0.5859375f));

            freeSpinReelPlateDrawable = new PhantomTexture(reelplate_FreeSpins,
                SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType),
                SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType),
                new PhantomRect(0.0f, 0.0f, 0.9375f, 0.5859375f));


            //Paytables
            payglass1Drawable = Help1;
            payglass2Drawable = Help2;
            payglass3Drawable = Help3;
            payglass4Drawable = Help4;
            payglass5Drawable = Help5;
        }

        /// <summary>
        /// Each 1024x1024 texture holds a 2x2 grid of 512-pixel tiles: four tiles per texture,
        /// eight in total, numbered 0-7. That is the range every transition animation in the class
        /// plays.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            m_pFsTransitionTileMap = new PhantomTileMap(textureTransition000, 0.75f, 0.8333333f, 512, 512, 2, 2, 0, 1024, 1024);
            m_pFsTransitionTileMap.AddTexture(textureTransition001, 2, 2, 1024, 1024);
        }

        /// <summary>
        /// Free-spin digit font on an 812x95 strip. A glyph's x is its slot divided by 14 and its
        /// width is its pixel width divided by 812: '0' starts at 3/14 ≈ 0.214 and is 0.06403941 *
        /// 812 = 52 px wide, '1' is 28 px, and ',' and '.' are 24 px.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            //FreeSpinFont 58x95
            FreeSpinsFont_58x95Font = new PhantomFont(FreeSpinsFont_58x95, 812.0f, 95.0f);
            // Glyph sizes are mapped to the 1280x720 reference screen.
            FreeSpinsFont_58x95Font.SetPixelPerScreenDimensions(SCREEN_WIDTH, SCREEN_HEIGHT);

            FreeSpinsFont_58x95Font.AddCharacter('$', new PhantomRect(0 / 13.0f, 0, 0.0554187184E+0f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter(',', new PhantomRect(1 / 14.0f, 0, 0.02955665f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('.', new PhantomRect(2 / 14.0f, 0, 0.02955665f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('0', new PhantomRect(3 / 14.0f, 0, 0.06403941f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('1', new PhantomRect(4 / 14.0f, 0, 0.03448276f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('2', new PhantomRect(5 / 14.0f, 0, 0.0578817725E+0f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('3', new PhantomRect(6 / 14.0f, 0, 0.05418719E+0f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('4', new PhantomRect(7 / 14.0f, 0, 0.06403941f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('5', new PhantomRect(8 / 14.0f, 0, 0.05418719f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('6', new PhantomRect(9 / 14.0f, 0, 0.0578817725E+0f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('7', new PhantomRect(10 / 14.0f, 0, 0.06157635E+0f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('8', new PhantomRect(11 / 14.0f, 0, 0.0603448264E+0f, 1.0f));
            FreeSpinsFont_58x95Font.AddCharacter('9', new PhantomRect(12 / 14.0f, 0, 0.0603448264E+0f, 1.0f));
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            bigWinText = new PhantomText(winMeterLargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            // SCREEN_WIDTH * 0.5f / SCREEN_WIDTH is just 0.5, the horizontal centre; y is 85 / 720
            // ≈ 0.118.
            bigWinText.SetAnchorPosition(SCREEN_WIDTH * 0.5f / SCREEN_WIDTH, 85.0f / SCREEN_HEIGHT);

            if (!bUseRetailVersion)
            {
                // Non-retail layout only: credits per line at x 0.5109375 and y 669.5 / 720, lines
                // played at x 0.328125 and y 673 / 720.
                torvovanCreditsPerLineText.SetAnchorPosition(
                    (SCREEN_WIDTH * 0.51093750f) / SCREEN_WIDTH,
                    (669.5f) / SCREEN_HEIGHT);

                torvovanLinesPlayedText.SetAnchorPosition(
                    (SCREEN_WIDTH * 0.328125f) / SCREEN_WIDTH,
                    (670.0f + 3.0f) / SCREEN_HEIGHT);
            }

            // These three shift the anchors the base set up: bet 2 px along x, credits 3 px back,
            // win 4 px back on x and 4 px on y. The shifts are relative, so every call moves them
            // again.
            betText.SetAnchorPosition(
                betText.GetAnchorPosition().x + (2.0f / SCREEN_WIDTH),
                betText.GetAnchorPosition().y);

            creditsText.SetAnchorPosition(
                creditsText.GetAnchorPosition().x - (3.0f / SCREEN_WIDTH),
                creditsText.GetAnchorPosition().y);

            winText.SetAnchorPosition(
                winText.GetAnchorPosition().x - (4.0f / SCREEN_WIDTH),
                winText.GetAnchorPosition().y + (4.0f / SCREEN_HEIGHT));
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Credits-won tally text starts hidden at the tally centre; TransitionOutOfFreeSpins
            // fills it in and fades it.
            m_pCreditsWonValueTextSprite = new PhantomSprite("", winMeterLargeFont);
            m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);
            m_pCreditsWonValueTextSprite.SetMidPosition(tallyOvalOnScreenX, tallyOvalY);
            m_pCreditsWonValueTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER);

            psTallyBubble = new PhantomSprite(ptmTallyBubble);
            // The bubble is centred on the tally text, 0.02 of the height (about 14 px) lower in y
            // value, and starts hidden.
            psTallyBubble.SetMidPosition(m_pCreditsWonValueTextSprite.GetMidPosition().x, m_pCreditsWonValueTextSprite.GetMidPosition().y - 0.02f);
            psTallyBubble.SetFadeLevel(0f);

            m_pFreeSpinsRemainTextSprite = new PhantomSprite("", winMeterLargeFont);
            m_pFreeSpinsRemainTextSprite.SetScale(0.9f);

            m_pFreeSpinsAwardedSprite = new PhantomSprite(pFreeSpinsAwarded);
            m_pFreeSpinsAwardedSprite.SetFadeLevel(0f);
            m_pFreeSpinsAwardedSprite.SetScale(0.8f);
            m_pFreeSpinsAwardedSprite.SetMidPosition(0.5f, 0.305555534f);

            // Starts as "10"; AddPrePayBonusRoundsToQueue replaces the text and position with the
            // awarded count on each trigger.
            numFreeSpinsSprite = new PhantomSprite("10", FreeSpinsFont_58x95Font);
            numFreeSpinsSprite.SetFadeLevel(0f);
            numFreeSpinsSprite.SetScale(0.8f);
            numFreeSpinsSprite.SetMidPosition(0.5f, 0.305555534f);

            moreFreeSpinsSprite = new PhantomSprite(pMoreFreeSpins);
            moreFreeSpinsSprite.SetFadeLevel(0f);
            moreFreeSpinsSprite.SetScale(0.8f);
            moreFreeSpinsSprite.SetMidPosition(0.53125f, 0.305555534f);

            m_pDummySprite = new PhantomSprite(reelPlateDrawable);

            m_pFsTransitionTileMapSprite = new PhantomSprite(m_pFsTransitionTileMap);
            m_pFsTransitionTileMapSprite.SetFadeLevel(0f);
            // The transition sprite is centred on the reel plate and starts hidden, so it covers
            // the reels only while its fade level is up.
            m_pFsTransitionTileMapSprite.SetMidPosition(reelplateCoord);

            m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonTilemap);
            m_pStartButtonSprite.SetFadeLevel(0f);
            m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);

            // == Reveal Mystery Animations ==
            for (int k = 0; k < 3; ++k)
            {
                // Builds 3 sets x 5 reels x 4 rows = 60 hidden reveal sprites, each over its cell.
                // j is zero-based while GetSymbolMidPosition takes rows from 1, hence j + 1.
                for (int i = 0; i < 5; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        m_pRevealMysteryAnimSprite[k, i, j] = new PhantomSprite(m_pRevealMysteryAnimationsTilemap[k]);
                        m_pRevealMysteryAnimSprite[k, i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
                        m_pRevealMysteryAnimSprite[k, i, j].SetFadeLevel(0.0f);
                    }
                }
            }
        }

        public override void InitButtons()
        {
            // The three paychart buttons share y 0.8048611 (579.5 px) and a size of 183 px by
            // 0.0515625. Prev and next sit a quarter of the reel plate width either side of exit,
            // which is at the plate centre. Each button gets the same rectangle for both rect
            // parameters, plus its four state textures.
            base.InitButtons();

            //Bottom left
            prevButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x - (reelplateWidth / 4.0f), 0.8048611f, 183.0f / SCREEN_WIDTH, 0.0515625f),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x - (reelplateWidth / 4.0f), 0.8048611f, 183.0f / SCREEN_WIDTH, 0.0515625f),
                prevButtonTextures[(int)BUTTON_STATES.NORMAL],
                prevButtonTextures[(int)BUTTON_STATES.MOUSE_OVER],
                prevButtonTextures[(int)BUTTON_STATES.PRESSED],
                prevButtonTextures[(int)BUTTON_STATES.DISABLED]);

            // The handlers only fire slot actions; HandleInput updates the buttons while the
            // paycharts are shown.
            prevButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePrevButtonEvent);

            //Bottom center
            exitButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, 0.8048611f, 183.0f / SCREEN_WIDTH, 0.0515625f),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, 0.8048611f, 183.0f / SCREEN_WIDTH, 0.0515625f),
                exitButtonTextures[(int)BUTTON_STATES.NORMAL],
                exitButtonTextures[(int)BUTTON_STATES.MOUSE_OVER],
                exitButtonTextures[(int)BUTTON_STATES.PRESSED],
                exitButtonTextures[(int)BUTTON_STATES.DISABLED]);

            exitButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleExitButtonEvent);

            //Bottom right
            nextButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x + (reelplateWidth / 4.0f), 0.8048611f, 183.0f / SCREEN_WIDTH, 0.0515625f),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x + (reelplateWidth / 4.0f), 0.8048611f, 183.0f / SCREEN_WIDTH, 0.0515625f),
                nextButtonTextures[(int)BUTTON_STATES.NORMAL],
                nextButtonTextures[(int)BUTTON_STATES.MOUSE_OVER],
                nextButtonTextures[(int)BUTTON_STATES.PRESSED],
                nextButtonTextures[(int)BUTTON_STATES.DISABLED]);

            nextButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleNextButtonEvent);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            // These base paychart button rects, and the button panel, get x -1, outside the 0-1
            // range used elsewhere; RenderPaycharts draws this class's own prev, exit and next
            // buttons instead.
            paychartPrevButtonMODrawRect = new PhantomRect(-1.0f, 548.0f / SCREEN_HEIGHT, 48.0f / SCREEN_WIDTH, 22.0f / SCREEN_HEIGHT);
            paychartPrevButtonMORect = new PhantomRect(-1.0f, 528.0f / SCREEN_HEIGHT, 96.0f / SCREEN_WIDTH, 44.0f / SCREEN_HEIGHT);
            paychartPrevButtonDisabledDrawRect = new PhantomRect(-1.0f, 622.0f / SCREEN_HEIGHT, 48.0f / SCREEN_WIDTH, 22.0f / SCREEN_HEIGHT);

            paychartReturnButtonMODrawRect = new PhantomRect(-1.0f, 547.0f / SCREEN_HEIGHT, 147.0f / SCREEN_WIDTH, 25.0f / SCREEN_HEIGHT);
            paychartReturnButtonMORect = new PhantomRect(-1.0f, 525.0f / SCREEN_HEIGHT, 147.0f / SCREEN_WIDTH, 48.0f / SCREEN_HEIGHT);
            paychartReturnButtonDisabledDrawRect = new PhantomRect(-1.0f, 549.0f / SCREEN_HEIGHT, 275.0f / SCREEN_WIDTH, 24.0f / SCREEN_HEIGHT);

            paychartNextButtonMODrawRect = new PhantomRect(-1.0f, 548.0f / SCREEN_HEIGHT, 48.0f / SCREEN_WIDTH, 22.0f / SCREEN_HEIGHT);
            paychartNextButtonMORect = new PhantomRect(-1.0f, 528.0f / SCREEN_HEIGHT, 96.0f / SCREEN_WIDTH, 44.0f / SCREEN_HEIGHT);
            paychartNextButtonDisabledDrawRect = new PhantomRect(-1.0f, 622.0f / SCREEN_HEIGHT, 48.0f / SCREEN_WIDTH, 22.0f / SCREEN_HEIGHT);

            paychartButtonPanelDrawRect.x = -1;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Default cell so UpdateBonus has a valid index before any reveal has run.
            lastMysteryPosition = new SlotSymbolPosition(0, 0);
        }

        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            // SlotSymbols animators
            animatingSymbols = new AnimatingTileMap[GAME_SYMBOL_COUNT];
            // One animator per symbol index, all on the static symbol tile map at rate 16.
            // SYMBOL_FIRST, SYMBOL_WILD and SYMBOL_REVEAL get the map in the second slot and
            // nonzero frame numbers; the rest get null and a single tile number. The reveal
            // animator uses tiles 57-73, the same range GetFirstRevealTile and GetLastRevealTile
            // return.
            animatingSymbols[SYMBOL_FIRST] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 0, 1, 45, 16f);
            animatingSymbols[SYMBOL_WILD] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 94, 76, 93, 16f);
            animatingSymbols[SYMBOL_GORILLA] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 46, 0, 0, 16f);
            animatingSymbols[SYMBOL_BABY] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 47, 0, 0, 16f);
            animatingSymbols[SYMBOL_CHEETAH] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 48, 0, 0, 16f);
            animatingSymbols[SYMBOL_ZEBRA] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 49, 0, 0, 16f);
            animatingSymbols[SYMBOL_LIZARD] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 55, 0, 0, 16f);
            animatingSymbols[SYMBOL_BIRD] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 56, 0, 0, 16f);
            animatingSymbols[SYMBOL_BUTTERFLY] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 50, 0, 0, 16f);
            animatingSymbols[SYMBOL_BANANA] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 51, 0, 0, 16f);
            animatingSymbols[SYMBOL_FLOWER] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 52, 0, 0, 16f);
            animatingSymbols[SYMBOL_DRAGONFRUIT] = new AnimatingTileMap(m_pStaticSymbolTilemap, null, 53, 0, 0, 16f);
            animatingSymbols[SYMBOL_REVEAL] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap, 57, 57, 73, 16f);
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            // Mystery symbol check, then bonus check.
            if (GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0)
            {
                // Queued first, so the mystery reveal plays before any free-spin step. It has no
                // show or transition time, skips the payout task queue and highlights the reveal
                // symbol. newSymbol is then drawn from the math model, before InitBonus writes it
                // into the reels, so the bonus check below already counts reveal cells when
                // newSymbol is the bonus symbol.
                BonusInformation bonusInformation = new BonusInformation();
                bonusInformation.eTaskType = BonusRoundTasks.BONUS;
                bonusInformation.iUniqueID = GAME_BONUS_MYSTERY_SYMBOL_REVEAL;
                bonusInformation.fTimeToShowTriggered = 0f;
                bonusInformation.fTimeToTransitionOutOf = 0f;
                bonusInformation.m_bUsePayoutTaskQueue = false;
                bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bonusInformation.line.AddWinningSymbol(GetOnReelsSpecialSymbol());
                bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                bonusInformation.bNeedsToShowPaylineInfo = false;
                bonusInformation.bHideHUDItems = false;
                AddBonusToQueue(bonusInformation, pQueue);

                //Get symbol from math model
                newSymbol = mathModel.GetSymbolToReveal();

                // Silences the four anticipation sounds, indices 0-3.
                for (int i = 0; i < 4; ++i)
                {
                    anticipationSound[i].Stop();
                }
            }
            // Needs five or more bonus symbols on consecutive reels from the left, with reveal
            // cells counted when newSymbol is the bonus symbol.
            if (NeedToDoBonus())
            {
                // Outside free spins, two bonuses are queued: GAME_BONUS_INIT_FREE_SPINS
                // (transition, award display and start button), then GAME_BONUS_DO_FREE_SPINS,
                // which carries the spin count.
                if (!m_bDoingFreeSpins)
                {
                    int iFreeSpinsAmount = 0;
                    // Five spins for five symbols plus five for each extra one: 5 symbols give 5
                    // spins, 6 give 10, and 8 give 5 + 3 * 5 = 20.
                    iFreeSpinsAmount = 5 + ((TriggeredBonusSymbolCount() - 5) * 5);
                    numFreeSpinsSprite.SetMidPosition(0.5f, 0.159722224f);
                    numFreeSpinsSprite.SetText("" + iFreeSpinsAmount);
                    m_pFreeSpinsRemainTextSprite.SetText("" + iFreeSpinsAmount);

                    BonusInformation bonusInformation = new BonusInformation();
                    bonusInformation.eTaskType = BonusRoundTasks.BONUS;
                    bonusInformation.iUniqueID = GAME_BONUS_INIT_FREE_SPINS;

                    // The trigger display lasts 2000 ms, cut to 10 ms with insta-spins;
                    // UpdateFreeSpinsTriggeredState waits on this value.
                    bonusInformation.fTimeToShowTriggered = 2000f;

                    if (bInstaSpinsEnabled)
                    {
                        bonusInformation.fTimeToShowTriggered = 10f;
                    }

                    bonusInformation.fTimeToTransitionOutOf = 0f;
                    bonusInformation.m_bUsePayoutTaskQueue = false;
                    bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    bonusInformation.line.AddWinningSymbol(GetBonusSymbol());
                    bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    bonusInformation.bNeedsToShowPaylineInfo = false;
                    bonusInformation.bHideHUDItems = false;

                    // Collect all winning cells.
                    for (int a = 0; a < 5; ++a)
                    {
                        // Cells are gathered reel by reel, and the scan stops at the first reel
                        // without a bonus symbol (reveal cells counting as above). This is the
                        // same rule TriggeredBonusSymbolCount uses, so only the cells that made
                        // the trigger are highlighted.
                        if (GetNumberOfSymbolsOnReel(a, GetBonusSymbol(), false) == 0)
                        {
                            break;
                        }
                        // Rows run from 1 to GetSlotRowCount inclusive, matching the 1-based rows
                        // GetSymbolImageIndex takes.
                        for (int r = 1; r < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; r++)
                        {
                            if (GetSymbolImageIndex(a, r) == GetBonusSymbol() || (GetSymbolImageIndex(a, r) == GetOnReelsSpecialSymbol() && newSymbol == GetBonusSymbol()))
                            {
                                bonusInformation.line.AddSymbolOfInterest(a, r);
                            }
                        }
                    }

                    AddBonusToQueue(bonusInformation, pQueue);

                    // Add the freespins information.
                    BonusInformation FSbonusInformation = new BonusInformation();
                    // The free-spin round shows payline info, uses the payout task queue and waits
                    // tallyDisplayDuration (4000 ms, or 10 ms with insta-spins) when transitioning
                    // out. iFreeSpinCount takes the count computed above.
                    FSbonusInformation.bHideHUDItems = false;
                    FSbonusInformation.bNeedsToShowPaylineInfo = true; // last pass, show the lines
                    FSbonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
                    FSbonusInformation.iUniqueID = GAME_BONUS_DO_FREE_SPINS;
                    FSbonusInformation.fTimeToShowTriggered = 0f;
                    FSbonusInformation.fTimeToTransitionOutOf = tallyDisplayDuration;

                    if (bInstaSpinsEnabled)
                    {
                        FSbonusInformation.fTimeToTransitionOutOf = 10f;
                    }

                    FSbonusInformation.m_bUsePayoutTaskQueue = true;
                    FSbonusInformation.iFreeSpinCount = iFreeSpinsAmount;
                    FSbonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    FSbonusInformation.line.AddWinningSymbol(GetBonusSymbol());
                    FSbonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    FSbonusInformation.bNeedsToShowPaylineInfo = true;

                    // Collect all winning cells.
                    for (int a = 0; a < 5; ++a)
                    {
                        // Same cell gathering as for the init bonus, stopping at the first reel
                        // without a bonus symbol.
                        if (GetNumberOfSymbolsOnReel(a, GetBonusSymbol(), false) == 0)
                        {
                            break;
                        }
                        for (int r = 1; r < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; r++)
                        {
                            if (GetSymbolImageIndex(a, r) == GetBonusSymbol() || (GetSymbolImageIndex(a, r) == GetOnReelsSpecialSymbol() && newSymbol == GetBonusSymbol()))
                            {
                                FSbonusInformation.line.AddSymbolOfInterest(a, r);
                            }
                        }
                    }

                    AddBonusToQueue(FSbonusInformation, pQueue);

                    for (int i = 0; i < 4; ++i)
                    {
                        anticipationSound[i].Stop();
                    }

                    // The bell plays 1500 ms later when reveal symbols are on the reels, matching
                    // the reveal sprites' 1500 ms dummy action; otherwise it plays at once.
                    numFreeSpinsSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0 ? 1500 : 0), zBellSample);
                }
                // During free spins, the same formula adds spins through RetriggerFreeSpins
                // instead of queueing bonuses. The count and the more-free-spins image fade in
                // over 500 ms, start fading out at 1250 ms over 500 ms, and are gone by 1750 ms.
                if (m_bDoingFreeSpins)
                {
                    int iFreeSpinsAmount = 0;
                    iFreeSpinsAmount = 5 + ((TriggeredBonusSymbolCount() - 5) * 5);

                    // Award the free spins and show the congratulations message.
                    RetriggerFreeSpins(iFreeSpinsAmount);
                    numFreeSpinsSprite.SetText("" + iFreeSpinsAmount);
                    numFreeSpinsSprite.SetMidPosition(0.5f, 0.2222222224f);
                    numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 500f);
                    numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1250f, 1f, 0f, 500f);
                    moreFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 500f);
                    moreFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1250f, 1f, 0f, 500f);
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SPECIAL_EVENT_RETRIGGER_FREESPINS, 1));
                }
            }
        }

        /// <summary>
        /// Adds up bonus symbols reel by reel from reel 0 and stops at the first reel with none, so
        /// later reels never count: per-reel counts of 2, 1, 0, 3, 1 give 3. Reveal cells count
        /// while newSymbol is the bonus symbol, through GetNumberOfSymbolsOnReel.
        /// </summary>
        public int TriggeredBonusSymbolCount()
        {
            int numTriggers = 0;
            for (int i = 0; i < 5; i++)
            {

                if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) > 0)
                {
                    numTriggers += GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false);
                }
                else
                    break;
            }

            return numTriggers;

        }
        /// <summary>
        /// Counts rows 1 to GetSlotRowCount of one reel. A cell counts when it equals symbolType,
        /// when bCountWild is set and SymbolIsWild accepts it, or when it holds SYMBOL_REVEAL while
        /// newSymbol is SYMBOL_BONUS. The last clause does not look at symbolType.
        /// </summary>
        public override int GetNumberOfSymbolsOnReel(int reel, int symbolType, bool bCountWild)
        {
            int iRet = 0;
            for (int i = 1; i < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; i++)
            {
                int tempType = GetSymbolImageIndex(reel, i);
                if (tempType == symbolType || (bCountWild && SymbolIsWild(tempType) || (tempType == GetOnReelsSpecialSymbol() && newSymbol == GetBonusSymbol())))
                    iRet++;
            }
            return iRet;
        }
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return m_pSampleFreeSpinMusic;
        }

        /// <summary>
        /// NUMBER_OF_BONUS_TRIGGERS + 2 is 5, so four consecutive bonus symbols neither start nor
        /// retrigger free spins.
        /// </summary>
        public bool NeedToDoBonus()
        {
            return TriggeredBonusSymbolCount() >= NUMBER_OF_BONUS_TRIGGERS + 2;
        }

        public override int GetWildSymbol()
        {
            return SYMBOL_WILD;
        }
        public override int GetScatterSymbol()
        {
            return SYMBOL_BONUS;
        }
        public override int GetBonusSymbol()
        {
            return SYMBOL_BONUS;
        }
        public override int GetOnReelsSpecialSymbol()
        {
            return SYMBOL_REVEAL;
        }
        public override int GetFreeSpinSymbol()
        {
            return SYMBOL_BONUS;
        }
        public override int GetFirstSymbol()
        {
            return SYMBOL_FIRST;
        }
        public override int GetLastSymbol()
        {
            return SYMBOL_LAST;
        }
        public override int GetSymbolCount()
        {
            return SYMBOL_BASE_COUNT;
        }

        /// <summary>
        /// Picks the reveal sprite set: 1 during free spins, 0 otherwise.
        /// </summary>
        protected int GetCurrentSymbolSet()
        {
            if (m_bDoingFreeSpins)
                return 1;
            else
                return 0;
        }

        public override void InitBonus()
        {
            base.InitBonus();
            float midPointReveal;
            // Starts the reveal on every SYMBOL_REVEAL cell of reels 0-4, rows 1-4. Each cell is
            // overwritten with newSymbol right away, underneath its animation. The last cell found
            // is stored for UpdateBonus, and the leaves sound plays once.
            if (GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
            {
                int currSet = GetCurrentSymbolSet();
                int firstBase = GetFirstRevealTile(currSet);
                int lastBase = GetLastRevealTile(currSet);
                midPointReveal = PhantomUtil.PhantomGetTimeMS();
                for (int r = 0; r < 5; r++)
                {
                    for (int rr = 0; rr < 4; rr++)
                    {
                        if (slotReels[r].GetReelSymbol(rr + 1) == GetOnReelsSpecialSymbol())
                        {
                            // Without insta-spins, each sprite runs tiles 57-73 at rate 16 and
                            // fades out from 1312.5 ms over 62.5 ms; a 1500 ms dummy action keeps
                            // its queue busy a little longer. With insta-spins nothing is queued
                            // and only the cells change.
                            if (!bInstaSpinsEnabled)
                            {
                                m_pRevealMysteryAnimSprite[currSet, r, rr].SetCurrentTile(firstBase);
                                m_pRevealMysteryAnimSprite[currSet, r, rr].SetFadeLevel(1.0f);
                                m_pRevealMysteryAnimSprite[currSet, r, rr].QueueTileMapAnimation(midPointReveal, firstBase, lastBase, 16);
                                m_pRevealMysteryAnimSprite[currSet, r, rr].QueueFade(midPointReveal + 1312.5f, 1, 0, 62.5f);
                                m_pRevealMysteryAnimSprite[currSet, r, rr].QueueDummyAction(midPointReveal, 1500);
                            }
                            slotReels[r].SetSymbolType(rr + 1, newSymbol);
                            lastMysteryPosition.reel = r;
                            lastMysteryPosition.row = rr;
                        }
                    }
                }
                mysteryRevealPhantomSample.Play();
            }
            else if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
            {
                // With insta-spins the transition is skipped: saved reels and free-spin
                // probabilities are set, free-spin mode starts, and CheckPayoutStatus ends the
                // step at once.
                midPointReveal = PhantomUtil.PhantomGetTimeMS();
                if (bInstaSpinsEnabled)
                {
                    SetSavedReels();
                    InitReelProbs();
                    m_bDoingFreeSpins = true;
                    CheckPayoutStatus();
                    return;
                }
                // Otherwise the transition sprite shows instantly and plays tiles 0-7. At 500 ms
                // the start button appears and plays tiles 0-9, together with the award image and
                // spin count, and the intro ambience loops until the button is pressed.
                baseToBonusTransitionPhantomSample.Play();
                m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);
                m_pFsTransitionTileMapSprite.SetCurrentTile(0);
                m_pFsTransitionTileMapSprite.QueueFade(midPointReveal, 0f, 1f, 0f);
                m_pFsTransitionTileMapSprite.QueueTileMapAnimation(midPointReveal, 0, 7, 16);
                m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 500f);
                m_pStartButtonSprite.QueueFade(midPointReveal + 500, 0, 1, 0);
                m_pStartButtonSprite.QueueTileMapAnimation(midPointReveal + 500, 0, 9, 16);
                m_pFreeSpinsAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 0, 1, 0);
                numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 0, 1, 0);
                freeSpinIntroSample.Loop();
                if (bUseRetailVersion)
                {
                    TORVOVANFiveByFourSlotGame.drawDenom = false;
                }
            }
        }

        /// <summary>
        /// Redraws the whole reel screen during bonus steps, bottom layer first. RenderSkittles
        /// runs last, so the transition sprite it draws lies over everything else here.
        /// </summary>
        public void RenderReelStuff()
        {
            RenderReelPlateLayer();
            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();
            RenderSlotCaseButtons();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderGameOverlay();
            RenderSkittles();
        }

        /// <summary>
        /// The transition sprite is drawn after the skittles, so during entry and exit it covers
        /// reels, lines and HUD.
        /// </summary>
        public override void RenderSkittles()
        {
            skittleRenderer.CreateSkittles(
                m_iPaylinesBetCount,
                m_iBetPerLine);
            skittleRenderer.Update();
            skittleRenderer.Draw();

            m_pFsTransitionTileMapSprite.Update();
            m_pFsTransitionTileMapSprite.Draw();
        }

        /// <summary>
        /// Draws the case if configured, then the free-spin plate during free spins if it loaded,
        /// otherwise the base plate; every plate uses the FiveReelSlotGame scale and offset.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            if (CONFIG_drawCaseTexture)
            {
                slotCaseDrawable.DrawMid(0.5f, 0.5f, null);
            }

            RenderTransform reelTransform = new RenderTransform();
            reelTransform.xScale = FiveReelSlotGame.reelPlateXScale;
            reelTransform.yScale = FiveReelSlotGame.reelPlateYScale;

            RenderTransform reelTransForm = new RenderTransform();
            reelTransForm.xScale = FiveReelSlotGame.reelPlateXScale;
            reelTransForm.yScale = FiveReelSlotGame.reelPlateYScale;

            if (m_bDoingFreeSpins)
            {
                if (freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset,
                        reelTransForm);
                }
                else
                {
                    if (reelPlateDrawable != null)
                        reelPlateDrawable.DrawMid(
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset,
                            reelTransForm);
                }
            }
            else
            {
                if (reelPlateDrawable != null)
                    reelPlateDrawable.DrawMid(
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset,
                        SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset,
                        reelTransForm);
            }
        }

        /// <summary>
        /// During the reveal and init steps the reels are drawn under the animations. Once the
        /// start button is fully shown, idle and at tile 9 or later, tiles 4-9 are queued again, so
        /// the tail of its animation loops.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            if (GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL || GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
            {
                RenderReelStuff();
                if (m_pStartButtonSprite.GetFadeLevel() == 1.0f && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetCurrentTile() >= 9)
                    m_pStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 4, 9, 16);
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            // The reveal ends when the sprite at lastMysteryPosition in the current set has no
            // actions left; every reveal sprite got identical timings, so the others are finished
            // too.
            if (GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
            {
                int a = GetCurrentSymbolSet();
                if (m_pRevealMysteryAnimSprite[a, lastMysteryPosition.reel, lastMysteryPosition.row].ActionsComplete())
                    CheckPayoutStatus();
            }
            else if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
            {
                // The init step ends only after the button press has faded the start button to 0
                // and zeroed the transition; once both sprites have empty queues,
                // CheckPayoutStatus moves on.
                if (m_pFsTransitionTileMapSprite.ActionsComplete() && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetFadeLevel() == 0.0f && m_pFsTransitionTileMapSprite.GetFadeLevel() == 0f)
                {
                    CheckPayoutStatus();
                }
                // When the entry transition reaches its last tile (7) while still in base mode, it
                // plays backwards and hides 562.5 ms later. Meanwhile free-spin mode starts
                // underneath, so the plate swap happens behind the full transition frame. Setting
                // m_bDoingFreeSpins keeps this block from running again.
                if (!m_bDoingFreeSpins && m_pFsTransitionTileMapSprite.GetCurrentTile() >= 7)
                {
                    m_pFsTransitionTileMapSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                    m_pFsTransitionTileMapSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 562.5f, 1f, 0f, 0f);
                    SetSavedReels();
                    InitReelProbs();
                    m_bDoingFreeSpins = true;
                }
            }
        }

        /// <summary>
        /// After the last stacked bonus's fTimeToShowTriggered (2000 ms, or 10 ms) has passed since
        /// m_fStateUpdateTimer, this moves to SHOWING_PAYOUTS, idles the symbols, clears lines,
        /// loads free-spin probabilities, starts the music, sets free-spin mode, broadcasts the
        /// start and resets both timers. Before that, each call does nothing.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer >
                m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();

                InitFreeSpinReelProbs();

                StartFreeSpinMusic();
                m_bDoingFreeSpins = true;
                //Broadcast a freespins started event

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Draws the page for m_iCurrentPaychartIndex 0-4 over the base paychart, then the three
        /// buttons; any other index draws only the buttons.
        /// </summary>
        public override void RenderPaycharts()
        {
            base.RenderPaycharts();

            PhantomRect payglassrect = new PhantomRect(0.12f, 0, 0.8f, 1.45833337f);

            if (m_iCurrentPaychartIndex == 0)
            {
                payglass1Drawable.Draw(payglassrect, null);
            }
            else if (m_iCurrentPaychartIndex == 1)
            {
                payglass2Drawable.Draw(payglassrect, null);
            }
            else if (m_iCurrentPaychartIndex == 2)
            {
                payglass3Drawable.Draw(payglassrect, null);
            }
            else if (m_iCurrentPaychartIndex == 3)
            {
                payglass4Drawable.Draw(payglassrect, null);
            }
            else if (m_iCurrentPaychartIndex == 4)
            {
                payglass5Drawable.Draw(payglassrect, null);
            }


            prevButton.Draw();
            exitButton.Draw();
            nextButton.Draw();
        }

        public override void RenderCreditAndBetInformation()
        {
            // Win shown: m_iWinAmount in the base game, m_i64FreeSpinWinAmount in free spins, and
            // that plus iFreeSpinWinOffset once an offset is set; a 300 free-spin win with a 50
            // scatter offset shows 350.
            long credits = m_iWinAmount;

            if (m_bDoingFreeSpins)
            {
                credits = m_i64FreeSpinWinAmount;
            }
            if (bHasFreeSpinWinOffset)
            {
                credits = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
            }

            string creditStr = PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            if (CONFIG_NeedToDisplayMenuButtons)
            {
                // A win string of at most one character puts the win text at y 561 / 720, a longer
                // one at 562 / 720.
                if (creditStr.Length <= 1)
                {
                    winText.SetAnchorPosition(winText.GetAnchorPosition().x, 561.0f / SCREEN_HEIGHT);
                }
                else
                {
                    winText.SetAnchorPosition(winText.GetAnchorPosition().x, 562.0f / SCREEN_HEIGHT);
                }

                creditsText.SetText(
                    PhantomSlotUtil.GetCreditsString(m_iCredits,
                        m_eCurrentDenomination, m_bShowAsCash,
                        false, SlotGame.CONFIG_usingCredits, m_iBetPerLine)
                    );
                // Text is fitted within 200 / 1280 of the width for credits, 60 / 1280 for the bet
                // and 190 / 1280 for the win.
                creditsText.DrawWithinWidth(200 / SCREEN_WIDTH);

                betText.SetText(
                    PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(),
                        m_eCurrentDenomination, m_bShowAsCash,
                        false, SlotGame.CONFIG_usingCredits, m_iBetPerLine)
                    );
                betText.DrawWithinWidth(60 / SCREEN_WIDTH);

                if (m_bDoingFreeSpins)
                {
                    credits = m_i64FreeSpinWinAmount;
                }

                // Font size follows the string length. In credits, up to 3 characters use the
                // large font, 4 the medium and longer ones the small; as cash the limits are 5 and
                // 6. "1,250" in credits has 5 characters, so it gets the small font.
                if (m_bShowAsCash == false)
                {
                    if (creditStr.Length <= 3)
                    {
                        winText.SetFont(winMeterLargeFont);
                    }
                    else if (creditStr.Length <= 4)
                    {
                        winText.SetFont(winMeterMediumFont);
                    }
                    else
                    {
                        winText.SetFont(winMeterSmallFont);
                    }
                }
                else
                {
                    if (creditStr.Length <= 5)
                    {
                        winText.SetFont(winMeterLargeFont);
                    }
                    else if (creditStr.Length <= 6)
                    {
                        winText.SetFont(winMeterMediumFont);
                    }
                    else
                    {
                        winText.SetFont(winMeterSmallFont);
                    }
                }

                winText.SetText(creditStr);
                winText.DrawWithinWidth(190 / SCREEN_WIDTH);
            }


            // Win animation advances one frame every 77 ms through frames 0-12 and wraps after 12.
            // The first loop fades in with alpha frame / 12, so frame 6 draws at 0.5; later loops
            // draw opaque. When no win animation shows, the coin spray is stopped.
            if (bShowingWinAnimation)
            {
                if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f)
                {
                    currentWinAnimFrame++;
                    if (currentWinAnimFrame >= 13)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }

                if (bWinAnimFirstLoop)
                {
                    RenderTransform alpha = new RenderTransform();
                    alpha.color.a = currentWinAnimFrame / 12f;

                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), alpha);
                }
                else
                {
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), null);
                }
            }
            else
            {
                miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            }

            miniCoinSpraySprite.Update();
            miniCoinSpraySprite.Draw();

            // During free spins the remaining count is drawn: a fixed 10 during the non-retail
            // init step, otherwise m_iNumberOfFreeSpins, at y 0.779 in retail and 0.799 otherwise.
            if (m_bDoingFreeSpins)
            {
                if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
                {
                    if (!bUseRetailVersion)
                    {
                        m_pFreeSpinsRemainTextSprite.SetText("" + 10);
                    }
                }
                else
                {
                    m_pFreeSpinsRemainTextSprite.SetText("" + m_iNumberOfFreeSpins);
                }
                if (bUseRetailVersion)
                {
                    m_pFreeSpinsRemainTextSprite.SetMidPosition(0.29296875f, 0.779166639f);
                }
                else
                {
                    m_pFreeSpinsRemainTextSprite.SetMidPosition(0.29296875f, 0.7986111f);
                }
                m_pFreeSpinsRemainTextSprite.Update();
                m_pFreeSpinsRemainTextSprite.Draw();
            }
        }

        /// <summary>
        /// Only the free-spin init step sets the offset, so the triggering spin's scatter win
        /// carries into the free-spin win display.
        /// </summary>
        public override void InitBonusTriggered()
        {
            if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS)
            {
                // Offset sliding win adder
                SetFreeSpinWinOffset();
            }
        }

        /// <summary>
        /// Computes the triggering spin's scatter win through SetScatterPayout. If it is positive,
        /// it becomes iFreeSpinWinOffset and bHasFreeSpinWinOffset is set. Clearing lines first
        /// makes the scatter line the only one in the total, and clearing them after leaves none
        /// behind. A zero win leaves the flag and offset as they were.
        /// </summary>
        public override void SetFreeSpinWinOffset()
        {
            ClearWinningLines();
            SetScatterPayout();
            if (GetTotalWinAmount() > 0)
            {
                iFreeSpinWinOffset = GetTotalWinAmount();
                bHasFreeSpinWinOffset = true;
            }
            ClearWinningLines();
        }

        /// <summary>
        /// After UpdateSlot, dashboard data is broadcast on every update. The two broadcasts differ
        /// only in the win value: with an offset, free spins report m_i64FreeSpinWinAmount +
        /// iFreeSpinWinOffset; the base game reports m_iWinAmount either way.
        /// </summary>
        public override void UpdateGame()
        {
            UpdateSlot();
            if (bHasFreeSpinWinOffset)
            {
                SlotEventDispatcher.Broadcast(
                    new SlotEventDashInfo(
                        m_iPaylinesBetCount,
                        m_iBetPerLine,
                        GetTotalBetAmount(),
                        m_iCredits,
                        m_bDoingFreeSpins ? m_i64FreeSpinWinAmount + iFreeSpinWinOffset : m_iWinAmount,
                        m_iNumberOfFreeSpins,
                        !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
                        m_eRenderState == RenderStates.SHOWING_REELS,
                        false,
                        m_strEncouragementText,
                        !m_bDoingSkillStop,
                        !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
                        m_eGameState == GameStates.SPINNING_REELS
                        )
                    );
            }
            else
            {
                SlotEventDispatcher.Broadcast(
                    new SlotEventDashInfo(
                        m_iPaylinesBetCount,
                        m_iBetPerLine,
                        GetTotalBetAmount(),
                        m_iCredits,
                        m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount,
                        m_iNumberOfFreeSpins,
                        !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
                        m_eRenderState == RenderStates.SHOWING_REELS,
                        false,
                        m_strEncouragementText,
                        !m_bDoingSkillStop,
                        !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
                        m_eGameState == GameStates.SPINNING_REELS
                        )
                    );
            }
        }

        /// <summary>
        /// Every reel stop silences anticipation. If the reel and every earlier reel hold a bonus
        /// symbol, that reel's trigger sound plays, and on reels 1-3 without skill stop the next
        /// reel anticipates. With bonus symbols on reels 0 and 1, reel 1 landing plays
        /// BONUS_TRIGGER_2 and anticipates reel 2; reels 0 and 4 never start anticipation.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            for (int i = 0; i < 4; ++i)
            {
                anticipationSound[i].Stop();
            }

            if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) >= 1 &&
                AllPreviousReelsHaveSymbol(reel, GetBonusSymbol(), false))
            {
                bonusTrigger[reel].Play();

                if (reel > 0 && reel < 4 && !m_bDoingSkillStop)
                {
                    DoReelAnticipation(reel + 1);
                }
            }
        }

        /// <summary>
        /// Adds 1500 ms to the base duration while bDoingAnticipation is set.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float ret = base.GetNorvaTixDuration(reel);
            if (bDoingAnticipation)
            {
                ret += 1500;
            }

            return ret;
        }

        /// <summary>
        /// True when reels 0 to currReel - 1 each hold at least one bonus symbol, counted with
        /// GetBonusSymbol and including reveal cells under the newSymbol rule. For currReel 0 the
        /// loop is empty and the result is true.
        /// </summary>
        public bool AllPreviousReelsHaveSymbol(int currReel, int symbol, bool countsAsWild)
        {
            for (int i = 0; i < currReel; i++)
            {
                if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), countsAsWild) == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Updates and draws all 60 reveal sprites every frame, hidden ones included.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 5; ++j)
                {
                    for (int g = 0; g < 4; ++g)
                    {
                        m_pRevealMysteryAnimSprite[i, j, g].Update();
                        m_pRevealMysteryAnimSprite[i, j, g].Draw();
                    }
                }
            }
        }

        /// <summary>
        /// Overlay order is award image, count, more-free-spins image, tally bubble, tally text,
        /// then the start button on top. It applies the same start-button loop as RenderBonusRound.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            m_pFreeSpinsAwardedSprite.Update();
            m_pFreeSpinsAwardedSprite.Draw();

            numFreeSpinsSprite.Update();
            numFreeSpinsSprite.Draw();

            moreFreeSpinsSprite.Update();
            moreFreeSpinsSprite.Draw();

            psTallyBubble.Update();
            psTallyBubble.Draw();

            m_pCreditsWonValueTextSprite.Update();
            m_pCreditsWonValueTextSprite.Draw();

            m_pStartButtonSprite.Update();
            m_pStartButtonSprite.Draw();
            if (m_pStartButtonSprite.GetFadeLevel() == 1.0f && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetCurrentTile() >= 9)
                m_pStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 4, 9, 16);
        }

        /// <summary>
        /// Cycles the winning lines while payouts or five of a kind are shown; with no lines it
        /// marks all as shown and returns. Otherwise it holds while any non-looping symbol
        /// animation on rows 0-5 is still playing, or while the winning-wild sample plays within
        /// 4000 ms of the last change. After m_fPaylineCycleRate it advances and broadcasts the new
        /// line.
        /// </summary>
        public override void UpdatePaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (currentWinningLines.Size() < 1)
                {
                    m_bShownAllWinningPaylines = true;
                    return;
                }
                bool animationNotComplete = false;

                for (int i = 0; i < m_iNumberOfReels; ++i)
                {
                    for (int j = 0; j < 6; ++j)
                    {
                        if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
                            !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() &&
                            animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating())
                        {
                            animationNotComplete = true;
                            // The break leaves only the row loop; the flag is already set, so the
                            // remaining reels change nothing.
                            break;
                        }
                    }
                }

                if (m_pSampleWinningWild.IsPlaying(0) &&
                    PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer < tallyDisplayDuration)
                {
                    animationNotComplete = true;
                }

                if (!animationNotComplete && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
                {
                    AdvanceWinningLines();
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                }
            }
        }

        /// <summary>
        /// Only a mouse-button release during the init step, with the start button fully shown,
        /// acts. The intro ambience fades over 500 ms, carried by the queue of reveal sprite
        /// [0,0,0], and free-spin music starts. The button fades out over 250 ms and stops
        /// animating, the transition hides at once, and the award image and count are cleared and
        /// faded. UpdateBonus then sees both sprites done and ends the step.
        /// </summary>
        public override void HandleBonusInput()
        {
            if (GetCurrentBonusID() == GAME_BONUS_INIT_FREE_SPINS && m_pStartButtonSprite.GetFadeLevel() != 0.0f &&
                Input.GetMouseButtonUp(0))
            {
                if (m_pStartButtonSprite.GetFadeLevel() == 1.0f)
                {
                    if (freeSpinIntroSample.IsPlaying())
                    {
                        m_pRevealMysteryAnimSprite[0, 0, 0].QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500, freeSpinIntroSample, false);
                        StartFreeSpinMusic();
                    }
                    m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, 250f);
                    m_pStartButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    m_pFsTransitionTileMapSprite.SetFadeLevel(0.0f);
                    m_pFreeSpinsAwardedSprite.ClearActionsQueue();
                    m_pFreeSpinsAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250);
                    numFreeSpinsSprite.ClearActionsQueue();
                    numFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250);
                }
            }
        }

        /// <summary>
        /// Ignored while the menu button is being clicked, so one click does not also turn the
        /// page.
        /// </summary>
        public void HandlePrevButtonEvent(ButtonEvent e)
        {
            if (!menuButton.IsBeingClicked())
            {
                FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
            }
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
        /// The buttons update only on the paychart screen. When the help screen uses a sub-region,
        /// the draw region is switched to it for the update and restored afterwards, so button hit
        /// areas match where they are drawn.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                PhantomRect temp = DrawUtils.GetDrawRegionRect();
                if (TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(TORVOVANFiveByFourSlotGame.helpScreenSubRegion);
                }

                prevButton.Update();
                exitButton.Update();
                nextButton.Update();

                if (TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(temp);
                }
            }
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            // Set node payout, if any.
            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            // Set scatter payout, if any.
            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            bool foundFiveKind = false;
            int counter = 0;
            iFiveKindCount = 0;
            // Presentation depends on the total win, and with insta-spins neither branch runs. A
            // win above 25 * bet per line * lines bet (25 * 1 * 50 = 1250) plays the big-win
            // sprite over tiles 0 to (int)(26 * 1.08f) = 28, with coin spray and sound. Otherwise
            // five-symbol payline wins are counted, keeping the index of the last one.
            if (!bInstaSpinsEnabled)
            {
                if (GetTotalWinAmount() > (25 * m_iBetPerLine * m_iPaylinesBetCount))
                {
                    iBigWinType = 0;
                    m_pBigWinSprite[iBigWinType].ClearActionsQueue();
                    m_pBigWinSprite[iBigWinType].SetFadeLevel(1.0f);
                    m_pBigWinSprite[iBigWinType].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, (int)(26 * 1.08f), 15, 99, 15, 13, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);
                    bigWinSound.Play();

                    pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingBigWin = true;
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                }
                else
                {
                    iFiveKindCount = 0;
                    for (int i = 0; i < currentWinningLines.Size(); i++)
                    {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.PAYLINE && currentWinningLines[i].winningSymbolCount == 5)
                        {
                            foundFiveKind = true;
                            counter = i;
                            iFiveKindCount++;
                        }
                    }
                }
            }

            // Any win or winning line resets to the first line and broadcasts it.
            if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
            {
                m_iCurrentWinningLineIndex = 0; // Reset the current winning line index.
                /*Broadcast an event to show the up-to-date winning line*/
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
            }

            // Without five of a kind, the count-up starts. With one, the game enters
            // SHOWING_FIVE_OF_A_KIND at that line, resets the payline timers, and restarts the
            // winning-symbol animations and sound.
            if (!foundFiveKind)
                StartCountup(); // Start counting up here.
            else
            {
                StartFiveOfAKindAnim();
                m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                m_iCurrentWinningLineIndex = counter;
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();

                SetAllWinningSymbolsToAnimate();
                RestartSymbolAnimations();

                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// Outside free spins the offset is cleared, so it lasts only while free spins run.
        /// </summary>
        public override void StartCountup()
        {
            base.StartCountup();
            if (!m_bDoingFreeSpins)
                ClearFreeSpinWinOffset();
        }

        /// <summary>
        /// After the base call, the paychart buttons follow bInputDisabled rather than the bEnabled
        /// argument.
        /// </summary>
        protected override void SetCaseButtonsEnabled(bool bEnabled)
        {
            base.SetCaseButtonsEnabled(bEnabled);
            prevButton.SetEnabled(!bInputDisabled);
            exitButton.SetEnabled(!bInputDisabled);
            nextButton.SetEnabled(!bInputDisabled);
        }

        /// <summary>
        /// Points the animators at indices 0-11 back to m_pStaticSymbolTilemap; index 0 gets the
        /// map in both slots and the others get null in the second.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
            animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[SYMBOL_FLOWER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[SYMBOL_DRAGONFRUIT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
            animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
            animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[SYMBOL_FLOWER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[SYMBOL_DRAGONFRUIT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pStaticSymbolTilemap);
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
            bigWinText.SetFont(winMeterLargeFont);
        }

        /// <summary>
        /// Rebinds the fonts, textures and tile maps of the sprites built in InitPhantomSprites,
        /// following each assignment made there, including every reveal sprite to its set's tile
        /// map.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
            m_pCreditsWonValueTextSprite.SetFont(winMeterLargeFont);
            psTallyBubble.SetPhantomTileMap(ptmTallyBubble);
            m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
            m_pFreeSpinsAwardedSprite.SetPhantomTexture(pFreeSpinsAwarded);
            numFreeSpinsSprite.SetFont(FreeSpinsFont_58x95Font);
            moreFreeSpinsSprite.SetPhantomTexture(pMoreFreeSpins);

            m_pDummySprite.SetPhantomTexture(reelPlateDrawable);

            m_pFsTransitionTileMapSprite.SetPhantomTileMap(m_pFsTransitionTileMap);

            m_pStartButtonSprite.SetPhantomTileMap(m_pBonusStartButtonTilemap);

            for (int k = 0; k < 3; ++k)
            {
                for (int i = 0; i < 5; ++i)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        m_pRevealMysteryAnimSprite[k, i, j].SetPhantomTileMap(m_pRevealMysteryAnimationsTilemap[k]);
                    }
                }
            }
        }

        /// <summary>
        /// Pays on the consecutive-from-left bonus count, clamped to 0-5. Pay is
        /// GetSymbolPayout(scatter, count) * bet per line * lines bet: a table value of 2 at 1 per
        /// line on 50 lines gives 100. That is multiplied by GetMultiplierForPayout and
        /// m_iPowerMultiplier, so 200 in free spins at power 1. A zero table value adds no line.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo line = new WinningLineInfo();

            bool watchCount = true;

            int DreamWorldSymbols = TriggeredBonusSymbolCount();

            if (DreamWorldSymbols < 0)
                DreamWorldSymbols = 0;
            else if (DreamWorldSymbols > 5)
                DreamWorldSymbols = 5;

            long scatterPay = GetSymbolPayout(GetScatterSymbol(), DreamWorldSymbols) * (m_iBetPerLine * m_iPaylinesBetCount);
            // Collect the scatters, and add them to the list.
            if (scatterPay > 0)
            {
                line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                line.paylineIndex = -1;
                line.creditsWon = scatterPay * GetMultiplierForPayout() * m_iPowerMultiplier;
                line.winningSymbolCount = DreamWorldSymbols;
                line.ClearWinningSymbols();
                line.AddWinningSymbol(GetScatterSymbol());


                // watchCount ends the reel loop at the first reel without a bonus symbol, so the
                // highlighted cells follow the same rule as the count.
                for (int i = 0; i < m_iNumberOfReels && watchCount; ++i)
                {
                    if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) > 0)
                    {
                        for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++)
                        {
                            if (GetSymbolImageIndex(i, j) == GetScatterSymbol() || (GetSymbolImageIndex(i, j) == GetOnReelsSpecialSymbol() && newSymbol == GetBonusSymbol()))
                            {
                                line.AddSymbolOfInterest(i, j);
                            }
                        }
                    }
                    else
                    {
                        watchCount = false;
                    }
                }

                line.text = "Scatter Pays " + PhantomSlotUtil.GetCreditsString(line.creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                AddWinningLine(line);
            }
        }

        /// <summary>
        /// Adds the given number of spins to the remaining free spins, passing true through to
        /// AdjustNumberOfFreeSpins.
        /// </summary>
        protected void RetriggerFreeSpins(int numberOfFreeSpins)
        {
            AdjustNumberOfFreeSpins(numberOfFreeSpins, true);
        }

        /// <summary>
        /// Free-spin wins are doubled; GetLinePayText divides by this value to show the base
        /// amount.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            if (m_bDoingFreeSpins)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Starts the exit; with insta-spins it only switches state, clears lines and sets the
        /// timer. Otherwise music stops and a tally plays on one timeline. The gong and bubble
        /// tiles 0-10 start at once, tiles 5-10 replay every 312.5 ms from 562.5 ms to 4625 ms, and
        /// the bubble hides at 4937.5 ms. The credits text fades in from 125 ms over 250 ms and
        /// hides at timeEnd.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            float timeNow = PhantomUtil.PhantomGetTimeMS();
            skittleRenderer.SetDrawRectOffsetL(0f, 0f);
            skittleRenderer.SetDrawRectOffsetR(0f, 0f);
            bShowingBigWin = false;
            if (bInstaSpinsEnabled)
            {
                m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
                ClearWinningLines();
                m_fStateUpdateTimer = timeNow;
                return;
            }
            // The total shown includes the triggering spin's scatter offset when one is set.
            long creditstowin = m_i64FreeSpinWinAmount;

            if (bHasFreeSpinWinOffset)
            {
                creditstowin = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
            }

            StopFreeSpinMusic();
            m_pDummySprite.QueueDummyAction(timeNow, 5000);

            if (spinMusic.IsPlaying())
            {
                spinMusic.Stop();
            }

            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ClearWinningLines();
            m_fStateUpdateTimer = timeNow;

            // timeEnd = now + 4000 + 1000 = now + 5000, the same 5000 ms that
            // UpdateTransitionOutOfFreeSpinMode waits.
            float timeEnd = PhantomUtil.PhantomGetTimeMS() + tallyDisplayDuration + tallyOvalMoveDuration;
            string creditSTR = PhantomSlotUtil.GetCreditsString(creditstowin, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);

            m_pCreditsWonValueTextSprite.SetText(creditSTR);
            m_pCreditsWonValueTextSprite.QueueFade(timeNow + 125, 0f, 1f, 250f);
            m_pCreditsWonValueTextSprite.QueueFade(timeEnd, 1f, 0f, 0f);
            sampleTallyGong.Play();
            psTallyBubble.SetCurrentTile(0);
            psTallyBubble.SetFadeLevel(1.0f);
            psTallyBubble.QueueTileMapAnimation(timeNow, 0, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 562.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 875, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 1187.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 1500, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 1812.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 2125f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 2437.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 2750f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 3062.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 3375f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 3687.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 4000f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 4312.5f, 5, 10, 16);
            psTallyBubble.QueueTileMapAnimation(timeNow + 4625f, 5, 10, 16);
            psTallyBubble.QueueFade(timeNow + 4937.5f, 1f, 0f, 0f);
            // The transition starts 562.5 ms before timeEnd, at 4437.5 ms, and plays tiles 0-7, so
            // the screen is covered when free spins end at 5000 ms.
            m_pFsTransitionTileMapSprite.QueueFade(timeEnd - 562.5f, 0f, 1f, 0);
            m_pFsTransitionTileMapSprite.QueueTileMapAnimation(timeEnd - 562.5f, 0, 7, 16);
        }

        /// <summary>
        /// Polled after TransitionOutOfFreeSpins. Past 4500 ms, the transition sound plays whenever
        /// it is not already playing. Past 5000 ms (5 ms with insta-spins), free-spin mode ends:
        /// stats and the end event go out, the saved reels return, win amounts are zeroed and the
        /// denomination shows again in retail. The transition then plays backwards and hides 562.5
        /// ms later.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float wait = 5000.0f;
            if (bInstaSpinsEnabled)
            {
                wait = 5.0f;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 4500 && !baseToBonusTransitionPhantomSample.IsPlaying())
                baseToBonusTransitionPhantomSample.Play();
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > wait)
            {
                //Broadcast an event to notify any listeners that the bonus session has ended.
                m_bDoingFreeSpins = false;

                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

                ClearWinningLines();
                RestoreSavedReels();
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                StopFreeSpinMusic();
                m_bPaidOutThisSpin = false;
                if (bUseRetailVersion)
                {
                    TORVOVANFiveByFourSlotGame.drawDenom = true;
                }
                CheckPayoutStatus();
                m_pFsTransitionTileMapSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                m_pFsTransitionTileMapSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 562.5f, 1f, 0f, 0f);
            }
        }
        /// <summary>
        /// Retail free spins show the base win times the multiplier: a 200 credit line shows as
        /// Pays 100 X 2 = 200, using integer division by 2. Every other case shows Pays and the
        /// amount.
        /// </summary>
        public override string GetLinePayText(int paylineIndex, long creditsWon)
        {
            if (bUseRetailVersion)
            {
                if (m_bDoingFreeSpins)
                {
                    return "Pays " + PhantomSlotUtil.GetCreditsString(creditsWon / GetMultiplierForPayout(), m_eCurrentDenomination, m_bShowAsCash, true, SlotGame.CONFIG_usingCredits, m_iBetPerLine) +
                             " X " + GetMultiplierForPayout() + " = " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                }
            }
            return "Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, true, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        /// <summary>
        /// Nothing is queued after pay; the reveal and free-spin bonuses are all queued in
        /// AddPrePayBonusRoundsToQueue.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
          
        }

        /// <summary>
        /// Only REEL_STOP has a sample; intro, lever pull, both jackpots and any other type return
        /// null.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            switch (eSoundType)
            {
                case SoundTypes.INTRO:
                    return null;
                case SoundTypes.LEVER_PULL:
                    return null;
                case SoundTypes.REEL_STOP:
                    return reelStopSample;
                case SoundTypes.SMALL_JACKPOT:
                    return null;
                case SoundTypes.LARGE_JACKPOT:
                    return null;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Both ignore the set and return 57 and 73, the same tile range as the reveal animator.
        /// </summary>
        private int GetFirstRevealTile(int set)
        {
            return 57;
        }
        private int GetLastRevealTile(int set)
        {
            return 73;
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Also flushes the asset bundle kept from InitAssetBundles.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        public override string GetSlotName()
        {
            return "Gorilla Chief";
        }
    };
}
