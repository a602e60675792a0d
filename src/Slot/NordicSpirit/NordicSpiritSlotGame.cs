/*
 * Runs a five-reel, 40-line slot game in which a bonus symbol awards free spins and winning stacks
 * of NORDIC_SPIRIT_SYMBOL_WOMAN grow into two- or three-row overlays. Setup is a chain of
 * overrides. InitPreAssetVariables sets sizes, and a queued coroutine loads the asset bundle and
 * builds JSON-backed textures, tile maps and sounds. The later Init* overrides turn those into
 * sprites, animating symbols, renderers and the math model. During play, HandleReelLandedEvent
 * drives landing animations, anticipation and the overlays, and AddPrePayBonusRoundsToQueue turns
 * three or more bonus symbols into an award or a retrigger. The free-spin state methods shrink the
 * reels, wait for a click and swap between base and free-spin art, sharing fields such as
 * b_ReelsLanded, iNumberBonusTriggers and extraFreeSpins.
 */
namespace RENNOTIA.Foundation.Slot.NordicSpirit
{
    using System.Collections;
    using UnityEngine;

    /// <summary>
    /// Game-specific layer over WMSGPlusDeluxeSlotGame. Most overrides call the base version first,
    /// then add or replace the parts that depend on this game's twelve symbols, its asset bundle
    /// and its free-spin flow.
    /// </summary>
    public class NordicSpiritSlotGame : WMSGPlusDeluxeSlotGame
    {
        /// <summary>
        /// Symbol ids index pTileMap_Symbols, pTileMap_SymbolsFS, animatingSymbols and iSymbolRank,
        /// so they must stay dense from 0 up to NORDIC_SPIRIT_SYMBOL_COUNT - 1.
        /// </summary>
        protected const int NORDIC_SPIRIT_SYMBOL_WOMAN = 0;
        protected const int NORDIC_SPIRIT_SYMBOL_HORSE = 1;
        protected const int NORDIC_SPIRIT_SYMBOL_FALCON = 2;
        protected const int NORDIC_SPIRIT_SYMBOL_CLAW = 3;
        protected const int NORDIC_SPIRIT_SYMBOL_HORN = 4;
        protected const int NORDIC_SPIRIT_SYMBOL_FLOWER = 5;
        protected const int NORDIC_SPIRIT_SYMBOL_SPADE = 6;
        protected const int NORDIC_SPIRIT_SYMBOL_HEART = 7;
        protected const int NORDIC_SPIRIT_SYMBOL_CLUB = 8;
        protected const int NORDIC_SPIRIT_SYMBOL_DIAMOND = 9;
        /// <summary>
        /// Wild is id 10 and bonus is id 11. GetWildSymbol, GetBonusSymbol and GetLastSymbol return
        /// these constants, so renumbering them changes those results too.
        /// </summary>
        protected const int NORDIC_SPIRIT_SYMBOL_WILD = 10;
        protected const int NORDIC_SPIRIT_SYMBOL_BONUS = 11;
        /// <summary>
        /// Size of every per-symbol table. Adding a symbol means raising this and also filling both
        /// name arrays in InitAssetBundles and the entries in InitAnimatingTileMaps.
        /// </summary>
        protected const int NORDIC_SPIRIT_SYMBOL_COUNT = 12;

        /// <summary>
        /// Bonus ids are stored in BonusInformation.iUniqueID and compared with GetCurrentBonusID
        /// in InitBonus, UpdateBonus, RenderBonusRound and HandleBonusInput.
        /// AddPrePayBonusRoundsToQueue queues MY_BONUS_GAME for the first award and RETRIGGER for
        /// spins won during free spins. It never queues MY_ON_REELS.
        /// </summary>
        public const int NORDIC_SPIRIT_MY_BONUS_GAME = 0;
        public const int NORDIC_SPIRIT_MY_ON_REELS = 1;
        public const int NORDIC_SPIRIT_RETRIGGER = 2;

        /// <summary>
        /// Version passed to PhantomAssetBundle.Init together with the bundle path in
        /// InitAssetBundles.
        /// </summary>
        protected static int NordicSpiritSlotGameBundleVersion = 1;

        /// <summary>
        /// Math model used for symbol image indices, pays, reel probabilities and free-spin counts.
        /// Nothing in this class assigns it, so it must be set before InitMathModel and the pay and
        /// probability inits run.
        /// </summary>
        public NordicSpiritMathClass mathModel;

        /// <summary>
        /// Reference resolution passed to every JSON-backed PhantomTexture and PhantomTileMap built
        /// here.
        /// </summary>
        protected int SCREEN_WIDTH = 1280;
        protected int SCREEN_HEIGHT = 720;

        protected int bonusSymbolsLanded = 0;
        /// <summary>
        /// One flag per reel. HandleReelLandedEvent sets them and ResetSpinBasedVariables clears
        /// them; all five true means the spin has fully stopped.
        /// </summary>
        protected bool[] b_ReelsLanded;
        protected bool bHaveAnimatedWomanSymbols = false;

        /// <summary>
        /// Retrigger award computed in AddPrePayBonusRoundsToQueue and read later by InitBonus for
        /// PlayRetriggerAnimation, so it holds the most recent retrigger's value.
        /// </summary>
        protected int extraFreeSpins;
        /// <summary>
        /// Count of bonus landing animations started this spin. HandleReelLandedEvent increments it
        /// before asking GetCurrentBonusTrigSound for a sample, and PreSpinCleanUp resets it to 0.
        /// </summary>
        protected int iNumberBonusTriggers = 0;

        /// <summary>
        /// Opened in InitAssetBundles and unloaded at its end. FlushAllTextures still calls Flush
        /// on it, so it has to exist by the time a flush happens.
        /// </summary>
        protected PhantomAssetBundle bundle;

        /// <summary>
        /// Raw payline colour image. InitPhantomTextures wraps it in pTexture_PaylineColorsNS,
        /// which InitAllOtherAssets hands to the payline renderer.
        /// </summary>
        protected Texture2D t2d_PaylineColorsNS;

        // Phantom Textures
        protected PhantomTexture pTexture_Reels;
        protected PhantomTexture pTexture_PaylineColorsNS;

        // Phantom TileMaps
        protected PhantomTileMap pTileMap_BonusAnim;
        protected PhantomTileMap pTileMap_BonusLandingAnim;
        protected PhantomTileMap pTileMap_WildAnim;
        /// <summary>
        /// Base-game and free-spin art for each symbol, indexed by symbol id.
        /// UpdateFreeSpinsTriggeredState and UpdateTransitionOutOfFreeSpinMode swap
        /// animatingSymbols between the two sets.
        /// </summary>
        protected PhantomTileMap[] pTileMap_Symbols = new PhantomTileMap[NORDIC_SPIRIT_SYMBOL_COUNT];
        protected PhantomTileMap[] pTileMap_SymbolsFS = new PhantomTileMap[NORDIC_SPIRIT_SYMBOL_COUNT];

        /// <summary>
        /// Overlay sheets for two- and three-row stacks of NORDIC_SPIRIT_SYMBOL_WOMAN, played
        /// through psWomanTwoHigh and psWomanThreeHigh once the reels stop.
        /// </summary>
        protected PhantomTileMap tileMapSymbols_TwoHigh;
        protected PhantomTileMap tileMapSymbols_ThreeHigh;

        protected PhantomSprite pSpr_Reels;     
        /// <summary>
        /// Invisible sprites used only for their action queues. pSpr_DummySprite schedules the
        /// delayed intro sample, and pTimerDummy holds the click delay that HandleInput checks.
        /// </summary>
        protected PhantomSprite pSpr_DummySprite;
        protected PhantomSprite pTimerDummy;
        /// <summary>
        /// Indexed [reel, row]. InitPhantomSprites creates only rows 0 to 3, so every loop over
        /// this array must keep the row below 4 or it reaches null entries.
        /// </summary>
        protected PhantomSprite[,] psBonusLandingAnims = new PhantomSprite[5, 6];
        /// <summary>
        /// Indexed [reel, row] for rows 0 to 3; UpdateSymbolsLayer updates rows 1 to 3 each frame.
        /// </summary>
        protected PhantomSprite[,] psWildAnims = new PhantomSprite[5, 4];
        /// <summary>
        /// One expanding-overlay sprite per reel. HandleReelLandedEvent fades them in;
        /// PreSpinCleanUp and the free-spin transitions hide them again.
        /// </summary>
        protected PhantomSprite[] psWomanTwoHigh = new PhantomSprite[5];
        protected PhantomSprite[] psWomanThreeHigh = new PhantomSprite[5];
        
        protected PhantomSample pSample_FSMusic;
        protected PhantomSample pSample_StartButton;
        protected PhantomSample pSample_Intro;
        protected PhantomSample pSample_FSEnd;
        protected PhantomSample pSample_ExpandingWild;
        protected PhantomSample pSample_Growl;

        /// <summary>
        /// Sprite-sheet description built from the bundle's alpha and non-alpha atlases. Every
        /// JSON-backed texture and tile map here reads from it, including those built after the
        /// bundle is unloaded.
        /// </summary>
        private PhantomJSONData jsonData;

        /// <summary>
        /// Guards the one-time setup in UpdateFreeSpinsTriggeredState, which clears it after
        /// running. TransitionOutOfFreeSpins sets it again so the next free-spin award repeats that
        /// setup.
        /// </summary>
        protected bool once = true;
      
        public NordicSpiritSlotGame() { }

        /// <summary>
        /// Maps a bonus id to a statistics label. Only NORDIC_SPIRIT_MY_BONUS_GAME has one; any
        /// other id, the retrigger included, gives string.Empty.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case NORDIC_SPIRIT_MY_BONUS_GAME:
                    return("Free Spins");

            }

            return (string.Empty);
        }

        /// <summary>
        /// Runs before any asset is loaded, so only plain values and arrays are set here. It sizes
        /// symbol animation storage for the twelve symbols and sets four paychart pages with all 40
        /// lines bet. It also allocates the landed-reel flags used by HandleReelLandedEvent.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            animatingSymbolCount = NORDIC_SPIRIT_SYMBOL_COUNT;
            m_iNumberOfPaycharts = 4;
            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = 40;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            // RenderPaycharts draws each page into paychartDrawRect. HandleInput hit-tests the
            // three button rects below while the help sub-region is active.
            paychartDrawRect = new PhantomRect(0.096875f, 0.10277778f, 0.8046875f, 0.8347222f);

            paychartPrevButtonRect = new PhantomRect(0.328f, 0.73333335f, 0.1f, 0.06111111f);
            paychartReturnButtonRect = new PhantomRect(0.44f, 0.7291666f, 0.11484375f, 0.06666667f);
            paychartNextButtonRect = new PhantomRect(0.57f, 0.73333335f, 0.1f, 0.06111111f);

            b_ReelsLanded = new bool[5];
        }

        /// <summary>
        /// Queues InitAssetBundles on the init coroutine queue after the base class has added its
        /// own loaders.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();

            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Coroutine that fills every bundle-backed field. It yields until the bundle is ready,
        /// loads the atlas textures one per frame and builds jsonData from them. It then creates
        /// the reel frame, symbol tile maps and sounds. The bundle is unloaded only after all
        /// loads, and EndInitCoroutine comes last so the queue moves on only once everything
        /// exists.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();

            string bundlePath = "NordicSpirit.unity3d";

            bundle.Init(bundlePath, NordicSpiritSlotGameBundleVersion);

            // Loading cannot start until ReadyForLoad is true, so the coroutine yields one frame
            // at a time until then.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // Order matters: textureArray is filled in this same order and passed with these names
            // to jsonData.Load, which keeps each name paired with its texture.
            string[] jsonFilenameArray =
            {
                //Alpha Assets
				"AlphaAssets1", "AlphaAssets2", "AlphaAssets3", "AlphaAssets4", "AlphaAssets5",
                "AlphaAssets6",
				//Non-Alpha Assets
				"NonAlphaAssets1", "NonAlphaAssets2", "NonAlphaAssets3", "NonAlphaAssets4",
                "NonAlphaAssets5"
			};

            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

            for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
            {
                textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
                // Yielding after each texture spreads the eleven loads over eleven frames instead
                // of doing them all in one frame.
                yield return null;
            }

            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);

            yield return null;

            reelPlateTexture = bundle.Load<Texture2D>("Reelplate");

            // Free spins reuse the same reel plate image as the base game.
            freeSpinReelPlateTexture = bundle.Load<Texture2D>("Reelplate");

            // Reel frame texture; InitPhantomSprites builds pSpr_Reels and both dummy sprites from
            // it.
            pTexture_Reels = new PhantomTexture(jsonData, "ReelFrame", SCREEN_WIDTH, SCREEN_HEIGHT);

            t2d_PaylineColorsNS = bundle.Load<Texture2D>("PaylineColors_NS");
            
            /////////symbols info///////////////////
            string[] symbolNames = new string[NORDIC_SPIRIT_SYMBOL_COUNT];

            symbolNames[NORDIC_SPIRIT_SYMBOL_WOMAN] = "H1_Freya";
            symbolNames[NORDIC_SPIRIT_SYMBOL_HORSE] = "H2_Horse";
            symbolNames[NORDIC_SPIRIT_SYMBOL_FALCON] = "H3_Falcon";
            symbolNames[NORDIC_SPIRIT_SYMBOL_CLAW] = "M1_Claw";
            symbolNames[NORDIC_SPIRIT_SYMBOL_HORN] = "M2_Horn";
            symbolNames[NORDIC_SPIRIT_SYMBOL_FLOWER] = "M3_Flower";
            symbolNames[NORDIC_SPIRIT_SYMBOL_SPADE] = "L1_Spade";
            symbolNames[NORDIC_SPIRIT_SYMBOL_HEART] = "L2_Heart";
            symbolNames[NORDIC_SPIRIT_SYMBOL_CLUB] = "L3_Club";
            symbolNames[NORDIC_SPIRIT_SYMBOL_DIAMOND] = "L4_Diamond";
            symbolNames[NORDIC_SPIRIT_SYMBOL_WILD] = "Wild_";
            symbolNames[NORDIC_SPIRIT_SYMBOL_BONUS] = "Bonus_";

            string[] symbolNamesFS = new string[NORDIC_SPIRIT_SYMBOL_COUNT];

            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_WOMAN] = "FS_H1_Freya";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_HORSE] = "FS_H2_Horse";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_FALCON] = "FS_H3_Falcon";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_CLAW] = "FS_M1_Claw";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_HORN] = "FS_M2_Horn";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_FLOWER] = "FS_M3_Flower";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_SPADE] = "FS_L1_Spade";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_HEART] = "FS_L2_Heart";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_CLUB] = "FS_L3_Club";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_DIAMOND] = "FS_L4_Diamond";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_WILD] = "Wild_";
            symbolNamesFS[NORDIC_SPIRIT_SYMBOL_BONUS] = "Bonus_";

            // Both arrays get an entry for every symbol id. UpdateFreeSpinsTriggeredState and
            // UpdateTransitionOutOfFreeSpinMode depend on this when they swap maps by index.
            for (int looper = 0; looper < NORDIC_SPIRIT_SYMBOL_COUNT; looper++)
            {
                pTileMap_Symbols[looper] = new PhantomTileMap(jsonData, symbolNames[looper], SCREEN_WIDTH, SCREEN_HEIGHT);
            }

            for (int looper = 0; looper < NORDIC_SPIRIT_SYMBOL_COUNT; looper++)
            {
                pTileMap_SymbolsFS[looper] = new PhantomTileMap(jsonData, symbolNamesFS[looper], SCREEN_WIDTH, SCREEN_HEIGHT);
            }

            pSample_FSMusic = new PhantomSample();
            pSample_FSMusic.LoadSound(bundle, "Nordic_Spirit_Tune");

            pSample_StartButton = new PhantomSample();
            pSample_StartButton.LoadSound(bundle, "StartButton");

            pSample_Intro = new PhantomSample();
            pSample_Intro.LoadSound(bundle, "Nordic_Spirit_Intro");

            pSample_FSEnd = new PhantomSample();
            pSample_FSEnd.LoadSound(bundle, "Nordic_Spirit_Bonus_Tally");

            pSample_ExpandingWild = new PhantomSample();
            pSample_ExpandingWild.LoadSound(bundle, "NordicSpirit_ExpandingWild");

            pSample_Growl = new PhantomSample();
            pSample_Growl.LoadSound(bundle, "Growl");

            // All bundle loads are done by this point. Later drawables are built from jsonData and
            // the Texture2D fields, not from the bundle.
            bundle.Unload();

            //Must call this before the InitCoroutineQueue ends for everything to work correctly!
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Builds drawables from textures loaded by InitAssetBundles, so it must run after that
        /// coroutine has ended. The base and free-spin reel plates use the same texture, draw point
        /// and texture rect. The four paychart pages come from jsonData.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
            torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);

            PhantomPoint reelPlateDrawPoint = new PhantomPoint();

            // The reel plate's draw size comes from the slot type, not from the texture.
            reelPlateDrawPoint.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            reelPlateDrawPoint.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            pTexture_PaylineColorsNS = new PhantomTexture(t2d_PaylineColorsNS);

            PhantomRect textureRect = new PhantomRect(0f, 0f, 0.9375f, 0.5859375f);
            reelPlateDrawable = new PhantomTexture(reelPlateTexture, reelPlateDrawPoint.x,
           reelPlateDrawPoint.y, textureRect);
            freeSpinReelPlateDrawable = new PhantomTexture(reelPlateTexture, reelPlateDrawPoint.x, reelPlateDrawPoint.y, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));

            payglass1Drawable = new PhantomTexture(jsonData, "Page1", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass2Drawable = new PhantomTexture(jsonData, "Page2", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass3Drawable = new PhantomTexture(jsonData, "Page3", SCREEN_WIDTH, SCREEN_HEIGHT);
            payglass4Drawable = new PhantomTexture(jsonData, "Page4", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        /// <summary>
        /// Adds the payline animation built from two textures. It then builds the bonus,
        /// bonus-landing, wild, two-high and three-high tile maps from jsonData.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            torvovanPaylineAnimationTileMap = new PhantomTileMap(torvovanPaylineAnimation1Texture,
            SlotUtilityFunctions.GetSymbolWidth(m_eSlotType),
            SlotUtilityFunctions.GetSymbolHeight(m_eSlotType),
            128f,
            128f,
            8,
            8,
            0,
            1024f,
            1024f);
            // The second texture is appended to the same tile map, so the payline animation
            // continues across both sheets.
            torvovanPaylineAnimationTileMap.AddTexture(torvovanPaylineAnimation2Texture, 8, 4, 1024f, 512f);

            pTileMap_BonusAnim = new PhantomTileMap(jsonData, "Bonus_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_BonusLandingAnim = new PhantomTileMap(jsonData, "BonusHit_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_WildAnim = new PhantomTileMap(jsonData, "Wild_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols_TwoHigh = new PhantomTileMap(jsonData, "2High_", SCREEN_WIDTH, SCREEN_HEIGHT);
            tileMapSymbols_ThreeHigh = new PhantomTileMap(jsonData, "3High_", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        /// <summary>
        /// Builds the animatingSymbols table, indexed by symbol id. Each ordinary symbol has a
        /// still map and no separate animation map. The bonus uses the landing sheet as its still
        /// frame and the bonus sheet as its animation, and the wild pairs its symbol map with the
        /// wild animation.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            animatingSymbols = new AnimatingTileMap[NORDIC_SPIRIT_SYMBOL_COUNT];

            // Set up animating symbol array
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_WOMAN] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_WOMAN],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_HORSE] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_HORSE],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_FALCON] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_FALCON],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_CLAW] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_CLAW],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_HORN] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_HORN],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_FLOWER] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_FLOWER],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_SPADE] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_SPADE],
           null,
           0,
           0,
           0,
           16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_HEART] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_HEART],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_CLUB] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_CLUB],
            null,
            0,
            0,
            0,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_DIAMOND],
            null,
            0,
            0,
            0,
            16.0f);

            // Bonus and wild are created after the ordinary symbols but fill their own indices, so
            // every entry from 0 to 11 is set.
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BonusLandingAnim,
            pTileMap_BonusAnim,
            0,
            0,
            39,
            16.0f);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_WILD] = new AnimatingTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_WILD],
            pTileMap_WildAnim,
            0,
            0,
            39,
            16.0f);

            // The bonus animation stops at its end instead of repeating; no other symbol has its
            // loop flag changed here.
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_BONUS].SetLoopFlag(false);
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        /// <summary>
        /// Creates sprites from the textures and tile maps made earlier. Landing and wild sprites
        /// start transparent at each cell's mid position. The woman overlays start transparent with
        /// no position; HandleReelLandedEvent places them when it uses them.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSpr_Reels = new PhantomSprite(pTexture_Reels);

            for (int iReelLooper = 0; iReelLooper < 5; iReelLooper++)
            {
                // Rows 0 to 3 only; no later loop over these arrays goes above row 3.
                for (int iSymLooper = 0; iSymLooper < 4; iSymLooper++)
                {
                    psBonusLandingAnims[iReelLooper, iSymLooper] = new PhantomSprite(pTileMap_BonusLandingAnim);
                    psBonusLandingAnims[iReelLooper, iSymLooper].SetFadeLevel(0f);
                    // Landing animations draw two percent larger than a cell, the same 1.02 factor
                    // RenderSymbolsSecondLayer uses for the bonus symbol.
                    psBonusLandingAnims[iReelLooper, iSymLooper].SetScale(1.02f);
                    psBonusLandingAnims[iReelLooper, iSymLooper].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(iReelLooper, iSymLooper, m_eSlotType));

                    psWildAnims[iReelLooper, iSymLooper] = new PhantomSprite(pTileMap_WildAnim);
                    psWildAnims[iReelLooper, iSymLooper].SetFadeLevel(0f);
                    psWildAnims[iReelLooper, iSymLooper].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(iReelLooper, iSymLooper, m_eSlotType));
                }

                psWomanTwoHigh[iReelLooper] = new PhantomSprite(tileMapSymbols_TwoHigh);
                psWomanTwoHigh[iReelLooper].SetFadeLevel(0f);

                psWomanThreeHigh[iReelLooper] = new PhantomSprite(tileMapSymbols_ThreeHigh);
                psWomanThreeHigh[iReelLooper].SetFadeLevel(0f);
            }

            // Both dummies use the reel frame texture but stay fully faded, so they never show.
            // They exist only for QueuePlaySound and QueueDummyAction.
            pSpr_DummySprite = new PhantomSprite(pTexture_Reels);
            pSpr_DummySprite.SetFadeLevel(0f);

            pTimerDummy = new PhantomSprite(pTexture_Reels);
            pTimerDummy.SetFadeLevel(0f);
        }

        public override void InitButtons()
        {
            base.InitButtons();
        }

        /// <summary>
        /// Replaces the base setup without calling it. The highlighter, skittle renderer and
        /// payline renderer all get the slot type and the 40 paylines. The payline renderer also
        /// gets this game's colour texture and the paybox textures made in InitPhantomTextures.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround,
            m_eSlotType,
            m_iNumberOfPaylines);

            skittleRenderer = new TORVOVANSkittleRenderer(torvovanSkittles,
            m_eSlotType,
            m_iNumberOfPaylines,
            SlotGame.CONFIG_drawSkittles);

            paylineRenderer = new TORVOVANPaylineRenderer(pTexture_PaylineColorsNS,
            torvovanInnerPaybox,
            torvovanOuterPaybox,
            null,
            m_eSlotType,
            m_iNumberOfPaylines);
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }

        /// <summary>
        /// Builds a 248-entry table from the math model's symbol ids to this game's symbol
        /// constants, then lets the model initialise its variables. Entries not set here stay 0,
        /// which is also NORDIC_SPIRIT_SYMBOL_WOMAN, so any id other than the listed ones maps to
        /// that symbol.
        /// </summary>
        public override void InitMathModel()
        {
            int[] imageIndices = new int[248];

            imageIndices[0] = NORDIC_SPIRIT_SYMBOL_WILD;
            imageIndices[8] = NORDIC_SPIRIT_SYMBOL_WOMAN;
            imageIndices[9] = NORDIC_SPIRIT_SYMBOL_HORSE;
            imageIndices[10] = NORDIC_SPIRIT_SYMBOL_FALCON;
            imageIndices[11] = NORDIC_SPIRIT_SYMBOL_CLAW;
            imageIndices[12] = NORDIC_SPIRIT_SYMBOL_HORN;
            imageIndices[13] = NORDIC_SPIRIT_SYMBOL_FLOWER;
            imageIndices[14] = NORDIC_SPIRIT_SYMBOL_SPADE;
            imageIndices[15] = NORDIC_SPIRIT_SYMBOL_HEART;
            imageIndices[16] = NORDIC_SPIRIT_SYMBOL_CLUB;
            imageIndices[17] = NORDIC_SPIRIT_SYMBOL_DIAMOND;
            imageIndices[42] = NORDIC_SPIRIT_SYMBOL_BONUS;

            mathModel.SetSymbolImageIndices(imageIndices);

            mathModel.InitMathVars();
        }

        /// <summary>
        /// After the base init, the steps run in a fixed order. The payline renderer and pays are
        /// set first, then the reels are built. InitReelProbs then fills those reels, and
        /// SetSavedReels and InitBonusCoords run last.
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
        /// Reassigns the same still and animation map pairs as InitAnimatingTileMaps, so the symbol
        /// art is in its base-game state after focus returns.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_WOMAN].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_WOMAN], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_HORSE].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_HORSE], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_FALCON].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_FALCON], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_CLAW].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_CLAW], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_HORN].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_HORN], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_FLOWER].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_FLOWER], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_SPADE].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_SPADE], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_HEART].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_HEART], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_CLUB].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_CLUB], null);
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_DIAMOND].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_DIAMOND], null);

            animatingSymbols[NORDIC_SPIRIT_SYMBOL_WILD].SetPhantomTileMap(pTileMap_Symbols[NORDIC_SPIRIT_SYMBOL_WILD], pTileMap_WildAnim);

            // On focus, the bonus static map is set to the bonus landing map used at first init.
            animatingSymbols[NORDIC_SPIRIT_SYMBOL_BONUS].SetPhantomTileMap(pTileMap_BonusLandingAnim,
            pTileMap_BonusAnim);
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
        }

        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Flushes this game's bundle after the base flush. The bundle field must already exist,
        /// which it does once InitAssetBundles has run.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);

            bundle.Flush();
        }

        /// <summary>
        /// Stores the revision keyword string and logs what GetLastRevInfo returns at the trivial
        /// debug level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: NordicSpiritSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// After the base class fills the rank table, this sets ranks for the wild and seven
        /// symbols, with the wild highest at 0. Heart, club, diamond and bonus keep whatever ranks
        /// the base gave them. symbolPays is then passed to the math model.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[NORDIC_SPIRIT_SYMBOL_WILD] = 0;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_WOMAN] = 1;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_HORSE] = 2;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_FALCON] = 3;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_CLAW] = 4;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_HORN] = 5;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_FLOWER] = 6;
            iSymbolRank[NORDIC_SPIRIT_SYMBOL_SPADE] = 7;

            mathModel.InitSymbolPays(symbolPays);
        }

        /// <summary>
        /// Base setup first, then the math model loads its base-game probabilities into slotReels.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();

            mathModel.InitReelProbs(slotReels);
        }

        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();

            mathModel.InitFreeSpinReelProbs(slotReels);
        }

        /// <summary>
        /// Called at each spin start by ResetSpinBasedVariables when the spin is in the base game.
        /// </summary>
        private void SetReelProbs()
        {
            mathModel.SetReelProbs(slotReels);
        }

        private void SetFreeSpinReelProbs()
        {
            mathModel.SetFreeSpinReelProbs(slotReels);
        }

        /// <summary>
        /// Every sound type, including the default, returns null, so this class supplies none of
        /// these samples.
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
                default:
                    return null;
            }
        }

        public override PhantomSample GetStoryboardMusicFilename()
        {
            return null;
        }

        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_BONUS_GAME)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Beat lengths for the credit counter loops: 125 for the generic ding and for any type not
        /// listed, and 500 for the normal loop and both jackpot loops.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING: return 125.0f;
                case CreditCounterLoopTypes.NORMAL: return 500.0f;
                case CreditCounterLoopTypes.SMALL_JACKPOT: return 500.0f;
                case CreditCounterLoopTypes.LARGE_JACKPOT: return 500.0f;
                default: return 125.0f;
            }
        }

        /// <summary>
        /// Called at spin start. It clears all five landed flags so HandleReelLandedEvent can again
        /// detect when every reel has stopped. It hides the landing animations in rows 0 to 3. It
        /// picks reel probabilities from m_bDoingFreeSpins, so a spin during free spins uses the
        /// free-spin setup.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            for (int iReel = 0; iReel < 5; iReel++)
            {
                b_ReelsLanded[iReel] = false;

                for (int iRow = 0; iRow < 4; iRow++)
                {
                    psBonusLandingAnims[iReel, iRow].SetFadeLevel(0f);
                }
            }

            if (m_bDoingFreeSpins == false)
            {
                SetReelProbs();
            }
            else
            {
                SetFreeSpinReelProbs();
            }
        }

        /// <summary>
        /// The free-spin wild returned by GetFSWildSymbol is the same symbol as the base-game wild.
        /// </summary>
        public override int GetWildSymbol()
        {
            return NORDIC_SPIRIT_SYMBOL_WILD;
        }

        public int GetFSWildSymbol()
        {
            return NORDIC_SPIRIT_SYMBOL_WILD;
        }

        /// <summary>
        /// Hides every landing animation when free spins start. The loop runs over m_iNumberOfReels
        /// reels, so that value may not exceed 5, the first dimension of psBonusLandingAnims.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            for (int reelLooper = 0; reelLooper < m_iNumberOfReels; reelLooper++)
            {
                for (int iRowLooper = 0; iRowLooper < 4; iRowLooper++)
                {
                    psBonusLandingAnims[reelLooper, iRowLooper].SetFadeLevel(0f);
                }
            }
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
        }

        /// <summary>
        /// Returns -1, which matches no symbol id from 0 to 11. Free spins here come from bonus
        /// symbols in AddPrePayBonusRoundsToQueue.
        /// </summary>
        public override int GetFreeSpinSymbol()
        {
            return -1;
        }

        public override int GetBonusSymbol()
        {
            return NORDIC_SPIRIT_SYMBOL_BONUS;
        }

        /// <summary>
        /// The bonus has the highest id, 11, so it is also the last symbol.
        /// </summary>
        public override int GetLastSymbol()
        {
            return NORDIC_SPIRIT_SYMBOL_BONUS;
        }

        public override int GetSymbolCount()
        {
            return NORDIC_SPIRIT_SYMBOL_COUNT;
        }

        public override PhantomSample GetWinningWildSoundFilename()
        {
            return null;
        }

        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return pSample_FSMusic;
        }

        /// <summary>
        /// Uses the initial award table in the base game and the retrigger table during free spins.
        /// For example, three bonus symbols in the base game give what
        /// GetNumberOfInitialFreeSpins(3) returns. The same three during free spins give
        /// GetNumberOfRetriggerFreeSpins(3) instead.
        /// </summary>
        protected int GetFreeSpinsAwarded(int bonusSymbols)
        {
            int iNumSpins = mathModel.GetNumberOfInitialFreeSpins(bonusSymbols);

            if (m_bDoingFreeSpins)
            {
                iNumSpins = mathModel.GetNumberOfRetriggerFreeSpins(bonusSymbols);
            }

            return iNumSpins;
        }

        /// <summary>
        /// Plays the trigger bell at once and queues the intro sample 2500 ms later on the
        /// invisible dummy sprite. UpdateGameOverlayLayer updates that sprite each frame, which
        /// lets the queued sound fire.
        /// </summary>
        protected void AnimateBonusSymbols()
        {
            float fCurrTime = PhantomUtil.PhantomGetTimeMS();

            ZBELL_03a2.Play();

            float fQueueTime = (fCurrTime + 2500.0f);
            pSpr_DummySprite.QueuePlaySound(fQueueTime, pSample_Intro, true);
        }

        /// <summary>
        /// Runs after a spin stops and before payouts. With three or more bonus symbols anywhere on
        /// the reels, it queues the first free-spin award in the base game or a retrigger during
        /// free spins. With fewer than three it queues nothing.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //Base game

            int iTotalNumBonusSymsLanded = GetTotalNumberOfSymbolsOnReels(NORDIC_SPIRIT_SYMBOL_BONUS);

            // Base game: builds a FREE_SPINS task whose winning line lists each reel's bonus cell,
            // so those symbols can be highlighted while the trigger is shown.
            if (m_bDoingFreeSpins == false && iTotalNumBonusSymsLanded >= 3)
            {
                SetFreeSpinWinOffset();

                BonusInformation currentBonus = new BonusInformation();
                currentBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
                currentBonus.iUniqueID = NORDIC_SPIRIT_MY_BONUS_GAME;
                // Insta-spins cut the trigger display from 3000 ms to 10 ms.
                // UpdateFreeSpinsTriggeredState waits this long before shrinking the reels.
                currentBonus.fTimeToShowTriggered = bInstaSpinsEnabled == true ? 10.0f : 3000.0f;
                currentBonus.m_bUsePayoutTaskQueue = true;
                currentBonus.bHideHUDItems = false;
                currentBonus.bNeedsToShowPaylineInfo = false;
                currentBonus.iFreeSpinCount = GetFreeSpinsAwarded(iTotalNumBonusSymsLanded);

                currentBonus.line.winningSymbolCount = GetTotalNumberOfSymbolsOnReels(NORDIC_SPIRIT_SYMBOL_BONUS);
                currentBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

                // Adds one symbol of interest per reel that shows a bonus, at the row
                // GetSymbolRowOnReel reports. Bonus symbols on reels 0, 2 and 4 give three
                // entries.
                for (int reelLooper = 0; reelLooper < 5; reelLooper++)
                {
                    if (GetNumberOfSymbolsOnReel(reelLooper, NORDIC_SPIRIT_SYMBOL_BONUS, false) > 0)
                    {
                        currentBonus.line.AddSymbolOfInterest(reelLooper,
                        GetSymbolRowOnReel(reelLooper, NORDIC_SPIRIT_SYMBOL_BONUS));
                    }
                }

                currentBonus.line.AddWinningSymbol(NORDIC_SPIRIT_SYMBOL_BONUS);
                currentBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

                // Add to the Queue!
                AddBonusToQueue(currentBonus, theQueue);

                // The bell and the delayed intro are skipped with insta-spins.
                if (bInstaSpinsEnabled == false)
                {
                    AnimateBonusSymbols();
                }
            }
            else if (m_bDoingFreeSpins && iTotalNumBonusSymsLanded >= 3)
            {
                // Retrigger: the award is added to the remaining count at once. With 4 spins left
                // and an award of 5, the counter reads 9 before the retrigger animation plays. The
                // award is also kept in extraFreeSpins for InitBonus.
                extraFreeSpins = GetFreeSpinsAwarded(iTotalNumBonusSymsLanded);

                m_iNumberOfFreeSpins += extraFreeSpins;

                // we need to add a bonus to the theQueue and return doing nothing else!
                // create our needed bonus and then return
                BonusInformation FreeSpinsToBeAddedForStatsTrigger =
                    new BonusInformation();

                // The type
                FreeSpinsToBeAddedForStatsTrigger.eTaskType = BonusRoundTasks.BONUS;

                // The iUniqueID
                FreeSpinsToBeAddedForStatsTrigger.iUniqueID = NORDIC_SPIRIT_RETRIGGER;

                // set the time to show trigger to 0
                FreeSpinsToBeAddedForStatsTrigger.fTimeToShowTriggered = 0.0f;
                // Zero show and transition times let the retrigger bonus start straight away.
                // InitBonus then plays the animation and UpdateBonus waits for it to finish.
                FreeSpinsToBeAddedForStatsTrigger.fTimeToTransitionOutOf = 0.0f;

                // no need to use any of the other ones!
                FreeSpinsToBeAddedForStatsTrigger.m_bUsePayoutTaskQueue = false;
                FreeSpinsToBeAddedForStatsTrigger.bHideHUDItems = false;
                FreeSpinsToBeAddedForStatsTrigger.bNeedsToShowPaylineInfo = false;

                // Add to the Queue!
                AddBonusToQueue(FreeSpinsToBeAddedForStatsTrigger, theQueue);
            }
        }

        /// <summary>
        /// Draws the full slot for the on-reels and retrigger ids, but nothing for the first-award
        /// id. Here the second symbol layer is drawn before the overlay layer, the reverse of Draw,
        /// so the woman overlays sit above bonus symbols and landing sprites.
        /// </summary>
        public override void RenderBonusRound()
        {
            if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_BONUS_GAME)
            {
            }
            //Free Spins
            else if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_ON_REELS || GetCurrentBonusID() == NORDIC_SPIRIT_RETRIGGER)
            {
                RenderReelPlateLayer();
                RenderCaseDenomination();
                RenderGameLogoAndInfoBanners();
                RenderSlotCaseButtons();
                RenderPreSymbolLayer();
                RenderSymbolsLayer();
                RenderSavedSymbolsLayer();
                RenderSymbolsSecondLayer();
                RenderSymbolOverlayLayer();

                // Paylines are drawn only at full scale, which hides them while the reels are
                // shrunk for the free-spin award or tally.
                if (xTransScale == 1.0f && yTransScale == 1.0f)
                {
                    RenderPaylineLayer();
                    RenderPaylineOverlayLayer();
                }

                RenderCreditAndBetInformation();
                RenderDashboardInformationText();
                RenderSkittles();
                RenderGameOverlay();
            }
        }

        public override void UpdateReelPlateLayer()
        {
            base.UpdateReelPlateLayer();
        }

        /// <summary>
        /// Draws the reel frame over the base plate using the shared transition position and scale,
        /// so it shrinks and grows with the reels.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            //Reels
            pSpr_Reels.SetMidPosition(xTransPos, yTransPos);
            pSpr_Reels.SetXScale(xTransScale);
            pSpr_Reels.SetYScale(yTransScale);
            pSpr_Reels.Draw();
        }

        /// <summary>
        /// While the free-spin start prompt is clickable, lit flips once blinkLength ms have passed
        /// since blinkStartTime. With a blinkLength of 500, the basic image and the click/hover
        /// images swap every 500 ms. Both dummy sprites are updated on every call so their queued
        /// sounds and timer advance.
        /// </summary>
        public override void UpdateGameOverlayLayer()
        {
            if (GetCurrentBonusID() == GetFreeSpinValue() && clickable)
            {
                if (PhantomUtil.PhantomGetTimeMS() > blinkStartTime + blinkLength)
                {
                    lit = !lit;
                    blinkStartTime = PhantomUtil.PhantomGetTimeMS();
                }

                if (lit)
                {
                    psClickToStartButtonBasic.SetFadeLevel(1f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psClickToStartButtonHover.SetFadeLevel(0f);
                }
                else
                {
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(1f);
                    psClickToStartButtonHover.SetFadeLevel(1f);
                }
            }

            pSpr_DummySprite.Update();
            pTimerDummy.Update();
        }

        /// <summary>
        /// Before each spin, restarts the bonus trigger sound sequence at 1. It also cancels any
        /// pending expand animation on the woman overlays and hides them.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            iNumberBonusTriggers = 0;

            for (int a = 0; a < 5; a++)
            {
                psWomanTwoHigh[a].ClearActionsQueue();
                psWomanThreeHigh[a].ClearActionsQueue();
                psWomanTwoHigh[a].SetFadeLevel(0);
                psWomanThreeHigh[a].SetFadeLevel(0);
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
        }

        /// <summary>
        /// Draws the anticipation animation centred on row 2 of the reel being anticipated,
        /// stretched to 1.2 by 1.25.
        /// </summary>
        public override void RenderAnticipationTileMap()
        {
            RenderTransform tileTransform = new RenderTransform();
            tileTransform.xScale = 1.2f;
            tileTransform.yScale = 1.25f;
            anticipationAnimatingTileMap.Update();
            anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), tileTransform);
        }

        public override void HandleBonusInput()
        {
            if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_ON_REELS)
            {
            }
        }

        /// <summary>
        /// Handles input once per frame. Buttons update only in render state 0, and cheat input is
        /// always checked. In the bonus state, input goes to HandleBonusInput. In paycharts, a
        /// mouse release on next, previous or close fires the matching action. During free spins, a
        /// release fires PLAY_REPEAT_BET unless the cheat window pauses between spins.
        /// </summary>
        public override void HandleInput()
        {
            if (m_eRenderState == 0)
            {
                collectButton.Update();
                linesPlayedPlusButton.Update();
                creditsPerLinePlusButton.Update();
                torvovanMaxBetButton.Update();

                // The repeat bet button works only when denominations are drawn and not fixed at
                // one cent.
                if (TORVOVANFiveReelSlotGame.drawDenom && !TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
                {
                    torvovanRepeatBetButton.Update();
                }

                torvovanPlayButton.Update();
                pbHelpScreenButton.Update();
                pbChangeDenomButton.Update();
                pbDecreaseBetButton.Update();
                pbIncreaseBetButton.Update();
                linesPlayedMinusButton.Update();
                creditsPerLineMinusButton.Update();

                if (CONFIG_allowCashCreditsToggle)
                {
                    winAreaCreditsOrCashToggleButton.Update();
                }
            }

            PhantomPoint mouseLocation = PhantomUtil.GetCurrentMouseCoord();

            HandleCheatInput();

            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                HandleBonusInput();
            }
            else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {

                if (Input.GetMouseButtonUp(0))
                {
                    if (PhantomUtil.IsPointInRect(mouseLocation, nextPaychartRect))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                    else if (PhantomUtil.IsPointInRect(mouseLocation, previousPaychartRect))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                    else if (PhantomUtil.IsPointInRect(mouseLocation, closePaychartRect))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
            }
            else if (m_bDoingFreeSpins == true)
            {
                if (Input.GetMouseButtonUp(0))
                {
                    if (!CheatWindow.IsPausedBetweenFreeSpins())
                    {
                        FireAction(SlotActions.PLAY_REPEAT_BET);
                    }
                }
            }
            else if (m_eRenderState == 0)
            {
            }

            // The paychart buttons (paychartPrev/Return/NextButtonRect) are tested with the help screen sub-region
            // active, matching how the charts are drawn. The previous draw region is restored
            // afterwards.
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // The current draw region is saved first so it can be restored at the end. The
                // mouse position is read again after the switch because the earlier reading was
                // taken under the full region.
                PhantomRect currentDrawRect = DrawUtils.GetDrawRegionRect();

                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
                }

                mouseLocation = PhantomUtil.GetCurrentMouseCoord();

                if (paychartPrevButtonRect.Contains(mouseLocation))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                } 
                else if (paychartReturnButtonRect.Contains(mouseLocation))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
                else if (paychartNextButtonRect.Contains(mouseLocation))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                }


                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(currentDrawRect);
                }

            }

            // M fires MAX_BET in any render state.
            if (Input.GetKeyUp(KeyCode.M))
            {
                FireAction(SlotActions.MAX_BET);
            }

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // Comma steps back one page, or closes the charts from the first page; period
                // always steps forward.
                if (Input.GetKeyUp(KeyCode.Comma))
                {
                    if (m_iCurrentPaychartIndex != 0)
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                    else
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }

                if (Input.GetKeyUp(KeyCode.Period))
                {
                    FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                }
            }

            // Starts free spins from the award screen. The click counts only after pTimerDummy's
            // 1500 ms action from UpdateFreeSpinsTriggeredState has finished, so an early click is
            // ignored. It hides the prompt and award text and clears clickable so the click is
            // taken once. It then flips the reels, scales them back to full size and swaps the
            // intro for the start sound.
            if (GetCurrentBonusID() == GetFreeSpinValue() && clickable)
            {
                if (Input.GetMouseButtonUp(0) && pTimerDummy.ActionsComplete())
                {
                    psClickToStartButtonHover.SetFadeLevel(0f);
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);
                    psFreeSpinsAwarded.SetFadeLevel(0f);
                    clickable = false;

                    FlipReels();
                    ScaleReels(1.0f, 1.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
                    pSample_StartButton.Play();
                    pSample_Intro.Stop();
                }
            }
        }

        public override int GetSymbolImageIndex(int reel, int row)
        {
            return base.GetSymbolImageIndex(reel, row);
        }

        /// <summary>
        /// Only the retrigger id does extra work. It plays the bell and shows the retrigger
        /// animation with extraFreeSpins, the value stored by AddPrePayBonusRoundsToQueue.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_BONUS_GAME)
            {
            }
            else if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_ON_REELS)
            {
            }
            else if (GetCurrentBonusID() == NORDIC_SPIRIT_RETRIGGER)
            {
                ZBELL_03a2.Play();
                PlayRetriggerAnimation(extraFreeSpins);
            }
        }

        /// <summary>
        /// Keeps the overlay and dummy sprites running during bonuses. For a retrigger, payout
        /// checking waits until the retrigger oval sprite has finished its actions.
        /// </summary>
        public override void UpdateBonus()
        {
            UpdateGameOverlayLayer();

            if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_BONUS_GAME)
            {
            }
            else if (GetCurrentBonusID() == NORDIC_SPIRIT_MY_ON_REELS)
            {
            }
            else if (GetCurrentBonusID() == NORDIC_SPIRIT_RETRIGGER)
            {
                if (bonusRetriggerOvalSprite.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
        }

        public override string GetTriggeredBonusText()
        {
            return (string.Empty);
        }

        /// <summary>
        /// Picks the trigger sound for the nth bonus landing this spin. HandleReelLandedEvent
        /// increments the counter first, so the first landing gets BONUS_TRIGGER_1 and the third
        /// gets BONUS_TRIGGER_3. A count of 0 or more than five gives null.
        /// </summary>
        public PhantomSample GetCurrentBonusTrigSound()
        {
            switch (iNumberBonusTriggers)
            {
                case 1:
                    return (BONUS_TRIGGER_1);

                case 2:
                    return (BONUS_TRIGGER_2);

                case 3:
                    return (BONUS_TRIGGER_3);

                case 4:
                    return (BONUS_TRIGGER_4);

                case 5:
                    return (BONUS_TRIGGER_5);

                default:
                    return (null);
            }
        }

        /// <summary>
        /// Called each time a reel stops. It marks the reel as landed, starts bonus landing
        /// animations and decides whether the next reel should anticipate. Once all five reels have
        /// landed, it pays lines and starts the expanding overlays for winning stacks of
        /// NORDIC_SPIRIT_SYMBOL_WOMAN.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            float phantomGetTimeMS = PhantomUtil.PhantomGetTimeMS();
            int bonusHitCount = 0;

            b_ReelsLanded[reel] = true;

            bool bAllReelsHaveLanded = true;

            for (int i = 0; i < 5; i++)
            {
                if (!b_ReelsLanded[i])
                {
                    bAllReelsHaveLanded = false;
                }
            }

            // Checks rows 1 to 3. A bonus on reels 0 to 2 always animates there. On reel 3 it
            // animates only when GetTotalNumberOfSymbolsOnReels reports more than one bonus, and
            // on reel 4 only when it reports more than two. Each animated cell hides the reel's
            // own symbol, leaving just the landing sprite, and plays the sound for the running
            // trigger count.
            for (int iRow = 1; iRow < 4; iRow++)
            {
                if (reel < 3)
                {
                    if (GetSymbolImageIndex(reel, iRow) == GetBonusSymbol())
                    {
                        psBonusLandingAnims[reel, iRow].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, iRow, m_eSlotType));
                        psBonusLandingAnims[reel, iRow].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, NORDIC_SPIRIT_SYMBOL_WILD, 16.0f);
                        psBonusLandingAnims[reel, iRow].SetFadeLevel(1f);
                        iNumberBonusTriggers++;
                        slotReels[reel].SetSymbolInvisible(iRow);
                        psBonusLandingAnims[reel, iRow].QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), GetCurrentBonusTrigSound(), false);
                    }
                }
                else if (reel == 3 && GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 1)
                {
                    if (GetSymbolImageIndex(reel, iRow) == GetBonusSymbol())
                    {
                        psBonusLandingAnims[reel, iRow].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, iRow, m_eSlotType));
                        psBonusLandingAnims[reel, iRow].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, NORDIC_SPIRIT_SYMBOL_WILD, 16.0f);
                        psBonusLandingAnims[reel, iRow].SetFadeLevel(1f);
                        iNumberBonusTriggers++;
                        slotReels[reel].SetSymbolInvisible(iRow);
                        psBonusLandingAnims[reel, iRow].QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), GetCurrentBonusTrigSound(), false);
                    }
                }
                else if (reel == 4 && GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 2)
                {
                    if (GetSymbolImageIndex(reel, iRow) == GetBonusSymbol())
                    {
                        psBonusLandingAnims[reel, iRow].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, iRow, m_eSlotType));
                        psBonusLandingAnims[reel, iRow].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, NORDIC_SPIRIT_SYMBOL_WILD, 16.0f);
                        psBonusLandingAnims[reel, iRow].SetFadeLevel(1f);
                        iNumberBonusTriggers++;
                        slotReels[reel].SetSymbolInvisible(iRow);
                        psBonusLandingAnims[reel, iRow].QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), GetCurrentBonusTrigSound(), false);
                    }
                }
            }

            bool bShouldAnticipation = false;
            bool bShouldPlayLandingSound = false;

            // Counts the reels from 0 up to this one that show a bonus. Example: bonus symbols on
            // reels 0 and 1 and reel 1 lands, so bonusHitCount is 2 and reel is below 4. Reel 2
            // then anticipates with anticipationSound. When reel 4 lands, this count triggers
            // nothing, since no reel follows it.
            for (int reelCheck = 0; reelCheck < reel + 1; reelCheck++)
            {
                if (GetNumberOfSymbolsOnReel(reelCheck, NORDIC_SPIRIT_SYMBOL_BONUS, false) > 0)
                {
                    bonusHitCount++;
                }
            }

            if (bonusHitCount > 1 && reel < 4)
            {
                bShouldAnticipation = true;
                bShouldPlayLandingSound = true;
            }

            // Payline anticipation from NeedToDoAnticipation also starts it. In that case
            // bShouldPlayLandingSound is still false, so the looping anticipation cue is used.
            if (bShouldAnticipation || NeedToDoAnticipation(reel + 1, false))
            {
                DoReelAnticipation(reel + 1, bShouldPlayLandingSound);
            }

            // When reel 2 or a later reel lands and NeedToDoAnticipation finds a run of woman or
            // wild symbols up to it, GPlus2Anticipation2SymbolLands plays. Because true is passed,
            // reel 4 landing, which checks reel 5, is included.
            if (NeedToDoAnticipation(reel + 1, true) && reel > 1)
            {
                GPlus2Anticipation2SymbolLands.Play();
            }

            // The looping cue stops as soon as no anticipation is active.
            if (!bDoingAnticipation)
            {
                GPlus2Anticipation2.Stop();
            }

            // Only after the last reel lands. DoPaylinePayouts runs before the winning-line checks
            // below, which depend on this spin's lines, and ClearWinningLines runs after the
            // overlays are queued.
            if (bAllReelsHaveLanded)
            {
                bool[] women = new bool[5];

                DoPaylinePayouts();

                for (int reelLooper = 0; reelLooper < 5; reelLooper++)
                {
                    for (int iRow = 1; iRow < 4; iRow++)
                    {
                        if (DoesAWinningPaylineTouchSymbolSpot(reelLooper, iRow, false))
                        {
                            if (GetSymbolImageIndex(reelLooper, iRow) == NORDIC_SPIRIT_SYMBOL_WOMAN)
                            {
                                women[reelLooper] = true;

                                // Two women on the reel: the two-high overlay is placed half a
                                // symbol height past row 1's middle when row 1 holds a woman,
                                // otherwise past row 2's middle. Example: women in rows 2 and 3
                                // put it at row 2's mid y plus half the symbol height.
                                if (GetNumberOfSymbolsOnReel(reelLooper, NORDIC_SPIRIT_SYMBOL_WOMAN, false) == 2 && women[reelLooper])
                                {
                                    if (GetSymbolImageIndex(reelLooper, 1) == NORDIC_SPIRIT_SYMBOL_WOMAN)
                                    {
                                        psWomanTwoHigh[reelLooper].SetMidPosition(
                                            SlotUtilityFunctions.GetSymbolMidPosition(reelLooper, 1, m_eSlotType).x,
                                            SlotUtilityFunctions.GetSymbolMidPosition(reelLooper, 1, m_eSlotType).y +
                                            (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2));
                                    }
                                    else
                                    {
                                        psWomanTwoHigh[reelLooper].SetMidPosition(
                                            SlotUtilityFunctions.GetSymbolMidPosition(reelLooper, 2, m_eSlotType).x,
                                            SlotUtilityFunctions.GetSymbolMidPosition(reelLooper, 2, m_eSlotType).y +
                                            (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2));
                                    }

                                    // The fade-in and the animation both start 500 ms after the
                                    // time read at the top of this call; the expanding-wild sample
                                    // plays at once.
                                    psWomanTwoHigh[reelLooper].QueueFade(phantomGetTimeMS + 500, 0f, 1f, 25);
                                    psWomanTwoHigh[reelLooper].QueueTileMapAnimation(phantomGetTimeMS + 500, 0, 14, 15.0f);

                                    pSample_ExpandingWild.Play();
                                }
                                else if (GetNumberOfSymbolsOnReel(reelLooper, 0, false) == 3 && women[reelLooper])
                                {
                                    psWomanThreeHigh[reelLooper].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reelLooper, 2, m_eSlotType));
                                    psWomanThreeHigh[reelLooper].QueueFade(phantomGetTimeMS + 500, 0f, 1f, 25);
                                    psWomanThreeHigh[reelLooper].QueueTileMapAnimation(phantomGetTimeMS + 500, 0, 14, 15.0f);

                                    pSample_ExpandingWild.Play();
                                    pSample_Growl.Play();
                                }
                            }
                        }
                    }
                }

                ClearWinningLines();
            }
        }

        /// <summary>
        /// Decides whether the reel with this index should anticipate a woman win. For reel 2, it
        /// sums GetNumberOfSymbolsOnReel with true for the woman over reels 0 and 1 and needs at
        /// least 5. For reel 3 or higher, it looks for a bet payline whose cells on all earlier
        /// reels are woman or wild, and the flag only widens the allowed range to include reel 5.
        /// Reels 0 and 1 always return false.
        /// </summary>
        private bool NeedToDoAnticipation(int reel, bool bShouldPlayLandingSound)
        {
            bool bPotentiallyWithAnticipation = false;

            if (reel == 2)
            {
                int twoLow20ptPaylineComponents = 0;
                for (int i = 0; i < reel; i++)
                {
                    twoLow20ptPaylineComponents += GetNumberOfSymbolsOnReel(i, NORDIC_SPIRIT_SYMBOL_WOMAN, true);
                }

                if (twoLow20ptPaylineComponents >= 5)
                {
                    bPotentiallyWithAnticipation = true;
                }
            }
            else if (reel >= 3)
            {
                //If there is a possible payline starting from reel 1, anticipate the next reel
                bool bPaylineFound = false;

                // The search stops at the first match. Example for reel 3: a payline on rows 2, 1
                // and 2 across reels 0 to 2 scores 3 if each of those cells is woman or wild. That
                // equals reel, so bPaylineFound is set.
                for (int paylineLooper = 0; !bPaylineFound && paylineLooper < m_iPaylinesBetCount; paylineLooper++)
                {
                    int rowForReel = 0;
                    int paylineComponents = 0;
                    for (int iReel = 0; iReel < reel; iReel++)
                    {
                        rowForReel = SlotUtilityFunctions.GetPaylineShape(paylineLooper, m_eSlotType).GetRowForReel(iReel);

                        if (GetSymbolImageIndex(iReel, rowForReel) == NORDIC_SPIRIT_SYMBOL_WOMAN ||
                            GetSymbolImageIndex(iReel, rowForReel) == GetWildSymbol())
                        {
                            paylineComponents++;
                        }
                    }

                    if (paylineComponents == reel)
                        bPaylineFound = true;
                }

                if (bShouldPlayLandingSound == false)
                {
                    //Trigger anticipation
                    if (bPaylineFound && reel < 5)
                    {
                        bPotentiallyWithAnticipation = true;
                    }
                }
                else
                {
                    //Trigger anticipation including landing on last reel
                    if (bPaylineFound && reel <= 5)
                    {
                        bPotentiallyWithAnticipation = true;
                    }
                }
            }

            return (bPotentiallyWithAnticipation);
        }

        /// <summary>
        /// Does nothing during a skill stop. Bonus anticipation plays the one-shot
        /// anticipationSound, while payline anticipation starts the looping cue only if it is not
        /// already playing. Either way, the reel is stored for RenderAnticipationTileMap and
        /// GetNorvaTixDuration, and the spin music starts to fade out.
        /// </summary>
        private void DoReelAnticipation(int reel, bool bIsNormalBonusAnticipation)
        {
            if (m_bDoingSkillStop == false)
            {
                if (bIsNormalBonusAnticipation)
                {
                    anticipationSound.Play();
                }
                else
                {
                    if (GPlus2Anticipation2.IsPlaying() == false)
                    {
                        GPlus2Anticipation2.Play();
                    }
                }

                bDoingAnticipation = true;
                anticipationReel = reel;

                anticipationAnimatingTileMap.StartAnimating();

                if (spinMusic != null)
                {
                    spinMusic.SetFadeOut(100.0f);
                }
            }
        }

        /// <summary>
        /// While anticipation is active, each reel's duration grows by 1500; a base duration of
        /// 2000 becomes 3500.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float fNewSpinDuration = base.GetNorvaTixDuration(reel);

            if (bDoingAnticipation)
                fNewSpinDuration += 1500.0f;

            return (fNewSpinDuration);
        }

        /// <summary>
        /// Draws the page for m_iCurrentPaychartIndex into paychartDrawRect unless the base class
        /// handles paycharts. Indices 0 to 10 map to payglass1Drawable through payglass11Drawable.
        /// This class assigns only the first four, matching the four pages set in
        /// InitPreAssetVariables, and any other index draws nothing.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (useBaseClassFunctionality)
            {
                base.RenderPaycharts();
            }
            else
            {
                if (m_iCurrentPaychartIndex == 0)
                {
                    payglass1Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 1)
                {
                    payglass2Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 2)
                {
                    payglass3Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 3)
                {
                    payglass4Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 4)
                {
                    payglass5Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 5)
                {
                    payglass6Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 6)
                {
                    payglass7Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 7)
                {
                    payglass8Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 8)
                {
                    payglass9Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 9)
                {
                    payglass10Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
                else if (m_iCurrentPaychartIndex == 10)
                {
                    payglass11Drawable.Draw(paychartDrawRect, (RenderTransform)null);
                }
            }
        }

        /// <summary>
        /// Only the bonus symbol draws in RenderSymbolsSecondLayer and every other symbol draws in
        /// RenderSymbolsLayer, so each symbol is drawn by exactly one of the two passes.
        /// </summary>
        public override bool SymbolAnimatesOnSecondLayer(int symbolType)
        {
            if (symbolType == NORDIC_SPIRIT_SYMBOL_BONUS)
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Keeps landing animations on their cells while the reels move. Each frame, the reel's
        /// current offset is added to their y, so they scroll with the symbol beneath them; only
        /// rows 1 to 3 are touched.
        /// </summary>
        public override void UpdateSymbolsLayer()
        {
            base.UpdateSymbolsLayer();

            PhantomPoint midPos;

            for (int iReel = 0; iReel < 5; iReel++)
            {
                for (int iRow = 1; iRow < 4; iRow++)
                {
                    psWildAnims[iReel, iRow].Update();

                    midPos = SlotUtilityFunctions.GetSymbolMidPosition(iReel, iRow, m_eSlotType);
                    psBonusLandingAnims[iReel, iRow].SetMidPosition(midPos.x, midPos.y + slotReels[iReel].fCurrentYOffset);
                    psBonusLandingAnims[iReel, iRow].Update();
                }
            }
        }

        /// <summary>
        /// First symbol pass. It skips symbols that animate on the second layer, which is only the
        /// bonus symbol. It also skips invisible reels and invisible cells, such as the bonus cells
        /// hidden on landing.
        /// </summary>
        public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
        {
            int iSymReelLooper = 0;
            int iSymRowLooper = 0;
            float fUseScreenX = 0.0f;
            float fUseScreenY = 0.0f;
            RenderTransform tileTransform = new RenderTransform();

            for (iSymReelLooper = 0; iSymReelLooper < 5; iSymReelLooper++)
            {
                for (iSymRowLooper = 0; iSymRowLooper < 6; iSymRowLooper++)
                {
                    if (slotReels[iSymReelLooper].iFadeState == ReelFadeStates.INVISIBLE ||
                    slotReels[iSymReelLooper].slotSymbolAnimStates[iSymRowLooper] == SymbolAnimStates.INVISIBLE)
                        continue;

                    // Alpha follows the reel fade. 150 ms into a 300 ms fade-in gives 0.5, and a
                    // fade-out at the same point gives 1 - 0.5 = 0.5. The clamp below keeps late
                    // times inside 0 to 1, so 450 ms into that fade-in gives 1 rather than 1.5.
                    if (slotReels[iSymReelLooper].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        tileTransform.color.a = ((PhantomUtil.PhantomGetTimeMS() - slotReels[iSymReelLooper].fFadeTimer) / slotReels[iSymReelLooper].fFadeLength);
                    }
                    else if (slotReels[iSymReelLooper].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        tileTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[iSymReelLooper].fFadeTimer) / slotReels[iSymReelLooper].fFadeLength);
                    }
                    else
                    {
                        tileTransform.color.a = 1.0f;
                    }

                    if (tileTransform.color.a > 1.0f)
                    {
                        tileTransform.color.a = 1.0f;
                    }
                    else if (tileTransform.color.a < 0.0f)
                    {
                        tileTransform.color.a = 0.0f;
                    }

                    // Ordinary symbols draw at 1.025 times the current reel scale, slightly larger
                    // than the 1.02 used for the bonus and for animations.
                    tileTransform.xScale = xTransScale * 1.025f;
                    tileTransform.yScale = yTransScale * 1.025f;

                    PhantomPoint midPos = GetScalableSymbolMidPosition(iSymReelLooper, iSymRowLooper, m_eSlotType);
                    fUseScreenX = midPos.x;
                    fUseScreenY = midPos.y + slotReels[iSymReelLooper].fCurrentYOffset;

                    if (!SymbolAnimatesOnSecondLayer(slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper]))
                    {
                        // Animated cells on the visible rows, 1 up to GetSlotRowCount, go through
                        // RenderSymbolAnimation. All other cells draw the still frame clipped to
                        // the reel window.
                        if (slotReels[iSymReelLooper].slotSymbolAnimStates[iSymRowLooper] == SymbolAnimStates.ANIMATING &&
                            iSymRowLooper >= 1 && iSymRowLooper <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                        {
                            RenderSymbolAnimation(slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper], iSymReelLooper, iSymRowLooper);
                        }
                        else
                        {
                            DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
                            animatingSymbols[slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper]].DrawMid(fUseScreenX, fUseScreenY, false, tileTransform);
                            DrawUtils.UnSetClipRect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Second symbol pass for the bonus symbol only, with the same visibility and fade rules as
        /// the first pass but a 1.02 scale. It then draws the bonus landing sprites for rows 1 to
        /// 3, clipped to the reel window, so they sit above every symbol.
        /// </summary>
        public override void RenderSymbolsSecondLayer()
        {
            int iSymReelLooper = 0;
            int iSymRowLooper = 0;

            float fUseScreenX = 0.0f;
            float fUseScreenY = 0.0f;
            RenderTransform tileTransform = new RenderTransform();

            for (iSymReelLooper = 0; iSymReelLooper < 5; iSymReelLooper++)
            {
                for (iSymRowLooper = 0; iSymRowLooper < 6; iSymRowLooper++)
                {
                    if (slotReels[iSymReelLooper].iFadeState == ReelFadeStates.INVISIBLE ||
                    slotReels[iSymReelLooper].slotSymbolAnimStates[iSymRowLooper] == SymbolAnimStates.INVISIBLE)
                        continue;

                    if (slotReels[iSymReelLooper].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        tileTransform.color.a = ((PhantomUtil.PhantomGetTimeMS() - slotReels[iSymReelLooper].fFadeTimer) / slotReels[iSymReelLooper].fFadeLength);
                    }
                    else if (slotReels[iSymReelLooper].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        tileTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[iSymReelLooper].fFadeTimer) / slotReels[iSymReelLooper].fFadeLength);
                    }
                    else
                    {
                        tileTransform.color.a = 1.0f;
                    }

                    if (tileTransform.color.a > 1.0f)
                    {
                        tileTransform.color.a = 1.0f;
                    }
                    else if (tileTransform.color.a < 0.0f)
                    {
                        tileTransform.color.a = 0.0f;
                    }

                    tileTransform.xScale = xTransScale * 1.02f;
                    tileTransform.yScale = yTransScale * 1.02f;

                    PhantomPoint midPos = GetScalableSymbolMidPosition(iSymReelLooper, iSymRowLooper, m_eSlotType);
                    fUseScreenX = midPos.x;
                    fUseScreenY = midPos.y + slotReels[iSymReelLooper].fCurrentYOffset;

                    // The clip rect is set for every visited cell and unset at the end of it, even
                    // when nothing is drawn for that cell.
                    DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));

                    if (slotReels[iSymReelLooper].slotSymbolAnimStates[iSymRowLooper] == SymbolAnimStates.ANIMATING &&
                        iSymRowLooper >= 1 && iSymRowLooper <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        if (SymbolAnimatesOnSecondLayer(slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper]))
                            RenderSymbolAnimation(slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper],
                                iSymReelLooper,
                                iSymRowLooper);
                    }
                    else
                    {
                        if (SymbolAnimatesOnSecondLayer(slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper]))
                        {
                            animatingSymbols[slotReels[iSymReelLooper].slotSymbolTypes[iSymRowLooper]].DrawMid(fUseScreenX,
                                fUseScreenY,
                                false,
                                tileTransform);
                        }
                    }

                    DrawUtils.UnSetClipRect();
                }
            }

            DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));

            for (int iReel = 0; iReel < 5; iReel++)
            {
                for (int iRow = 1; iRow < 4; iRow++)
                {
                    psBonusLandingAnims[iReel, iRow].Draw();
                }
            }

            DrawUtils.UnSetClipRect();
        }

        /// <summary>
        /// Updates and draws the woman overlays on top of the base overlay layer. In this class
        /// these Update calls are what advance the overlays' queued fades and animations.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            for (int iReel = 0; iReel < 5; iReel++)
            {
                psWomanTwoHigh[iReel].Update();
                psWomanThreeHigh[iReel].Update();

                psWomanTwoHigh[iReel].Draw();
                psWomanThreeHigh[iReel].Draw();
            }
        }

        /// <summary>
        /// Draws one animating symbol with the same fade alpha and clamp as the symbol passes and a
        /// 1.02 scale. It passes true to DrawMid, where the still-frame paths pass false.
        /// </summary>
        public override void RenderSymbolAnimation(int symbolType, int reel, int row)
        {
            RenderTransform tileTransform = new RenderTransform();

            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                tileTransform.color.a = ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                tileTransform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
            }
            else
            {
                tileTransform.color.a = 1.0f;
            }

            if (tileTransform.color.a > 1.0f)
            {
                tileTransform.color.a = 1.0f;
            }
            else if (tileTransform.color.a < 0.0f)
            {
                tileTransform.color.a = 0.0f;
            }

            tileTransform.xScale = xTransScale * 1.02f;
            tileTransform.yScale = yTransScale * 1.02f;

            PhantomPoint midPos = GetScalableSymbolMidPosition(reel, row, m_eSlotType);
            float fUseScreenX = midPos.x;
            float fUseScreenY = midPos.y + slotReels[reel].fCurrentYOffset;

            animatingSymbols[symbolType].DrawMid(fUseScreenX, fUseScreenY, true, tileTransform);
        }

        /// <summary>
        /// Runs each frame while the free-spin award is shown. Once fTimeToShowTriggered has passed
        /// since m_fStateUpdateTimer, the once-guarded setup runs a single time, landing and
        /// overlay sprites are hidden, and the base update runs. When reelSubState is 2, every
        /// non-bonus symbol then switches to its free-spin art.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            float phantomTimeMS = PhantomUtil.PhantomGetTimeMS();

            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                if (once)
                {
                    // Normal play shrinks the reels to half size, shows the award text with
                    // m_iNumberOfFreeSpins, and starts a 1500 ms dummy action that HandleInput
                    // waits on before it accepts the start click. Insta-spins skip this screen and
                    // set reelSubState to 2 directly.
                    if (bInstaSpinsEnabled == false)
                    {
                        ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
                        psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1f);

                        psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString());
                        psFreeSpinsAwarded.SetFadeLevel(1f);

                        clickable = true;

                        pTimerDummy.QueueDummyAction(phantomTimeMS, 1500f);
                    }
                    else
                    {
                        reelSubState = 2;
                    }

                    once = false;
                }

                for (int reel = 0; reel < 5; reel++)
                {
                    for (int row = 1; row < 4; row++)
                    {
                        psBonusLandingAnims[reel, row].SetFadeLevel(0f);
                    }
                    psWomanTwoHigh[reel].SetFadeLevel(0.0f);
                    psWomanThreeHigh[reel].SetFadeLevel(0.0f);
                }

                base.UpdateFreeSpinsTriggeredState();

                if (reelSubState == 2)
                {
                    for (int i = 0; i < NORDIC_SPIRIT_SYMBOL_COUNT; i++)
                    {
                        if (i != GetBonusSymbol())
                        {
                            // The free-spin map is passed as both the still and the animation map,
                            // so the wild has no separate wild animation while free-spin art is in
                            // use.
                            animatingSymbols[i].SetPhantomTileMap(pTileMap_SymbolsFS[i], pTileMap_SymbolsFS[i]);
                        }
                    }
                }
            }

            // Evaluated every frame, even before the trigger time. clickable is true only while
            // xTransScale is exactly 0.5, the value set by the ScaleReels call above, and the
            // prompt images stay hidden in both branches.
            if (xTransScale == 0.5f)
            {
                psClickToStartButtonBasic.SetFadeLevel(0.0f);
                psClickToStartButtonClick.SetFadeLevel(0.0f);
                psClickToStartButtonHover.SetFadeLevel(0.0f);
                clickable = true;
            }
            else
            {
                psClickToStartButtonBasic.SetFadeLevel(0.0f);
                psClickToStartButtonClick.SetFadeLevel(0.0f);
                psClickToStartButtonHover.SetFadeLevel(0.0f);
                clickable = false;
            }
        }

        /// <summary>
        /// Ends free spins: switches the game state, stops the free-spin music and plays the tally
        /// sound. Without insta-spins, the reels shrink to half size, the tally overlay shows the
        /// total win plus iFreeSpinWinOffset, and the woman overlays are hidden. once is set again
        /// so the next award repeats its setup.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;

            ClearWinningLines();

            pSample_FSMusic.Stop();
            pSample_FSEnd.Play();

            if (!bInstaSpinsEnabled)
            {
                ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
            }

            // The state timer restarts when the transition begins, so later timing counts from
            // here.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                psBig_Win_TallyAwardOverlay.SetFadeLevel(1f);

                StopFreeSpinMusic(250.0f);

                string sFSWinAmount = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset,
                m_eCurrentDenomination,
                !CONFIG_usingCredits,
                false,
                CONFIG_usingCredits,
                m_iBetPerLine);

                // Text longer than five characters is squeezed to the width of five: a
                // seven-character amount gets an x scale of 5/7, about 0.71.
                if (sFSWinAmount.Length > 5)
                {
                    psFreeSpinWinAmount.SetXScale((5.0f / sFSWinAmount.Length));
                }
                else
                {
                    psFreeSpinWinAmount.SetXScale(1.0f);
                }

                psFreeSpinWinAmount.SetText(sFSWinAmount);
                psFreeSpinWinAmount.SetFadeLevel(1f);

                for (int iReelLooper = 0; iReelLooper < m_iNumberOfReels; iReelLooper++)
                {
                    psWomanTwoHigh[iReelLooper].SetFadeLevel(0.0f);
                    psWomanThreeHigh[iReelLooper].SetFadeLevel(0.0f);
                }
            }

            once = true;
        }

        /// <summary>
        /// Each frame of the exit transition hides the landing and overlay sprites and runs the
        /// base transition. When reelSubState is 2, it puts every non-bonus symbol back on its
        /// base-game map, passed as both the still and the animation map.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            for (int reel = 0; reel < 5; reel++)
            {
                for (int row = 1; row < 4; row++)
                {
                    psBonusLandingAnims[reel, row].SetFadeLevel(0f);
                }
                psWomanTwoHigh[reel].SetFadeLevel(0.0f);
                psWomanThreeHigh[reel].SetFadeLevel(0.0f);
            }

            base.UpdateTransitionOutOfFreeSpinMode();

            if (reelSubState == 2)
            {
                for (int i = 0; i < NORDIC_SPIRIT_SYMBOL_COUNT; i++)
                {
                    if (i != GetBonusSymbol())
                    {
                        animatingSymbols[i].SetPhantomTileMap(pTileMap_Symbols[i], pTileMap_Symbols[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Top-level draw. In the bonus state it calls RenderBonusRound. Otherwise it draws the
        /// slot, unless paycharts are open and drawSlotInPaycharts is off, in which case only the
        /// skittle renderer and highlighter are updated. Paycharts then draw inside the help
        /// sub-region when that is enabled, and the previous region is restored.
        /// </summary>
        public override void Draw()
        {
            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                RenderBonusRound();
            }
            else if (TORVOVANFiveReelSlotGame.drawSlotInPaycharts == true || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                RenderReelPlateLayer();
                RenderCaseDenomination();
                RenderGameLogoAndInfoBanners();
                RenderSlotCaseButtons();
                RenderPreSymbolLayer();
                RenderSymbolsLayer();
                RenderSavedSymbolsLayer();
                // Here the overlay layer comes before the second symbol layer, so bonus symbols
                // and landing sprites appear above the woman overlays.
                RenderSymbolOverlayLayer();
                RenderSymbolsSecondLayer();

                if (xTransScale == 1.0f && yTransScale == 1.0f)
                {
                    RenderPaylineLayer();
                    RenderPaylineOverlayLayer();
                }

                RenderCreditAndBetInformation();
                RenderDashboardInformationText();
                RenderSkittles();
                RenderGameOverlay();
            }
            else
            {
                skittleRenderer.Update();
                highlighter.Update();
            }

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                PhantomRect currentDrawRect = DrawUtils.GetDrawRegionRect();

                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
                }

                RenderPaycharts();

                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(currentDrawRect);
                }
            }
        }

        /// <summary>
        /// With insta-spins nothing is drawn, and the highlighter is not even updated. While bets
        /// are placed with solid paylines on, every bet line is drawn. While payouts show, only the
        /// current winning line is drawn and highlighted, and only if it is a payline rather than a
        /// symbol group such as the bonus line.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            if (bInstaSpinsEnabled == true)
            {
                return;
            }

            WinningLineInfo currentWinningLine;

            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
            {
                for (int iPaylineLooper = 0; iPaylineLooper < m_iPaylinesBetCount; iPaylineLooper++)
                {
                    paylineRenderer.DrawPayline(iPaylineLooper, 0, 0, true);
                }
            }
            else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // The index must be 0 or more and the list non-empty before currentWinningLines is
                // read.
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    currentWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];

                    if (currentWinningLine.winningLineType == WinningLineTypes.PAYLINE)
                    {
                        paylineRenderer.DrawPayline(currentWinningLine.paylineIndex,
                        currentWinningLine.winningSymbolCount,
                        currentWinningLine.creditsWon,
                        false);
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    currentWinningLine = currentWinningLines[0];
                }
            }

            highlighter.Update();

            if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    currentWinningLine = currentWinningLines[0];
                }
            }

            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    currentWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];

                    if (currentWinningLine.winningLineType == WinningLineTypes.PAYLINE)
                    {
                        highlighter.CreateHighlight(
                            currentWinningLine.paylineIndex,
                            currentWinningLine.winningSymbolCount);
                        highlighter.Draw();
                    }
                }
            }
        }

        public override string GetSlotName()
        {
            return ("Nordic Spirit");
        }
    }
}
