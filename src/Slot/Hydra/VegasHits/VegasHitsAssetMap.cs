/*
 * Declares the public fields that hold one slot game's textures, After Effects–style compositions,
 * tile-map animations, a particle system, a font, sound samples and two csv loaders, and fills
 * them in two overridden AssetMap steps. InitAssetConfigs registers every file to load from a
 * single bundle, each under a string key. InitializeAssets then fetches each loaded asset back
 * through the base-class getters by those same keys and stores it in a field. The keys in the two
 * methods must match, so adding an asset means registering it in the first method and fetching it
 * in the second. Other code reads the fields directly once InitializeAssets has run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.VegasHits
{
    /// <summary>
    /// Until InitializeAssets runs, the texture, composition, particle, font and loader fields are
    /// null and the array slots are empty. The single-sample fields already hold fresh
    /// PhantomSample objects from their initializers, so they are never null even before loading.
    /// </summary>
    public class VegasHitsAssetMap : AssetMap
    {
        //////////
        // Atlas-based Assets
        //////////
        public PhantomTexture pTexture_HelpPageBackground;
        public PhantomTexture pTexture_BigWinner;

        /// <summary>
        /// Each of these textures is fetched by its own name in InitializeAssets, for example
        /// pTexture_BonusWheel from "BonusWheel".
        /// </summary>
        public PhantomTexture pTexture_BonusReelsInPlay, pTexture_FiveofAKind;
        public PhantomTexture pTexture_BonusWheel, pTexture_BonusWheelCap;
        public PhantomTexture pTexture_MoneyWheel, pTexture_MoneyWheelCap;
        public PhantomTexture pTexture_WheelIndicator;
        public PhantomTexture pTexture_BlackSymbolBG, pTexture_NavySymbolBG, pTexture_WildSymbolBG;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_TransitionBackground, pTexture_TransitionBackground1, pTexture_TransitionBackground3;
        public PhantomTexture pTexture_ReelPlateBonus1, pTexture_ReelPlateBonus2, pTexture_ReelPlateBonus3;
        public PhantomTexture pTexture_TransitionBackground4, pTexture_TransitionBackground2;
        public PhantomTexture pTexture_WheelsBackground, pTexture_Congratulations;
        /// <summary>
        /// Only the outer array of 10 is created here. Each inner array is created in
        /// InitializeAssets with its own length (9, 2, 2, 2, 3, 3, 4, 4, 4, 4), so
        /// pTextures_Page[i] is null before then.
        /// </summary>
        public PhantomTexture[][] pTextures_Page = new PhantomTexture[10][];

        // Anims
        public AnimatingAEComposition aeComp_WheelScreenAnim_StartSpinGlow;
        /// <summary>
        /// Set to loop in InitializeAssets, like aeComp_WheelScreenAnim_StartSpinGlow.
        /// </summary>
        public AnimatingAEComposition pAEComp_CycleResultsAECompData;
        /// <summary>
        /// All 16 slots get placeholder AnimatingTileMap objects with null tile maps in
        /// InitializeAssets. This file assigns no tile maps to them.
        /// </summary>
        public AnimatingTileMap[] pAnims_Main = new AnimatingTileMap[16];
        public AnimatingTileMap[] pAnims_Free = new AnimatingTileMap[16];
        /// <summary>
        /// Slot i holds the composition listed at index i in InitializeAssets. Slots 14 and 15 are
        /// both fetched from "WildAECompData".
        /// </summary>
        public AnimatingAEComposition[] aeComps_Main = new AnimatingAEComposition[16];
        /// <summary>
        /// Filled in the same index order as aeComps_Main, but through separate GetAeComposition
        /// calls.
        /// </summary>
        public AnimatingAEComposition[] aeComps_Free = new AnimatingAEComposition[16];

        // Particles
        public NewPhantomParticleSystem pParticle_Fireworks;

        // Fonts
        public PhantomFont pFont_CongratulationsFont;

        /////////////
        // Sound Assets
        /////////////

        public PhantomSample[] pSamples_Bangups = new PhantomSample[9];
        /// <summary>
        /// Slot n-1 holds "SND_antn", so SND_ant1 is at 0 and SND_ant5 at 4.
        /// </summary>
        public PhantomSample[] pSamples_ant = new PhantomSample[5];
        /// <summary>
        /// Each single sample starts as a new empty PhantomSample, and InitializeAssets replaces it
        /// with the result of GetPhantomSample for its SND_ key.
        /// </summary>
        public PhantomSample pSample_10xpay_short_win = new PhantomSample();
        public PhantomSample pSample_7s = new PhantomSample();
        public PhantomSample pSample_9secondwindup_louder = new PhantomSample();
        public PhantomSample pSample_bar = new PhantomSample();
        public PhantomSample pSample_cards = new PhantomSample();
        public PhantomSample pSample_cherries = new PhantomSample();
        public PhantomSample pSample_congrat_youve_won = new PhantomSample();
        public PhantomSample pSample_dice = new PhantomSample();
        public PhantomSample pSample_freespin_rollup = new PhantomSample();
        public PhantomSample pSample_freespin_rollup_snap = new PhantomSample();
        public PhantomSample pSample_fs1 = new PhantomSample();
        public PhantomSample pSample_logo_top_award_2pay = new PhantomSample();
        public PhantomSample pSample_loop1 = new PhantomSample();
        public PhantomSample pSample_money_wheel = new PhantomSample();
        public PhantomSample pSample_oh_man_ilove_this_town = new PhantomSample();
        public PhantomSample pSample_reels = new PhantomSample();
        public PhantomSample pSample_roulette_wheel = new PhantomSample();
        /// <summary>
        /// Slot n-1 holds "SND_rsn" for n = 1 to 11, so SND_rs10 is at index 9 and SND_rs11 at 10.
        /// </summary>
        public PhantomSample[] pSamples_rs = new PhantomSample[11];
        /// <summary>
        /// Slot n-1 holds "SND_rstopn" for n = 1 to 5.
        /// </summary>
        public PhantomSample[] pSamples_rstop = new PhantomSample[5];
        public PhantomSample pSample_this_is_your_kinda_town = new PhantomSample();
        /// <summary>
        /// Slot n-1 holds "SND_thumpn" for n = 1 to 3.
        /// </summary>
        public PhantomSample[] pSamples_thump = new PhantomSample[3];
        public PhantomSample pSample_total_boxoutro_novox = new PhantomSample();
        public PhantomSample pSample_transition_intro1_vox = new PhantomSample();
        public PhantomSample pSample_VH_Intro = new PhantomSample();
        public PhantomSample pSample_WheelSpinClick = new PhantomSample();
        public PhantomSample pSample_Win_fanfare = new PhantomSample();
        public PhantomSample pSample_windup_drums2 = new PhantomSample();

        //////////
        // .csv-based Assets
        //////////
        public CoordLoader cl_VegasHits;
        /// <summary>
        /// Both loaders are built at the end of InitializeAssets from the two text files registered
        /// last in InitAssetConfigs. cl_VegasHits comes from "VegasHitsCoords" and ml_VegasHits
        /// from "VegasHits96".
        /// </summary>
        public MathLoader ml_VegasHits;

        //////////
        // Constructor
        //////////
        public VegasHitsAssetMap(Atlas atlas) : base(atlas)
        {

        }

        //////////
        // Virtual Method Implementations
        //////////
        protected override void InitAssetConfigs()
        {
            // The base configs are added to assetConfigs before this game's config, which is
            // appended last.
            base.InitAssetConfigs();

            // Every file added below is loaded from this one bundle name, so all keys used later
            // in InitializeAssets refer to content of this bundle.
            AssetConfig VegasHitsConfig = new AssetConfig("VegasHits.unity3d");

            // The helper receives the config, a prefix and a count: 2 for "Alpha" here and 5 for
            // "NonAlpha" on the next line. GetPhantomTextureFromJSON later looks up the textures
            // by name, and those texture names are expected in these json files.
            AssetMapHelper.AddJsonFilesToAssetConfig(VegasHitsConfig, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(VegasHitsConfig, "NonAlpha", 5);

            // "Font1" is read back in InitializeAssets by GetPhantomFont together with the prefix
            // "CongratulationsFont_".
            VegasHitsConfig.AddFileToLoad(new JsonAssetData("Font1"));

            // Each composition is registered with its type and the inherited viewWidth and
            // viewHeight. These seventeen keys are exactly the names InitializeAssets passes to
            // GetAeComposition. A key renamed here must be renamed there too.
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("BonusWheelAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("CardsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("CherriesAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("Chip10AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("Chip1AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("Chip25AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("Chip5AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("CycleResultsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("DiceAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("MoneyWheelAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("ReelsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("RouletteAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("SevenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("SpadeAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("VegasSignAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("WheelScreenAnim_StartSpinGlow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("WildAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // The particle system is registered without view dimensions, unlike the compositions,
            // and is fetched under the same "BigWinFireworks" key.
            VegasHitsConfig.AddFileToLoad(new WrappedAssetData("BigWinFireworks", typeof(NewPhantomParticleSystem)));

            // Each audio entry pairs a lookup key, the "SND_" prefix plus the name, with the name
            // given as the second argument. GetPhantomSample uses the key, not the bare name.
            // Every audio key registered here is fetched exactly once in InitializeAssets.
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_7s", "7s", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_9secondwindup_louder", "9secondwindup_louder", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_10xpay_short_win", "10xpay_short_win", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_ant1", "ant1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_ant2", "ant2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_ant3", "ant3", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_ant4", "ant4", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_ant5", "ant5", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_bar", "bar", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_cards", "cards", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_cherries", "cherries", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_congrat_youve_won", "congrat_youve_won", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_dice", "dice", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_freespin_rollup", "freespin_rollup", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_freespin_rollup_snap", "freespin_rollup_snap", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_fs1", "fs1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_logo_top_award_2pay", "logo_top_award_2pay", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_long_3.5to_loop_snap2", "long_3.5to_loop_snap2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_loop1", "loop1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_med_3.5sec_snap2", "med_3.5sec_snap2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_med_4.8sec_snap2", "med_4.8sec_snap2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_med_5sec_snap2", "med_5sec_snap2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_money_wheel", "money_wheel", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_oh_man_ilove_this_town", "oh_man_ilove_this_town", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_reels", "reels", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_roulette_wheel", "roulette_wheel", AssetType.Audio));
            // The rs keys are registered in text order (1, 10, 11, 2, …), but the slot each one
            // fills is set by its number in InitializeAssets, not by its place in this list.
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs1", "rs1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs10", "rs10", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs11", "rs11", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs2", "rs2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs3", "rs3", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs4", "rs4", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs5", "rs5", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs6", "rs6", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs7", "rs7", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs8", "rs8", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rs9", "rs9", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rstop1", "rstop1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rstop2", "rstop2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rstop3", "rstop3", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rstop4", "rstop4", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_rstop5", "rstop5", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_short_08sec_snap1", "short_08sec_snap1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_short_1.6sec_snap1", "short_1.6sec_snap1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_short_2.5sec_snap2", "short_2.5sec_snap2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_snap1", "snap1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_snap2", "snap2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_this_is_your_kinda_town", "this_is_your_kinda_town", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_thump1", "thump1", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_thump2", "thump2", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_thump3", "thump3", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_total_boxoutro_novox", "total_boxoutro_novox", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_transition_intro1_vox", "transition_intro1_vox", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_VH_Intro", "VH_Intro", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick", "WheelSpinClick", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_Win_fanfare", "Win_fanfare", AssetType.Audio));
            VegasHitsConfig.AddFileToLoad(new AssetData("SND_windup_drums2", "windup_drums2", AssetType.Audio));

            // The two text files use the single-name AssetData constructor. They feed
            // GetCoordLoader and GetMathLoader at the end of InitializeAssets.
            VegasHitsConfig.AddFileToLoad(new AssetData("VegasHitsCoords", AssetType.Text));
            VegasHitsConfig.AddFileToLoad(new AssetData("VegasHits96", AssetType.Text));

            // The config is added only after all files are on it, so the completed list is what
            // the base class sees in assetConfigs.
            this.assetConfigs.Add(VegasHitsConfig);
        }

        protected override void InitializeAssets()
        {
            // The base assets are initialized before any lookup below, since every lookup here
            // goes through base-class getters.
            base.InitializeAssets();

            // Each slot gets its own new instance, so no slot stays null and later code can change
            // one slot without affecting another. The constructor arguments are null tile maps,
            // zeros and 16f.
            for (int i = 0; i < 16; i++)
            {
                pAnims_Main[i] = new AnimatingTileMap((PhantomTileMap)null, (PhantomTileMap)null, 0, 0, 0, 16f);
            }

            // Same placeholder setup for the free-game array. It uses separate instances from
            // pAnims_Main.
            for (int j = 0; j < 16; j++)
            {
                pAnims_Free[j] = new AnimatingTileMap((PhantomTileMap)null, (PhantomTileMap)null, 0, 0, 0, 16f);
            }

            // Each texture is fetched by a name that matches its field name, after the pTexture_
            // prefix.
            pTexture_BigWinner = base.GetPhantomTextureFromJSON("BigWinner");

            pTexture_BonusReelsInPlay = base.GetPhantomTextureFromJSON("BonusReelsInPlay");
            pTexture_FiveofAKind = base.GetPhantomTextureFromJSON("FiveofAKind");
            pTexture_BonusWheel = base.GetPhantomTextureFromJSON("BonusWheel");
            pTexture_BonusWheelCap = base.GetPhantomTextureFromJSON("BonusWheelCap");
            pTexture_MoneyWheel = base.GetPhantomTextureFromJSON("MoneyWheel");
            pTexture_MoneyWheelCap = base.GetPhantomTextureFromJSON("MoneyWheelCap");
            pTexture_WheelIndicator = base.GetPhantomTextureFromJSON("WheelIndicator");

            pTexture_BlackSymbolBG = base.GetPhantomTextureFromJSON("BlackSymbolBG");
            pTexture_NavySymbolBG = base.GetPhantomTextureFromJSON("NavySymbolBG");
            pTexture_WildSymbolBG = base.GetPhantomTextureFromJSON("WildSymbolBG");


            pTexture_ReelPlate = base.GetPhantomTextureFromJSON("ReelPlate");


            pTexture_TransitionBackground = base.GetPhantomTextureFromJSON("TransitionBackground");
            pTexture_TransitionBackground1 = base.GetPhantomTextureFromJSON("TransitionBackground1");
            pTexture_TransitionBackground3 = base.GetPhantomTextureFromJSON("TransitionBackground3");
            pTexture_ReelPlateBonus1 = base.GetPhantomTextureFromJSON("ReelPlateBonus1");
            pTexture_ReelPlateBonus2 = base.GetPhantomTextureFromJSON("ReelPlateBonus2");
            pTexture_ReelPlateBonus3 = base.GetPhantomTextureFromJSON("ReelPlateBonus3");
            pTexture_TransitionBackground4 = base.GetPhantomTextureFromJSON("TransitionBackground4");
            pTexture_TransitionBackground2 = base.GetPhantomTextureFromJSON("TransitionBackground2");
            pTexture_WheelsBackground = base.GetPhantomTextureFromJSON("WheelsBackground");

            pTexture_Congratulations = base.GetPhantomTextureFromJSON("Congratulations");

            // The inner lengths must match the number of assignments below: 9 for page 0 (eight
            // boxes plus a title), then 2, 2, 2, 3, 3 and 4 for each of the last four. Writing one
            // more slot than allocated would throw IndexOutOfRangeException.
            pTextures_Page[0] = new PhantomTexture[9];
            pTextures_Page[1] = new PhantomTexture[2];
            pTextures_Page[2] = new PhantomTexture[2];
            pTextures_Page[3] = new PhantomTexture[2];
            pTextures_Page[4] = new PhantomTexture[3];
            pTextures_Page[5] = new PhantomTexture[3];
            pTextures_Page[6] = new PhantomTexture[4];
            pTextures_Page[7] = new PhantomTexture[4];
            pTextures_Page[8] = new PhantomTexture[4];
            pTextures_Page[9] = new PhantomTexture[4];

            // Index 0 uses Page1 names. Every later index k uses page number k+2, so index 1 holds
            // Page3 images and index 9 holds HelpPage11 images. No Page2 image is fetched.
            pTextures_Page[0][0] = GetPhantomTextureFromJSON("Page1Box1");
            pTextures_Page[0][1] = GetPhantomTextureFromJSON("Page1Box2");
            pTextures_Page[0][2] = GetPhantomTextureFromJSON("Page1Box3");
            pTextures_Page[0][3] = GetPhantomTextureFromJSON("Page1Box4");
            pTextures_Page[0][4] = GetPhantomTextureFromJSON("Page1Box5");
            pTextures_Page[0][5] = GetPhantomTextureFromJSON("Page1Box6");
            pTextures_Page[0][6] = GetPhantomTextureFromJSON("Page1Box7");
            pTextures_Page[0][7] = GetPhantomTextureFromJSON("Page1Box8");
            // The title sits last, at slot 8, after the eight boxes in slots 0 to 7.
            pTextures_Page[0][8] = GetPhantomTextureFromJSON("Page1Title");

            pTextures_Page[1][0] = GetPhantomTextureFromJSON("Page3Line1");
            pTextures_Page[1][1] = GetPhantomTextureFromJSON("Page3Title");

            pTextures_Page[2][0] = GetPhantomTextureFromJSON("Page4Line1");
            pTextures_Page[2][1] = GetPhantomTextureFromJSON("Page4Title");

            pTextures_Page[3][0] = GetPhantomTextureFromJSON("Page5Line1");
            // "Page5and6Title" is fetched here into [3][1] and again into [4][2], so both pages
            // have a title texture under that name.
            pTextures_Page[3][1] = GetPhantomTextureFromJSON("Page5and6Title");

            // For this page the wheel image comes first, the line second and the shared title
            // last, unlike pages 3 to 5, where the line is at 0 and the title at 1.
            pTextures_Page[4][0] = GetPhantomTextureFromJSON("Page6Wheel");
            pTextures_Page[4][1] = GetPhantomTextureFromJSON("Page6Line1");
            pTextures_Page[4][2] = GetPhantomTextureFromJSON("Page5and6Title");

            // For this page the title comes first, at slot 0, followed by the disclaimer and the
            // line chart.
            pTextures_Page[5][0] = GetPhantomTextureFromJSON("Page7Title");
            pTextures_Page[5][1] = GetPhantomTextureFromJSON("Page7Disclaimer");
            pTextures_Page[5][2] = GetPhantomTextureFromJSON("Page7LineChart");

            // Indices 6 to 9 each hold four box textures, HelpPage8 to HelpPage11, in box order 1
            // to 4.
            pTextures_Page[6][0] = GetPhantomTextureFromJSON("HelpPage8Box1");
            pTextures_Page[6][1] = GetPhantomTextureFromJSON("HelpPage8Box2");
            pTextures_Page[6][2] = GetPhantomTextureFromJSON("HelpPage8Box3");
            pTextures_Page[6][3] = GetPhantomTextureFromJSON("HelpPage8Box4");

            pTextures_Page[7][0] = GetPhantomTextureFromJSON("HelpPage9Box1");
            pTextures_Page[7][1] = GetPhantomTextureFromJSON("HelpPage9Box2");
            pTextures_Page[7][2] = GetPhantomTextureFromJSON("HelpPage9Box3");
            pTextures_Page[7][3] = GetPhantomTextureFromJSON("HelpPage9Box4");

            pTextures_Page[8][0] = GetPhantomTextureFromJSON("HelpPage10Box1");
            pTextures_Page[8][1] = GetPhantomTextureFromJSON("HelpPage10Box2");
            pTextures_Page[8][2] = GetPhantomTextureFromJSON("HelpPage10Box3");
            pTextures_Page[8][3] = GetPhantomTextureFromJSON("HelpPage10Box4");

            pTextures_Page[9][0] = GetPhantomTextureFromJSON("HelpPage11Box1");
            pTextures_Page[9][1] = GetPhantomTextureFromJSON("HelpPage11Box2");
            pTextures_Page[9][2] = GetPhantomTextureFromJSON("HelpPage11Box3");
            pTextures_Page[9][3] = GetPhantomTextureFromJSON("HelpPage11Box4");

            // Stored in its own field rather than in pTextures_Page.
            pTexture_HelpPageBackground = base.GetPhantomTextureFromJSON("HelpPageBackground");

            // The key includes the "_AECompData" suffix exactly as registered, unlike the field
            // name.
            this.aeComp_WheelScreenAnim_StartSpinGlow = base.GetAeComposition("WheelScreenAnim_StartSpinGlow_AECompData");
            // The composition is set to loop as soon as it is fetched, so code that plays it does
            // not set looping itself.
            this.aeComp_WheelScreenAnim_StartSpinGlow.SetLoopFlag(true);

            // Fetched and set to loop the same way as the start-spin glow above.
            this.pAEComp_CycleResultsAECompData = base.GetAeComposition("CycleResultsAECompData");
            this.pAEComp_CycleResultsAECompData.SetLoopFlag(true);

            // The array index decides which composition a slot shows: 0 VegasSign, 1 Reels, 2
            // Roulette, 3 Cards, 4 Seven, 5 Spade, 6 Cherries, 7 Dice, 8 to 11 the chips 1, 5, 10
            // and 25, 12 BonusWheel, 13 MoneyWheel, and 14 and 15 Wild. The 16 entries match the
            // 16 slots of pAnims_Main.
            aeComps_Main[0] = GetAeComposition("VegasSignAECompData");
            aeComps_Main[1] = GetAeComposition("ReelsAECompData");
            aeComps_Main[2] = GetAeComposition("RouletteAECompData");
            aeComps_Main[3] = GetAeComposition("CardsAECompData");
            aeComps_Main[4] = GetAeComposition("SevenAECompData");
            aeComps_Main[5] = GetAeComposition("SpadeAECompData");
            aeComps_Main[6] = GetAeComposition("CherriesAECompData");
            aeComps_Main[7] = GetAeComposition("DiceAECompData");
            aeComps_Main[8] = GetAeComposition("Chip1AECompData");
            aeComps_Main[9] = GetAeComposition("Chip5AECompData");
            aeComps_Main[10] = GetAeComposition("Chip10AECompData");
            aeComps_Main[11] = GetAeComposition("Chip25AECompData");
            aeComps_Main[12] = GetAeComposition("BonusWheelAECompData");
            aeComps_Main[13] = GetAeComposition("MoneyWheelAECompData");
            aeComps_Main[14] = GetAeComposition("WildAECompData");
            // Slot 15 repeats the Wild key used for slot 14.
            aeComps_Main[15] = GetAeComposition("WildAECompData");

            // Uses the same index-to-name order as aeComps_Main, so index i names the same
            // composition in both arrays.
            aeComps_Free[0] = GetAeComposition("VegasSignAECompData");
            aeComps_Free[1] = GetAeComposition("ReelsAECompData");
            aeComps_Free[2] = GetAeComposition("RouletteAECompData");
            aeComps_Free[3] = GetAeComposition("CardsAECompData");
            aeComps_Free[4] = GetAeComposition("SevenAECompData");
            aeComps_Free[5] = GetAeComposition("SpadeAECompData");
            aeComps_Free[6] = GetAeComposition("CherriesAECompData");
            aeComps_Free[7] = GetAeComposition("DiceAECompData");
            aeComps_Free[8] = GetAeComposition("Chip1AECompData");
            aeComps_Free[9] = GetAeComposition("Chip5AECompData");
            aeComps_Free[10] = GetAeComposition("Chip10AECompData");
            aeComps_Free[11] = GetAeComposition("Chip25AECompData");
            aeComps_Free[12] = GetAeComposition("BonusWheelAECompData");
            aeComps_Free[13] = GetAeComposition("MoneyWheelAECompData");
            aeComps_Free[14] = GetAeComposition("WildAECompData");
            aeComps_Free[15] = GetAeComposition("WildAECompData");

            // Fetched under the key registered with typeof(NewPhantomParticleSystem).
            pParticle_Fireworks = GetNewParticleSystem("BigWinFireworks");

            // The order here is the array order, not the order of sound length. For example, index
            // 5 is the 5-second snap, index 6 the 3.5-second one and index 7 the 4.8-second one.
            // Index 8 is the long looping variant.
            pSamples_Bangups[0] = GetPhantomSample("SND_snap1", true);
            pSamples_Bangups[1] = GetPhantomSample("SND_snap2", true);
            pSamples_Bangups[2] = GetPhantomSample("SND_short_08sec_snap1", true);
            pSamples_Bangups[3] = GetPhantomSample("SND_short_1.6sec_snap1", true);
            pSamples_Bangups[4] = GetPhantomSample("SND_short_2.5sec_snap2", true);
            pSamples_Bangups[5] = GetPhantomSample("SND_med_5sec_snap2", true);
            pSamples_Bangups[6] = GetPhantomSample("SND_med_3.5sec_snap2", true);
            pSamples_Bangups[7] = GetPhantomSample("SND_med_4.8sec_snap2", true);
            pSamples_Bangups[8] = GetPhantomSample("SND_long_3.5to_loop_snap2", true);

            // Every sample lookup here passes true as the second argument.
            pSample_10xpay_short_win = GetPhantomSample("SND_10xpay_short_win", true);
            pSample_7s = GetPhantomSample("SND_7s", true);
            pSample_9secondwindup_louder = GetPhantomSample("SND_9secondwindup_louder", true);

            // Index n-1 holds ant n.
            pSamples_ant[0] = GetPhantomSample("SND_ant1", true);
            pSamples_ant[1] = GetPhantomSample("SND_ant2", true);
            pSamples_ant[2] = GetPhantomSample("SND_ant3", true);
            pSamples_ant[3] = GetPhantomSample("SND_ant4", true);
            pSamples_ant[4] = GetPhantomSample("SND_ant5", true);

            pSample_bar = GetPhantomSample("SND_bar", true);
            pSample_cards = GetPhantomSample("SND_cards", true);
            pSample_cherries = GetPhantomSample("SND_cherries", true);
            pSample_congrat_youve_won = GetPhantomSample("SND_congrat_youve_won", true);
            pSample_dice = GetPhantomSample("SND_dice", true);
            pSample_freespin_rollup = GetPhantomSample("SND_freespin_rollup", true);
            pSample_freespin_rollup_snap = GetPhantomSample("SND_freespin_rollup_snap", true);
            pSample_fs1 = GetPhantomSample("SND_fs1", true);
            pSample_logo_top_award_2pay = GetPhantomSample("SND_logo_top_award_2pay", true);
            pSample_loop1 = GetPhantomSample("SND_loop1", true);
            pSample_money_wheel = GetPhantomSample("SND_money_wheel", true);
            pSample_oh_man_ilove_this_town = GetPhantomSample("SND_oh_man_ilove_this_town", true);
            pSample_reels = GetPhantomSample("SND_reels", true);
            pSample_roulette_wheel = GetPhantomSample("SND_roulette_wheel", true);

            // The assignments follow the registration order, not the index order. Each one still
            // writes to slot number minus one, so after this block all 11 slots are set.
            pSamples_rs[0] = GetPhantomSample("SND_rs1", true);
            pSamples_rs[9] = GetPhantomSample("SND_rs10", true);
            pSamples_rs[10] = GetPhantomSample("SND_rs11", true);
            pSamples_rs[1] = GetPhantomSample("SND_rs2", true);
            pSamples_rs[2] = GetPhantomSample("SND_rs3", true);
            pSamples_rs[3] = GetPhantomSample("SND_rs4", true);
            pSamples_rs[4] = GetPhantomSample("SND_rs5", true);
            pSamples_rs[5] = GetPhantomSample("SND_rs6", true);
            pSamples_rs[6] = GetPhantomSample("SND_rs7", true);
            pSamples_rs[7] = GetPhantomSample("SND_rs8", true);
            pSamples_rs[8] = GetPhantomSample("SND_rs9", true);

            // Index n-1 holds rstop n. The single sample after this block is not part of the
            // array.
            pSamples_rstop[0] = GetPhantomSample("SND_rstop1", true);
            pSamples_rstop[1] = GetPhantomSample("SND_rstop2", true);
            pSamples_rstop[2] = GetPhantomSample("SND_rstop3", true);
            pSamples_rstop[3] = GetPhantomSample("SND_rstop4", true);
            pSamples_rstop[4] = GetPhantomSample("SND_rstop5", true);
            pSample_this_is_your_kinda_town = GetPhantomSample("SND_this_is_your_kinda_town", true);

            // Index n-1 holds thump n.
            pSamples_thump[0] = GetPhantomSample("SND_thump1", true);
            pSamples_thump[1] = GetPhantomSample("SND_thump2", true);
            pSamples_thump[2] = GetPhantomSample("SND_thump3", true);

            // These remaining singles overwrite the placeholder PhantomSample objects created by
            // the field initializers.
            pSample_total_boxoutro_novox = GetPhantomSample("SND_total_boxoutro_novox", true);
            pSample_transition_intro1_vox = GetPhantomSample("SND_transition_intro1_vox", true);
            pSample_VH_Intro = GetPhantomSample("SND_VH_Intro", true);
            pSample_WheelSpinClick = GetPhantomSample("SND_WheelSpinClick", true);
            pSample_windup_drums2 = GetPhantomSample("SND_windup_drums2", true);
            pSample_Win_fanfare = GetPhantomSample("SND_Win_fanfare", true);

            // Pulls the font out of the "Font1" json using the "CongratulationsFont_" prefix.
            pFont_CongratulationsFont = GetPhantomFont("Font1", "CongratulationsFont_");

            // Built from the "VegasHitsCoords" text file registered in InitAssetConfigs.
            cl_VegasHits = GetCoordLoader("VegasHitsCoords");
            // Built from the "VegasHits96" text file, with both flags passed as false.
            ml_VegasHits = GetMathLoader("VegasHits96", false, false);
        }
    }
}
