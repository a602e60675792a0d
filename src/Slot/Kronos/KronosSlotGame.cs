/*
 * Runs a five-reel, forty-line slot game with a bonus symbol that awards free spins and a Kronos
 * symbol that can pay right to left and gets stacked expansion overlays. Init runs the base setup
 * and then fills symbol pays, reels and reel data through the math model; asset loading is staged
 * so that the InitAssetBundles coroutine fills jsonData, textures and sounds before the texture,
 * tile map and sprite initialisers read them. During play, HandleReelLandedEvent reacts to each
 * stopped reel with landing sounds, celebrations, Kronos overlays and anticipation, and
 * AddPrePayBonusRoundsToQueue turns the bonus count into free spins. The render overrides redraw
 * symbols, paylines, meters and overlays every frame through the shared fields xTransPos,
 * yTransPos, xTransScale and yTransScale. A never-drawn dummy sprite's queued actions serve as
 * timers between the free-spin states.
 */
#pragma warning disable 618, 612, 414
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kronos
{
    /// <summary>
    /// Specialises WMSGPlusDeluxeSlotGame: the symbol constants double as indices into
    /// animatingSymbols, the nested math model supplies reel and pay data, and many sound overrides
    /// return null because no Kronos sample is set for them.
    /// </summary>
    public class KronosSlotGame : WMSGPlusDeluxeSlotGame
    {
        /// <summary>
        /// Version passed to PhantomAssetBundle.Init together with the bundle name in
        /// InitAssetBundles; being static, it is shared by every instance.
        /// </summary>
        public static int KronosBundleVersion = 1;

        // referring to this class to avoid long, messy syntax
        public abstract class KronosMathClass : PhantomMathModel
        {
            /// <summary>The five reels, left to right, as indices into the game's slotReels.</summary>
            protected enum ReelIndex
            {
                REEL1,
                REEL2,
                REEL3,
                REEL4,
                REEL5
            }

            /// <summary>
            /// Each hook fills arrays the game owns: the two reel hooks receive slotReels after
            /// InitReels has created the KronosSlotReel objects, and InitSymbolPays receives the
            /// symbolPays table after base.InitSymbolPays has prepared it.
            /// </summary>
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] symbolPays);

        }

        #region Kronos specific
        /// <summary>
        /// InitMathModel, InitSymbolPays, InitReelProbs and InitFreeSpinReelProbs all call through
        /// this field, so it must hold a concrete KronosMathClass before Init runs; a null here
        /// throws on the first of those calls.
        /// </summary>
        public KronosMathClass mathModel;

        protected const int KRONOS_INITIAL_STATE = 0;
        /// <summary>
        /// Assigned only KRONOS_INITIAL_STATE, in InitPreAssetVariables.
        /// </summary>
        protected int m_eSubGameState;

        /* gameplay vars */
        protected bool keepSpinning;
        /// <summary>
        /// keepSpinning (above) is true from TransitionOutOfFreeSpins until SetAllReelsToSpin, and
        /// while true RenderSymbolsLayer restarts each finished bonus celebration. transitionTimer
        /// holds the time the last reel landed with three or more bonus symbols;
        /// UpdateFreeSpinsTriggeredState waits 1250 ms past it.
        /// </summary>
        protected float transitionTimer;
        /// <summary>
        /// Counts bonus landings that have played a sound this spin and so picks the next
        /// BonusTrigs entry; ResetSpinBasedVariables sets it back to 0.
        /// </summary>
        protected int bonusSymbolCount;
        /// <summary>
        /// Guards the one-time award-screen setup in UpdateFreeSpinsTriggeredState: it starts true,
        /// is cleared after the first pass and is set true again in TransitionOutOfFreeSpins so the
        /// next trigger repeats the setup.
        /// </summary>
        protected bool once = true;
        // go from top to bottom on the paytable
        // Enum will be used as a reference to the layered texture index
        protected const int KRONOS_SYMBOL_BONUS = 0;
        /// <summary>
        /// Values 0 through 10 are the base-game symbols; they index animatingSymbols directly and,
        /// for 2 through 9, iSymbolRank in InitSymbolPays.
        /// </summary>
        protected const int KRONOS_SYMBOL_WILD = 1;
        protected const int KRONOS_SYMBOL_KRONOS = 2;
        protected const int KRONOS_SYMBOL_TEMPLE = 3;
        protected const int KRONOS_SYMBOL_PEGASUS = 4;
        protected const int KRONOS_SYMBOL_THRONE = 5;
        protected const int KRONOS_SYMBOL_ARMLET = 6;
        protected const int KRONOS_SYMBOL_SPADE = 7;
        protected const int KRONOS_SYMBOL_HEART = 8;
        protected const int KRONOS_SYMBOL_CLUB = 9;
        protected const int KRONOS_SYMBOL_DIAMOND = 10;
        /// <summary>
        /// DIAMOND + 1 = 11, the count of values 0..10; GetSymbolCount returns it outside free
        /// spins.
        /// </summary>
        protected const int BASE_SYMBOL_COUNT = 11;

        // Enum will be used as a reference to the layered texture index
        protected const int KRONOS_SYMBOL_FS_TEMPLE = 11;
        /// <summary>
        /// The free-spin variants continue at 11 so they get their own animatingSymbols slots.
        /// BONUS, WILD and KRONOS have no variant, and InitMathModel maps the free-spin reel set
        /// back onto those three base values.
        /// </summary>
        protected const int KRONOS_SYMBOL_FS_PEGASUS = 12;
        protected const int KRONOS_SYMBOL_FS_THRONE = 13;
        protected const int KRONOS_SYMBOL_FS_ARMLET = 14;
        protected const int KRONOS_SYMBOL_FS_SPADE = 15;
        protected const int KRONOS_SYMBOL_FS_HEART = 16;
        protected const int KRONOS_SYMBOL_FS_CLUB = 17;
        protected const int KRONOS_SYMBOL_FS_DIAMOND = 18;
        /// <summary>
        /// Counts FS_TEMPLE (11) through FS_DIAMOND (18): 18 − 11 + 1 = 8.
        /// </summary>
        protected const int FREESPIN_SYMBOL_COUNT = 8;

        /// <summary>
        /// One past the last symbol value (18 + 1 = 19). It sizes animatingSymbols and
        /// animatingSymbolCount, and is also passed as a tile argument to the bonus celebration in
        /// HandleReelLandedEvent and RenderSymbolsLayer, so changing it moves that animation as
        /// well.
        /// </summary>
        protected const int KRONOS_SYMBOL_MAX_SYMBOL_ENUM = 19;

        //game configuration
        protected const int KRONOS_NUMBER_OF_COUNTER_LOOPS = 3;
        /// <summary>
        /// Copied into m_iNumberOfSmallPaySounds and m_iNumberOfNormalPayCounterLoops in
        /// InitPreAssetVariables.
        /// </summary>
        protected const int KRONOS_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        protected const int KRONOS_NUMBER_OF_BONUS_TRIGGERS = 3;

        //Special Game Indexes
        public const int KRONOS_BONUS_FREE_SPIN = 0;

        //Payline Renderer
        protected WMSGPlusDeluxePaylineRenderer paylineDeluxeRenderer;

        //Textures
        protected Texture2D reelStrips;
        protected PhantomTexture ptReelStrips;
        protected PhantomSprite psReelStrips;
        protected Texture2D torvovanAtlasTextureWide = null;
        protected PhantomTexture torvovanAtlasWide = null;

        protected PhantomTexture ptBonusAnims000;
        protected PhantomTexture ptBonusAnims001;
        protected PhantomTexture ptBonusAnims002;
        protected PhantomTexture ptBonusAnims003;

        protected PhantomTexture ptKronosExpanding2Tall000;
        protected PhantomTexture ptKronosExpanding3Tall000;
        protected PhantomTexture ptKronosExpanding3Tall001;

        protected PhantomTexture ptSmallBonusAndWild000;
        protected PhantomTexture ptSmallBonusAndWild001;

        //Help Screens
        protected PhantomTexture Help1, Help2, Help3, Help4, Help5;

        //Animating Tile Maps
        protected PhantomTileMap BonusAnims;
        protected PhantomTileMap KronosExpanding2Tall;
        protected PhantomTileMap KronosExpanding3Tall;
        protected PhantomTileMap m_pSymbolWildAnim;
        protected PhantomTileMap m_pSymbolBasicAnim;

        // Phantom Sprites
        protected PhantomSprite pSprite_Dummy;
        /// <summary>
        /// One overlay per reel (0..4) for Kronos stacks two and three symbols tall. They are
        /// created hidden in InitPhantomSprites, started in HandleReelLandedEvent, re-placed and
        /// drawn every frame in RenderSymbolOverlayLayer, and faded in PreSpinCleanUp.
        /// </summary>
        protected PhantomSprite[] m_pSymbolExpandKronos2Sprite = new PhantomSprite[5];
        protected PhantomSprite[] m_pSymbolExpandKronos3Sprite = new PhantomSprite[5];
        /// <summary>
        /// Indexed [reel, row] over 5 reels and 6 rows. RenderSymbolsLayer visits all six rows, and
        /// the landing code uses rows 1..3, so both dimensions must cover every row index slotReels
        /// uses.
        /// </summary>
        protected PhantomSprite[,] psBonusAnims = new PhantomSprite[5, 6];
        protected PhantomSprite[,] psBonusLandingAnims = new PhantomSprite[5, 6];

        //Sounds
        protected PhantomSample BonusEndORCH;
        protected PhantomSample BonusIntroORCH;
        protected PhantomSample BonusTriggerSpinner;
        protected PhantomSample BonusTuneORCH;
        /// <summary>
        /// Played once per landing of the last reel whenever at least one Kronos overlay starts.
        /// </summary>
        protected PhantomSample KronosExpandingWild;
        /// <summary>
        /// jsonData holds the atlas data parsed in InitAssetBundles and is read by
        /// InitPhantomTextures and InitPhantomTileMaps. bundle stays referenced after Unload, and
        /// FlushAllTextures later calls Flush on it.
        /// </summary>
        private PhantomJSONData jsonData;
        private PhantomAssetBundle bundle;


        //New Phantom Draw Rects
        protected bool bShowFreeSpinsReelPlate = false;
        /// <summary>
        /// InitPhantomSprites replaces this initial rect with a larger one centred at (0.5, 0.5).
        /// </summary>
        protected PhantomRect ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.4f, 0.22890624f, 0.23333333f);
        /// <summary>
        /// The basic, hover and click frames sit side by side with the same width 0.28808594, so
        /// they start at 0, 0.28808594 and 2 × 0.28808594 ≈ 0.5761719.
        /// </summary>
        protected PhantomRect ctsbExtrRectBasic = new PhantomRect(0.0f, 0.0f, 0.28808594f, 0.34179688f);
        protected PhantomRect ctsbExtrRectHover = new PhantomRect(0.28808594f, 0.0f, 0.28808594f, 0.34179688f);
        protected PhantomRect ctsbExtrRectClick = new PhantomRect(0.5761719f, 0.0f, 0.28808594f, 0.34179688f);

        //Spin Sounds
        protected PhantomSample[] BonusTrigs = new PhantomSample[5];



        #endregion

        /// <summary>
        /// Only KRONOS_BONUS_FREE_SPIN (0) has a stats name; any other ID yields an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case KRONOS_BONUS_FREE_SPIN:
                    return "Free Spins";
            }

            return System.String.Empty;
        }

        /// <summary>
        /// Order matters here. Symbol pays go to the math model first. InitReels then creates the
        /// KronosSlotReel objects, which InitReelProbs passes to the math model to fill, and
        /// SetSavedReels runs only after the reels exist and hold their data.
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
        /// initializes all bonus assets and variables
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            // The free-spin case adds nothing, so all of the bonus setup comes from
            // base.InitBonus.
            switch (GetCurrentBonusID())
            {
                case KronosSlotGame.KRONOS_BONUS_FREE_SPIN:
                    {
                    }
                    break;

                default:
                    break;
            }
        }

        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: KronosSlotGame.cs 22195 2014-01-30 17:28:28Z jdoe $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Initializes stuff that needs to be done before the assets are loaded. e.g. other asset constructors
        /// use these variables. They are still set in InitSlotAssetVariables.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            //Needed to stop things from being generated before other things have been loaded
            m_eSubGameState = KRONOS_INITIAL_STATE;

            // Set before any asset loads; InitAnimatingTileMaps sets it again when it allocates
            // the array of that size.
            animatingSymbolCount = KRONOS_SYMBOL_MAX_SYMBOL_ENUM;

            //5 reels 40 lines
            // for bonus event anim
            m_iNumberOfPaylines = 40;
            // Five paychart pages match the five help screens that RenderPaycharts draws for page
            // indices 0..4.
            m_iNumberOfPaycharts = 5;

            // Every line is bet. The bet meter shows m_iBetPerLine × 40, RenderPaylineLayer draws
            // 40 lines while bets are placed, and HandleReelLandedEvent scans all 40 lines for
            // Kronos runs.
            m_iPaylinesBetCount = (long)m_iNumberOfPaylines;

            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_bDoingFreeSpins = false;

            m_iNumberOfSmallPaySounds = KRONOS_NUMBER_OF_SMALL_PAY_SOUNDS;
            m_iNumberOfNormalPayCounterLoops = KRONOS_NUMBER_OF_COUNTER_LOOPS;

            paychartDrawRect = new PhantomRect(0.096875f, 0.10277778f, 0.859375f, 1.4277778f);

            // The previous, return and next buttons share one row near y 0.73, with return between
            // the two arrows.
            paychartPrevButtonRect = new PhantomRect(0.3453125f, 0.73333335f, 0.075f, 0.06111111f);
            paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.7291666f, 0.11484375f, 0.06666667f);
            paychartNextButtonRect = new PhantomRect(0.57890624f, 0.73333335f, 0.075f, 0.06111111f);

        }

        /// <summary>
        /// Create the Slot Game State Mathematical Model
        /// </summary>
        public override void InitMathModel()
        {
            // symBitMap translates the math model's raw symbol indices into this class's constants
            // and reaches the model through SetSymbolImageIndices. Slots not assigned below keep
            // the int default 0, which is also the value of KRONOS_SYMBOL_BONUS. The second block
            // of indices serves the free-spin reel set: WILD, KRONOS and BONUS map to the same
            // constants as in the base set, and the other symbols map to the FS_ variants 11..18.
            int[] symBitMap = new int[248];

            symBitMap[0] = KRONOS_SYMBOL_WILD;
            symBitMap[8] = KRONOS_SYMBOL_KRONOS;
            symBitMap[9] = KRONOS_SYMBOL_TEMPLE;
            symBitMap[10] = KRONOS_SYMBOL_PEGASUS;
            symBitMap[11] = KRONOS_SYMBOL_THRONE;
            symBitMap[12] = KRONOS_SYMBOL_ARMLET;
            symBitMap[13] = KRONOS_SYMBOL_SPADE;
            symBitMap[14] = KRONOS_SYMBOL_HEART;
            symBitMap[15] = KRONOS_SYMBOL_CLUB;
            symBitMap[16] = KRONOS_SYMBOL_DIAMOND;
            symBitMap[42] = KRONOS_SYMBOL_BONUS;

            //for the freespin reel set
            symBitMap[135] = KRONOS_SYMBOL_WILD;
            symBitMap[143] = KRONOS_SYMBOL_KRONOS;
            symBitMap[144] = KRONOS_SYMBOL_FS_TEMPLE;
            symBitMap[145] = KRONOS_SYMBOL_FS_PEGASUS;
            symBitMap[146] = KRONOS_SYMBOL_FS_THRONE;
            symBitMap[147] = KRONOS_SYMBOL_FS_ARMLET;
            symBitMap[148] = KRONOS_SYMBOL_FS_SPADE;
            symBitMap[149] = KRONOS_SYMBOL_FS_HEART;
            symBitMap[150] = KRONOS_SYMBOL_FS_CLUB;
            symBitMap[151] = KRONOS_SYMBOL_FS_DIAMOND;
            symBitMap[165] = KRONOS_SYMBOL_BONUS;
            mathModel.SetSymbolImageIndices(symBitMap);

            // among other things, initializes the win probability and create the slot reel cross product
            mathModel.InitMathVars();
        }

        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            // Ranks run from 0 for Kronos to 7 for Club, following symbols 2..9 in paytable order.
            // BONUS, WILD and DIAMOND get no rank here and keep whatever base.InitSymbolPays gave
            // them.
            iSymbolRank[2] = 0;     // Kronos
            iSymbolRank[3] = 1;     // Temple
            iSymbolRank[4] = 2;     // Pegasus
            iSymbolRank[5] = 3;     // Throne
            iSymbolRank[6] = 4;     // Armlet
            iSymbolRank[7] = 5;     // Spade
            iSymbolRank[8] = 6;     // Heart
            iSymbolRank[9] = 7;     // Club

            // Pays are filled after the ranks, into the symbolPays table that the base method
            // prepared.
            mathModel.InitSymbolPays(symbolPays);
        }

        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            // Queues InitAssetBundles as a coroutine. Everything that reads jsonData or the loaded
            // textures and sounds needs it to have finished, which it signals through
            // EndInitCoroutine.
            InitCoroutineQueue.Add(InitAssetBundles());

        }

        private System.Collections.IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("Kronos.unity3d", KronosBundleVersion);
            // Polls once per frame until the bundle is ready; no load below starts before then.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }


            // Each name serves twice: as the asset name of a texture loaded one per frame, and as
            // the JSON name passed to jsonData.Load with the matching texture array, so entry k of
            // both arrays must describe the same atlas.
            string[] jsonFilenameArray = new string[] { "Kronos_Alpha0", "Kronos_Alpha1", "Kronos_Alpha2", "Kronos_Alpha3", "Kronos_Alpha4", "Kronos_HelpSymbols0", "Kronos_HelpSymbols1", "Kronos_HelpSymbols2", "Kronos_HelpSymbols3", "Kronos_HelpSymbols4" };
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
            for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
            {
                textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], System.String.Empty);
                // Yielding after each load spreads the ten texture loads over ten frames.
                yield return null;
            }

            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, System.String.Empty, textureArray);

            yield return null;   //jsonData.Load(); does LOTS OF LOADING, so yield frame between this and others
            reelPlateTexture = bundle.Load<Texture2D>("KronosReelPlate", System.String.Empty);
            // The free-spin plate reuses the base plate texture, so both modes show the same
            // plate.
            freeSpinReelPlateTexture = reelPlateTexture;
            reelStrips = bundle.Load<Texture2D>("ReelsBackground", System.String.Empty);

            BonusEndORCH = new PhantomSample();
            BonusEndORCH.LoadSound(bundle, "BonusEndORCH", 1, System.String.Empty);

            BonusIntroORCH = new PhantomSample();
            BonusIntroORCH.LoadSound(bundle, "BonusIntroORCH", 1, System.String.Empty);
            BonusTriggerSpinner = new PhantomSample();
            // These samples use the shorter LoadSound overload. m_pSampleFreeSpinMusic is what
            // GetFreeSpinMusicSoundFilename returns and what StartFreeSpinMusic and the fade logic
            // work with.
            BonusTriggerSpinner.LoadSound(bundle, "BonusTriggerSpinner");
            KronosExpandingWild = new PhantomSample();
            KronosExpandingWild.LoadSound(bundle, "KronosExpandingWild");
            m_pSampleFreeSpinMusic = new PhantomSample();
            m_pSampleFreeSpinMusic.LoadSound(bundle, "BonusTuneORCH");

            // Unload follows every Load above, and EndInitCoroutine comes last, so the queue moves
            // on only once every asset from this bundle is in place.
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// create the Unity Texture2D database from the Unity assets
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
            torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);

            // The help screens come from jsonData, so this method must run after InitAssetBundles
            // has finished. Each one also becomes the drawable for one paychart page, Help1 for
            // index 0 through Help5 for index 4.
            Help1 = new PhantomTexture(jsonData, "HelpScreen1", 1280, 720);
            Help2 = new PhantomTexture(jsonData, "HelpScreen2", 1280, 720);
            Help3 = new PhantomTexture(jsonData, "HelpScreen3", 1280, 720);
            Help4 = new PhantomTexture(jsonData, "HelpScreen4", 1280, 720);
            Help5 = new PhantomTexture(jsonData, "HelpScreen5", 1280, 720);
            // The reel strip background is wrapped for psReelStrips, which RenderReelPlateLayer
            // moves and scales with the reel transform.
            ptReelStrips = new PhantomTexture(reelStrips, 0.7398437f, 0.69166666f, new PhantomRect(0, 0, 0.9248047f, 0.97265625f));
            payglass1Drawable = Help1;
            payglass2Drawable = Help2;
            payglass3Drawable = Help3;
            payglass4Drawable = Help4;
            payglass5Drawable = Help5;
        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            {
                torvovanPaylineAnimationTileMap = null; //need openGL stuff
                // Every tile map here is built by name from jsonData with the same 1280 and 720
                // arguments; the Symbols map also takes a 1.012 factor in both directions.
                BonusAnims = new PhantomTileMap(jsonData, "BonusAnims", 1280, 720);
                KronosExpanding2Tall = new PhantomTileMap(jsonData, "KronosExpanding2Tall", 1280, 720);
                KronosExpanding3Tall = new PhantomTileMap(jsonData, "KronosExpanding3Tall", 1280, 720);
                m_pSymbolBasicAnim = new PhantomTileMap(jsonData, "Symbols", 1280, 720, 1.012f, 1.012f);
                m_pSymbolWildAnim = new PhantomTileMap(jsonData, "SmallBonusAndWild", 1280, 720);

                // Unlike the others, the anticipation map is built directly from
                // anticipationTexture, not from jsonData.
                anticipationTileMap = new PhantomTileMap(anticipationTexture, 0.1890625f, 0.76111114f, 202f, 341f, 5, 3, 0, 1024f, 1024f);
            }
        }


        /// <summary>
        ///  initializes textures that are used physically for gameplay, or for the bonus rounds
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            // Allocates one AnimatingTileMap for each symbol value 0..18, and each constant from
            // BONUS to FS_DIAMOND gets an entry below, so any symbol value can index the array
            // directly.
            animatingSymbols = new AnimatingTileMap[KRONOS_SYMBOL_MAX_SYMBOL_ENUM];
            animatingSymbolCount = KRONOS_SYMBOL_MAX_SYMBOL_ENUM;

            animatingSymbols[KRONOS_SYMBOL_BONUS] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 2, 0, 0);
            // Wild is the only symbol given a second map (SmallBonusAndWild) and the longer
            // argument list; every other symbol uses the Symbols map alone.
            animatingSymbols[KRONOS_SYMBOL_WILD] = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolWildAnim, 38, 16, 38, 16f);
            animatingSymbols[KRONOS_SYMBOL_KRONOS] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 16, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_TEMPLE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 22, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_PEGASUS] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 35, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_THRONE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 36, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_ARMLET] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 37, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_SPADE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 23, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_HEART] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 26, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_CLUB] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 29, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_DIAMOND] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 32, 0, 0);
            // The free-spin variants use other tiles of the same Symbols map.
            // InitAnimatingTileMapsOnFocus rebinds the same map pairs, so the two lists have to
            // change together.
            animatingSymbols[KRONOS_SYMBOL_FS_TEMPLE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 0, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_PEGASUS] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 13, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_THRONE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 14, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_ARMLET] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 15, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_SPADE] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 1, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_HEART] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 4, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_CLUB] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 7, 0, 0);
            animatingSymbols[KRONOS_SYMBOL_FS_DIAMOND] = new AnimatingTileMap(m_pSymbolBasicAnim, null, 10, 0, 0);

        }

        //initializes the phantom fonts, matching the Unity assests
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

        }

        /// <summary>
        /// Initializes all texts and text attributes that are used in this specific game
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            // Moves the credits-per-line and lines-played texts to this game's dashboard positions
            // after the base setup has placed them.
            torvovanCreditsPerLineText.SetAnchorPosition(0.59296876f, 0.9284722f);
            torvovanLinesPlayedText.SetAnchorPosition(0.396875f, 0.93333334f);
        }

        /// <summary>
        /// creates the special sprites and sets them up.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // psReelStrips starts at the reel plate mid point; RenderReelPlateLayer overwrites its
            // position and scale every frame.
            psReelStrips = new PhantomSprite(ptReelStrips);
            psReelStrips.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);
            ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.5f, 0.41203123f, 0.42f);

            // Builds one bonus sprite and one landing sprite for each of the 5 × 6 cells at that
            // cell's mid position, all at fade 0 so nothing shows until an animation is queued.
            // The per-reel Kronos overlays get no position here because HandleReelLandedEvent and
            // RenderSymbolOverlayLayer set it.
            for (int j = 0; j < 5; j++)
            {
                for (int k = 0; k < 6; k++)
                {
                    psBonusAnims[j, k] = new PhantomSprite(BonusAnims);
                    psBonusAnims[j, k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, k, m_eSlotType));
                    psBonusAnims[j, k].SetFadeLevel(0.0f);

                    psBonusLandingAnims[j, k] = new PhantomSprite(m_pSymbolWildAnim);
                    psBonusLandingAnims[j, k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, k, m_eSlotType));
                    psBonusLandingAnims[j, k].SetFadeLevel(0.0f);
                }

                m_pSymbolExpandKronos2Sprite[j] = new PhantomSprite(KronosExpanding2Tall);
                m_pSymbolExpandKronos2Sprite[j].SetFadeLevel(0.0f);
                m_pSymbolExpandKronos3Sprite[j] = new PhantomSprite(KronosExpanding3Tall);
                m_pSymbolExpandKronos3Sprite[j].SetFadeLevel(0.0f);

            }

            // This class never draws pSprite_Dummy. Its queued dummy actions act as timers,
            // checked through ActionsComplete and advanced by the Update call in
            // RenderGameOverlay.
            pSprite_Dummy = new PhantomSprite(System.String.Empty, pFont_MoreFreeSpinsFont);
        }

        // initializes everything else that each asset uses
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();

            // BonusTrigs holds exactly five samples, one per bonus landing in a spin, in order.
            BonusTrigs[0] = BONUS_TRIGGER_1;
            BonusTrigs[1] = BONUS_TRIGGER_2;
            BonusTrigs[2] = BONUS_TRIGGER_3;
            BonusTrigs[3] = BONUS_TRIGGER_4;
            BonusTrigs[4] = BONUS_TRIGGER_5;

            // The deluxe renderer receives torvovanPaylineAnimationTileMap, which
            // InitPhantomTileMaps set to null, and the 40-line count. RenderPaylineLayer uses it
            // for winning lines, while the base paylineRenderer draws the bet lines.
            paylineDeluxeRenderer = new WMSGPlusDeluxePaylineRenderer(torvovanPayline,
                torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
        }

        /// <summary>
        /// Every case and the fallback return null, so none of these events has a Kronos-specific
        /// sample here.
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
                    return null;

                case SoundTypes.SMALL_JACKPOT:
                    return null;

                case SoundTypes.LARGE_JACKPOT:
                    return null;
            }

            return null;
        }

        /// <summary>
        /// Left empty, so landings get no per-symbol sound; bonus landings play BonusTrigs from
        /// HandleReelLandedEvent instead.
        /// </summary>
        public override void PlaySymbolLandingSound(int reel, int row)
        {

        }



        public override PhantomSample GetStoryboardMusicFilename()
        {
            // could be null
            return null;
        }

        /* gets the free spin music filename. This should call an internal member of PhantomSlotGame to get the bonus id */
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            // could be null
            return m_pSampleFreeSpinMusic;
        }

        public override PhantomSample GetWinningWildSoundFilename()
        {
            // could be null
            return null;
        }

        /* gets the triggered feature sound filename. */
        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            // could be null, but all slots have this sound anyway
            return null;
        }

        /// <summary>
        /// Beat time per counter loop type; GENERIC_DING and any type not listed get 125.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING:
                    return 125f;
                case CreditCounterLoopTypes.NORMAL:
                    return 545f;
                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    return 575f;
                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    return 526f;
            }
            return 125f;
        }

        public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.NORMAL:
                    return null;
                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    return null;
                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    return null;
            }
            return null;
        }

        public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.NORMAL:
                    return null;
                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    return null;
                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    return null;
            }
            return null;
        }
        public override PhantomSample GetSmallPaySFXFilename()
        {
            {
                return null;
            }
        }

        public override int GetWildSymbol()
        {
            return KRONOS_SYMBOL_WILD;
        }

        /// <summary>
        /// The Kronos wild is answered here; every other symbol falls through to the base rule.
        /// </summary>
        public override bool SymbolIsWild(int symbolType)
        {
            if (symbolType == KRONOS_SYMBOL_WILD)
                return true;
            else
            {
                return base.SymbolIsWild(symbolType);
            }
        }

        /// <summary>
        /// −1 means no scatter symbol. The bonus symbol is handled through GetFreeSpinSymbol and
        /// SPECIFIC_SYMBOLS wins instead.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return -1;
        }

        /// <summary>
        /// Returns FS_DIAMOND (18) during free spins and DIAMOND (10) otherwise, the highest value
        /// of each set.
        /// </summary>
        public override int GetLastSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return KRONOS_SYMBOL_FS_DIAMOND;
            }
            else
            {
                return KRONOS_SYMBOL_DIAMOND;
            }
        }

        /// <summary>
        /// Returns 8 during free spins and 11 otherwise; the 8 covers only the FS_ variants, not
        /// the shared BONUS, WILD and KRONOS values.
        /// </summary>
        public override int GetSymbolCount()
        {
            if (m_bDoingFreeSpins)
            {
                return FREESPIN_SYMBOL_COUNT;
            }
            else return BASE_SYMBOL_COUNT;

        }

        public override string GetEncouragementText()
        {
            // Random.Range with int arguments excludes its upper bound, so the index is 0..12, one
            // of the 13 entries below.
            int Random_Text = UnityEngine.Random.Range(0, 13);
            string[] EncouragementText = new string[] { "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck", "Good Luck" };
            return EncouragementText[Random_Text];
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
        }

        public override void InitBonusCoords()
        {
        }

        /// <summary>
        /// this is a Title function that will be a per-game implementation
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            // After the base transition, keepSpinning lets RenderSymbolsLayer keep restarting
            // finished bonus celebrations, and once is reset for the next trigger. Outside
            // insta-spins, the dummy sprite runs a 1600 ms timer that
            // UpdateTransitionOutOfFreeSpinMode waits on before it clears the win offset.
            base.TransitionOutOfFreeSpins();
            keepSpinning = true;
            once = true;
            if (!bInstaSpinsEnabled)
                pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1600.0f);
            StopFreeSpinMusic();
            BonusEndORCH.Play();
        }

        /// <summary>
        /// Award table: 3 bonus symbols give 10 spins, 4 give 25 and 5 give 100 along with the
        /// special event broadcast; any other count, including more than 5, gives 0.
        /// </summary>
        protected int KronosFSWon()
        {
            int num = 0;

            int syms = KronosNumBonusSymbols();
            if (syms == 3)
                num = 10; // 3 = 10 free spins
            else if (syms == 4)
                num = 25; // 4 = 25 free spins
            else if (syms == 5)
            {
                num = 100; // 5 = 100 free spins
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
            }

            return num;
        }

        protected int KronosNumBonusSymbols()
        {
            // Counts KRONOS_SYMBOL_BONUS across all reels.
            int syms = GetTotalNumberOfSymbolsOnReels(KRONOS_SYMBOL_BONUS);
            return syms;
        }

        /// <summary>
        /// Before payouts, decides what the bonus symbols award. Inside free spins it adds to the
        /// running spin count; in the base game it queues a new FREE_SPINS bonus.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            if (m_bDoingFreeSpins)
            {

                // Retrigger: three or more bonus symbols add KronosFSWon() spins, so 3, 4 or 5 add
                // 10, 25 or 100 and a larger count adds 0. The retrigger animation and the 2000 ms
                // timer on bonusRetriggerOvalSprite run only outside insta-spins.
                if (GetTotalNumberOfSymbolsOnReels(KRONOS_SYMBOL_BONUS) >= 3)
                {
                    ZBELL_03a2.Play();
                    AdjustNumberOfFreeSpins(KronosFSWon(), true);
                    if (!bInstaSpinsEnabled)
                    {
                        PlayRetriggerAnimation(KronosFSWon());
                        bonusRetriggerOvalSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000.0f);
                    }
                }
            }
            else
            {
                // Uses the same 3/4/5 → 10/25/100 table as KronosFSWon, counted here with repeated
                // calls. num stays 0 for fewer than three bonus symbols, and then no bonus is
                // queued.
                int num = 0;

                if (GetTotalNumberOfSymbolsOnReels(KRONOS_SYMBOL_BONUS) == 3)
                    num = 10; // 3 = 10 free spins
                else if (GetTotalNumberOfSymbolsOnReels(KRONOS_SYMBOL_BONUS) == 4)
                    num = 25; // 4 = 25 free spins
                else if (GetTotalNumberOfSymbolsOnReels(KRONOS_SYMBOL_BONUS) == 5)
                {
                    num = 100; // 5 = 100 free spins
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                }

                if (num > 0)
                {

                    // With five symbols two special events go out: (0, 1) from the table above and
                    // (0, 5) here.
                    if (GetTotalNumberOfSymbolsOnReels(KRONOS_SYMBOL_BONUS) == 5)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 5));
                    }

                    // The bonus is a SPECIFIC_SYMBOLS line on the bonus symbol, which
                    // RenderPaylineLayer shows as scatter highlights and payboxes. It is shown as
                    // triggered immediately (0 ms) and transitions out after 5000 ms, or 10 ms
                    // with insta-spins.
                    BonusInformation bonusInfo = new BonusInformation();
                    bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
                    bonusInfo.iUniqueID = KRONOS_BONUS_FREE_SPIN;
                    bonusInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                    bonusInfo.line.AddWinningSymbol(KRONOS_SYMBOL_BONUS);
                    bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    bonusInfo.fTimeToShowTriggered = 0.0f;
                    bonusInfo.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 10f : 5000.0f;
                    bonusInfo.iFreeSpinCount = num;
                    bonusInfo.m_bUsePayoutTaskQueue = true;
                    bonusInfo.bNeedsToShowPaylineInfo = true;
                    AddBonusToQueue(bonusInfo, pQueue);
                }
            }
        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            base.UpdateTransitionOutOfFreeSpinMode();
            // fadeTime is 3000 ms, or 5 ms with insta-spins. The music changes to the end sting
            // only when that time has passed, the big-win overlay is fully faded in and the
            // free-spin music is still playing; stopping the music makes the last check false on
            // later frames, so the sting starts once.
            float fadeTime = 3000.0f;
            if (bInstaSpinsEnabled) fadeTime = 5f;

            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fadeTime && psBig_Win_TallyAwardOverlay.GetFadeLevel() == 1 && m_pSampleFreeSpinMusic.IsPlaying())
            {
                m_pSampleFreeSpinMusic.Stop();
                BonusEndORCH.Play();
            }
            // With reelSubState at 2, every Kronos overlay is hidden so none carries over into the
            // base game.
            if (reelSubState == 2)
            {
                for (int i = 0; i < 5; i++)
                {
                    m_pSymbolExpandKronos2Sprite[i].SetFadeLevel(0f);
                    m_pSymbolExpandKronos3Sprite[i].SetFadeLevel(0f);

                }
            }

            // The win offset set in InitFreeSpinsTriggered is cleared once the dummy timer from
            // TransitionOutOfFreeSpins has run and the reels are back at full scale.
            if (pSprite_Dummy.ActionsComplete() && xTransScale == 1f)
            {
                ClearFreeSpinWinOffset();
            }
        }

        /// <summary>
        /// Moves m_i64CreditsToPayout into m_iWinAmount and m_iCredits, all at once with
        /// insta-spins or in time-based steps otherwise, and wraps up the payout once nothing
        /// remains.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            if (bInstaSpinsEnabled)
            {
                // Insta-spins settle the whole payout up front. Zeroing m_fCreditPaidOutTimer
                // guarantees the throttled block below runs on this same frame and sees an empty
                // payout.
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }

            // Runs at most once per 15 ms, because m_fCreditPaidOutTimer is reset to the current
            // time at the end of each pass.
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15f)
            {
                // need to dispense the money gradually now
                if (m_i64CreditsToPayout > 0)
                {
                    //default mods value
                    long mods = m_i64CreditsToPayout;
                    // percentEllapsed is the share of m_fFreeSpinsMusicFadeInDelay that has passed
                    // since m_fCreditCounterStartTime, clamped to 0..1 below. mods is how far the
                    // credit meter lags behind start value + share × win value. Example: start
                    // 1000, win 200, half the time gone and credits at 1050 give 0.5 × 200 + 1000
                    // − 1050 = 50 credits this pass.
                    double percentEllapsed = ((PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay);

                    // from code review r16719: at the last 10 frames, percent exceeds 1.0, this can massively increase
                    // the divisor "winAmount", causing the mods value to be negative and opening up a massive can of worms
                    // in the code later on. This was fixed by using different functions and fixed with custom counter loops.
                    if (percentEllapsed > 1d)
                    {
                        percentEllapsed = 1d;
                    }
                    else if (percentEllapsed < 0d)
                    {
                        percentEllapsed = 0d;
                    }
                    // With a delay of 0 or less, mods keeps its default of the whole remaining
                    // payout and the result of the division above goes unused, so everything is
                    // paid in one pass.
                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                        mods = (long)((percentEllapsed) * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);

                    if (!bInstaSpinsEnabled)
                    {

                        // When mods covers the rest, the win and credit meters take only what was
                        // owed and the payout reaches zero.
                        if (m_i64CreditsToPayout >= mods)
                        {
                            m_iWinAmount += mods;
                            m_iCredits += mods;
                            m_i64CreditsToPayout -= mods;
                        }
                        else
                        {
                            m_iWinAmount += m_i64CreditsToPayout;
                            m_iCredits += m_i64CreditsToPayout;
                            m_i64CreditsToPayout = 0;
                        }
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }
                    // Marks the time of the last credit move; the bonus-queue wait below counts
                    // from it.
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                // Once the payout is empty, the coin spray stops, the win animation ends and
                // free-spin music resumes during free spins.
                if (m_i64CreditsToPayout == 0)
                {
                    pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    if (m_bDoingFreeSpins) ContinueFreeSpinMusic();
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    if (m_bNeedToCheckPayoutStatus)
                    {
                        // may still be waiting to add bonus rounds
                        if (m_BonusQueue.Size() == 0 || PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000.0f)
                        {
                            CheckPayoutStatus();
                        }
                    }
                }
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public override void HandleBonusInput()
        {
        }

        /// <summary>
        ///game state for when the bonus takes over
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            // Three waits gate the award screen: 1250 ms since transitionTimer (0 with
            // insta-spins), the dummy sprite's queued actions from InitFreeSpinsTriggered, and the
            // bonus's fTimeToShowTriggered since m_fStateUpdateTimer. The base update runs only
            // once all three have passed.
            float timeUntilClick = 1250;
            if (bInstaSpinsEnabled) timeUntilClick = 0f;
            if (PhantomUtil.PhantomGetTimeMS() - timeUntilClick > transitionTimer && pSprite_Dummy.ActionsComplete() && PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                // On the first qualifying frame only, the reels shrink to half scale and the award
                // text shows the spin count; the half scale is what HandleInput checks before it
                // starts the music. Insta-spins skip the screen by setting reelSubState to 2.
                if (once)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
                        psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1f); // you have awarded us with free spins text, sans words
                        psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString()); //set text to the # of free spins awarded
                        psFreeSpinsAwarded.SetFadeLevel(1f);
                        psClickToStartButtonBasic.SetFadeLevel(1f);
                        psClickToStartButtonClick.SetFadeLevel(1f);
                        psClickToStartButtonHover.SetFadeLevel(1f);
                        clickable = true;
                    }
                    else
                    {
                        reelSubState = 2;
                    }
                    once = false;
                }
                base.UpdateFreeSpinsTriggeredState();
            }
            // The click-to-start sprites end every frame at fade 0 in both branches; only
            // clickable changes, and it is true while the reels sit at half width.
            if (xTransScale == 0.5f)
            {
                psClickToStartButtonBasic.SetFadeLevel(0f);
                psClickToStartButtonClick.SetFadeLevel(0f);
                psClickToStartButtonHover.SetFadeLevel(0f);
                clickable = true;
            }
            else
            {
                psClickToStartButtonBasic.SetFadeLevel(0f);
                psClickToStartButtonClick.SetFadeLevel(0f);
                psClickToStartButtonHover.SetFadeLevel(0f);
                clickable = false;
            }
        }

        public override void InitFreeSpinsTriggered()
        {
            // SetFreeSpinWinOffset pairs with ClearFreeSpinWinOffset in
            // UpdateTransitionOutOfFreeSpinMode. Outside insta-spins, the intro music is queued
            // and a 2800 ms dummy timer holds UpdateFreeSpinsTriggeredState back until it ends.
            base.InitFreeSpinsTriggered();
            SetFreeSpinWinOffset();
            ZBELL_03a2.Play();

            if (!bInstaSpinsEnabled)
            {
                pSprite_Dummy.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), BonusIntroORCH, true);
                pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2800);
            }
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            // The reel strip background follows xTransPos, yTransPos, xTransScale and yTransScale
            // every frame, so any reel scaling applies to it too.
            psReelStrips.SetMidPosition(xTransPos, yTransPos);
            psReelStrips.SetXScale(xTransScale);
            psReelStrips.SetYScale(yTransScale);
            psReelStrips.Draw();
        }

        public override int GetFreeSpinSymbol()
        {
            return KRONOS_SYMBOL_BONUS;
        }
        public override void ResetSpinBasedVariables()
        {
            // Reset so the next spin's first bonus landing plays BonusTrigs[0] again.
            bonusSymbolCount = 0;
        }

        public override void HandleReelLandedEvent(int reel, int row)
        {
            // Handles one landed reel: bonus landing effects, the bonus celebration on the last
            // reel, Kronos expansion overlays, and anticipation for the next reel.
            base.HandleReelLandedEvent(reel, row);

            // Rows 1..3 are checked. Reels 0 to 2 play every bonus landing; reel 3 only when the
            // total bonus count exceeds 1, and reel 4 only when it exceeds 2. Example: bonus
            // symbols on reels 0 and 3 only give a total of 2, so the reel 3 landing plays; a
            // single bonus on reel 4 gives 1 and stays quiet.
            for (int i = 1; i < 4; i++)
            {
                if (reel < 3 && GetSymbolImageIndex(reel, i) == GetFreeSpinSymbol())
                {

                    // The landing sprite shows at once, and a fade to 0 is queued 1000 ms later;
                    // RenderSymbolsLayer draws it only while its fade level is exactly 1.
                    // bonusSymbolCount then selects the next of the five BonusTrigs sounds.
                    psBonusLandingAnims[reel, i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, KRONOS_SYMBOL_FS_SPADE, 16f);
                    psBonusLandingAnims[reel, i].SetFadeLevel(1f);
                    psBonusLandingAnims[reel, i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0, 0);
                    BonusTrigs[bonusSymbolCount].Play();
                    bonusSymbolCount++;
                }
                else if (reel == 3 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) > 1 && GetSymbolImageIndex(reel, i) == GetFreeSpinSymbol())
                {
                    psBonusLandingAnims[reel, i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, KRONOS_SYMBOL_FS_SPADE, 16f);
                    psBonusLandingAnims[reel, i].SetFadeLevel(1f);
                    psBonusLandingAnims[reel, i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0, 0);
                    BonusTrigs[bonusSymbolCount].Play();
                    bonusSymbolCount++;
                }
                else if (reel == 4 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) > 2 && GetSymbolImageIndex(reel, i) == GetFreeSpinSymbol())
                {
                    psBonusLandingAnims[reel, i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, KRONOS_SYMBOL_FS_SPADE, 16f);
                    psBonusLandingAnims[reel, i].SetFadeLevel(1f);
                    psBonusLandingAnims[reel, i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0, 0);
                    BonusTrigs[bonusSymbolCount].Play();
                    bonusSymbolCount++;
                }
            }


            // When the last reel lands with three or more bonus symbols, the celebration starts on
            // every bonus sprite in rows 1..3, and transitionTimer records the time for
            // UpdateFreeSpinsTriggeredState. RenderSymbolsLayer draws these sprites only on cells
            // that hold a bonus symbol.
            if (reel == 4 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3)
            {
                for (int a = 0; a < 5; a++)
                {
                    for (int b = 1; b < 4; b++)
                    {
                        psBonusAnims[a, b].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), KRONOS_SYMBOL_MAX_SYMBOL_ENUM, 36, 16f);
                        transitionTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                }
            }

            // After the last reel, looks for a Kronos run of three on any bet line, on reels 0–2
            // or on reels 2–4, with the wild counting as Kronos. Reels 2–4 are checked because
            // SymbolPaysBackwards lets Kronos pay from the right.
            if (reel == 4)
            {
                bool kronosrow = false;

                for (int pl = 0; pl < m_iPaylinesBetCount; pl++)
                {
                    GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(0));
                    if (GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(0)) == KRONOS_SYMBOL_KRONOS || GetSymbolImageIndex(0, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(0)) == GetWildSymbol())
                        if (GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(1)) == KRONOS_SYMBOL_KRONOS || GetSymbolImageIndex(1, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(1)) == GetWildSymbol())
                            if (GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(2)) == KRONOS_SYMBOL_KRONOS || GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(2)) == GetWildSymbol())
                            {
                                // A run on reels 0–2 already decides this line, so the reels 2–4
                                // check is skipped. kronosrow is never reset inside the loop, so
                                // one matching line is enough.
                                kronosrow = true;
                                continue;
                            }


                    if (GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(2)) == KRONOS_SYMBOL_KRONOS || GetSymbolImageIndex(2, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(2)) == GetWildSymbol())
                        if (GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(3)) == KRONOS_SYMBOL_KRONOS || GetSymbolImageIndex(3, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(3)) == GetWildSymbol())
                            if (GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(4)) == KRONOS_SYMBOL_KRONOS || GetSymbolImageIndex(4, SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(4)) == GetWildSymbol())
                            {
                                kronosrow = true;
                            }
                }

                if (kronosrow)
                {
                    // stack[a] tells whether reel a belongs to three consecutive reels that each
                    // hold Kronos: reel 0 needs reels 0–2; reel 1 needs 0–2 or 1–3; reel 2 needs
                    // any of 0–2, 1–3 or 2–4; reel 3 needs 1–3 or 2–4; reel 4 needs 2–4. These
                    // checks pass true as the last argument of GetNumberOfSymbolsOnReel, and the
                    // counts further down pass false.
                    bool play = false;
                    bool[] stack = new bool[5];
                    for (int a = 0; a < 5; a++)
                    {
                        switch (a)
                        {
                            case 0:
                                if (GetNumberOfSymbolsOnReel(0, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0)
                                {
                                    stack[a] = true;
                                }
                                break;
                            case 1:
                                if (GetNumberOfSymbolsOnReel(0, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 ||
                                   GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0)
                                {
                                    stack[a] = true;
                                }
                                break;
                            case 2:
                                if (GetNumberOfSymbolsOnReel(0, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 ||
                                    GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0 ||
                                    GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(4, KRONOS_SYMBOL_KRONOS, true) > 0)
                                {
                                    stack[a] = true;
                                }
                                break;

                            case 3:
                                if (GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(4, KRONOS_SYMBOL_KRONOS, true) > 0 ||
                                    GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0)
                                {
                                    stack[a] = true;
                                }
                                break;
                            case 4:
                                if (GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(4, KRONOS_SYMBOL_KRONOS, true) > 0)
                                {
                                    stack[a] = true;
                                }
                                break;
                        }
                    }

                    // A reel in such a run gets an overlay sized by its Kronos count: exactly 2
                    // gets the two-tall sprite and exactly 3 the three-tall one, while a single
                    // Kronos gets none. Both fade in starting 50 ms from now.
                    for (int a = 0; a < 5; a++)
                    {
                        if (GetNumberOfSymbolsOnReel(a, KRONOS_SYMBOL_KRONOS, false) == 2 && stack[a] == true)
                        {
                            // The two-tall overlay sits half a symbol below row 1's centre when
                            // row 1 holds Kronos (rows 1 and 2), and otherwise half a symbol below
                            // row 2's centre (rows 2 and 3). RenderSymbolOverlayLayer re-places it
                            // every frame using the reel transform.
                            if (GetSymbolImageIndex(a, 1) == KRONOS_SYMBOL_KRONOS)
                            {
                                m_pSymbolExpandKronos2Sprite[a].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(a, 1, m_eSlotType).x,
                                  SlotUtilityFunctions.GetSymbolMidPosition(a, 1, m_eSlotType).y + SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2);
                            }
                            else
                            {
                                m_pSymbolExpandKronos2Sprite[a].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(a, 2, m_eSlotType).x,
                                            SlotUtilityFunctions.GetSymbolMidPosition(a, 2, m_eSlotType).y + SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2);
                            }
                            m_pSymbolExpandKronos2Sprite[a].QueueFade(PhantomUtil.PhantomGetTimeMS() + 50, 0, 1, 25);
                            m_pSymbolExpandKronos2Sprite[a].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 50, 0, KRONOS_SYMBOL_FS_ARMLET, 15f);
                            play = true;
                        }
                        else if (GetNumberOfSymbolsOnReel(a, KRONOS_SYMBOL_KRONOS, false) == 3 && stack[a] == true)
                        {
                            // The three-tall overlay centres on row 2, the middle of rows 1..3.
                            m_pSymbolExpandKronos3Sprite[a].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(a, 2, m_eSlotType));
                            m_pSymbolExpandKronos3Sprite[a].QueueFade(PhantomUtil.PhantomGetTimeMS() + 50, 0, 1, 25);
                            m_pSymbolExpandKronos3Sprite[a].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 50, 0, KRONOS_SYMBOL_FS_ARMLET, 15f);
                            play = true;
                        }
                    }
                    // The expansion sound plays once per landing, however many reels expand.
                    if (play == true)
                    {
                        KronosExpandingWild.Play();
                    }
                }
            }

            // Kronos-stack anticipation: if reels 1 and 2 show Kronos when reel 2 lands, reel 3
            // anticipates; if reels 2 and 3 do when reel 3 lands, reel 4 anticipates. The stack
            // sound stops when reel 4 lands.
            switch (reel)
            {
                case 2:
                    if (GetNumberOfSymbolsOnReel(1, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0)
                    {
                        DoReelAnticipation(reel + 1, true);
                    }
                    break;
                case 3:
                    if (GetNumberOfSymbolsOnReel(2, KRONOS_SYMBOL_KRONOS, true) > 0 && GetNumberOfSymbolsOnReel(3, KRONOS_SYMBOL_KRONOS, true) > 0)
                    {
                        DoReelAnticipation(reel + 1, true);
                    }
                    break;
                case 4:
                    GPlus2Anticipation2.Stop();
                    break;
            }

            //Bonus Anticipation
            int cou = 0;
            // Sums bonus symbols on reels 0 through the landed reel; two or more before the last
            // reel make the next reel anticipate. Example: one bonus on reel 0 and one on reel 1
            // give cou = 2 when reel 1 lands, so reel 2 anticipates.
            for (int a = 0; a <= reel; a++)
            {
                cou += GetNumberOfSymbolsOnReel(a, KRONOS_SYMBOL_BONUS, false);
            }
            if (cou >= 2 && reel < 4)
            {
                DoReelAnticipation(reel + 1);
            }
        }

        public override void DoReelAnticipation(int reel)
        {
            // The one-argument override goes to plain anticipation, which uses anticipationSound
            // rather than the Kronos-stack sound.
            DoReelAnticipation(reel, false);
        }

        // PerPort: overloading doesn't work as of this first version, so we need a new verison of DoReelAnticipation
        //          here.
        public void DoReelAnticipation(int reel, bool isKronosStack)
        {
            // During a skill stop, anticipation is skipped entirely, including bDoingAnticipation.
            // Because of this the spin time is not stretched in GetNorvaTixDuration.
            if (!m_bDoingSkillStop)
            {
                // The stack sound starts only if it is not already playing, so anticipation on
                // reels 3 and then 4 keeps a single sample running. bDoingAnticipation adds 1500
                // ms to GetNorvaTixDuration and makes RenderGameOverlay draw the anticipation
                // animation over anticipationReel.
                if (isKronosStack)
                {
                    if (!GPlus2Anticipation2.IsPlaying()) GPlus2Anticipation2.Play();
                }
                else
                {
                    anticipationSound.Play();
                }
                bDoingAnticipation = true;
                anticipationReel = reel;
                anticipationAnimatingTileMap.StartAnimating();
                // Spin music is faded out while anticipation plays.
                spinMusic.SetFadeOut(100);
            }
        }

        /// <summary>
        /// based on the game type and the rules of the game determine whether symbols
        /// pay backwards
        /// </summary>
        public override bool SymbolPaysBackwards(int symbol)
        {
            // Only Kronos pays right to left; wins flagged isBackwardPayline are drawn with
            // DrawReversePayline and animated from reel 4 down.
            return (symbol == KRONOS_SYMBOL_KRONOS);
        }

        public override void RenderPaycharts()
        {
            // Page index 0..4 picks one of the five help screens; any other index draws nothing.
            if (m_iCurrentPaychartIndex == 0)
                payglass1Drawable.Draw(paychartDrawRect);
            else if (m_iCurrentPaychartIndex == 1)
                payglass2Drawable.Draw(paychartDrawRect);
            else if (m_iCurrentPaychartIndex == 2)
                payglass3Drawable.Draw(paychartDrawRect);
            else if (m_iCurrentPaychartIndex == 3)
                payglass4Drawable.Draw(paychartDrawRect);
            else if (m_iCurrentPaychartIndex == 4)
                payglass5Drawable.Draw(paychartDrawRect);
        }

        public void RenderReelStuff() // this is called one screen atlas before game loads
        {
            // Draws every layer in a fixed order, from the reel plate through symbols, overlays,
            // paylines and meters to the game overlay. Later calls paint over earlier ones, so
            // reordering changes what appears on top.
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
            RenderSkittles();
            RenderGameOverlay();

        }

        /// <summary>
        /// Renders the payline and the WinningLines
        /// </summary>
        public override void RenderPaylineLayer()
        {
            int i, j;
            WinningLineInfo win;
            SlotSymbolPosition pos = null;

            // phantom migration - only if Bonus Information is still needed
            highlighter.Update();

            // this has to be down earlier in the code, because the code for WinningLineTypes.SPECIFIC_SYMBOLS
            // calls DrawPaybox, which must be called after the highlights are updated. Either re-structure the code in this
            // function, or call highlighter.Update() at the beginning, and highlighter.Draw() here as it is now.
            if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                // During a trigger state only the first winning line, the bonus, is highlighted,
                // as scatter cells.
                if (currentWinningLines.Size() > 0)
                {
                    win = currentWinningLines[0];
                    if (win.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // rows is 5 reels × 4 entries, all −1. Each symbol of interest sets [reel,
                        // row − 1] to 0, so symbol rows 1..4 fill columns 0..3. Example: a bonus
                        // at reel 2, row 3 marks rows[2, 2].
                        int[,] rows = new int[,]
                        {
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1}
                        };

                        for (i = 0; i < win.symbolsOfInterest.Size(); i++)
                        {
                            rows[win.symbolsOfInterest[i].reel, win.symbolsOfInterest[i].row - 1] = 0;
                        }

                        highlighter.CreateScatterHighlight(rows);
                    }
                }
            }
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // In payout states the current line is highlighted: a normal payline by its index
                // and symbol count, and a SPECIFIC_SYMBOLS win by its cells, marked the same way
                // as above.
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    win = currentWinningLines[m_iCurrentWinningLineIndex];

                    if (win.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        highlighter.CreateHighlight(win.paylineIndex, win.winningSymbolCount);
                    }
                    else if (win.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        int[,] rows = new int[,]
                        {
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1}
                        };

                        for (i = 0; i < win.symbolsOfInterest.Size(); i++)
                        {
                            rows[win.symbolsOfInterest[i].reel, win.symbolsOfInterest[i].row - 1] = 0;
                        }

                        highlighter.CreateScatterHighlight(rows);
                    }
                }
            }

            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS)
            {
                // While bets are placed and solid paylines are on, every bet line (40) is drawn
                // with the base paylineRenderer.
                if (m_iPaylinesBetCount > 0)
                {
                    for (i = 0; i < m_iPaylinesBetCount; i++)
                    {
                        paylineRenderer.DrawPayline(i, 0, 0, true);
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    win = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (win.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // Backward wins are drawn from the right with DrawReversePayline; forward
                        // wins use DrawPayline. Both show the symbol count and credits won.
                        if (win.isBackwardPayline)
                        {
                            paylineDeluxeRenderer.DrawReversePayline(win.paylineIndex, win.winningSymbolCount, win.creditsWon, false);
                        }
                        else
                        {
                            paylineDeluxeRenderer.DrawPayline(win.paylineIndex, win.winningSymbolCount, win.creditsWon, false);
                        }
                    }
                    else if (win.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // A SPECIFIC_SYMBOLS win gets one paybox per symbol position, each showing
                        // creditsWon in the line's paybox colour.
                        for (j = 0; j < win.symbolsOfInterest.Size(); j++)
                        {
                            pos = win.symbolsOfInterest[j];
                            paylineDeluxeRenderer.DrawPaybox(pos.reel, pos.row, win.creditsWon, win.payboxColor);
                        }
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    win = currentWinningLines[0];
                    if (win.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (j = 0; j < win.symbolsOfInterest.Size(); j++)
                        {
                            pos = win.symbolsOfInterest[j];
                            paylineDeluxeRenderer.DrawPaybox(pos.reel, pos.row, win.creditsWon, win.payboxColor);
                        }
                    }

                }
            }

        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            // Every frame both overlays of each reel are re-placed through the reel transform:
            // screen x = (cell x − xTransPos) × xTransScale + xTransPos. Example: cell x 0.3,
            // xTransPos 0.5 and scale 0.5 give 0.4; at scale 1 x stays 0.3.
            for (int i = 0; i < 5; i++)
            {
                m_pSymbolExpandKronos2Sprite[i].Update();
                // The value 2 is KRONOS_SYMBOL_KRONOS. The two-tall overlay's y is yTransPos moved
                // by half a scaled symbol height, in a direction set by whether row 1 holds
                // Kronos; the three-tall overlay sits at yTransPos.
                if (GetSymbolImageIndex(i, 1) == 2)
                {

                    m_pSymbolExpandKronos2Sprite[i].SetMidPosition((SlotUtilityFunctions.GetSymbolMidPosition(i, 1, m_eSlotType).x - xTransPos) * xTransScale + xTransPos,
                                                                        yTransPos - SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2 * yTransScale);
                }
                else
                {
                    m_pSymbolExpandKronos2Sprite[i].SetMidPosition((SlotUtilityFunctions.GetSymbolMidPosition(i, 2, m_eSlotType).x - xTransPos) * xTransScale + xTransPos,
                                                                        yTransPos + SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2 * yTransScale);
                }
                m_pSymbolExpandKronos2Sprite[i].SetXScale(xTransScale);
                m_pSymbolExpandKronos2Sprite[i].SetYScale(yTransScale);
                m_pSymbolExpandKronos2Sprite[i].Draw();

                m_pSymbolExpandKronos3Sprite[i].Update();
                m_pSymbolExpandKronos3Sprite[i].SetMidPosition((SlotUtilityFunctions.GetSymbolMidPosition(i, 2, m_eSlotType).x - xTransPos) * xTransScale + xTransPos,
                                                                    yTransPos);
                m_pSymbolExpandKronos3Sprite[i].SetXScale(xTransScale);
                m_pSymbolExpandKronos3Sprite[i].SetYScale(yTransScale);
                m_pSymbolExpandKronos3Sprite[i].Draw();
            }
        }

        public override void RenderSkittles()
        {
            base.RenderSkittles();
        }

        public override void RenderSymbolsLayer()
        {
            // Two passes over 5 reels × 6 rows: the first draws every symbol, and the second draws
            // bonus and landing animations, so those appear above all symbols, neighbours
            // included.
            int i = 0;
            int j = 0;

            float x = 0;
            float y = 0;

            RenderTransform rend = new RenderTransform();

            for (i = 0; i < 5; i++)
            {
                for (j = 0; j < 6; j++)
                {
                    // Invisible reels are skipped entirely, so symbols are drawn while a reel
                    // stands VISIBLE or is in FADE_IN or FADE_OUT.
                    if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                        continue;

                    // A fading reel's alpha is elapsed / fFadeLength, or 1 minus that for
                    // FADE_OUT, clamped to 0..1. Example: fFadeTimer 1000, fFadeLength 500 and now
                    // 1250 give 0.5 in both directions; at 1600 FADE_IN clamps to 1 and FADE_OUT
                    // to 0.
                    if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        rend.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    }
                    else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        rend.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;

                    }
                    else
                    {
                        rend.color.a = 1;
                    }
                    if (rend.color.a > 1)
                    {
                        rend.color.a = 1;
                    }
                    else if (rend.color.a < 0)
                    {
                        rend.color.a = 0;
                    }
                    rend.xScale = xTransScale;
                    rend.yScale = yTransScale;

                    //Update x and y with reel move coordinates
                    PhantomPoint pointData = GetScalableSymbolMidPosition(i, j, m_eSlotType);
                    x = pointData.x;
                    // fCurrentYOffset moves the symbol with its reel while it spins.
                    y = pointData.y + slotReels[i].fCurrentYOffset;

                    // Animating symbols on rows 1..GetSlotRowCount go through
                    // RenderSymbolAnimation, except those SymbolAnimatesOnSecondLayer claims,
                    // which this pass skips. Every other symbol is drawn statically by type inside
                    // the reel clip rect.
                    if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        if (!SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j]))
                        {
                            // do the animation for the symbol
                            RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                        }
                    }
                    else
                    {
                        DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
                        animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(x, y, false, rend);
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
            for (i = 0; i < 5; i++)
            {
                for (j = 0; j < 6; j++)
                {
                    if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                        continue;

                    if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        rend.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    }
                    else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        rend.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;

                    }
                    else
                    {
                        rend.color.a = 1;
                    }
                    if (rend.color.a > 1)
                    {
                        rend.color.a = 1;
                    }
                    else if (rend.color.a < 0)
                    {
                        rend.color.a = 0;
                    }
                    //Update x and y with reel move coordinates

                    PhantomPoint pointData = GetScalableSymbolMidPosition(i, j, m_eSlotType);
                    x = pointData.x;
                    y = pointData.y + slotReels[i].fCurrentYOffset;

                    DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
                    
                    // A bonus symbol always shows its animated sprite over the static image. With
                    // keepSpinning, a finished celebration restarts; otherwise a finished sprite
                    // rests on tile KRONOS_SYMBOL_MAX_SYMBOL_ENUM. The fade is raised to 1 only
                    // for this draw and dropped back to 0, so the sprite shows only through this
                    // path.
                    if (GetSymbolImageIndex(i, j) == KRONOS_SYMBOL_BONUS)
                    {
                        if (keepSpinning && psBonusAnims[i, j].ActionsComplete())
                        {
                            psBonusAnims[i, j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), KRONOS_SYMBOL_MAX_SYMBOL_ENUM, 36, 16f);
                        }
                        if (psBonusAnims[i, j].ActionsComplete())
                        {
                            psBonusAnims[i, j].SetCurrentTile(KRONOS_SYMBOL_MAX_SYMBOL_ENUM);
                        }
                        // renders a totally idle temple on top of each other symbol 
                        psBonusAnims[i, j].SetFadeLevel(1);
                        // The vertical offset is 20/576 ≈ 0.0347 of the screen, scaled with the
                        // reels.
                        psBonusAnims[i, j].SetMidPosition(x, y + (20f / 576f) * yTransScale); //offset needs to be per game
                        psBonusAnims[i, j].SetXScale(xTransScale);
                        psBonusAnims[i, j].SetYScale(yTransScale);
                        psBonusAnims[i, j].Draw();
                        psBonusAnims[i, j].Update();
                        psBonusAnims[i, j].SetFadeLevel(0);
                    }
                    //Temple landing animation
                    if (psBonusLandingAnims[i, j].GetFadeLevel() == 1 && psBonusAnims[i, j].ActionsComplete())
                    {
                        // The landing animation draws while its fade level is exactly 1, from
                        // landing until the fade queued 1000 ms later, and it is held back while
                        // the celebration on the same cell is still running.
                        psBonusLandingAnims[i, j].SetMidPosition(x, y);	// updates only if visible
                        psBonusLandingAnims[i, j].Update();
                        psBonusLandingAnims[i, j].Draw();
                        psBonusLandingAnims[i, j].SetXScale(xTransScale);
                        psBonusLandingAnims[i, j].SetYScale(yTransScale);
                    }
                    DrawUtils.UnSetClipRect();   
                }

            }
        }

        public override void RenderSymbolAnimation(int symbolType, int reel, int row)
        {
            // Uses the same fade alpha and reel transform as RenderSymbolsLayer, so an animating
            // symbol fades and scales with its reel.
            RenderTransform rend = new RenderTransform();
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                rend.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                rend.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;

            }
            else
            {
                rend.color.a = 1;
            }
            if (rend.color.a > 1)
            {
                rend.color.a = 1;
            }
            else if (rend.color.a < 0)
            {
                rend.color.a = 0;
            }
            rend.xScale = xTransScale;
            rend.yScale = yTransScale;
            //Update x and y with reel move coordinates

            PhantomPoint pointData = GetScalableSymbolMidPosition(reel, row, m_eSlotType);
            float x = pointData.x;
            float y = pointData.y + slotReels[reel].fCurrentYOffset;

            animatingSymbols[symbolType].DrawMidWithAnimationOverride(x, y, true, rend);
        }

        public override void SetAllReelsToSpin()
        {
            base.SetAllReelsToSpin();
            // Clearing keepSpinning on each new spin stops bonus celebrations from restarting
            // after they finish.
            keepSpinning = false;

        }

        public override void SetAllWinningSymbolsToAnimate()
        {
            // All symbols go idle first, and then only cells on the current winning line are set
            // to animate; an index out of range leaves every symbol idle.
            SetAllSymbolsState(SymbolStates.IDLE);
            if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
            {
                int i, j;

                WinningLineInfo win = currentWinningLines[m_iCurrentWinningLineIndex];
                if (win.isBackwardPayline)
                {
                    if (win.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // Backward lines count down from reel 4: a winningSymbolCount of 3
                        // animates reels 4, 3 and 2 at the rows given by the payline shape. A cell
                        // animates only if it holds a winning type or the wild.
                        for (i = 4; i > 4 - win.winningSymbolCount; i--)
                        {
                            j = SlotUtilityFunctions.GetPaylineShape(win.paylineIndex, m_eSlotType).paylineIndexes[i];
                            if (win.IsWinningSymbolType(slotReels[i].GetReelSymbol(j)) ||
                                slotReels[i].GetReelSymbol(j) == GetWildSymbol())
                            {
                                slotReels[i].SetSymbolToAnimate(j);
                            }
                        }
                    }
                    else if (win.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        SlotSymbolPosition pos;
                        // SPECIFIC_SYMBOLS wins animate every listed position directly, without
                        // checking symbol types.
                        for (int k = 0; k < win.symbolsOfInterest.Size(); k++)
                        {
                            pos = win.symbolsOfInterest[k];
                            slotReels[pos.reel].SetSymbolToAnimate(pos.row);
                        }
                    }
                }
                else
                {
                    if (win.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // Forward lines cover reels 0..winningSymbolCount − 1 under the same
                        // type-or-wild rule.
                        for (i = 0; i < win.winningSymbolCount; i++)
                        {
                            j = SlotUtilityFunctions.GetPaylineShape(win.paylineIndex, m_eSlotType).paylineIndexes[i];
                            if (win.IsWinningSymbolType(slotReels[i].GetReelSymbol(j)) ||
                                slotReels[i].GetReelSymbol(j) == GetWildSymbol())
                            {
                                slotReels[i].SetSymbolToAnimate(j);
                            }
                        }
                    }
                    else if (win.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        SlotSymbolPosition pos;
                        for (int k = 0; k < win.symbolsOfInterest.Size(); k++)
                        {
                            pos = win.symbolsOfInterest[k];
                            slotReels[pos.reel].SetSymbolToAnimate(pos.row);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///Renders the Credit and Bet Information that shows up on the Dashboard in certain states
        /// </summary>
        public override void RenderCreditAndBetInformation() // runtime optimization possible (a lot of string concat's and such)
        {
            /* draws the info at the bottom of the screen containing amount for bet and credits left */
            base.RenderCreditAndBetInformation();

            /* draw the denomination if the game state is right */
            if (CONFIG_UseRetailDashBoardInformationText)
            {
                PhantomRect winsdrawRect;
                // The anchor positions depend on bShowFreeSpinsReelPlate; both branches use
                // winAnimDrawRect for the win animation.
                if (!bShowFreeSpinsReelPlate)
                {
                    betText.SetAnchorPosition(new PhantomPoint(0.5949219f, 0.8125f));
                    creditsText.SetAnchorPosition(new PhantomPoint(0.4675781f, 0.8138889f));
                    winText.SetAnchorPosition(new PhantomPoint(0.7453125f, 0.79097223f));
                    winsdrawRect = winAnimDrawRect;
                }
                else
                {
                    creditsText.SetAnchorPosition(new PhantomPoint(0.41328126f, 0.80277777f));
                    betText.SetAnchorPosition(new PhantomPoint(0.55546874f, 0.80277777f));
                    winText.SetAnchorPosition(new PhantomPoint(0.67929685f, 0.7777778f));
                    winsdrawRect = winAnimDrawRect;
                }

                creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                creditsText.Draw();
                RenderTransform tr = new RenderTransform();
                tr.xScale = 0.8f;
                // The bet meter shows the total bet, m_iBetPerLine × m_iPaylinesBetCount, drawn at
                // 0.8 horizontal scale; a 1-credit line bet on 40 lines shows 40.
                betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
                betText.Draw(tr);

                if (bShowFreeSpinsReelPlate)
                {
                    freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
                    freeSpinsRemainingText.Draw();
                }

                if (bShowingWinAnimation)
                {
                    // The win animation advances one frame every 77 ms through frames 0..12 and
                    // wraps to 0. During the first loop alpha is frame / 12, so frame 6 draws at
                    // 0.5; after the wrap it draws opaque.
                    if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f)
                    {
                        if ((++currentWinAnimFrame) >= 13)
                        {
                            currentWinAnimFrame = 0;
                            bWinAnimFirstLoop = false;
                        }
                        lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS(); // reset the timer
                    }

                    if (bWinAnimFirstLoop == true)
                    {
                        RenderTransform rt = new RenderTransform();
                        rt.color.a = (float)currentWinAnimFrame / 12.0f; // fade up linearly for the first loop
                        torvovanAtlas.Draw(winsdrawRect, winAnimUVRects[currentWinAnimFrame], rt);
                    }
                    else
                    {
                        // don't need to cache it. this class re-chaches itself often. just keep doing this in this instance
                        torvovanAtlas.Draw(winsdrawRect, winAnimUVRects[currentWinAnimFrame]);
                    }
                }

                string ss;
                // While a free-spin win offset is set, the win meter includes it: the base game
                // shows the offset alone and free spins show offset + free-spin win. Without an
                // offset it shows m_iWinAmount or m_i64FreeSpinWinAmount.
                if (!bHasFreeSpinWinOffset)
                {
                    if (!m_bDoingFreeSpins)
                    {
                        ss = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                    }
                    else
                    {
                        ss = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                    }
                }
                else
                {
                    if (!m_bDoingFreeSpins)
                    {
                        ss = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                    }
                    else
                    {
                        ss = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
                    }
                }

                // The font follows string length: up to 3 characters large, 4 medium, 5 or more
                // small; "1234" uses the medium font.
                if (ss.Length <= 3)
                {
                    winText.SetFont(winMeterLargeFont);
                }
                else if (ss.Length <= 4)
                {
                    winText.SetFont(winMeterMediumFont);
                }
                else
                {
                    winText.SetFont(winMeterSmallFont);
                }
                winText.SetText(ss);
                winText.Draw();
            }
        }

        public override float GetNorvaTixDuration(int reel)
        {
            float dur = base.GetNorvaTixDuration(reel);
            // Each reel's spin duration grows by 1500 while anticipation is active.
            if (bDoingAnticipation)
                dur += 1500f;

            return dur;
        }

        /// <summary>
        /// The settings for how the Dashboard messages appear
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            // The denomination image appears only in the base game.
            if (TORVOVANFiveReelSlotGame.drawDenom && !m_bDoingFreeSpins)
                ptDenoms[(int)m_eCurrentDenomination].Draw(prDenomDrawRect);

            if (m_bDoingFreeSpins)
            {
                freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
                freeSpinsRemainingText.Draw();

            }

            if (!bShowFreeSpinsReelPlate && TORVOVANFiveReelSlotGame.drawDenom)
            {
                for (int tt = 0; tt < 17; tt++)
                {
                    if (m_eCurrentDenomination == denomValues[tt])
                    {
                        break;
                    }
                }
            }

            // Message priority: the current winning line's text during payouts, BONUS! in either
            // trigger state, Good Luck! while spinning in the base game, Bonus Reels In Play
            // during free spins, and otherwise an empty message.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.000f, 1.0f, 1.0f));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.000f, 1.0f, 1.0f));
            }
            else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
            {
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.000f, 1.0f, 1.0f));
            }

            else if (m_bDoingFreeSpins)
            {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.000f, 1.0f, 1.0f));
            }
            else
            {
                SetMessageText("", new PhantomColor(1.0f, 1.000f, 1.0f, 1.0f));
            }
            if (m_bDoingFreeSpins)
            {
                SetMessagePosition(0.5f, 0.758f);

            }
            else
            {
                SetMessagePosition(0.5f, 0.758f);
            }

            // Stroke text is drawn before centre text, so the centre text sits on top.
            torvovanMessageStrokeText.Draw();
            torvovanMessageCenterText.Draw();

        }

        public override string GetFreeSpinsPaidText(long credits)
        {
            // Example: 250 credits give "Bonus Pay 250".
            return "Bonus Pay " + credits;
        }

        public override bool OkToFireBetOneCredit()
        {
            // The four bet-change checks share one rule: no change during free spins or while the
            // relevant task queue holds tasks; otherwise the countup and spin must be complete.
            if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
                return false;
            return IsCountupAndSpinCompleted();
        }

        public override bool OkToFireBetOneLessCredit()
        {
            if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
                return false;
            return IsCountupAndSpinCompleted();
        }

        public override bool OkToFireBetOnePayline()
        {
            if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
                return false;
            return IsCountupAndSpinCompleted();
        }

        public override bool OkToFireBetOneLessPayline()
        {
            if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
                return false;
            return IsCountupAndSpinCompleted();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            if (bDoingAnticipation)
            {
                anticipationAnimatingTileMap.Update();
                // The anticipation animation centres on row 2 of anticipationReel, shifted by
                // −0.00234375 in x and −1/720 in y.
                anticipationAnimatingTileMap.DrawMid(new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType).x - 0.00234375f,
                                                                            SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType).y - 1 / 720.0f));
            }

            fiveOfAKindSprite.Draw();

            if (bShowingBigWin)
            {
                string winAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);

                // draw the the area behind the amount of wins with adjusted timing for Kronos
                bigWinDrawable.Draw(bigWinDrawRect);                
                bigWinText.SetText(winAmount); 
                bigWinText.Draw();

                pCoinSpray.Update();
                pCoinSpray.Draw();

                // payoutMusic fades in 7000 ms after bigWinTimer, and bigWinSoundDone keeps this
                // from happening more than once per big win.
                if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000.0f)
                {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500.0f);
                }
            }
            playButtonParticleSprite.SetMidPosition(0.76f, 0.92f);
            playButtonParticleSprite.Update();
            playButtonParticleSprite.Draw();

            // Advances every dummy timer queued in the free-spin states; their ActionsComplete
            // checks rely on this per-frame update.
            pSprite_Dummy.Update();
        }

        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            for (int i = 0; i < 5; i++)
            {
                // Queues a fade on both overlays of every reel when a new spin starts, so
                // expansions from the previous spin do not stay over the new reels.
                m_pSymbolExpandKronos2Sprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250);
                m_pSymbolExpandKronos3Sprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250);
            }
        }

        public override int GetFreeSpinValue()
        {
            return KRONOS_BONUS_FREE_SPIN;
        }

        /// <summary>
        /// implements the Slot Game Input
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();
            // A mouse release while the reels are at half height, as on the award screen set up in
            // UpdateFreeSpinsTriggeredState, switches from the intro to free-spin music and starts
            // its fade-in timer.
            if (UnityEngine.Input.GetMouseButtonUp(0) && yTransScale == 0.5f)
            {
                BonusIntroORCH.Stop();
                StartFreeSpinMusic();
                m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShouldDoFreeSpinMusicFadeIn = true;
            }
        }

        /// <summary>
        /// These are the free spin game creation variables. These are used to generate the big
        /// batches of counts in each slot reel loaded from a file
        /// </summary>
        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();
            // Base setup comes first; then the math model fills the free-spin reel data into the
            // same slotReels objects.
            mathModel.InitFreeSpinReelProbs(slotReels);
        }
        public override void InitReels()
        {
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                // Each reel becomes a KronosSlotReel constructed with its index, the bonus symbol
                // and this game.
                slotReels[i] = new KronosSlotReel(i, KRONOS_SYMBOL_BONUS, this);
            }
        }

        public override void InitReelProbs()
        {
            base.InitReelProbs();
            // Runs after InitReels in Init, so the math model fills reels that already exist.
            mathModel.InitReelProbs(slotReels);
        }

        //Initializes the Animating Texture Maps, matching their Unity counterparts
        public override void InitAnimatingTileMapsOnFocus()
        {

            // Rebinds each animatingSymbols entry to the same maps as InitAnimatingTileMaps; tile
            // indices are not passed again.
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbols[KRONOS_SYMBOL_BONUS].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_WILD].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolWildAnim);
            animatingSymbols[KRONOS_SYMBOL_KRONOS].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_TEMPLE].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_PEGASUS].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_THRONE].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_ARMLET].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_SPADE].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_HEART].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_CLUB].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_DIAMOND].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_TEMPLE].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_PEGASUS].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_THRONE].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_ARMLET].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_SPADE].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_HEART].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_CLUB].SetPhantomTileMap(m_pSymbolBasicAnim, null);
            animatingSymbols[KRONOS_SYMBOL_FS_DIAMOND].SetPhantomTileMap(m_pSymbolBasicAnim, null);

        }

        //Initializes the Phantom Text servers on application focus
        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
        }

        //Initializes the Phantom Sprites on application focus
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
            // Rebinds the reel strip, the 5 × 6 bonus and landing sprites, and the per-reel
            // overlays to their textures and tile maps, mirroring InitPhantomSprites.
            psReelStrips.SetPhantomTexture(ptReelStrips);

            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    psBonusAnims[i, j].SetPhantomTileMap(BonusAnims);
                    psBonusLandingAnims[i, j].SetPhantomTileMap(m_pSymbolWildAnim);
                }

                m_pSymbolExpandKronos2Sprite[i].SetPhantomTileMap(KronosExpanding2Tall);
                m_pSymbolExpandKronos3Sprite[i].SetPhantomTileMap(KronosExpanding3Tall);
            }

        }


        #region Killing All Manual Loaded PhantomAsset Groups

        /// <summary>
        /// just kills all the particle systems of the game.
        /// </summary>
        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }


        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            // bundle was unloaded at the end of InitAssetBundles; it is flushed here after the
            // base flush.
            bundle.Flush();
        }
#endregion
        public override string GetSlotName()
        {
            return "Kronos";
        }
    }
}
