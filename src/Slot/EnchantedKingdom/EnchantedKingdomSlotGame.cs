/*
 * Configures a five-reel, 30-line slot on TORVOVANFiveReelSlotGame. It sets pays, ranks, base and
 * free-spin reel strips and assets, plus a 20-spin feature won with three or more crowns and
 * wilds. InitAssetBundles loads textures, JSON sheets and sounds from a bundle, and the Init*
 * overrides then build tilemaps, animating tilemaps, fonts and sprites, each from objects an
 * earlier step made. Per spin, iBonusTrigToPlay counts reels whose landing played a trigger sound
 * and drives anticipation and stop delays. Entering free spins swaps reels during timed wall and
 * panel animations, waits for a click, then pays triple; leaving restores the base strips.
 */
using System.Collections;
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.EnchantedKingdom
{
    /// <summary>
    /// Behaviour comes from overriding base hooks, and the base class decides when they run. The
    /// ordering notes in the Init* methods therefore state what each step needs from earlier steps,
    /// not who calls it.
    /// </summary>
    public class EnchantedKingdomSlotGame : TORVOVANFiveReelSlotGame
    {

        /// <summary>
        /// The five reels by their index in slotReels / m_SavedReels.
        /// </summary>
        protected enum ReelID
        {
            REEL_1,
            REEL_2,
            REEL_3,
            REEL_4,
            REEL_5
        }

        #region Symbol IDs

        /// <summary>
        /// Symbol IDs 0 to 10 are used directly as indexes into iSymbolRank, animatingSymbols and
        /// the local symbolPhantomSamples table, so they must stay dense and below
        /// ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM. The ID order is not the tile order in the
        /// "Symbols" tilemap: treasure is ID 9 here but tile 2 there.
        /// </summary>
        protected const int ENCHANTED_KINGDOM_SYMBOL_APPLE              = 0;
        protected const int ENCHANTED_KINGDOM_SYMBOL_CASTLE             = 1;
        protected const int ENCHANTED_KINGDOM_SYMBOL_CROWN              = 2;
        protected const int ENCHANTED_KINGDOM_SYMBOL_KING_FROG          = 3;
        protected const int ENCHANTED_KINGDOM_SYMBOL_LEOPARD            = 4;
        protected const int ENCHANTED_KINGDOM_SYMBOL_LOGO               = 5;
        protected const int ENCHANTED_KINGDOM_SYMBOL_MUSHROOM           = 6;
        protected const int ENCHANTED_KINGDOM_SYMBOL_POTION             = 7;
        protected const int ENCHANTED_KINGDOM_SYMBOL_SQUIRREL           = 8;
        protected const int ENCHANTED_KINGDOM_SYMBOL_TREASURE           = 9;
        protected const int ENCHANTED_KINGDOM_SYMBOL_WILD               = 10;
        /// <summary>
        /// Number of symbol IDs (11). GetSymbolCount returns it, and it sizes animatingSymbols and
        /// the per-symbol sample tables, so a new symbol needs an ID below it and this value raised
        /// by one.
        /// </summary>
        protected const int ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM    = 11;
        
        #endregion

        #region Sounds

        /// <summary>
        /// Copied into the base counter-loop count and small-pay-sound count in
        /// InitPreAssetVariables; they take effect only through those base fields.
        /// </summary>
        public const int ENCHANTED_KINGDOM_NUMBER_OF_COUNTER_LOOPS = 3;
        public const int ENCHANTED_KINGDOM_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        public const int ENCHANTED_KINGDOM_NUMBER_OF_BONUS_TRIGGERS = 3;

        #endregion

        #region Misc Variables
        /// <summary>
        /// Unique ID put on the free-spin BonusInformation. GetBonusStatsName turns it into "Free
        /// Spins", and HandleInput accepts the start click only while GetCurrentBonusID() returns
        /// 0, so all three places rely on this value.
        /// </summary>
        protected const int ENCHANTED_KINGDOM_BONUS_FREE_SPINS = 0;

        /// <summary>
        /// Crown plus wild count on the board at the moment a base-game free-spin award was queued;
        /// written in AddPrePayBonusRoundsToQueue.
        /// </summary>
        protected int numTriggerSymbols;
        /// <summary>
        /// Reference time in ms for the title bar rotation in RenderReelPlateLayer. A rotation
        /// fires once 20000 ms have passed since this value, and each rotation sets it 1000 ms
        /// ahead, so rotations come about every 21 s.
        /// </summary>
        protected float fTitleInfoTimer;

        /// <summary>
        /// Particle systems loaded from the bundle as "Sparkles" and "TallySparkles". The award and
        /// tally particle sprites wrap them, and KillAllParticleSystems null-checks them because
        /// they exist only once InitAssetBundles has run.
        /// </summary>
        protected PhantomParticleSystem pAwardParticleSystem;
        protected PhantomParticleSystem pTallyParticleSystem;

        protected PhantomSprite pAwardParticles;
        protected PhantomSprite pTallyParticles;

        /// <summary>
        /// Static, so every instance shares one value. It is set true when the start click is
        /// accepted in HandleInput and false at the start of TransitionOutOfFreeSpins.
        /// </summary>
        public static bool scaleForBonus = false;

        protected PhantomSample sample_reelstop;
        protected PhantomSample sample_WILDSYMBOL;

        /// <summary>
        /// Number of reels so far this spin whose landing played a bonus trigger sound.
        /// ResetSpinBasedVariables sets it to 0 each spin, and it indexes the trigger sample arrays
        /// before each increment. It also gates reel anticipation, the longer reel stop and the
        /// bell.
        /// </summary>
        protected int iBonusTrigToPlay = 0;
        #endregion

        #region Audio Samples
        protected PhantomSample m_pSampleButtonDisappear;
        protected PhantomSample m_pSampleBonusTally;
        protected PhantomSample m_pSampleBonusIntro;
        protected PhantomSample m_pSampleBonusEndTrans;
        protected PhantomSample m_pSamplePlackardAppear1;
        protected PhantomSample m_pSamplePlackardAppear2;
        protected PhantomSample m_pSampleTopAwardSymbol;
        protected PhantomSample m_pSampleWallsOpen;
        protected PhantomSample m_pSampleWallsClose;
        protected PhantomSample m_pSampleWildSymbol;
        /// <summary>
        /// Index i holds the sound loaded as "BTRIGGER" + (i+1) + "a" (base game) or "FS_BTRIGGER"
        /// + (i+1) (free spins). Five entries match the five reels, the most times iBonusTrigToPlay
        /// can advance in one spin.
        /// </summary>
        protected PhantomSample[] m_pSampleBonusTrigger = new PhantomSample[5];
        protected PhantomSample[] m_pSampleFSBonusTrigger = new PhantomSample[5];
        protected PhantomSample[] highestPayoutPhantomSamples = new PhantomSample[ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM];
        /// <summary>
        /// Bell played when the fifth reel lands after at least three reels have played a trigger
        /// sound.
        /// </summary>
        protected PhantomSample zBell;
        #endregion

        #region Symbol/Titlebar
        protected PhantomTileMap m_pSymbolBasicAnim;
        protected PhantomTileMap m_pSymbolCrownAnim;
        protected PhantomTileMap m_pSymbolLogoAnim;

        /// <summary>
        /// Castle glow loops frames 0 to 31 and is updated and drawn only outside free spins, from
        /// RenderReelPlateLayer.
        /// </summary>
        protected PhantomTileMap m_pCastleGlowTilemap;
        protected AnimatingTileMap m_pCastleGlowAnimTilemap;

        protected PhantomSprite m_pCastleGlowSprite;

        protected PhantomTileMap m_pGameTitleTilemap;
        protected AnimatingTileMap m_pGameTitleAnimTilemap;

        /// <summary>
        /// One tilemap holds two info animations, frames 0 to 15 and 18 to 33, which
        /// InitPhantomTextures splits into the two AnimatingTileMap entries.
        /// </summary>
        protected PhantomTileMap m_pTitleInfoTilemap;
        protected AnimatingTileMap[] m_pTitleInfoAnimTilemap = new AnimatingTileMap[2];

        /// <summary>
        /// Title bar slots: [0] is the game title and [1] and [2] are the two info animations. One
        /// slot at a time sits at pTitleInfoPosDown while the others wait at pTitleInfoPosUp.
        /// </summary>
        protected PhantomSprite[] m_pTitleBarSprite = new PhantomSprite[3];

        /// <summary>
        /// Both share x 642/1280; up is y -104/1440, above the top edge, and down is y 104/1440,
        /// which equals 52/720.
        /// </summary>
        protected PhantomPoint pTitleInfoPosUp;
        protected PhantomPoint pTitleInfoPosDown;
        /// <summary>
        /// Index into m_pTitleBarSprite of the slot now shown; it cycles 0, 1, 2, 0 in
        /// RenderReelPlateLayer.
        /// </summary>
        protected int m_iCurrentTitleInfoDisplayed;
        #endregion

        #region Free Spins
        /// <summary>
        /// Free-spin overlay sprites start at fade 0 and become visible only through the action
        /// queues set up in InitFreeSpinsTriggered and TransitionOutOfFreeSpins.
        /// </summary>
        protected PhantomTexture m_pAwardPanelTexture;
        protected PhantomSprite m_pAwardPanelSprite;
        protected PhantomSprite m_pWinTextSprite;

        protected PhantomTexture m_pTallyPanelTexture;
        protected PhantomSprite m_pTallyPanelSprite;

        /// <summary>
        /// Built from the "AllCreditWins3x" tilemap and shown during free spins. DoPaylinePayouts
        /// queues its animation after a winning free spin.
        /// </summary>
        protected PhantomTileMap m_pCreditsPay3Tilemap;
        protected PhantomSprite m_pCreditsPay3Sprite;

        protected PhantomTexture m_pTopPanelTexture;
        protected PhantomSprite m_pTopPanelSprite;

        protected PhantomTexture m_pBottomPanelTexture;
        protected PhantomSprite m_pBottomPanelSprite;

        protected PhantomTexture m_pSidePanelLTexture;
        protected PhantomSprite m_pSidePanelLSprite;

        protected PhantomTexture m_pSidePanelRTexture;
        protected PhantomSprite m_pSidePanelRSprite;

        protected PhantomTexture m_pTextFreeSpinsTexture;
        protected PhantomSprite m_pTextFreeSpinsSprite;

        protected PhantomTexture m_pTextCreditsWonTexture;
        protected PhantomSprite m_pTextCreditsWonSprite;

        protected PhantomTexture m_pReelsDarkenTexture;
        protected PhantomSprite m_pReelsDarkenSprite;

        /// <summary>
        /// The start button of the free-spin intro. HandleInput accepts the click only when this
        /// sprite's fade level is exactly 1.0, that is after its queued fade-in has finished.
        /// </summary>
        protected PhantomTileMap m_pStartBonusTilemap;
        protected AnimatingTileMap m_pStartBonusAnimTilemap;
        protected PhantomSprite m_pStartBonusSprite;

        /// <summary>
        /// Two animations cut from one tilemap (frames 0 to 15 and 16 to 31) at the same screen
        /// spot. iWinMeterAnimToPlay picks which one plays on a free-spin win.
        /// </summary>
        protected PhantomTileMap m_pBonusWinMeterGlowTilemap;
        protected AnimatingTileMap[] m_pBonusWinMeterGlowAnimTilemap = new AnimatingTileMap[2];
        protected PhantomSprite[] m_pBonusWinMeterGlowSprite = new PhantomSprite[2];

        #endregion

        #region Fonts - Sprites
        /// <summary>
        /// Glyph fonts built in InitPhantomFonts from the number textures. The award sprite shows
        /// the spin count and the tally sprite shows the total won.
        /// </summary>
        protected PhantomFont m_pAwardNumbersFont;
        protected PhantomSprite m_pAwardNumbersSprite;
        protected PhantomFont m_pTallyNumbersFont;
        protected PhantomSprite m_pTallyNumbersSprite;

        protected PhantomFont m_pWinMeterNumbersFont;
        protected PhantomFont m_pWinMeterNumbers6xFont;
        protected PhantomFont m_pWinMeterNumbers7xFont;
        protected PhantomFont m_pWinMeterNumbers8xFont;
        protected PhantomFont m_pWinMeterNumbers9xFont;
        #endregion

        #region JSON variables
        /// <summary>
        /// Built once in InitAssetBundles from nine sheet textures. Every PhantomTexture and
        /// PhantomTileMap in this class is made from it, so none of them can be created before that
        /// coroutine finishes.
        /// </summary>
        private PhantomJSONData jsonData;
        
        /// <summary>
        /// Filled by InitAssetBundles. The number textures are passed to the PhantomFont
        /// constructors, so InitPhantomFonts depends on the bundle having loaded.
        /// </summary>
        protected Texture2D texture_BaseBackground;
        protected Texture2D texture_FiveKindTilemap;
        protected Texture2D texture_AwardNumbers;
        protected Texture2D texture_FreeGameNumbers;
        protected Texture2D texture_TallyNumbers;
        protected Texture2D texture_WinMeterNumbers;
        protected Texture2D texture_WinMeterNumbers_6x;
        protected Texture2D texture_WinMeterNumbers_7x;
        protected Texture2D texture_WinMeterNumbers_8x;
        protected Texture2D texture_WinMeterNumbers_9x;
        protected Texture2D texture_FreeGameBackground;
        protected Texture2D texture_FlamesTilemap2;
        protected Texture2D texture_FlamesTilemap3;
        protected Texture2D texture_FlamesTilemap4;
        protected Texture2D texture_FlamesTilemap5;
        protected Texture2D texture_FlamesTilemap6;
        protected Texture2D texture_FlamesTilemap7;
        protected Texture2D texture_FlamesTilemap8;
        #endregion

        #region Help Page variables
        /// <summary>
        /// Help pages built from jsonData and handed to the base payglass drawables in
        /// InitPhantomTextures.
        /// </summary>
        protected PhantomTexture HelpPage1;
        protected PhantomTexture HelpPage2;
        protected PhantomTexture HelpPage3;
        #endregion

        #region Free Spin Variables

        /// <summary>
        /// 0 or 1, set in DoPaylinePayouts from the size of the last win and used to choose the
        /// free-spin win meter glow.
        /// </summary>
        protected int iWinMeterAnimToPlay = 0;
        protected PhantomText remainingFreeSpinsText;
        /// <summary>
        /// True while the free-spin intro waits for the start click. UpdateFreeSpinsTriggeredState
        /// does not leave the triggered state until HandleInput, or insta-spins in
        /// InitFreeSpinsTriggered, clears it.
        /// </summary>
        protected bool bWaitingForPlayerClick = false;

        /// <summary>
        /// Retrigger banner shown when a free spin wins more free spins; ResetSpinBasedVariables
        /// hides it again at the next free spin.
        /// </summary>
        protected PhantomTileMap m_pRetriggerTilemap;
        protected AnimatingTileMap m_pRetriggerAnimTilemap;
        protected PhantomSprite m_pRetriggerSprite;

        /// <summary>
        /// Eight flame animations, each paired with one sprite at a fixed spot. They start with the
        /// free-spin intro and stop in TransitionOutOfFreeSpins.
        /// </summary>
        protected AnimatingTileMap[] m_pBonusFlameAnimTilemap = new AnimatingTileMap[8];
        protected PhantomTileMap[] m_pBonusFlameTilemap = new PhantomTileMap[8];
        protected PhantomSprite[] m_pBonusFlameSprite = new PhantomSprite[8];

        /// <summary>
        /// One land-effect animation and sprite per reel index, so landings on different reels can
        /// play at the same time without sharing state.
        /// </summary>
        protected PhantomTileMap m_pSymbolLandTilemap;
        protected AnimatingTileMap[] m_pSymbolLandAnimTilemap = new AnimatingTileMap[5];
        protected PhantomSprite[] m_pSymbolLandSprite = new PhantomSprite[5];
        #endregion

        #region Sprite Positions

        /// <summary>
        /// Two positions per panel: [0] is the resting spot, whose centre lies outside the clip
        /// rectangle used in RenderGameOverlay, and [1] is the closed spot over the reels. Each
        /// transition moves a panel from [0] to [1] and back.
        /// </summary>
        protected PhantomPoint[] pTopPanelPos = new PhantomPoint[2];
        protected PhantomPoint[] pBottomPanelPos = new PhantomPoint[2];
        protected PhantomPoint[] pSidePanelLPos = new PhantomPoint[2];
        protected PhantomPoint[] pSidePanelRPos = new PhantomPoint[2];

        #endregion

        #region Jingle - Loop Samples

        /// <summary>
        /// Returned by GetFreeSpinMusicSoundFilename as the free-spin music.
        /// </summary>
        protected PhantomSample EK_BONUS_TUNE2PhantomSample;
        #endregion

        #region AssetBundle Bundle


        /// <summary>
        /// Created in InitAssetBundles, unloaded once loading ends, and flushed in
        /// FlushAllTextures.
        /// </summary>
        PhantomAssetBundle bundle;

        #endregion

        public EnchantedKingdomSlotGame()
        {
        }

        /// <summary>
        /// Maps the free-spin unique ID (0) to the name "Free Spins"; any other ID gives an empty
        /// string.
        /// </summary>
        public static string GetBonusStatsName( int iUniqueID )
        {
            switch ( iUniqueID )
            {
                case ENCHANTED_KINGDOM_BONUS_FREE_SPINS:
                    return "Free Spins";
            }

            return string.Empty;
        }

        #region Initialization
        public override void Awake() {

            base.Awake();

        }
        /// <summary>
        /// SetSavedReels runs after InitReelProbs has put the base strips and random positions on
        /// slotReels. UpdateFreeSpinsTriggeredState uses the same order, calling SetSavedReels
        /// before it installs free-spin strips.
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
        /// Stores the revision keyword string that GetLastRevInfo reads, then logs the result at
        /// TRIVIAL debug level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: EnchantedKingdomSlotGame.cs 20592 2013-11-26 20:31:51Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }
        /// <summary>
        /// Sets counts and per-session state that must exist before any asset loads.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            bDreamWorld = false;

            // With 30 lines bet, the total bet is m_iBetPerLine × 30; for example 2 × 30 = 60.
            // That total is the base for the scatter pay, the bet meter and the win-meter
            // thresholds.
            m_iNumberOfPaylines = 30;
            m_iNumberOfPaycharts = 3;
            m_iPaylinesBetCount = 30;
            m_iBetPerLine = CONFIG_defaultBetPerLine;

            m_iNumberOfSmallPaySounds = ENCHANTED_KINGDOM_NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = ENCHANTED_KINGDOM_NUMBER_OF_COUNTER_LOOPS;
            // The pay chart rectangle starts above the top edge (y = -6.5/24 ≈ -0.271) and is
            // taller than one screen height (1.4222223), at x 0.1 with width 0.8.
            paychartDrawRect = new PhantomRect(0.1f, -(6.5f / 24.0f), 0.8f, 1.4222223f);

            bWaitingForPlayerClick = false;

            iWinMeterAnimToPlay = 0;
            iBonusTrigToPlay = 0;
            // Starting the timer here makes the first title rotation happen 20 s after this call.
            fTitleInfoTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Each AddSymbolPay call gives a symbol five pay values in rising order, and the wild gets
        /// all zeros. The crown row is the one SetScatterPayout reads through GetSymbolPayout; it
        /// multiplies the result by the total bet, so a crown value of 5 at a 60 bet gives 300
        /// before multipliers.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            // Only eight symbols receive a rank here, from wild (0) to potion (7); apple, crown
            // and mushroom keep whatever the base InitSymbolPays gave them.
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_WILD ] = 0;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_LOGO ] = 1;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_CASTLE ] = 2;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_TREASURE ] = 3;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_LEOPARD ] = 4;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_SQUIRREL ] = 5;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_KING_FROG ] = 6;
            iSymbolRank[ ENCHANTED_KINGDOM_SYMBOL_POTION ] = 7;

            //APPLE
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_APPLE, 0, 2, 5, 20, 100);

            //CASTLE
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_CASTLE, 0, 5, 40, 200, 800);

            //CROWN
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_CROWN, 0, 2, 5, 20, 500);

            //KING_FROG
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 0, 0, 10, 40, 300);

            //LEOPARD
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 0, 0, 20, 100, 500);

            //LOGO
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_LOGO, 0, 5, 50, 200, 3000);

            //MUSHROOM
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 0, 0, 5, 20, 100);

            //POTION
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_POTION, 0, 0, 5, 25, 200);

            //SQUIRREL
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 0, 0, 10, 40, 300);

            //TREASURE
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_TREASURE, 0, 0, 20, 100, 500);

            //WILD
            AddSymbolPay(ENCHANTED_KINGDOM_SYMBOL_WILD, 0, 0, 0, 0, 0);
        }
        #endregion

        #region Initialize Bundle

        /// <summary>
        /// Calling InitAssetBundles() only creates the iterator; as with any C# iterator method,
        /// its body does not run until InitCoroutineQueue advances it.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue .Add( InitAssetBundles() );
        }

        /// <summary>
        /// Loads every bundle asset over several frames by yielding between steps. The order is:
        /// wait for the bundle, load the sheet textures, build jsonData, load the single textures
        /// and sounds, load the particles, unload the bundle, then end the queued step.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();

            // EnchantedKingdomSlotGameBundleVersion is passed with the bundle name, so bumping
            // that static changes which version is requested.
            bundle.Init("EnchantedKingdom.unity3d", EnchantedKingdomSlotGameBundleVersion);
            // Polls once per frame (yield return null) until the bundle reports it can serve
            // loads; no asset is requested before that.
            while (bundle.ReadyForLoad() == false)
            {
                yield return null;
            }

            // JSON loading:
            // Load the files synchronously one at a time to avoid submitting too many web requests at once,
            // which crashes the Flash plugin under some circumstances.
            string[] jsonFilenameArray = { "EnchantedKingdom0", "EnchantedKingdom1", "EnchantedKingdom_A0", "EnchantedKingdom_A1", "EnchantedKingdom_A2",
                                                "EnchantedKingdom_A3", "EnchantedKingdom_A4", "EnchantedKingdom_A5", "EnchantedKingdom_A6"};

            // textureArray keeps the same order as jsonFilenameArray, so jsonData.Load can pair
            // entry n of one with entry n of the other.
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
            for (int looper = 0; looper < jsonFilenameArray.Length; ++looper)
            {
                textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
                yield return null;  // Don't submit all web requests at once.
            }

            // jsonData is complete here, before InitPhantomTileMaps or InitPhantomTextures can
            // read it by sheet name.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
            yield return null;

            // The base reel plate and the free-spin reel plate are loaded into the base fields
            // that RenderReelPlateLayer draws through reelPlateDrawable and
            // freeSpinReelPlateDrawable; "Basegame_Background" is also stored in
            // texture_BaseBackground.
            reelPlateTexture = bundle.Load<Texture2D>("Basegame_Background");
            freeSpinReelPlateTexture = bundle.Load<Texture2D>("Freegame_Background");

            texture_BaseBackground = bundle.Load<Texture2D>("Basegame_Background");
            // These number textures are the sources for the PhantomFont objects in
            // InitPhantomFonts; the widths passed there (1024, 512 or 256) describe these
            // textures.
            texture_AwardNumbers = bundle.Load<Texture2D>("Award_Numbers");
            texture_FreeGameNumbers = bundle.Load<Texture2D>("FreeGame_Numbers");
            texture_TallyNumbers = bundle.Load<Texture2D>("Fonts_Tally_Numbers");
            texture_WinMeterNumbers = bundle.Load<Texture2D>("Win_Meter_Numbers");
            texture_WinMeterNumbers_6x = bundle.Load<Texture2D>("Win_Meter_Numbers__0.6x");
            texture_WinMeterNumbers_7x = bundle.Load<Texture2D>("Win_Meter_Numbers__0.7x");
            texture_WinMeterNumbers_8x = bundle.Load<Texture2D>("Win_Meter_Numbers__0.8x");
            texture_WinMeterNumbers_9x = bundle.Load<Texture2D>("Win_Meter_Numbers__0.9x");
            texture_FreeGameBackground = bundle.Load<Texture2D>("FreeGame_Background");


            // Each pass fills one index of both trigger arrays; for example i = 2 loads
            // "BTRIGGER3a" and "FS_BTRIGGER3".
            for (int i = 0; i < 5; i++)
            {
                m_pSampleBonusTrigger[i] = new PhantomSample();
                m_pSampleFSBonusTrigger[i] = new PhantomSample();
                m_pSampleBonusTrigger[i].LoadSound(bundle, "BTRIGGER" + (i + 1).ToString() + "a");
                m_pSampleFSBonusTrigger[i].LoadSound(bundle, "FS_BTRIGGER" + (i + 1).ToString());
            }

            m_pSampleButtonDisappear = new PhantomSample();
            m_pSampleBonusTally = new PhantomSample();
            m_pSampleBonusIntro = new PhantomSample();
            m_pSampleBonusEndTrans = new PhantomSample();
            m_pSamplePlackardAppear1 = new PhantomSample();
            m_pSamplePlackardAppear2 = new PhantomSample();
            m_pSampleTopAwardSymbol = new PhantomSample();
            m_pSampleWallsOpen = new PhantomSample();
            m_pSampleWallsClose = new PhantomSample();
            m_pSampleWildSymbol = new PhantomSample();

            EK_BONUS_TUNE2PhantomSample = new PhantomSample();

            m_pSampleButtonDisappear.LoadSound(bundle, "BONUS_BUTTON_DISAPEAR");
            m_pSampleBonusTally.LoadSound(bundle, "BONUS_TALLY2");
            m_pSampleBonusIntro.LoadSound(bundle, "EK_BONUS_INTRO2");
            m_pSampleBonusEndTrans.LoadSound(bundle, "FREETOBASESPIN_TRANS2");
            m_pSamplePlackardAppear1.LoadSound(bundle, "PLACKARD_APPEAR");
            m_pSamplePlackardAppear2.LoadSound(bundle, "PLACKARD_APPEAR2");
            m_pSampleTopAwardSymbol.LoadSound(bundle, "TOPAWARDSYMBOL");
            m_pSampleWallsOpen.LoadSound(bundle, "TRANSITION_SLIDING_WALLS_OPEN2");
            m_pSampleWallsClose.LoadSound(bundle, "TRANSITION_SLIDING_WALLS_CLOSE2");
            m_pSampleWildSymbol.LoadSound(bundle, "WILDSYMBOL");

            EK_BONUS_TUNE2PhantomSample.LoadSound(bundle, "EK_BONUS_TUNE2");

            zBell = new PhantomSample();
            zBell.LoadSound(bundle, "ZBELL_03a2");

            sample_WILDSYMBOL = new PhantomSample();
            sample_WILDSYMBOL.LoadSound(bundle, "WILDSYMBOL");

            sample_reelstop = new PhantomSample(); 
            sample_reelstop.LoadSound(bundle, "reelstop");

            for (int symbolIndex = 0; symbolIndex < ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM; symbolIndex++)
            {
                highestPayoutPhantomSamples = null;
            }

            // Particle effects load from EFX files in the bundle; InitPhantomSprites later wraps
            // them in sprites.
            pAwardParticleSystem = new PhantomParticleSystem();
            pAwardParticleSystem.LoadFromEFXFile(bundle, "Sparkles");

            pTallyParticleSystem = new PhantomParticleSystem();
            pTallyParticleSystem.LoadFromEFXFile(bundle, "TallySparkles");

            // Unload comes after every load above; any asset requested from the bundle after this
            // point would need it loaded again.
            bundle.Unload();
           
            // Reached only after all loads and the unload, so the queue's step ends once every
            // field this coroutine fills is set.
            InitCoroutineQueue. EndInitCoroutine() ;
            
        }


        /// <summary>
        /// Reads m_pCastleGlowTilemap, m_pGameTitleTilemap and m_pTitleInfoTilemap, so it must run
        /// after InitPhantomTileMaps; otherwise the AnimatingTileMaps built here would wrap nulls.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // Every texture is looked up by name in jsonData with a 1280×720 reference size, the
            // same size used for the tilemaps.
            m_pAwardPanelTexture = new PhantomTexture(jsonData, "AwardPanelTexture", 1280, 720);
            m_pBottomPanelTexture = new PhantomTexture(jsonData, "BottomPanelTexture", 1280, 720);
            m_pTallyPanelTexture = new PhantomTexture(jsonData, "TallyPanelTexture", 1280, 720);
            m_pTextCreditsWonTexture = new PhantomTexture(jsonData, "TextCreditsWonTexture", 1280, 720);
            m_pTextFreeSpinsTexture = new PhantomTexture(jsonData, "TextFreeSpinsTexture", 1280, 720);
            m_pTopPanelTexture = new PhantomTexture(jsonData, "TopPanelTexture", 1280, 720); 
            m_pReelsDarkenTexture = new PhantomTexture(jsonData, "ReelsDarkenTexture", 1280, 720);
            m_pSidePanelLTexture = new PhantomTexture(jsonData, "SidePanelLTexture", 1280, 720);
            m_pSidePanelRTexture = new PhantomTexture(jsonData, "SidePanelRTexture", 1280, 720);
            HelpPage1 = new PhantomTexture(jsonData, "HelpPage1", 1280, 720);
            HelpPage2 = new PhantomTexture(jsonData, "HelpPage2", 1280, 720);
            HelpPage3 = new PhantomTexture(jsonData, "HelpPage3", 1280, 720);

            // The three help pages become the paychart pages the base class shows.
            payglass1Drawable = HelpPage1;
            payglass2Drawable = HelpPage2;
            payglass3Drawable = HelpPage3;

            // The glow loops frames 0 to 31 at 16 and is started at the current time, so it runs
            // from the first frame. Its y of 102/1440 equals 51/720.
            m_pCastleGlowAnimTilemap = new AnimatingTileMap(m_pCastleGlowTilemap, 0, 31, 16.0f);
            m_pCastleGlowSprite = new PhantomSprite(m_pCastleGlowAnimTilemap);
            m_pCastleGlowSprite.SetMidPosition((873.0f / 1280.0f), (102.0f / 1440.0f));
            m_pCastleGlowSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            // The title and both info animations are built with false where the glow has none, and
            // the rotation in RenderReelPlateLayer restarts one each time it arrives.
            m_pGameTitleAnimTilemap = new AnimatingTileMap(m_pGameTitleTilemap, 0, 15, 16.0f, false);

            m_pTitleInfoAnimTilemap[0] = new AnimatingTileMap(m_pTitleInfoTilemap, 0, 15, 16.0f, false);
            m_pTitleInfoAnimTilemap[1] = new AnimatingTileMap(m_pTitleInfoTilemap, 18, 33, 16.0f, false);

            m_pTitleBarSprite[0] = new PhantomSprite(m_pGameTitleAnimTilemap);
            m_pTitleBarSprite[1] = new PhantomSprite(m_pTitleInfoAnimTilemap[0]);
            m_pTitleBarSprite[2] = new PhantomSprite(m_pTitleInfoAnimTilemap[1]);

            // Both title positions share x, and only the sign of y differs, so moving a slot
            // between them is a straight vertical slide of 208/1440.
            pTitleInfoPosUp.Init((642.0f / 1280.0f), (-104.0f / 1440.0f));
            pTitleInfoPosDown.Init((642.0f / 1280.0f), (104.0f / 1440.0f));

            // At start the game title sits in view and both info slots wait above, matching
            // m_iCurrentTitleInfoDisplayed = 0.
            m_pTitleBarSprite[0].SetMidPosition(pTitleInfoPosDown);
            m_pTitleBarSprite[1].SetMidPosition(pTitleInfoPosUp);
            m_pTitleBarSprite[2].SetMidPosition(pTitleInfoPosUp);

            m_iCurrentTitleInfoDisplayed = 0;
        }

        /// <summary>
        /// Builds each tilemap by sheet name from jsonData at 1280×720; InitPhantomTextures,
        /// InitAnimatingTileMaps and the OnFocus rebinds all wrap these objects, so this must run
        /// first.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            m_pCastleGlowTilemap = new PhantomTileMap(  jsonData, "Castle_Glow",  1280, 720);
            m_pSymbolCrownAnim = new PhantomTileMap(    jsonData, "Crown",        1280, 720);
            m_pSymbolLandTilemap = new PhantomTileMap(  jsonData, "GenericLandEffect", 1280, 720);
            m_pSymbolLogoAnim = new PhantomTileMap(     jsonData, "Logo",         1280, 720);
            m_pRetriggerTilemap = new PhantomTileMap(   jsonData, "Retrigger",    1280, 720);
            m_pStartBonusTilemap = new PhantomTileMap(  jsonData, "StartBonus",   1280, 720);
            m_pTitleInfoTilemap = new PhantomTileMap(   jsonData, "Title_Info",   1280, 720);
            m_pBonusWinMeterGlowTilemap = new PhantomTileMap(jsonData, "WinMeterGlow", 1280, 720);
            m_pGameTitleTilemap = new PhantomTileMap( jsonData, "Title",        1280, 720);
            m_pCreditsPay3Tilemap = new PhantomTileMap(jsonData, "AllCreditWins3x", 1280, 720);
            m_pSymbolBasicAnim = new PhantomTileMap(    jsonData, "Symbols",      1280, 720);
            // Flames0_ to Flames7_ fill indexes 0 to 7, matching the eight flame sprites placed in
            // InitPhantomSprites.
            m_pBonusFlameTilemap[0] = new PhantomTileMap( jsonData, "Flames0_",   1280, 720);
            m_pBonusFlameTilemap[1] = new PhantomTileMap( jsonData, "Flames1_",   1280, 720);
            m_pBonusFlameTilemap[2] = new PhantomTileMap( jsonData, "Flames2_",   1280, 720);
            m_pBonusFlameTilemap[3] = new PhantomTileMap( jsonData, "Flames3_",   1280, 720);
            m_pBonusFlameTilemap[4] = new PhantomTileMap( jsonData, "Flames4_",   1280, 720);
            m_pBonusFlameTilemap[5] = new PhantomTileMap( jsonData, "Flames5_",   1280, 720);
            m_pBonusFlameTilemap[6] = new PhantomTileMap( jsonData, "Flames6_",   1280, 720);
            m_pBonusFlameTilemap[7] = new PhantomTileMap( jsonData, "Flames7_",   1280, 720);
        }

        /// <summary>
        /// Builds one animating entry per symbol ID plus the feature animations;
        /// RenderSymbolAnimation indexes animatingSymbols by symbol ID, so every ID below 11 needs
        /// an entry.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            // animatingSymbolCount and the array size both come from the symbol count, so they
            // cannot drift apart.
            animatingSymbolCount = ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM;
            
            animatingSymbols = new AnimatingTileMap[ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM];

            // Plain symbols share the "Symbols" tilemap and differ only by tile: apple 0, castle
            // 1, treasure 2, king frog 3, leopard 4, mushroom 5, potion 6, squirrel 7.
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_APPLE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 0, 0, 0, 30.0f);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_CASTLE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 1, 0, 0, 30.0f);
            // Crown and logo each have their own 32-frame sheet (frames 0 to 31 at 16), passed as
            // both tilemap arguments.
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_CROWN] = new AnimatingTileMap(m_pSymbolCrownAnim, m_pSymbolCrownAnim, 0, 0, 31, 16.0f, false, 0.0f, 0, 0);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_KING_FROG] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 3, 0, 0, 30.0f);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_LEOPARD] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 4, 0, 0, 30.0f);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_LOGO] = new AnimatingTileMap(m_pSymbolLogoAnim, m_pSymbolLogoAnim, 0, 0, 31, 16.0f, false, 0.0f, 0, 0);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_MUSHROOM] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 5, 0, 0, 30.0f);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_POTION] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 6, 0, 0, 30.0f);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_SQUIRREL] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 7, 0, 0, 30.0f);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_TREASURE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 2, 0, 0, 30.0f);
            // The wild uses frames 8 to 39 of the shared "Symbols" sheet, starting from tile 8,
            // its still image.
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_WILD] = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim, 8, 8, 39, 16.0f, false, 0.0f, 0, 8);

            // Flames are built with true (looping is the likely reading) so they keep running for
            // the whole free-spin session until TransitionOutOfFreeSpins stops them.
            for (int i = 0; i < 8; i++) m_pBonusFlameAnimTilemap[i] = new AnimatingTileMap(m_pBonusFlameTilemap[i], 0, 31, 16.0f, true);
            // Retrigger plays frames 0 to 23; the trailing arguments follow the AnimatingTileMap
            // constructor and are kept as given.
            m_pRetriggerAnimTilemap = new AnimatingTileMap(m_pRetriggerTilemap, 0, 23, 16.0f, true, 0.0f, 23, 9);
            // Five separate land-effect animations over one sheet let each reel's effect track its
            // own frame.
            for (int i = 0; i < 5; i++) m_pSymbolLandAnimTilemap[i] = new AnimatingTileMap(m_pSymbolLandTilemap, 0, 10, 16.0f, false);
            // The start button animates frames 0 to 15 with extra timing arguments; HandleInput
            // hides it on the accepted click.
            m_pStartBonusAnimTilemap = new AnimatingTileMap(m_pStartBonusTilemap, 0, 15, 16.0f, true, 2000.0f, 15, 9);
            // The glow sheet is split into two 16-frame animations; DoPaylinePayouts picks index 1
            // for wins above ten times the total bet.
            m_pBonusWinMeterGlowAnimTilemap[0] = new AnimatingTileMap(m_pBonusWinMeterGlowTilemap, 0, 15, 16.0f, true);
            m_pBonusWinMeterGlowAnimTilemap[1] = new AnimatingTileMap(m_pBonusWinMeterGlowTilemap, 16, 31, 16.0f, true);
        }

        /// <summary>
        /// Each AddCharacter rectangle is given as fractions of the source texture: x, y, width and
        /// height. Glyphs sit side by side, so each x equals the previous x plus the previous
        /// width, to rounding.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            // For example, award '0' spans 0.1113 × 1024 ≈ 114 px and '1' starts at 0.1113, right
            // where '0' ends.
            m_pAwardNumbersFont = new PhantomFont(texture_AwardNumbers, 1024, 128);
            m_pAwardNumbersFont.AddCharacter('0', new PhantomRect(0.0000f, 0, 0.1113f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('1', new PhantomRect(0.1113f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('2', new PhantomRect(0.1973f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('3', new PhantomRect(0.2832f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('4', new PhantomRect(0.3691f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('5', new PhantomRect(0.4551f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('6', new PhantomRect(0.5410f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('7', new PhantomRect(0.6270f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('8', new PhantomRect(0.7129f, 0, 0.0859f, 0.6953f));
            m_pAwardNumbersFont.AddCharacter('9', new PhantomRect(0.7988f, 0, 0.0850f, 0.6953f));

            // The tally font also maps '$', ',' and '.', so the string from
            // PhantomSlotUtil.GetCreditsString shown in TransitionOutOfFreeSpins can contain them.
            m_pTallyNumbersFont = new PhantomFont(texture_TallyNumbers, 1024, 128);
            m_pTallyNumbersFont.AddCharacter('0', new PhantomRect(0.017578125f, 0, 0.050781250f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('1', new PhantomRect(0.069300000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('2', new PhantomRect(0.123000000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('3', new PhantomRect(0.176800000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('4', new PhantomRect(0.230500000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('5', new PhantomRect(0.284200000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('6', new PhantomRect(0.337900000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('7', new PhantomRect(0.391600000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('8', new PhantomRect(0.445300000f, 0, 0.053700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('9', new PhantomRect(0.498900000f, 0, 0.052700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('$', new PhantomRect(0.556600000f, 0, 0.054700000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter(',', new PhantomRect(0.640600000f, 0, 0.021500000f, 0.906250000f ));
            m_pTallyNumbersFont.AddCharacter('.', new PhantomRect(0.690400000f, 0, 0.021500000f, 0.906250000f ));

            // The win meter digits sit on a 512×64 texture at 0.8125 height, i.e. 52 px.
            m_pWinMeterNumbersFont = new PhantomFont(texture_WinMeterNumbers, 512, 64);
            m_pWinMeterNumbersFont.AddCharacter('0',  new PhantomRect(0.000000000f, 0, 0.085900000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('1',  new PhantomRect(0.085900000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('2',  new PhantomRect(0.152300000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('3',  new PhantomRect(0.218800000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('4',  new PhantomRect(0.285200000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('5',  new PhantomRect(0.351600000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('6',  new PhantomRect(0.418000000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('7',  new PhantomRect(0.484400000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('8',  new PhantomRect(0.550800000f, 0, 0.066400000f, 0.812500000f ));
            m_pWinMeterNumbersFont.AddCharacter('9',  new PhantomRect(0.617200000f, 0, 0.064500000f, 0.812500000f ));

            // The 0.6x texture is 256 px wide, so its fractions are larger than those of the wider
            // textures for similar pixel widths; '0' is 0.1055 × 256 ≈ 27 px.
            m_pWinMeterNumbers6xFont = new PhantomFont(texture_WinMeterNumbers_6x, 256, 64);
            m_pWinMeterNumbers6xFont.AddCharacter('0', new PhantomRect(0.000000000f, 0, 0.105500000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('1', new PhantomRect(0.105500000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('2', new PhantomRect(0.187500000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('3', new PhantomRect(0.269500000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('4', new PhantomRect(0.351600000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('5', new PhantomRect(0.433600000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('6', new PhantomRect(0.515600000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('7', new PhantomRect(0.597700000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('8', new PhantomRect(0.679700000f, 0, 0.082000000f, 0.812500000f ));
            m_pWinMeterNumbers6xFont.AddCharacter('9', new PhantomRect(0.761700000f, 0, 0.078100000f, 0.812500000f ));

            m_pWinMeterNumbers7xFont = new PhantomFont(texture_WinMeterNumbers_7x, 512, 64);
            m_pWinMeterNumbers7xFont.AddCharacter('0', new PhantomRect(0.000000000f, 0, 0.062500000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('1', new PhantomRect(0.062500000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('2', new PhantomRect(0.111300000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('3', new PhantomRect(0.160200000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('4', new PhantomRect(0.209000000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('5', new PhantomRect(0.257800000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('6', new PhantomRect(0.306600000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('7', new PhantomRect(0.355500000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('8', new PhantomRect(0.404300000f, 0, 0.048800000f, 0.812500000f ));
            m_pWinMeterNumbers7xFont.AddCharacter('9', new PhantomRect(0.453100000f, 0, 0.046900000f, 0.812500000f ));

            m_pWinMeterNumbers8xFont = new PhantomFont(texture_WinMeterNumbers_8x, 512, 64);
            m_pWinMeterNumbers8xFont.AddCharacter('0', new PhantomRect(0.000000000f, 0, 0.070300000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('1', new PhantomRect(0.070300000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('2', new PhantomRect(0.125000000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('3', new PhantomRect(0.179700000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('4', new PhantomRect(0.234400000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('5', new PhantomRect(0.289100000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('6', new PhantomRect(0.343800000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('7', new PhantomRect(0.398400000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('8', new PhantomRect(0.453100000f, 0, 0.054700000f, 0.812500000f ));
            m_pWinMeterNumbers8xFont.AddCharacter('9', new PhantomRect(0.507800000f, 0, 0.052700000f, 0.812500000f ));

            m_pWinMeterNumbers9xFont = new PhantomFont(texture_WinMeterNumbers_9x, 512, 64);
            m_pWinMeterNumbers9xFont.AddCharacter('0', new PhantomRect(0.000000000f, 0, 0.078100000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('1', new PhantomRect(0.078100000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('2', new PhantomRect(0.138700000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('3', new PhantomRect(0.199200000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('4', new PhantomRect(0.259800000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('5', new PhantomRect(0.320300000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('6', new PhantomRect(0.380900000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('7', new PhantomRect(0.441400000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('8', new PhantomRect(0.502000000f, 0, 0.060500000f, 0.812500000f ));
            m_pWinMeterNumbers9xFont.AddCharacter('9', new PhantomRect(0.562500000f, 0, 0.058600000f, 0.812500000f ));
        }

        /// <summary>
        /// Needs the particle systems from InitAssetBundles and the animating tilemaps and textures
        /// from the earlier Init steps; every sprite wraps one of those objects.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Both particle sprites use the same centre as the award and tally numbers, 0.5 across
            // and 319/720 down, so the effects appear on the number.
            pAwardParticles = new PhantomSprite(pAwardParticleSystem);
            pTallyParticles = new PhantomSprite(pTallyParticleSystem);

            pAwardParticles.SetMidPosition(0.5f, (319.0f / 720.0f) );
            pTallyParticles.SetMidPosition(0.5f, (319.0f / 720.0f) );

            // Flames 0 to 3 run down the left and 4 to 7 mirror them on the right about x 640:
            // 273.5 + 1006.5 = 1280, for example.
            for (int i = 0; i < 8; i++) m_pBonusFlameSprite[i] = new PhantomSprite(m_pBonusFlameAnimTilemap[i]);
            m_pBonusFlameSprite[0].SetMidPosition((273.5f / 1280.0f), (74.0f / 1440.0f));
            m_pBonusFlameSprite[1].SetMidPosition((363.5f / 1280.0f), (110.0f / 1440.0f));
            m_pBonusFlameSprite[2].SetMidPosition((423.5f / 1280.0f), (154.0f / 1440.0f));
            m_pBonusFlameSprite[3].SetMidPosition((463.0f / 1280.0f), (195.0f / 1440.0f));
            m_pBonusFlameSprite[4].SetMidPosition((1006.5f / 1280.0f), (72.0f / 1440.0f));
            m_pBonusFlameSprite[5].SetMidPosition((916.5f / 1280.0f), (108.0f / 1440.0f));
            m_pBonusFlameSprite[6].SetMidPosition((856.5f / 1280.0f), (154.0f / 1440.0f));
            m_pBonusFlameSprite[7].SetMidPosition((817.5f / 1280.0f), (195.0f / 1440.0f));

            // Retrigger starts hidden and is shown only by AddPrePayBonusRoundsToQueue during free
            // spins.
            m_pRetriggerSprite = new PhantomSprite(m_pRetriggerAnimTilemap);
            m_pRetriggerSprite.SetFadeLevel(0.0f);
            m_pRetriggerSprite.SetMidPosition( 0.5f, (108.0f / 1440.0f) );

            // Land sprites start hidden; PlaySymbolLandingSound shows one and
            // RenderSymbolOverlayLayer hides it again when it finishes.
            for (int i = 0; i < 5; i++)
            {
                m_pSymbolLandSprite[i] = new PhantomSprite(m_pSymbolLandAnimTilemap[i]);
                m_pSymbolLandSprite[i].SetFadeLevel(0.0f);
            }

            // Starts on tile 0 and hidden; InitFreeSpinsTriggered fades it in and DoPaylinePayouts
            // animates it.
            m_pCreditsPay3Sprite = new PhantomSprite(m_pCreditsPay3Tilemap);
            m_pCreditsPay3Sprite.SetCurrentTile(0);
            m_pCreditsPay3Sprite.SetFadeLevel(0.0f);
            m_pCreditsPay3Sprite.SetMidPosition( (370.0f/1280.0f), (78.0f / 1440.0f) );

            // Award and tally panels are placed and scaled only when a transition starts, in
            // InitFreeSpinsTriggered or TransitionOutOfFreeSpins.
            m_pAwardPanelSprite = new PhantomSprite(m_pAwardPanelTexture);
            m_pAwardPanelSprite.SetFadeLevel(0.0f);
            m_pTallyPanelSprite = new PhantomSprite(m_pTallyPanelTexture);
            m_pTallyPanelSprite.SetFadeLevel(0.0f);

            // The top panel rests above the screen at y -192/1440 and closes to 244/1440, 436/1440
            // lower.
            m_pTopPanelSprite = new PhantomSprite(m_pTopPanelTexture);
            m_pTopPanelSprite.SetFadeLevel(0.0f);
            pTopPanelPos[0].Init(0.5f, -(192.0f / 1440.0f));
            pTopPanelPos[1].Init(0.5f, (244.0f / 1440.0f));
            m_pTopPanelSprite.SetMidPosition(pTopPanelPos[0]);

            // The bottom panel rests just below the bottom at 1444/1440 and closes to 1008/1440.
            m_pBottomPanelSprite = new PhantomSprite(m_pBottomPanelTexture);
            m_pBottomPanelSprite.SetFadeLevel(0.0f);
            pBottomPanelPos[0].Init(0.5f, (1444.0f / 1440.0f));
            pBottomPanelPos[1].Init(0.5f, (1008.0f / 1440.0f));
            m_pBottomPanelSprite.SetMidPosition(pBottomPanelPos[0]);

            // Each side wall moves 192/1280 inward: left from 144 to 336, right from 1136 to 944.
            m_pSidePanelLSprite = new PhantomSprite(m_pSidePanelLTexture);
            m_pSidePanelLSprite.SetFadeLevel(0.0f);
            m_pSidePanelRSprite = new PhantomSprite(m_pSidePanelRTexture);
            m_pSidePanelRSprite.SetFadeLevel(0.0f);
            pSidePanelLPos[0].Init( (144.0f / 1280), (626.0f / 1440.0f));
            pSidePanelLPos[1].Init( (336.0f / 1280), (626.0f / 1440.0f));
            pSidePanelRPos[0].Init( (1136.0f / 1280), (626.0f / 1440.0f));
            pSidePanelRPos[1].Init( (944.0f / 1280), (626.0f / 1440.0f));
            m_pSidePanelLSprite.SetMidPosition(pSidePanelLPos[0]);
            m_pSidePanelRSprite.SetMidPosition(pSidePanelRPos[0]);

            m_pTextFreeSpinsSprite = new PhantomSprite(m_pTextFreeSpinsTexture);
            m_pTextFreeSpinsSprite.SetFadeLevel(0.0f);
            m_pTextCreditsWonSprite = new PhantomSprite(m_pTextCreditsWonTexture);
            m_pTextCreditsWonSprite.SetFadeLevel(0.0f);

            // The darkening sheet sits over the reel window and stays hidden until the intro fades
            // it in; HandleInput hides it again on the start click.
            m_pReelsDarkenSprite = new PhantomSprite(m_pReelsDarkenTexture);
            m_pReelsDarkenSprite.SetFadeLevel(0.0f);
            m_pReelsDarkenSprite.SetMidPosition( 0.5f, (653.0f / 1440.0f));

            // The start button sits at 382/720 down and is hidden until the intro fades it in.
            m_pStartBonusSprite = new PhantomSprite(m_pStartBonusAnimTilemap);
            m_pStartBonusSprite.SetFadeLevel(0.0f);
            m_pStartBonusSprite.SetMidPosition(0.5f, (382.0f / 720.0f));

            // Number sprites start with empty text; InitFreeSpinsTriggered sets "20" and
            // TransitionOutOfFreeSpins sets the credits string.
            m_pAwardNumbersSprite = new PhantomSprite(string.Empty, m_pAwardNumbersFont);
            m_pAwardNumbersSprite.SetFadeLevel(0.0f);
            m_pAwardNumbersSprite.SetMidPosition(0.5f, (319.0f / 720.0f));

            m_pTallyNumbersSprite = new PhantomSprite(string.Empty, m_pTallyNumbersFont);
            m_pTallyNumbersSprite.SetFadeLevel(0.0f);
            m_pTallyNumbersSprite.SetMidPosition(0.5f, (319.0f / 720.0f));

            // Both glows share one position, so whichever iWinMeterAnimToPlay selects appears on
            // the same meter.
            m_pBonusWinMeterGlowSprite[0] = new PhantomSprite(m_pBonusWinMeterGlowAnimTilemap[0]);
            m_pBonusWinMeterGlowSprite[1] = new PhantomSprite(m_pBonusWinMeterGlowAnimTilemap[1]);
            m_pBonusWinMeterGlowSprite[0].SetFadeLevel(0.0f);
            m_pBonusWinMeterGlowSprite[1].SetFadeLevel(0.0f);
            m_pBonusWinMeterGlowSprite[0].SetMidPosition((943.5f / 1280.0f), (571.0f / 720.0f));
            m_pBonusWinMeterGlowSprite[1].SetMidPosition((943.5f / 1280.0f), (571.0f / 720.0f));
        }

        /// <summary>
        /// Builds the free-spin remaining count text in the dashboard credits font, centred on its
        /// anchor.
        /// </summary>
        public override void InitPhantomTexts() {
           
            base.InitPhantomTexts();

            remainingFreeSpinsText = new PhantomText(torvovanDashboardCreditsFont);
            remainingFreeSpinsText.SetCenterAligned();
            remainingFreeSpinsText.SetMiddleAligned();

            // Anchored at 569/1280 across and 1145/1440 down, which RenderCreditAndBetInformation
            // draws only during free spins.
            remainingFreeSpinsText.SetAnchorPosition(new PhantomPoint((569.0f / 1280.0f), (1145.0f / 1440.0f)));

        }

        #endregion

        /// <summary>
        /// Returns the loaded sample itself rather than a file name.
        /// </summary>
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return EK_BONUS_TUNE2PhantomSample;
        }

        /// <summary>
        /// Overrides with an empty body and does not call base.
        /// </summary>
        public override void DeleteSounds()
        {
        }


        #region Slot Logic

        public override void UpdateGame()
        {
            base.UpdateGame();
        }

        public override void Draw()
        {
            base.Draw();
        }

        /// <summary>
        /// Installs the base-game strips on the five reels and starts each reel at a random stop.
        /// UpdateTransitionOutOfFreeSpinMode calls it again to swap back from the free-spin strips.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();

            // Strip lengths are 46, 48, 58, 83 and 158 for reels one to five. How often a symbol
            // appears on a strip sets its chance of landing, since every stop is equally likely at
            // the start.
            int[] reelStrip1 =
            {
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_CROWN,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_WILD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD
            };
            int[] reelStrip2 =
            {
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_WILD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CROWN,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD
            };
            int[] reelStrip3 =
            {
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_WILD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CROWN,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE
            };
            int[] reelStrip4 =
            {
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_CROWN,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_WILD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE
            };
            int[] reelStrip5 =
            {
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_WILD,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CROWN,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_POTION,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_LOGO,
                ENCHANTED_KINGDOM_SYMBOL_TREASURE,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD,
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG,
                ENCHANTED_KINGDOM_SYMBOL_CASTLE,
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL,
                ENCHANTED_KINGDOM_SYMBOL_APPLE,
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD
            };


            // UnityEngine.Random.Range with int arguments excludes the upper bound, so reel one
            // starts at 0 to 45 for its 46 entries.
            slotReels[0].InitReelStrip(reelStrip1, reelStrip1.Length);
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, reelStrip1.Length));
            slotReels[1].InitReelStrip(reelStrip2, reelStrip2.Length);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, reelStrip2.Length));
            slotReels[2].InitReelStrip(reelStrip3, reelStrip3.Length);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, reelStrip3.Length));
            slotReels[3].InitReelStrip(reelStrip4, reelStrip4.Length);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, reelStrip4.Length));
            slotReels[4].InitReelStrip(reelStrip5, reelStrip5.Length);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, reelStrip5.Length));
        }

        /// <summary>
        /// The wild is ID 10; both this and GetLastSymbol return it because it is also the highest
        /// symbol ID.
        /// </summary>
        public override int GetWildSymbol()
        {
            return ENCHANTED_KINGDOM_SYMBOL_WILD;
        }

        public override int GetLastSymbol()
        {
            return ENCHANTED_KINGDOM_SYMBOL_WILD;
        }

        /// <summary>
        /// Returns 11, the number of symbol IDs.
        /// </summary>
        public override int GetSymbolCount()
        {
            return ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM;
        }

        /// <summary>
        /// Returns the loaded "WILDSYMBOL" sample used for winning wild lines.
        /// </summary>
        public override PhantomSample GetWinningWildSoundFilename()
        {
            return sample_WILDSYMBOL;
        }

        /// <summary>
        /// Chooses a sound for the line at m_iCurrentWinningLineIndex and sets
        /// m_bNeedToPlayWinningWildSound as a side effect. Returns null during free spins, for
        /// small wins when a small-pay sound exists, or when no symbol with a sample is chosen.
        /// </summary>
        public override PhantomSample GetWinningSymbolSoundFilename()
        {
            int symbol = 0;
            long maxCreditsWon = -1;
            PhantomSample soundToReturn = null;

            // A symbol can be picked only if its entry in this table holds a sample; the credit
            // comparisons below test that before choosing.
            PhantomSample[] symbolPhantomSamples = new PhantomSample[ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM];
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_APPLE] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_CASTLE] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_CROWN] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_KING_FROG] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_LEOPARD] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_LOGO] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_MUSHROOM] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_POTION] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_SQUIRREL] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_TREASURE] = null;
            symbolPhantomSamples[ENCHANTED_KINGDOM_SYMBOL_WILD] = null;

            // Free spins never return a symbol sound and leave the wild flag as it was.
            if (m_bDoingFreeSpins) { return null; }

            // Small wins return null before the flag is touched. For example, with
            // m_iMaxBetPerLine of 5 the limit is 30 × 5 = 150 credits.
            if (GetTotalWinAmount() <= m_iNumberOfPaylines * m_iMaxBetPerLine && GetSmallPaySFXFilename() != null)
            {
                return null;
            }

            // Find the symbol corresponding to the currentWinningLine on the payline
            if (currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.PAYLINE)
            {
                // Takes the first symbol ID, in numeric order, that the line reports as winning,
                // then stops looking.
                for (int symbolIndex = 0; symbolIndex < ENCHANTED_KINGDOM_SYMBOL_MAX_SYMBOL_ENUM; symbolIndex++)
                {
                    if (currentWinningLines[m_iCurrentWinningLineIndex].IsWinningSymbolType(symbolIndex))
                    {
                        // If this symbol has a higher win amount, we choose this sound
                        if (currentWinningLines[m_iCurrentWinningLineIndex].creditsWon > maxCreditsWon && symbolPhantomSamples[symbolIndex] != null)
                        {
                            maxCreditsWon = currentWinningLines[m_iCurrentWinningLineIndex].creditsWon;
                            symbol = symbolIndex;
                        }
                        break;
                    }
                }
            }
            else if (currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS
                && currentWinningLines[m_iCurrentWinningLineIndex].IsWinningSymbolType(GetScatterSymbol()))
            {
                // Scatter lines are recognised by the SPECIFIC_SYMBOLS type together with the
                // crown among their winning symbols.
                if (currentWinningLines[m_iCurrentWinningLineIndex].creditsWon > maxCreditsWon && symbolPhantomSamples[GetScatterSymbol()] != null)
                {
                    maxCreditsWon = currentWinningLines[m_iCurrentWinningLineIndex].creditsWon;
                    symbol = GetScatterSymbol();
                }
            }

            // Check if this is a "full" payline loaded with wilds
            if (currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.PAYLINE
                && GetNumberOfSymbolsOnPayline(symbol, currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, false) < currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount)
            {
                // Fewer copies of the chosen symbol on the payline than the winning count means
                // wilds made up the rest. For example, 3 castles on a 4-symbol win sets the flag.
                m_bNeedToPlayWinningWildSound = true;
            }
            else
            {
                m_bNeedToPlayWinningWildSound = false;
            }

            // Set the soundToReturn if we found any sounds for the payline.
            if (maxCreditsWon > 0)
            {
                // A line won by wilds alone should not also play the wild sound on top of its own.
                if (symbol == GetWildSymbol())
                {
                    m_bNeedToPlayWinningWildSound = false;
                }
                soundToReturn = symbolPhantomSamples[symbol];
            }

            return soundToReturn;
        }

        /// <summary>
        /// The crown is both the scatter and the bonus symbol, so the same crowns pay through
        /// SetScatterPayout and count toward free spins.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return ENCHANTED_KINGDOM_SYMBOL_CROWN;
        }

        /// <summary>
        /// Pays crowns anywhere on the board, with wilds counted as crowns. It adds one
        /// SPECIFIC_SYMBOLS winning line listing every crown and wild position, and only does so
        /// when the pay is above zero.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo scatterPayoutInfo = new WinningLineInfo();

            // For example, 2 crowns and 1 wild give a count of 3.
            int boardCount = GetTotalNumberOfSymbolsOnReels( GetScatterSymbol());
            boardCount += GetTotalNumberOfSymbolsOnReels( GetWildSymbol());

            // The count is capped at 5 for the pay lookup, because crowns and wilds on the board
            // can exceed five. The lower clamp matters only if a count helper returns a negative.
            if (boardCount > 5)
            { boardCount = 5; }
            if (boardCount < 0)
            { boardCount = 0; }

            // Pay value × bet per line × lines bet: a value of 5 at 2 × 30 gives 300.
            long payout = GetSymbolPayout( GetScatterSymbol(), boardCount ) *
                        (m_iBetPerLine * m_iPaylinesBetCount);

            if (payout > 0)
            {
                scatterPayoutInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                scatterPayoutInfo.paylineIndex = -1;
                scatterPayoutInfo.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor( m_eSlotType );

                // GetMultiplierForPayout is 3 in free spins and 1 otherwise, so the 300 above
                // becomes 900 in free spins with a power multiplier of 1.
                if (m_bDoingFreeSpins)
                {
                    scatterPayoutInfo.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;
                }
                else
                {
                    scatterPayoutInfo.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;
                }

                // The line records the capped count, not the raw board count.
                scatterPayoutInfo.winningSymbolCount = boardCount;
                scatterPayoutInfo.ClearWinningSymbols();

                // Both crown and wild are listed as winning symbols, matching the count above.
                scatterPayoutInfo.AddWinningSymbol( GetScatterSymbol() );
                scatterPayoutInfo.AddWinningSymbol( GetWildSymbol() );

                // Rows run from 1 to the row count inclusive, the same 1-based indexing used in
                // AddPrePayBonusRoundsToQueue.
                for (int iReel = 0; iReel < m_iNumberOfReels; iReel++)
                {
                    for (int iRow = 1; iRow <= SlotUtilityFunctions.GetSlotRowCount( m_eSlotType ); iRow++)
                    {
                        if (GetSymbolImageIndex(iReel, iRow) == GetScatterSymbol() || GetSymbolImageIndex(iReel, iRow) == GetWildSymbol())
                        {
                            scatterPayoutInfo.AddSymbolOfInterest(iReel, iRow);
                        }
                    }
                }

                // The text shows the credits already multiplied, and
                // RenderDashboardInformationText prints it while this line is current.
                scatterPayoutInfo.text = "Scatter Paid:" + scatterPayoutInfo.creditsWon;

                //Dispatch Pay Events
                SlotEventDispatcher.Broadcast( new SlotEventScatterPay( boardCount, m_bDoingFreeSpins, scatterPayoutInfo.creditsWon ));
                // The event is broadcast before the line is added, with the same board count and
                // credits.
                AddWinningLine(scatterPayoutInfo);
            }
        }

        public override int GetBonusSymbol()
        {
            return ENCHANTED_KINGDOM_SYMBOL_CROWN;
        }

        /// <summary>
        /// -1 lies outside the symbol ID range 0 to 10, so it never equals a symbol ID.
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
        /// Picks the winning line with the most credits among lines whose winning symbol passes
        /// SymbolHasSound.
        /// </summary>
        public override void PlayWinningSymbolSound()
        {
            int iMax = 0;
            int iMaxIndex = -1;
            long lMaxAmount = 0;

            // Default sound
            iMax = 0;
            for( int j = 0; j < currentWinningLines.Size(); j++)
            {
                // The strict comparison keeps the earlier line on a tie, and a line worth 0
                // credits is never picked since lMaxAmount starts at 0.
                if (currentWinningLines[j].creditsWon > lMaxAmount && SymbolHasSound(currentWinningLines[j].GetWinningSymbol()))
                {
                    lMaxAmount = currentWinningLines[j].creditsWon;
                    iMaxIndex = j;
                }
            }

            if( iMaxIndex >= 0 && iMaxIndex < currentWinningLines.Size())
            {
                WinningLineInfo lineInfo = currentWinningLines[iMaxIndex];

                switch (lineInfo.GetWinningSymbol())
                {
                    case ENCHANTED_KINGDOM_SYMBOL_APPLE:
                        break;
                    case ENCHANTED_KINGDOM_SYMBOL_CASTLE:
                        break;
                    case ENCHANTED_KINGDOM_SYMBOL_CROWN:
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

        /// <summary>
        /// Returns false for every symbol; PlayWinningSymbolSound uses it to filter candidate
        /// lines.
        /// </summary>
        public override bool SymbolHasSound( int symbol )
        {
            return false;
        }

        /// <summary>
        /// Called as a reel lands. It may show the land effect at the crown or wild, play the next
        /// trigger sound in sequence and ring the bell after the fifth reel.
        /// </summary>
        public override void PlaySymbolLandingSound(int reel, int row)
        {
            bool playTrigger = false;
            // This test uses the three-argument GetNumberOfSymbolsOnReel with the bonus symbol;
            // the positioning checks below call the two-argument form for crown and wild
            // separately.
            if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), true) > 0)
            {
                playTrigger = true;
                // The fourth reel sounds only after one earlier trigger reel, and the fifth only
                // after two. A sound plays only while three trigger reels are still possible, e.g.
                // with none on reels 1 to 3, reel 4 stays silent.
                if (reel == (int)ReelID.REEL_4 && iBonusTrigToPlay == 0)
                {
                    playTrigger = false;
                }
                if (reel == (int)ReelID.REEL_5 && iBonusTrigToPlay <= 1)
                {
                    playTrigger = false;
                }
            }

            if (playTrigger)
            {
                // The crown effect is placed at the crown's row on this reel and started now.
                if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0)
                {
                    // set up symbol's animation
                    m_pSymbolLandSprite[reel].SetMidPosition(
                        SlotUtilityFunctions.GetSymbolMidPosition(reel,
                        GetSymbolRowOnReel(reel, GetBonusSymbol()),
                        m_eSlotType));
                    m_pSymbolLandSprite[reel].SetFadeLevel(1.0f);
                    m_pSymbolLandSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
                // Both checks drive the same per-reel sprite, so with crown and wild on one reel
                // the effect ends up at the wild's row.
                if (GetNumberOfSymbolsOnReel(reel, GetWildSymbol()) > 0)
                {
                    // set up symbol's animation
                    m_pSymbolLandSprite[reel].SetMidPosition(
                        SlotUtilityFunctions.GetSymbolMidPosition(reel,
                        GetSymbolRowOnReel(reel, GetWildSymbol()),
                        m_eSlotType));
                    m_pSymbolLandSprite[reel].SetFadeLevel(1.0f);
                    m_pSymbolLandSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }

                // The count picks the step: the first trigger reel plays index 0 ("BTRIGGER1a" or
                // "FS_BTRIGGER1"), the second index 1, and so on.
                if (!m_bDoingFreeSpins)
                {
                    m_pSampleBonusTrigger[iBonusTrigToPlay].Play();
                }

                else
                {
                    m_pSampleFSBonusTrigger[iBonusTrigToPlay].Play();
                }

                // HandleReelLandedEvent and GetNorvaTixDuration read this count, so it must change
                // here, as each reel lands.
                iBonusTrigToPlay++;
            }
            // The bell rings only after the last reel, and only when at least three reels played a
            // trigger sound this spin.
            if (reel == (int)ReelID.REEL_5 && iBonusTrigToPlay >= 3)
            {
                zBell.Play();
            }
        }

        /// <summary>
        /// No separate bonus round starts; the only bonus queued in this class is the FREE_SPINS
        /// task from AddPrePayBonusRoundsToQueue.
        /// </summary>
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
        /// Clears per-spin state before each spin; during free spins it also stops and hides the
        /// win highlights and the retrigger banner left over from the previous spin.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Zeroing here keeps trigger counts, anticipation and longer stops from carrying into
            // the next spin.
            iBonusTrigToPlay = 0;

            // The win meter glows are stopped only if their animation is running, then hidden
            // either way.
            if( m_bDoingFreeSpins )
            {
                m_pCreditsPay3Sprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                if (m_pBonusWinMeterGlowAnimTilemap[0].IsAnimating()) { m_pBonusWinMeterGlowSprite[0].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()); }
                if (m_pBonusWinMeterGlowAnimTilemap[1].IsAnimating()) { m_pBonusWinMeterGlowSprite[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS()); }
                m_pBonusWinMeterGlowSprite[0].SetFadeLevel(0.0f);
                m_pBonusWinMeterGlowSprite[1].SetFadeLevel(0.0f);
                m_pRetriggerSprite.SetFadeLevel(0.0f);
                m_pRetriggerSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

            }
        }

        /// <summary>
        /// Three or more crowns plus wilds on the board either queue a 20-spin free-spin award
        /// (base game) or add 20 spins and show the retrigger banner (during free spins).
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
        {
            // Both symbols count together: 1 crown and 2 wilds reach the threshold of 3.
            if ((GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) + GetTotalNumberOfSymbolsOnReels(GetWildSymbol())) >= 3)
            {
                if (!m_bDoingFreeSpins)
                {
                    // Exactly five crowns plus wilds also broadcasts the SLOT_SPECIAL_6_OF_KIND
                    // event; six or more do not.
                    if ((GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) + GetTotalNumberOfSymbolsOnReels(GetWildSymbol())) == 5)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SlotEvents.SLOT_SPECIAL_6_OF_KIND));
                    }

                    // Saved before the award is queued so later steps can read the triggering
                    // count.
                    numTriggerSymbols = GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) + GetTotalNumberOfSymbolsOnReels(GetWildSymbol());

                    BonusInformation bonusInfo = new BonusInformation();

                    bonusInfo.bNeedsToShowPaylineInfo = true;

                    // The trigger is shown for 2000 ms and its transition lasts 2000 ms, shortened
                    // to 10 ms each with insta-spins.
                    bonusInfo.fTimeToShowTriggered = 2000;
                    bonusInfo.fTimeToTransitionOutOf = 2000;

                    if (bInstaSpinsEnabled)
                    {
                        bonusInfo.fTimeToShowTriggered = 10f;
                        bonusInfo.fTimeToTransitionOutOf = 10f;
                    }

                    bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
                    // This ID must match ENCHANTED_KINGDOM_BONUS_FREE_SPINS checks in
                    // GetBonusStatsName and HandleInput.
                    bonusInfo.iUniqueID = ENCHANTED_KINGDOM_BONUS_FREE_SPINS;
                    // The intro displays "20" from a literal in InitFreeSpinsTriggered, so
                    // changing this count needs that text changed too.
                    bonusInfo.iFreeSpinCount = 20; 
                    
                    bonusInfo.m_bUsePayoutTaskQueue = true;

                    // The line uses the bonus paybox colour and lists crown and wild as winning
                    // symbols.
                    bonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    bonusInfo.line.AddWinningSymbol(GetBonusSymbol());
                    bonusInfo.line.AddWinningSymbol(GetWildSymbol());
                    bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

                    // Every crown and wild position, rows 1 to the row count, is marked so the
                    // payline display highlights them.
                    for (int iReel = 0; iReel < 5; iReel++)
                    {
                        for (int iRow = 1; iRow < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; iRow++)
                        {
                            if (
                               GetSymbolImageIndex(iReel, iRow) == GetBonusSymbol()
                               || GetSymbolImageIndex(iReel, iRow) == GetWildSymbol()
                               )
                            {
                                bonusInfo.line.AddSymbolOfInterest(iReel, iRow);
                            }
                        }
                    }

                    AddBonusToQueue(bonusInfo, pQueue);
                }
                else
                {
                    // A retrigger adds 20 spins to the running session instead of queueing a new
                    // award.
                    AdjustNumberOfFreeSpins(20, true);
                    m_pRetriggerSprite.SetFadeLevel(1.0f);
                    m_pRetriggerSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
            }
        }

        /// <summary>
        /// Starts the free-spin intro. With insta-spins it only clears the wait flag; otherwise it
        /// queues a timed sequence starting 2000 ms from now that ends with the start button.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            // SetFreeSpinWinOffset runs on both paths before any display.
            SetFreeSpinWinOffset();

            // With insta-spins nothing is queued and bWaitingForPlayerClick is false, so
            // UpdateFreeSpinsTriggeredState can leave the triggered state on its first call.
            if (bInstaSpinsEnabled)
            {
                bWaitingForPlayerClick = false;
            }
            else
            {
                // All times below are offsets from this start, 2000 ms after now.
                float fStartTime = PhantomUtil.PhantomGetTimeMS() + 2000.0f;

                // The flames start with the intro but are drawn only once m_bDoingFreeSpins is
                // true, by RenderReelPlateLayer.
                for (int i = 0; i < 8; i++) m_pBonusFlameSprite[i].QueueStartAnimation(fStartTime);

                // The panel is set to 0.35 scale and 0.3 fade now, then grows to 1.09 over 333.3
                // ms and settles to 1.0 by about 433 ms, fading to full over 433.3 ms.
                m_pAwardPanelSprite.SetMidPosition(0.5f, (317.0f / 720.0f));
                m_pAwardPanelSprite.SetFadeLevel(0.3f);
                m_pAwardPanelSprite.SetScale(0.35f);
                m_pAwardPanelSprite.QueuePlaySound(fStartTime, m_pSamplePlackardAppear1);
                // Scale steps are queued back to back: the second starts at start + 333.3 ms,
                // where the first ends.
                m_pAwardPanelSprite.QueueScale(fStartTime         , 0.35f, 1.09f, 333.3f );
                m_pAwardPanelSprite.QueueScale(fStartTime + 333.3f, 1.09f, 1.0f, 99.9f);
                m_pAwardPanelSprite.QueueFade( fStartTime, 1.0f, 433.3f );
                // At start + 3366.6 ms the panel slides to y -104/720 over 1266.6 ms, ending near
                // 4633 ms, and fades out over 100 ms from 4666.6 ms.
                m_pAwardPanelSprite.QueueMove(fStartTime + 3366.6f, new PhantomPoint(0.5f, ( -104.0f / 720.0f)), 1266.6f);
                m_pAwardPanelSprite.QueueFade(fStartTime + 4666.6f, 1.0f, 0.0f, 100.0f);


                // Full fade is set now, but the panel stays unseen while at its resting spot
                // outside the clip. It slides in from 1166.6 ms over 799.9 ms and back out from
                // 3366.6 ms over 666.6 ms.
                m_pTopPanelSprite.SetFadeLevel(1.0f);
                m_pTopPanelSprite.QueueMove( fStartTime + 1166.6f, pTopPanelPos[0], pTopPanelPos[1], 799.9f );
                m_pTopPanelSprite.QueueMove( fStartTime + 3366.6f, pTopPanelPos[1], pTopPanelPos[0], 666.6f );
                m_pTopPanelSprite.QueueFade( fStartTime + 4066.6f, 1.0f, 0.0f, 100.0f );

                m_pBottomPanelSprite.SetFadeLevel(1.0f);
                m_pBottomPanelSprite.QueueMove( fStartTime + 1166.6f, pBottomPanelPos[0], pBottomPanelPos[1], 799.9f );
                m_pBottomPanelSprite.QueueMove( fStartTime + 3366.6f, pBottomPanelPos[1], pBottomPanelPos[0], 666.6f );
                m_pBottomPanelSprite.QueueFade( fStartTime + 4066.6f, 1.0f, 0.0f, 100.0f );

                // Side walls close from 566.6 ms (closed by about 1133 ms) and reopen from 2633.3
                // ms (open by about 3200 ms). Only the left sprite carries the close and open
                // sounds, so each plays once.
                m_pSidePanelLSprite.SetFadeLevel(1.0f);
                m_pSidePanelLSprite.QueueMove( fStartTime + 566.6f, pSidePanelLPos[0], pSidePanelLPos[1], 566.6f );
                m_pSidePanelLSprite.QueueMove( fStartTime + 2633.3f, pSidePanelLPos[1], pSidePanelLPos[0], 566.6f );
                m_pSidePanelLSprite.QueueFade( fStartTime + 3233.3f, 1.0f, 0.0f, 100.0f );
                m_pSidePanelLSprite.QueuePlaySound( fStartTime + 566.6f, m_pSampleWallsClose);
                m_pSidePanelLSprite.QueuePlaySound( fStartTime + 2633.3f, m_pSampleWallsOpen);
                m_pSidePanelRSprite.SetFadeLevel(1.0f);
                m_pSidePanelRSprite.QueueMove( fStartTime + 566.6f, pSidePanelRPos[0], pSidePanelRPos[1], 566.6f );
                m_pSidePanelRSprite.QueueMove( fStartTime + 2633.3f, pSidePanelRPos[1], pSidePanelRPos[0], 566.6f );
                m_pSidePanelRSprite.QueueFade( fStartTime + 3233.3f, 1.0f, 0.0f, 100.0f );

                // The "free spins" text pops in at 566.6 ms over 33.3 ms, slides up from 3366.6 ms
                // and fades out at 4166.6 ms.
                m_pTextFreeSpinsSprite.SetMidPosition((642.0f/1280.0f), (247.0f/720.0f));
                m_pTextFreeSpinsSprite.SetFadeLevel(0.0f);
                m_pTextFreeSpinsSprite.QueueFade( fStartTime + 566.6f, 0.0f, 1.0f, 33.3f);
                m_pTextFreeSpinsSprite.QueueMove( fStartTime + 3366.6f, new PhantomPoint((642.0f/1280.0f), ( -16.0f/720.0f)), 766.6f);
                m_pTextFreeSpinsSprite.QueueFade( fStartTime + 4166.6f, 1.0f, 0.0f, 100.0f);

                pAwardParticles.QueueStartAnimation(fStartTime + 566.6f);

                // Reel darkening and the credits-pay banner fade in at 1999.9 ms, while the top
                // and bottom panels are closed.
                m_pReelsDarkenSprite.SetFadeLevel(0.0f);
                m_pReelsDarkenSprite.QueueFade(fStartTime + 1999.9f, 0.0f, 1.0f, 33.3f);
                m_pCreditsPay3Sprite.SetFadeLevel(0.0f);
                m_pCreditsPay3Sprite.QueueFade(fStartTime + 1999.9f, 0.0f, 1.0f, 33.3f);

                // The button is reset to frame 0 and hidden, fades in at 4133.3 ms and animates at
                // 4166.6 ms. It is fully visible, and clickable, about 6166 ms after this call.
                m_pStartBonusSprite.SetFadeLevel(0.0f);
                m_pStartBonusAnimTilemap.SetCurrentFrame(0);
                m_pStartBonusSprite.QueueFade(fStartTime + 4133.3f, 0.0f, 1.0f, 33.3f);
                m_pStartBonusSprite.QueueStartAnimation(fStartTime + 4166.6f);

                m_pAwardNumbersSprite.SetFadeLevel(0.0f);
                // Literal spin count, kept in step with iFreeSpinCount in
                // AddPrePayBonusRoundsToQueue.
                m_pAwardNumbersSprite.SetText("20");
                m_pAwardNumbersSprite.QueueFade(fStartTime + 566.6f, 0.0f, 1.0f, 33.3f);
                m_pAwardNumbersSprite.QueueFade(fStartTime + 3366.6f, 1.0f, 0.0f, 33.3f);

                // Set last; it holds the game in the triggered state until HandleInput accepts a
                // click on the fully faded-in button.
                bWaitingForPlayerClick = true;
            }
        }

        /// <summary>
        /// Plays the tally sequence starting now, resets the symbol offset used during free spins,
        /// then calls base.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            // Cleared before base runs, so it is false from here on.
            scaleForBonus = false;

            if (!bInstaSpinsEnabled)
            {
                // The timings mirror the intro but start at once instead of 2000 ms later.
                float fStartTime = PhantomUtil.PhantomGetTimeMS();

                m_pSampleBonusEndTrans.Play();

                // Flames stop now; the tally sequence plays over the reels without them.
                for (int i = 0; i < 8; i++) m_pBonusFlameSprite[i].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

                // 0.440277 equals 317/720, the y the award panel used in the intro.
                m_pTallyPanelSprite.SetMidPosition(.50f, 0.440277f);
                m_pTallyPanelSprite.SetFadeLevel(0.3f);
                m_pTallyPanelSprite.SetScale(.35f);
                m_pTallyPanelSprite.QueuePlaySound(fStartTime, m_pSamplePlackardAppear2);
                m_pTallyPanelSprite.QueueScale(fStartTime, 0.35f, 1.09f, 333.3f );
                m_pTallyPanelSprite.QueueScale(fStartTime + 333.3f, 1.09f, 1f, 99.9f);
                m_pTallyPanelSprite.QueueFade(fStartTime, 1.0f, 433.3f );
                m_pTallyPanelSprite.QueueMove(fStartTime + 3366.6f, new PhantomPoint(0.5f, ( -104.0f / 720.0f)), 1266.6f);
                m_pTallyPanelSprite.QueueFade(fStartTime + 4666.6f, 1.0f, 0.0f, 100.0f);


                m_pTopPanelSprite.SetFadeLevel(1.0f);
                m_pTopPanelSprite.QueueMove(fStartTime + 1166.6f, pTopPanelPos[0], pTopPanelPos[1], 799.9f);
                m_pTopPanelSprite.QueueMove(fStartTime + 3366.6f, pTopPanelPos[1], pTopPanelPos[0], 666.6f);
                m_pTopPanelSprite.QueueFade(fStartTime + 4066.6f, 1.0f, 0.0f, 100.0f);

                m_pBottomPanelSprite.SetFadeLevel(1.0f);
                m_pBottomPanelSprite.QueueMove(fStartTime + 1166.6f, pBottomPanelPos[0], pBottomPanelPos[1], 799.9f );
                m_pBottomPanelSprite.QueueMove(fStartTime + 3366.6f, pBottomPanelPos[1], pBottomPanelPos[0], 666.6f );
                m_pBottomPanelSprite.QueueFade(fStartTime + 4066.6f, 1.0f, 0.0f, 100.0f);

                m_pSidePanelLSprite.SetFadeLevel(1.0f);
                m_pSidePanelLSprite.QueueMove(fStartTime + 566.6f, pSidePanelLPos[0], pSidePanelLPos[1], 566.6f);
                m_pSidePanelLSprite.QueueMove(fStartTime + 2633.3f, pSidePanelLPos[1], pSidePanelLPos[0], 566.6f);
                m_pSidePanelLSprite.QueueFade(fStartTime + 3233.3f, 1.0f, 0.0f, 100.0f);
                m_pSidePanelLSprite.QueuePlaySound(fStartTime + 566.6f, m_pSampleWallsClose);
                m_pSidePanelLSprite.QueuePlaySound(fStartTime + 2633.3f, m_pSampleWallsOpen);
                // The tally sound starts at 566.3 ms, with the walls, and fades out over 100 ms at
                // 3366.6 ms as the panel slides away.
                m_pSidePanelLSprite.QueuePlaySound(fStartTime + 566.3f, m_pSampleBonusTally);
                m_pSidePanelLSprite.QueueFadeOutSound(fStartTime + 3366.6f, 100.0f, m_pSampleBonusTally );
                m_pSidePanelRSprite.SetFadeLevel(1.0f);
                m_pSidePanelRSprite.QueueMove(fStartTime + 566.6f, pSidePanelRPos[0], pSidePanelRPos[1], 566.6f);
                m_pSidePanelRSprite.QueueMove(fStartTime + 2633.3f, pSidePanelRPos[1], pSidePanelRPos[0], 566.6f);
                // The right wall fades over 500 ms, where the left one fades over 100 ms.
                m_pSidePanelRSprite.QueueFade(fStartTime + 3233.3f, 1.0f, 0.0f, 500.0f);

                m_pTextCreditsWonSprite.SetMidPosition((642.0f / 1280.0f), (247.0f / 720.0f));
                m_pTextCreditsWonSprite.SetFadeLevel(0.0f);
                m_pTextCreditsWonSprite.QueueFade(fStartTime + 566.6f, 0.0f, 1.0f, 33.3f);
                m_pTextCreditsWonSprite.QueueMove(fStartTime + 3366.6f, new PhantomPoint((642.0f / 1280.0f), (-16.0f / 720.0f)), 766.6f);
                m_pTextCreditsWonSprite.QueueFade(fStartTime + 4166.6f, 1.0f, 0.0f, 100.0f);

                pTallyParticles.QueueStartAnimation(fStartTime + 566.6f);

                m_pTallyNumbersSprite.SetFadeLevel(0.0f);
                // The tally shows the offset plus the free-spin win, formatted by GetCreditsString
                // for the current denomination and credit mode.
                m_pTallyNumbersSprite.SetText( PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination, CONFIG_usingCredits==false, false, CONFIG_usingCredits, m_iBetPerLine) );
                m_pTallyNumbersSprite.QueueFade(fStartTime + 566.6f, 0.0f, 1.0f, 33.3f);
                m_pTallyNumbersSprite.QueueFade(fStartTime + 3366.6f, 1.0f, 0.0f, 33.3f);
            }
             
            // Undoes the 0.05 symbol offset set when the reels switched to free-spin mode in
            // UpdateFreeSpinsTriggeredState.
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));

            base.TransitionOutOfFreeSpins();
        }

        /// <summary>
        /// Waits 3000 ms (5 ms with insta-spins) after m_fStateUpdateTimer, then ends free spins
        /// and resets payout state in one pass.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fMinTime = 3000;
            if (bInstaSpinsEnabled)
                fMinTime = 5.0f;

            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fMinTime)
            {
                // m_bDoingFreeSpins goes false before the stats and ended event, so
                // RenderReelPlateLayer and the dashboard switch back to base-game drawing from the
                // next frame.
                m_bDoingFreeSpins = false;

                AdjustFreeSpinStats();

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

                ClearWinningLines();
                // The base strips go back on slotReels first, then RestoreSavedReels is applied on
                // top of them.
                InitReelProbs();
                RestoreSavedReels();

                // Zeroing the credits to pay and the win amount before CheckPayoutStatus keeps the
                // free-spin total from being paid again in the base game.
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;

                StopFreeSpinMusic();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }

            // Outside the timer check, so the win offset is cleared on the first call in this
            // state, not only when it ends.
            ClearFreeSpinWinOffset();
        }

        /// <summary>
        /// Updates every overlay sprite each frame, then draws them clipped to the reel window in
        /// back-to-front order, so the start button ends up on top.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Every update runs before any draw, so sprites hidden by the clip still advance their
            // queued actions.
            m_pReelsDarkenSprite.Update();
            m_pAwardPanelSprite.Update();
            m_pTallyPanelSprite.Update();
            m_pTextFreeSpinsSprite.Update();
            m_pTextCreditsWonSprite.Update();

            m_pAwardNumbersSprite.Update();
            m_pTallyNumbersSprite.Update();

            pAwardParticles.Update();
            pTallyParticles.Update();

            m_pTopPanelSprite.Update();
            m_pBottomPanelSprite.Update();
            m_pSidePanelLSprite.Update();
            m_pSidePanelRSprite.Update();

            m_pStartBonusSprite.Update();

            // The clip spans x 240 to 1040 of 1280 and y 12 to 612 of 720 (800 by 600), so panels
            // at their resting spots outside it are not drawn.
            DrawUtils.SetClipRect(new PhantomRect((240.0f / 1280.0f), (12.0f / 720.0f), (800.0f / 1280.0f), (600.0f / 720.0f)));
            m_pReelsDarkenSprite.Draw();
            m_pSidePanelLSprite.Draw();
            m_pSidePanelRSprite.Draw();
            m_pAwardPanelSprite.Draw();
            m_pTallyPanelSprite.Draw();
            m_pTextFreeSpinsSprite.Draw();
            m_pTextCreditsWonSprite.Draw();
            m_pAwardNumbersSprite.Draw();
            m_pTallyNumbersSprite.Draw();
            pAwardParticles.Draw();
            pTallyParticles.Draw();
            m_pTopPanelSprite.Draw();
            m_pBottomPanelSprite.Draw();
            m_pStartBonusSprite.Draw();
            DrawUtils.UnSetClipRect();

        }

        /// <summary>
        /// Draws one symbol animation at its reel cell, faded with its reel and shifted by the
        /// reel's scroll offset.
        /// </summary>
        public override void RenderSymbolAnimation( int symbolType, int reel, int row )
        {
            RenderTransform modifiedRenderTransform = new RenderTransform();
            // With a fade length of 400 ms and 100 ms elapsed, fading in gives alpha 0.25 and
            // fading out gives 0.75; at 500 ms fading in reaches 1.25 and the clamp below cuts it
            // to 1.
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                modifiedRenderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                modifiedRenderTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else
            {
                modifiedRenderTransform.color.a = 1.0f;
            }

            // Clamp alpha between 0.0f and 1.0f
            if (modifiedRenderTransform.color.a > 1.0f)
            {
                modifiedRenderTransform.color.a = 1.0f;
            }
            else if (modifiedRenderTransform.color.a < 0.0f)
            {
                modifiedRenderTransform.color.a = 0.0f;
            }

            PhantomPoint midPos = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);

            float fInterpX = midPos.x;
            // Adding fCurrentYOffset keeps the animation aligned with the reel while it is moving.
            float fInterpY = midPos.y + slotReels[reel].fCurrentYOffset;

            animatingSymbols[symbolType].DrawMid(fInterpX, fInterpY, true, modifiedRenderTransform);
        }

        /// <summary>
        /// Runs the triggered state: it fades the intro music in, swaps to free-spin reels once,
        /// and moves to the payout state after the start click.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            // After 2000 ms, and before the reels switch, the intro sample fades in over 250 ms.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000.0f && !m_bDoingFreeSpins)
            {
                m_pSampleBonusIntro.SetFadeIn(250.0f);
            }

            // If m_fStateUpdateTimer was set when InitFreeSpinsTriggered ran, the 4500 ms swap
            // falls while the side walls are closed: closed from about 3133 ms, reopening from
            // about 4633 ms.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 4500.0 || bInstaSpinsEnabled)
            {
                if (!m_bDoingFreeSpins)
                { 
                    m_bDoingFreeSpins = true;

                    // Saved reels are hidden and live reels shown, and both are updated at once so
                    // the swap is visible on the next draw.
                    for (int iReel = (int)ReelID.REEL_1; iReel <= (int)ReelID.REEL_5; iReel++)
                    {
                        m_SavedReels[iReel].SetInvisible();
                        slotReels[iReel].SetVisible();
                        m_SavedReels[iReel].Update();
                        slotReels[iReel].Update();
                    }

                    // The 0.05 offset moves symbols for the free-spin reel plate;
                    // TransitionOutOfFreeSpins sets it back to zero.
                    SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.05f));
                    SetAllSymbolsState(SymbolStates.IDLE);
                    ClearWinningLines();
                    // Saved reels are taken before InitFreeSpinReelProbs replaces the strips, so
                    // UpdateTransitionOutOfFreeSpinMode can restore the base-game state.
                    SetSavedReels();
                    InitFreeSpinReelProbs();
                }
            }
            
            // This block comes after the swap block, so with insta-spins both run in one call and
            // the reels are swapped before the state changes.
            if (!bWaitingForPlayerClick)
            {
                // Switching straight to SHOWING_PAYOUTS with m_bShownAllWinningPaylines set skips
                // showing the trigger line again.
                m_eGameState = GameStates.SHOWING_PAYOUTS;

                StartFreeSpinMusic();

                m_bDoingFreeSpins = true;

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

                m_bShownAllWinningPaylines = true;

                // Both timers restart so later states measure from the start of free spins.
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Only the logo animates on the second layer.
        /// </summary>
        public override bool SymbolAnimatesOnSecondLayer(int symbolType)
        {
            if ( symbolType == ENCHANTED_KINGDOM_SYMBOL_LOGO)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// After base input, accepts a left-button release as the free-spin start click when the
        /// free-spin bonus is current, the intro is waiting and the button is fully shown.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();

            // Input.GetMouseButtonUp(0) is true only in the frame the left button is released, so
            // a held button triggers once.
            if ( Input.GetMouseButtonUp(0)  && GetCurrentBonusID() == 0 && bWaitingForPlayerClick == true && m_pStartBonusSprite.GetFadeLevel() == 1.0f )
            {
                scaleForBonus = true;
                m_pSampleButtonDisappear.Play();
                m_pSampleBonusIntro.SetFadeOut(250.0f);

                // Clearing the button's queue stops its pending fade and animation so the fade set
                // to 0 here stays.
                m_pStartBonusSprite.ClearActionsQueue();
                m_pStartBonusSprite.SetFadeLevel(0.0f);
                m_pReelsDarkenSprite.SetFadeLevel(0.0f);
                // Clearing the flag lets UpdateFreeSpinsTriggeredState move to SHOWING_PAYOUTS on
                // its next call.
                bWaitingForPlayerClick = false;
            }
        }

        /// <summary>
        /// Plays the reel stop sound for every landing and starts anticipation on the next reel
        /// when a trigger is still in reach.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            sample_reelstop.Play();

            // With two or more trigger reels so far and reels left to land, the next reel gets
            // anticipation; for example, crown sounds on reels one and two start it on reel three.
            if (reel != (int)ReelID.REEL_5 && iBonusTrigToPlay > 1)
            {
                DoReelAnticipation(reel + 1);
            }
        }

        /// <summary>
        /// Adds 1500 ms to the base duration once two or more reels have played a trigger; a base
        /// of 1000 ms becomes 2500 ms.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float duration = base.GetNorvaTixDuration(reel);

            if (iBonusTrigToPlay > 1)
            {
                duration += 1500.0f;
            }

            return duration;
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
                    return sample_reelstop;
                case SoundTypes.SMALL_JACKPOT:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Draws the denomination badge (base game only) and the message line, whose text and
        /// position depend on game state and free-spin mode.
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            if (CONFIG_ShowRetailDashboardText && !m_bDoingFreeSpins)
            {
                // Scans the 17 denomination entries and draws the first that equals the current
                // denomination; with no match nothing is drawn.
                for (int i = 0; i < 17; i++)
                {
                    if (m_eCurrentDenomination == denomValues[i])
                    {
                        torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
                        break;
                    }
                }
            }


            // Render the message window text.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                // Order of checks: a current winning line's text, then "BONUS!" for either
                // triggered state, "Good Luck!" while spinning in the base game, "Bonus Reels In
                // Play" in free spins, else empty.
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
            {
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_bDoingFreeSpins)
            {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else
            {
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }


            // The message moves left and down during free spins, from (0.5, 0.745) to (0.3,
            // 0.795).
            if (m_bDoingFreeSpins)
            {
                SetMessagePosition(0.3f, 0.795f );
            }
            else
            {
                SetMessagePosition(0.5f, 0.745f );
            }

            torvovanMessageStrokeText.Draw();
            torvovanMessageCenterText.Draw();

        }

        /// <summary>
        /// Draws credits and bet, the win animation, and the win meter; free spins move the texts
        /// and use the glow sprites and a scaled win sprite.
        /// </summary>
        public override void RenderCreditAndBetInformation() {

            if (CONFIG_ShowRetailDashboardText)
            {
                // Positions switch with free-spin mode because the free-spin plate has its own
                // dashboard layout.
                if (m_bDoingFreeSpins)
                {
                    creditsText.SetAnchorPosition(new PhantomPoint((693.0f / 1280.0f), (1145.0f / 1440.0f)));
                }
                else
                {
                    creditsText.SetAnchorPosition(new PhantomPoint((560.0f / 1280.0f), (578.0f / 720.0f)));
                }

                creditsText.SetText(m_iCredits.ToString());
                creditsText.Draw();

                if (m_bDoingFreeSpins)
                {
                    betText.SetAnchorPosition(new PhantomPoint((818.0f / 1280.0f), (1145.0f / 1440.0f)));
                }
                else
                {
                    betText.SetAnchorPosition(new PhantomPoint((735.0f / 1280.0f), (578.0f / 720.0f)));
                }
                
                // The bet shown is bet per line × lines bet, e.g. 2 × 30 = 60, drawn at 80% width.
                RenderTransform modifed = new RenderTransform();
                modifed.xScale = (8.0f / 10.0f);
                betText.SetText((m_iBetPerLine * m_iPaylinesBetCount).ToString());
                betText.Draw(modifed);
            }

            // Base and free-spin wins share the frame timing below but draw different art.
            if (bShowingWinAnimation)
            {
                // The frame advances at most once per call and only after more than 77 ms, so 13
                // frames take about 1001 ms.
                if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77.0f)
                {
                    // Frames run 0 to 12 and wrap to 0; the first wrap ends the fade-in loop.
                    currentWinAnimFrame++;
                    if (currentWinAnimFrame >= 13)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }

                // During the first loop alpha is frame / 12, from 0 at frame 0 to 1 at frame 12.
                if (bWinAnimFirstLoop)
                {
                    RenderTransform rt = new RenderTransform();
                    rt.color.a = ((float)currentWinAnimFrame) / 12.0f;
                    if (!m_bDoingFreeSpins)
                    {
                        torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], rt);
                    }
                    else
                    {
                        // In free spins the glow picked by iWinMeterAnimToPlay is started once and
                        // shown at full fade; ResetSpinBasedVariables stops it at the next spin.
                        if (m_pBonusWinMeterGlowAnimTilemap[iWinMeterAnimToPlay].IsAnimating() == false)
                        {
                            m_pBonusWinMeterGlowSprite[iWinMeterAnimToPlay].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            m_pBonusWinMeterGlowSprite[iWinMeterAnimToPlay].SetFadeLevel(1.0f);
                        }

                        m_pBonusWinMeterGlowSprite[iWinMeterAnimToPlay].Update();
                        m_pBonusWinMeterGlowSprite[iWinMeterAnimToPlay].Draw();
                    }
                }
                else
                {
                    if (!m_bDoingFreeSpins)
                    {
                        torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame]);
                    }
                    else
                    {
                        m_pBonusWinMeterGlowSprite[iWinMeterAnimToPlay].Update();
                        m_pBonusWinMeterGlowSprite[iWinMeterAnimToPlay].Draw();
                    }
                }
            }

            if (CONFIG_ShowRetailDashboardText)
            {
                string winString;

                // With a win offset, the base game shows only the offset, while free spins add the
                // session's free-spin win to it.
                if (!bHasFreeSpinWinOffset)
                {
                    if (!m_bDoingFreeSpins)
                    {
                        winString = m_iWinAmount.ToString();
                    }
                    else
                    {
                        winString = m_i64FreeSpinWinAmount.ToString();
                    }
                }
                else
                {
                    if (!m_bDoingFreeSpins)
                    {
                        winString = iFreeSpinWinOffset.ToString();
                    }
                    else
                    {
                        winString = (iFreeSpinWinOffset + m_i64FreeSpinWinAmount).ToString();
                    }
                }

                // Font by digit count: up to 3 digits use the large font, 4 the medium, 5 or more
                // the small; "12500" uses the small font.
                if (winString.Length <= 3)
                {
                    winText.SetFont(winMeterLargeFont);
                }
                else if (winString.Length <= 4)
                {
                    winText.SetFont(winMeterMediumFont);
                }
                else
                {
                    winText.SetFont(winMeterSmallFont);
                }

                winText.SetAnchorPosition(new PhantomPoint((909.5f / 1280.0f), (560.0f / 720.0f) ));
                if (m_bDoingFreeSpins)
                {
                    // The free-spin win sprite is created on first use with the medium font, then
                    // reused with new text at 0.75 scale.
                    if (m_pWinTextSprite == null) { m_pWinTextSprite = new PhantomSprite(string.Empty, winMeterMediumFont); }
                    m_pWinTextSprite.SetText(winString);
                    m_pWinTextSprite.SetMidPosition(943.5f / 1280.0f, 572.0f / 720.0f);
                    m_pWinTextSprite.SetScale(0.75f);
                    m_pWinTextSprite.Update();
                    m_pWinTextSprite.Draw();
                    // The remaining spin count is redrawn from m_iNumberOfFreeSpins each frame, so
                    // retriggers show at once.
                    remainingFreeSpinsText.SetText(m_iNumberOfFreeSpins.ToString());
                    remainingFreeSpinsText.Draw();
                }
                else
                {
                    winText.SetText(winString);
                    winText.Draw();
                }

            }
            
        }

        /// <summary>
        /// Hides the five-of-a-kind display and fades its sound out over 100 ms before a new spin.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            fiveOfAKindSprite.ClearActionsQueue();
            fiveOfAKindSprite.SetVisible(false);
            fiveOfAKindSample.SetFadeOut(100.0f);
        }

        /// <summary>
        /// After base line evaluation, adds five-of-a-kind starts, the free-spin win banner and the
        /// win meter level for the spin.
        /// </summary>
        public override void DoPaylinePayouts()
        {
           base.DoPaylinePayouts();

            // StartFiveOfAKindAnim is called once for every 5-symbol payline, so two such lines
            // call it twice.
            for (int i = 0; i < currentWinningLines.Size(); i++)
            {
                if ((currentWinningLines[i].winningLineType == WinningLineTypes.PAYLINE) && currentWinningLines[i].winningSymbolCount == 5)
                {
                    StartFiveOfAKindAnim();
                }
            }

            // The credits-pay banner animates only for a winning free spin.
            if (GetTotalWinAmount() > 0 && m_bDoingFreeSpins)
            {
                m_pCreditsPay3Sprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 15, 16.0f, 2, 15, 0, PhantomSpriteInterpolationCurveTypes.NONE);
            }

            // Win meter choice is strict: at a 60 total bet, 600 keeps glow 0 and 601 picks glow
            // 1.
            iWinMeterAnimToPlay = 0;
            if (GetTotalWinAmount() > 10 * m_iBetPerLine * m_iPaylinesBetCount)
            {
                iWinMeterAnimToPlay = 1;
            }

            // Above 40 times the total bet, e.g. over 2400 at 60, the base big-win flag is set.
            if (GetTotalWinAmount() > 40 * m_iBetPerLine * m_iPaylinesBetCount)
            {
                bShowingBigWin = true;
            }
        }

        /// <summary>
        /// Draws the case, the reel plate (cross-fading during the free-spin transitions) and then
        /// base-game or free-spin decoration.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            if (CONFIG_drawCaseTexture)
            {
                slotCaseDrawable.DrawMid(0.5f, 0.5f, null);
            }

            RenderTransform renderTransform = new RenderTransform();

            // During the trigger the base plate stays opaque and the free-spin plate is drawn over
            // it only once m_bDoingFreeSpins is set by the swap.
            if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                // Mathf.Max with one argument returns that argument, so alpha is
                // min(GetLastStateUpdateTimeMS() / 2000, 1); 1000 gives 0.5.
                renderTransform.color.a = Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000.0f), 1.0f);
                if (reelPlateDrawable != null) reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);

                if (m_bDoingFreeSpins) { freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), renderTransform); }

            }
            else if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
            {
                // Leaving free spins reverses the cross-fade, from alpha 1 down to 0 over the same
                // 2000 span.
                renderTransform.color.a = 1.0f - Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000.0f), 1.0f);
                if (reelPlateDrawable != null) reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null);
                if (freeSpinReelPlateDrawable != null) freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), renderTransform);
            }
            else
            {
                // In free spins the base plate is used only if the free-spin plate is missing.
                if (m_bDoingFreeSpins)
                {
                    if (freeSpinReelPlateDrawable != null) { freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null); }
                    else if (reelPlateDrawable != null) { reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null); }
                }
                else
                {
                    if (reelPlateDrawable != null) { reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), null); }
                }
            }

            // The castle glow and title bar belong to the base-game plate and are neither updated
            // nor drawn during free spins.
            if (!m_bDoingFreeSpins)
            {
                m_pCastleGlowSprite.Update();
                m_pCastleGlowSprite.Draw();

                // Title slots are updated even while the five-of-a-kind display hides them, so
                // their queued moves keep time.
                for (int i = 0; i < 3; i++)
                {
                    m_pTitleBarSprite[i].Update();
                    if (fiveOfAKindSprite.GetVisible() == false)
                    {
                        m_pTitleBarSprite[i].Draw();
                    }
                }

                // Each rotation sends the current slot up, advances the index and drops the next
                // one in.
                if (fTitleInfoTimer + 20000.0f < PhantomUtil.PhantomGetTimeMS())
                {
                    m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueMove(PhantomUtil.PhantomGetTimeMS(), pTitleInfoPosUp, 500.0f);
                    // The index wraps after 2, cycling through all three slots.
                    m_iCurrentTitleInfoDisplayed++;
                    if ( m_iCurrentTitleInfoDisplayed >= 3 )
                    {
                        m_iCurrentTitleInfoDisplayed = 0;
                    }
                        
                    // The new slot starts down 500 ms later, arrives at about +1000 ms and starts
                    // its animation then.
                    m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueMove(PhantomUtil.PhantomGetTimeMS()+500.0f, pTitleInfoPosDown, 500.0f);
                    m_pTitleBarSprite[m_iCurrentTitleInfoDisplayed].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 1000.0f);
                    // The timer is set 1000 ms ahead, so the next rotation comes 21000 ms after
                    // this one.
                    fTitleInfoTimer = PhantomUtil.PhantomGetTimeMS() + 1000.0f;
                }
            }
            else
            {
                // All eight flames draw every free-spin frame; their animation was queued by
                // InitFreeSpinsTriggered.
                for (int i = 0; i < 8; i++)
                {
                    m_pBonusFlameSprite[i].Update();
                    m_pBonusFlameSprite[i].Draw();
                }

                m_pCreditsPay3Sprite.Update();

                // The banner and retrigger update every frame but stay undrawn while the
                // five-of-a-kind display is visible.
                if (fiveOfAKindSprite.GetVisible() == false)
                {
                    m_pCreditsPay3Sprite.Draw();
                }

                m_pRetriggerSprite.Update();

                if (fiveOfAKindSprite.GetVisible() == false)
                {
                    m_pRetriggerSprite.Draw();
                }

            }
        }

        /// <summary>
        /// Free spins pay three times; SetScatterPayout applies this, so a 300 scatter becomes 900.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            if (m_bDoingFreeSpins)
            {
                return 3;
            }

            return 1;
        }

        // Everything displayed in front of symbols
        public override void RenderSymbolOverlayLayer()
        {
            // For each reel index, draws that reel's land effect and hides it once finished so
            // PlaySymbolLandingSound can show it again.
            for (int i = 0; i < 5; i++)
            {
                m_pSymbolLandSprite[i].Update();
                m_pSymbolLandSprite[i].Draw();

                // A land sprite is hidden only when its queued actions are done, it is at full
                // fade and its animation has stopped.
                if (m_pSymbolLandSprite[i].ActionsComplete() &&
                    m_pSymbolLandSprite[i].GetFadeLevel() == 1.0f &&
                    m_pSymbolLandAnimTilemap[i].IsAnimating() == false)
                {
                    m_pSymbolLandSprite[i].SetFadeLevel(0.0f);
                }
            }
        }

        /// <summary>
        /// Installs the free-spin strips with random starts; UpdateFreeSpinsTriggeredState calls it
        /// after saving the base reels.
        /// </summary>
        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();

            // The lengths match the base strips (46, 48, 58, 83, 158), so reel positions cover the
            // same ranges.
            int[] reelStrip1 =
            {
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_CROWN, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_WILD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD 
            };
            int[] reelStrip2 =
            {
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_WILD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CROWN, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD 
            };
            int[] reelStrip3 =
            {
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_WILD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CROWN, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE 
            };
            int[] reelStrip4 =
            {
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_CROWN, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_WILD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE
            };
            int[] reelStrip5 =
            {
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_WILD, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CROWN, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_MUSHROOM, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_POTION, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_LOGO, 
                ENCHANTED_KINGDOM_SYMBOL_TREASURE, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD, 
                ENCHANTED_KINGDOM_SYMBOL_KING_FROG, 
                ENCHANTED_KINGDOM_SYMBOL_CASTLE, 
                ENCHANTED_KINGDOM_SYMBOL_SQUIRREL, 
                ENCHANTED_KINGDOM_SYMBOL_APPLE, 
                ENCHANTED_KINGDOM_SYMBOL_LEOPARD 
            };

            // As in InitReelProbs, each reel starts at a random index from 0 to its strip length
            // minus one.
            slotReels[0].InitReelStrip(reelStrip1, reelStrip1.Length);
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, reelStrip1.Length));

            slotReels[1].InitReelStrip(reelStrip2, reelStrip2.Length);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, reelStrip2.Length));

            slotReels[2].InitReelStrip(reelStrip3, reelStrip3.Length);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, reelStrip3.Length));

            slotReels[3].InitReelStrip(reelStrip4, reelStrip4.Length);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, reelStrip4.Length));

            slotReels[4].InitReelStrip(reelStrip5, reelStrip5.Length);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, reelStrip5.Length));
        }
        #endregion
        #region Revert CPP Code

        /// <summary>
        /// Points each animating tilemap at the tilemap objects now held in fields, with the same
        /// pairings as InitAnimatingTileMaps.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            // Plain symbols get the shared sheet; crown, logo and wild get their sheet passed
            // twice, as at creation.
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_APPLE].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_CASTLE].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_CROWN].SetPhantomTileMap(m_pSymbolCrownAnim, m_pSymbolCrownAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_KING_FROG].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_LEOPARD].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_LOGO].SetPhantomTileMap(m_pSymbolLogoAnim, m_pSymbolLogoAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_MUSHROOM].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_POTION].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_SQUIRREL].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_TREASURE].SetPhantomTileMap(m_pSymbolBasicAnim);
            animatingSymbols[ENCHANTED_KINGDOM_SYMBOL_WILD].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim);

            // Flames, retrigger, land effects, start button and both glows are rebound to their
            // tilemaps with the same index pairings.
            for (int i = 0; i < 8; i++) m_pBonusFlameAnimTilemap[i].SetPhantomTileMap(m_pBonusFlameTilemap[i]);
            m_pRetriggerAnimTilemap.SetPhantomTileMap(m_pRetriggerTilemap);
            for (int i = 0; i < 5; i++) m_pSymbolLandAnimTilemap[i].SetPhantomTileMap(m_pSymbolLandTilemap);
            m_pStartBonusAnimTilemap.SetPhantomTileMap(m_pStartBonusTilemap);
            m_pBonusWinMeterGlowAnimTilemap[0].SetPhantomTileMap(m_pBonusWinMeterGlowTilemap);
            m_pBonusWinMeterGlowAnimTilemap[1].SetPhantomTileMap(m_pBonusWinMeterGlowTilemap);
        }

        /// <summary>
        /// Reapplies the dashboard credits font to the remaining spin count text.
        /// </summary>
        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();

            remainingFreeSpinsText.SetFont(torvovanDashboardCreditsFont);
        }

        /// <summary>
        /// Rebinds each sprite to its particle system, animating tilemap, tilemap, texture or font
        /// field, mirroring InitPhantomSprites.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();

            // Particle sprites are pointed back at the systems loaded in InitAssetBundles.
            pAwardParticles.SetParticleSystem(pAwardParticleSystem);
            pTallyParticles.SetParticleSystem(pTallyParticleSystem);

            for (int i = 0; i < 8; i++) m_pBonusFlameSprite[i].SetAnimatingTileMap(m_pBonusFlameAnimTilemap[i]);

            m_pRetriggerSprite.SetAnimatingTileMap(m_pRetriggerAnimTilemap);

            for (int i = 0; i < 5; i++)
            {
                m_pSymbolLandSprite[i].SetAnimatingTileMap(m_pSymbolLandAnimTilemap[i]);
            }


            // The credits-pay banner is bound to its plain tilemap, not an animating one, as at
            // creation.
            m_pCreditsPay3Sprite.SetPhantomTileMap(m_pCreditsPay3Tilemap);

            m_pAwardPanelSprite.SetPhantomTexture(m_pAwardPanelTexture);
            m_pTallyPanelSprite.SetPhantomTexture(m_pTallyPanelTexture);
            
            m_pTopPanelSprite.SetPhantomTexture(m_pTopPanelTexture);
            m_pBottomPanelSprite.SetPhantomTexture(m_pBottomPanelTexture);
            m_pSidePanelLSprite.SetPhantomTexture(m_pSidePanelLTexture);
            m_pSidePanelRSprite.SetPhantomTexture(m_pSidePanelRTexture);

            m_pTextFreeSpinsSprite.SetPhantomTexture(m_pTextFreeSpinsTexture);
            m_pTextCreditsWonSprite.SetPhantomTexture(m_pTextCreditsWonTexture);
            m_pReelsDarkenSprite.SetPhantomTexture(m_pReelsDarkenTexture);

            m_pStartBonusSprite.SetAnimatingTileMap(m_pStartBonusAnimTilemap);

            m_pAwardNumbersSprite.SetFont(m_pAwardNumbersFont);
            m_pTallyNumbersSprite.SetFont(m_pTallyNumbersFont);

            m_pBonusWinMeterGlowSprite[0].SetAnimatingTileMap(m_pBonusWinMeterGlowAnimTilemap[0]);
            m_pBonusWinMeterGlowSprite[1].SetAnimatingTileMap(m_pBonusWinMeterGlowAnimTilemap[1]);
        }

        /// <summary>
        /// Clears live particles from both game particle systems after the base systems.
        /// </summary>
        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();

            // Each system is checked for null because it exists only after InitAssetBundles.
            if (pAwardParticleSystem != null) { pAwardParticleSystem.KillAll(); }
            if (pTallyParticleSystem != null) { pTallyParticleSystem.KillAll(); }
        }

        /// <summary>
        /// Base textures are flushed first, then the bundle field.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);

            //Unload bundle so if we are launching again it will reload properly.
            bundle.Flush();
        }

        #endregion

        /// <summary>
        /// Display name of the game.
        /// </summary>
        public override string GetSlotName()
        {
            return "Enchanted Kingdom";
        }

        /// <summary>
        /// Passed to bundle.Init in InitAssetBundles as the requested bundle version.
        /// </summary>
        public static int EnchantedKingdomSlotGameBundleVersion = 1;
    }
}
