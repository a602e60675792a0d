/*
 * Declares which files this slot game's asset bundle holds, then turns those loaded files into
 * typed public fields that the rest of the game reads. InitAssetConfigs runs the base registration
 * and builds one AssetConfig for the bundle. It fills that config with JSON atlas groups, animated
 * compositions, particle systems, audio clips and three text files, each under a key, and adds it
 * to assetConfigs. InitializeAssets fetches each piece back by those same keys through the
 * inherited Get helpers and stores it in a field; several fields are arrays indexed by the Fish or
 * pickedSong enums. A private MechanicalReelLoader is shared by both steps: it registers the
 * reel-stop compositions in the first and builds the seam list and overlay grid in the second. A
 * key renamed in one method must be renamed in the other.
 */
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
    /// <summary>
    /// Holds the game's asset handles as public fields. Array fields are allocated at fixed sizes
    /// when the object is built, but their entries stay null until InitializeAssets assigns them,
    /// so readers should not index them before that runs.
    /// </summary>
    public class ReelEmIn2AssetMap : AssetMap
    {
        #region constructor
        /// <summary>
        /// Only forwards the atlas to AssetMap; all registration and lookup happens in the two
        /// overrides below.
        /// </summary>
        public ReelEmIn2AssetMap(Atlas atlas)
                : base(atlas)
        {
        }
        #endregion constructor

        #region InitAssetConfigs()
        protected override void InitAssetConfigs()
        {
            // Runs first so that whatever AssetMap registers stays ahead of this game's bundle
            // entry, which is appended at the very end of this method.
            base.InitAssetConfigs();
            // A single config covers the whole bundle; every entry below is added to it before it
            // is placed in assetConfigs.
            AssetConfig assetConfig = new AssetConfig("ReelEmIn2CatchTheBigOne.unity3d");
            // Registers atlas JSON groups by base name and file count: one Alpha file, three
            // NonAlpha files and one Fonts file. The textures and fonts that InitializeAssets
            // fetches by name are not registered one by one anywhere in this method.
            assetConfig.AddJsonFilesToAssetConfig("Alpha", 1);
            assetConfig.AddJsonFilesToAssetConfig("NonAlpha", 3);
            assetConfig.AddJsonFilesToAssetConfig("Fonts", 1);
            // Each composition is registered at the view size inherited from the base class, under
            // the exact key that InitializeAssets later passes to GetAeComposition, so spelling
            // must match in both places.
            assetConfig.AddFileToLoad(new WrappedAssetData("BGBkgCuts_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSBackground_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Passes FSBackground_AECompData as its second name and registers it under a separate
            // Copy key. InitializeAssets fetches this key into pAEComp_FishingFeatureFSBackground,
            // while the original key fills pAEComp_FSBackground.
            assetConfig.AddFileToLoad(new WrappedAssetData("FSBackground_AECompDataCopy", "FSBackground_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("ReelFrame_ReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Tally_NewspaperSpin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The four help pages end up at indices 0 to 3 of pAEComp_PayCharts, in page order.
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpAE_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpAE_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpAE_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpAE_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Seven fish (Bass, Catfish, Garr, Guppy, Pan, Sucker, Walleye) each get four
            // compositions here: award, bite, swim and newspaper. Key spellings vary between fish,
            // such as PanAwarded and CatFish, and are copied exactly in InitializeAssets.
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BassAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BassFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BassFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BassNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_CatfishAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_CatFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_CatFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_CatfishNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GarrAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GarrFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GarrFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GarrNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GuppyAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GuppyFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GuppyFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_GuppyNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_PanAwarded_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_PanFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_PanFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_PanNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_SuckerAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_SuckerFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_SuckerFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_SuckerNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_WalleyeAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_WalleyeFishBite_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_WalleyeFishSwim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_WalleyeNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Boot and Rainbow register only award and newspaper compositions, so their slots in
            // pAEComp_FishBite and pAEComp_FishSwim are never filled.
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BootAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BootNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_RainbowAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_RainbowNewsPaper_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // These three fisherman compositions are stored at fixed indices 0, 1 and 2 of
            // pAEComp_Fisherman.
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_FishermanOne_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_FishermanTwo_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_FishermanThree_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_BonusFishPaths_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Feature_WormHook_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The mechanical reel loader adds its own per-reel, per-stop compositions, named from
            // the Reel prefix and _Reelstop suffix. GetMechOverlays in InitializeAssets must
            // receive the same two strings to find them. pMechanicalLoader is set by a field
            // initializer, and those run before any constructor body, so the loader already exists
            // whenever this override is called.
            pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(assetConfig, viewWidth, viewHeight, "Reel", "_Reelstop");

            // Particle systems are registered at a fixed 2048 by 1152 size rather than the view
            // size, with the same string as both key and name; GetNewParticleSystem looks them up
            // by that key.
            assetConfig.AddFileToLoad(new WrappedAssetData("FSBackground", "FSBackground", typeof(NewPhantomParticleSystem), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("TransitionBubbles", "TransitionBubbles", typeof(NewPhantomParticleSystem), 2048, 1152));

            // -------- Audio ---------
            assetConfig.AddFileToLoad(new AssetData("SND_AFTER_PROG_BUBBLES_DOWN", "AFTER_PROG_BUBBLES_DOWN", AssetType.Audio));
            // Each audio clip is keyed by its file name with SND_ in front. GetPhantomSample in
            // InitializeAssets uses the prefixed key, not the bare file name.
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS1", "BONUS1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS2", "BONUS2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS3", "BONUS3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_END", "BONUS_END", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_INTRO", "BONUS_INTRO", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_INTRO_LOOP", "BONUS_INTRO_LOOP", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER1", "BONUS_TRIGGER1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER2", "BONUS_TRIGGER2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER3", "BONUS_TRIGGER3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_FISH_FIGHT", "FISH_FIGHT", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_FISHREEL_HOOK", "FISHREEL_HOOK", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_GETHOOKED_BOOT", "GETHOOKED_BOOT", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MAIN_BONUS_TRIGGER1", "MAIN_BONUS_TRIGGER1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MAIN_BONUS_TRIGGER2", "MAIN_BONUS_TRIGGER2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MAIN_BONUS_TRIGGER3", "MAIN_BONUS_TRIGGER3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PULL_FISH1", "PULL_FISH1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PULL_FISH2", "PULL_FISH2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PULL_FISH3", "PULL_FISH3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PULL_FISH_LAST", "PULL_FISH_LAST", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_REEL_EM_IN_PROGRESSIVE", "REEL_EM_IN_PROGRESSIVE", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RETRIGGER", "RETRIGGER", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WRESTLE_FISH1", "WRESTLE_FISH1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WRESTLE_FISH2", "WRESTLE_FISH2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_WRESTLE_FISH_FINAL_PULL", "WRESTLE_FISH_FINAL_PULL", AssetType.Audio));
            // These three reel-stop clips fill pSamples_ReelStops at indices 0, 1 and 2 in the
            // order listed here.
            assetConfig.AddFileToLoad(new AssetData("SND_ReelStopMedL", "ReelStopMedL", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ReelStopCenter", "ReelStopCenter", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ReelStopMedR", "ReelStopMedR", AssetType.Audio));
            // The six welcome clips map in order onto indices 0 to 5 of pSamples_BonusWelcome.
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_WELCOME1", "BONUS_WELCOME1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_WELCOME2", "BONUS_WELCOME2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_WELCOME3", "BONUS_WELCOME3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_WELCOME4", "BONUS_WELCOME4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_WELCOME5", "BONUS_WELCOME5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BONUS_WELCOME6", "BONUS_WELCOME6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PRESS_BUTTON1", "PRESS_BUTTON1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PRESS_BUTTON2", "PRESS_BUTTON2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_PRESS_BUTTON3", "PRESS_BUTTON3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_RE2_Game_Intro", "RE2_Game_Intro", AssetType.Audio));

            // ---------- TEXT ----------
            assetConfig.AddFileToLoad(new AssetData("ReelEmInCatchTheBigOne", AssetType.Text));
            // Text keys feed the loaders: ReelEmInCatchTheBigOne goes to GetCoordLoader,
            // ReelEmInII92 to GetMathLoader, and ReelEmIn2PaylineConfig to PaylineConfigData.
            assetConfig.AddFileToLoad(new AssetData("ReelEmInII92", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("ReelEmIn2PaylineConfig", AssetType.Text));

            // Adds the finished config once, after all entries are in place; each call of this
            // method appends one more config to assetConfigs.
            assetConfigs.Add(assetConfig);
        }
        #endregion InitAssetConfigs()

        #region loaders
        /// <summary>
        /// Both loaders are null until InitializeAssets assigns them from their text assets.
        /// </summary>
        public CoordLoader pCoordLoader;
        public MathLoader pMathLoader;
        #endregion loaders

        #region PaylineConfig
        /// <summary>
        /// Built by InitializeAssets from the raw text of the ReelEmIn2PaylineConfig asset; null
        /// before that.
        /// </summary>
        public PaylineConfigData pcd_ReelEmIn2;
        #endregion PaylineConfig

        #region Texture
        public PhantomTexture pTexture_PaylineShadow;
        public PhantomTexture pTexture_LureOverlay;
        /// <summary>
        /// pTexture_FSInfoText is read from Infotext01 and pTexture_InfoText from Infotext02, so
        /// the file numbering does not follow the field order.
        /// </summary>
        public PhantomTexture pTexture_InfoText;
        public PhantomTexture pTexture_FSInfoText;
        public PhantomTexture pTexture_ClickToStart;
        public PhantomTexture pTexture_ProgressiveBar;

        /// <summary>
        /// Filled by literal index 0 to 8 in the order Boot, Guppy, Sucker, Garr, Catfish, PanFish,
        /// Walleye, Bass, Rainbow, not through (int)Fish casts like the other per-fish arrays.
        /// </summary>
        public PhantomTexture[] pTextures_NewspaperPictures = new PhantomTexture[9];


        /// <summary>
        /// Indexed by (int)Fish. Only eight fish get awarded text; no Boot texture is loaded, so
        /// the entry at (int)Fish.Boot stays null.
        /// </summary>
        public PhantomTexture[] pTextures_PrizeAwarded = new PhantomTexture[9];

        /// <summary>
        /// The empty list created here is replaced by the mechanical loader's list in
        /// InitializeAssets, so any reference taken earlier still points at the old empty list.
        /// </summary>
        public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();
        #endregion Texture

        #region AEComposition
        /// <summary>
        /// Holds the four help pages in page order, index 0 being Page01.
        /// </summary>
        public AnimatingAEComposition[] pAEComp_PayCharts = new AnimatingAEComposition[4];
        /// <summary>
        /// Fetched with the same Tally_NewspaperSpin key as pAEComp_TallyNewspaperSpin; unlike the
        /// FSBackground pair, no separate Copy entry was registered for it.
        /// </summary>
        public AnimatingAEComposition pAEComp_NewspaperSpin;
        public AnimatingAEComposition pAEComp_Background;
        public AnimatingAEComposition pAEComp_FSBackground;
        public AnimatingAEComposition pAEComp_FishingFeatureFSBackground;
        public AnimatingAEComposition pAEComp_ReelFrame;
        public AnimatingAEComposition pAEComp_TallyNewspaperSpin;

        /// <summary>
        /// The four per-fish composition arrays are indexed by (int)Fish and have nine slots. Boot
        /// and Rainbow have entries only in pAEComp_FishAward and pAEComp_FishNewspaper.
        /// </summary>
        public AnimatingAEComposition[] pAEComp_FishAward = new AnimatingAEComposition[9];
        public AnimatingAEComposition[] pAEComp_FishBite = new AnimatingAEComposition[9];
        public AnimatingAEComposition[] pAEComp_FishSwim = new AnimatingAEComposition[9];
        public AnimatingAEComposition[] pAEComp_FishNewspaper = new AnimatingAEComposition[9];
        public AnimatingAEComposition[] pAEComp_Fisherman = new AnimatingAEComposition[3];
        public AnimatingAEComposition pAEComp_BonusFishPaths;
        public AnimatingAEComposition pAEComp_WormHook;

        //mechanical Reel stuff

        private MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);

        /// <summary>
        /// The three empty top-level slots allocated here are discarded when InitializeAssets
        /// assigns the grid returned by GetMechOverlays.
        /// </summary>
        public AnimatingAEComposition[][][] pAEComp_MechOverlays = new AnimatingAEComposition[3][][];//1st [] is reels 2nd [] is stops
        #endregion AEComposition

        #region Particle
        /// <summary>
        /// Each particle system has ActivateFullOffset(true) called on it right after it is
        /// fetched.
        /// </summary>
        public NewPhantomParticleSystem pPart_FSBackground;
        public NewPhantomParticleSystem pPart_TransitionBubbles;
        #endregion Particle

        #region font
        /// <summary>
        /// All three fonts come from the same Fonts1 sheet and differ only by the name prefix
        /// passed to GetPhantomFont.
        /// </summary>
        public PhantomFont pFont_Tally;
        public PhantomFont pFont_Fish;
        public PhantomFont pFont_Rainbow;
        #endregion font
        #region PhantomTileMap

        /// <summary>
        /// One tile map per symbol name, twelve in all, built by the first loop in
        /// InitializeAssets.
        /// </summary>
        public PhantomTileMap[] pTileMaps_Main = new PhantomTileMap[12];
        #endregion PhantomTileMap

        #region AnimatingTileMap

        /// <summary>
        /// The twelve-slot array allocated here is replaced in InitializeAssets by a new one sized
        /// to pTileMaps_Main.Length.
        /// </summary>
        public AnimatingTileMap[] pAnims_Main = new AnimatingTileMap[12];
        #endregion AnimatingTileMap

        #region PhantomSample
        /// <summary>
        /// Indexed by (int)pickedSong, with Song1 to Song3 mapped to SND_BONUS1 to SND_BONUS3.
        /// </summary>
        public PhantomSample[] pSamples_BonusMusic = new PhantomSample[3];
        public PhantomSample[] pSamples_ReelStops = new PhantomSample[3];
        /// <summary>
        /// Despite the names, pSamples_BonusLanding holds the BONUS_TRIGGER clips and
        /// pSamples_BonusTrigger holds the MAIN_BONUS_TRIGGER clips.
        /// </summary>
        public PhantomSample[] pSamples_BonusLanding = new PhantomSample[3];
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[3];
        public PhantomSample[] pSamples_BonusWelcome = new PhantomSample[6];
        public PhantomSample[] pSamples_BonusPressButton = new PhantomSample[3];

        /// <summary>
        /// These fields start as empty PhantomSample objects so they are non-null from
        /// construction; the ones fetched in InitializeAssets are overwritten with the loaded
        /// samples.
        /// </summary>
        public PhantomSample pSample_AFTER_PROG_BUBBLES_DOWN = new PhantomSample();
        public PhantomSample pSample_BONUS_END = new PhantomSample();
        public PhantomSample pSample_BONUS_INTRO = new PhantomSample();
        public PhantomSample pSample_BONUS_INTRO_LOOP = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIGGER1 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIGGER2 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIGGER3 = new PhantomSample();
        public PhantomSample pSample_FISH_FIGHT = new PhantomSample();
        public PhantomSample pSample_FISHREEL_HOOK = new PhantomSample();
        public PhantomSample pSample_GETHOOKED_BOOT = new PhantomSample();
        public PhantomSample pSample_MAIN_BONUS_TRIGGER1 = new PhantomSample();
        public PhantomSample pSample_MAIN_BONUS_TRIGGER2 = new PhantomSample();
        public PhantomSample pSample_MAIN_BONUS_TRIGGER3 = new PhantomSample();
        public PhantomSample pSample_PULL_FISH1 = new PhantomSample();
        public PhantomSample pSample_PULL_FISH2 = new PhantomSample();
        public PhantomSample pSample_PULL_FISH3 = new PhantomSample();
        public PhantomSample pSample_PULL_FISH_LAST = new PhantomSample();
        public PhantomSample pSample_REEL_EM_IN_PROGRESSIVE = new PhantomSample();
        public PhantomSample pSample_RETRIGGER = new PhantomSample();
        public PhantomSample pSample_WRESTLE_FISH1 = new PhantomSample();
        public PhantomSample pSample_WRESTLE_FISH2 = new PhantomSample();
        public PhantomSample pSample_WRESTLE_FISH_FINAL_PULL = new PhantomSample();
        public PhantomSample pSample_Intro = new PhantomSample();
        #endregion PhantomSample

        #region _init

        /// <summary>
        /// Runs the base setup, then resolves every key registered in InitAssetConfigs into fields
        /// in this order: loaders, textures, tile maps, mechanical reel data, compositions,
        /// particles, fonts and samples.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            // The key matches the ReelEmInII92 text asset registered above; a key that was never
            // registered there cannot be resolved here.
            pMathLoader = GetMathLoader("ReelEmInII92", false, false);
            pCoordLoader = GetCoordLoader("ReelEmInCatchTheBigOne");
            // The payline data is parsed straight from the text asset's raw data rather than
            // through a loader.
            pcd_ReelEmIn2 = new PaylineConfigData(GetTextAssetData("ReelEmIn2PaylineConfig"));
            pTexture_ClickToStart = GetPhantomTextureFromJSON("BonusStart");
            pTexture_ProgressiveBar = GetPhantomTextureFromJSON("ProgressiveBar");
            pTexture_FSInfoText = GetPhantomTextureFromJSON("Infotext01");
            pTexture_InfoText = GetPhantomTextureFromJSON("Infotext02");
            pTexture_PaylineShadow = GetPhantomTextureFromJSON("PaylineShadow");

            pTexture_LureOverlay = GetPhantomTextureFromJSON("LureOverlay");

            // Literal indices fix the order Boot at 0 through Rainbow at 8; code reading this
            // array must use the same positions.
            pTextures_NewspaperPictures[0] = GetPhantomTextureFromJSON("Boot_Small");
            pTextures_NewspaperPictures[1] = GetPhantomTextureFromJSON("Guppy_Small");
            pTextures_NewspaperPictures[2] = GetPhantomTextureFromJSON("Sucker_Small");
            pTextures_NewspaperPictures[3] = GetPhantomTextureFromJSON("Garr_Small");
            pTextures_NewspaperPictures[4] = GetPhantomTextureFromJSON("Catfish_Small");
            pTextures_NewspaperPictures[5] = GetPhantomTextureFromJSON("PanFish_Small");
            pTextures_NewspaperPictures[6] = GetPhantomTextureFromJSON("Walleye_Small");
            pTextures_NewspaperPictures[7] = GetPhantomTextureFromJSON("Bass_Small");
            pTextures_NewspaperPictures[8] = GetPhantomTextureFromJSON("Rainbow_Small");

            // Only eight assignments are made, so the Fish.Boot slot of this nine-slot array is
            // left null.
            pTextures_PrizeAwarded[(int)Fish.Guppy] = GetPhantomTextureFromJSON("GuppyAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Sucker] = GetPhantomTextureFromJSON("SuckerAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Garr] = GetPhantomTextureFromJSON("GarrAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Catfish] = GetPhantomTextureFromJSON("CatfishAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Pan] = GetPhantomTextureFromJSON("PanAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Walleye] = GetPhantomTextureFromJSON("WalleyeAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Bass] = GetPhantomTextureFromJSON("BassAwardedText");
            pTextures_PrizeAwarded[(int)Fish.Rainbow] = GetPhantomTextureFromJSON("RainbowAwardedText");


            //---------------------- Phantom Tile Map ------------------------
            string[] symbolToLoadForPhantomTile = new string[]{
                    "ThreeXSymbol",                //0
                    "GreenSevenSymbol",            //1
                    "BlueSevenSymbol",             //2
                    "BlueBarThreeSymbol",          //3
                    "BlueBarTwoSymbol",            //4
                    "BlueBarOneSymbol",            //5
                    "GreenSevenSymbol",            //6
                    "BlueBarThreeSymbol",          //7
                    "BlueBarTwoSymbol",            //8
                    "BlueBarOneSymbol",            //9
                    "LogoSymbol",                  //10
                    "BlankSymbol"                  //11
            };
            // The loop is bounded by pTileMaps_Main.Length and indexes the name array, so that
            // array needs at least as many entries. Each tile map is built from a one-name array.
            // Entries 6 to 9 repeat the names of 1, 3, 4 and 5; for example, i = 6 builds from
            // {"GreenSevenSymbol"}, the same name as i = 1.
            for (int i = 0; i < pTileMaps_Main.Length; i++)
            {
                string[] str = new string[] { symbolToLoadForPhantomTile[i] };
                pTileMaps_Main[i] = GetPhantomTileMap(str);
            }

            //---------------------- Animating Tile Map ------------------------
            pAnims_Main = new AnimatingTileMap[pTileMaps_Main.Length];
            // Wraps each tile map in its own AnimatingTileMap at the same index, with the same
            // fixed constructor arguments for every slot.
            for (int i = 0; i < pTileMaps_Main.Length; i++)
            {
                pAnims_Main[i] = new AnimatingTileMap(pTileMaps_Main[i], null, 0, 0, 0, 16, false, 0, 0, 0);
            }

            // ------ MECH REEL ------------ 
            pMechanicalLoader.SetListOfSeamOptions(GetPhantomTextureFromJSON, "Seam0 ", string.Empty, 8);
            pList_SeamOptions = pMechanicalLoader.GetListOfSeamsOptions();
            // Uses the same Reel and _Reelstop strings that the loader used in InitAssetConfigs,
            // and passes GetAeComposition as a delegate so the loader resolves each overlay by
            // key.
            pAEComp_MechOverlays = pMechanicalLoader.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");


            //for an AnimatingAEComposition 
            pAEComp_PayCharts[0] = GetAeComposition("HelpAE_Page01_AECompData");
            // Pages go into slots 0 to 3 in order, matching the four-slot array.
            pAEComp_PayCharts[1] = GetAeComposition("HelpAE_Page02_AECompData");
            pAEComp_PayCharts[2] = GetAeComposition("HelpAE_Page03_AECompData");
            pAEComp_PayCharts[3] = GetAeComposition("HelpAE_Page04_AECompData");

            pAEComp_NewspaperSpin = GetAeComposition("Tally_NewspaperSpin_AECompData");
            pAEComp_Background = GetAeComposition("BGBkgCuts_Data");
            pAEComp_FSBackground = GetAeComposition("FSBackground_AECompData");
            // Reads the Copy key registered in InitAssetConfigs, not the original FSBackground key
            // used on the line above.
            pAEComp_FishingFeatureFSBackground = GetAeComposition("FSBackground_AECompDataCopy");
            pAEComp_ReelFrame = GetAeComposition("ReelFrame_ReelFrame_AECompData");
            // Same key as pAEComp_NewspaperSpin above; whether both fields receive the same object
            // depends on GetAeComposition.
            pAEComp_TallyNewspaperSpin = GetAeComposition("Tally_NewspaperSpin_AECompData");
            pAEComp_BonusFishPaths = GetAeComposition("Feature_BonusFishPaths_AECompData");
            pAEComp_WormHook = GetAeComposition("Feature_WormHook_AECompData");

            // Each fish's four compositions go into the four arrays at (int)Fish. The key strings
            // must match registration exactly, including Pan's award key ending in Awarded rather
            // than Award.
            pAEComp_FishAward[(int)Fish.Bass] = GetAeComposition("Feature_BassAward_AECompData");
            pAEComp_FishBite[(int)Fish.Bass] = GetAeComposition("Feature_BassFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Bass] = GetAeComposition("Feature_BassFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Bass] = GetAeComposition("Feature_BassNewsPaper_AECompData");

            pAEComp_FishAward[(int)Fish.Catfish] = GetAeComposition("Feature_CatfishAward_AECompData");
            // Catfish bite and swim keys are spelled CatFish with a capital F, exactly as
            // registered, while its award and newspaper keys use Catfish.
            pAEComp_FishBite[(int)Fish.Catfish] = GetAeComposition("Feature_CatFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Catfish] = GetAeComposition("Feature_CatFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Catfish] = GetAeComposition("Feature_CatfishNewsPaper_AECompData");


            pAEComp_FishAward[(int)Fish.Garr] = GetAeComposition("Feature_GarrAward_AECompData");
            pAEComp_FishBite[(int)Fish.Garr] = GetAeComposition("Feature_GarrFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Garr] = GetAeComposition("Feature_GarrFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Garr] = GetAeComposition("Feature_GarrNewsPaper_AECompData");

            pAEComp_FishAward[(int)Fish.Guppy] = GetAeComposition("Feature_GuppyAward_AECompData");
            pAEComp_FishBite[(int)Fish.Guppy] = GetAeComposition("Feature_GuppyFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Guppy] = GetAeComposition("Feature_GuppyFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Guppy] = GetAeComposition("Feature_GuppyNewsPaper_AECompData");

            pAEComp_FishAward[(int)Fish.Pan] = GetAeComposition("Feature_PanAwarded_AECompData");
            pAEComp_FishBite[(int)Fish.Pan] = GetAeComposition("Feature_PanFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Pan] = GetAeComposition("Feature_PanFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Pan] = GetAeComposition("Feature_PanNewsPaper_AECompData");

            pAEComp_FishAward[(int)Fish.Sucker] = GetAeComposition("Feature_SuckerAward_AECompData");
            pAEComp_FishBite[(int)Fish.Sucker] = GetAeComposition("Feature_SuckerFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Sucker] = GetAeComposition("Feature_SuckerFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Sucker] = GetAeComposition("Feature_SuckerNewsPaper_AECompData");

            pAEComp_FishAward[(int)Fish.Walleye] = GetAeComposition("Feature_WalleyeAward_AECompData");
            pAEComp_FishBite[(int)Fish.Walleye] = GetAeComposition("Feature_WalleyeFishBite_AECompData");
            pAEComp_FishSwim[(int)Fish.Walleye] = GetAeComposition("Feature_WalleyeFishSwim_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Walleye] = GetAeComposition("Feature_WalleyeNewsPaper_AECompData");

            // Boot and Rainbow fill only award and newspaper; their bite and swim slots remain
            // null.
            pAEComp_FishAward[(int)Fish.Boot] = GetAeComposition("Feature_BootAward_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Boot] = GetAeComposition("Feature_BootNewsPaper_AECompData");

            pAEComp_FishAward[(int)Fish.Rainbow] = GetAeComposition("Feature_RainbowAward_AECompData");
            pAEComp_FishNewspaper[(int)Fish.Rainbow] = GetAeComposition("Feature_RainbowNewsPaper_AECompData");

            // The three fishermen are placed at fixed indices 0, 1 and 2.
            pAEComp_Fisherman[0] = GetAeComposition("Feature_FishermanOne_AECompData");
            pAEComp_Fisherman[1] = GetAeComposition("Feature_FishermanTwo_AECompData");
            pAEComp_Fisherman[2] = GetAeComposition("Feature_FishermanThree_AECompData");


            //for a NewParticle
            pPart_FSBackground = GetNewParticleSystem("FSBackground");
            // ActivateFullOffset(true) is applied immediately after fetching, before any other
            // code uses the system.
            pPart_FSBackground.ActivateFullOffset(true);
            pPart_TransitionBubbles = GetNewParticleSystem("TransitionBubbles");
            pPart_TransitionBubbles.ActivateFullOffset(true);


            // All fonts come from the Fonts1 sheet, told apart only by the prefix argument.
            pFont_Tally = GetPhantomFont("Fonts1", "TotalFont_");
            pFont_Fish = GetPhantomFont("Fonts1", "FishFont_");
            pFont_Rainbow = GetPhantomFont("Fonts1", "RainbowFont_");

            // Indices come from the pickedSong enum, so pSamples_BonusMusic's three slots line up
            // with Song1 to Song3.
            pSamples_BonusMusic[(int)pickedSong.Song1] = GetPhantomSample("SND_BONUS1", true);
            pSamples_BonusMusic[(int)pickedSong.Song2] = GetPhantomSample("SND_BONUS2", true);
            pSamples_BonusMusic[(int)pickedSong.Song3] = GetPhantomSample("SND_BONUS3", true);

            // Fills reel-stop slots 0 to 2 in the same order the clips were registered.
            pSamples_ReelStops[0] = GetPhantomSample("SND_ReelStopMedL", true);
            pSamples_ReelStops[1] = GetPhantomSample("SND_ReelStopCenter", true);
            pSamples_ReelStops[2] = GetPhantomSample("SND_ReelStopMedR", true);
            // BONUS_TRIGGER clips go to pSamples_BonusLanding, while the MAIN_BONUS_TRIGGER clips
            // on the next lines go to pSamples_BonusTrigger.
            pSamples_BonusLanding[0] = GetPhantomSample("SND_BONUS_TRIGGER1", true);
            pSamples_BonusLanding[1] = GetPhantomSample("SND_BONUS_TRIGGER2", true);
            pSamples_BonusLanding[2] = GetPhantomSample("SND_BONUS_TRIGGER3", true);
            pSamples_BonusTrigger[0] = GetPhantomSample("SND_MAIN_BONUS_TRIGGER1", true);
            pSamples_BonusTrigger[1] = GetPhantomSample("SND_MAIN_BONUS_TRIGGER2", true);
            pSamples_BonusTrigger[2] = GetPhantomSample("SND_MAIN_BONUS_TRIGGER3", true);
            // Fills welcome slots 0 to 5 from WELCOME1 to WELCOME6.
            pSamples_BonusWelcome[0] = GetPhantomSample("SND_BONUS_WELCOME1", true);
            pSamples_BonusWelcome[1] = GetPhantomSample("SND_BONUS_WELCOME2", true);
            pSamples_BonusWelcome[2] = GetPhantomSample("SND_BONUS_WELCOME3", true);
            pSamples_BonusWelcome[3] = GetPhantomSample("SND_BONUS_WELCOME4", true);
            pSamples_BonusWelcome[4] = GetPhantomSample("SND_BONUS_WELCOME5", true);
            pSamples_BonusWelcome[5] = GetPhantomSample("SND_BONUS_WELCOME6", true);
            // Fills button slots 0 to 2 from PRESS_BUTTON1 to PRESS_BUTTON3.
            pSamples_BonusPressButton[0] = GetPhantomSample("SND_PRESS_BUTTON1", true);
            pSamples_BonusPressButton[1] = GetPhantomSample("SND_PRESS_BUTTON2", true);
            pSamples_BonusPressButton[2] = GetPhantomSample("SND_PRESS_BUTTON3", true);
            // Single-clip fields; each one overwrites the empty PhantomSample it was initialized
            // with.
            pSample_AFTER_PROG_BUBBLES_DOWN = GetPhantomSample("SND_AFTER_PROG_BUBBLES_DOWN", true);
            pSample_BONUS_END = GetPhantomSample("SND_BONUS_END", true);
            pSample_BONUS_INTRO = GetPhantomSample("SND_BONUS_INTRO", true);
            pSample_BONUS_INTRO_LOOP = GetPhantomSample("SND_BONUS_INTRO_LOOP", true);
            pSample_FISH_FIGHT = GetPhantomSample("SND_FISH_FIGHT", true);
            pSample_FISHREEL_HOOK = GetPhantomSample("SND_FISHREEL_HOOK", true);
            pSample_GETHOOKED_BOOT = GetPhantomSample("SND_GETHOOKED_BOOT", true);
            pSample_PULL_FISH1 = GetPhantomSample("SND_PULL_FISH1", true);
            pSample_PULL_FISH2 = GetPhantomSample("SND_PULL_FISH2", true);
            pSample_PULL_FISH3 = GetPhantomSample("SND_PULL_FISH3", true);
            pSample_PULL_FISH_LAST = GetPhantomSample("SND_PULL_FISH_LAST", true);
            pSample_REEL_EM_IN_PROGRESSIVE = GetPhantomSample("SND_REEL_EM_IN_PROGRESSIVE", true);
            pSample_RETRIGGER = GetPhantomSample("SND_RETRIGGER", true);
            pSample_WRESTLE_FISH1 = GetPhantomSample("SND_WRESTLE_FISH1", true);
            pSample_WRESTLE_FISH2 = GetPhantomSample("SND_WRESTLE_FISH2", true);
            pSample_WRESTLE_FISH_FINAL_PULL = GetPhantomSample("SND_WRESTLE_FISH_FINAL_PULL", true);
            // The intro sample uses the SND_RE2_Game_Intro key, the last clip registered in
            // InitAssetConfigs.
            pSample_Intro = GetPhantomSample("SND_RE2_Game_Intro", true);

        }
        #endregion _init
    }
}
