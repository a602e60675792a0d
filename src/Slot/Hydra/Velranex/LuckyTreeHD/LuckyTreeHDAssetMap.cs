/****************************************
	Functions used to specify local needs for assets
 */

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
{
    /// <summary>
    /// Declares which files one slot game loads from its "LuckyTreeHD.unity3d" bundle, then binds
    /// the loaded assets to public fields that the rest of the game reads. InitAssetConfigs runs
    /// first and registers every file by name: the JSON texture and font groups, two text
    /// documents, one particle system, 60 AE composition data files and 45 sounds. InitializeAssets
    /// then runs the Setup methods, which fetch each asset back by the same name and store it in
    /// the matching field or array slot. A name used in a Setup method has to be registered in
    /// InitAssetConfigs or in one of the two helpers it calls. Several arrays depend on a fixed
    /// index order, for example per symbol or per page, and code outside this class reads them by
    /// that index.
    /// </summary>
    public class LuckyTreeHDAssetMap : AssetMap
    {
        /// <summary>
        /// The same constant is used to register the text asset in InitAssetConfigs and to build
        /// mathLoader in SetupLoaders, so the two names cannot drift apart.
        /// </summary>
        private const string _DOC_MATH = "LuckyTree96";
        /// <summary>
        /// Used both for the registered text asset and for GetCoordLoader, so the load and the
        /// lookup always name the same document.
        /// </summary>
        private const string _DOC_COORDS = "LuckyTree_Coords";
        private const float _STANDARD_FRAMERATE = 16.0f;

        /// <summary>
        /// Five static pick symbols indexed 0 Cat, 1 Pig, 2 Monkey, 3 Tiger, 4 Snake.
        /// aeCompPickemSymAnimation uses the same order, so one index selects the still image and
        /// the animation for the same animal.
        /// </summary>
        public PhantomTexture[]				pTexutre_PickemSymbols;
        public PhantomTexture				pTexture_BO_BtnBack;
        /// <summary>
        /// Sized to 22 and filled by SetupAECompAnimations. Callers reach each backdrop, transition
        /// and celebration composition by its fixed index.
        /// </summary>
        public AnimatingAEComposition[]		aeCompAnimations;
        /// <summary>
        /// Five pick animations in the same animal order as pTexutre_PickemSymbols.
        /// </summary>
        public AnimatingAEComposition[]		aeCompPickemSymAnimation;

        public PhantomTexture				pTexture_PickemSphere;
        public PhantomTexture				pTexture_PickemBox;
        public PhantomTexture				pTexture_PickemMatchBox;
        /// <summary>
        /// Looked up under "texturetransparent" in SetupTextures, like the other texture fields.
        /// </summary>
        public PhantomTexture               pTexture_Transparent;
        /// <summary>
        /// Thirteen base-game symbol compositions. Index i refers to the same symbol slot as index
        /// i in aeComp_FreeSymbols, so callers can swap sets by game mode without changing the
        /// index.
        /// </summary>
        public AnimatingAEComposition[]		aeComp_MainSymbols;
        /// <summary>
        /// Free-spin counterpart of aeComp_MainSymbols. It has the same length and the same
        /// index-to-symbol order.
        /// </summary>
        public AnimatingAEComposition[]		aeComp_FreeSymbols;
        /// <summary>
        /// Eight pay chart pages. Index n holds the composition whose name ends in Pn, so page 0 is
        /// at index 0 and page 7 at index 7.
        /// </summary>
        public AnimatingAEComposition[]		aeComp_PayCharts;
        /// <summary>
        /// The single-sample fields start as empty PhantomSample objects, so they are never null
        /// before SetupSounds runs; SetupSounds then replaces each one with the loaded sample.
        /// </summary>
        public PhantomSample				pSample_base_game_music1 = new PhantomSample();
        public PhantomSample				pSample_big_winner = new PhantomSample();
        public PhantomSample				pSample_big_winner_rollup = new PhantomSample();
        public PhantomSample				pSample_box_open = new PhantomSample();
        public PhantomSample				pSample_catpick = new PhantomSample();
        public PhantomSample				pSample_CoinDropSound = new PhantomSample();
        public PhantomSample				pSample_congrats = new PhantomSample();
        public PhantomSample				pSample_Cymbal = new PhantomSample();
        public PhantomSample				pSample_door_open = new PhantomSample();
        /// <summary>
        /// Unlike the single-sample fields, array slots stay null until SetupSounds fills them.
        /// Here index 0 to 2 hold fg1 to fg3.
        /// </summary>
        public PhantomSample[]              pSample_fg = new PhantomSample[3];
        public PhantomSample				pSample_fish = new PhantomSample();
        public PhantomSample				pSample_flower = new PhantomSample();
        public PhantomSample				pSample_freespin_intro = new PhantomSample();
        public PhantomSample				pSample_freespin_music = new PhantomSample();
        public PhantomSample				pSample_freespin_outro = new PhantomSample();
        public PhantomSample				pSample_frog = new PhantomSample();
        public PhantomSample				pSample_fs_rollup_snap = new PhantomSample();
        public PhantomSample				pSample_fsrollup = new PhantomSample();
        /// <summary>
        /// Five slots for rstop1 to rstop5 at index 0 to 4, giving one sample per index from 0 to
        /// 4.
        /// </summary>
        public PhantomSample[]              pSamples_rstop = new PhantomSample[5];
        public PhantomSample				pSample_pickball_close = new PhantomSample();
        public PhantomSample				pSample_pickball_open = new PhantomSample();
        public PhantomSample				pSample_pickem_loop = new PhantomSample();
        public PhantomSample				pSample_pickgong = new PhantomSample();
        public PhantomSample				pSample_reelstart = new PhantomSample();
        public PhantomSample				pSample_rollup_long = new PhantomSample();
        /// <summary>
        /// Index 0 holds the rollup_long_loop sample and index 1 holds the big_winner_snap sample.
        /// </summary>
        public PhantomSample[]              pSample_rollup_long_loop = new PhantomSample[2];
        /// <summary>
        /// Index 0 holds rollupSnap and index 1 holds big_winner_snap, the same key that fills
        /// pSample_rollup_long_loop[1].
        /// </summary>
        public PhantomSample[]              pSample_rollupSnap = new PhantomSample[2];
        /// <summary>
        /// Three slots holding thump1, thump2 and thump5 in that order, so index 2 is thump5, not
        /// thump3.
        /// </summary>
        public PhantomSample[]              pSample_thump = new PhantomSample[3];
        public PhantomSample				pSample_tortoise = new PhantomSample();
        public PhantomSample				pSample_transition1 = new PhantomSample();
        public PhantomSample				pSample_transition_freespin_in = new PhantomSample();
        public PhantomSample				pSample_transition_freespin_out = new PhantomSample();
        public PhantomSample				pSample_tree_move = new PhantomSample();
        public PhantomSample				pSample_windup = new PhantomSample();
        public PhantomSample				pSample_bamboo = new PhantomSample();
        public PhantomSample				pSample_dragon = new PhantomSample();
        /// <summary>
        /// SetupFonts fills all five font fields from the same "Fonts1" source, each under its own
        /// glyph set name.
        /// </summary>
        public PhantomFont					pFont_PickemPayout;
        public PhantomFont					pFont_PickemPayoutYellow;
        public PhantomFont					pFont_PickemRemaining;
        public PhantomFont					pFont_Tally;
        public PhantomFont                  pFont_SymbolPay;
        /// <summary>
        /// Fetched by the name "BigWinCoinSpraylow", which InitAssetConfigs registers as a
        /// WrappedAssetData of this particle type.
        /// </summary>
        public NewPhantomParticleSystem		pParticle_BigWin;

        // Load from coords doc
        public CoordLoader					coordLoader;
        /// <summary>
        /// Built from the _DOC_MATH text asset in SetupLoaders. It stays null until
        /// InitializeAssets has run.
        /// </summary>
        public MathLoader					mathLoader;

        /***
         *	init - Sets up the AssetStruct for this slot
         */
        public LuckyTreeHDAssetMap(Atlas atlas)
            : base(atlas)
        {
        } // end constructor


        /***
         *	InitAssetConfigs - Initializes assetconfigs for a game
         */
        protected override void InitAssetConfigs()
        {
            // Main unity3d file
            AssetConfig assetConfigFromBundle = new AssetConfig("LuckyTreeHD.unity3d");

            // These should be only things sent over Atlas
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 3);
            // Each group is registered under a base name and a file count: three files for Alpha,
            // three for NonAlpha and one for Fonts.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Fonts", 1);

            // The math and coordinate documents are loaded as plain text. SetupLoaders turns them
            // into mathLoader and coordLoader using the same constant names.
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));

            // Particles pulling it unqiuely over Atlas
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinCoinSpraylow", typeof(NewPhantomParticleSystem)));
            // Adds the 60 AE composition data files, each sized with the base class view
            // dimensions. The sounds are registered next.
            LoadAeCompTextFiles(assetConfigFromBundle);
            AddSoundsToConfig(assetConfigFromBundle);

            // Files added to the AssetConfig are part of the load only once the config is in
            // assetConfigs. This map adds just this one config.
            this.assetConfigs.Add(assetConfigFromBundle);
        } // end InitAssetConfigs

        /// <summary>
        /// Turns the loaded files into usable assets. Every Get call in the Setup methods below
        /// looks up a name registered in InitAssetConfigs, LoadAeCompTextFiles or
        /// AddSoundsToConfig.
        /// </summary>
        protected override void InitializeAssets()
        {
            SetupLoaders();
            SetupTextures();
            SetupAECompAnimations();
            SetupAECompSymbols();
            SetupFonts();
            SetupSounds();
            SetupParticles();
        } // end protected override void InitializeAssets ()

        /*
             SetupLoaders - Sets up the MathLoader for this slot
         */
        private void SetupLoaders()
        {
            // Builds the math loader from the _DOC_MATH text asset, passing two false flags. The
            // coordinate loader is built from _DOC_COORDS on the next line.
            mathLoader = GetMathLoader(_DOC_MATH, false, false);
            coordLoader = GetCoordLoader(_DOC_COORDS);
        } // end SetupLoaders

        private void SetupFonts()
        {
            // Each font is looked up by the "Fonts1" source and a glyph set name. The yellow
            // variant is a separate glyph set, not a recolour of PickemPoints.
            pFont_PickemPayout = GetPhantomFont("Fonts1", "PickemPoints");
            pFont_PickemPayoutYellow = GetPhantomFont("Fonts1", "yellowfont");
            pFont_PickemRemaining = GetPhantomFont("Fonts1", "PickemRemaining");
            pFont_Tally = GetPhantomFont("Fonts1", "BigWin");
            pFont_SymbolPay = GetPhantomFont("Fonts1", "SymbolScore");
        } // end SetupFonts

        private void SetupTextures()
        {
            // The array is filled from index 4 down to 0. The resulting order is Cat, Pig, Monkey,
            // Tiger, Snake, matching aeCompPickemSymAnimation.
            pTexutre_PickemSymbols = new PhantomTexture[5];
            pTexutre_PickemSymbols[4] = GetPhantomTextureFromJSON("SYM_BO_StaticSnake");
            pTexutre_PickemSymbols[3] = GetPhantomTextureFromJSON("SYM_BO_StaticTiger");
            pTexutre_PickemSymbols[2] = GetPhantomTextureFromJSON("SYM_BO_StaticMonkey");
            pTexutre_PickemSymbols[1] = GetPhantomTextureFromJSON("SYM_BO_StaticPig");
            pTexutre_PickemSymbols[0] = GetPhantomTextureFromJSON("SYM_BO_StaticCat");
            // The pick box uses the first frame source named SYM_BO_Anim_CoverComplete, looked up
            // as a texture and not as an AE composition.
            pTexture_PickemBox = GetPhantomTextureFromJSON("SYM_BO_Anim_CoverComplete");
            pTexture_BO_BtnBack = GetPhantomTextureFromJSON("BO_BtnBack");
            pTexture_PickemMatchBox = GetPhantomTextureFromJSON("SnakePointsRect1");
            pTexture_Transparent = GetPhantomTextureFromJSON("texturetransparent");
        } // end SetupTextures

        private void SetupParticles()
        {
            // The particle system is fetched under the exact name passed to WrappedAssetData in
            // InitAssetConfigs.
            pParticle_BigWin = GetNewParticleSystem("BigWinCoinSpraylow");
        } // end SetupParticles

        private void SetupAECompSymbols()
        {
            // Both symbol arrays hold 13 entries. Index 0 to 10 run Dragon, Coin, Frog, Turtle,
            // Fish, Bamboo, Lotus, A, K, Q, J, then 11 Cat and 12 Yin, with the same order in both
            // sets.
            aeComp_MainSymbols = new AnimatingAEComposition[13];
            aeComp_FreeSymbols = new AnimatingAEComposition[13];

            aeComp_MainSymbols[0] = GetAeComposition("SYM_BG_Anim_DragonAECompData");
            aeComp_MainSymbols[1] = GetAeComposition("SYM_BG_Anim_CoinAECompData");
            aeComp_MainSymbols[2] = GetAeComposition("SYM_BG_Anim_FrogAECompData");
            aeComp_MainSymbols[3] = GetAeComposition("SYM_BG_Anim_TurtleAECompData");
            aeComp_MainSymbols[4] = GetAeComposition("SYM_BG_Anim_FishAECompData");
            aeComp_MainSymbols[5] = GetAeComposition("SYM_BG_Anim_BambooAECompData");
            aeComp_MainSymbols[6] = GetAeComposition("SYM_BG_Anim_LotusAECompData");
            aeComp_MainSymbols[7] = GetAeComposition("SYM_BG_Anim_AAECompData");
            aeComp_MainSymbols[8] = GetAeComposition("SYM_BG_Anim_KAECompData");
            aeComp_MainSymbols[9] = GetAeComposition("SYM_BG_Anim_QAECompData");
            aeComp_MainSymbols[10] = GetAeComposition("SYM_BG_Anim_JAECompData");
            aeComp_MainSymbols[11] = GetAeComposition("SYM_FS_Anim_CatAECompData");
            aeComp_MainSymbols[12] = GetAeComposition("SYM_BG_Anim_YinAECompData");

            aeComp_FreeSymbols[0] = GetAeComposition("SYM_FS_Anim_DragonAECompData");
            aeComp_FreeSymbols[1] = GetAeComposition("SYM_FS_Anim_CoinAECompData");
            aeComp_FreeSymbols[2] = GetAeComposition("SYM_FS_Anim_FrogAECompData");
            aeComp_FreeSymbols[3] = GetAeComposition("SYM_FS_Anim_TurtleAECompData");
            aeComp_FreeSymbols[4] = GetAeComposition("SYM_FS_Anim_FishAECompData");
            aeComp_FreeSymbols[5] = GetAeComposition("SYM_FS_Anim_BambooAECompData");
            aeComp_FreeSymbols[6] = GetAeComposition("SYM_FS_Anim_LotusAECompData");
            aeComp_FreeSymbols[7] = GetAeComposition("SYM_FS_Anim_AAECompData");
            aeComp_FreeSymbols[8] = GetAeComposition("SYM_FS_Anim_KAECompData");
            aeComp_FreeSymbols[9] = GetAeComposition("SYM_FS_Anim_QAECompData");
            aeComp_FreeSymbols[10] = GetAeComposition("SYM_FS_Anim_JAECompData");
            aeComp_FreeSymbols[11] = GetAeComposition("SYM_BG_Anim_CatAECompData");
            aeComp_FreeSymbols[12] = GetAeComposition("SYM_FS_Anim_YinAECompData");
        } // end SetupAECompSymbols

        private void SetupAECompAnimations()
        {
            // Eight pages fetched from PLT_PAY_P0 to P7 in order, so the array index equals the
            // page digit in the name.
            aeComp_PayCharts = new AnimatingAEComposition[8];
            aeComp_PayCharts[0] = GetAeComposition("PLT_PAY_P0AECompData");
            aeComp_PayCharts[1] = GetAeComposition("PLT_PAY_P1AECompData");
            aeComp_PayCharts[2] = GetAeComposition("PLT_PAY_P2AECompData");
            aeComp_PayCharts[3] = GetAeComposition("PLT_PAY_P3AECompData");
            aeComp_PayCharts[4] = GetAeComposition("PLT_PAY_P4AECompData");
            aeComp_PayCharts[5] = GetAeComposition("PLT_PAY_P5AECompData");
            aeComp_PayCharts[6] = GetAeComposition("PLT_PAY_P6AECompData");
            aeComp_PayCharts[7] = GetAeComposition("PLT_PAY_P7AECompData");

            // Filled Cat to Snake, indexes 0 to 4, which is the same order as
            // pTexutre_PickemSymbols.
            aeCompPickemSymAnimation = new AnimatingAEComposition[5];
            aeCompPickemSymAnimation[0] = GetAeComposition("SYM_BO_Anim_CatAECompData");
            aeCompPickemSymAnimation[1] = GetAeComposition("SYM_BO_Anim_PigAECompData");
            aeCompPickemSymAnimation[2] = GetAeComposition("SYM_BO_Anim_MonkeyAECompData");
            aeCompPickemSymAnimation[3] = GetAeComposition("SYM_BO_Anim_TigerAECompData");
            aeCompPickemSymAnimation[4] = GetAeComposition("SYM_BO_Anim_SnakeAECompData");

            // Twenty-two slots. Slots 0 to 2 hold the base, bonus and free-spin backdrops, and 4
            // onward hold transitions, symbol effects and celebrations at fixed positions.
            aeCompAnimations = new AnimatingAEComposition[22];
            aeCompAnimations[0] = GetAeComposition("PLT_BG_BackAECompData");
            aeCompAnimations[1] = GetAeComposition("PLT_BO_BackAECompData");
            aeCompAnimations[2] = GetAeComposition("PLT_FS_BackAECompData");
            aeCompAnimations[4] = GetAeComposition("TRN_BO_Anim_Doorclose_AECompData");
            aeCompAnimations[5] = GetAeComposition("TRN_BO_Anim_Dooropenpanels_AECompData");
            aeCompAnimations[6] = GetAeComposition("TRN_BO_Anim_Doorcloseopen_AECompData");
            aeCompAnimations[7] = GetAeComposition("TRN_BO_Anim_PickemBtnOpenAECompData");
            aeCompAnimations[8] = GetAeComposition("TRN_BO_Anim_PickemBtnfadeAECompData");
            aeCompAnimations[9] = GetAeComposition("SYM_Anim_FallingCoin_AECompData");
            aeCompAnimations[10] = GetAeComposition("SYM_BG_Anim_YinWildAECompData");
            aeCompAnimations[11] = GetAeComposition("SYM_FS_Anim_YinWildAECompData");
            aeCompAnimations[12] = GetAeComposition("TRN_PLT_Doorclosed_AECompData");
            aeCompAnimations[13] = GetAeComposition("CEL_Anims_Congrats_AECompData");
            aeCompAnimations[14] = GetAeComposition("CEL_Anims_BigWin_AECompData");
            aeCompAnimations[15] = GetAeComposition("CEL_Anims_PickOne_AECompData");
            aeCompAnimations[16] = GetAeComposition("CEL_Anims_Match_AECompData");
            aeCompAnimations[17] = GetAeComposition("PLT_XX_Tree_AECompData");
            aeCompAnimations[18] = GetAeComposition("TRN_FS_Anim_AECompData");
            aeCompAnimations[19] = GetAeComposition("ReelFlowers_Anim_AECompData");
            aeCompAnimations[20] = GetAeComposition("CEL_Anims_10Free_AECompData");
            aeCompAnimations[21] = GetAeComposition("PLT_BO_Buttons_AECompData");
        } // end SetupAECompAnimations

        /// <summary>
        /// Registers each AE composition data file as a WrappedAssetData of AnimatingAEComposition.
        /// The 60 names here match one to one the names later fetched by GetAeComposition in
        /// SetupAECompAnimations and SetupAECompSymbols, so a composition added there must also be
        /// added here.
        /// </summary>
        public void LoadAeCompTextFiles(AssetConfig assetConfigFromBundle)
        {
            string[] aecompAnimationNames = new string[]
            {
                "PLT_PAY_P0AECompData",
                "PLT_PAY_P1AECompData",
                "PLT_PAY_P2AECompData",
                "PLT_PAY_P3AECompData",
                "PLT_PAY_P4AECompData",
                "PLT_PAY_P5AECompData",
                "PLT_PAY_P6AECompData",
                "PLT_PAY_P7AECompData",
                "SYM_BO_Anim_SnakeAECompData",
                "SYM_BO_Anim_TigerAECompData",
                "SYM_BO_Anim_MonkeyAECompData",
                "SYM_BO_Anim_PigAECompData",
                "SYM_BO_Anim_CatAECompData",
                "SYM_BG_Anim_DragonAECompData",
                "SYM_BG_Anim_CoinAECompData",
                "SYM_BG_Anim_FrogAECompData",
                "SYM_BG_Anim_TurtleAECompData",
                "SYM_BG_Anim_FishAECompData",
                "SYM_BG_Anim_BambooAECompData",
                "SYM_BG_Anim_LotusAECompData",
                "SYM_BG_Anim_AAECompData",
                "SYM_BG_Anim_KAECompData",
                "SYM_BG_Anim_QAECompData",
                "SYM_BG_Anim_JAECompData",
                "SYM_FS_Anim_CatAECompData",
                "SYM_BG_Anim_YinAECompData",
                "SYM_FS_Anim_DragonAECompData",
                "SYM_FS_Anim_CoinAECompData",
                "SYM_FS_Anim_FrogAECompData",
                "SYM_FS_Anim_TurtleAECompData",
                "SYM_FS_Anim_FishAECompData",
                "SYM_FS_Anim_BambooAECompData",
                "SYM_FS_Anim_LotusAECompData",
                "SYM_FS_Anim_AAECompData",
                "SYM_FS_Anim_KAECompData",
                "SYM_FS_Anim_QAECompData",
                "SYM_FS_Anim_JAECompData",
                "SYM_BG_Anim_CatAECompData",
                "SYM_FS_Anim_YinAECompData",
                "PLT_BG_BackAECompData",
                "PLT_BO_BackAECompData",
                "PLT_FS_BackAECompData",
                "TRN_BO_Anim_Doorclose_AECompData",
                "TRN_BO_Anim_Dooropenpanels_AECompData",
                "TRN_BO_Anim_Doorcloseopen_AECompData",
                "TRN_BO_Anim_PickemBtnOpenAECompData",
                "TRN_BO_Anim_PickemBtnfadeAECompData",
                "SYM_Anim_FallingCoin_AECompData",
                "SYM_BG_Anim_YinWildAECompData",
                "SYM_FS_Anim_YinWildAECompData",
                "TRN_PLT_Doorclosed_AECompData",
                "CEL_Anims_Congrats_AECompData",
                "CEL_Anims_BigWin_AECompData",
                "CEL_Anims_PickOne_AECompData",
                "CEL_Anims_Match_AECompData",
                "PLT_XX_Tree_AECompData",
                "TRN_FS_Anim_AECompData",
                "ReelFlowers_Anim_AECompData",
                "CEL_Anims_10Free_AECompData",
                "PLT_BO_Buttons_AECompData"
            };

            // Every entry gets the same base view width and height, so all compositions are built
            // for one view size.
            for (int i = 0; i < aecompAnimationNames.Length; ++i)
            {
                // viewWidth and viewHeight come from the base class and are passed unchanged into
                // every composition entry.
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(aecompAnimationNames[i], typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }
        }

        /// <summary>
        /// Registers 45 audio entries. The first AssetData argument is the key that SetupSounds
        /// later passes to GetPhantomSample, and the second argument is the bare clip name.
        /// </summary>
        private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_base_game_music1", "base_game_music1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_big_winner", "big_winner", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_big_winner_rollup", "big_winner_rollup", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_box_open", "box_open", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_catpick", "catpick", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CoinDropSound", "CoinDropSound", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_congrats", "congrats", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Cymbal", "Cymbal", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_door_open", "door_open", AssetType.Audio));
            // fg1 to fg3 are registered one by one and later go into pSample_fg at index 0 to 2.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fg1", "fg1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fg2", "fg2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fg3", "fg3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fish", "fish", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_flower", "flower", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_freespin_intro", "freespin_intro", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_freespin_music", "freespin_music", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_freespin_outro", "freespin_outro", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_frog", "frog", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fs_rollup_snap", "fs_rollup_snap", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fsrollup", "fsrollup", AssetType.Audio));
            // rstop1 to rstop5 later fill pSamples_rstop at index 0 to 4.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rstop1", "rstop1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rstop2", "rstop2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rstop3", "rstop3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rstop4", "rstop4", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rstop5", "rstop5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pickball_close", "pickball_close", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pickball_open", "pickball_open", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pickem_loop", "pickem_loop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pickgong", "pickgong", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_reelstart", "reelstart", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rollup_long", "rollup_long", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rollup_long_loop", "rollup_long_loop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rollupSnap", "rollupSnap", AssetType.Audio));
            // Only thump1, thump2 and thump5 are registered, which matches the three-slot
            // pSample_thump array.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_thump1", "thump1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_thump2", "thump2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_thump5", "thump5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_tortoise", "tortoise", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_transition1", "transition1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_transition_freespin_in", "transition_freespin_in", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_transition_freespin_out", "transition_freespin_out", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_tree_move", "tree_move", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_windup", "windup", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_bamboo", "bamboo", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_dragon", "dragon", AssetType.Audio));
            // This key is registered once but fetched twice in SetupSounds, for
            // pSample_rollup_long_loop[1] and pSample_rollupSnap[1].
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_big_winner_snap", "big_winner_snap", AssetType.Audio));
        }

        /*
        SetupSounds - Sets up the phantomsounds for this slot
        */
        private void SetupSounds()
        {
            // Every key registered in AddSoundsToConfig is fetched here, all with the second
            // argument true, and each result replaces the placeholder or null in its field.
            pSample_base_game_music1 = GetPhantomSample("SND_base_game_music1", true);
            pSample_big_winner = GetPhantomSample("SND_big_winner", true);
            pSample_big_winner_rollup = GetPhantomSample("SND_big_winner_rollup", true);
            pSample_box_open = GetPhantomSample("SND_box_open", true);
            pSample_catpick = GetPhantomSample("SND_catpick", true);
            pSample_CoinDropSound = GetPhantomSample("SND_CoinDropSound", true);
            pSample_congrats = GetPhantomSample("SND_congrats", true);
            pSample_Cymbal = GetPhantomSample("SND_Cymbal", true);
            pSample_door_open = GetPhantomSample("SND_door_open", true);
            // The array slots are assigned directly, which relies on pSample_fg having been
            // created with three slots at field declaration.
            pSample_fg[0] = GetPhantomSample("SND_fg1", true);
            pSample_fg[1] = GetPhantomSample("SND_fg2", true);
            pSample_fg[2] = GetPhantomSample("SND_fg3", true);
            pSample_fish = GetPhantomSample("SND_fish", true);
            pSample_flower = GetPhantomSample("SND_flower", true);
            pSample_freespin_intro = GetPhantomSample("SND_freespin_intro", true);
            pSample_freespin_music = GetPhantomSample("SND_freespin_music", true);
            pSample_freespin_outro = GetPhantomSample("SND_freespin_outro", true);
            pSample_frog = GetPhantomSample("SND_frog", true);
            pSample_fs_rollup_snap = GetPhantomSample("SND_fs_rollup_snap", true);
            pSample_fsrollup = GetPhantomSample("SND_fsrollup", true);
            // Index i holds rstop(i+1), so reel stop 1 is at index 0.
            pSamples_rstop[0] = GetPhantomSample("SND_rstop1", true);
            pSamples_rstop[1] = GetPhantomSample("SND_rstop2", true);
            pSamples_rstop[2] = GetPhantomSample("SND_rstop3", true);
            pSamples_rstop[3] = GetPhantomSample("SND_rstop4", true);
            pSamples_rstop[4] = GetPhantomSample("SND_rstop5", true);
            pSample_pickball_close = GetPhantomSample("SND_pickball_close", true);
            pSample_pickball_open = GetPhantomSample("SND_pickball_open", true);
            pSample_pickem_loop = GetPhantomSample("SND_pickem_loop", true);
            pSample_pickgong = GetPhantomSample("SND_pickgong", true);
            pSample_reelstart = GetPhantomSample("SND_reelstart", true);
            pSample_rollup_long = GetPhantomSample("SND_rollup_long", true);
            // Both rollup arrays pair a main sample at index 0 with the big_winner_snap sample at
            // index 1.
            pSample_rollup_long_loop[0] = GetPhantomSample("SND_rollup_long_loop", true);
            pSample_rollup_long_loop[1] = GetPhantomSample("SND_big_winner_snap", true);
            pSample_rollupSnap[0] = GetPhantomSample("SND_rollupSnap", true);
            pSample_rollupSnap[1] = GetPhantomSample("SND_big_winner_snap", true);
            pSample_thump[0] = GetPhantomSample("SND_thump1", true);
            pSample_thump[1] = GetPhantomSample("SND_thump2", true);
            // Index 2 receives thump5, because thump3 and thump4 are never registered.
            pSample_thump[2] = GetPhantomSample("SND_thump5", true);
            pSample_tortoise = GetPhantomSample("SND_tortoise", true);
            pSample_transition1 = GetPhantomSample("SND_transition1", true);
            pSample_transition_freespin_in = GetPhantomSample("SND_transition_freespin_in", true);
            pSample_transition_freespin_out = GetPhantomSample("SND_transition_freespin_out", true);
            pSample_tree_move = GetPhantomSample("SND_tree_move", true);
            pSample_windup = GetPhantomSample("SND_windup", true);
            pSample_bamboo = GetPhantomSample("SND_bamboo", true);
            pSample_dragon = GetPhantomSample("SND_dragon", true);
        } // end SetupSounds

    }    // end class LuckyTreeHDAssetMap
} // end namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
