/*
 * Collects every resource the slot game uses into public fields, in two passes. InitAssetConfigs
 * registers names to load in one AssetConfig for the SuperRedPhoenix.unity3d bundle: JSON groups,
 * seven particle systems, AE compositions sized to the view, three text files and the audio clips.
 * InitializeAssets then fetches those same names back into fields and into arrays indexed by game
 * enums. It also clones particles and builds one tile-map animation per symbol. It ends with
 * SetupRedEnvelopeSprites, which reads fields filled earlier in InitializeAssets to build the
 * sprites, sprite manager and queued action timeline that the red envelope properties return.
 */
using RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix;
using UnityEngine;

//================================================================
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{
    /// <summary>
    /// Derives from AssetMap for the two loading hooks it overrides and declares
    /// IRedEnvelopeAssets. The public properties lower down return the envelope sprites, the sprite
    /// manager and the queued timeline. The constructor assigns nothing, so every field here keeps
    /// its default until InitializeAssets fills it.
    /// </summary>
    public class SuperRedPhoenixAssetMap : AssetMap, IRedEnvelopeAssets
    {
        //--------------------------------
        // AE COMPOSITIONS & SPRITES
        //--------------------------------
        public AnimatingAEComposition pAEComp_CelebrationAnimations_BigWin_AECompData;
        /// <summary>
        /// SetupRedEnvelopeSprites uses the JackpotAnimation composition as the template it clones
        /// and fills with particle layers. The BigWin composition is only fetched and stored here.
        /// </summary>
        public AnimatingAEComposition pAEComp_CelebrationAnimations_JackpotAnimation_AECompData;

        /// <summary>
        /// Indexed by HelpScreenType and sized to HelpScreenType.END. InitializeAssets puts
        /// HelpPage_Page01 into SCREEN_1_INTRO, Page02 into SCREEN_2_PAYLINES, and so on up to
        /// Page08 in SCREEN_8_METERS. Adding a page takes an enum value before END, a registration
        /// in InitAssetConfigs and an assignment in InitializeAssets.
        /// </summary>
        public AnimatingAEComposition[] pAECompsHelpPages;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolHPayline_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolH_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolIPayline_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolI_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolJPayline_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolJ_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolHPayline_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolH_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolIPayline_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolI_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolJPayline_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolJ_AECompData;
        public AnimatingAEComposition pAEComp_SuperRedPhoenixAELayout_ReelFrameBase_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbol_AECompData;
        public AnimatingAEComposition pAEComp_SuperRedPhoenixAELayout_ReelFrameFS_AECompData;
        public AnimatingAEComposition pAEComp_SuperRedPhoenixAELayout_Background_AECompData;
        public AnimatingAEComposition pAEComp_SuperRedPhoenixAELayout_ReelBackground_AECompData;

        public AnimatingAEComposition[] pAEComps_Symbols;
        public AnimatingAEComposition pAEComp_PickUmAnimations_PickUmBlue_AECompData;
        public AnimatingAEComposition pAEComp_PickUmAnimations_PickUmGreen_AECompData;
        public AnimatingAEComposition pAEComp_PickUmAnimations_PickUmPurple_AECompData;
        public AnimatingAEComposition pAEComp_PickUmAnimations_PickUmStill_AECompData;
        public AnimatingAEComposition pAEComp_PickUmAnimations_PickUmYellow_AECompData;
        /// <summary>
        /// SetupRedEnvelopeSprites turns these two compositions into leftDragon and rightDragon.
        /// They must therefore be fetched before that method runs, which InitializeAssets ensures
        /// by calling it last.
        /// </summary>
        public AnimatingAEComposition pAEComp_JackpotCards_LeftSymbolAnimation_AECompData;
        public AnimatingAEComposition pAEComp_JackpotCards_RightSymbolAnimation_AECompData;
        /// <summary>
        /// The WildPaylineAnimation composition is fetched twice under the same name. One copy goes
        /// into this field and the other into the WildPaylineAnimation enum slot of
        /// pAEComps_Symbols.
        /// </summary>
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildPaylineAnimation_AECompData;
        public AnimatingAEComposition pAEComp_SymbolAnimations_WildSymbol_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_CreditsWonCycle_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_CreditsWonExit_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_CreditsWonEnter_AECompData;
        public AnimatingAEComposition pAEComp_CelebrationAnimations_Retrigger_AECompData;

        //--------------------------------
        // SAMPLES
        //--------------------------------
        public PhantomSample[] pSamples_BonusAnt;
        /// <summary>
        /// Two entries, filled in order from SND_RedEnvelope_Ant_01 and SND_RedEnvelope_Ant_02.
        /// </summary>
        public PhantomSample[] pSamples_RedEnvAnt;

        public PhantomSample pSample_RP_CreditRackStop_01;
        public PhantomSample pSample_RP_CreditRackSync_01;
        /// <summary>
        /// InitializeAssets fills this field with the same sample name, SND_RP_CreditRackSync_01,
        /// that it uses for pSample_RP_CreditRackSync_01.
        /// </summary>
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
        public PhantomSample pSample_SRP_WingFlapOnly;
        public PhantomSample pSample_Game_Intro;
        public PhantomSample pSample_SRP_WildStack_WithFakeHawk;
        /// <summary>
        /// The first step of the red envelope timeline plays this sample through rightDragon.
        /// </summary>
        public PhantomSample pSample_RedEnvelope_ProgressiveSFX;
        public PhantomSample pSample_Set3_Coins;
        public PhantomSample pSample_Set3_CoinsAndGems;
        public PhantomSample pSample_AlarmBell;
        public PhantomSample pSample_HE_FGTrigger_01;

        /// <summary>
        /// Nine entries, where index k holds SND_ST1_BG_CR(k+1). For example, index 0 is CR1 and
        /// index 8 is CR9.
        /// </summary>
        public PhantomSample[] pSamples_BangUp;
        public PhantomSample pSample_ST_BG_ReelStop1to4;
        public PhantomSample pSample_ST_BG_ReelStop5;

        //--------------------------------
        // LOADERS
        //--------------------------------
        public CoordLoader pCoords;
        /// <summary>
        /// Built from the SuperRedPhoenix96 text asset. The second argument is passed as false.
        /// </summary>
        public MathLoader pMaths;
        /// <summary>
        /// Parsed from the string contents of the SuperRedPhoenix_PaylineConfiguration text asset.
        /// </summary>
        public PaylineConfigData pPaylineData;

        //--------------------------------
        // PARTICLES
        //--------------------------------
        public NewPhantomParticleSystem pParticle_FireWorkHit;
        public NewPhantomParticleSystem pParticle_FireWorkSplash;
        public NewPhantomParticleSystem pParticle_FollowFlame;
        public NewPhantomParticleSystem pParticle_RedRain;
        public NewPhantomParticleSystem pParticle_WildSymbolParticle;
        public NewPhantomParticleSystem pParticle_FlameTransfer;
        public NewPhantomParticleSystem pParticle_WildSparksAnim;

        //--------------------------------
        // FONTS
        //--------------------------------
        public PhantomFont pFont_FSFont;
        /// <summary>
        /// Renders tallyText in the red envelope timeline.
        /// </summary>
        public PhantomFont pFont_RaJackpot;

        //--------------------------------
        // STATIC TEXT
        //--------------------------------
        public PhantomTexture pTexture_BaseBackGround;
        public PhantomTexture pTexture_FSBackground;
        /// <summary>
        /// Two entries per side: index 0 is BaseInfoTextLeft or BaseInfoTextRight, and index 1 is
        /// the matching ...Two texture.
        /// </summary>
        public PhantomTexture[] pTexturesInfoTextBaseLeft;
        public PhantomTexture[] pTexturesInfoTextBaseRight;
        public PhantomTexture pTextureInfoTextFSLeft;
        public PhantomTexture pTextureInfoTextFSRight;

        //--------------------------------
        // TILEMAPS
        //--------------------------------
        public PhantomTileMap pTileMapFSMultiplier;

        //--------------------------------
        // ANIMATIONS
        //--------------------------------
        private NewPhantomParticleSystem[] pSprites_WildAnimationParticles;
        /// <summary>
        /// Holds one animation per entry of the symbol name list, where animation i shows tile i.
        /// The three slots at BonusSymbol+5 to +7 are set back to null after the loop.
        /// </summary>
        public AnimatingTileMap[] pAnims_Symbols;
        /// <summary>
        /// Built from the left and right jackpot card animation compositions. Both sprites fade in
        /// and animate when the timeline starts and fade out near its end.
        /// </summary>
        private PhantomSprite leftDragon;
        private PhantomSprite rightDragon;
        /// <summary>
        /// Starts with an empty string. SetTextQueuedAction gives it text during the timeline,
        /// using redTallyTextSetter.
        /// </summary>
        private PhantomSprite tallyText;

        //--------------------------------
        // ACTIONS
        //--------------------------------
        private TextStringSetter redTallyTextSetter;
        /// <summary>
        /// Holds the whole red envelope timeline. It is built once and the same object is returned
        /// on every read of RedEnvelopeBonusActions.
        /// </summary>
        private IQueuedAction introAction;
        /// <summary>
        /// Holds one layer, 0, which carries the two dragons, the jackpot animation sprite and the
        /// tally text.
        /// </summary>
        private SpriteManager spriteManager;


        //===============================================================================
        public SuperRedPhoenixAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Only registers what to load; nothing is fetched here. Each name added here is one that
        /// InitializeAssets later asks for by the same string. For example, "SND_RP_Touch_01" is
        /// added as audio and later fetched with GetPhantomSample("SND_RP_Touch_01"). The base
        /// registrations run first, and the new config is added to assetConfigs only at the end,
        /// once every file is on it.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // Every resource of this map goes into this single config for the
            // SuperRedPhoenix.unity3d bundle.
            AssetConfig reelSetAssetConfig = new AssetConfig("SuperRedPhoenix.unity3d");
            // These seven strings must match the names passed to GetNewParticleSystem in
            // InitializeAssets, and in the shown code each one does.
            string[] particleHelpers = { "FireWorkHit", "FireWorkSplash", "FollowFlame", "RedRain", "WildSymbolParticle", "FlameTransfer", "WildSparksAnim" };

            // The group names and counts go to the helper unchanged. The font lookups later ask
            // for "Fonts1".
            reelSetAssetConfig.AddJsonFilesToAssetConfig("Alpha", 2);
            reelSetAssetConfig.AddJsonFilesToAssetConfig("NonAlpha", 4);
            reelSetAssetConfig.AddJsonFilesToAssetConfig("Fonts", 1);
            reelSetAssetConfig.AddParticlesToAssetConfig(particleHelpers);

            //--------------------------------
            // AE COMPOSITIONS
            //--------------------------------
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_BigWin_AECompData",
                                                 typeof(AnimatingAEComposition),
                                                 viewWidth, viewHeight));
            // Each AE composition is registered as an AnimatingAEComposition wrapped with
            // viewWidth and viewHeight inherited from AssetMap. Its name string is the exact key
            // GetAeComposition uses later.
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_JackpotAnimation_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                                viewWidth, viewHeight));

            // Help Pages
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page01_AECompData",
                                                 typeof(AnimatingAEComposition),
                                                viewWidth, viewHeight));
            // Pages 01 to 08 are registered here, and InitializeAssets maps them onto the
            // HelpScreenType slots in the same order.
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page02_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page03_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page04_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page05_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page06_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page07_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("HelpPage_Page08_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));


            // All twelve jackpot card compositions are registered here, although only four of them
            // are later put into pAEComps_Symbols.
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolHPayline_AECompData",
                                        typeof(AnimatingAEComposition),
                                        viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolH_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolIPayline_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolI_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolJPayline_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolJ_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolHPayline_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolH_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolIPayline_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolI_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolJPayline_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolJ_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SuperRedPhoenixAELayout_ReelFrameFS_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SuperRedPhoenixAELayout_Background_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SuperRedPhoenixAELayout_ReelBackground_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SuperRedPhoenixAELayout_ReelFrameBase_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                                viewWidth, viewHeight));
            // The order of registration does not decide array positions. InitializeAssets places
            // each symbol composition by an explicit SuperRedPhoenixReelSetSymbols index.
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ASymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_CSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_DSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ESymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_FSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_HSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ISymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_JSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("PickUmAnimations_PickUmBlue_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("PickUmAnimations_PickUmGreen_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("PickUmAnimations_PickUmPurple_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("PickUmAnimations_PickUmStill_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("PickUmAnimations_PickUmYellow_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_LeftSymbolAnimation_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("JackpotCards_RightSymbolAnimation_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildPaylineAnimation_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbol_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            // These three wild payline variants are fetched only into pAEComps_Symbols, at
            // BonusSymbol+6 for A, +7 for B and +5 for C.
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildPaylineAnimationA_AECompData",
                                                               typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildPaylineAnimationB_AECompData",
                                                               typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildPaylineAnimationC_AECompData",
                                                               typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_CreditsWonCycle_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_CreditsWonExit_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_CreditsWonEnter_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));
            reelSetAssetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_Retrigger_AECompData",
                                                                typeof(AnimatingAEComposition),
                                                               viewWidth, viewHeight));

            // These three text assets feed pCoords, pMaths and pPaylineData, in the same order as
            // they are loaded in InitializeAssets.
            reelSetAssetConfig.AddFileToLoad(new AssetData("SuperRedPhoenixUnity", AssetType.Text));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SuperRedPhoenix96", AssetType.Text));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SuperRedPhoenix_PaylineConfiguration", AssetType.Text));

            // For each audio entry, the first name is the key GetPhantomSample later asks for. The
            // second name is passed alongside it to AssetData.
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_BG_Ant1_01", "RP_BG_Ant1_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_BG_Ant2_01", "RP_BG_Ant2_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_BG_Ant3_01", "RP_BG_Ant3_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_CreditRackStop_01", "RP_CreditRackStop_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_CreditRackSync_01", "RP_CreditRackSync_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_FGLoop_01", "RP_FGLoop_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_FG_WaitLoop_02", "RP_FG_WaitLoop_02", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_OutroTransition_01", "RP_OutroTransition_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_Touch_01", "RP_Touch_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_TransToChooseGame_01", "RP_TransToChooseGame_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RP_TransToFreeGame_01", "RP_TransToFreeGame_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_SRP_BigWin_NoWingFlap", "SRP_BigWin_NoWingFlap", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_SRP_PhoenixExpanding_NoHawk", "SRP_PhoenixExpanding_NoHawk", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_SRP_PreCog_NoWingFlap", "SRP_PreCog_NoWingFlap", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_SRP_WildStack_WithFakeHawk", "SRP_WildStack_WithFakeHawk", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_SRP_WingFlapOnly", "SRP_WingFlapOnly", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_Game_Intro", "Game_Intro", AssetType.Audio));
            // The nine CR clips fill pSamples_BangUp from index 0 to 8.
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR1", "ST1_BG_CR1", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR2", "ST1_BG_CR2", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR3", "ST1_BG_CR3", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR4", "ST1_BG_CR4", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR5", "ST1_BG_CR5", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR6", "ST1_BG_CR6", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR7", "ST1_BG_CR7", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR8", "ST1_BG_CR8", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR9", "ST1_BG_CR9", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1to4", "ST_BG_ReelStop1to4", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop5", "ST_BG_ReelStop5", AssetType.Audio));

            // These clips feed pSamples_RedEnvAnt, the progressive sound used by the envelope
            // timeline, and the coin, bell and trigger samples.
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RedEnvelope_Ant_01", "RedEnvelope_Ant_01", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RedEnvelope_Ant_02", "RedEnvelope_Ant_02", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_RedEnvelope_ProgressiveSFX", "RedEnvelope_ProgressiveSFX", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_Set3_Coins", "Set3_Coins", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_AlarmBell", "AlarmBell", AssetType.Audio));
            reelSetAssetConfig.AddFileToLoad(new AssetData("SND_HE_FGTrigger_01", "HE_FGTrigger_01", AssetType.Audio));
            // The config joins the list only after all its files are added, so the whole set is
            // registered together.
            assetConfigs.Add(reelSetAssetConfig);
        }

        /// <summary>
        /// Runs after the registrations and fills every field. The order is: array allocation, AE
        /// compositions, samples, particles and clones, fonts, textures, loaders, tile maps, and
        /// finally SetupRedEnvelopeSprites. That last call depends on compositions, the progressive
        /// sample, particles, the jackpot font and pCoords, all of which are assigned earlier in
        /// this method.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Lets AssetMap do its own setup before this map's fetches begin.
            base.InitializeAssets();
            //--------------------------------
            // Create/Allocate Objects
            //--------------------------------
            pAECompsHelpPages = new AnimatingAEComposition[(int)HelpScreenType.END];
            // The + 1 makes room for BonusSymbol's own slot, and the + 7 adds the four card slots
            // and three wild payline slots that are assigned further down.
            pAEComps_Symbols = new AnimatingAEComposition[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 1 + 7]; // Symbols + JackpotCards (4) + WildPaylines (3)
            // These array lengths are literal numbers and must match how many entries are assigned
            // below: 9, 3 and 2.
            pSamples_BangUp = new PhantomSample[9];
            pSamples_BonusAnt = new PhantomSample[3];
            pSamples_RedEnvAnt = new PhantomSample[2];

            //--------------------------------
            // AE COMPOSITIONS
            //--------------------------------
            pAEComp_CelebrationAnimations_BigWin_AECompData = GetAeComposition("CelebrationAnimations_BigWin_AECompData");
            pAEComp_CelebrationAnimations_JackpotAnimation_AECompData = GetAeComposition("CelebrationAnimations_JackpotAnimation_AECompData");

            // Help Page Animations
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_1_INTRO] = GetAeComposition("HelpPage_Page01_AECompData");
            // Each page is placed by its enum value, so the slots fill correctly even if the enum
            // values were renumbered.
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_2_PAYLINES] = GetAeComposition("HelpPage_Page02_AECompData");
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_3_JACKPOTS] = GetAeComposition("HelpPage_Page03_AECompData");
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_4_WILD_SYMBOLS] = GetAeComposition("HelpPage_Page04_AECompData");
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_5_BONUS] = GetAeComposition("HelpPage_Page05_AECompData");
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_6_RETRIGGER] = GetAeComposition("HelpPage_Page06_AECompData");
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_7_PROGRESSIVES] = GetAeComposition("HelpPage_Page07_AECompData");
            pAECompsHelpPages[(int)HelpScreenType.SCREEN_8_METERS] = GetAeComposition("HelpPage_Page08_AECompData");


            pAEComp_JackpotCards_LeftSymbolHPayline_AECompData = GetAeComposition("JackpotCards_LeftSymbolHPayline_AECompData");
            pAEComp_JackpotCards_LeftSymbolH_AECompData = GetAeComposition("JackpotCards_LeftSymbolH_AECompData");
            pAEComp_JackpotCards_LeftSymbolIPayline_AECompData = GetAeComposition("JackpotCards_LeftSymbolIPayline_AECompData");
            pAEComp_JackpotCards_LeftSymbolI_AECompData = GetAeComposition("JackpotCards_LeftSymbolI_AECompData");
            pAEComp_JackpotCards_LeftSymbolJPayline_AECompData = GetAeComposition("JackpotCards_LeftSymbolJPayline_AECompData");
            pAEComp_JackpotCards_LeftSymbolJ_AECompData = GetAeComposition("JackpotCards_LeftSymbolJ_AECompData");
            pAEComp_JackpotCards_RightSymbolHPayline_AECompData = GetAeComposition("JackpotCards_RightSymbolHPayline_AECompData");
            pAEComp_JackpotCards_RightSymbolH_AECompData = GetAeComposition("JackpotCards_RightSymbolH_AECompData");
            pAEComp_JackpotCards_RightSymbolIPayline_AECompData = GetAeComposition("JackpotCards_RightSymbolIPayline_AECompData");
            pAEComp_JackpotCards_RightSymbolI_AECompData = GetAeComposition("JackpotCards_RightSymbolI_AECompData");
            pAEComp_JackpotCards_RightSymbolJPayline_AECompData = GetAeComposition("JackpotCards_RightSymbolJPayline_AECompData");
            pAEComp_JackpotCards_RightSymbolJ_AECompData = GetAeComposition("JackpotCards_RightSymbolJ_AECompData");
            pAEComp_SuperRedPhoenixAELayout_ReelFrameFS_AECompData = GetAeComposition("SuperRedPhoenixAELayout_ReelFrameFS_AECompData");
            pAEComp_SuperRedPhoenixAELayout_Background_AECompData = GetAeComposition("SuperRedPhoenixAELayout_Background_AECompData");
            pAEComp_SuperRedPhoenixAELayout_ReelBackground_AECompData = GetAeComposition("SuperRedPhoenixAELayout_ReelBackground_AECompData");
            pAEComp_SuperRedPhoenixAELayout_ReelFrameBase_AECompData = GetAeComposition("SuperRedPhoenixAELayout_ReelFrameBase_AECompData");

            // The BonusSymbol composition is fetched here into its own field and again, by the
            // same name, into its enum slot of pAEComps_Symbols.
            pAEComp_SymbolAnimations_BonusSymbol_AECompData = GetAeComposition("SymbolAnimations_BonusSymbol_AECompData");

            // WildPaylineAnimation has its own enum slot in the first part of the array, separate
            // from the three A, B and C variants placed after BonusSymbol.
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.WildPaylineAnimation] = GetAeComposition("SymbolAnimations_WildPaylineAnimation_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.ASymbol] = GetAeComposition("SymbolAnimations_ASymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BSymbol] = GetAeComposition("SymbolAnimations_BSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.CSymbol] = GetAeComposition("SymbolAnimations_CSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.DSymbol] = GetAeComposition("SymbolAnimations_DSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.ESymbol] = GetAeComposition("SymbolAnimations_ESymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.FSymbol] = GetAeComposition("SymbolAnimations_FSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.GSymbol] = GetAeComposition("SymbolAnimations_GSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.HSymbol] = GetAeComposition("SymbolAnimations_HSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.ISymbol] = GetAeComposition("SymbolAnimations_ISymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.JSymbol] = GetAeComposition("SymbolAnimations_JSymbol_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol] = GetAeComposition("SymbolAnimations_BonusSymbol_AECompData");

            // The variants do not go in alphabetical order: C is at +5, A at +6 and B at +7. Code
            // that reads these slots must use the same offsets.
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 5] = GetAeComposition("SymbolAnimations_WildPaylineAnimationC_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 6] = GetAeComposition("SymbolAnimations_WildPaylineAnimationA_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 7] = GetAeComposition("SymbolAnimations_WildPaylineAnimationB_AECompData");

            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 1] = GetAeComposition("JackpotCards_RightSymbolHPayline_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 2] = GetAeComposition("JackpotCards_RightSymbolIPayline_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 3] = GetAeComposition("JackpotCards_RightSymbolJPayline_AECompData");
            pAEComps_Symbols[(int)SuperRedPhoenixReelSetSymbols.BonusSymbol + 4] = GetAeComposition("JackpotCards_LeftSymbolJPayline_AECompData");



            pAEComp_PickUmAnimations_PickUmBlue_AECompData = GetAeComposition("PickUmAnimations_PickUmBlue_AECompData");
            pAEComp_PickUmAnimations_PickUmGreen_AECompData = GetAeComposition("PickUmAnimations_PickUmGreen_AECompData");
            pAEComp_PickUmAnimations_PickUmPurple_AECompData = GetAeComposition("PickUmAnimations_PickUmPurple_AECompData");
            pAEComp_PickUmAnimations_PickUmStill_AECompData = GetAeComposition("PickUmAnimations_PickUmStill_AECompData");
            pAEComp_PickUmAnimations_PickUmYellow_AECompData = GetAeComposition("PickUmAnimations_PickUmYellow_AECompData");
            pAEComp_JackpotCards_LeftSymbolAnimation_AECompData = GetAeComposition("JackpotCards_LeftSymbolAnimation_AECompData");
            pAEComp_JackpotCards_RightSymbolAnimation_AECompData = GetAeComposition("JackpotCards_RightSymbolAnimation_AECompData");

            // This is the second fetch of the same name stored in
            // pAEComps_Symbols[WildPaylineAnimation]. Here it goes into its own field.
            pAEComp_SymbolAnimations_WildPaylineAnimation_AECompData = GetAeComposition("SymbolAnimations_WildPaylineAnimation_AECompData");
            pAEComp_SymbolAnimations_WildSymbol_AECompData = GetAeComposition("SymbolAnimations_WildSymbol_AECompData");

            pAEComp_CelebrationAnimations_CreditsWonCycle_AECompData = GetAeComposition("CelebrationAnimations_CreditsWonCycle_AECompData");
            pAEComp_CelebrationAnimations_CreditsWonExit_AECompData = GetAeComposition("CelebrationAnimations_CreditsWonExit_AECompData");
            pAEComp_CelebrationAnimations_CreditsWonEnter_AECompData = GetAeComposition("CelebrationAnimations_CreditsWonEnter_AECompData");
            pAEComp_CelebrationAnimations_Retrigger_AECompData = GetAeComposition("CelebrationAnimations_Retrigger_AECompData");

            //--------------------------------
            // SAMPLES
            //--------------------------------
            pSamples_BonusAnt[0] = GetPhantomSample("SND_RP_BG_Ant1_01");
            // The Ant1 to Ant3 clips fill indices 0 to 2 of the three-slot array.
            pSamples_BonusAnt[1] = GetPhantomSample("SND_RP_BG_Ant2_01");
            pSamples_BonusAnt[2] = GetPhantomSample("SND_RP_BG_Ant3_01");
            pSample_RP_CreditRackStop_01 = GetPhantomSample("SND_RP_CreditRackStop_01");
            pSample_RP_CreditRackSync_01 = GetPhantomSample("SND_RP_CreditRackSync_01");
            // This field uses the same lookup key as the line above it, SND_RP_CreditRackSync_01.
            pSample_TallyBangup = GetPhantomSample("SND_RP_CreditRackSync_01");
            pSample_RP_FGLoop_01 = GetPhantomSample("SND_RP_FGLoop_01");
            pSample_RP_FG_WaitLoop_02 = GetPhantomSample("SND_RP_FG_WaitLoop_02");
            pSample_RP_OutroTransition_01 = GetPhantomSample("SND_RP_OutroTransition_01");
            pSample_RP_Touch_01 = GetPhantomSample("SND_RP_Touch_01");
            pSample_RP_TransToChooseGame_01 = GetPhantomSample("SND_RP_TransToChooseGame_01");
            pSample_RP_TransToFreeGame_01 = GetPhantomSample("SND_RP_TransToFreeGame_01");
            pSample_SRP_BigWin_NoWingFlap = GetPhantomSample("SND_SRP_BigWin_NoWingFlap");
            pSample_SRP_PhoenixExpanding_NoHawk = GetPhantomSample("SND_SRP_PhoenixExpanding_NoHawk");
            pSample_SRP_PreCog_NoWingFlap = GetPhantomSample("SND_SRP_PreCog_NoWingFlap");
            pSample_SRP_WingFlapOnly = GetPhantomSample("SND_SRP_WingFlapOnly");
            pSample_Game_Intro = GetPhantomSample("SND_Game_Intro");
            pSample_SRP_WildStack_WithFakeHawk = GetPhantomSample("SND_SRP_WildStack_WithFakeHawk");
            // Indices 0 and 1 of the two-slot array are filled from the two RedEnvelope_Ant clips.
            pSamples_RedEnvAnt[0] = GetPhantomSample("SND_RedEnvelope_Ant_01");
            pSamples_RedEnvAnt[1] = GetPhantomSample("SND_RedEnvelope_Ant_02");
            pSample_RedEnvelope_ProgressiveSFX = GetPhantomSample("SND_RedEnvelope_ProgressiveSFX");
            pSample_Set3_Coins = GetPhantomSample("SND_Set3_Coins");
            pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems");
            pSample_AlarmBell = GetPhantomSample("SND_AlarmBell");
            pSample_HE_FGTrigger_01 = GetPhantomSample("SND_HE_FGTrigger_01");

            // The index here is one less than the clip number, so CR1 goes to slot 0 and CR9 to
            // slot 8, filling all nine slots.
            pSamples_BangUp[0] = GetPhantomSample("SND_ST1_BG_CR1");
            pSamples_BangUp[1] = GetPhantomSample("SND_ST1_BG_CR2");
            pSamples_BangUp[2] = GetPhantomSample("SND_ST1_BG_CR3");
            pSamples_BangUp[3] = GetPhantomSample("SND_ST1_BG_CR4");
            pSamples_BangUp[4] = GetPhantomSample("SND_ST1_BG_CR5");
            pSamples_BangUp[5] = GetPhantomSample("SND_ST1_BG_CR6");
            pSamples_BangUp[6] = GetPhantomSample("SND_ST1_BG_CR7");
            pSamples_BangUp[7] = GetPhantomSample("SND_ST1_BG_CR8");
            pSamples_BangUp[8] = GetPhantomSample("SND_ST1_BG_CR9");
            pSample_ST_BG_ReelStop1to4 = GetPhantomSample("SND_ST_BG_ReelStop1to4");
            pSample_ST_BG_ReelStop5 = GetPhantomSample("SND_ST_BG_ReelStop5");

            //--------------------------------
            // PARTICLES
            //--------------------------------
            pParticle_FireWorkHit = GetNewParticleSystem("FireWorkHit");
            pParticle_FireWorkSplash = GetNewParticleSystem("FireWorkSplash");
            pParticle_FollowFlame = GetNewParticleSystem("FollowFlame");
            pParticle_RedRain = GetNewParticleSystem("RedRain");
            pParticle_WildSymbolParticle = GetNewParticleSystem("WildSymbolParticle");
            // ActivateFullOffset(true) is called on only two systems, WildSymbolParticle and
            // WildSparksAnim.
            pParticle_WildSymbolParticle.ActivateFullOffset(true);
            pParticle_FlameTransfer = GetNewParticleSystem("FlameTransfer");
            pParticle_WildSparksAnim = GetNewParticleSystem("WildSparksAnim");
            // On WildSparksAnim this call comes before the cloning loop below, which copies the
            // pool from this system.
            pParticle_WildSparksAnim.ActivateFullOffset(true);

            // The value of loopTimes sets both the pool length and the clone count, so the two
            // always match. Example: with 20, indices 0 to 19 are filled.
            int loopTimes = 20;
            pSprites_WildAnimationParticles = new NewPhantomParticleSystem[loopTimes];
            for (int i = 0; i < loopTimes; i++)
            {
                // Each slot gets its own Clone() result rather than a shared reference to
                // pParticle_WildSparksAnim.
                pSprites_WildAnimationParticles[i] = pParticle_WildSparksAnim.Clone();
            }

            //--------------------------------
            // FONTS
            //--------------------------------
            pFont_FSFont = GetPhantomFont("Fonts1", "FSFont_");
            // Both fonts come from the "Fonts1" group and are told apart only by their prefix
            // string.
            pFont_RaJackpot = GetPhantomFont("Fonts1", "RaJackpot_");

            //--------------------------------
            // STATIC TEXT
            //--------------------------------
            pTexture_BaseBackGround = GetPhantomTextureFromJSON("Background");
            // Each base info text array has two entries, filled from the plain texture and the
            // "Two" texture.
            pTexturesInfoTextBaseLeft = new PhantomTexture[2];
            pTexturesInfoTextBaseLeft[0] = GetPhantomTextureFromJSON("BaseInfoTextLeft");
            pTexturesInfoTextBaseLeft[1] = GetPhantomTextureFromJSON("BaseInfoTextLeftTwo");
            pTexturesInfoTextBaseRight = new PhantomTexture[2];
            pTexturesInfoTextBaseRight[0] = GetPhantomTextureFromJSON("BaseInfoTextRight");
            pTexturesInfoTextBaseRight[1] = GetPhantomTextureFromJSON("BaseInfoTextRightTwo");
            pTextureInfoTextFSLeft = GetPhantomTextureFromJSON("FSInfoTextLeft");
            pTextureInfoTextFSRight = GetPhantomTextureFromJSON("FSInfoTextRight");

            //--------------------------------
            // Loaders
            //--------------------------------
            pCoords = GetCoordLoader("SuperRedPhoenixUnity");
            // The math loader is built from the SuperRedPhoenix96 text asset, with false as the
            // second argument.
            pMaths = GetMathLoader("SuperRedPhoenix96", false);
            // GetTextAsset returns an object whose .text string is handed to the PaylineConfigData
            // constructor for parsing.
            pPaylineData = new PaylineConfigData(GetTextAsset("SuperRedPhoenix_PaylineConfiguration").text);
            //--------------------------------
            // TILEMAPS
            //--------------------------------
            string[] symbolNameofSymb = new string[]{
                "SymbolObeliskA","SymbolObeliskA","SymbolObeliskB","SymbolObeliskC","SymbolObeliskD",
                "ASymbol",  "BSymbol","CSymbol","DSymbol","ESymbol",
                "FSymbol","GSymbol","HSymbol","ISymbol","JSymbol",
                "BonusSymbol",
                "WildSymbol","WildSymbol","WildSymbol", 
                "WildSymbol", "WildSymbol", "WildSymbol",
                "WildSymbol", "WildSymbol", "WildSymbol"
            };
            // The tile map's tile indices follow the order of this list: "2x" is 0, "1x" is 1,
            // "3x" is 2 and "5x" is 3.
            string[] multiplierNames = new string[]{"2x","1x","3x","5x"};

            // A name's position in symbolNameofSymb is its tile index. Indices 0 and 1 both name
            // SymbolObeliskA, "BonusSymbol" is at 15, and nine WildSymbol entries follow it at 16
            // to 24.
            PhantomTileMap clonePhantomTileMap = GetPhantomTileMap(symbolNameofSymb);
            pTileMapFSMultiplier = GetPhantomTileMap(multiplierNames);

            // The length comes from the name list, which has 25 entries, so 25 animations are
            // built with indices 0 to 24.
            pAnims_Symbols = new AnimatingTileMap[symbolNameofSymb.Length];
            for (int i = 0; i < pAnims_Symbols.Length; i++)
            {
                // The loop index i is passed three times, so animation i is built on tile i of the
                // same tile map, with the remaining arguments fixed.
                pAnims_Symbols[i] = new AnimatingTileMap(clonePhantomTileMap, clonePhantomTileMap, i, i, i,
                    16, false, 0, 0, 0);
            } // for

            // These three slots match the offsets BonusSymbol+5 to +7, where pAEComps_Symbols
            // stores the wild payline A, B and C variants. Those offsets therefore have no
            // tile-map animation.
            pAnims_Symbols[((int)SuperRedPhoenixReelSetSymbols.BonusSymbol) + 5] = null;
            pAnims_Symbols[((int)SuperRedPhoenixReelSetSymbols.BonusSymbol) + 7] = null;
            pAnims_Symbols[((int)SuperRedPhoenixReelSetSymbols.BonusSymbol) + 6] = null;

            // This must stay last: the method reads compositions, pFont_RaJackpot, pCoords,
            // particles and the progressive sample, all assigned above.
            SetupRedEnvelopeSprites();

        }

        /// <summary>
        /// Returns one of the twenty pooled WildSparksAnim clones. The index must be between 0 and
        /// 19, or the array access throws IndexOutOfRangeException.
        /// </summary>
        public NewPhantomParticleSystem GetWildPaylineAnimationParticle(int index)
        {
            return pSprites_WildAnimationParticles[index];
        }

        /// <summary>
        /// Returns leftDragon as created by SetupRedEnvelopeSprites.
        /// </summary>
        public PhantomSprite LeftEnvelopeSprite
        {
            get { return leftDragon; }
        }

        /// <summary>
        /// Returns rightDragon, which also carries the opening sound of the timeline.
        /// </summary>
        public PhantomSprite RightEnvelopeSprite
        {
            get { return rightDragon; }
        }

        /// <summary>
        /// Returns the timeline assembled at the end of SetupRedEnvelopeSprites, and the same
        /// instance on every read.
        /// </summary>
        public IQueuedAction RedEnvelopeBonusActions
        {
            get { return introAction; }
        }

        /// <summary>
        /// Returns the manager whose layer 0 holds the four envelope sprites.
        /// </summary>
        public SpriteManager RedEnvelopeSpriteManager
        {
            get { return spriteManager; }
        }

        /// <summary>
        /// Builds the sprites for the red envelope sequence and chains them into one timeline. The
        /// timeline runs in this order: the progressive sound, then the dragons fading in and
        /// animating, then a parallel group (the jackpot animation, particle effects and tally text
        /// fade-in), then a final wait. Particle clones replace chosen layers of a cloned jackpot
        /// composition, so the composition carries those effects as its own layers.
        /// </summary>
        private void SetupRedEnvelopeSprites()
        {
            // A single layer number is used both to create the layer and for every push into it
            // below.
            int bonusAnimationLayer = 0;

            // The layer must be pushed before the four PushNewSpriteToLayer calls further down,
            // which add sprites to it.
            spriteManager = new SpriteManager(0);
            spriteManager.PushLayer(bonusAnimationLayer);

            // Both dragons are created at point (0, 0) from the left and right jackpot card
            // animation compositions.
            leftDragon = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_JackpotCards_LeftSymbolAnimation_AECompData, new PhantomPoint(0, 0), 0);
            rightDragon = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_JackpotCards_RightSymbolAnimation_AECompData, new PhantomPoint(0, 0), 0);
            // The tally text is centred on coordinate entry 12, uses that entry's rect width as
            // its width, and starts with an empty string.
            tallyText = PhantomSpriteFactory.CreateFontSprite(pFont_RaJackpot, pCoords.GetMidPoint(12),
                    0, string.Empty, pCoords.GetRect(12).w);

            redTallyTextSetter = new TextStringSetter();


            // Fades both dragons in and starts their animations. Each animation is given the full
            // duration of its own tile map.
            SimultaneousAction startBonus = new SimultaneousAction();
            startBonus.AddAction(new FadeSpriteQueuedAction(leftDragon, 0, 1, 0), false);
            startBonus.AddAction(new FadeSpriteQueuedAction(rightDragon, 0, 1, 0), false);
            startBonus.AddAction(new StartAnimationAction(leftDragon, leftDragon.GetAnimatingTileMap().GetAnimationDuration()), true);
            startBonus.AddAction(new StartAnimationAction(rightDragon, rightDragon.GetAnimatingTileMap().GetAnimationDuration()), true);

            // The fade-out of both dragons is not queued directly. It is nested inside
            // fadingBigWinTextTogether so that it runs together with the tally text fade-out.
            SimultaneousAction finishBonus = new SimultaneousAction();
            finishBonus.AddAction(new FadeSpriteQueuedAction(leftDragon, 1, 0, 0), false);
            finishBonus.AddAction(new FadeSpriteQueuedAction(rightDragon, 1, 0, 0), false);

            // One variable is reused for each action built in the follow-flame loop before that
            // action is added.
            IQueuedAction sub;

            // Despite the variable's name, it is cloned from the JackpotAnimation composition. The
            // layer replacements below are made on the result of Clone() rather than on the field
            // itself.
            AnimatingAEComposition clonedBigWinAnim = pAEComp_CelebrationAnimations_JackpotAnimation_AECompData.Clone() as AnimatingAEComposition;

            // A RedRain clone replaces layer 8 of the composition.
            PhantomSprite centerParticleSprite_RedRain = PhantomSpriteFactory.CreateParticleSprite(pParticle_RedRain.Clone());
            clonedBigWinAnim.ReplaceLayerWithPhantomSprite(8, centerParticleSprite_RedRain);
            /// Start of the red spirit
            int[] spiritIndice = new int[] { 0, 1 };
            // One follow-flame sprite is made per entry of spiritIndice, which gives two sprites
            // placed in layers 0 and 1.
            PhantomSprite[] sprite_FollowFlames = new PhantomSprite[spiritIndice.Length]; // follow flames particle

            for (int i = 0; i < sprite_FollowFlames.Length; i++)
            {
                // Sprite i gets its own FollowFlame clone and replaces layer spiritIndice[i]. For
                // example, sprite 1 goes into layer 1.
                sprite_FollowFlames[i] = PhantomSpriteFactory.CreateParticleSprite(pParticle_FollowFlame.Clone());
                clonedBigWinAnim.ReplaceLayerWithPhantomSprite(spiritIndice[i], sprite_FollowFlames[i]);
            }

            // A FireWorkSplash clone replaces layer 10.
            PhantomSprite sprite_FireWorkSplash = PhantomSpriteFactory.CreateParticleSprite(pParticle_FireWorkSplash.Clone());
            clonedBigWinAnim.ReplaceLayerWithPhantomSprite(10, sprite_FireWorkSplash);
            /// End of the red spirit

            PhantomSprite sprite_FireWorkHit = PhantomSpriteFactory.CreateParticleSprite(pParticle_FireWorkHit.Clone());
            // A FireWorkHit clone replaces layer 12.
            clonedBigWinAnim.ReplaceLayerWithPhantomSprite(12, sprite_FireWorkHit);

            // The composition with its replaced layers becomes one animating sprite at point (0.5,
            // 0.5). Its duration is used below to time the ending.
            PhantomSprite anim = PhantomSpriteFactory.CreateAnimatingAECompSprite(clonedBigWinAnim, new PhantomPoint(0.5f, 0.5f), 0);

            // All four sprites are pushed to the same layer, in the order left dragon, right
            // dragon, jackpot animation, tally text.
            spriteManager.PushNewSpriteToLayer(leftDragon, bonusAnimationLayer);
            spriteManager.PushNewSpriteToLayer(rightDragon, bonusAnimationLayer);
            spriteManager.PushNewSpriteToLayer(anim, bonusAnimationLayer);
            spriteManager.PushNewSpriteToLayer(tallyText, bonusAnimationLayer);

            // Built with rightDragon, the progressive sample and 500. It is the first step of the
            // timeline, and its duration is what the next step waits for.
            PlaySoundViaSpriteAction soundOpenRedEnvelope = new PlaySoundViaSpriteAction(rightDragon, pSample_RedEnvelope_ProgressiveSFX, 500);
            //----

            SimultaneousAction fireworkSplash = new SimultaneousAction();

            // Each follow flame fades in and starts with 0. Both flames go into one simultaneous
            // group.
            for (int i = 0; i < sprite_FollowFlames.Length; i++)
            {
                sub = new FadeSpriteQueuedAction(sprite_FollowFlames[i], 0, 1, 0);
                fireworkSplash.AddAction(sub, false);

                sub = new StartAnimationAction(sprite_FollowFlames[i], 0);
                fireworkSplash.AddAction(sub, false);
            }

            // This delay comes before the firework hit, and it is also the wait length for that
            // step.
            float followFlameStartTime = 1000;
            // The splash is queued as two steps, so it fades in first and then starts its
            // animation.
            ConsecutiveAction mainFireworkSplash = new ConsecutiveAction();
            mainFireworkSplash.Enqueue(new FadeSpriteQueuedAction(sprite_FireWorkSplash, 0, 1, 0));
            mainFireworkSplash.Enqueue(new StartAnimationAction(sprite_FireWorkSplash, 0));

            // Reads the TallyTextSprite and RedTallyTextSetter properties, which return the fields
            // at the moment of the call. Both fields are assigned above, so the actions get the
            // real objects rather than null.
            SimultaneousAction fadingBigWinTallySimultaneousActions = new SimultaneousAction();
            fadingBigWinTallySimultaneousActions.AddAction(new FadeSpriteQueuedAction(TallyTextSprite, 0, 1, 500));
            fadingBigWinTallySimultaneousActions.AddAction(new SetTextQueuedAction(TallyTextSprite, RedTallyTextSetter), true);

            // Red rain fades in and then starts, and its start step is enqueued with 2000.
            ConsecutiveAction redRrainParticle = new ConsecutiveAction();
            redRrainParticle.Enqueue(new FadeSpriteQueuedAction(centerParticleSprite_RedRain, 0, 1, 0));
            redRrainParticle.Enqueue(new StartAnimationAction(centerParticleSprite_RedRain, 2000), 2000);

            // Queues the wait for followFlameStartTime, the hit fade-in, the hit start with 2000,
            // and then the tally fade-in group. The numbers enqueued before the tally group add up
            // to 1000 + 2000 = 3000.
            ConsecutiveAction fireworkHitAnimation = new ConsecutiveAction();
            fireworkHitAnimation.Enqueue(new WaitAction(followFlameStartTime), followFlameStartTime);
            fireworkHitAnimation.Enqueue(new FadeSpriteQueuedAction(sprite_FireWorkHit, 0, 1, 0));
            fireworkHitAnimation.Enqueue(new StartAnimationAction(sprite_FireWorkHit, 2000), 2000);
            fireworkHitAnimation.Enqueue(fadingBigWinTallySimultaneousActions, fadingBigWinTallySimultaneousActions.TimeInfo.Duration);

            // Combines the dragon fade-out with the tally fade-out, so they run together.
            SimultaneousAction fadingBigWinTextTogether = new SimultaneousAction();
            fadingBigWinTextTogether.AddAction(finishBonus);
            fadingBigWinTextTogether.AddAction(new FadeSpriteQueuedAction(TallyTextSprite, 1, 0, 0));

            // Waits for the animation's duration minus 1700 before the fade-outs. Example: with a
            // duration of 5000, the wait is 3300. This assumes the composition is longer than
            // 1700; otherwise the value passed to WaitAction is negative.
            ConsecutiveAction fadingBigWinTextTogetherAlign = new ConsecutiveAction();
            fadingBigWinTextTogetherAlign.Enqueue(new WaitAction(anim.GetAnimatingTileMap().GetAnimationDuration() - 1700), anim.GetAnimatingTileMap().GetAnimationDuration() - 1700);
            fadingBigWinTextTogetherAlign.Enqueue(fadingBigWinTextTogether, fadingBigWinTextTogether.TimeInfo.Duration);
            //----

            SimultaneousAction bonusRainbow = new SimultaneousAction();
            // Everything added to this group runs in parallel with the jackpot animation: follow
            // flames, splash, hit and tally, red rain, and the aligned fade-out.
            bonusRainbow.AddAction(new FadeSpriteQueuedAction(anim, 0f, 1f, 0));
            bonusRainbow.AddAction(new StartAnimationAction(anim, anim.GetAnimatingTileMap().GetAnimationDuration()), true);
            bonusRainbow.AddAction(fireworkSplash);
            bonusRainbow.AddAction(mainFireworkSplash);
            bonusRainbow.AddAction(fireworkHitAnimation);
            bonusRainbow.AddAction(redRrainParticle);
            bonusRainbow.AddAction(fadingBigWinTextTogetherAlign);

            // Four steps in order: the sound, the dragon start, the parallel group, then a wait of
            // 1000. Each is enqueued with its own duration.
            ConsecutiveAction entireActionsNeededToActionTheBonusGame = new ConsecutiveAction();
            entireActionsNeededToActionTheBonusGame.Enqueue(soundOpenRedEnvelope, soundOpenRedEnvelope.TimeInfo.Duration);
            entireActionsNeededToActionTheBonusGame.Enqueue(startBonus, startBonus.TimeInfo.Duration);
            entireActionsNeededToActionTheBonusGame.Enqueue(bonusRainbow, bonusRainbow.TimeInfo.Duration);
            entireActionsNeededToActionTheBonusGame.Enqueue(new WaitAction(1000), 1000);
            // The finished chain is stored so that RedEnvelopeBonusActions can return it.
            introAction = entireActionsNeededToActionTheBonusGame;
        }

        /// <summary>
        /// Returns tallyText. SetupRedEnvelopeSprites itself reads this property after assigning
        /// the field.
        /// </summary>
        public PhantomSprite TallyTextSprite
        {
            get { return tallyText; }
        }

        /// <summary>
        /// Returns the setter shared with the timeline's SetTextQueuedAction.
        /// </summary>
        public TextStringSetter RedTallyTextSetter
        {
            get { return redTallyTextSetter; }
        }
    }
}
