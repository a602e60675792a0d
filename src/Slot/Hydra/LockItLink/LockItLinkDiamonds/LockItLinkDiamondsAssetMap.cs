/*
 * Registers, loads and hands out the sprites, animations, particle systems, fonts and sounds of
 * one slot game. InitAssetConfigs only declares what to load: it puts every file of the game's
 * bundle into a single AssetConfig under a lookup name. InitializeAssets fetches those entries by
 * the same names into the public fields. It also builds two symbol tile map arrays, fills pools of
 * cloned particle systems and compositions, and loads the coordinate and math data last. The
 * getter methods then compose sprites on demand: many clone a stored composition, swap some of its
 * layers for textures or particle sprites picked by symbol index, and place the result at
 * coordLoader_Slot.GetMidPoint(0). A few instead change the stored composition itself or rebuild
 * one shared sprite, so what they return depends on earlier calls.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;


namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink.LockItLinkDiamonds
{
    /// <summary>
    /// Holds the game's assets as fields and builds composed sprites from them. The fields stay at
    /// their initial values until InitializeAssets assigns them. Symbol indices follow one layout
    /// shared by the arrays and the getters: 0 to 2 are the three wilds, 3 to 11 the plain symbols,
    /// 12 the scatter, 13 the heart, and 14 to 17 gold hearts. The getters pair 14 to 17 with the
    /// Grand, Major, Minor and Mini banner textures in that order.
    /// </summary>
    public class LockItLinkDiamondsAssetMap : AssetMap
    {
        /// <summary>
        /// Static reel symbols indexed 0 to 17, built in InitializeAssets from the base image names
        /// SymWildA to SymHeartGold.
        /// </summary>
        public AnimatingTileMap[] animTileMap_MainStaticSymbols;
        /// <summary>
        /// Uses the same index layout as animTileMap_MainStaticSymbols, so one symbol index
        /// addresses both. It is built through CreateAnimatingTileMapForSymbol and uses LISym
        /// images for indices 3 to 11 and 13.
        /// </summary>
        public AnimatingTileMap[] animTileMap_LockItSymbols;
        /// <summary>
        /// The three help page compositions in page order, index 0 being Help_Page01_AECompData.
        /// </summary>
        public AnimatingAEComposition[] aeComps_HelpPages;
        /// <summary>
        /// Five meter compositions in which index k comes from the name built with the spelled-out
        /// number k + 1. For example, index 0 is Spin_One_AECompData and index 4 is
        /// Spin_Five_AECompData.
        /// </summary>
        public AnimatingAEComposition[] aeComps_SpinStreak_GamesRemaining;
        /// <summary>
        /// Each single composition here is fetched in InitializeAssets under its field name without
        /// the aeComp_ prefix, and several serve as templates that getters clone before changing
        /// layers.
        /// </summary>
        public AnimatingAEComposition aeComp_LI_LongTransition_AECompData;
        public AnimatingAEComposition aeComp_Backgrounds_BGBkg_AECompData;
        public AnimatingAEComposition aeComp_Backgrounds_FSBkg_AECompData;
        public AnimatingAEComposition aeComp_Backgrounds_LIBkg_AECompData;
        public AnimatingAEComposition aeComp_Backgrounds_LIReelFrame_AECompData;
        public AnimatingAEComposition aeComp_Backgrounds_ReelFrame_AECompData;
        public AnimatingAEComposition aeComp_FS_StartIntro_AECompData;
        public AnimatingAEComposition aeComp_FS_StartLoop_AECompData;
        public AnimatingAEComposition aeComp_FS_TransitionClipped_AECompData;
        public AnimatingAEComposition aeComp_FS_Transition_AECompData;
        public AnimatingAEComposition aeComp_Help_Page01_AECompData;
        public AnimatingAEComposition aeComp_Help_Page02_AECompData;
        public AnimatingAEComposition aeComp_Help_Page03_AECompData;
        public AnimatingAEComposition aeComp_LI_TallyGrow_AECompData;
        public AnimatingAEComposition aeComp_LI_TallyIdleLarge_AECompData;
        public AnimatingAEComposition aeComp_LI_TallyIdleSmall_AECompData;
        public AnimatingAEComposition aeComp_LI_TallyStart_AECompData;
        public AnimatingAEComposition aeComp_LI_Transition_AECompData;
        public AnimatingAEComposition aeComp_Spin_Five_AECompData;
        public AnimatingAEComposition aeComp_Spin_IntroFive_AECompData;
        public AnimatingAEComposition aeComp_Spin_IntroFour_AECompData;
        public AnimatingAEComposition aeComp_Spin_IntroThree_AECompData;
        public AnimatingAEComposition aeComp_Spin_One_AECompData;
        public AnimatingAEComposition aeComp_Spin_StaticFive_AECompData;
        public AnimatingAEComposition aeComp_Spin_StaticFour_AECompData;
        public AnimatingAEComposition aeComp_Spin_StaticThree_AECompData;
        public AnimatingAEComposition aeComp_Spin_Four_AECompData;
        public AnimatingAEComposition aeComp_Spin_Three_AECompData;
        public AnimatingAEComposition aeComp_Spin_Two_AECompData;
        public AnimatingAEComposition aeComp_Sym_GoldHeartFly_AECompData;
        public AnimatingAEComposition aeComp_Sym_GoldHeartIntro_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartBkg_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartFlash_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartFly_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartIntro_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartJoin_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartLand_AECompData;
        public AnimatingAEComposition aeComp_Sym_HeartPulse_AECompData;
        public AnimatingAEComposition aeComp_Sym_RedHeartIntro_AECompData;
        public AnimatingAEComposition aeComp_Sym_Scatter_AECompData;
        public AnimatingAEComposition aeComp_Sym_SymHeartGoldStatic_AECompData;
        public AnimatingAEComposition aeComp_Sym_Wild1Down_AECompData;
        public AnimatingAEComposition aeComp_Sym_Wild1Up_AECompData;
        public AnimatingAEComposition aeComp_Sym_Wild2Down_AECompData;
        public AnimatingAEComposition aeComp_Sym_Wild2Up_AECompData;
        public AnimatingAEComposition aeComp_Sym_WildStaticA_AECompData;
        public AnimatingAEComposition aeComp_Sym_WildStaticB_AECompData;
        public AnimatingAEComposition aeComp_Sym_WildStaticC_AECompData;
        public AnimatingAEComposition aeComp_Sym_Wild_AECompData;
        public AnimatingAEComposition aeComp_Banners_MajorIntro_AECompData;
        public AnimatingAEComposition aeComp_Banners_MajorLoop_AECompData;
        public AnimatingAEComposition aeComp_Banners_GrandIntro_AECompData;
        public AnimatingAEComposition aeComp_Banners_GrandLoop_AECompData;
        public AnimatingAEComposition aeComp_Tally_AECompData;
        /// <summary>
        /// Loaded from the entry registered as LockIt_Feature_Lock_AECompData, the one composition
        /// whose field name does not follow its file name.
        /// </summary>
        public AnimatingAEComposition ae_RopeLock;
        /// <summary>
        /// Rope border pieces and the LockIt heart background, read from JSON texture data in
        /// InitializeAssets. The rope getters return these same field references.
        /// </summary>
        public PhantomTexture pTexture_LockCorners;
        public PhantomTexture pTexture_LockSides;
        public PhantomTexture pTexture_LockTopBot;
        public PhantomTexture pTexture_LockItHeartSymbolBackground;
        /// <summary>
        /// Pool of three clones of aeComp_Sym_Wild_AECompData appended in InitializeAssets, which
        /// makes 0 to 2 the valid indices for GetGoldIngotPayingAnimation. The initializer creates
        /// it empty, and the loop appends to it without clearing.
        /// </summary>
        public List<AnimatingAEComposition> aeComps_GoldIngotPayingAnimations = new List<AnimatingAEComposition>();
        /// <summary>
        /// Template particle systems fetched by name in InitializeAssets. Some are cloned into
        /// pools or banner layers, while the transition and start getters build sprites from these
        /// fields directly.
        /// </summary>
        public NewPhantomParticleSystem particle_LITransLong;
        public NewPhantomParticleSystem particle_FSTrans;
        public NewPhantomParticleSystem particle_HeartLand;
        public NewPhantomParticleSystem particle_LITrans;
        public NewPhantomParticleSystem particle_SpinMax;
        public NewPhantomParticleSystem particle_SpinMeter;
        public NewPhantomParticleSystem particle_Start;
        public NewPhantomParticleSystem particle_StartFrameLoop;
        public NewPhantomParticleSystem particle_StartIntro;
        public NewPhantomParticleSystem particle_StartLoop;
        public NewPhantomParticleSystem particle_Wild;
        public NewPhantomParticleSystem particle_Coins;
        public NewPhantomParticleSystem particle_WinAll;
        public NewPhantomParticleSystem particle_Banner;
        public NewPhantomParticleSystem particle_WinAllChain;
        /// <summary>
        /// Pool filled with six clones of particle_HeartLand by CreatePoolOfHeartLandingParticles.
        /// The constructor argument only sets the starting capacity, and the list starts empty.
        /// </summary>
        List<NewPhantomParticleSystem> particles_HeartLand = new List<NewPhantomParticleSystem>(6);
        /// <summary>
        /// Public pool filled with sixteen clones of particle_WinAll by
        /// CreatePoolOfWinAllParticles. As with the heart pool, 16 is only the initial capacity.
        /// </summary>
        public List<NewPhantomParticleSystem> particles_WinAll = new List<NewPhantomParticleSystem>(16);
        /// <summary>
        /// Four fonts taken from the single Font1 data, told apart only by the prefix string passed
        /// to GetPhantomFont.
        /// </summary>
        public PhantomFont font_BigWin;
        public PhantomFont font_Tally;
        public PhantomFont font_Heart;
        public PhantomFont font_Banner;
        /// <summary>
        /// Coordinate data set last in InitializeAssets. Most getters place their sprites with
        /// coordLoader_Slot.GetMidPoint(0), so they throw NullReferenceException if called while
        /// this field is still null.
        /// </summary>
        public CoordLoader coordLoader_Slot;
        /// <summary>
        /// Math data read from the LockItLinkDiamonds96 text asset registered in InitAssetConfigs.
        /// </summary>
        public MathLoader mathLoader_Slot;
        /// <summary>
        /// One sprite shared by GetLockItLinkMeterIntro and GetLockItLinkMeterStatic. Both rebuild
        /// and return this same instance, so a sprite a caller got from either method is rebuilt by
        /// the next call to either of them.
        /// </summary>
        PhantomSprite sprite_MeterIntro = new PhantomSprite();
        PhantomColor color_HeartFly_RedHeart;
        PhantomColor color_HeartFly_GoldHeart;
        /// <summary>
        /// Heart tints assigned in InitializeAssets, each with four components between 0 and 1 and
        /// the last one 1f. Heart landings use blue or gold, while heart flashes use red or gold.
        /// </summary>
        public PhantomColor color_BlueHeart;
        public PhantomColor color_RedHeart;
        public PhantomColor color_GoldHeart;
        /// <summary>
        /// The array sizes match how many entries InitializeAssets fills: 16 win sounds, 15 big
        /// heart counts, 4 whooshes, 5 triggers, 3 hyperspins and 3 scatters. Index k holds the
        /// sound numbered k + 1, so a 1-based number n maps to index n - 1.
        /// </summary>
        public PhantomSample[] samples_win = new PhantomSample[16];
        public PhantomSample[] samples_fx_big_heart_count = new PhantomSample[15];
        public PhantomSample[] samples_fx_heart_to_top_box_whoosh = new PhantomSample[4];
        public PhantomSample[] samples_fx_heart_trigs = new PhantomSample[5];
        public PhantomSample[] samples_fx_hyperspins = new PhantomSample[3];
        public PhantomSample[] samples_fx_scatters = new PhantomSample[3];
        /// <summary>
        /// The initializer objects are replaced in InitializeAssets by GetPhantomSample results.
        /// Several of these fields load the same keys as the arrays above; for example, sample_win1
        /// and samples_win[0] both use SND_win1.
        /// </summary>
        public PhantomSample sample_BellMedium1 = new PhantomSample();
        public PhantomSample sample_feature_intro = new PhantomSample();
        public PhantomSample sample_feature_loop = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_1 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_10 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_11 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_12 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_13 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_14 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_15 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_2 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_3 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_4 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_5 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_6 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_7 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_8 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_9 = new PhantomSample();
        public PhantomSample sample_fx_big_heart_count_jackpot = new PhantomSample();
        public PhantomSample sample_fx_draw_border = new PhantomSample();
        public PhantomSample sample_fx_final_heart_to_top_box = new PhantomSample();
        public PhantomSample sample_fx_gold_heart_appear = new PhantomSample();
        public PhantomSample sample_fx_gold_heart_remove = new PhantomSample();
        public PhantomSample sample_fx_heart_14_anticipation_reel_5 = new PhantomSample();
        public PhantomSample sample_fx_heart_cluster = new PhantomSample();
        public PhantomSample sample_fx_heart_connect = new PhantomSample();
        public PhantomSample sample_fx_heart_count = new PhantomSample();
        public PhantomSample sample_fx_heart_count_15_A = new PhantomSample();
        public PhantomSample sample_fx_heart_count_15_B = new PhantomSample();
        public PhantomSample sample_fx_heart_count_15_C = new PhantomSample();
        public PhantomSample sample_fx_heart_feature_intro_burst_short = new PhantomSample();
        public PhantomSample sample_fx_heart_no_connect = new PhantomSample();
        public PhantomSample sample_fx_heart_to_top_box_whoosh_1 = new PhantomSample();
        public PhantomSample sample_fx_heart_to_top_box_whoosh_2 = new PhantomSample();
        public PhantomSample sample_fx_heart_to_top_box_whoosh_3 = new PhantomSample();
        public PhantomSample sample_fx_heart_to_top_box_whoosh_4 = new PhantomSample();
        public PhantomSample sample_fx_heart_trig_1 = new PhantomSample();
        public PhantomSample sample_fx_heart_trig_2 = new PhantomSample();
        public PhantomSample sample_fx_heart_trig_3 = new PhantomSample();
        public PhantomSample sample_fx_heart_trig_4 = new PhantomSample();
        public PhantomSample sample_fx_heart_trig_5 = new PhantomSample();
        public PhantomSample sample_fx_heart_trigger = new PhantomSample();
        public PhantomSample sample_fx_hyperspin_1 = new PhantomSample();
        public PhantomSample sample_fx_hyperspin_2 = new PhantomSample();
        public PhantomSample sample_fx_hyperspin_3 = new PhantomSample();
        public PhantomSample sample_fx_lock = new PhantomSample();
        public PhantomSample sample_fx_lock_15_count = new PhantomSample();
        public PhantomSample sample_fx_scatter_1 = new PhantomSample();
        public PhantomSample sample_fx_scatter_2 = new PhantomSample();
        public PhantomSample sample_fx_scatter_3 = new PhantomSample();
        public PhantomSample sample_fx_spins_reset = new PhantomSample();
        public PhantomSample sample_fx_start_spin = new PhantomSample();
        public PhantomSample sample_fx_tally_initiation = new PhantomSample();
        public PhantomSample sample_goldbar_move = new PhantomSample();
        public PhantomSample sample_hopperCoins = new PhantomSample();
        public PhantomSample sample_intro_music_heart_to_heart_feature_loop = new PhantomSample();
        public PhantomSample sample_jackpot_grand_music = new PhantomSample();
        public PhantomSample sample_jackpot_major_music = new PhantomSample();
        public PhantomSample sample_LLD_GameIntro = new PhantomSample();
        public PhantomSample sample_music_heart_to_heart_feature_loop = new PhantomSample();
        public PhantomSample sample_reel_stop = new PhantomSample();
        public PhantomSample sample_win1 = new PhantomSample();
        public PhantomSample sample_win10 = new PhantomSample();
        public PhantomSample sample_win11 = new PhantomSample();
        public PhantomSample sample_win12 = new PhantomSample();
        public PhantomSample sample_win13 = new PhantomSample();
        public PhantomSample sample_win14 = new PhantomSample();
        public PhantomSample sample_win15 = new PhantomSample();
        public PhantomSample sample_win16 = new PhantomSample();
        public PhantomSample sample_win2 = new PhantomSample();
        public PhantomSample sample_win3 = new PhantomSample();
        public PhantomSample sample_win4 = new PhantomSample();
        public PhantomSample sample_win5 = new PhantomSample();
        public PhantomSample sample_win6 = new PhantomSample();
        public PhantomSample sample_win7 = new PhantomSample();
        public PhantomSample sample_win8 = new PhantomSample();
        public PhantomSample sample_win9 = new PhantomSample();
        /// <summary>
        /// The atlas goes straight to the base class, and no assets are touched here. The fields
        /// are filled by the InitAssetConfigs and InitializeAssets overrides.
        /// </summary>
        public LockItLinkDiamondsAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Declares what to load rather than loading it. The base list is built first, so anything
        /// base.InitAssetConfigs adds to assetConfigs comes before this game's config. Every entry
        /// is then attached to one AssetConfig, which is appended at the end.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            // The argument names the bundle file, and every AddFileToLoad call below attaches to
            // this one config object.
            AssetConfig configLockItLink = new AssetConfig("LockItLinkDiamonds.unity3d");
            // The Alpha and NonAlpha JSON groups go into the same config as the named entries
            // below, through AssetMapHelper with counts 1 and 3.
            AssetMapHelper.AddJsonFilesToAssetConfig(configLockItLink, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(configLockItLink, "NonAlpha", 3);
            // Font1 is the single JSON that InitializeAssets splits into four fonts by prefix.
            configLockItLink.AddFileToLoad(new JsonAssetData("Font1"));
            // Composition entries pass the inherited viewWidth and viewHeight, but the particle
            // entries further down do not. Each name must equal the string later passed to
            // GetAeComposition, and Spin_One to Spin_Five must also equal what the GetNumberString
            // loop builds. A misspelt name is not caught at compile time.
            configLockItLink.AddFileToLoad(new WrappedAssetData("LI_LongTransition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Backgrounds_BGBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Backgrounds_FSBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Backgrounds_LIBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Backgrounds_LIReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Backgrounds_ReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("FS_StartIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("FS_StartLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("FS_TransitionClipped_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("FS_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Help_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("LI_TallyGrow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("LI_TallyIdleLarge_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("LI_TallyIdleSmall_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("LI_TallyStart_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("LI_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_Five_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_IntroFive_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_IntroFour_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_IntroThree_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_One_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_StaticFive_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_StaticFour_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_StaticThree_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_Four_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_Three_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Spin_Two_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_GoldHeartFly_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_GoldHeartIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartFlash_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartFly_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartJoin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_HeartPulse_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_RedHeartIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_Scatter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_SymHeartGoldStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_Wild1Down_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_Wild1Up_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_Wild2Down_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_Wild2Up_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_WildStaticA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_WildStaticB_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_WildStaticC_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Sym_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Registered under the lock composition's file name but fetched into ae_RopeLock.
            configLockItLink.AddFileToLoad(new WrappedAssetData("LockIt_Feature_Lock_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Banners_MajorIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Banners_MajorLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Banners_GrandIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Banners_GrandLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Particle systems are wrapped without view dimensions. InitializeAssets fetches them
            // with GetNewParticleSystem using these exact names.
            configLockItLink.AddFileToLoad(new WrappedAssetData("LITransLong", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("FSTrans", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("HeartLand", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("LITrans", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("SpinMax", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("SpinMeter", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Start", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("StartFrameLoop", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("StartIntro", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("StartLoop", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Wild", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Coins", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("WinAll", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("Banner", typeof(NewPhantomParticleSystem)));
            configLockItLink.AddFileToLoad(new WrappedAssetData("WinAllChain", typeof(NewPhantomParticleSystem)));
            // Each audio entry pairs a lookup key with a file name. The SND_ key, not the file
            // name, is what InitializeAssets passes to GetPhantomSample.
            configLockItLink.AddFileToLoad(new AssetData("SND_BellMedium1", "BellMedium1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_feature_intro", "feature_intro", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_feature_loop", "feature_loop", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_1", "fx_big_heart_count_1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_10", "fx_big_heart_count_10", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_11", "fx_big_heart_count_11", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_12", "fx_big_heart_count_12", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_13", "fx_big_heart_count_13", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_14", "fx_big_heart_count_14", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_15", "fx_big_heart_count_15", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_2", "fx_big_heart_count_2", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_3", "fx_big_heart_count_3", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_4", "fx_big_heart_count_4", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_5", "fx_big_heart_count_5", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_6", "fx_big_heart_count_6", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_7", "fx_big_heart_count_7", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_8", "fx_big_heart_count_8", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_9", "fx_big_heart_count_9", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_big_heart_count_jackpot", "fx_big_heart_count_jackpot", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_draw_border", "fx_draw_border", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_final_heart_to_top_box", "fx_final_heart_to_top_box", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_gold_heart_appear", "fx_gold_heart_appear", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_gold_heart_remove", "fx_gold_heart_remove", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_14_anticipation_reel_5", "fx_heart_14_anticipation_reel_5", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_cluster", "fx_heart_cluster", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_connect", "fx_heart_connect", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_count", "fx_heart_count", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_count_15_A", "fx_heart_count_15_A", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_count_15_B", "fx_heart_count_15_B", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_count_15_C", "fx_heart_count_15_C", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_feature_intro_burst_short", "fx_heart_feature_intro_burst_short", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_no_connect", "fx_heart_no_connect", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_to_top_box_whoosh_1", "fx_heart_to_top_box_whoosh_1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_to_top_box_whoosh_2", "fx_heart_to_top_box_whoosh_2", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_to_top_box_whoosh_3", "fx_heart_to_top_box_whoosh_3", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_to_top_box_whoosh_4", "fx_heart_to_top_box_whoosh_4", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_trig_1", "fx_heart_trig_1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_trig_2", "fx_heart_trig_2", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_trig_3", "fx_heart_trig_3", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_trig_4", "fx_heart_trig_4", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_trig_5", "fx_heart_trig_5", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_heart_trigger", "fx_heart_trigger", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_hyperspin_1", "fx_hyperspin_1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_hyperspin_2", "fx_hyperspin_2", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_hyperspin_3", "fx_hyperspin_3", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_lock", "fx_lock", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_lock_15_count", "fx_lock_15_count", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_scatter_1", "fx_scatter_1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_scatter_2", "fx_scatter_2", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_scatter_3", "fx_scatter_3", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_spins_reset", "fx_spins_reset", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_start_spin", "fx_start_spin", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_fx_tally_initiation", "fx_tally_initiation", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_goldbar_move", "goldbar_move", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_hopperCoins", "hopperCoins", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_intro_music_heart_to_heart_feature_loop", "intro_music_heart_to_heart_feature_loop", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_jackpot_grand_music", "jackpot_grand_music", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_jackpot_major_music", "jackpot_major_music", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_LLD_GameIntro", "LLD_GameIntro", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_music_heart_to_heart_feature_loop", "music_heart_to_heart_feature_loop", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_reel_stop", "reel_stop", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win1", "win1", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win10", "win10", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win11", "win11", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win12", "win12", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win13", "win13", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win14", "win14", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win15", "win15", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win16", "win16", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win2", "win2", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win3", "win3", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win4", "win4", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win5", "win5", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win6", "win6", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win7", "win7", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win8", "win8", AssetType.Audio));
            configLockItLink.AddFileToLoad(new AssetData("SND_win9", "win9", AssetType.Audio));
            // These two text assets feed the loaders created at the end of InitializeAssets:
            // LockItLinkDiamondsUNITY for coordLoader_Slot and LockItLinkDiamonds96 for
            // mathLoader_Slot.
            configLockItLink.AddFileToLoad(new AssetData("LockItLinkDiamondsUNITY", AssetType.Text));
            configLockItLink.AddFileToLoad(new AssetData("LockItLinkDiamonds96", AssetType.Text));

            // The config joins the list only after every entry has been attached.
            assetConfigs.Add(configLockItLink);
        }
        /// <summary>
        /// Turns the loaded entries into ready objects, and the order of steps matters. The
        /// particle systems are fetched before the banner layer swaps and the pool builders, which
        /// call Clone on them. The wild composition is fetched before it is cloned into the gold
        /// ingot pool. coordLoader_Slot is set last, so no getter that positions a sprite can be
        /// used before this method returns. Calling the method twice would append a second set of
        /// entries to the three pools.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // The three tints are fixed constants, fully opaque through their last component of
            // 1f.
            color_BlueHeart = new PhantomColor(0.23529412f, 0.7372549f, 1f, 1f);
            color_RedHeart = new PhantomColor(0.99215686f, 0.25490198f, 0.7764706f, 1f);
            color_GoldHeart = new PhantomColor(1f, 0.7529412f, 0f, 1f);

            // All four fonts read from the same Font1 data; only the prefix argument differs, such
            // as Heart_ for font_Heart.
            font_BigWin = GetPhantomFont("Font1", "BigWin_");
            font_Heart = GetPhantomFont("Font1", "Heart_");
            font_Tally = GetPhantomFont("Font1", "Tally_");
            font_Banner = GetPhantomFont("Font1", "Banner_");

            // GetPhantomTileMap takes an array of image names, and each of these arrays holds
            // exactly one name.
            string[] symWildA = new string[]{
				"SymWildA"
			};
            string[] symWildB = new string[]{
                "SymWildB"
            };
            string[] symWildC = new string[]{
                "SymWildC"
            };
            string[] symA = new string[]{
                "SymA"
            };
            string[] symB = new string[]{
                "SymB"
            };
            string[] symC = new string[]{
                "SymC"
            };
            string[] symD = new string[]{
                "SymD"
            };
            string[] symE = new string[]{
                "SymE"
            };
            string[] symF = new string[]{
                "SymF"
            };
            string[] symG = new string[]{
                "SymG"
            };
            string[] symH = new string[]{
                "SymH"
            };
            string[] symI = new string[]{
                "SymI"
            };
            string[] symScatter = new string[]{
                "SymScatter"
            };
            string[] symHeart = new string[]{
                "SymHeart"
            };
            string[] symHeartGold = new string[]{
                "SymHeartGold"
            };
            // Eighteen slots cover symbol indices 0 to 17. The wilds are at 0 to 2, SymA to SymI
            // at 3 to 11, the scatter at 12, the heart at 13 and four gold hearts at 14 to 17.
            animTileMap_MainStaticSymbols = new AnimatingTileMap[18];
            // The trailing arguments null, 0, 0, 0 and 16f are repeated identically for all
            // eighteen main symbols.
            animTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(symWildA), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(symWildB), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(symWildC), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(symA), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(symB), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(symC), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(symD), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(symE), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(symF), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(symG), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(symH), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(symI), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(symScatter), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(symHeart), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(symHeartGold), null, 0, 0, 0, 16f);
            // Slots 15 to 17 reuse symHeartGold on purpose, so each gets its own tile map over the same
            // gold heart image.
            animTileMap_MainStaticSymbols[15] = new AnimatingTileMap(GetPhantomTileMap(symHeartGold), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[16] = new AnimatingTileMap(GetPhantomTileMap(symHeartGold), null, 0, 0, 0, 16f);
            animTileMap_MainStaticSymbols[17] = new AnimatingTileMap(GetPhantomTileMap(symHeartGold), null, 0, 0, 0, 16f);


            // Keeps the index layout of the main array. It switches to LISym images for indices 3
            // to 11 and the heart at 13, and reuses the wild, scatter and gold heart image names
            // at 0 to 2, 12 and 14 to 17.
            animTileMap_LockItSymbols = new AnimatingTileMap[18];
            animTileMap_LockItSymbols[0] = CreateAnimatingTileMapForSymbol("SymWildA");
            animTileMap_LockItSymbols[1] = CreateAnimatingTileMapForSymbol("SymWildB");
            animTileMap_LockItSymbols[2] = CreateAnimatingTileMapForSymbol("SymWildC");
            animTileMap_LockItSymbols[3] = CreateAnimatingTileMapForSymbol("LISymA");
            animTileMap_LockItSymbols[4] = CreateAnimatingTileMapForSymbol("LISymB");
            animTileMap_LockItSymbols[5] = CreateAnimatingTileMapForSymbol("LISymC");
            animTileMap_LockItSymbols[6] = CreateAnimatingTileMapForSymbol("LISymD");
            animTileMap_LockItSymbols[7] = CreateAnimatingTileMapForSymbol("LISymE");
            animTileMap_LockItSymbols[8] = CreateAnimatingTileMapForSymbol("LISymF");
            animTileMap_LockItSymbols[9] = CreateAnimatingTileMapForSymbol("LISymG");
            animTileMap_LockItSymbols[10] = CreateAnimatingTileMapForSymbol("LISymH");
            animTileMap_LockItSymbols[11] = CreateAnimatingTileMapForSymbol("LISymI");
            animTileMap_LockItSymbols[12] = CreateAnimatingTileMapForSymbol("SymScatter");
            animTileMap_LockItSymbols[13] = CreateAnimatingTileMapForSymbol("LISymHeart");
            animTileMap_LockItSymbols[14] = CreateAnimatingTileMapForSymbol("SymHeartGold");
            animTileMap_LockItSymbols[15] = CreateAnimatingTileMapForSymbol("SymHeartGold");
            animTileMap_LockItSymbols[16] = CreateAnimatingTileMapForSymbol("SymHeartGold");
            animTileMap_LockItSymbols[17] = CreateAnimatingTileMapForSymbol("SymHeartGold");

            // The same three names are fetched again below into the aeComp_Help_Page fields
            // through separate GetAeComposition calls.
            aeComps_HelpPages = new AnimatingAEComposition[]{
                GetAeComposition("Help_Page01_AECompData"),
                GetAeComposition("Help_Page02_AECompData"),
                GetAeComposition("Help_Page03_AECompData")
            };

            // Each field is assigned from the name it was registered under in InitAssetConfigs.
            aeComp_LI_LongTransition_AECompData = GetAeComposition("LI_LongTransition_AECompData");
            aeComp_Backgrounds_BGBkg_AECompData = GetAeComposition("Backgrounds_BGBkg_AECompData");
            aeComp_Backgrounds_FSBkg_AECompData = GetAeComposition("Backgrounds_FSBkg_AECompData");
            aeComp_Backgrounds_LIBkg_AECompData = GetAeComposition("Backgrounds_LIBkg_AECompData");
            aeComp_Backgrounds_LIReelFrame_AECompData = GetAeComposition("Backgrounds_LIReelFrame_AECompData");
            aeComp_Backgrounds_ReelFrame_AECompData = GetAeComposition("Backgrounds_ReelFrame_AECompData");
            aeComp_FS_StartIntro_AECompData = GetAeComposition("FS_StartIntro_AECompData");
            aeComp_FS_StartLoop_AECompData = GetAeComposition("FS_StartLoop_AECompData");
            aeComp_FS_TransitionClipped_AECompData = GetAeComposition("FS_TransitionClipped_AECompData");
            aeComp_FS_Transition_AECompData = GetAeComposition("FS_Transition_AECompData");
            aeComp_Help_Page01_AECompData = GetAeComposition("Help_Page01_AECompData");
            aeComp_Help_Page02_AECompData = GetAeComposition("Help_Page02_AECompData");
            aeComp_Help_Page03_AECompData = GetAeComposition("Help_Page03_AECompData");
            aeComp_LI_TallyGrow_AECompData = GetAeComposition("LI_TallyGrow_AECompData");
            aeComp_LI_TallyIdleLarge_AECompData = GetAeComposition("LI_TallyIdleLarge_AECompData");
            aeComp_LI_TallyIdleSmall_AECompData = GetAeComposition("LI_TallyIdleSmall_AECompData");
            aeComp_LI_TallyStart_AECompData = GetAeComposition("LI_TallyStart_AECompData");
            aeComp_LI_Transition_AECompData = GetAeComposition("LI_Transition_AECompData");
            aeComp_Spin_Five_AECompData = GetAeComposition("Spin_Five_AECompData");
            aeComp_Spin_IntroFive_AECompData = GetAeComposition("Spin_IntroFive_AECompData");
            aeComp_Spin_IntroFour_AECompData = GetAeComposition("Spin_IntroFour_AECompData");
            aeComp_Spin_IntroThree_AECompData = GetAeComposition("Spin_IntroThree_AECompData");
            aeComp_Spin_One_AECompData = GetAeComposition("Spin_One_AECompData");
            aeComp_Spin_StaticFive_AECompData = GetAeComposition("Spin_StaticFive_AECompData");
            aeComp_Spin_StaticFour_AECompData = GetAeComposition("Spin_StaticFour_AECompData");
            aeComp_Spin_StaticThree_AECompData = GetAeComposition("Spin_StaticThree_AECompData");
            aeComp_Spin_Four_AECompData = GetAeComposition("Spin_Four_AECompData");
            aeComp_Spin_Three_AECompData = GetAeComposition("Spin_Three_AECompData");
            aeComp_Spin_Two_AECompData = GetAeComposition("Spin_Two_AECompData");
            aeComp_Sym_GoldHeartFly_AECompData = GetAeComposition("Sym_GoldHeartFly_AECompData");
            aeComp_Sym_GoldHeartIntro_AECompData = GetAeComposition("Sym_GoldHeartIntro_AECompData");
            aeComp_Sym_HeartBkg_AECompData = GetAeComposition("Sym_HeartBkg_AECompData");
            aeComp_Sym_HeartFlash_AECompData = GetAeComposition("Sym_HeartFlash_AECompData");
            aeComp_Sym_HeartFly_AECompData = GetAeComposition("Sym_HeartFly_AECompData");
            aeComp_Sym_HeartIntro_AECompData = GetAeComposition("Sym_HeartIntro_AECompData");
            aeComp_Sym_HeartJoin_AECompData = GetAeComposition("Sym_HeartJoin_AECompData");
            aeComp_Sym_HeartLand_AECompData = GetAeComposition("Sym_HeartLand_AECompData");
            aeComp_Sym_HeartPulse_AECompData = GetAeComposition("Sym_HeartPulse_AECompData");
            aeComp_Sym_RedHeartIntro_AECompData = GetAeComposition("Sym_RedHeartIntro_AECompData");
            aeComp_Sym_Scatter_AECompData = GetAeComposition("Sym_Scatter_AECompData");
            aeComp_Sym_SymHeartGoldStatic_AECompData = GetAeComposition("Sym_SymHeartGoldStatic_AECompData");
            aeComp_Sym_Wild1Down_AECompData = GetAeComposition("Sym_Wild1Down_AECompData");
            aeComp_Sym_Wild1Up_AECompData = GetAeComposition("Sym_Wild1Up_AECompData");
            aeComp_Sym_Wild2Down_AECompData = GetAeComposition("Sym_Wild2Down_AECompData");
            aeComp_Sym_Wild2Up_AECompData = GetAeComposition("Sym_Wild2Up_AECompData");
            aeComp_Sym_WildStaticA_AECompData = GetAeComposition("Sym_WildStaticA_AECompData");
            aeComp_Sym_WildStaticB_AECompData = GetAeComposition("Sym_WildStaticB_AECompData");
            aeComp_Sym_WildStaticC_AECompData = GetAeComposition("Sym_WildStaticC_AECompData");
            aeComp_Sym_Wild_AECompData = GetAeComposition("Sym_Wild_AECompData");
            // GetRopeLockAEComp hands out clones of this field.
            ae_RopeLock = GetAeComposition("LockIt_Feature_Lock_AECompData");
            // The banner loop fields get their layer 19 replaced a few steps below, after
            // particle_Banner has been fetched.
            aeComp_Banners_GrandLoop_AECompData = GetAeComposition("Banners_GrandLoop_AECompData");
            aeComp_Banners_GrandIntro_AECompData = GetAeComposition("Banners_GrandIntro_AECompData");
            aeComp_Banners_MajorLoop_AECompData = GetAeComposition("Banners_MajorLoop_AECompData");
            aeComp_Banners_MajorIntro_AECompData = GetAeComposition("Banners_MajorIntro_AECompData");
            aeComp_Tally_AECompData = GetAeComposition("Tally_AECompData");
            // Fills indices 0 to 4 by passing i + 1 to GetNumberString. For example, i = 2 gives
            // "Three" and the name Spin_Three_AECompData. GetNumberString has no word past 5, so
            // this array's length must stay at five or less.
            aeComps_SpinStreak_GamesRemaining = new AnimatingAEComposition[5];
            int i = 0;
            while (i < aeComps_SpinStreak_GamesRemaining.Length)
            {
                aeComps_SpinStreak_GamesRemaining[i] = GetAeComposition("Spin_" + GetNumberString(i + 1) + "_AECompData");
                i++;
            }
            // Adds three clones of the stored wild composition to the gold ingot pool. The `as`
            // cast would store null if Clone returned something other than an
            // AnimatingAEComposition.
            int j = 0;
            while (j < 3)
            {
                aeComps_GoldIngotPayingAnimations.Add(aeComp_Sym_Wild_AECompData.Clone() as AnimatingAEComposition);
                j++;
            }
            // Fetched before the banner layer swaps and the two pool builders below, all of which
            // call Clone on these fields.
            particle_LITransLong = GetNewParticleSystem("LITransLong");
            particle_FSTrans = GetNewParticleSystem("FSTrans");
            particle_HeartLand = GetNewParticleSystem("HeartLand");
            particle_LITrans = GetNewParticleSystem("LITrans");
            particle_SpinMax = GetNewParticleSystem("SpinMax");
            particle_SpinMeter = GetNewParticleSystem("SpinMeter");
            particle_Start = GetNewParticleSystem("Start");
            particle_StartFrameLoop = GetNewParticleSystem("StartFrameLoop");
            particle_StartIntro = GetNewParticleSystem("StartIntro");
            particle_StartLoop = GetNewParticleSystem("StartLoop");
            particle_Wild = GetNewParticleSystem("Wild");
            particle_Coins = GetNewParticleSystem("Coins");
            particle_WinAll = GetNewParticleSystem("WinAll");
            particle_Banner = GetNewParticleSystem("Banner");
            particle_WinAllChain = GetNewParticleSystem("WinAllChain");

            // Layer 19 of each stored banner loop composition receives a particle sprite from its
            // own particle_Banner.Clone() call. GetGrandBannerLoopSprite and
            // GetMajorBannerLoopSprite later clone these compositions and replace layer 19 again.
            aeComp_Banners_GrandLoop_AECompData.ReplaceLayerWithPhantomSprite(19, PhantomSpriteFactory.CreateParticleSprite(particle_Banner.Clone(), new PhantomPoint(), 1f, true, true), false);
            aeComp_Banners_MajorLoop_AECompData.ReplaceLayerWithPhantomSprite(19, PhantomSpriteFactory.CreateParticleSprite(particle_Banner.Clone(), new PhantomPoint(), 1f, true, true), false);
            // The flag is set on the stored compositions here, and the banner loop getters set it
            // once more on their clones.
            aeComp_Banners_GrandLoop_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            aeComp_Banners_MajorLoop_AECompData.SetAttachedLayersToAnimateSimultaneously(true);

            // Index k holds the key numbered k + 1, so samples_win[15] is SND_win16.
            samples_win[0] = GetPhantomSample("SND_win1", true);
            samples_win[1] = GetPhantomSample("SND_win2", true);
            samples_win[2] = GetPhantomSample("SND_win3", true);
            samples_win[3] = GetPhantomSample("SND_win4", true);
            samples_win[4] = GetPhantomSample("SND_win5", true);
            samples_win[5] = GetPhantomSample("SND_win6", true);
            samples_win[6] = GetPhantomSample("SND_win7", true);
            samples_win[7] = GetPhantomSample("SND_win8", true);
            samples_win[8] = GetPhantomSample("SND_win9", true);
            samples_win[9] = GetPhantomSample("SND_win10", true);
            samples_win[10] = GetPhantomSample("SND_win11", true);
            samples_win[11] = GetPhantomSample("SND_win12", true);
            samples_win[12] = GetPhantomSample("SND_win13", true);
            samples_win[13] = GetPhantomSample("SND_win14", true);
            samples_win[14] = GetPhantomSample("SND_win15", true);
            samples_win[15] = GetPhantomSample("SND_win16", true);
            // Fifteen numbered counts fill indices 0 to 14. The jackpot count is not in this
            // array; it is read through sample_fx_big_heart_count_jackpot.
            samples_fx_big_heart_count[0] = GetPhantomSample("SND_fx_big_heart_count_1", true);
            samples_fx_big_heart_count[1] = GetPhantomSample("SND_fx_big_heart_count_2", true);
            samples_fx_big_heart_count[2] = GetPhantomSample("SND_fx_big_heart_count_3", true);
            samples_fx_big_heart_count[3] = GetPhantomSample("SND_fx_big_heart_count_4", true);
            samples_fx_big_heart_count[4] = GetPhantomSample("SND_fx_big_heart_count_5", true);
            samples_fx_big_heart_count[5] = GetPhantomSample("SND_fx_big_heart_count_6", true);
            samples_fx_big_heart_count[6] = GetPhantomSample("SND_fx_big_heart_count_7", true);
            samples_fx_big_heart_count[7] = GetPhantomSample("SND_fx_big_heart_count_8", true);
            samples_fx_big_heart_count[8] = GetPhantomSample("SND_fx_big_heart_count_9", true);
            samples_fx_big_heart_count[9] = GetPhantomSample("SND_fx_big_heart_count_10", true);
            samples_fx_big_heart_count[10] = GetPhantomSample("SND_fx_big_heart_count_11", true);
            samples_fx_big_heart_count[11] = GetPhantomSample("SND_fx_big_heart_count_12", true);
            samples_fx_big_heart_count[12] = GetPhantomSample("SND_fx_big_heart_count_13", true);
            samples_fx_big_heart_count[13] = GetPhantomSample("SND_fx_big_heart_count_14", true);
            samples_fx_big_heart_count[14] = GetPhantomSample("SND_fx_big_heart_count_15", true);
            // Four whooshes at indices 0 to 3, again one below their key number.
            samples_fx_heart_to_top_box_whoosh[0] = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_1", true);
            samples_fx_heart_to_top_box_whoosh[1] = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_2", true);
            samples_fx_heart_to_top_box_whoosh[2] = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_3", true);
            samples_fx_heart_to_top_box_whoosh[3] = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_4", true);
            // Five trigger sounds fill indices 0 to 4 of the five-slot array.
            samples_fx_heart_trigs[0] = GetPhantomSample("SND_fx_heart_trig_1", true);
            samples_fx_heart_trigs[1] = GetPhantomSample("SND_fx_heart_trig_2", true);
            samples_fx_heart_trigs[2] = GetPhantomSample("SND_fx_heart_trig_3", true);
            samples_fx_heart_trigs[3] = GetPhantomSample("SND_fx_heart_trig_4", true);
            samples_fx_heart_trigs[4] = GetPhantomSample("SND_fx_heart_trig_5", true);
            // Hyperspins and scatters each fill their three slots, with index k holding the sound
            // numbered k + 1.
            samples_fx_hyperspins[0] = GetPhantomSample("SND_fx_hyperspin_1", true);
            samples_fx_hyperspins[1] = GetPhantomSample("SND_fx_hyperspin_2", true);
            samples_fx_hyperspins[2] = GetPhantomSample("SND_fx_hyperspin_3", true);
            samples_fx_scatters[0] = GetPhantomSample("SND_fx_scatter_1", true);
            samples_fx_scatters[1] = GetPhantomSample("SND_fx_scatter_2", true);
            samples_fx_scatters[2] = GetPhantomSample("SND_fx_scatter_3", true);
            // Single-sample fields, several loading keys already fetched into the arrays above by
            // separate calls.
            sample_BellMedium1 = GetPhantomSample("SND_BellMedium1", true);
            sample_feature_intro = GetPhantomSample("SND_feature_intro", true);
            sample_feature_loop = GetPhantomSample("SND_feature_loop", true);
            sample_fx_big_heart_count_1 = GetPhantomSample("SND_fx_big_heart_count_1", true);
            sample_fx_big_heart_count_10 = GetPhantomSample("SND_fx_big_heart_count_10", true);
            sample_fx_big_heart_count_11 = GetPhantomSample("SND_fx_big_heart_count_11", true);
            sample_fx_big_heart_count_12 = GetPhantomSample("SND_fx_big_heart_count_12", true);
            sample_fx_big_heart_count_13 = GetPhantomSample("SND_fx_big_heart_count_13", true);
            sample_fx_big_heart_count_14 = GetPhantomSample("SND_fx_big_heart_count_14", true);
            sample_fx_big_heart_count_15 = GetPhantomSample("SND_fx_big_heart_count_15", true);
            sample_fx_big_heart_count_2 = GetPhantomSample("SND_fx_big_heart_count_2", true);
            sample_fx_big_heart_count_3 = GetPhantomSample("SND_fx_big_heart_count_3", true);
            sample_fx_big_heart_count_4 = GetPhantomSample("SND_fx_big_heart_count_4", true);
            sample_fx_big_heart_count_5 = GetPhantomSample("SND_fx_big_heart_count_5", true);
            sample_fx_big_heart_count_6 = GetPhantomSample("SND_fx_big_heart_count_6", true);
            sample_fx_big_heart_count_7 = GetPhantomSample("SND_fx_big_heart_count_7", true);
            sample_fx_big_heart_count_8 = GetPhantomSample("SND_fx_big_heart_count_8", true);
            sample_fx_big_heart_count_9 = GetPhantomSample("SND_fx_big_heart_count_9", true);
            sample_fx_big_heart_count_jackpot = GetPhantomSample("SND_fx_big_heart_count_jackpot", true);
            sample_fx_draw_border = GetPhantomSample("SND_fx_draw_border", true);
            sample_fx_final_heart_to_top_box = GetPhantomSample("SND_fx_final_heart_to_top_box", true);
            sample_fx_gold_heart_appear = GetPhantomSample("SND_fx_gold_heart_appear", true);
            sample_fx_gold_heart_remove = GetPhantomSample("SND_fx_gold_heart_remove", true);
            sample_fx_heart_14_anticipation_reel_5 = GetPhantomSample("SND_fx_heart_14_anticipation_reel_5", true);
            sample_fx_heart_cluster = GetPhantomSample("SND_fx_heart_cluster", true);
            sample_fx_heart_connect = GetPhantomSample("SND_fx_heart_connect", true);
            sample_fx_heart_count = GetPhantomSample("SND_fx_heart_count", true);
            sample_fx_heart_count_15_A = GetPhantomSample("SND_fx_heart_count_15_A", true);
            sample_fx_heart_count_15_B = GetPhantomSample("SND_fx_heart_count_15_B", true);
            sample_fx_heart_count_15_C = GetPhantomSample("SND_fx_heart_count_15_C", true);
            sample_fx_heart_feature_intro_burst_short = GetPhantomSample("SND_fx_heart_feature_intro_burst_short", true);
            sample_fx_heart_no_connect = GetPhantomSample("SND_fx_heart_no_connect", true);
            sample_fx_heart_to_top_box_whoosh_1 = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_1", true);
            sample_fx_heart_to_top_box_whoosh_2 = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_2", true);
            sample_fx_heart_to_top_box_whoosh_3 = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_3", true);
            sample_fx_heart_to_top_box_whoosh_4 = GetPhantomSample("SND_fx_heart_to_top_box_whoosh_4", true);
            sample_fx_heart_trig_1 = GetPhantomSample("SND_fx_heart_trig_1", true);
            sample_fx_heart_trig_2 = GetPhantomSample("SND_fx_heart_trig_2", true);
            sample_fx_heart_trig_3 = GetPhantomSample("SND_fx_heart_trig_3", true);
            sample_fx_heart_trig_4 = GetPhantomSample("SND_fx_heart_trig_4", true);
            sample_fx_heart_trig_5 = GetPhantomSample("SND_fx_heart_trig_5", true);
            sample_fx_heart_trigger = GetPhantomSample("SND_fx_heart_trigger", true);
            sample_fx_hyperspin_1 = GetPhantomSample("SND_fx_hyperspin_1", true);
            sample_fx_hyperspin_2 = GetPhantomSample("SND_fx_hyperspin_2", true);
            sample_fx_hyperspin_3 = GetPhantomSample("SND_fx_hyperspin_3", true);
            sample_fx_lock = GetPhantomSample("SND_fx_lock", true);
            sample_fx_lock_15_count = GetPhantomSample("SND_fx_lock_15_count", true);
            sample_fx_scatter_1 = GetPhantomSample("SND_fx_scatter_1", true);
            sample_fx_scatter_2 = GetPhantomSample("SND_fx_scatter_2", true);
            sample_fx_scatter_3 = GetPhantomSample("SND_fx_scatter_3", true);
            sample_fx_spins_reset = GetPhantomSample("SND_fx_spins_reset", true);
            sample_fx_start_spin = GetPhantomSample("SND_fx_start_spin", true);
            sample_fx_tally_initiation = GetPhantomSample("SND_fx_tally_initiation", true);
            sample_goldbar_move = GetPhantomSample("SND_goldbar_move", true);
            sample_hopperCoins = GetPhantomSample("SND_hopperCoins", true);
            sample_intro_music_heart_to_heart_feature_loop = GetPhantomSample("SND_intro_music_heart_to_heart_feature_loop", true);
            sample_jackpot_grand_music = GetPhantomSample("SND_jackpot_grand_music", true);
            sample_jackpot_major_music = GetPhantomSample("SND_jackpot_major_music", true);
            sample_LLD_GameIntro = GetPhantomSample("SND_LLD_GameIntro", true);
            sample_music_heart_to_heart_feature_loop = GetPhantomSample("SND_music_heart_to_heart_feature_loop", true);
            sample_reel_stop = GetPhantomSample("SND_reel_stop", true);
            sample_win1 = GetPhantomSample("SND_win1", true);
            sample_win10 = GetPhantomSample("SND_win10", true);
            sample_win11 = GetPhantomSample("SND_win11", true);
            sample_win12 = GetPhantomSample("SND_win12", true);
            sample_win13 = GetPhantomSample("SND_win13", true);
            sample_win14 = GetPhantomSample("SND_win14", true);
            sample_win15 = GetPhantomSample("SND_win15", true);
            sample_win16 = GetPhantomSample("SND_win16", true);
            sample_win2 = GetPhantomSample("SND_win2", true);
            sample_win3 = GetPhantomSample("SND_win3", true);
            sample_win4 = GetPhantomSample("SND_win4", true);
            sample_win5 = GetPhantomSample("SND_win5", true);
            sample_win6 = GetPhantomSample("SND_win6", true);
            sample_win7 = GetPhantomSample("SND_win7", true);
            sample_win8 = GetPhantomSample("SND_win8", true);
            sample_win9 = GetPhantomSample("SND_win9", true);

            // These textures come from JSON texture data rather than from entries named in
            // InitAssetConfigs. The rope getters return these instances.
            pTexture_LockCorners = GetPhantomTextureFromJSON("LockCorners");
            pTexture_LockSides = GetPhantomTextureFromJSON("LockSides");
            pTexture_LockTopBot = GetPhantomTextureFromJSON("LockTopBot");
            pTexture_LockItHeartSymbolBackground = GetPhantomTextureFromJSON("LIHeartBkg");

            // Built after particle_HeartLand and particle_WinAll are set, since both methods clone
            // those fields.
            CreatePoolOfHeartLandingParticles();
            CreatePoolOfWinAllParticles();

            // Loaded last; every getter that calls coordLoader_Slot.GetMidPoint reads this field.
            coordLoader_Slot = GetCoordLoader("LockItLinkDiamondsUNITY");
            mathLoader_Slot = GetMathLoader("LockItLinkDiamonds96", false, false);
        }
        /// <summary>
        /// Spells out 1 to 5 as One to Five for composition names. Any other value, such as 0 or 6,
        /// matches no case and returns string.Empty.
        /// </summary>
        private string GetNumberString(int i)
        {
            string text = string.Empty;
            switch (i)
            {
                case 1:
                    text = "One";
                    break;
                case 2:
                    text = "Two";
                    break;
                case 3:
                    text = "Three";
                    break;
                case 4:
                    text = "Four";
                    break;
                case 5:
                    text = "Five";
                    break;
            }
            return text;
        }
        /// <summary>
        /// Wraps one image name in an array for GetPhantomTileMap. It uses the longer
        /// AnimatingTileMap overload, adding false, 0f, 0 and 0 after the arguments the main
        /// symbols use.
        /// </summary>
        AnimatingTileMap CreateAnimatingTileMapForSymbol(string symbolName)
        {
            string[] images = new string[]
            {
                symbolName
            };
            PhantomTileMap tileMap = GetPhantomTileMap(images);
            return new AnimatingTileMap(tileMap, null, 0, 0, 0, 16f, false, 0f, 0, 0);
        }
        /// <summary>
        /// true selects the base reel frame and false selects the LockIt reel frame. Either way,
        /// the sprite is built from a Clone() result rather than the stored field, placed at the
        /// slot midpoint and returned at fade level 1.
        /// </summary>
        public PhantomSprite CreateReelFrameSprite(bool bIsBaseOrFreeGame)
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            if (bIsBaseOrFreeGame)
            {
                phantomSprite.CreateFromAnimatingTileMap(aeComp_Backgrounds_ReelFrame_AECompData.Clone());
            }
            else
            {
                phantomSprite.CreateFromAnimatingTileMap(aeComp_Backgrounds_LIReelFrame_AECompData.Clone());
            }
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(1f);
            return phantomSprite;
        }
        /// <summary>
        /// Returns a new sprite around the pooled composition at indexToRetrieve. Valid indices are
        /// 0 to 2, and the List indexer throws ArgumentOutOfRangeException outside that range. The
        /// pooled composition is not cloned, so two calls with the same index wrap the same object,
        /// and the loop flag set here stays on it. The sprite starts at fade level 0.
        /// </summary>
        public PhantomSprite GetGoldIngotPayingAnimation(int indexToRetrieve)
        {
            AnimatingAEComposition animateWildSymbolAndReplaceLayer = aeComps_GoldIngotPayingAnimations[indexToRetrieve];
            animateWildSymbolAndReplaceLayer.SetLoopFlag(true);
            PhantomSprite phantomSprite = new PhantomSprite();
            phantomSprite.CreateFromAnimatingTileMap(animateWildSymbolAndReplaceLayer);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Maps a gold heart index to its banner texture and puts that sprite into layer 1 of a
        /// clone of the static gold heart composition. For example, 15 gives SymBannerMajor and 14
        /// gives SymBannerGrand. Any other index only logs the message, and layer 1 then receives
        /// the new sprite with no texture created for it.
        /// </summary>
        public AnimatingAEComposition GetGoldHeartJackpotVersion(int iSymbolEnum)
        {
            PhantomSprite newSymbolSprite = new PhantomSprite();
            switch (iSymbolEnum)
            {
                case 17:
                    // Textures are looked up through GetPhantomTextureFromJSON on each call rather
                    // than cached in fields.
                    newSymbolSprite.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerMini"));
                    break;
                case 16:
                    newSymbolSprite.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerMinor"));
                    break;
                case 15:
                    newSymbolSprite.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerMajor"));
                    break;
                case 14:
                    newSymbolSprite.CreateFromPhantomTexture(GetPhantomTextureFromJSON("SymBannerGrand"));
                    break;
                default:
                    Debug.Log("GetGoldHeartJackpotVersion Switch Broken");
                    break;
            }
            // Position and fade are set on the banner sprite before it becomes a layer, so the
            // layer receives a sprite already placed at coordLoader_Slot.GetMidPoint(0) and at
            // fade level 1.
            newSymbolSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            newSymbolSprite.SetFadeLevel(1f);
            // Works on a Clone() result, not on aeComp_Sym_SymHeartGoldStatic_AECompData itself.
            AnimatingAEComposition animatingAEComposition = aeComp_Sym_SymHeartGoldStatic_AECompData.Clone() as AnimatingAEComposition;
            animatingAEComposition.ReplaceLayerWithPhantomSprite(1, newSymbolSprite, false);
            return animatingAEComposition;
        }
        /// <summary>
        /// Appends six clones of particle_HeartLand. A second call would add six more, because the
        /// list is never cleared.
        /// </summary>
        void CreatePoolOfHeartLandingParticles()
        {
            for (int i = 0; i < 6; i++)
                particles_HeartLand.Add(particle_HeartLand.Clone());
        }
        /// <summary>
        /// Appends sixteen clones of particle_WinAll to the public pool, with the same append-only
        /// behaviour.
        /// </summary>
        void CreatePoolOfWinAllParticles()
        {
            for (int i = 0; i < 16; i++)
                particles_WinAll.Add(particle_WinAll.Clone());
        }
        /// <summary>
        /// Builds a heart landing from a clone of aeComp_Sym_HeartLand_AECompData with its attached
        /// layers animating together. It is tinted by symbol index: 13 gets color_BlueHeart, and
        /// every other value, including 14 to 17, gets color_GoldHeart.
        /// </summary>
        public PhantomSprite GetHeartLandingAnimationFromSymbolIndex(int iSymbolEnum)
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            AnimatingAEComposition animatingAEComposition = aeComp_Sym_HeartLand_AECompData.Clone() as AnimatingAEComposition;
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetFadeLevel(1f);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            if (iSymbolEnum == 13)
                phantomSprite.SetColor(color_BlueHeart);
            else
                phantomSprite.SetColor(color_GoldHeart);

            return phantomSprite;
        }
        /// <summary>
        /// Changes the stored aeComp_FS_TransitionClipped_AECompData itself instead of a clone.
        /// Layer 14 gets a particle sprite built directly from particle_FSTrans, and the field is
        /// then passed to the factory at a default point. Repeated calls redo the swap on that same
        /// field and pass the same field each time.
        /// </summary>
        public PhantomSprite CreateHeartTransitionClipped()
        {
            aeComp_FS_TransitionClipped_AECompData.ReplaceLayerWithPhantomSprite(14, PhantomSpriteFactory.CreateParticleSprite(particle_FSTrans, new PhantomPoint(), 1f, true, true), false);
            aeComp_FS_TransitionClipped_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            PhantomSprite phantomSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_FS_TransitionClipped_AECompData, default(PhantomPoint), 1f);
            return phantomSprite;
        }
        /// <summary>
        /// Wraps the stored aeComp_FS_Transition_AECompData with no clone and no layer swap, at a
        /// default PhantomPoint and fade argument 1f.
        /// </summary>
        public PhantomSprite CreateHeartTransition()
        {
            PhantomSprite phantomSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_FS_Transition_AECompData, default(PhantomPoint), 1f);
            return phantomSprite;
        }
        /// <summary>
        /// Builds the respin transition from a clone of aeComp_LI_Transition_AECompData, with layer
        /// 129 replaced by a sprite made from particle_LITrans. The whole sprite starts at fade
        /// level 0, while the particle layer sprite is at fade level 1.
        /// </summary>
        public PhantomSprite GetTransitionIntoRespinAnimation()
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            PhantomSprite particleSprite = new PhantomSprite();
            AnimatingAEComposition animatingAEComposition = aeComp_LI_Transition_AECompData.Clone() as AnimatingAEComposition;
            // The particle sprite is created from the particle_LITrans field itself, whereas the
            // banner getters call Clone on particle_Banner.
            particleSprite.CreateFromParticleSystem(particle_LITrans);
            particleSprite.SetFadeLevel(1f);
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            // The layer swap comes after the simultaneous-animation flag is set on the clone.
            animatingAEComposition.ReplaceLayerWithPhantomSprite(129, particleSprite, false);
            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Same steps as GetTransitionIntoRespinAnimation, differing only in the long composition
        /// and particle_LITransLong. It also replaces layer 129 and returns at fade level 0.
        /// </summary>
        public PhantomSprite GetLongTransitionIntoRespinAnimation()
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            PhantomSprite particleSprite = new PhantomSprite();
            AnimatingAEComposition animatingAEComposition = aeComp_LI_LongTransition_AECompData.Clone() as AnimatingAEComposition;
            particleSprite.CreateFromParticleSystem(particle_LITransLong);
            particleSprite.SetFadeLevel(1f);
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            animatingAEComposition.ReplaceLayerWithPhantomSprite(129, particleSprite, false);
            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Changes the stored intro composition in place: layer 16 becomes a particle sprite over
        /// particle_StartIntro. The field is then wrapped at PhantomPoint(0.5f, 0.5f) and returned
        /// at fade level 0. Repeated calls repeat the swap on the same field.
        /// </summary>
        public PhantomSprite GetPressToStartIntroSprite()
        {
            aeComp_FS_StartIntro_AECompData.ReplaceLayerWithPhantomSprite(16, PhantomSpriteFactory.CreateParticleSprite(particle_StartIntro, new PhantomPoint(), 1f, true, true), false);
            aeComp_FS_StartIntro_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            PhantomSprite phantomSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_FS_StartIntro_AECompData, new PhantomPoint(0.5f, 0.5f), 1f);
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Like the intro getter, but it swaps two layers of the stored loop composition: layer 8
        /// for particle_StartLoop and layer 1 for particle_StartFrameLoop. It also sets the loop
        /// flag on the field, so the flag stays set for any later user of that field.
        /// </summary>
        public PhantomSprite GetPressToStartLoopSprite()
        {
            aeComp_FS_StartLoop_AECompData.ReplaceLayerWithPhantomSprite(8, PhantomSpriteFactory.CreateParticleSprite(particle_StartLoop, new PhantomPoint(), 1f, true, true), false);
            aeComp_FS_StartLoop_AECompData.ReplaceLayerWithPhantomSprite(1, PhantomSpriteFactory.CreateParticleSprite(particle_StartFrameLoop, new PhantomPoint(), 1f, true, true), false);
            aeComp_FS_StartLoop_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
            aeComp_FS_StartLoop_AECompData.SetLoopFlag(true);
            PhantomSprite phantomSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_FS_StartLoop_AECompData, new PhantomPoint(0.5f, 0.5f), 1f);
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Horizontal rope pieces use the top-and-bottom texture, returned as the field reference
        /// loaded in InitializeAssets.
        /// </summary>
        public PhantomTexture GetRopeHorizontalTexture()
        {
            return pTexture_LockTopBot;
        }
        /// <summary>
        /// Vertical rope pieces use the sides texture, returned as the field reference loaded in
        /// InitializeAssets.
        /// </summary>
        public PhantomTexture GetRopeVerticalTexture()
        {
            return pTexture_LockSides;
        }
        /// <summary>
        /// Rope corners use the corners texture, returned as the field reference loaded in
        /// InitializeAssets.
        /// </summary>
        public PhantomTexture GetRopeCornerTexture()
        {
            return pTexture_LockCorners;
        }
        /// <summary>
        /// Hands out a Clone() result instead of ae_RopeLock itself. The `as` cast yields null if
        /// Clone returns something that is not an AnimatingAEComposition.
        /// </summary>
        public AnimatingAEComposition GetRopeLockAEComp()
        {

            AnimatingAEComposition result = ae_RopeLock.Clone() as AnimatingAEComposition;
            return result;
        }
        /// <summary>
        /// Looks the SymHeart texture up by name on each call instead of keeping it in a field.
        /// </summary>
        public PhantomTexture GetHeartSymbolTexture()
        {
            PhantomTexture phantomTexture = GetPhantomTextureFromJSON("SymHeart");
            return phantomTexture;
        }
        /// <summary>
        /// Picks the meter intro by the number of triggering hearts, 3 to 5; for example, 4 selects
        /// aeComp_Spin_IntroFour_AECompData. It rebuilds the shared sprite_MeterIntro from that
        /// stored composition without cloning it. Any other count only logs, and the sprite is
        /// returned as it was last built, repositioned and set to fade level 0.
        /// </summary>
        public PhantomSprite GetLockItLinkMeterIntro(int iNumberOfHeartsThatTriggered)
        {
            switch (iNumberOfHeartsThatTriggered)
            {
                case 3:
                    sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_IntroThree_AECompData);
                    break;
                case 4:
                    sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_IntroFour_AECompData);
                    break;
                case 5:
                    sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_IntroFive_AECompData);
                    break;
                default:
                    Debug.Log("GetLockItLinkMeterIntro Switch Broken");
                    break;
            }
            // Position and fade are reset on every call, including after the default case.
            sprite_MeterIntro.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            sprite_MeterIntro.SetFadeLevel(0f);
            return sprite_MeterIntro;
        }
        /// <summary>
        /// Uses the same shared sprite and the same counts 3 to 5 as GetLockItLinkMeterIntro, but
        /// with the static compositions. Its default case logs the same GetLockItLinkMeterIntro
        /// text, so that log line alone does not show which method was called.
        /// </summary>
        public PhantomSprite GetLockItLinkMeterStatic(int iNumberOfHeartsThatTriggered)
        {
            switch (iNumberOfHeartsThatTriggered)
            {
                case 3:
                    sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_StaticThree_AECompData);
                    break;
                case 4:
                    sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_StaticFour_AECompData);
                    break;
                case 5:
                    sprite_MeterIntro.CreateFromAnimatingTileMap(aeComp_Spin_StaticFive_AECompData);
                    break;
                default:
                    Debug.Log("GetLockItLinkMeterIntro Switch Broken");
                    break;
            }
            sprite_MeterIntro.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            sprite_MeterIntro.SetFadeLevel(0f);
            return sprite_MeterIntro;
        }
        /// <summary>
        /// Wraps the stored tally start composition directly in a new sprite at the slot midpoint
        /// and fade level 0, without taking a clone.
        /// </summary>
        public PhantomSprite GetLockItLinkSmallTally()
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            phantomSprite.CreateFromAnimatingTileMap(aeComp_LI_TallyStart_AECompData);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Builds a looping heart pulse from a clone of the pulse composition. Layer 0 gets the
        /// symbol texture, and layers 1 and 2 each get their own sprite of the inside texture.
        /// Index 13 picks the red set and any other index the gold set. The returned sprite gets no
        /// position or fade here, while the three layer sprites are created with
        /// coordLoader_Slot.GetMidPoint(0).
        /// </summary>
        public PhantomSprite GetHeartPulseAnimationForLockItFeature(int iSymbolIndex)
        {
            PhantomSprite symbolSprite = new PhantomSprite();
            PhantomSprite heartTopLayer = new PhantomSprite();
            PhantomSprite heartRightLayer = new PhantomSprite();
            PhantomSprite returnSprite = new PhantomSprite();
            // The new PhantomSprite objects created above are replaced by factory results in both
            // branches.
            if (iSymbolIndex == 13)
            {
                symbolSprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymHeart"), coordLoader_Slot.GetMidPoint(0), 1f);
                heartTopLayer = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideRed"), coordLoader_Slot.GetMidPoint(0), 1f);
                heartRightLayer = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideRed"), coordLoader_Slot.GetMidPoint(0), 1f);
            }
            else
            {
                symbolSprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymHeartGold"), coordLoader_Slot.GetMidPoint(0), 1f);
                heartTopLayer = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideGold"), coordLoader_Slot.GetMidPoint(0), 1f);
                heartRightLayer = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("HeartInsideGold"), coordLoader_Slot.GetMidPoint(0), 1f);
            }
            // The layer swaps act on this Clone() result, not on aeComp_Sym_HeartPulse_AECompData,
            // and looping is set through SetLoops here rather than SetLoopFlag.
            AnimatingAEComposition animatingAEComposition = aeComp_Sym_HeartPulse_AECompData.Clone() as AnimatingAEComposition;
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            animatingAEComposition.SetLoops(true);
            animatingAEComposition.ReplaceLayerWithPhantomSprite(0, symbolSprite, false);
            animatingAEComposition.ReplaceLayerWithPhantomSprite(1, heartTopLayer, false);
            animatingAEComposition.ReplaceLayerWithPhantomSprite(2, heartRightLayer, false);
            returnSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            return returnSprite;
        }
        /// <summary>
        /// Built from the heart join composition, not the aeComp_Sym_HeartLand_AECompData used by
        /// GetHeartLandingAnimationFromSymbolIndex. The clone is placed at the slot midpoint and
        /// returned at fade level 0.
        /// </summary>
        public PhantomSprite GetHeartLandAnimationForLockItFeature()
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            AnimatingAEComposition animatingAEComposition = aeComp_Sym_HeartJoin_AECompData.Clone() as AnimatingAEComposition;
            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Tints red for index 13 and gold for any other index; 13 uses color_RedHeart here, where
        /// heart landings use color_BlueHeart. The color is set on the empty sprite before
        /// CreateFromAnimatingTileMap, then the sprite is positioned and set to fade level 0.
        /// </summary>
        public PhantomSprite GetHeartFlashForLockItFeature(int iSymbolIndex)
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            AnimatingAEComposition animatingAEComposition = aeComp_Sym_HeartFlash_AECompData.Clone() as AnimatingAEComposition;
            if (iSymbolIndex == 13)
                phantomSprite.SetColor(color_RedHeart);
            else
                phantomSprite.SetColor(color_GoldHeart);

            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Returns the composition itself rather than a sprite: a clone of the heart background
        /// with its loop flag set.
        /// </summary>
        public AnimatingAEComposition GetHeartBackgroundAEComp()
        {
            AnimatingAEComposition animatingAEComposition = aeComp_Sym_HeartBkg_AECompData.Clone() as AnimatingAEComposition;
            animatingAEComposition.SetLoopFlag(true);
            return animatingAEComposition;
        }
        /// <summary>
        /// For index 13, a clone of the red heart intro gets the caller's fontSprite in layer 9.
        /// For 14 to 17, a clone of the gold heart intro gets the matching banner texture in layer
        /// 2, and fontSprite is not used; for example, 17 puts SymBannerMini in layer 2. Any other
        /// index logs a message and puts the untextured new sprite into layer 2.
        /// </summary>
        public PhantomSprite GetHeartTriggerAnimation(int iSymbolIndex, PhantomSprite fontSprite)
        {
            PhantomSprite spriteToAdd = new PhantomSprite();
            PhantomSprite heartSprite = new PhantomSprite();
            AnimatingAEComposition animatingAEComposition;
            if (iSymbolIndex == 13)
            {
                animatingAEComposition = aeComp_Sym_RedHeartIntro_AECompData.Clone() as AnimatingAEComposition;
                animatingAEComposition.ReplaceLayerWithPhantomSprite(9, fontSprite, false);
            }
            else
            {
                animatingAEComposition = aeComp_Sym_GoldHeartIntro_AECompData.Clone() as AnimatingAEComposition;
                switch (iSymbolIndex)
                {
                    case 17:
                        spriteToAdd = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerMini"), coordLoader_Slot.GetMidPoint(0), 1f);
                        break;
                    case 16:
                        spriteToAdd = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerMinor"), coordLoader_Slot.GetMidPoint(0), 1f);
                        break;
                    case 15:
                        spriteToAdd = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerMajor"), coordLoader_Slot.GetMidPoint(0), 1f);
                        break;
                    case 14:
                        spriteToAdd = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymBannerGrand"), coordLoader_Slot.GetMidPoint(0), 1f);
                        break;
                    default:
                        Debug.Log("GetHeartTriggerAnimation Switch Broken");
                        break;
                }
                animatingAEComposition.ReplaceLayerWithPhantomSprite(2, spriteToAdd, false);
            }
            // Runs after the layer swap in both branches; the sprite is then wrapped, placed at
            // the slot midpoint and returned at fade level 1.
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            heartSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            heartSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            heartSprite.SetFadeLevel(1f);
            return heartSprite;
        }
        /// <summary>
        /// Clones the stored grand loop composition, whose layer 19 was already swapped in
        /// InitializeAssets, and replaces layer 19 again. The new layer is a sprite from a fresh
        /// particle_Banner.Clone() call created at the slot midpoint. The result has its loop flag
        /// set and starts at fade level 0.
        /// </summary>
        public PhantomSprite GetGrandBannerLoopSprite()
        {

            PhantomSprite phantomSprite = new PhantomSprite();
            PhantomSprite spriteToAdd = new PhantomSprite();
            // The new PhantomSprite from the line above is replaced right away by this factory
            // result, which comes from a Clone() call separate from the one made in
            // InitializeAssets.
            spriteToAdd = PhantomSpriteFactory.CreateParticleSprite(particle_Banner.Clone(), coordLoader_Slot.GetMidPoint(0), 1f, true, true);
            AnimatingAEComposition animatingAEComposition = aeComp_Banners_GrandLoop_AECompData.Clone() as AnimatingAEComposition;
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            animatingAEComposition.SetLoopFlag(true);
            animatingAEComposition.ReplaceLayerWithPhantomSprite(19, spriteToAdd, false);
            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
        /// <summary>
        /// Same steps as GetGrandBannerLoopSprite, using the stored major loop composition and its
        /// layer 19.
        /// </summary>
        public PhantomSprite GetMajorBannerLoopSprite()
        {
            PhantomSprite phantomSprite = new PhantomSprite();
            PhantomSprite spriteToAdd = new PhantomSprite();
            // A fresh particle_Banner.Clone() call feeds this banner's layer 19, separate from the
            // one made for the grand banner.
            spriteToAdd = PhantomSpriteFactory.CreateParticleSprite(particle_Banner.Clone(), coordLoader_Slot.GetMidPoint(0), 1f, true, true);
            AnimatingAEComposition animatingAEComposition = aeComp_Banners_MajorLoop_AECompData.Clone() as AnimatingAEComposition;
            animatingAEComposition.SetAttachedLayersToAnimateSimultaneously(true);
            animatingAEComposition.SetLoopFlag(true);
            animatingAEComposition.ReplaceLayerWithPhantomSprite(19, spriteToAdd, false);
            phantomSprite.CreateFromAnimatingTileMap(animatingAEComposition);
            phantomSprite.SetMidPosition(coordLoader_Slot.GetMidPoint(0));
            phantomSprite.SetFadeLevel(0f);
            return phantomSprite;
        }
    }
}
