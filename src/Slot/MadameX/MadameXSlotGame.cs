/*
 * Builds a five-reel slot on TORVOVANFiveReelSlotGame with its own symbol IDs, asset loading,
 * symbol animation, sounds and a free-spin bonus. Init prepares paylines, pays and reels through
 * mathModel, while a queued coroutine loads the asset bundle that the InitPhantom* and
 * InitAnimatingTileMaps overrides turn into sprites, fonts and animations. Base play uses symbol
 * IDs 0-12 and free spins use 13-21, and most getters switch on m_bDoingFreeSpins. Three or more
 * bonus symbols queue the free spins: InitFreeSpinsTriggered stages an intro, HandleInput waits
 * for a click and UpdateFreeSpinsTriggeredState swaps the reels. TransitionOutOfFreeSpins and
 * UpdateTransitionOutOfFreeSpinMode then show a tally and restore the base reels.
 */
using System.Collections;

namespace RENNOTIA.Foundation.Slot.MadameX
{
    /// <summary>
    /// Many overrides call the base method first and then add game-specific work. Others, such as
    /// InitFreeSpinsTriggered, UpdateFreeSpinsTriggeredState and RenderSymbolsLayer, never call the
    /// base, and TransitionOutOfFreeSpins calls it last.
    /// </summary>
    public class MadameXSlotGame : TORVOVANFiveReelSlotGame
    {
         /// <summary>
         /// Static, and passed with the bundle file name to PhantomAssetBundle.Init in
         /// InitAssetBundles, so every instance loads the bundle under the same version number.
         /// </summary>
         public static int MadameXSlotGameBundleVersion = 1;
        /// <summary>
        /// A concrete subclass supplies the numbers the game plays with: InitSymbolPays fills the
        /// pay table, InitReelProbs the base reels and InitFreeSpinReelProbs the free-spin reels.
        /// The game calls each from its own override of the same name. InitFreeSpinReelProbs here
        /// then installs fixed strips on all five reels, so whatever free-spin strips the math
        /// model sets are replaced.
        /// </summary>
        public abstract class MadameXMathClass : WiMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] symbolPays);
        }

        /// <summary>
        /// Read by InitMathModel, InitSymbolPays, InitReelProbs and InitFreeSpinReelProbs but never
        /// assigned in this class. It has to be set before Init runs, or the first of those calls
        /// throws a NullReferenceException.
        /// </summary>
        public MadameXMathClass mathModel;

        /// <summary>
        /// Base-game symbol IDs. They index animatingSymbols and the sound tables directly and are
        /// the values compared against a reel's slotSymbolTypes, so renumbering one also moves its
        /// artwork.
        /// </summary>
        protected const int MADAME_X_SYMBOL_HEART = 0;
        protected const int MADAME_X_SYMBOL_DIAMOND = 1;
        protected const int MADAME_X_SYMBOL_SPY = 2;
        protected const int MADAME_X_SYMBOL_GUN = 3;
        protected const int MADAME_X_SYMBOL_JET = 4;
        protected const int MADAME_X_SYMBOL_BADGE = 5;
        protected const int MADAME_X_SYMBOL_CLUB = 6;
        protected const int MADAME_X_SYMBOL_SPADE = 7;
        protected const int MADAME_X_SYMBOL_RING = 8;
        protected const int MADAME_X_SYMBOL_CAR = 9;
        protected const int MADAME_X_SYMBOL_WILD = 10;
        protected const int MADAME_X_SYMBOL_WATCH = 11;
        protected const int MADAME_X_SYMBOL_RUBY = 12;
        /// <summary>
        /// 13 is both the base-game symbol count and the first free-spin ID, so base IDs run 0-12
        /// and free-spin IDs run 13-21 without overlap. GetFirstSymbol, GetLastSymbol and
        /// GetSymbolCount rely on that split.
        /// </summary>
        protected const int MADAME_X_SYMBOL_BASE_COUNT = 13;
        /// <summary>
        /// 22 covers IDs 0-21 and sizes animatingSymbols, soundMapping and
        /// highestPayoutPhantomSamples, so a new symbol ID of 22 or more needs this raised first.
        /// InitAnimatingTileMaps also passes it as a numeric argument for the thumbprint animation,
        /// so raising it changes that animation too.
        /// </summary>
        protected const int MADAME_X_SYMBOL_MAX_SYMBOL_ENUM = 22;
        protected const int MADAME_X_SYMBOL_FS_DIAMOND = 13;
        protected const int MADAME_X_SYMBOL_FS_SPY = 14;
        protected const int MADAME_X_SYMBOL_FS_GUN = 15;
        protected const int MADAME_X_SYMBOL_FS_JET = 16;
        protected const int MADAME_X_SYMBOL_FS_BADGE = 17;
        protected const int MADAME_X_SYMBOL_FS_RING = 18;
        protected const int MADAME_X_SYMBOL_FS_CAR = 19;
        protected const int MADAME_X_SYMBOL_FS_WILD = 20;
        protected const int MADAME_X_SYMBOL_FS_WATCH = 21;
        /// <summary>
        /// Nine free-spin IDs, 13 through 21. GetSymbolCount returns this in free spins, and it
        /// equals MADAME_X_SYMBOL_FS_WATCH minus MADAME_X_SYMBOL_FS_DIAMOND plus one.
        /// </summary>
        protected const int MADAME_X_SYMBOL_FS_COUNT = 9;

        /// <summary>
        /// InitPreAssetVariables assigns the same values, 3 and 8, as literals to
        /// m_iNumberOfNormalPayCounterLoops and m_iNumberOfSmallPaySounds. Changing one of these
        /// constants alone does not change those fields.
        /// </summary>
        public const int MADAME_X_NUMBER_OF_COUNTER_LOOPS = 3;
        public const int MADAME_X_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        /// <summary>
        /// Matches the three samples in m_pBonusLanded, which PlaySymbolLandingSound indexes with
        /// iBonusTrigToPlay capped at index 2.
        /// </summary>
        public const int MADAME_X_NUMBER_OF_BONUS_TRIGGERS = 3;

        /// <summary>
        /// Unique ID of the free-spin bonus. AddPrePayBonusRoundsToQueue stamps it on the queued
        /// task, HandleInput accepts the start click only while GetCurrentBonusID returns it, and
        /// GetBonusStatsName maps it to its stats label.
        /// </summary>
        protected const int ENCHANTED_KINGDOM_BONUS_FREE_SPINS = 0;

        /// <summary>
        /// Static, so it is shared by every instance. HandleInput sets it when the player starts
        /// the free spins and TransitionOutOfFreeSpins clears it; this class only writes it.
        /// </summary>
        public static bool scaleForBonus = false;

        /// <summary>
        /// Number of bonus symbols on the reels when a base-game trigger queued the free spins,
        /// written in AddPrePayBonusRoundsToQueue.
        /// </summary>
        protected int numTriggerSymbols;

        /// <summary>
        /// Time base for rotating the three title-bar sprites. InitPreAssetVariables sets it to the
        /// current time, and RenderReelPlateLayer rotates once 20000 ms have passed and then sets
        /// it to now plus 1000. Example: start at 0, first swap just after 20000, timer set to
        /// 21000, next swap just after 41000, so rotations come about every 21 s.
        /// </summary>
        protected float fTitleInfoTimer;

        protected PhantomSprite pAwardParticles;

        /// <summary>
        /// Counts PlaySymbolLandingSound calls whose reel holds a bonus symbol during the current
        /// spin. ResetSpinBasedVariables zeroes it, and PlaySymbolLandingSound picks its
        /// m_pBonusLanded sample by it. Once it exceeds 1, HandleReelLandedEvent starts
        /// anticipation and GetNorvaTixDuration lengthens the spin.
        /// </summary>
        protected int iBonusTrigToPlay = 0;

        protected PhantomTileMap m_pSymbolBasicAnim;
        protected PhantomTileMap m_pSymbolMadameXAnim;
        protected PhantomTileMap m_pSymbolLogoAnim;
        protected PhantomTileMap m_pSymbolFreeSpin;

        protected PhantomTileMap m_pGameTitleTilemap;
        protected AnimatingTileMap m_pGameTitleAnimTilemap;

        protected PhantomTileMap m_pTitleInfoTilemap;
        protected PhantomTileMap m_pTitleInfoTilemapWild;
        /// <summary>
        /// Animated info panels built from the scatter-info and wild-info tile maps; they back
        /// m_pTitleBarSprite[1] and [2].
        /// </summary>
        protected AnimatingTileMap[] m_pTitleInfoAnimTilemap = new AnimatingTileMap[2];

        /// <summary>
        /// The up point sits 52/720 (about 0.072) above the top edge and the down point 52/720
        /// below it. RenderReelPlateLayer slides the shown sprite to the up point and the next one
        /// to the down point, and m_iCurrentTitleInfoDisplayed, 0 to 2, records which sprite is
        /// down.
        /// </summary>
        protected PhantomPoint pTitleInfoPosUp = new PhantomPoint();
        protected PhantomPoint pTitleInfoPosDown = new PhantomPoint();
        protected int m_iCurrentTitleInfoDisplayed = 0;

        protected PhantomTileMap m_pAwardPanelTileMap;

        protected PhantomSprite m_pAwardPanelSprite;
        protected PhantomSprite m_pWinTextSprite;

        /// <summary>
        /// Index 0 draws the game-title animation, 1 the scatter-info panel and 2 the wild-info
        /// panel; RenderReelPlateLayer cycles through them in that order.
        /// </summary>
        protected PhantomSprite[] m_pTitleBarSprite = new PhantomSprite[3];

        protected PhantomTexture m_pStartButtonBackTexture;
        protected PhantomSprite m_pStartButtonBackSprite;

        protected PhantomTexture m_pTallyPanelTexture;
        protected PhantomSprite m_pTallyPanelSprite;

        protected PhantomTexture m_pSidePanelLTexture;
        protected PhantomSprite m_pSidePanelLSprite;
        /// <summary>
        /// Index 0 is the starting point off the screen edge and index 1 the point on screen. The
        /// intro, tally and click sequences slide the panels from [0] to [1] and back.
        /// </summary>
        protected PhantomPoint[] pSidePanelLPos = new PhantomPoint[2];

        protected PhantomTexture m_pSidePanelRTexture;
        protected PhantomSprite m_pSidePanelRSprite;
        protected PhantomPoint[] pSidePanelRPos = new PhantomPoint[2];

        protected PhantomTexture m_pTextFreeSpinsTexture;
        protected PhantomSprite m_pTextFreeSpinsSprite;

        protected PhantomTexture m_pTextCreditsWonTexture;
        protected PhantomSprite m_pTextCreditsWonSprite;

        protected PhantomTileMap m_pStartBonusTilemap;
        protected AnimatingTileMap m_pStartBonusAnimTilemap;
        protected PhantomSprite m_pStartBonusSprite;

        protected PhantomTileMap m_pStartBonusTilemapEnd;
        protected AnimatingTileMap m_pStartBonusAnimTilemapEnd;
        protected PhantomSprite m_pStartBonusSpriteEnd;
        
        /// <summary>
        /// Images for awards of 10, 15 and 20 free spins, in that order. InitFreeSpinsTriggered
        /// shows the one matching m_iNumberOfFreeSpins.
        /// </summary>
        protected PhantomTexture[] m_pAmountOfFreeSpinsWon = new PhantomTexture[3];
        protected PhantomSprite[] m_pAmountOfFreeSpinsWonSprite = new PhantomSprite[3];

        protected PhantomSprite m_pTallyScreenanimsprite;
        protected PhantomTileMap m_pTallyScreenanimTileMap;
        protected AnimatingTileMap m_pTallyScreenanimAnimtaingTileMap;
        protected PhantomTexture m_pTallyScreenanimTexture;

        protected PhantomTileMap m_pThumbPrintTileMap;
        protected AnimatingTileMap m_pThumbPrintAnimTileMap;
        protected PhantomSprite m_pThumbPrintSprint;
        protected PhantomSprite m_pThumbPrintSprint2;

        protected PhantomTileMap m_pDigitalFireTileMap;
        protected AnimatingTileMap m_pDigitalFireAnimTileMap;
        protected PhantomSprite m_pDigitalFireSprite;

        protected PhantomFont m_pAwardNumbersFont;
        protected PhantomSprite m_pAwardNumbersSprite;

        protected PhantomFont m_pWinMeterNumbersFont;

        protected PhantomFont m_pWinMeterNumbers6xFont;
        protected PhantomFont m_pWinMeterNumbers7xFont;
        protected PhantomFont m_pWinMeterNumbers8xFont;
        protected PhantomFont m_pWinMeterNumbers9xFont;

        protected int iWinMeterAnimToPlay = 0;
        protected PhantomText remainingFreeSpinsText;

        private PhantomAssetBundle bundle;

        protected PhantomSample[] highestPayoutPhantomSamples = new PhantomSample[MADAME_X_SYMBOL_MAX_SYMBOL_ENUM];

        /// <summary>
        /// True while the free-spin intro waits for the player's click. InitFreeSpinsTriggered sets
        /// it only when insta spins are off, and HandleInput clears it on a valid click.
        /// UpdateFreeSpinsTriggeredState leaves the triggered state only once it is false.
        /// </summary>
        protected bool bWaitingForPlayerClick;

        protected UnityEngine.Texture2D texture_WinMeterNumbers;

        protected UnityEngine.Texture2D texture_HelpPage1;
        protected UnityEngine.Texture2D texture_HelpPage2;
        protected UnityEngine.Texture2D texture_HelpPage3;

        protected UnityEngine.Texture2D texture_TallyFont;

        protected PhantomTileMap m_pRetriggerTilemap;
        protected AnimatingTileMap m_pRetriggerAnimTilemap;
        protected PhantomSprite m_pRetriggerSprite;


        protected PhantomSample m_pSampleReelStop;

        protected PhantomSample m_pFreeSpinMusic;

        protected PhantomSample m_pTransitionMusic;
        protected PhantomSample m_pBonusPayoutSound;

        protected PhantomSample m_pTransitionEndSound;
        protected PhantomSample m_pTransitionStartSound;

        private PhantomJSONData jsonData;
         
        /// <summary>
        /// Landing sounds for the first, second and third counted bonus symbol of a spin, chosen by
        /// iBonusTrigToPlay in PlaySymbolLandingSound; index 2 is reused for any later one.
        /// </summary>
        protected PhantomSample[] m_pBonusLanded = new PhantomSample[3];

        public MadameXSlotGame() : base()
        {

        }

        /// <summary>
        /// Only ENCHANTED_KINGDOM_BONUS_FREE_SPINS (0) has a label; every other ID gets an empty
        /// string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case ENCHANTED_KINGDOM_BONUS_FREE_SPINS:
                    return "Free Spins";
                default:
                    return string.Empty;
            }
        }

        public override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// InitReelProbs passes slotReels to the math model, so it follows InitReels. SetSavedReels
        /// then snapshots the reels just set up; UpdateTransitionOutOfFreeSpinMode calls
        /// RestoreSavedReels when free spins end.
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
        /// Stores the revision keyword string and logs the result of GetLastRevInfo at TRIVIAL
        /// debug level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: EnchantedKingdomSlotGame.cs 15400 2013-07-23 14:48:43Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Builds the table the math model uses to turn its own symbol numbers (the array indices,
        /// up to 247) into this game's symbol IDs (the values), then calls InitMathVars once the
        /// table is set. Any index left unset keeps the default 0, which is MADAME_X_SYMBOL_HEART,
        /// so an unmapped math-model symbol would come out as a heart. Index 18 maps to 0
        /// explicitly.
        /// </summary>
        public override void InitMathModel()
        {
            int[] symbolToImageIndex = new int[248];
            symbolToImageIndex[8] = 5;
            symbolToImageIndex[9] = 1;
            symbolToImageIndex[10] = 4;
            symbolToImageIndex[11] = 9;
            symbolToImageIndex[12] = 3;
            symbolToImageIndex[13] = 8;
            symbolToImageIndex[14] = MADAME_X_SYMBOL_WATCH;
            symbolToImageIndex[15] = 7;
            symbolToImageIndex[16] = MADAME_X_SYMBOL_RUBY;
            symbolToImageIndex[17] = 6;
            symbolToImageIndex[18] = 0;
            symbolToImageIndex[0] = MADAME_X_SYMBOL_WILD;
            symbolToImageIndex[42] = 2;
            symbolToImageIndex[143] = MADAME_X_SYMBOL_FS_BADGE;
            symbolToImageIndex[144] = MADAME_X_SYMBOL_FS_DIAMOND;
            symbolToImageIndex[145] = MADAME_X_SYMBOL_FS_JET;
            symbolToImageIndex[146] = MADAME_X_SYMBOL_FS_CAR;
            symbolToImageIndex[147] = MADAME_X_SYMBOL_FS_GUN;
            symbolToImageIndex[148] = MADAME_X_SYMBOL_FS_RING;
            symbolToImageIndex[149] = MADAME_X_SYMBOL_FS_WATCH;
            symbolToImageIndex[135] = MADAME_X_SYMBOL_FS_WILD;
            symbolToImageIndex[165] = MADAME_X_SYMBOL_FS_SPY;
            mathModel.SetSymbolImageIndices(symbolToImageIndex);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Sets the fixed layout before any asset is loaded: 30 paylines, all 30 bet, three
        /// paycharts and the configured default bet per line. A full bet is therefore 30 times
        /// m_iBetPerLine.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Game options
            bDreamWorld = false;

            // Game-specific member variables
            m_iNumberOfPaylines = 30;
            m_iNumberOfPaycharts = 3;
            m_iPaylinesBetCount = 30;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iNumberOfSmallPaySounds = 8;
            m_iNumberOfNormalPayCounterLoops = 3;

            // New RectAtlas Class stuff
            paychartDrawRect = new PhantomRect(0.2f, (float)(98.0f / 720.0f), (float)(770.0f / 1280.0f), (float)(498.0f / 720.0f));

            // Clears the per-game flags and counters, so a fresh game starts with no pending intro
            // click, no win-meter animation and no counted bonus symbols.
            bWaitingForPlayerClick = false;

            iWinMeterAnimToPlay = 0;
            iBonusTrigToPlay = 0;

            // Starts the title-bar rotation clock. The first rotation in RenderReelPlateLayer
            // comes once 20000 ms have passed from here.
            fTitleInfoTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Ranks payline symbols after the base ranks are set: wild first (rank 0), then IDs 5, 1,
        /// 9, 4, 8, 3 and 7 as ranks 1 to 7. Symbols not listed keep whatever rank the base call
        /// left. The math model then fills symbolPays.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[MADAME_X_SYMBOL_WILD] = 0;
            iSymbolRank[5] = 1;
            iSymbolRank[1] = 2;
            iSymbolRank[9] = 3;
            iSymbolRank[4] = 4;
            iSymbolRank[8] = 5;
            iSymbolRank[3] = 6;
            iSymbolRank[7] = 7;

            mathModel.InitSymbolPays(symbolPays);
        }

        /// <summary>
        /// Appends InitAssetBundles to InitCoroutineQueue after the base entries; the coroutine
        /// finishes by calling EndInitCoroutine.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());

        }
        /// <summary>
        /// Coroutine that loads every asset from the game's bundle, yielding a frame between steps
        /// so loading is spread over several frames. It waits for ReadyForLoad, loads the atlas
        /// textures one per frame and builds jsonData from their names. It then creates the tile
        /// maps, plain textures and sounds, unloads the bundle and reports completion.
        /// InitPhantomTextures and the later InitPhantom* overrides read jsonData and these tile
        /// maps, so they depend on this coroutine having finished.
        /// </summary>
        IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("MadameX.unity3d", MadameXSlotGameBundleVersion);
            // Polls once per frame; if the bundle never becomes ready, the coroutine gets no
            // further.
            while (bundle.ReadyForLoad() == false)
            {
                yield return null;
            }

            // Each name is loaded as a texture into the same index of textureArray, and
            // jsonData.Load receives both arrays, so names and textures stay paired by position.
            var jsonFilenameArray = new string[] {
                "MadameX0",
                "MadameX1",
                "MadameX2",
                "MadameX3",
                "MadameX4",
                "MadameX5",
                "MadameX6",
                "MadameX_A0",
                "MadameX_A1",
                "MadameX_A2",
				"MadameX_A3",
				"MadameX_A4",
				"MadameX_A5"
            };

            UnityEngine.Texture2D[] textureArray = new UnityEngine.Texture2D[jsonFilenameArray.Length];
            for(int looper = 0; looper < jsonFilenameArray.Length; looper++)
            {
                textureArray[looper] = bundle.Load<UnityEngine.Texture2D>(jsonFilenameArray[looper], string.Empty);
                yield return null;
            }
               

            // jsonData has to exist before the tile maps below and before InitPhantomTextures,
            // which looks up regions in it by name.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
            yield return null;
            
            // ------------------------------
            // Textures
            // ------------------------------
            #region Textures

            // ------------------------------
            // Tilemaps
            // ------------------------------
            #region Tilemaps

            m_pTitleInfoTilemap = new PhantomTileMap(jsonData, "3OrMoreScatter", 1280, 720);
            // Each tile map is a named region set inside jsonData, laid out for a 1280x720
            // reference screen.
            m_pGameTitleTilemap = new PhantomTileMap(jsonData, "MadameXLogo", 1280, 720);
            m_pRetriggerTilemap = new PhantomTileMap(jsonData, "Retrigger", 1280, 720);
            m_pSymbolLogoAnim = new PhantomTileMap(jsonData, "Symbol_SymbolA", 1280, 720);
            m_pTitleInfoTilemapWild = new PhantomTileMap(jsonData, "WildisWild", 1280, 720);
            m_pSymbolMadameXAnim = new PhantomTileMap(jsonData, "Symbol_Scatter", 1280, 720);
            m_pDigitalFireTileMap = new PhantomTileMap(jsonData, "DigitalFlames", 1280, 720);
            m_pThumbPrintTileMap = new PhantomTileMap(jsonData, "Thumbprint", 1280, 720);
            m_pStartBonusTilemap = new PhantomTileMap(jsonData, "TouchToStart0_", 1280, 720);
            m_pStartBonusTilemapEnd = new PhantomTileMap(jsonData, "TouchToStart1_", 1280, 720);
            m_pTallyScreenanimTileMap = new PhantomTileMap(jsonData, "GridParticles", 1280, 720);
            m_pAwardPanelTileMap = new PhantomTileMap(jsonData, "LogoForTransition", 1280, 720);
            m_pSymbolBasicAnim = new PhantomTileMap(jsonData, "Symbol_BtoJ_Wild", 1280, 720);
            m_pSymbolFreeSpin = new PhantomTileMap(jsonData, "FreeSpinSymbols", 1280, 720);

           
            #endregion

            // ------------------------------
            // Non-animating textures
            // ------------------------------
            #region Non-animating textures
            reelPlateTexture = bundle.Load<UnityEngine.Texture2D>("BaseReelPlate", string.Empty);
            // The reel plates, tally font and help pages are loaded straight from the bundle as
            // textures rather than through jsonData. The help screens go into the base class's
            // payglass fields.
            freeSpinReelPlateTexture = bundle.Load<UnityEngine.Texture2D>("FreeSpinReelPlate", string.Empty);

            // InitPhantomFonts builds m_pAwardNumbersFont from this texture, treating it as
            // 1024x128.
            texture_TallyFont = bundle.Load<UnityEngine.Texture2D>("Tally Numbers", string.Empty);

            payglass1Texture = bundle.Load<UnityEngine.Texture2D>("HelpScreen1", string.Empty);
            payglass2Texture = bundle.Load<UnityEngine.Texture2D>("HelpScreen2", string.Empty);
            payglass3Texture = bundle.Load<UnityEngine.Texture2D>("HelpScreen3", string.Empty);

            // Every sample loads by name while the bundle is still open; all of them must be
            // loaded before bundle.Unload at the end of the coroutine.
            m_pFreeSpinMusic = new PhantomSample();
            m_pFreeSpinMusic.LoadSound(bundle, "MX_BONUS_TUNE_022609");

            m_pTransitionMusic = new PhantomSample();
            m_pTransitionMusic.LoadSound(bundle, "MX_INTRO_LOOP_022609");

            m_pBonusPayoutSound = new PhantomSample();
            m_pBonusPayoutSound.LoadSound(bundle, "BONUS_ANIM_SHOTS_026609"); 

            // Order matters: PlaySymbolLandingSound plays index 0 for the first counted bonus
            // symbol of a spin, 1 for the second and 2 for the third and later.
            m_pBonusLanded[0] = new PhantomSample();
            m_pBonusLanded[0].LoadSound(bundle, "BONUS_TRIGGER1_022609");
            m_pBonusLanded[1] = new PhantomSample();
            m_pBonusLanded[1].LoadSound(bundle, "BONUS_TRIGGER2_022609");
            m_pBonusLanded[2] = new PhantomSample();
            m_pBonusLanded[2].LoadSound(bundle, "BONUS_TRIGGER3_022609");

            m_pTransitionEndSound = new PhantomSample();
            m_pTransitionEndSound.LoadSound(bundle, "INTRO_SFX_3");

            m_pTransitionStartSound = new PhantomSample();
            m_pTransitionStartSound.LoadSound(bundle, "INTRO_SFX_1");

            m_pSampleReelStop = new PhantomSample();
            m_pSampleReelStop.LoadSound(bundle, "reelstop");

            for (int i = 0; i < MADAME_X_SYMBOL_MAX_SYMBOL_ENUM; i++)
            {
                highestPayoutPhantomSamples = null;
            }

            // Unload comes after the last load; FlushAllTextures later calls bundle.Flush on the
            // same object. EndInitCoroutine then marks this coroutine finished in
            // InitCoroutineQueue.
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
            #endregion

            #endregion
        }

        /// <summary>
        /// Creates the textures, the title-bar animations and their sprites from jsonData, so it
        /// needs InitAssetBundles to have finished.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // Indices 0, 1 and 2 hold the 10, 15 and 20 spin images. InitFreeSpinsTriggered and
            // HandleInput address them by those indices.
            m_pAmountOfFreeSpinsWon[0] = new PhantomTexture(jsonData, "AmtOfFreeSpins10", 1280, 720);
            m_pAmountOfFreeSpinsWon[1] = new PhantomTexture(jsonData, "AmtOfFreeSpins15", 1280, 720);
            m_pAmountOfFreeSpinsWon[2] = new PhantomTexture(jsonData, "AmtOfFreeSpins20", 1280, 720);
            m_pSidePanelRTexture = new PhantomTexture(jsonData, "BackgroundR", 1280, 720);
            m_pTallyPanelTexture = new PhantomTexture(jsonData, "CreditsWonPanel", 1280, 720);
            m_pTextFreeSpinsTexture = new PhantomTexture(jsonData, "TextFreeSpins", 1280, 720);
            m_pTextCreditsWonTexture = new PhantomTexture(jsonData, "TextFreeSpins", 1280, 720);
            m_pSidePanelLTexture = new PhantomTexture(jsonData, "BackgroundL", 1280, 720);
            m_pStartButtonBackTexture = new PhantomTexture(jsonData, "StartButtonBack", 1280, 720);

            m_pGameTitleAnimTilemap = new AnimatingTileMap(m_pGameTitleTilemap, 0, 9, 16f, false);

            // The third argument is MADAME_X_SYMBOL_FS_JET, whose value is 16. Renumbering that
            // symbol would change this animation's arguments.
            m_pTitleInfoAnimTilemap[0] = new AnimatingTileMap(m_pTitleInfoTilemap, 0, MADAME_X_SYMBOL_FS_JET, 16f, false);
            m_pTitleInfoAnimTilemap[1] = new AnimatingTileMap(m_pTitleInfoTilemapWild, 0, 29, 16f, false);

            m_pTitleBarSprite[0] = new PhantomSprite(m_pGameTitleAnimTilemap);
            m_pTitleBarSprite[1] = new PhantomSprite(m_pTitleInfoAnimTilemap[0]);
            m_pTitleBarSprite[2] = new PhantomSprite(m_pTitleInfoAnimTilemap[1]);

            // Both points are centred at x about 0.502. Up has y = -52/720 (about -0.072) and down
            // has y = 52/720 (about 0.072).
            pTitleInfoPosUp.Init(0.50156250f, (float)-(52.0f / 720.0f));
            pTitleInfoPosDown.Init(0.50156250f, (float)(52.0f / 720.0f));

            // Only the title animation starts at the down point; the two info panels wait at the
            // up point, matching m_iCurrentTitleInfoDisplayed = 0 below.
            m_pTitleBarSprite[0].SetMidPosition(pTitleInfoPosDown);
            m_pTitleBarSprite[1].SetMidPosition(pTitleInfoPosUp);
            m_pTitleBarSprite[2].SetMidPosition(pTitleInfoPosUp);

            m_iCurrentTitleInfoDisplayed = 0;
        }

        /// <summary>
        /// Builds one AnimatingTileMap per symbol ID, stored at that ID, so RenderSymbolsLayer and
        /// RenderSymbolAnimation can index animatingSymbols with a reel's slotSymbolTypes value
        /// directly. Base symbols draw from m_pSymbolBasicAnim, the scatter (2) from
        /// m_pSymbolMadameXAnim and free-spin symbols from m_pSymbolFreeSpin. IDs 2, 5 and 10 are
        /// the only ones given a second tile map. The method also creates the animations behind the
        /// retrigger, flame, thumbprint, touch-to-start and tally sprites.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            
            // Count and array size both come from MADAME_X_SYMBOL_MAX_SYMBOL_ENUM, so they stay
            // equal, and every index from 0 to 21 is filled below.
            animatingSymbolCount = MADAME_X_SYMBOL_MAX_SYMBOL_ENUM;
            animatingSymbols = new AnimatingTileMap[MADAME_X_SYMBOL_MAX_SYMBOL_ENUM];
            animatingSymbols[0] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 9, 0, 0, 30f);
            animatingSymbols[1] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 0, 0, 0, 30f);
            animatingSymbols[2] = new AnimatingTileMap(m_pSymbolMadameXAnim, m_pSymbolMadameXAnim, 0, 0, 47, 16);
            animatingSymbols[3] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 3, 0, 0, 30f);
            animatingSymbols[4] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 1, 0, 0, 30f);
            animatingSymbols[5] = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolLogoAnim, 55, 0, 44, 16);
            animatingSymbols[6] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 8, 0, 0, 30f);
			animatingSymbols[7] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 6, 0, 0, 30f);
			animatingSymbols[8] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 4, 0, 0, 30f);
			animatingSymbols[9] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 2, 0, 0, 30f);
			// The wild passes its own ID, 10, as two of its numeric arguments, so renumbering
			// MADAME_X_SYMBOL_WILD changes those arguments as well.
			animatingSymbols[MADAME_X_SYMBOL_WILD] = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim, MADAME_X_SYMBOL_WILD, MADAME_X_SYMBOL_WILD,54, 16);
            animatingSymbols[MADAME_X_SYMBOL_WATCH] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 5, 0, 0, 16);
            animatingSymbols[MADAME_X_SYMBOL_RUBY] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 7, 0, 0, 16);
            animatingSymbols[MADAME_X_SYMBOL_FS_DIAMOND] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 1, 0, 0, 16f);
            animatingSymbols[MADAME_X_SYMBOL_FS_SPY] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 7, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_GUN] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 4, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_JET] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 2, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_BADGE] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 0, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_RING] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 5, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_CAR] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 3, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_WILD] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 8, 0, 0, 16f);
			animatingSymbols[MADAME_X_SYMBOL_FS_WATCH] = new AnimatingTileMap(m_pSymbolFreeSpin, null, 6, 0, 0, 16f);
		
			m_pRetriggerAnimTilemap = new AnimatingTileMap(m_pRetriggerTilemap, 0, 23, 16, true, 0.0f, 23, 9);
            m_pDigitalFireAnimTileMap = new AnimatingTileMap(m_pDigitalFireTileMap, 0, 25, 16, true);
            // Passes MADAME_X_SYMBOL_MAX_SYMBOL_ENUM (22) as a numeric argument, which ties this
            // animation to the symbol count.
            m_pThumbPrintAnimTileMap = new AnimatingTileMap(m_pThumbPrintTileMap, 0, MADAME_X_SYMBOL_MAX_SYMBOL_ENUM, 16, true);
            m_pStartBonusAnimTilemap = new AnimatingTileMap(m_pStartBonusTilemap, 0, 23, 16, true);
            m_pStartBonusAnimTilemapEnd = new AnimatingTileMap(m_pStartBonusTilemapEnd, 0, 7, 16, false);
			m_pTallyScreenanimAnimtaingTileMap = new AnimatingTileMap(m_pTallyScreenanimTileMap, 0, 35, 16f, true);
		}

        /// <summary>
        /// Creates the overlay sprites, every one fully transparent (fade level 0), so nothing
        /// shows until InitFreeSpinsTriggered, HandleInput or TransitionOutOfFreeSpins queues a
        /// fade. Most positions here are fractions of a 640x360 grid.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            m_pRetriggerSprite = new PhantomSprite(m_pRetriggerAnimTilemap);
            m_pRetriggerSprite.SetFadeLevel(0.0f);
            m_pRetriggerSprite.SetMidPosition(0.5f, (float)(54.0f / 720.0f));

            m_pAmountOfFreeSpinsWonSprite[0] = new PhantomSprite(m_pAmountOfFreeSpinsWon[0]);
            m_pAmountOfFreeSpinsWonSprite[1] = new PhantomSprite(m_pAmountOfFreeSpinsWon[1]);
            m_pAmountOfFreeSpinsWonSprite[2] = new PhantomSprite(m_pAmountOfFreeSpinsWon[2]);

            m_pAmountOfFreeSpinsWonSprite[0].SetFadeLevel(0.0f);
            m_pAmountOfFreeSpinsWonSprite[1].SetFadeLevel(0.0f);
            m_pAmountOfFreeSpinsWonSprite[2].SetFadeLevel(0.0f);

            m_pAwardPanelSprite = new PhantomSprite(m_pAwardPanelTileMap);
            m_pAwardPanelSprite.SetFadeLevel(0.0f);

            m_pStartButtonBackSprite = new PhantomSprite(m_pStartButtonBackTexture);
            m_pStartButtonBackSprite.SetFadeLevel(0.0f);

            m_pTallyScreenanimsprite = new PhantomSprite(m_pTallyScreenanimAnimtaingTileMap);
            m_pTallyScreenanimsprite.SetFadeLevel(0.0f);

            m_pTallyPanelSprite = new PhantomSprite(m_pTallyPanelTexture);
            m_pTallyPanelSprite.SetFadeLevel(0.0f);

            m_pSidePanelLSprite = new PhantomSprite(m_pSidePanelLTexture);
            m_pSidePanelLSprite.SetFadeLevel(0.0f);

            m_pSidePanelRSprite = new PhantomSprite(m_pSidePanelRTexture);
            m_pSidePanelRSprite.SetFadeLevel(0.0f);

            // Both side panels are stretched by 1.171875 vertically.
            m_pSidePanelLSprite.SetYScale(1.171875f);
            m_pSidePanelRSprite.SetYScale(1.171875f);

            // Left panel: from x = -80/640 (-0.125, off the left edge) to 376/640 (0.5875). Right
            // panel: from 722/640 (about 1.128, off the right edge) to 320/640 (0.5). Both sit at
            // y = 156/360 (about 0.433).
            pSidePanelLPos[0].Init((float)-(80.0f / 640.0f), (float)(156.0f / 360.0f));
            pSidePanelLPos[1].Init((float)(376.0f / 640.0f), (float)(156.0f / 360.0f));

            pSidePanelRPos[0].Init((float)(722.0f / 640.0f), (float)(156.0f / 360.0f));
            pSidePanelRPos[1].Init((float)(320.0f / 640.0f), (float)(156.0f / 360.0f));

            m_pSidePanelLSprite.SetMidPosition(pSidePanelLPos[0]);
            m_pSidePanelRSprite.SetMidPosition(pSidePanelRPos[0]);

            m_pTextFreeSpinsSprite = new PhantomSprite(m_pTextFreeSpinsTexture);
            m_pTextFreeSpinsSprite.SetFadeLevel(0.0f);

            m_pTextCreditsWonSprite = new PhantomSprite(m_pTextCreditsWonTexture);
            m_pTextCreditsWonSprite.SetFadeLevel(0.0f);

            m_pStartBonusSprite = new PhantomSprite(m_pStartBonusAnimTilemap);
            m_pStartBonusSprite.SetFadeLevel(0.0f);
            m_pStartBonusSprite.SetMidPosition(0.50f, (float)(191.0f / 360.0f));

            m_pDigitalFireSprite = new PhantomSprite(m_pDigitalFireAnimTileMap);
            m_pDigitalFireSprite.SetFadeLevel(0.0f);
            // The flames and the first thumbprint share x = 186/640 (about 0.291) and y = 385/720
            // (about 0.535); the second thumbprint sits at x = 452/640 (about 0.706).
            m_pDigitalFireSprite.SetMidPosition((float)(186.0f / 640.0f), (float)(385.0f / 720.0f));

            m_pThumbPrintSprint = new PhantomSprite(m_pThumbPrintAnimTileMap);
            m_pThumbPrintSprint.SetFadeLevel(0.0f);
            m_pThumbPrintSprint.SetMidPosition((float)(186.0f / 640.0f), (float)(385.0f / 720.0f));

            // Both thumbprint sprites wrap the same m_pThumbPrintAnimTileMap instance, so they
            // share one animation object.
            m_pThumbPrintSprint2 = new PhantomSprite(m_pThumbPrintAnimTileMap);
            m_pThumbPrintSprint2.SetFadeLevel(0.0f);
            m_pThumbPrintSprint2.SetMidPosition((float)(452.0f / 640.0f), (float)(385.0f / 720.0f));

            m_pStartBonusSpriteEnd = new PhantomSprite(m_pStartBonusAnimTilemapEnd);
            m_pStartBonusSpriteEnd.SetFadeLevel(0.0f);
            // The end prompt sits on the same point as the start prompt, 0.5 by 191/360 (about
            // 0.531), so HandleInput can swap one for the other in place.
            m_pStartBonusSpriteEnd.SetMidPosition(0.50f, (float)(191.0f / 360.0f));
        }

        /// <summary>
        /// Maps glyphs into the tally-number texture, treated as 1024x128. Each rectangle is a
        /// fraction of that size: most digits are 0.0879 wide (about 90 px) and 0.8359 high (about
        /// 107 px), placed side by side, so '2' starts at 0.1748, about 179 px. Only the ten
        /// digits, '.' and ',' are registered, so text for m_pAwardNumbersSprite should use only
        /// those characters.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            m_pAwardNumbersFont = new PhantomFont(texture_TallyFont, 1024f, 128f);
            m_pAwardNumbersFont.AddCharacter('0', new PhantomRect(0f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('1', new PhantomRect(0.0879f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('2', new PhantomRect(0.1748f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('3', new PhantomRect(0.2627f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('4', new PhantomRect(0.3506f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('5', new PhantomRect(0.4385f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('6', new PhantomRect(0.5264f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('7', new PhantomRect(0.6143f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('8', new PhantomRect(0.7021f, 0f, 0.0879f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('9', new PhantomRect(0.79f, 0f, 0.0869f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter('.', new PhantomRect(0.877f, 0f, 0.041f, 0.8359f));
            m_pAwardNumbersFont.AddCharacter(',', new PhantomRect(0.918f, 0f, 0.0283f, 0.8359f));
        }

        /// <summary>
        /// The award-number sprite starts empty and transparent at y = 325.5/720 (about 0.452), and
        /// TransitionOutOfFreeSpins sets its text. The remaining-spins counter is centred at
        /// 569/1280 by 572.5/720 (about 0.445, 0.795), on the free-spin dashboard row.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            m_pAwardNumbersSprite = new PhantomSprite(string.Empty, m_pAwardNumbersFont);
            m_pAwardNumbersSprite.SetMidPosition(0.50195312f, (float)(325.5f / 720.0f));
            m_pAwardNumbersSprite.SetFadeLevel(0.0f);

            remainingFreeSpinsText = new PhantomText(torvovanDashboardCreditsFont);
            remainingFreeSpinsText.SetCenterAligned();
            remainingFreeSpinsText.SetMiddleAligned();

            remainingFreeSpinsText.SetAnchorPosition(new PhantomPoint((float)(569.0f / 1280.0f), (float)(572.5f / 720.0f)));
        }
        
        
        public override void DeleteSounds()
        {

        }
        
        public override void UpdateGame()
        {
            base.UpdateGame();
          
        }

        public override void Draw()
        {
            base.Draw();
        }

        /// <summary>
        /// The base reel data is set first, and the math model then applies its own to the same
        /// slotReels, so the math model's values take effect.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();
            
            mathModel.InitReelProbs(slotReels);
        }

        /// <summary>
        /// These getters answer for the active mode: base IDs while m_bDoingFreeSpins is false,
        /// free-spin IDs while it is true. First and last bound the range (0-12 or 13-21), and the
        /// count is last minus first plus one, giving 13 or 9.
        /// </summary>
        public override int GetWildSymbol()
        {
            if (m_bDoingFreeSpins == true)
                return MADAME_X_SYMBOL_FS_WILD;
            else
                return MADAME_X_SYMBOL_WILD;
        }

        public override int GetFirstSymbol()
        {
            if (m_bDoingFreeSpins == true)
                return MADAME_X_SYMBOL_FS_DIAMOND;
            else
                return 0;
        }

        public override int GetLastSymbol()
        {
            if (m_bDoingFreeSpins == true)
                return MADAME_X_SYMBOL_FS_WATCH;
            else
                return MADAME_X_SYMBOL_RUBY;
        }

        public override int GetSymbolCount()
        {
            if (m_bDoingFreeSpins == true)
                return MADAME_X_SYMBOL_FS_COUNT;
            else
                return MADAME_X_SYMBOL_BASE_COUNT;
        }

        /// <summary>
        /// Picks the symbol sample for the line on show, with early exits in this order. A scatter
        /// line (symbol 2) gets m_pBonusPayoutSound, free spins get null, and a total win no larger
        /// than m_iNumberOfPaylines times m_iMaxBetPerLine gets null when a small-pay sound exists.
        /// For example, with 30 lines and a maximum bet per line of 5, any total win of 150 or less
        /// stops there. Otherwise it looks for a symbol with a mapped sample and sets
        /// m_bNeedToPlayWinningWildSound. The early exits leave that flag unchanged.
        /// </summary>
        public override PhantomSample GetWinningSymbolSoundFilename()
        {
            int bestType = 0;
            long bestAmount = -1;
            PhantomSample phantomSampleBest = null;

            // Built afresh on each call. A symbol whose entry is null is never picked, and if none
            // is picked, bestAmount stays -1 and the method returns null.
            PhantomSample[] soundMapping = new PhantomSample[MADAME_X_SYMBOL_MAX_SYMBOL_ENUM];
            
            soundMapping[MADAME_X_SYMBOL_HEART] = null;
            soundMapping[MADAME_X_SYMBOL_DIAMOND] = null;
            soundMapping[MADAME_X_SYMBOL_SPY] = null;
            soundMapping[MADAME_X_SYMBOL_GUN] = null;
            soundMapping[MADAME_X_SYMBOL_JET] = null;
            soundMapping[MADAME_X_SYMBOL_BADGE] = null;
            soundMapping[MADAME_X_SYMBOL_CLUB] = null;
            soundMapping[MADAME_X_SYMBOL_SPADE] = null;
            soundMapping[MADAME_X_SYMBOL_RING] = null;
            soundMapping[MADAME_X_SYMBOL_CAR] = null;
            soundMapping[MADAME_X_SYMBOL_WILD] = null;

            int winningSymbol = currentWinningLines[m_iCurrentWinningLineIndex].GetWinningSymbol();
            if(winningSymbol == MADAME_X_SYMBOL_SPY)
            {
                return m_pBonusPayoutSound;
            }

            if (m_bDoingFreeSpins == true)
                return null;

            if ((GetTotalWinAmount() <= m_iNumberOfPaylines * m_iMaxBetPerLine) && (GetSmallPaySFXFilename() != null))
                return null;

            if (currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.PAYLINE)
            {
                // Scans IDs in ascending order and stops at the first one the line reports as
                // winning, whether or not it has a sample, so a line is judged by its lowest
                // winning ID.
                for (int symbolType = 0; symbolType < MADAME_X_SYMBOL_MAX_SYMBOL_ENUM; symbolType++)
                {
                    if (currentWinningLines[m_iCurrentWinningLineIndex].IsWinningSymbolType(symbolType))
                    {
                        if ((currentWinningLines[m_iCurrentWinningLineIndex].creditsWon > bestAmount) && (soundMapping[symbolType] != null))
                        {
                            bestAmount = currentWinningLines[m_iCurrentWinningLineIndex].creditsWon;
                            bestType = symbolType;
                        }
                        break;
                    }
                }
            }
            else if (currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
            {
                if (currentWinningLines[m_iCurrentWinningLineIndex].IsWinningSymbolType(GetScatterSymbol()))
                {
                    if ((currentWinningLines[m_iCurrentWinningLineIndex].creditsWon > bestAmount) && (soundMapping[GetScatterSymbol()] != null))
                    {
                        bestAmount = currentWinningLines[m_iCurrentWinningLineIndex].creditsWon;
                        bestType = GetScatterSymbol();
                    }
                }
            }

            // Fewer bestType symbols on the payline than winningSymbolCount means wilds filled the
            // gap. A five-symbol line with three of bestType and two wilds gives 3 < 5, so the
            // flag is set.
            if ((currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.PAYLINE) &&
                    (GetNumberOfSymbolsOnPayline(bestType,
                                                 currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex,
                                                 false) < currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount))
            {
                m_bNeedToPlayWinningWildSound = true;

            }
            else
            {
                m_bNeedToPlayWinningWildSound = false;
            }

            // Only a positive bestAmount yields a sample. If bestType is the active wild,
            // m_bNeedToPlayWinningWildSound is cleared, so the wild sound is not added on top of a
            // wild line.
            if (bestAmount > 0)
            {
                if (bestType == GetWildSymbol()) { m_bNeedToPlayWinningWildSound = false; }
                phantomSampleBest = soundMapping[bestType];
            }

            return phantomSampleBest;
        }

        /// <summary>
        /// Scatter and bonus symbol are the same ID in each mode: 2 in the base game and 14 in free
        /// spins. The symbol that triggers the bonus is therefore also the one counted for scatter
        /// lines.
        /// </summary>
        public override int GetScatterSymbol()
        {
            if (m_bDoingFreeSpins)
                return MADAME_X_SYMBOL_FS_SPY;
            else
                return MADAME_X_SYMBOL_SPY;
        }

        public override int GetBonusSymbol()
        {
            if (m_bDoingFreeSpins)
                return MADAME_X_SYMBOL_FS_SPY;
            else
                return MADAME_X_SYMBOL_SPY;
        }

        /// <summary>
        /// -1 lies outside every symbol ID 0-21, so no reel position can match it. This game has no
        /// separate free-spin, on-reels special or jackpot symbol.
        /// </summary>
        public override int GetFreeSpinSymbol()
        {
            return -1;
        }

        public override int GetOnReelsSpecialSymbol()
        {
            return -1;
        }

        public override int GetJackpotPaySymbol()
        {
            return -1;
        }

        /// <summary>
        /// Finds the winning line with the most credits whose symbol SymbolHasSound accepts. The
        /// strict comparison keeps the earliest line on a tie, and loudestIndex stays -1 when no
        /// line qualifies.
        /// </summary>
        public override void PlayWinningSymbolSound()
        {
            int soundFilename = 0;
            int loudestIndex = -1;
            long loudestSoundCredits = 0;

            /* Find the loudest line */
            for (soundFilename = 0; soundFilename < currentWinningLines.Size(); soundFilename++)
            {
                WinningLineInfo currentWinningLine = currentWinningLines[soundFilename];
                if ((currentWinningLine.creditsWon > loudestSoundCredits) &&
                    (SymbolHasSound(currentWinningLine.GetWinningSymbol())))
                {
                    loudestSoundCredits = currentWinningLine.creditsWon;
                    loudestIndex = soundFilename;
                }
            }

            /* Play its sound */
            if (loudestIndex >= 0)
            {
                WinningLineInfo currentWinningLine = currentWinningLines[loudestIndex];

                switch (currentWinningLine.GetWinningSymbol())
                {
                    case MADAME_X_SYMBOL_HEART:
                        break;
                    case MADAME_X_SYMBOL_DIAMOND:
                        break;
                    case MADAME_X_SYMBOL_SPY:
                        break;
                    default:
                        break;
                }

            }
        }

        public override void UpdateFreeSpinsPayingOutState()
        {
            base.UpdateFreeSpinsPayingOutState();
        }

        public override bool SymbolHasSound(int symbol)
        {
            if (symbol == MADAME_X_SYMBOL_HEART ||
                symbol == MADAME_X_SYMBOL_DIAMOND ||
                symbol == MADAME_X_SYMBOL_SPY ||
                symbol == MADAME_X_SYMBOL_GUN ||
                symbol == MADAME_X_SYMBOL_JET ||
                symbol == MADAME_X_SYMBOL_BADGE ||
                symbol == MADAME_X_SYMBOL_CLUB ||
                symbol == MADAME_X_SYMBOL_SPADE ||
                symbol == MADAME_X_SYMBOL_RING ||
                symbol == MADAME_X_SYMBOL_CAR ||
                symbol == MADAME_X_SYMBOL_WILD ||
                symbol == MADAME_X_SYMBOL_WATCH ||
                symbol == MADAME_X_SYMBOL_RUBY ||
                symbol == MADAME_X_SYMBOL_FS_DIAMOND ||
                symbol == MADAME_X_SYMBOL_FS_SPY ||
                symbol == MADAME_X_SYMBOL_FS_GUN ||
                symbol == MADAME_X_SYMBOL_FS_JET ||
                symbol == MADAME_X_SYMBOL_FS_BADGE ||
                symbol == MADAME_X_SYMBOL_FS_RING ||
                symbol == MADAME_X_SYMBOL_FS_CAR ||
                symbol == MADAME_X_SYMBOL_FS_WILD ||
                symbol == MADAME_X_SYMBOL_FS_WATCH)
                return false;
            else
                return false;
        }

        /// <summary>
        /// Plays a landing sound when the reel holds a bonus symbol and advances iBonusTrigToPlay
        /// whether or not it sounds. Reels 0-2 always sound, reel 3 only if at least two were
        /// counted earlier, and reel 4 only if at least three. Example with one call per reel in
        /// order: bonus symbols on reels 0, 2 and 3 play samples 0, 1 and 2. With bonus symbols on
        /// reels 0 and 4, only sample 0 plays, because reel 4 arrives with a count of 1.
        /// </summary>
        public override void PlaySymbolLandingSound(int reel, int row)
        {
            bool playSound = false;
            if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
            {
                playSound = true;
                if(reel == 3 && iBonusTrigToPlay < 2)
                {
                    playSound = false;
                }
                if (reel == 4 && iBonusTrigToPlay < 3)
                {
                    playSound = false;
                }
                // Counts below 3 select that sample directly; a fourth or later counted reel
                // reuses sample 2.
                if (iBonusTrigToPlay < 3 && playSound == true)
                    m_pBonusLanded[iBonusTrigToPlay].Play();
                else if (playSound == true)
                {
                    m_pBonusLanded[2].Play();
                }
                iBonusTrigToPlay++;
            }
		}

        public override bool bOkToStartBonus()
        {
            return false;
        }


        public override void InitBonus()
        {

        }

        public override void UpdateBonus()
        {

        }

        public override void RenderBonusRound()
        {

        }

        /// <summary>
        /// Zeroing the counter each spin also switches off the anticipation and longer spin time
        /// that depend on it. In free spins, the banner from a previous retrigger is hidden and its
        /// animation stopped.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
                       
            iBonusTrigToPlay = 0;
            if (m_bDoingFreeSpins == true)
            {
                m_pRetriggerSprite.SetFadeLevel(0.0f);
                m_pRetriggerSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            }
        }

        /// <summary>
        /// Only the base-game scatter (2) has a feature sound; the free-spin scatter and every
        /// other symbol return null.
        /// </summary>
        public override PhantomSample GetTriggeredFeatureSoundFilename(int Symbol)
        {
            if(Symbol == MADAME_X_SYMBOL_SPY)
            {
                return m_pBonusPayoutSound;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Runs on the spin result before payouts. In the base game, three or more bonus symbols
        /// queue one FREE_SPINS task. In free spins, the same counts add spins to the running total
        /// and show the retrigger banner instead. Fewer than three does nothing.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3)
            {
                BonusInformation c = new BonusInformation();
                if (m_bDoingFreeSpins == false)
                {
                    // The free-spin counts come from symbol constants: 3 symbols give 10 (the
                    // value of MADAME_X_SYMBOL_WILD), 4 give 15 (MADAME_X_SYMBOL_FS_GUN) and 5
                    // give 20 (MADAME_X_SYMBOL_FS_WILD).
                    // Changing those constants changes the awards.
                    if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 3)
                        c.iFreeSpinCount = MADAME_X_SYMBOL_WILD;
                    else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 4)
                        c.iFreeSpinCount = MADAME_X_SYMBOL_FS_GUN;
                    else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
                    {
                        c.iFreeSpinCount = MADAME_X_SYMBOL_FS_WILD;
                        // Five bonus symbols also broadcast a MEGA_WIN special event carrying 5.
                        SlotEventSlotSpecialEvent slotSpecialEvent = new SlotEventSlotSpecialEvent(SlotEventSlotSpecialEvent.SpecialEvent.MEGA_WIN, 5);
                        SlotEventDispatcher.Broadcast(slotSpecialEvent);
                    }
                    // A total above five matches no branch above. iFreeSpinCount then keeps the
                    // value BonusInformation was constructed with, while the sound and the rest of
                    // the task are still set up.
                    m_pTransitionStartSound.Play();
                    numTriggerSymbols = GetTotalNumberOfSymbolsOnReels(GetBonusSymbol());

                    c.bNeedsToShowPaylineInfo = true;
                    // The trigger is shown for 2000 ms and the transition out takes another 2000
                    // ms; with insta spins both drop to 10 ms.
                    c.fTimeToShowTriggered = 2000f;
                    c.fTimeToTransitionOutOf = 2000f;
                    if (bInstaSpinsEnabled == true)
                    {
                        c.fTimeToShowTriggered = 10f;
                        c.fTimeToTransitionOutOf = 10f;
                    }
                    c.eTaskType = BonusRoundTasks.FREE_SPINS;
                    c.iUniqueID = ENCHANTED_KINGDOM_BONUS_FREE_SPINS;
                    c.m_bUsePayoutTaskQueue = true;
                    c.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

                    // The line is a SPECIFIC_SYMBOLS line for the bonus symbol, listing each reel
                    // position that holds it. Rows run from 1 to the slot's row count, so row 0,
                    // which RenderSymbolsLayer also draws, is left out.
                    c.line.AddWinningSymbol(GetBonusSymbol());
                    c.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    for (int reel = 0; reel < 5; reel++)
                    {
                        for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
                        {
                            if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
                                c.line.AddSymbolOfInterest(reel, row);
                        }
                    }
                    AddBonusToQueue(c, pQueue);
                }
                else
                {
                    // On a retrigger, the same 3, 4 and 5 counts add 10, 15 or 20 spins through
                    // AdjustNumberOfFreeSpins, and no task is queued. The free-spin strips from
                    // InitFreeSpinReelProbs hold one free-spin scatter per reel, so at most five
                    // can show and these branches cover every retrigger.
                    if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 3)
                        AdjustNumberOfFreeSpins(MADAME_X_SYMBOL_WILD, true);
                    else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 4)
                        AdjustNumberOfFreeSpins(MADAME_X_SYMBOL_FS_GUN, true);
                    else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
                        AdjustNumberOfFreeSpins(MADAME_X_SYMBOL_FS_WILD, true);

                    // The banner stays up until ResetSpinBasedVariables hides it at the start of
                    // the next spin.
                    m_pRetriggerSprite.SetFadeLevel(1.0f);
                    m_pRetriggerSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }                
            }
        }

        /// <summary>
        /// Stages the free-spin intro; with insta spins it only clears the click flag. Otherwise
        /// every step is timed from fade, 2000 ms after now. The award panel animates at fade and
        /// fades in from fade + 1133.2 over 433.3 ms. The side panels slide in from fade + 566.6
        /// over 566.6 ms, together with the transition music and the spin-count image. The title
        /// text, start button, touch prompt and thumbprints appear at fade + 1566.6. Finally
        /// bWaitingForPlayerClick is set, leaving HandleInput to end the intro.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            SetFreeSpinWinOffset();

            if (bInstaSpinsEnabled == true)
            {
                bWaitingForPlayerClick = false;
            }
            else
            {
                float initialWaitTime = 2000.0f;
                float fade = PhantomUtil.PhantomGetTimeMS() + initialWaitTime;


                m_pAwardPanelSprite.SetMidPosition(0.5f, (float)(250.0f / 720.0f));
                m_pAwardPanelSprite.QueueTileMapAnimation(fade, 0, 18, 16);
                m_pAwardPanelSprite.SetFadeLevel(0.0f);
                m_pAwardPanelSprite.QueueFade(fade + 1133.2f, 1.0f, 433.3f);

                m_pSidePanelLSprite.SetFadeLevel(1.0f);
                m_pSidePanelLSprite.QueueMove(fade + 566.6f, pSidePanelLPos[0], pSidePanelLPos[1], 566.6f);

                m_pSidePanelRSprite.SetFadeLevel(1.0f);
                m_pSidePanelRSprite.QueueMove(fade + 566.6f, pSidePanelRPos[0], pSidePanelRPos[1], 566.6f);

                m_pTextFreeSpinsSprite.SetMidPosition((float)(850.0f / 1280.0f), (float)(275.0f / 720.0f));
                m_pTextFreeSpinsSprite.SetFadeLevel(0.0f);
                m_pTextFreeSpinsSprite.QueueFade(fade + 1566.6f, 0.0f, 1.0f, 33.3f);

                m_pStartButtonBackSprite.QueueFadeInSound(fade + 566.6f, 500.0f, m_pTransitionMusic, true, 50);

                m_pStartButtonBackSprite.SetMidPosition(0.5f, (float)(191.0f / 360.0f));
                m_pStartButtonBackSprite.SetFadeLevel(0.0f);
                m_pStartButtonBackSprite.QueueFade(fade + 1566.6f, 1.0f, 433.3f);

                // Chooses the image by award: 10 (the value of MADAME_X_SYMBOL_WILD) uses index 0,
                // 15 uses index 1 and 20 (MADAME_X_SYMBOL_FS_WILD) uses index 2. Any other count
                // only logs and shows no image.
                if (m_iNumberOfFreeSpins == MADAME_X_SYMBOL_WILD)
                {
                    UnityEngine.Debug.Log("" + m_iNumberOfFreeSpins);
                    m_pAmountOfFreeSpinsWonSprite[0].QueueFade(fade + 566.6f, 1.0f, 33.3f);
                    m_pAmountOfFreeSpinsWonSprite[0].SetMidPosition((float)(650.0f / 1280.0f), (float)(125.0f / 720.0f));
                }
                else if (m_iNumberOfFreeSpins == 15)
                {
                    UnityEngine.Debug.Log("" + m_iNumberOfFreeSpins);
                    m_pAmountOfFreeSpinsWonSprite[1].SetMidPosition((float)(650.0f/1280.0f), (float)(125.0f/720.0f));
                    m_pAmountOfFreeSpinsWonSprite[1].QueueFade(fade + 566.6f, 1.0f, 33.3f);
                }
                else if (m_iNumberOfFreeSpins == MADAME_X_SYMBOL_FS_WILD)
                {
                    UnityEngine.Debug.Log("" + m_iNumberOfFreeSpins);
                    m_pAmountOfFreeSpinsWonSprite[2].SetMidPosition((float)(650.0f / 1280.0f), (float)(125.0f / 720.0f));
                    m_pAmountOfFreeSpinsWonSprite[2].QueueFade(fade + 566.6f, 1.0f, 33.3f);
                }
                else
                {
                    UnityEngine.Debug.Log("" + m_iNumberOfFreeSpins);
                }

                // The prompt animation is reset to frame 0, so it plays from its first frame on
                // every trigger.
                m_pStartBonusSprite.SetFadeLevel(0.0f);
                m_pStartBonusAnimTilemap.SetCurrentFrame(0);
                m_pStartBonusSprite.QueueFade(fade + 1566.6f, 0.0f, 1.0f, 33.3f);
                m_pStartBonusSprite.QueueStartAnimation(fade + 1566.6f);

                m_pThumbPrintSprint.SetFadeLevel(0.0f);
                m_pThumbPrintSprint.QueueFade(fade + 1566.6f, 0.0f, 1.0f, 33.3f);
                m_pThumbPrintSprint.SetMidPosition((float)(186.0f / 640.0f), (float)(385.0f / 720.0f));
                m_pThumbPrintSprint.QueueStartAnimation(fade + 1566.6f);

                m_pThumbPrintSprint2.SetFadeLevel(0.0f);
                m_pThumbPrintSprint2.QueueFade(fade + 1566.6f, 0.0f, 1.0f, 33.3f);
                m_pThumbPrintSprint2.QueueStartAnimation(fade + 1566.6f);

                m_pStartBonusSpriteEnd.SetFadeLevel(0.0f);
                // The end prompt is set to frame 24 and started but left transparent; HandleInput
                // makes it visible when the player clicks.
                m_pStartBonusAnimTilemapEnd.SetCurrentFrame(24);
                m_pStartBonusSpriteEnd.QueueStartAnimation(fade + 1566.6f);
                


                bWaitingForPlayerClick = true;
            }
        }


        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return m_pFreeSpinMusic;
        }

        /// <summary>
        /// Builds the credits-won tally unless insta spins are on; all times are relative to now.
        /// The tally panel, grid particles, thumbprint, flames and award number fade in at once and
        /// fade out from 4666.6 ms. The side panels slide in at 566.6, slide back at 2633.3 and
        /// fade from 3233.3. The title text shows at 566.6, rises off the top from 3366.6 and fades
        /// from 4166.6. The symbol offset is reset and the base method runs in both cases.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            // scaleForBonus is cleared even with insta spins, before the visual branch.
            scaleForBonus = false;

            if (bInstaSpinsEnabled == false)
            {
                m_pTransitionEndSound.Play();
                StopFreeSpinMusic();

                m_pTallyPanelSprite.SetMidPosition(0.5f, 0.3575f);
                m_pTallyPanelSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 433.3f);
                m_pTallyPanelSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4666.6f, 1.0f, 0.0f, 100.0f);
                m_pTallyScreenanimsprite.SetMidPosition((float)(635.0f / 1280.0f), (float)(434.5f / 720.0f));
                m_pTallyScreenanimsprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 433.3f);
                m_pTallyScreenanimsprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4666.6f, 1.0f, 0.0f, 100.0f);
                m_pTallyScreenanimsprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pThumbPrintSprint.SetMidPosition((float)(908.0f / 1280.0f), (float)(123.0f / 720.0f));
                m_pThumbPrintSprint.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 433.3f);
                m_pThumbPrintSprint.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4666.6f, 1.0f, 0.0f, 100.0f);
                m_pDigitalFireSprite.SetMidPosition((float)(407.0f / 1280.0f), (float)(124.0f / 720.0f));
                m_pDigitalFireSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 433.3f);
                m_pDigitalFireSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4666.6f, 1.0f, 0.0f, 100.0f);
                m_pDigitalFireSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                m_pSidePanelLSprite.SetFadeLevel(1.0f);
                m_pSidePanelLSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 566.6f, pSidePanelLPos[0], pSidePanelLPos[1], 566.6f);
                m_pSidePanelLSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 2633.3f, pSidePanelLPos[1], pSidePanelLPos[0], 566.6f);
                m_pSidePanelLSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3233.3f, 1.0f, 0.0f, 100.0f);

                // Shows the whole bonus win, the offset carried in plus the amount won during the
                // free spins, formatted for the current denomination and credit mode.
                m_pAwardNumbersSprite.SetText(PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                m_pAwardNumbersSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500.0f);
                m_pAwardNumbersSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4666.6f, 1.0f, 0.0f, 100.0f);

                m_pSidePanelRSprite.SetFadeLevel(1.0f);
                m_pSidePanelRSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 566.6f, pSidePanelRPos[0], pSidePanelRPos[1], 566.6f);
                m_pSidePanelRSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 2633.3f, pSidePanelRPos[1], pSidePanelRPos[0], 566.6f);
                m_pSidePanelRSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3233.3f, 1.0f, 0.0f, 500.0f);

                m_pTextCreditsWonSprite.SetMidPosition(0.5015625f, 0.34305555f);
                m_pTextCreditsWonSprite.SetFadeLevel(0.0f);

                m_pTextCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 566.6f, 0.0f, 1.0f, 33.3f);
                m_pTextCreditsWonSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 3366.6f, new PhantomPoint(0.5015625f, -(16.0f / 720.0f)), 766.6f);
                m_pTextCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4166.6f, 1.0f, 0.0f, 100.0f);
            }
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));
            base.TransitionOutOfFreeSpins();

        }

        /// <summary>
        /// Waits 3000 ms from m_fStateUpdateTimer (5 ms with insta spins) and then ends free spins.
        /// Stats and the end event use m_i64FreeSpinWinAmount, the base probabilities and saved
        /// reels come back, and the pending payout values are zeroed before CheckPayoutStatus.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float transitionTime = 3000.0f;

            if(bInstaSpinsEnabled == true)
            {
                transitionTime = 5.0f;
            }

            if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > transitionTime)
            {
                // Clearing the flag first means the getters called afterwards return base-game IDs
                // again.
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

                ClearWinningLines(); // Winning lines must be cleared before changing the reel probs or multiple line types might be found in the next spin
                InitReelProbs(); // Restore the initial probabilities for all paylines
                RestoreSavedReels();
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                m_bPaidOutThisSpin = false;

                CheckPayoutStatus();
            }

            // Runs on every call, not only when the wait ends, so the offset is cleared from the
            // first frame of this state onward.
            ClearFreeSpinWinOffset();
        }

        /// <summary>
        /// Draws every symbol cell of the five reels, rows 0 to 5, applying the reel's fade and
        /// landing offset. Animating cells in the visible rows (1 to the row count) go to
        /// RenderSymbolAnimation, except symbols that animate on the second layer, which draw
        /// nothing here. Every other cell draws through animatingSymbols with DrawMid's flag false,
        /// inside the reels' clip rectangle.
        /// </summary>
        public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
        {
            int reel = 0;
            int row = 0;
            float x = 0.0f;
            float y = 0.0f;

            RenderTransform renderTransform = new RenderTransform();

            // For each reel
            for (reel = 0; reel < 5; reel++)
            {
                // For each symbol
                for (row = 0; row < 6; row++)
                {
                    if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE ||
                        slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
                        continue;

                    // Calculate the correct alpha to use: 0 for not visible, somewhere between 0 and 1 if fading, 1 for flat visible
                    if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                        renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                    else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                        renderTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
                    else
                        renderTransform.color.a = 1.0f;

                    // Clamps the ratio into 0-1. With fFadeLength 500 and 250 ms elapsed, FADE_IN
                    // and FADE_OUT both give 0.5; at 600 ms, FADE_IN would give 1.2 and is held at
                    // 1.
                    if (renderTransform.color.a > 1.0f)
                        renderTransform.color.a = 1.0f;
                    else if (renderTransform.color.a < 0.0f)
                        renderTransform.color.a = 0.0f;

                    // Calculate the position on screen from the symbol's slot position and the reel landing offset
                    PhantomPoint relPoint = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
                    x = relPoint.x;
                    y = relPoint.y + slotReels[reel].fCurrentYOffset;
					// Symbol 2, the base scatter, is moved left by 35/1600 (about 0.022) and up by
					// 7/720 (about 0.0097). RenderSymbolAnimation applies the same shift, so both
					// need changing together.
					if (slotReels[reel].slotSymbolTypes[row] == 2)
                    {
                        x -= 35.0f / 1600.0f;
                        y -= 7.0f / 720.0f;
                    }
                    // If the symbol is animating, draw its animation instead of just its texture
                    if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        // Only MADAME_X_SYMBOL_BADGE animates on the second layer, so on this pass
                        // an animating badge draws nothing.
                        if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                            RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                    }
                    else
                    {
                        // Static cells, and animating cells outside the visible rows, are clipped
                        // to GetSlotReelsClipRect and the clip is removed right after each draw.
                        DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                        animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, renderTransform);
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
        }


        /// <summary>
        /// Updates every overlay sprite first, so queued moves and fades advance this frame, then
        /// draws them back to front inside one clip rectangle. The rectangle spans x 0.1875 to
        /// 0.8125 and y 0.0167 to 0.85, which is 240-1040 by 12-612 px on 1280x720, so anything
        /// queued outside it is cut off. The spin-count images are drawn last, on top.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
			
            m_pTextFreeSpinsSprite.Update();
            m_pTextCreditsWonSprite.Update();
            m_pSidePanelLSprite.Update();
            m_pSidePanelRSprite.Update();
            m_pStartBonusSprite.Update();
            m_pStartBonusSpriteEnd.Update();
            m_pAwardNumbersSprite.Update();
            m_pStartButtonBackSprite.Update();
            m_pTallyPanelSprite.Update();
            m_pTallyScreenanimsprite.Update();
            m_pThumbPrintSprint.Update();
            m_pThumbPrintSprint2.Update();
            m_pDigitalFireSprite.Update();

            m_pAmountOfFreeSpinsWonSprite[0].Update();
            m_pAmountOfFreeSpinsWonSprite[1].Update();
            m_pAmountOfFreeSpinsWonSprite[2].Update();

            m_pAwardPanelSprite.Update();

            DrawUtils.SetClipRect(new PhantomRect(0.1875f, 0.01666667f, 0.625f, 0.833333333f));

            m_pSidePanelLSprite.Draw();
            m_pSidePanelRSprite.Draw();
            m_pAwardPanelSprite.Draw();
            m_pTextFreeSpinsSprite.Draw();
            m_pTextCreditsWonSprite.Draw();
            m_pStartButtonBackSprite.Draw();
            m_pTallyPanelSprite.Draw();
            m_pTallyScreenanimsprite.Draw();

            m_pStartBonusSprite.Draw();
            m_pStartBonusSpriteEnd.Draw();
            m_pAwardNumbersSprite.Draw();
           
            m_pThumbPrintSprint.Draw();
            m_pThumbPrintSprint2.Draw();
            m_pDigitalFireSprite.Draw();

            m_pAmountOfFreeSpinsWonSprite[0].Draw();
            m_pAmountOfFreeSpinsWonSprite[1].Draw();
            m_pAmountOfFreeSpinsWonSprite[2].Draw();

            DrawUtils.UnSetClipRect();

        }

        /// <summary>
        /// Draws one animating symbol with the same fade alpha and position shift as
        /// RenderSymbolsLayer, passing true to DrawMid. The shift checks the reel's stored symbol
        /// type at that row, while the drawing uses the symbolType argument.
        /// </summary>
        public override void RenderSymbolAnimation(int symbolType, int reel, int row)
        {
            RenderTransform renderTransform = new RenderTransform();

            // Calculate the correct alpha to use: 0 for not visible, somewhere between 0 and 1 if fading, 1 for flat visible
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                renderTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
            else
                renderTransform.color.a = 1.0f;

            if (renderTransform.color.a > 1.0f)
                renderTransform.color.a = 1.0f;
            else if (renderTransform.color.a < 0.0f)
                renderTransform.color.a = 0.0f;

            PhantomPoint relPoint = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
            float x = relPoint.x;
            float y = relPoint.y + slotReels[reel].fCurrentYOffset;

			if (slotReels[reel].slotSymbolTypes[row] == 2)
            {
                x -= 35.0f / 1600.0f;
                y -= 7.0f / 720.0f;
            }
            animatingSymbols[symbolType].DrawMid(x, y, true, renderTransform);
        }
        /// <summary>
        /// Runs while the trigger is on show. After 3000 ms, or at once with insta spins, the first
        /// pass hides m_SavedReels, shows slotReels, idles every symbol and loads the free-spin
        /// strips; setting m_bDoingFreeSpins first keeps this from repeating. Separately, once no
        /// click is pending, the game moves to SHOWING_PAYOUTS, announces the start and restarts
        /// both timers. With insta spins both parts happen in the same call; otherwise the reel
        /// swap at 3000 ms precedes the click, which HandleInput accepts only after 6000 ms.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > 3000.0f || bInstaSpinsEnabled == true)
            {
                if (m_bDoingFreeSpins == false)
                {
                    // Flip to the free spins reels
                    m_bDoingFreeSpins = true;
                    for (int reel = 0; reel < 5; reel++)
                    {
                        m_SavedReels[reel].SetInvisible();
                        slotReels[reel].SetVisible();
                        m_SavedReels[reel].Update();
                        slotReels[reel].Update();
                    }
                    SetAllSymbolsState(SymbolStates.IDLE);

                    ClearWinningLines(); // Winning lines must be cleared before changing the reel probs or multiple line types might be found in the next spin
                    // SetSavedReels runs before InitFreeSpinReelProbs, so the snapshot is taken
                    // before the free-spin strips are installed; RestoreSavedReels is called when
                    // free spins end.
                    SetSavedReels();
                    InitFreeSpinReelProbs();
                }
            }

            if(bWaitingForPlayerClick == false)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_bDoingFreeSpins = true;

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

                m_bShownAllWinningPaylines = true;

                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Only MADAME_X_SYMBOL_BADGE returns true, so its animation is left out of
        /// RenderSymbolsLayer's pass.
        /// </summary>
        public override bool SymbolAnimatesOnSecondLayer(int symbolType)
        {
            switch(symbolType)
            {
                case MADAME_X_SYMBOL_BADGE:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The start click counts only on mouse-button release during the free-spin bonus, while a
        /// click is pending. The touch prompt must also be fully visible, and more than 6000 ms
        /// must have passed since m_fStateUpdateTimer. The intro's last fade-ins end about 3600 ms
        /// after InitFreeSpinsTriggered runs (2000 + 1566.6 + 33.3).
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();

            if (UnityEngine.Input.GetMouseButtonUp(0) && GetCurrentBonusID() == ENCHANTED_KINGDOM_BONUS_FREE_SPINS && bWaitingForPlayerClick == true && m_pStartBonusSprite.GetFadeLevel() == 1.0f && PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 6000f)
            {
                // Swaps the music, then plays the intro in reverse. The touch prompt gives way to
                // its end animation, the thumbprints replay, the side panels slide back out and
                // the award panel animation runs backwards. Every intro sprite fades out over 1000
                // ms, starting 250 ms from now. Clearing bWaitingForPlayerClick lets
                // UpdateFreeSpinsTriggeredState start the spins.
                m_pTransitionMusic.SetFadeOut(500.0f);
                StartFreeSpinMusic();
                scaleForBonus = true;
                m_pStartBonusSprite.ClearActionsQueue();
                m_pStartBonusSprite.SetFadeLevel(0.0f);
                m_pStartBonusSpriteEnd.SetFadeLevel(1.0f);
                m_pStartBonusSpriteEnd.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pStartBonusSpriteEnd.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                m_pThumbPrintSprint.SetFadeLevel(1.0f);
                m_pThumbPrintSprint.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pThumbPrintSprint.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);
                
                m_pThumbPrintSprint2.SetFadeLevel(1.0f);
                m_pThumbPrintSprint2.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pThumbPrintSprint2.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                m_pSidePanelRSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), pSidePanelRPos[1], pSidePanelRPos[0], 566.6f);
                m_pSidePanelRSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 566.6f, 1.0f, 0.0f, 100.0f);

                m_pSidePanelLSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), pSidePanelLPos[1], pSidePanelLPos[0], 566.6f);
                m_pSidePanelLSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 566.6f, 1.0f, 0.0f, 100.0f);

                m_pAwardPanelSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 18, 16f);
                m_pAwardPanelSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                m_pTextFreeSpinsSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 1.0f, 0.0f, 1000.0f);

                m_pAmountOfFreeSpinsWonSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                m_pAmountOfFreeSpinsWonSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                m_pAmountOfFreeSpinsWonSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                m_pStartButtonBackSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f, 0.0f, 1000.0f);

                bWaitingForPlayerClick = false;
            }
        }

		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);

			// Animate scatter landing
            if (reel != 4 && iBonusTrigToPlay > 1)
			{
				// Anticipation goes on the next reel only after at least two bonus symbols are
				// counted, and never past the last reel (4).
				DoReelAnticipation(reel+1);
			}
		}

		/// <summary>
		/// Adds 1500 ms to the base duration for a reel once two or more bonus symbols have been
		/// counted this spin, so a base value of 1000 ms becomes 2500 ms.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float baseSpinDuration = base.GetNorvaTixDuration(reel);

            if (iBonusTrigToPlay > 1)
            {
                baseSpinDuration += 1500.0f;
            }
			return baseSpinDuration;
		}

        /// <summary>
        /// Only REEL_STOP has a sample; every other sound type returns null.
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
                    return m_pSampleReelStop;
                case SoundTypes.SMALL_JACKPOT:
                    return null;
                default:
                    return null;
            }
        }
        /// <summary>
        /// In the base game, draws the badge for the current denomination. It searches the first 17
        /// entries of denomValues, the value of MADAME_X_SYMBOL_FS_BADGE being the loop bound, and
        /// stops at the first match. The message is then picked by priority and placed according to
        /// the mode.
        /// </summary>
        public override void RenderDashboardInformationText()
        {            
			if (m_bDoingFreeSpins == false)
			{
				for (int i = 0; i < MADAME_X_SYMBOL_FS_BADGE; i++)
				{
					if (m_eCurrentDenomination == denomValues[i])
					{
						torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i], null);
						break;
					}
				}
			}

            // Message
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                // Priority: a winning line's own text and colour while payouts show, then BONUS!
                // for either trigger state, Good Luck! while base reels spin, Bonus Reels In Play
                // anywhere in free spins, and otherwise an empty message.
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_eGameState == GameStates.SPINNING_REELS && m_bDoingFreeSpins == false)
            {
                SetMessageText("Good Luck!", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_bDoingFreeSpins == true)
            {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else
            {
                SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
            }

            if (m_bDoingFreeSpins == true)
            {
                // Free spins move the message to 0.3, 0.795; the base game centres it at 0.5,
                // 0.745.
                SetMessagePosition(0.3f, 0.795f);
            }
            else
            {
                SetMessagePosition(0.5f, 0.745f);
            }

            torvovanMessageStrokeText.Draw(null);
            torvovanMessageCenterText.Draw(null);
        }

        /// <summary>
        /// Places credits and bet on the free-spin or base dashboard row, draws the WIN meter
        /// animation in the base game only, and shows the win amount. Free spins put credits at
        /// about 0.541, 0.795 (693/1280, 572.5/720) and the bet at about 0.639. The base game puts
        /// credits at 0.4375 and the bet at about 0.574, both at about 0.803 (578/720).
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            // Credits
            if (m_bDoingFreeSpins == true)
            {
                creditsText.SetAnchorPosition(new PhantomPoint((float)(693.0f / 1280.0f), (float)(572.5f / 720.0f)));
            }
            else
            {
                creditsText.SetAnchorPosition(new PhantomPoint((float)(560.0f / 1280.0f), (float)(578.0f / 720.0f)));
            }
            creditsText.SetText(m_iCredits.ToString());
            creditsText.Draw(null);

            // Bet
            if (m_bDoingFreeSpins == true)
            {
				betText.SetAnchorPosition(new PhantomPoint((float)(818.0f / 1280.0f), (float)(572.5f / 720.0f)));
            }
            else
            {
				betText.SetAnchorPosition(new PhantomPoint((float)(735.0f / 1280.0f), (float)(578.0f / 720.0f)));
            }

            RenderTransform tforGTGBridge = new RenderTransform();
            tforGTGBridge.xScale = 0.8f;
            // The bet shown is the total bet, bet per line times lines bet: 1 credit on 30 lines
            // shows 30, drawn at 80% width.
            betText.SetText((m_iBetPerLine * m_iPaylinesBetCount).ToString());
            betText.Draw(tforGTGBridge);

            // Draw Win Meter 'WIN' Animation 
            if (bShowingWinAnimation == true)
            {
                // Advances one frame each time more than 77 ms have passed and wraps after frame
                // 12. The first pass fades in with alpha frame/12 (frame 6 gives 0.5, frame 12
                // gives 1), and later passes draw fully opaque. Nothing is drawn in free spins,
                // though the frames still advance.
                if ((PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime) > 77.0f)
                {
                    currentWinAnimFrame++;
                    if (currentWinAnimFrame >= 13)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }
                if (bWinAnimFirstLoop == true)
                {
                    RenderTransform renderTransform = new RenderTransform();
                    renderTransform.color.a = currentWinAnimFrame / 12.0f;
                    if (m_bDoingFreeSpins == false)
                    {
                        torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], renderTransform);
                    }
                }
                else
                {
                    if (m_bDoingFreeSpins == false)
                    {
                        torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], null);
                    }
                }
            }

            // Draw Win Meter Credit Amount
            string str;

            // Without an offset, the text is the base win or the free-spin win. With one, it is
            // the offset alone in the base game, or the offset plus the free-spin win during free
            // spins.
            if (bHasFreeSpinWinOffset == false)
            {
                if (m_bDoingFreeSpins == false)
                    str = m_iWinAmount.ToString();
                else
                    str = m_i64FreeSpinWinAmount.ToString();
            }
            else
            {
                if (m_bDoingFreeSpins == false)
                    str = iFreeSpinWinOffset.ToString();
                else
                    str = (iFreeSpinWinOffset + m_i64FreeSpinWinAmount).ToString();
            }


            // Font by string length: up to 3 characters use the large font, 4 the medium and 5 or
            // more the small. So 999 is large, 1000 medium and 12345 small. Only the base-game
            // winText is drawn with this choice.
            if (str.Length <= 3)
                winText.SetFont(winMeterLargeFont);
            else if (str.Length <= 4)
                winText.SetFont(winMeterMediumFont);
            else
                winText.SetFont(winMeterSmallFont);

            winText.SetAnchorPosition(new PhantomPoint((float)(909.5f / 1280.0f), (float)(560.0f / 720.0f)));

            if (m_bDoingFreeSpins == true)
            {
                // In free spins, the win is drawn through a sprite created once on first use, with
                // the medium font scaled to 0.75 at 943.5/1280 by 572/720, next to the
                // remaining-spins count.
                if (m_pWinTextSprite == null)
                {
                    m_pWinTextSprite = new PhantomSprite(string.Empty, winMeterMediumFont);
                }
                m_pWinTextSprite.SetText(str);

                m_pWinTextSprite.SetMidPosition((float)(943.5f / 1280.0f), (float)(572.0f / 720.0f));
                m_pWinTextSprite.SetScale(0.75f);

                m_pWinTextSprite.Update();
                m_pWinTextSprite.Draw();

                remainingFreeSpinsText.SetText(""  + m_iNumberOfFreeSpins);
                
                remainingFreeSpinsText.Draw(null);
            }
            else
            {
                winText.SetText(str);
                winText.Draw(null);
            }
        }

        /// <summary>
        /// Before each spin, any five-of-a-kind display has its queue cleared, is hidden and has
        /// its sound faded over 100 ms, so it does not carry into the new spin.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            fiveOfAKindSprite.ClearActionsQueue();
            fiveOfAKindSprite.SetVisible(false);
            fiveOfAKindSample.SetFadeOut(100.0f);
        }

        /// <summary>
        /// After the base payouts, starts the five-of-a-kind animation once per payline paying five
        /// symbols. It then rates the total win against the total bet: above 10 times sets
        /// iWinMeterAnimToPlay to 1, and above 40 times sets bShowingBigWin. With 1 per line on 30
        /// lines, a win over 300 sets the first and over 1200 the second; exactly 300 sets neither.
        /// </summary>
        public override void DoPaylinePayouts()
        {
            base.DoPaylinePayouts();

            for(int index = 0; index < currentWinningLines.Size(); index++)
            {
                if (currentWinningLines[index].winningLineType == WinningLineTypes.PAYLINE &&
                    currentWinningLines[index].winningSymbolCount == 5)
                    StartFiveOfAKindAnim();
            }

            iWinMeterAnimToPlay = 0;

            if (GetTotalWinAmount() > ((10) * (m_iBetPerLine) * m_iPaylinesBetCount))
            {
                iWinMeterAnimToPlay = 1;
            }

            if (GetTotalWinAmount() > ((40) * (m_iBetPerLine) * m_iPaylinesBetCount))
            {
                bShowingBigWin = true;
            }
        }

        /// <summary>
        /// Draws the case and reel plates, then handles the title bar. While the free-spin trigger
        /// shows, the base plate is drawn opaque, and once free spins are on, the free-spin plate
        /// goes over it with alpha GetLastStateUpdateTimeMS()/2000 capped at 1 (1000 gives 0.5). On
        /// the way out, the free-spin plate fades by the same ratio in reverse. Otherwise only the
        /// current mode's plate is drawn, and free spins fall back to the base plate when no
        /// free-spin plate exists.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            if (CONFIG_drawCaseTexture == true)
                slotCaseDrawable.DrawMid(0.5f, 0.5f, null);

            RenderTransform rt = new RenderTransform();

            if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                // Calculate the correct alpha to use: 0 for not visible, somewhere between 0 and 1 if fading, 1 for flat visible
                rt.color.a = UnityEngine.Mathf.Min(UnityEngine.Mathf.Max(GetLastStateUpdateTimeMS() / (2000.0f)), 1.0f);
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                }
                    
                if (m_bDoingFreeSpins == true)
                    freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), rt);
            }
            else if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
            {
                // Calculate the correct alpha to use: 0 for not visible, somewhere between 0 and 1 if fading, 1 for flat visible
                rt.color.a = 1.0f - UnityEngine.Mathf.Min(UnityEngine.Mathf.Max(GetLastStateUpdateTimeMS() / (2000.0f)), 1.0f);
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                }
                if(freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), rt);
                }
            }
            else if (m_bDoingFreeSpins == true)
            {
                if (freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                }
                else if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                }
            }
            else
            {
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                }
                
            }
            if (m_bDoingFreeSpins == false || m_bDoingFreeSpins == true)
            {
                // Title sprites are updated every frame even while a visible five-of-a-kind
                // display hides them, so their queued moves keep running.
                for (int titleLayer = 0; titleLayer < 3; titleLayer++)
                {
                    m_pTitleBarSprite[titleLayer].Update();
                    if (fiveOfAKindSprite.GetVisible() == false)
                    {
                        m_pTitleBarSprite[titleLayer].Draw();
                    }
                }

                // The shown sprite moves up over 500 ms, the index advances and wraps from 2 to 0,
                // and the next sprite moves down starting 500 ms later. The title (index 0) plays
                // its tile-map animation backwards as it arrives, while the two info panels start
                // their animation. The timer is pushed to now plus 1000, so the next rotation
                // waits about 21 s.
                if (fTitleInfoTimer + 20000.0f < PhantomUtil.PhantomGetTimeMS())
                {
                    m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueMove(PhantomUtil.PhantomGetTimeMS(), pTitleInfoPosUp, 500.0f);
                    m_iCurrentTitleInfoDisplayed++;
                    if (m_iCurrentTitleInfoDisplayed >= 3)
                        m_iCurrentTitleInfoDisplayed = 0;
                    m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueMove(PhantomUtil.PhantomGetTimeMS() + 500.0f, pTitleInfoPosDown, 500.0f);
                    if(m_iCurrentTitleInfoDisplayed == 0)
                    {
                        m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500.0f, 0, 9, 16f);
                    }
                    else
                    {
                        m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 500.0f);
                        
                    }
                    fTitleInfoTimer = PhantomUtil.PhantomGetTimeMS() + 1000.0f;
                }
            }
            else
            {
                m_pRetriggerSprite.Update();
                if (fiveOfAKindSprite.GetVisible() == false)
                {
                    m_pRetriggerSprite.Draw();
                }
            }

        }

        public override int GetMultiplierForPayout()
        {
            return 1;
        }

        /// <summary>
        /// Lets the math model and base set the free-spin reels, then replaces every strip with the
        /// fixed lists below and starts each reel at a random position. The strips hold only
        /// free-spin IDs: each has exactly one FS_SPY and one FS_WILD, and none holds FS_WATCH.
        /// </summary>
        public override void InitFreeSpinReelProbs()
        {
            mathModel.InitFreeSpinReelProbs(slotReels);
            base.InitFreeSpinReelProbs();

            int[] reel0 = new int[] {    MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_GUN,
                                     MADAME_X_SYMBOL_FS_BADGE,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_GUN,
                                     MADAME_X_SYMBOL_FS_JET,
                                      MADAME_X_SYMBOL_FS_RING,
                                     MADAME_X_SYMBOL_FS_BADGE,
                                     MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_RING,
                                     MADAME_X_SYMBOL_FS_BADGE,
                                     MADAME_X_SYMBOL_FS_GUN,
                                     MADAME_X_SYMBOL_FS_GUN,
                                     MADAME_X_SYMBOL_FS_JET,
                                     MADAME_X_SYMBOL_FS_RING,
                                     MADAME_X_SYMBOL_FS_SPY,
                                     MADAME_X_SYMBOL_FS_DIAMOND,
                                     MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_JET,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_WILD,
                                      MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_JET,
            };
            int[] reel1 = new int[] { MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_DIAMOND,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_WILD,
                                      MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_DIAMOND,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_SPY,
                                      MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_DIAMOND,
                                      MADAME_X_SYMBOL_FS_JET,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_GUN,
                                      MADAME_X_SYMBOL_FS_JET,
                                      MADAME_X_SYMBOL_FS_DIAMOND,
                                     MADAME_X_SYMBOL_FS_BADGE,
                                     MADAME_X_SYMBOL_FS_JET,
                                     MADAME_X_SYMBOL_FS_GUN,
                                     MADAME_X_SYMBOL_FS_CAR,
                                     MADAME_X_SYMBOL_FS_CAR,
                                     MADAME_X_SYMBOL_FS_JET,
                                      MADAME_X_SYMBOL_FS_DIAMOND,
                                      MADAME_X_SYMBOL_FS_CAR,
                                      MADAME_X_SYMBOL_FS_GUN,
                                     MADAME_X_SYMBOL_FS_BADGE,
                                      MADAME_X_SYMBOL_FS_JET,
                                      MADAME_X_SYMBOL_FS_RING,
                                      MADAME_X_SYMBOL_FS_DIAMOND,
                                      MADAME_X_SYMBOL_FS_JET,
            };
            int[] reel2 = new int[] {    MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_WILD,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_GUN,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_GUN,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_GUN,
                                        MADAME_X_SYMBOL_FS_SPY,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_GUN,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_CAR,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_DIAMOND, };
            int[] reel3 = new int[] {    MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_SPY,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_WILD,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_CAR,
            };
            int[] reel4 = new int[] {    MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_WILD,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_JET,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_SPY,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_GUN,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                        MADAME_X_SYMBOL_FS_BADGE,
                                         MADAME_X_SYMBOL_FS_CAR,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_JET,
                                         MADAME_X_SYMBOL_FS_GUN,
                                         MADAME_X_SYMBOL_FS_DIAMOND,
                                         MADAME_X_SYMBOL_FS_RING,
                                         MADAME_X_SYMBOL_FS_JET,
            };
            // Each strip is installed with its own length, so the strips differ in size, reel 4's
            // being the longest. UnityEngine.Random.Range with int arguments excludes the upper
            // bound, so each start position runs from 0 to Length - 1.
            slotReels[0].InitReelStrip(reel0, reel0.Length);
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, reel0.Length));
            slotReels[1].InitReelStrip(reel1, reel1.Length);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, reel1.Length));
            slotReels[2].InitReelStrip(reel2, reel2.Length);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, reel2.Length));
            slotReels[3].InitReelStrip(reel3, reel3.Length);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, reel3.Length));
            slotReels[4].InitReelStrip(reel4, reel4.Length);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, reel4.Length));
        }

        /// <summary>
        /// After focus returns, rebinds the symbol animations for IDs 0 to 10, plus the retrigger
        /// and touch-to-start animations, to the tile maps held in fields.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbols[0].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[1].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[2].SetPhantomTileMap(m_pSymbolMadameXAnim, m_pSymbolMadameXAnim);
            animatingSymbols[3].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[4].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[5].SetPhantomTileMap(m_pSymbolLogoAnim, m_pSymbolLogoAnim);
            animatingSymbols[6].SetPhantomTileMap(m_pSymbolBasicAnim, null);
			animatingSymbols[7].SetPhantomTileMap(m_pSymbolBasicAnim, null);
			animatingSymbols[8].SetPhantomTileMap(m_pSymbolBasicAnim, null);
			animatingSymbols[9].SetPhantomTileMap(m_pSymbolBasicAnim, null);
			animatingSymbols[10].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim);

            m_pRetriggerAnimTilemap.SetPhantomTileMap(m_pRetriggerTilemap);
            
            
            m_pStartBonusAnimTilemap.SetPhantomTileMap(m_pStartBonusTilemap);
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
            remainingFreeSpinsText.SetFont(torvovanDashboardCreditsFont);
        }

        /// <summary>
        /// Reattaches overlay sprites to their animations, textures and font after focus returns.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
            m_pRetriggerSprite.SetAnimatingTileMap(m_pRetriggerAnimTilemap);
            m_pAwardPanelSprite.SetPhantomTileMap(m_pAwardPanelTileMap);
            m_pStartButtonBackSprite.SetPhantomTexture(m_pStartButtonBackTexture);
            m_pSidePanelLSprite.SetPhantomTexture(m_pSidePanelLTexture);
            m_pSidePanelRSprite.SetPhantomTexture(m_pSidePanelRTexture);
            m_pTextFreeSpinsSprite.SetPhantomTexture(m_pTextFreeSpinsTexture);
            m_pTextCreditsWonSprite.SetPhantomTexture(m_pTextCreditsWonTexture);
            m_pStartBonusSprite.SetAnimatingTileMap(m_pStartBonusAnimTilemap);
            m_pStartBonusSpriteEnd.SetAnimatingTileMap(m_pStartBonusAnimTilemapEnd);
            m_pAwardNumbersSprite.SetFont(m_pAwardNumbersFont);
        }
        
        /// <summary>
        /// Flushes the bundle after the base flush. bundle is created in InitAssetBundles, so that
        /// coroutine must have run before this is called.
        /// </summary>
        public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}

        /// <summary>
        /// In free spins, the free-spin music stops as soon as a payout with at least one winning
        /// line is set up.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayouts);
            if (m_bDoingFreeSpins == true)
            {
                if(currentWinningLines.Size() > 0)
                    StopFreeSpinMusic();
            }
        }

        public override string GetSlotName()
        {
            return "Madame X";
        }
    }
}
