/*
 * Declares the slot game's animations, sounds, particle systems, fonts, textures, tile maps and
 * data loaders as public fields, and fills them in two steps on top of AssetMap. InitAssetConfigs
 * builds one AssetConfig for the SuperRiseOfRa.unity3d bundle and lists files in it by name and
 * type. InitializeAssets then fetches assets by those same string names and stores each result in
 * a field or array slot. The string keys are the only link between the two methods, so a name
 * fetched in one must match the name registered in the other character for character. Several
 * arrays are index-aligned with the symbol tile map list, so their slot numbers carry meaning.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRiseOfRa
{
    /// <summary>
    /// Holds assets as plain public fields. The constructor body sets none of them; they and every
    /// array are assigned in InitializeAssets, so until that runs, each field holds its default
    /// null.
    /// </summary>
    public class SuperRiseOfRaAssetMap : AssetMap
    {
        #region AEComps
        /// <summary>
        /// Big-win and jackpot celebration compositions, fetched by the names registered with
        /// WrappedAssetData in InitAssetConfigs.
        /// </summary>
        public AnimatingAEComposition pAEComp_CelebrationAnimations_BigWin_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_Jackpot_AECompData;
        /// <summary>
        /// Created with eight slots in InitializeAssets. Index 0 holds HelpScreens_Page01 and index
        /// 7 holds Page08, so help page n is read at index n - 1. For example, page 3 is
        /// pAECompsHelpPages[2].
        /// </summary>
        public AnimatingAEComposition[] pAECompsHelpPages;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolHPayAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolH_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolIPayAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolI_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolJPayAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolJ_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolHPayAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolH_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolIPayAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolI_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolJPayAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolJ_AECompData;
        /// <summary>
        /// Reel plate, bonus symbol and free-spin reel background compositions. Each is fetched
        /// once by its full registered name.
        /// </summary>
        public AnimatingAEComposition pAEComp_SuperRiseofRaUnityLayout_ReelPlate_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbol_AECompData;
        public AnimatingAEComposition pAEComp_SuperRiseofRaUnityLayout_FSReelBackground_AECompData;
       
        //LayoutSprite Comps
        public AnimatingAEComposition pAEComp_PickUmBackground_AECompData;
        /// <summary>
        /// Base game background composition. Like the PickUm background above it, it is fetched
        /// directly by name and not placed in any array.
        /// </summary>
        public AnimatingAEComposition pAEComp_SuperRiseofRaUnityLayout_Background_AECompData;
        //Symbols
        public AnimatingAEComposition[] pAEComps_Symbols;
        
        /// <summary>
        /// The PickUm compositions in four colours plus a still one, each fetched into its own
        /// field. They are not placed in pAEComps_Symbols.
        /// </summary>
        public AnimatingAEComposition pAEComp_SymbolAnimations_PickUmBlue_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_PickUmGreen_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_PickUmPurple_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_PickUmStill_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_PickUmYellow_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_TransitionScreenClose_AECompData;
        /// <summary>
        /// Wild symbol compositions in Anim, Land and Hit forms. The WildSymbolHit name is also
        /// fetched into pAEComps_Symbols slot 0, so two separate lookups run for the same name.
        /// </summary>
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbolDAnim_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbolDLand_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbolEAnim_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbolELand_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbolHit_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbolLand_AECompData;
        /// <summary>
        /// Tally compositions for the enter, stay and exit stages of the tally celebration. Each is
        /// fetched by its own registered name.
        /// </summary>
        public AnimatingAEComposition pAEComp_CelebrationAnimations_TallyStay_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_TallyExit_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_TallyEnter_AECompData;
        #endregion

        #region Samples
        /// <summary>
        /// Three samples. Index 0, 1 and 2 hold the RP_BG_Ant1, Ant2 and Ant3 sounds in that order.
        /// </summary>
        public PhantomSample[] pSamples_BonusAnt;
        /// <summary>
        /// Two samples. Index 0 is RedEnvelope_Ant_01 and index 1 is RedEnvelope_Ant_02.
        /// </summary>
        public PhantomSample[] pSamples_RedEnvAnt;
        public PhantomSample pSample_RP_CreditRackStop_01;
        public PhantomSample pSample_RP_CreditRackSync_01;
        public PhantomSample pSample_TallyBangup;
        public PhantomSample pSample_RP_FGLoop_01;
        public PhantomSample pSample_RP_FG_WaitLoop_02;
        public PhantomSample pSample_RP_OutroTransition_01;
        public PhantomSample pSample_RP_Touch_01;
        public PhantomSample pSample_RP_TransToChooseGame_01;
        public PhantomSample pSample_RP_TransToFreeGame_01;
        public PhantomSample pSample_SRP_BigWin_NoWingFlap;
        public PhantomSample pSample_SRP_PhoenixExpanding_NoHawk;
        public PhantomSample pSample_SRP_PreCog_NoWingFlap;
        public PhantomSample pSample_SRP_WildStack_WithFakeHawk;
        public PhantomSample pSample_SRP_WingFlapOnly;
        public PhantomSample pSample_SRR_BG_Ant2;
        public PhantomSample pSample_SRR_GameIntro;
        public PhantomSample pSample_SRR_PreCog;
        public PhantomSample pSample_SRR_WildStack_WithGliss;
        public PhantomSample pSample_RedEnvelope_ProgressiveSFX;
        public PhantomSample pSample_Set3_Coins;
        public PhantomSample pSample_Set3_CoinsAndGems;
        public PhantomSample pSample_AlarmBell;
        public PhantomSample pSample_HE_FGTrigger_01;
        /// <summary>
        /// Nine samples filled in order. Index 0 holds SND_ST1_BG_CR1 and index 8 holds
        /// SND_ST1_BG_CR9, so sound CRn sits at index n - 1.
        /// </summary>
        public PhantomSample[] pSamples_BangUp;
        public PhantomSample pSample_ST_BG_ReelStop1_4;
        public PhantomSample pSample_ST_BG_ReelStop5;
        #endregion

        #region Loaders
        /// <summary>
        /// Chart and math data. pCoords comes from the SuperRiseofRaUnity text asset and pMaths
        /// from SuperRiseOfRa96. pPaylineData is parsed from the SuperRiseOfRa_PaylineConfiguration
        /// text. All three are registered as AssetType.Text in InitAssetConfigs.
        /// </summary>
        public CoordLoader pCoords;
        public MathLoader pMaths;
        public PaylineConfigData pPaylineData;
        #endregion

        #region ParticleSystems
        /// <summary>
        /// One field per name in the particleNames list of InitAssetConfigs. Eleven names are
        /// registered there and eleven are fetched here, each by the identical string.
        /// </summary>
        public NewPhantomParticleSystem pParticle_BonusAwarded;
        public NewPhantomParticleSystem pParticle_Coins;
        public NewPhantomParticleSystem pParticle_CoinsAndGems;
        public NewPhantomParticleSystem pParticle_FireWorks;
        public NewPhantomParticleSystem pParticle_FireWorkSplash;
        public NewPhantomParticleSystem pParticle_FollowFlame;
        public NewPhantomParticleSystem pParticle_RedRain;
        public NewPhantomParticleSystem pParticle_Retrigger;
        public NewPhantomParticleSystem pParticle_Tally;
        public NewPhantomParticleSystem pParticle_TransDust;
        public NewPhantomParticleSystem pParticle_WildExplode;
        #endregion

        #region Textures
        /// <summary>
        /// Both fonts are fetched from the same "Font1" source and differ only in the second
        /// argument, "FSFont" or "RaJackpot_".
        /// </summary>
        public PhantomFont pFont_FSFont;
        public PhantomFont pFont_RaJackpot;
        public PhantomTexture pTexture_BaseBackGround;
        public PhantomTexture pTexture_FSBackground;
        public PhantomTexture pTexture_PickUmBackground;
        public PhantomTexture pTexture_WildSymbolA;
        /// <summary>
        /// Two textures each. Index 0 is the plain InfoText_Base_Left or InfoText_Base_Right
        /// texture, and index 1 is the matching variant whose name ends in "Two".
        /// </summary>
        public PhantomTexture[] pTexturesInfoTextBaseLeft;
        public PhantomTexture[] pTexturesInfoTextBaseRight;
        public PhantomTexture pTextureInfoTextFSLeft;
        public PhantomTexture pTextureInfoTextFSRight;

        /// <summary>
        /// Tile maps built from short name lists in InitializeAssets. Their tile order follows
        /// those lists, which are not alphabetical for the multiplier map.
        /// </summary>
        public PhantomTileMap pTileMapFSMultiplier;
        public PhantomTileMap pTileMapFSJewel;
        /// <summary>
        /// One AnimatingTileMap per entry of jsonTileMapNames, so 25 slots, with indexes matching
        /// that list. Slots 20, 21 and 22 are set back to null after the loop, so readers must
        /// allow for null there.
        /// </summary>
        public AnimatingTileMap[] pAnims_Symbols;
        #endregion

        #region AssetMap

        /* All engine details required by the engine to function. 
         * Asset Config information goes here.*/
        public SuperRiseOfRaAssetMap(Atlas atlas) : base(atlas)
        {

        }
        /// <summary>
        /// Builds the single bundle config. JSON groups and particles are registered first, then AE
        /// compositions, text data and audio files. The config is added to assetConfigs only at the
        /// end.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs the base setup before this game's config is created, so entries the base class
            // adds to assetConfigs come before this one.
            base.InitAssetConfigs();

            //SuperRiseOfRa asset config, contains asset bundles as well as files to load.
            AssetConfig SuperRiseOfRaConfig = new AssetConfig("SuperRiseOfRa.unity3d");


            // These names are handed to AddParticlesToAssetConfig and fetched one by one with
            // GetNewParticleSystem. Adding a particle system needs both a name here and a matching
            // fetch in InitializeAssets.
            string[] particleNames = {
                "Coins",
                "CoinsAndGems",
                "FireWorks",
                "FireWorkSplash",
                "FollowFlame",
                "RedRain",
                "Retrigger",
                "Tally",
                "TransDust",
                "BonusAwarded",
                "WildExplode"
            };

            // Registers three JSON file groups by prefix and count: 1 for Alpha, 4 for NonAlpha
            // and 1 for Font. The numbers are passed to AddJsonFilesToAssetConfig as they are.
            SuperRiseOfRaConfig.AddJsonFilesToAssetConfig("Alpha", 1);
            SuperRiseOfRaConfig.AddJsonFilesToAssetConfig("NonAlpha", 4);
            SuperRiseOfRaConfig.AddJsonFilesToAssetConfig("Font", 1);

            // Registers all eleven particle names at once, in the order of the array above.
            SuperRiseOfRaConfig.AddParticlesToAssetConfig(particleNames);

            // Each AE composition is wrapped with its asset type and the viewWidth and viewHeight
            // values, which this class does not declare. Every name in this block is a key that
            // GetAeComposition uses later. Renaming one here without renaming the matching lookup
            // breaks that fetch.
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_BigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_Jackpot_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page07_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("HelpScreens_Page08_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolHPayAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolH_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolIPayAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolI_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolJPayAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolJ_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolHPayAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolH_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolIPayAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolI_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolJPayAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolJ_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SuperRiseofRaUnityLayout_FSReelBackground_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("PickUmBackground_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SuperRiseofRaUnityLayout_Background_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SuperRiseofRaUnityLayout_ReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The lettered symbol compositions are listed here alphabetically from A to K.
            // InitializeAssets places A to J at pAEComps_Symbols slots 5 to 14.
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ASymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_CSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_DSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ESymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_FSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_HSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ISymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_JSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_KSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_PickUmBlue_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_PickUmGreen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_PickUmPurple_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_PickUmStill_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_PickUmYellow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_TransitionScreenOpen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_TransitionScreenClose_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolDAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolDLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolEAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolELand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The A, B and C wild hit compositions registered here go to pAEComps_Symbols slots
            // 20, 22 and 21 respectively, not in letter order.
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolAHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolBHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolCHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_TallyStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_TallyExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            SuperRiseOfRaConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_TallyEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Text assets for the coordinate loader, the math loader and the payline
            // configuration. They are read back by these exact names through GetCoordLoader,
            // GetMathLoader and GetTextAsset.
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SuperRiseofRaUnity", AssetType.Text));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SuperRiseOfRa96", AssetType.Text));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SuperRiseOfRa_PaylineConfiguration", AssetType.Text));

            // Each audio entry has two names. The first, with the SND_ prefix, is the key that
            // InitializeAssets passes to GetPhantomSample. The second is also given to AssetData.
            // The three Ant entries below fill pSamples_BonusAnt indexes 0 to 2.
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_BG_Ant1_01", "RP_BG_Ant1_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_BG_Ant2_01", "RP_BG_Ant2_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_BG_Ant3_01", "RP_BG_Ant3_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_CreditRackStop_01", "RP_CreditRackStop_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_CreditRackSync_01", "RP_CreditRackSync_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_FGLoop_01", "RP_FGLoop_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_FG_WaitLoop_02", "RP_FG_WaitLoop_02", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_OutroTransition_01", "RP_OutroTransition_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_Touch_01", "RP_Touch_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_TransToChooseGame_01", "RP_TransToChooseGame_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RP_TransToFreeGame_01", "RP_TransToFreeGame_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRP_BigWin_NoWingFlap", "SRP_BigWin_NoWingFlap", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRP_PhoenixExpanding_NoHawk", "SRP_PhoenixExpanding_NoHawk", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRP_PreCog_NoWingFlap", "SRP_PreCog_NoWingFlap", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRP_WildStack_WithFakeHawk", "SRP_WildStack_WithFakeHawk", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRP_WingFlapOnly", "SRP_WingFlapOnly", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRR_BG_Ant2", "SRR_BG_Ant2", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRR_GameIntro", "SRR_GameIntro", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRR_PreCog", "SRR_PreCog", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_SRR_WildStack_WithGliss", "SRR_WildStack_WithGliss", AssetType.Audio));
            // The nine CR entries, SND_ST1_BG_CR1 to SND_ST1_BG_CR9, become pSamples_BangUp[0] to
            // pSamples_BangUp[8].
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR1", "ST1_BG_CR1", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR2", "ST1_BG_CR2", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR3", "ST1_BG_CR3", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR4", "ST1_BG_CR4", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR5", "ST1_BG_CR5", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR6", "ST1_BG_CR6", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR7", "ST1_BG_CR7", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR8", "ST1_BG_CR8", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR9", "ST1_BG_CR9", AssetType.Audio));
            // This key contains a hyphen, "1-4". The field it fills uses an underscore instead,
            // but the lookup must keep the hyphen to match.
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1-4", "ST_BG_ReelStop1-4", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop5", "ST_BG_ReelStop5", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RedEnvelope_Ant_01", "RedEnvelope_Ant_01", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RedEnvelope_Ant_02", "RedEnvelope_Ant_02", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_RedEnvelope_ProgressiveSFX", "RedEnvelope_ProgressiveSFX", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_Set3_Coins", "Set3_Coins", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_AlarmBell", "AlarmBell", AssetType.Audio));
            SuperRiseOfRaConfig.AddFileToLoad(new AssetData("SND_HE_FGTrigger_01", "HE_FGTrigger_01", AssetType.Audio));

            // The config takes effect only once it is in assetConfigs. Every AddFileToLoad or Add
            // call has to come before this line to be part of it.
            assetConfigs.Add(SuperRiseOfRaConfig);
        }

        /// <summary>
        /// Fetches every registered asset into its field. The steps run in order: AE compositions,
        /// sounds, particles, fonts and textures, math and chart data, and finally tile maps and
        /// symbol animations. Arrays are allocated at the top before any indexed assignment.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Runs the base initialisation before any of this class's fields are filled.
            base.InitializeAssets();

            // Array sizes are fixed here and must cover the highest index assigned below. Help
            // pages use 0 to 7, BangUp 0 to 8, BonusAnt 0 to 2 and RedEnvAnt 0 to 1.
            pAECompsHelpPages = new AnimatingAEComposition[8];

            // 23 slots. Only slots 0 and 5 to 22 are assigned below; slots 1 to 4 stay null. Slots
            // 5 to 15 share indexes with jsonTileMapNames, so slot 5 is ASymbol in both.
            pAEComps_Symbols = new AnimatingAEComposition[23];
            
            pSamples_BangUp = new PhantomSample[9];
            pSamples_BonusAnt = new PhantomSample[3];
            pSamples_RedEnvAnt = new PhantomSample[2];

            // AE ANIMATIONS

            pAEComp_CelebrationAnimations_BigWin_AECompData = GetAeComposition("CelebrationAnimations_BigWin_AECompData");
            pAEComp_CelebrationAnimations_Jackpot_AECompData = GetAeComposition("CelebrationAnimations_Jackpot_AECompData");
            // Page numbers run from 01 to 08 while indexes run from 0 to 7.
            pAECompsHelpPages[0] = GetAeComposition("HelpScreens_Page01_AECompData");
            pAECompsHelpPages[1] = GetAeComposition("HelpScreens_Page02_AECompData");
            pAECompsHelpPages[2] = GetAeComposition("HelpScreens_Page03_AECompData");
            pAECompsHelpPages[3] = GetAeComposition("HelpScreens_Page04_AECompData");
            pAECompsHelpPages[4] = GetAeComposition("HelpScreens_Page05_AECompData");
            pAECompsHelpPages[5] = GetAeComposition("HelpScreens_Page06_AECompData");
            pAECompsHelpPages[6] = GetAeComposition("HelpScreens_Page07_AECompData");
            pAECompsHelpPages[7] = GetAeComposition("HelpScreens_Page08_AECompData");
            pAEComp_JackpotCards_LeftSymbolHPayAnimation_AECompData = GetAeComposition("JackpotCards_LeftSymbolHPayAnimation_AECompData");
            pAEComp_JackpotCards_LeftSymbolH_AECompData = GetAeComposition("JackpotCards_LeftSymbolH_AECompData");
            pAEComp_JackpotCards_LeftSymbolIPayAnimation_AECompData = GetAeComposition("JackpotCards_LeftSymbolIPayAnimation_AECompData");
            pAEComp_JackpotCards_LeftSymbolI_AECompData = GetAeComposition("JackpotCards_LeftSymbolI_AECompData");
            pAEComp_JackpotCards_LeftSymbolJPayAnimation_AECompData = GetAeComposition("JackpotCards_LeftSymbolJPayAnimation_AECompData");
            pAEComp_JackpotCards_LeftSymbolJ_AECompData = GetAeComposition("JackpotCards_LeftSymbolJ_AECompData");
            pAEComp_JackpotCards_RightSymbolHPayAnimation_AECompData = GetAeComposition("JackpotCards_RightSymbolHPayAnimation_AECompData");
            pAEComp_JackpotCards_RightSymbolH_AECompData = GetAeComposition("JackpotCards_RightSymbolH_AECompData");
            pAEComp_JackpotCards_RightSymbolIPayAnimation_AECompData = GetAeComposition("JackpotCards_RightSymbolIPayAnimation_AECompData");
            pAEComp_JackpotCards_RightSymbolI_AECompData = GetAeComposition("JackpotCards_RightSymbolI_AECompData");
            pAEComp_JackpotCards_RightSymbolJPayAnimation_AECompData = GetAeComposition("JackpotCards_RightSymbolJPayAnimation_AECompData");
            pAEComp_JackpotCards_RightSymbolJ_AECompData = GetAeComposition("JackpotCards_RightSymbolJ_AECompData");
            pAEComp_SuperRiseofRaUnityLayout_FSReelBackground_AECompData = GetAeComposition("SuperRiseofRaUnityLayout_FSReelBackground_AECompData");
            pAEComp_PickUmBackground_AECompData = GetAeComposition("PickUmBackground_AECompData");
            pAEComp_SuperRiseofRaUnityLayout_Background_AECompData = GetAeComposition("SuperRiseofRaUnityLayout_Background_AECompData");
            pAEComp_SuperRiseofRaUnityLayout_ReelPlate_AECompData = GetAeComposition("SuperRiseofRaUnityLayout_ReelPlate_AECompData");
            pAEComp_SymbolAnimations_BonusSymbol_AECompData = GetAeComposition("SymbolAnimations_BonusSymbol_AECompData");
            // Slot 0 gets the wild hit composition. In jsonTileMapNames, index 0 is
            // SymbolObeliskA.
            pAEComps_Symbols[0] = GetAeComposition("SymbolAnimations_WildSymbolHit_AECompData");
            // Slots 5 to 14 take the A to J symbol compositions in letter order, lining up with
            // ASymbol to JSymbol at the same indexes in jsonTileMapNames. The K composition
            // registered in InitAssetConfigs is not placed in this array.
            pAEComps_Symbols[5] = GetAeComposition("SymbolAnimations_ASymbol_AECompData");
            pAEComps_Symbols[6] = GetAeComposition("SymbolAnimations_BSymbol_AECompData");
            pAEComps_Symbols[7] = GetAeComposition("SymbolAnimations_CSymbol_AECompData");
            pAEComps_Symbols[8] = GetAeComposition("SymbolAnimations_DSymbol_AECompData");
            pAEComps_Symbols[9] = GetAeComposition("SymbolAnimations_ESymbol_AECompData");
            pAEComps_Symbols[10] = GetAeComposition("SymbolAnimations_FSymbol_AECompData");
            pAEComps_Symbols[11] = GetAeComposition("SymbolAnimations_GSymbol_AECompData");
            pAEComps_Symbols[12] = GetAeComposition("SymbolAnimations_HSymbol_AECompData");
            pAEComps_Symbols[13] = GetAeComposition("SymbolAnimations_ISymbol_AECompData");
            pAEComps_Symbols[14] = GetAeComposition("SymbolAnimations_JSymbol_AECompData");
            // Slot 15 matches BonusSymbol at index 15 of jsonTileMapNames. The same name was
            // already fetched into pAEComp_SymbolAnimations_BonusSymbol_AECompData above.
            pAEComps_Symbols[15] = GetAeComposition("SymbolAnimations_BonusSymbol_AECompData");
            // Slots 20, 21 and 22 take the A, C and B wild hit compositions in that order. These
            // are also the three slots of pAnims_Symbols that are set to null at the end of this
            // method.
            pAEComps_Symbols[20] = GetAeComposition("SymbolAnimations_WildSymbolAHit_AECompData");
            pAEComps_Symbols[21] = GetAeComposition("SymbolAnimations_WildSymbolCHit_AECompData");
            pAEComps_Symbols[22] = GetAeComposition("SymbolAnimations_WildSymbolBHit_AECompData");
            //Payback cards
            pAEComps_Symbols[16] = GetAeComposition("JackpotCards_RightSymbolHPayAnimation_AECompData");
            pAEComps_Symbols[17] = GetAeComposition("JackpotCards_RightSymbolIPayAnimation_AECompData");
            pAEComps_Symbols[18] = GetAeComposition("JackpotCards_RightSymbolJPayAnimation_AECompData");
            pAEComps_Symbols[19] = GetAeComposition("JackpotCards_LeftSymbolJPayAnimation_AECompData");
            pAEComp_SymbolAnimations_PickUmBlue_AECompData = GetAeComposition("SymbolAnimations_PickUmBlue_AECompData");
            pAEComp_SymbolAnimations_PickUmGreen_AECompData = GetAeComposition("SymbolAnimations_PickUmGreen_AECompData");
            pAEComp_SymbolAnimations_PickUmPurple_AECompData = GetAeComposition("SymbolAnimations_PickUmPurple_AECompData");
            pAEComp_SymbolAnimations_PickUmStill_AECompData = GetAeComposition("SymbolAnimations_PickUmStill_AECompData");
            pAEComp_SymbolAnimations_PickUmYellow_AECompData = GetAeComposition("SymbolAnimations_PickUmYellow_AECompData");
            pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData = GetAeComposition("SymbolAnimations_TransitionScreenOpen_AECompData");
            pAEComp_SymbolAnimations_TransitionScreenClose_AECompData = GetAeComposition("SymbolAnimations_TransitionScreenClose_AECompData");
            pAEComp_SymbolAnimations_WildSymbolDAnim_AECompData = GetAeComposition("SymbolAnimations_WildSymbolDAnim_AECompData");
            pAEComp_SymbolAnimations_WildSymbolDLand_AECompData = GetAeComposition("SymbolAnimations_WildSymbolDLand_AECompData");
            pAEComp_SymbolAnimations_WildSymbolEAnim_AECompData = GetAeComposition("SymbolAnimations_WildSymbolEAnim_AECompData");
            pAEComp_SymbolAnimations_WildSymbolELand_AECompData = GetAeComposition("SymbolAnimations_WildSymbolELand_AECompData");
            // Fetches the same name as pAEComps_Symbols[0], with a separate GetAeComposition call.
            pAEComp_SymbolAnimations_WildSymbolHit_AECompData = GetAeComposition("SymbolAnimations_WildSymbolHit_AECompData");
            pAEComp_SymbolAnimations_WildSymbolLand_AECompData = GetAeComposition("SymbolAnimations_WildSymbolLand_AECompData");
            pAEComp_CelebrationAnimations_TallyStay_AECompData = GetAeComposition("CelebrationAnimations_TallyStay_AECompData");
            pAEComp_CelebrationAnimations_TallyExit_AECompData = GetAeComposition("CelebrationAnimations_TallyExit_AECompData");
            pAEComp_CelebrationAnimations_TallyEnter_AECompData = GetAeComposition("CelebrationAnimations_TallyEnter_AECompData");

            // SOUNDS

            pSamples_BonusAnt[0] = GetPhantomSample("SND_RP_BG_Ant1_01", true);
            // The BonusAnt samples fill indexes 0 to 2 from the Ant1, Ant2 and Ant3 keys. Every
            // sample fetch in this block passes true as its second argument.
            pSamples_BonusAnt[1] = GetPhantomSample("SND_RP_BG_Ant2_01", true);
            pSamples_BonusAnt[2] = GetPhantomSample("SND_RP_BG_Ant3_01", true);
            pSample_RP_CreditRackStop_01 = GetPhantomSample("SND_RP_CreditRackStop_01", true);
            pSample_RP_CreditRackSync_01 = GetPhantomSample("SND_RP_CreditRackSync_01", true);
            pSample_TallyBangup = GetPhantomSample("SND_RP_CreditRackSync_01", true);
            pSample_RP_FGLoop_01 = GetPhantomSample("SND_RP_FGLoop_01", true);
            pSample_RP_FG_WaitLoop_02 = GetPhantomSample("SND_RP_FG_WaitLoop_02", true);
            pSample_RP_OutroTransition_01 = GetPhantomSample("SND_RP_OutroTransition_01", true);
            pSample_RP_Touch_01 = GetPhantomSample("SND_RP_Touch_01", true);
            pSample_RP_TransToChooseGame_01 = GetPhantomSample("SND_RP_TransToChooseGame_01", true);
            pSample_RP_TransToFreeGame_01 = GetPhantomSample("SND_RP_TransToFreeGame_01", true);
            pSample_SRP_BigWin_NoWingFlap = GetPhantomSample("SND_SRP_BigWin_NoWingFlap", true);
            pSample_SRP_PhoenixExpanding_NoHawk = GetPhantomSample("SND_SRP_PhoenixExpanding_NoHawk", true);
            pSample_SRP_PreCog_NoWingFlap = GetPhantomSample("SND_SRP_PreCog_NoWingFlap", true);
            pSample_SRP_WildStack_WithFakeHawk = GetPhantomSample("SND_SRP_WildStack_WithFakeHawk", true);
            pSample_SRP_WingFlapOnly = GetPhantomSample("SND_SRP_WingFlapOnly", true);
            pSample_SRR_BG_Ant2 = GetPhantomSample("SND_SRR_BG_Ant2", true);
            pSample_SRR_GameIntro = GetPhantomSample("SND_SRR_GameIntro", true);
            pSample_SRR_PreCog = GetPhantomSample("SND_SRR_PreCog", true);
            pSample_SRR_WildStack_WithGliss = GetPhantomSample("SND_SRR_WildStack_WithGliss", true);
            // Index 0 takes RedEnvelope_Ant_01 and index 1 takes RedEnvelope_Ant_02, matching the
            // two-slot array allocated above.
            pSamples_RedEnvAnt[0] = GetPhantomSample("SND_RedEnvelope_Ant_01", true);
            pSamples_RedEnvAnt[1] = GetPhantomSample("SND_RedEnvelope_Ant_02", true);
            pSample_RedEnvelope_ProgressiveSFX = GetPhantomSample("SND_RedEnvelope_ProgressiveSFX", true);
            pSample_Set3_Coins = GetPhantomSample("SND_Set3_Coins", true);
            pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems", true);
            pSample_AlarmBell = GetPhantomSample("SND_AlarmBell", true);
            pSample_HE_FGTrigger_01 = GetPhantomSample("SND_HE_FGTrigger_01", true);
            // Fills BangUp from CR1 to CR9 in order, so indexes 0 to 8 are all set and the
            // nine-slot array has no gaps.
            pSamples_BangUp[0] = GetPhantomSample("SND_ST1_BG_CR1", true);
            pSamples_BangUp[1] = GetPhantomSample("SND_ST1_BG_CR2", true);
            pSamples_BangUp[2] = GetPhantomSample("SND_ST1_BG_CR3", true);
            pSamples_BangUp[3] = GetPhantomSample("SND_ST1_BG_CR4", true);
            pSamples_BangUp[4] = GetPhantomSample("SND_ST1_BG_CR5", true);
            pSamples_BangUp[5] = GetPhantomSample("SND_ST1_BG_CR6", true);
            pSamples_BangUp[6] = GetPhantomSample("SND_ST1_BG_CR7", true);
            pSamples_BangUp[7] = GetPhantomSample("SND_ST1_BG_CR8", true);
            pSamples_BangUp[8] = GetPhantomSample("SND_ST1_BG_CR9", true);
            // The key keeps the hyphen used at registration, SND_ST_BG_ReelStop1-4, even though
            // the field name uses an underscore.
            pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1-4", true);
            pSample_ST_BG_ReelStop5 = GetPhantomSample("SND_ST_BG_ReelStop5", true);

            // PARTICLES

            pParticle_BonusAwarded = GetNewParticleSystem("BonusAwarded");
            // Each particle name matches one entry of particleNames. BonusAwarded is fetched first
            // here, although it is tenth in that list; the fetch order does not need to follow the
            // list.
            pParticle_Coins = GetNewParticleSystem("Coins");
            pParticle_CoinsAndGems = GetNewParticleSystem("CoinsAndGems");
            pParticle_FireWorks = GetNewParticleSystem("FireWorks");
            pParticle_FireWorkSplash = GetNewParticleSystem("FireWorkSplash");
            pParticle_FollowFlame = GetNewParticleSystem("FollowFlame");
            pParticle_RedRain = GetNewParticleSystem("RedRain");
            pParticle_Retrigger = GetNewParticleSystem("Retrigger");
            pParticle_Tally = GetNewParticleSystem("Tally");
            pParticle_TransDust = GetNewParticleSystem("TransDust");
            pParticle_WildExplode = GetNewParticleSystem("WildExplode");
            // WildExplode is the only particle system that gets this call. The call has to come
            // after its GetNewParticleSystem assignment, because it acts on the fetched object.
            pParticle_WildExplode.ActivateFullOffset(true);

            // FONTS/TEXTURES

            pFont_FSFont = GetPhantomFont("Font1", "FSFont");
            // Same "Font1" source as the line above, with the "RaJackpot_" argument selecting a
            // different font.
            pFont_RaJackpot = GetPhantomFont("Font1", "RaJackpot_");

            // Single textures read by name through GetPhantomTextureFromJSON.
            // pTexture_FSBackground is not among the fields assigned in this method.
            pTexture_BaseBackGround = GetPhantomTextureFromJSON("BaseBackGround");
            pTexture_PickUmBackground = GetPhantomTextureFromJSON("PickUmBackground");
            pTexture_WildSymbolA = GetPhantomTextureFromJSON("WildSymbolA");
            // Each info text array is allocated right before it is filled. Slot 0 is the base
            // texture and slot 1 is its "Two" variant.
            pTexturesInfoTextBaseLeft = new PhantomTexture[2];
            pTexturesInfoTextBaseLeft[0] = GetPhantomTextureFromJSON("InfoText_Base_Left");
            pTexturesInfoTextBaseLeft[1] = GetPhantomTextureFromJSON("InfoText_Base_LeftTwo");
            pTexturesInfoTextBaseRight = new PhantomTexture[2];
            pTexturesInfoTextBaseRight[0] = GetPhantomTextureFromJSON("InfoText_Base_Right");
            pTexturesInfoTextBaseRight[1] = GetPhantomTextureFromJSON("InfoText_Base_RightTwo");
            pTextureInfoTextFSLeft = GetPhantomTextureFromJSON("InfoText_FS_Left");
            pTextureInfoTextFSRight = GetPhantomTextureFromJSON("InfoText_FS_Right");

            // MATH/CHART

            pCoords = GetCoordLoader("SuperRiseofRaUnity");
            // The math data is read from the SuperRiseOfRa96 text registered earlier, with two
            // false flags passed through to GetMathLoader.
            pMaths = GetMathLoader("SuperRiseOfRa96", false, false);
            // GetTextAsset is called for the payline text, and its string content is handed to the
            // PaylineConfigData constructor. The parsing happens inside that constructor.
            pPaylineData = new PaylineConfigData(GetTextAsset("SuperRiseOfRa_PaylineConfiguration").text);

            // Position in this list is the tile index that each AnimatingTileMap below uses. It is
            // also the index other arrays line up with, so entries must not be reordered.
            // Duplicates are intended to fill slots: index 0 and 1 both name SymbolObeliskA, and
            // 16 to 24 all name WildSymbol. That makes 25 entries.
            string[] jsonTileMapNames = {
                "SymbolObeliskA", // (0)
                "SymbolObeliskA", // (1)
                "SymbolObeliskB", // (2)
                "SymbolObeliskC", // (3)
                "SymbolObeliskD", // (4)
                "ASymbol", // (5)
                "BSymbol", // (6)
                "CSymbol", // (7)
                "DSymbol", // (8)
                "ESymbol", // (9)
                "FSymbol", // (10)
                "GSymbol", // (11)
                "HSymbol", // (12)
                "ISymbol", // (13)
                "JSymbol", // (14)
                "BonusSymbol", // (15)
                "WildSymbol", // (16)
                "WildSymbol", // (17)
                "WildSymbol", // (18)
                "WildSymbol", // (19)
                "WildSymbol", // (20)
                "WildSymbol", // (21)
                "WildSymbol", // (22)
                "WildSymbol", // (23)
                "WildSymbol", // (24)
            
            };

            // The order sets each tile's index. Index 0 is "2x", index 1 is "1x", index 2 is "3x"
            // and index 3 is "5x", so a lookup by multiplier value cannot use the value itself as
            // the index.
            string[] jsonTileMapNames_FSMultiplier = {

                "2x",

                "1x",

                "3x",

                "5x"

            };

            // Four jewel tiles. Index 0 is BlueJewel, 1 is GreenJewel, 2 is PurpleJewel and 3 is
            // YellowJewel.
            string[] jsonTileMapNames_FSJewel = {

                "BlueJewel",

                "GreenJewel",

                "PurpleJewel",

                "YellowJewel"

            };
            // The base symbol tile map is held only in this local. After the loop it is reachable
            // only through the AnimatingTileMap entries built from it.
            PhantomTileMap MapAnim_BaseSymbols = GetPhantomTileMap(jsonTileMapNames);
            pTileMapFSMultiplier = GetPhantomTileMap(jsonTileMapNames_FSMultiplier);
            pTileMapFSJewel = GetPhantomTileMap(jsonTileMapNames_FSJewel);

            // Sized from the name list, so adding a name to jsonTileMapNames adds a slot here
            // automatically.
            pAnims_Symbols = new AnimatingTileMap[jsonTileMapNames.Length];
            for (int i = 0; i < pAnims_Symbols.Length; i++)
            {
                // Every entry uses the same tile map for its first two arguments and the loop
                // index i for the next three, with all remaining arguments constant. For example,
                // i = 5 builds an entry on the ASymbol tile.
                pAnims_Symbols[i] = new AnimatingTileMap(MapAnim_BaseSymbols, MapAnim_BaseSymbols, i, i, i, 16, false, 0, 0, 0);
            }

            // Written as n - 1 for n = 21, 23 and 22, this clears indexes 20, 22 and 21.
            // Afterwards those slots are null while every other slot from 0 to 24 keeps its
            // AnimatingTileMap.
            pAnims_Symbols[21 - 1] = null;
            pAnims_Symbols[23 - 1] = null;
            pAnims_Symbols[22 - 1] = null;
        }
        #endregion

    }
}
