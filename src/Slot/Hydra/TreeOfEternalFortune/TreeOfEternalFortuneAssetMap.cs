/*
 * Registers and then retrieves the textures, fonts, tile maps, After Effects compositions,
 * particle systems, sound samples and data loaders for the Tree of Eternal Fortune slot, all from
 * one asset config named "TreeOfEternalFortune.unity3d". InitAssetConfigs lists each file to load
 * under a key. InitializeAssets later fetches each loaded asset by that same key into the public
 * fields, so a name changed in one method must be changed in the other. The three sprite getters
 * at the end build sprites from fields that InitializeAssets fills (the screen coordinate loader,
 * the reel overlay textures and the reel background and cover compositions), so they need it to
 * have run first. Sound keys are built from shared prefix constants, and numbered groups are built
 * in loops whose bounds must match the array sizes used when fetching them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
    /// <summary>
    /// Callers read loaded assets from the public fields below. Fields declared with a new instance
    /// hold that default object only until InitializeAssets replaces it with the loaded asset.
    /// </summary>
    public class TreeOfEternalFortuneAssetMap : AssetMap
    {
        //
        // - Constant Variables -------------------------------------------------------------
        //
        private string[] _ReelLetters = new string[] { "C", "B", "A" };
        /// <summary>
        /// Prefix for the reel spin sounds, for example "SND_Set1_NorvaTix_01".
        /// </summary>
        private const string _SetOne = "Set1";
        /// <summary>
        /// Used only for the three reel stop sounds, which give keys SND_Set2_ReelStop_1 to
        /// SND_Set2_ReelStop_3 with no zero padding, unlike the padded Set1 spin sounds.
        /// </summary>
        private const string _SetTwo = "Set2";
        
        /// <summary>
        /// Used only for the outro transition sound, which is stored and fetched as
        /// "SND_RE_OutroTransition_01".
        /// </summary>
        private const string _RE = "RE_";
        private const string _QH_FG = "QH_FG_";

        private const string _sBig = "Big";
        private const string _sBonus = "Bonus";
        private const string _sBerry = "Berry";

        /// <summary>
        /// Prepended to every audio load key, both when it is registered and when GetPhantomSample
        /// fetches it. For example, "BerrySelected" is stored and looked up as "SND_BerrySelected".
        /// </summary>
        private const string _SND = "SND_";
        /// <summary>
        /// InitializeAssets appends this suffix to composition names that InitAssetConfigs
        /// registers with the literal "_Comp1_AECompData". The two spellings must stay identical:
        /// "BigWinAnim" plus this suffix gives "BigWinAnim_Comp1_AECompData", the registered key.
        /// </summary>
        private const string _AEComps = "_Comp1_AECompData";
        
        //
        //	-- Loader Variables ---------------------------------------------------------------
        //
        public CoordLoader cl_pCoords;
        public CoordLoader cl_pHelpCoords;
        /// <summary>
        /// Filled from the text asset "TreeOfEternalFortune96", the second of the two loader files
        /// registered in InitAssetConfigs.
        /// </summary>
        public MathLoader ml_pMath;

        //
        // - AssetMap Loaded Variables ------------------------------------------------------
        //
        public PhantomTexture[][] pTextures_ReelOverlays = new PhantomTexture[3][];
        public PhantomTexture pTexture_ReelPlateBG;
        /// <summary>
        /// Two entries: index 0 is the blue berry shadow and index 1 is the gold one.
        /// </summary>
        public PhantomTexture[] pTextures_BerryShadow;
        /// <summary>
        /// Index 0 is the gold berry and index 1 is the blue one. This is the reverse of
        /// pTextures_BerryShadow, so one colour index cannot address both arrays without swapping.
        /// </summary>
        public PhantomTexture[] pTextures_BerryWin;

        public PhantomTexture pTexture_LeavesBanner;
        /// <summary>
        /// Fetched with the key "FeatureAwarded", the same key used for pTexture_FeatureAwarded
        /// below.
        /// </summary>
        public PhantomTexture pTexture_TreeShakeTitle;
        public PhantomTexture pTexture_MoonlightTitle;
        public PhantomTexture pTexture_Awarded;
        public PhantomTexture pTexture_Arrow;

        public PhantomTexture pTexture_AwardTwoXFive;
        public PhantomTexture pTexture_AwardWild;
        public PhantomTexture pTexture_BigBlueBerry;
        public PhantomTexture pTexture_BigFour;
        public PhantomTexture pTexture_BigGoldBerry;
        public PhantomTexture pTexture_BigOne;
        public PhantomTexture pTexture_BigWhite;
        public PhantomTexture pTexture_BlueBerry;
        public PhantomTexture pTexture_BonusWinTally;
        public PhantomTexture pTexture_FeatureAwarded;
        public PhantomTexture pTexture_GoldBerry;
        public PhantomTexture pTexture_GreenArrow;
        public PhantomTexture pTexture_AwardedSmall;
        /// <summary>
        /// Fetched from the key "SymbolDimmer", which differs from the field name.
        /// </summary>
        public PhantomTexture pTexture_SymbolOverlay;
        /// <summary>
        /// Fetched from the key "TreeRect".
        /// </summary>
        public PhantomTexture pTexture_ShakeTheTree;
        public PhantomTexture pTexture_BonusWinTallyBG;

        public PhantomFont pFont_BerryDrop;
        public PhantomFont pFont_BerryPyramid;
        public PhantomFont pFont_BigBerryDrop;
        public PhantomFont pFont_BlueBerryWinTally;
        public PhantomFont pFont_BonusWin;
        public PhantomFont pFont_GoldBerryWinTally;

        /// <summary>
        /// Built from thirteen symbol names in the order K, J, Wild, A to I, Bonus, which occupy
        /// positions 0 to 12.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbol;
        /// <summary>
        /// Thirteen entries, one per tile map position. Entry 2 is built with position 2
        /// (SymbolWild) and entry 12 with position 12 (SymbolBonus).
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_Main;

        public PhantomSample[] pSamples_TreeSwishs;
        public PhantomSample[] pSamples_SmartSounds;
        /// <summary>
        /// Three Set2 reel stop sounds. Index i holds file number i + 1.
        /// </summary>
        public PhantomSample[] pSamples_ReelStops;
        /// <summary>
        /// Four Set1 sounds, SND_Set1_NorvaTix_01 to _04. Index i holds file i + 1.
        /// </summary>
        public PhantomSample[] pSamples_NorvaTixs;
        public PhantomSample[] pSamples_FeatureIntroExplosions;
        public PhantomSample[] pSamples_FeatureInstructions;
        /// <summary>
        /// Five sounds loaded from SND_BonusHit01 to SND_BonusHit05, so index i holds file number i
        /// + 1, while most other sound arrays here count their files from 0.
        /// </summary>
        public PhantomSample[] pSamples_BonusHits;
        public PhantomSample[] pSamples_BonusBerryPopulate;
        public PhantomSample[] pSamples_BigWins;
        public PhantomSample[] pSamples_BerryPluck;
        public PhantomSample[] pSamples_BerryPickPrompt;
        /// <summary>
        /// Index 0 is the gold berry change sound and index 1 is the silver one.
        /// </summary>
        public PhantomSample[] pSamples_BerryChanges;

        public PhantomSample pSample_WildReelTransformation;
        public PhantomSample pSample_ProgressiveAwarded;
        public PhantomSample pSample_NonPickedBerryReveal;
        public PhantomSample pSample_FeatureOutro;
        public PhantomSample pSample_FeatureMusic;
        public PhantomSample pSample_FeatureBerryFall;
        public PhantomSample pSample_CollectAll;
        public PhantomSample pSample_BonusTerminator;
        public PhantomSample pSample_BonusRollup;
        /// <summary>
        /// Fetched with the key "SND_BonusOutro", which differs from the field name.
        /// </summary>
        public PhantomSample pSample_BonusMusicOutro;
        public PhantomSample pSample_BonusMusic;
        public PhantomSample pSample_BigBerryWildExplosion;
        public PhantomSample pSample_BigBerryPluckExplosion;
        public PhantomSample pSample_BigBerryMultiplierExplosion;
        public PhantomSample pSample_BigBerryLanding;
        public PhantomSample pSample_BigBerryCreditExplosion;
        public PhantomSample pSample_BerrySelected;
        public PhantomSample pSample_BerryPopsOffReels;
        public PhantomSample pSample_BerryAddedToTree;
        public PhantomSample pSample_BaseTerminator;
        /// <summary>
        /// Holds the "BaseRollup2" sound, while pSample_BaseRollup1 holds "BaseRollup1". Check the
        /// key before swapping these two.
        /// </summary>
        public PhantomSample pSample_BaseRollup;
        public PhantomSample pSample_BaseRollup1;
        public PhantomSample pSample_ArrowBlink;
        public PhantomSample pSample_ArrowAwarded;
        public PhantomSample pSample_OutroTransition;

        //
        // - AssetMap Animating AECompositions ----------------------------------------------
        //
        public AnimatingAEComposition[][][] ae_MechOverlays = new AnimatingAEComposition[3][][];
        /// <summary>
        /// The payline registration loop in InitAssetConfigs hardcodes 27 rather than reading this
        /// length. Changing one count without the other leaves lookups for unregistered names, or
        /// registered files that are never fetched.
        /// </summary>
        public AnimatingAEComposition[] aes_Paylines = new AnimatingAEComposition[27];
        /// <summary>
        /// Five slots, matching the five help page compositions HelpPage01 to HelpPage05 registered
        /// in InitAssetConfigs.
        /// </summary>
        public AnimatingAEComposition[] aes_HelpPages = new AnimatingAEComposition[5];
        public AnimatingAEComposition ae_SymbolBerryAnim = new AnimatingAEComposition();
        public AnimatingAEComposition ae_PyrmidProgressionAnim = new AnimatingAEComposition();
        public AnimatingAEComposition ae_MoonlightAwarded = new AnimatingAEComposition();
        public AnimatingAEComposition ae_GoldBerryWin = new AnimatingAEComposition();
        public AnimatingAEComposition ae_FeatureAwarded = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BlueBerryWin = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BigWinAnim = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BerryPyramidGold = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BeryPyramidBlue = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BeryPickFeature = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BigBerryDrop = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BerryAmbient = new AnimatingAEComposition();
        public AnimatingAEComposition ae_SmallBerryDrop = new AnimatingAEComposition();
        public AnimatingAEComposition ae_ProgressiveAwarded = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BerryLandBlueEFX = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BerryLandGoldEFX = new AnimatingAEComposition();
        /// <summary>
        /// GetReelBackground wraps this composition in a sprite.
        /// </summary>
        public AnimatingAEComposition ae_Reel_Background = new AnimatingAEComposition();
        public AnimatingAEComposition ae_ReelCover = new AnimatingAEComposition();
        /// <summary>
        /// InitializeAssets sets this composition to loop.
        /// </summary>
        public AnimatingAEComposition ae_Anticipation = new AnimatingAEComposition();

        //
        // - Particle Systems ---------------------------------------------------------------
        //
        public NewPhantomParticleSystem[] pParticles_ProgressiveParticles = new NewPhantomParticleSystem[2];
        public NewPhantomParticleSystem pParticle_Sparkles = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem pPaticle_StarBurst = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem pParticle_BonusHit = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem pParticle_Flare = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem pParticle_BigWin = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem pParticle_TreeShakeEndingParticleEFX = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem pParticle_LargeBerryBurstEFX = new NewPhantomParticleSystem();

        //
        // - Phantom Sprites ---------------------------------------------------------------
        //
        private PhantomSprite[][] pSprites_Overlays = new PhantomSprite[3][];
        /// <summary>
        /// Replaced by a newly created sprite on each GetReelBackground call.
        /// </summary>
        public PhantomSprite pSprite_ReelBackground = new PhantomSprite();
        public PhantomSprite pSprite_ReelCover = new PhantomSprite();
      

        /// <summary>
        /// Sprite factory used by all three getters to wrap textures and compositions at coordinate
        /// rects.
        /// </summary>
        private TreeOfEternalFortuneUtils _TEF_Utils = new TreeOfEternalFortuneUtils();
        //
        //	-- Private Variables -----------------------------------------------------
        //
        MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);

        //
        //	-- Constructors ----------------------------------------------------------
        //

        public TreeOfEternalFortuneAssetMap(Atlas atlas) : base(atlas)
        {
        }

        //
        //	-- Protected Methods -----------------------------------------------------
        //

        protected override void InitAssetConfigs()
        {
            // The base configs are set up first. This method then builds a single config for this
            // game's bundle, fills it, and appends it to assetConfigs as its final step.
            base.InitAssetConfigs();
            // Every file below goes into this one config. Nothing reaches assetConfigs until the
            // final Add, so if a step in between throws, the list is left without this config.
            AssetConfig assetConfig = new AssetConfig("TreeOfEternalFortune.unity3d");

            //-- JSON --
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);

            //-- Loaders --
            assetConfig.AddFileToLoad(new AssetData("TreeOfEternalFortuneScreenCoords", AssetType.Text));
            // Both loader files are text assets. Their keys are the exact names later passed to
            // GetCoordLoader and GetMathLoader.
            assetConfig.AddFileToLoad(new AssetData("TreeOfEternalFortune96", AssetType.Text));

            //-- AECompositions: AssetBundle --
            //Winner Animation Comps
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolBerryAnim" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("TwoXFive_BigBerryDrop" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("PyrmidProgressionAnim" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("MoonlightAwarded" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("GoldBerryWin" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAwarded" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BlueBerryWin" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWinAnim" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BerryPyramidGold" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BerryPyramidBlue" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BerryPickFeature" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("AmbientBGBerryDrop" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SmallBerryDrop" + "_Comp1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // This composition uses a doubled name instead of the _Comp1 suffix, giving
            // "ProgressiveAwarded_ProgressiveAwarded_AECompData". InitializeAssets rebuilds that
            // same string.
            assetConfig.AddFileToLoad(new WrappedAssetData("ProgressiveAwarded" + "_ProgressiveAwarded_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            //Help Page Comps
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPage" + "01" + "_HelpPage" + "01" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPage" + "02" + "_HelpPage" + "02" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPage" + "03" + "_HelpPage" + "03" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPage" + "04" + "_HelpPage" + "04" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("HelpPage" + "05" + "_HelpPage" + "05" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // These two names join directly to "AECompData" with no underscore, for example
            // "BerryLandBlueEFXAECompData". The lookups in InitializeAssets use the same
            // concatenation.
            assetConfig.AddFileToLoad(new WrappedAssetData("BerryLandBlueEFX" + "AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("BerryLandGoldEFX" + "AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            assetConfig.AddFileToLoad(new WrappedAssetData("Reel_Background" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("Reel_Cover" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Registered as "BigBerryDrop_BigBerryDrop_AECompData". InitializeAssets builds the
            // identical key from three pieces, so any rename must change both.
            assetConfig.AddFileToLoad(new WrappedAssetData("BigBerryDrop_BigBerryDrop" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Registered as "Reel_Anticipation_AECompData". InitializeAssets assembles it as
            // "Reel" + "_Anticipation" + "_AECompData", which gives the same string.
            assetConfig.AddFileToLoad(new WrappedAssetData("Reel_Anticipation" + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Registers the 27 payline compositions Pay_Line01 to Pay_Line27, zero-padding the
            // line numbers below 10.
            for (int i = 0; i < 27; i++)
            {
                // The padding test is on i, not on the line number i + 1. For example, i = 8 gives
                // "Pay_Line09", and i = 9 falls to the other branch and gives "Pay_Line10".
                if (i < 9)
                {
                    assetConfig.AddFileToLoad(new WrappedAssetData("Pay_Line0" + (i + 1).ToString() + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
                }
                else
                {
                    assetConfig.AddFileToLoad(new WrappedAssetData("Pay_Line" + (i + 1).ToString() + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
                }
            }

            // The loader registers the mechanical reel stop compositions using the name prefix
            // "Reel" and suffix "_Reelstop". GetMechOverlays in InitializeAssets passes the same
            // two strings, so they must stay in step.
            pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(assetConfig, viewWidth, viewHeight, "Reel", "_Reelstop");

            //-- Particles: AssetBundle --
            assetConfig.AddFileToLoad(new WrappedAssetData("Sparkles", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("StarBurst", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("Flare", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("BonusHit", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("BottomSparkle", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("TopSparkle", typeof(NewPhantomParticleSystem)));
            // The fields for the last three effects have different names, but InitializeAssets
            // fetches them with these exact strings: "BigWinParticle", "TreeShakeEndingParticle"
            // and "LargeBerryBurst".
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWinParticle", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("TreeShakeEndingParticle", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("LargeBerryBurst", typeof(NewPhantomParticleSystem)));

            //-- Audio --
            //Set 1
            for (int i = 0; i < 2; i++)
            {
                // Each audio entry gets the SND_-prefixed key followed by the bare name.
                // SmartSound counts from 1 (SmartSound1, SmartSound2) while BonusBerryPopulate
                // counts from 0, and the lookup loop in InitializeAssets repeats both offsets.
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, ("SmartSound" + (i + 1))), string.Format("{0}{1}", "SmartSound", (i + 1)), AssetType.Audio));
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BonusBerryPopulate" + i), string.Format("{0}{1}", "BonusBerryPopulate", i), AssetType.Audio));
            }
            for (int i = 0; i < 3; i++)
            {
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerryPluck" + i), string.Format("{0}{1}", "BerryPluck", i), AssetType.Audio));
                // Set2 reel stops are not zero-padded. They produce SND_Set2_ReelStop_1 to
                // SND_Set2_ReelStop_3.
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, _SetTwo + "_ReelStop_" + (i + 1)), string.Format("{0}{1}", _SetTwo + "_ReelStop_", (i + 1)), AssetType.Audio));
            }
            for (int i = 0; i < 5; i++)
            {
                // These groups count from 0, for example SND_TreeSwish0 to SND_TreeSwish4.
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "TreeSwish" + i), string.Format("{0}{1}", "TreeSwish", i), AssetType.Audio));
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "FeatureIntroExplosion" + i), string.Format("{0}{1}", "FeatureIntroExplosion", i), AssetType.Audio));
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "FeatureInstructions" + i), string.Format("{0}{1}", "FeatureInstructions", i), AssetType.Audio));
                // BonusHit adds a literal "0" and counts from 1, giving SND_BonusHit01 to
                // SND_BonusHit05. As with the spin sounds, the literal pad yields correct names
                // only up to 9.
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BonusHit0" + (i + 1)), string.Format("{0}{1}", "BonusHit0", (i + 1)), AssetType.Audio));
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BigWin" + i), string.Format("{0}{1}", "BigWin", i), AssetType.Audio));
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerryPickPrompt" + i), string.Format("{0}{1}", "BerryPickPrompt", i), AssetType.Audio));
            }
            for (int i = 0; i < 4; i++)
            {
                // Reel spins are "Set1_NorvaTix_01" to "_04", padded by a literal "0", so this
                // only works for counts up to 9.
                assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, _SetOne + "_NorvaTix_0" + (i + 1)), string.Format("{0}{1}", _SetOne + "_NorvaTix_0", (i + 1)), AssetType.Audio));
            }
            // Silver is registered before gold here. Array position is decided only in
            // InitializeAssets, where gold takes index 0.
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerryChangeSilver"), "BerryChangeSilver", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerryChangeGold"), "BerryChangeGold", AssetType.Audio));

            //Set 2
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, _RE + "OutroTransition_01"), _RE + "OutroTransition_01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "ProgressiveAwarded"), "ProgressiveAwarded", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "NonPickedBerryReveal"), "NonPickedBerryReveal", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "FeatureOutro"), "FeatureOutro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "FeatureMusic"), "FeatureMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "FeatureBerryFall"), "FeatureBerryFall", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "CollectAll"), "CollectAll", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BonusTerminator"), "BonusTerminator", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BonusRollup"), "BonusRollup", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BonusOutro"), "BonusOutro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BonusMusic"), "BonusMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BigBerryWildExplosion"), "bigBerryWildExplosion", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BigBerryPluckExplosion"), "BigBerryPluckExplosion", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BigBerryMultiplierExplosion"), "BigBerryMultiplierExplosion", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BigBerryLanding"), "BigBerryLanding", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BigBerryCreditExplosion"), "BigBerryCreditExplosion", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerrySelected"), "BerrySelected", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerryPopsOffReels"), "BerryPopsOffReels", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BerryAddedToTree"), "BerryAddedToTree", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BaseTerminator"), "BaseTerminator", AssetType.Audio));
            // Both rollup variants are registered. InitializeAssets puts BaseRollup2 into
            // pSample_BaseRollup and BaseRollup1 into pSample_BaseRollup1.
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BaseRollup2"), "BaseRollup2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "BaseRollup1"), "BaseRollup1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "ArrowBlink"), "ArrowBlink", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData(string.Format("{0}{1}", _SND, "ArrowAwarded"), "ArrowAwarded", AssetType.Audio));

            // The filled config joins the list only here, after every file above has been added to
            // it.
            assetConfigs.Add(assetConfig);
        }
            
        /// <summary>
        /// Fetches each asset registered in InitAssetConfigs by its key and stores it in the
        /// matching field. The order inside matters in places: the static tile map must exist
        /// before the animated tile maps that reference it, and each texture array is allocated
        /// before its slots are filled.
        /// </summary>
        protected override void InitializeAssets()
        {
            // The base class assets are initialised before this game's assets are fetched.
            base.InitializeAssets();

            //
            // - Loaders ------------------------------------------------------------------------
            //
            cl_pCoords = GetCoordLoader("TreeOfEternalFortuneScreenCoords");
            // The key must match the text asset "TreeOfEternalFortune96" registered in
            // InitAssetConfigs.
            ml_pMath = GetMathLoader("TreeOfEternalFortune96", false, false);

            //
            // - Simple Reel Overlays -----------------------------------------------------------
            //           
            ae_MechOverlays = pMechanicalLoader.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");

            //
            // - Fonts -------------------------------------------------------------------------
            //
            pFont_BerryDrop = GetPhantomFont("Fonts1", "BerryDropFont_");
            // All six fonts come from "Fonts1", each under a prefix ending in "_". The key
            // "BerryPyrmidFont_" must keep the spelling the data uses.
            pFont_BerryPyramid = GetPhantomFont("Fonts1", "BerryPyrmidFont_");
            pFont_BigBerryDrop = GetPhantomFont("Fonts1", "BigBerryDropFont_");
            pFont_BlueBerryWinTally = GetPhantomFont("Fonts1", "BlueBerryWinTally_");
            pFont_BonusWin = GetPhantomFont("Fonts1", "BonusWin_");
            pFont_GoldBerryWinTally = GetPhantomFont("Fonts1", "GoldBerryWinTally_");

            //
            // - Animating Comps ---------------------------------------------------------------
            //
            ae_BerryPyramidGold = GetAeComposition("BerryPyramidGold" + _AEComps);
            // The field names ae_BeryPickFeature and ae_BeryPyramidBlue are spelled as shown. The
            // keys use the full "Berry" spelling registered in InitAssetConfigs.
            ae_BeryPickFeature = GetAeComposition("BerryPickFeature" + _AEComps);
            ae_BeryPyramidBlue = GetAeComposition("BerryPyramidBlue" + _AEComps);
            ae_BigWinAnim = GetAeComposition("BigWinAnim" + _AEComps);
            ae_BlueBerryWin = GetAeComposition("BlueBerryWin" + _AEComps);
            ae_FeatureAwarded = GetAeComposition("FeatureAwarded" + _AEComps);
            ae_GoldBerryWin = GetAeComposition("GoldBerryWin" + _AEComps);
            ae_MoonlightAwarded = GetAeComposition("MoonlightAwarded" + _AEComps);
            ae_PyrmidProgressionAnim = GetAeComposition("PyrmidProgressionAnim" + _AEComps);
            ae_SymbolBerryAnim = GetAeComposition("SymbolBerryAnim" + _AEComps);
            ae_BerryAmbient = GetAeComposition("AmbientBGBerryDrop" + _AEComps);
            ae_SmallBerryDrop = GetAeComposition("SmallBerryDrop" + _AEComps);
            // Rebuilds "BigBerryDrop_BigBerryDrop_AECompData" from three pieces, matching the
            // registration.
            ae_BigBerryDrop = GetAeComposition("BigBerryDrop" + "_BigBerryDrop" + "_AECompData");
            ae_ProgressiveAwarded = GetAeComposition("ProgressiveAwarded" + "_ProgressiveAwarded" + "_AECompData");

            ae_BerryLandBlueEFX = GetAeComposition("BerryLandBlueEFX" + "AECompData");
            ae_BerryLandGoldEFX = GetAeComposition("BerryLandGoldEFX" + "AECompData");
            // Only the two berry landing effects and the anticipation composition are switched to
            // looping here. Every other composition keeps whatever loop state GetAeComposition
            // gives it.
            ae_BerryLandBlueEFX.SetLoopFlag(true);
            ae_BerryLandGoldEFX.SetLoopFlag(true);
            ae_Reel_Background = GetAeComposition("Reel_Background" + "_AECompData");
            ae_ReelCover = GetAeComposition("Reel_Cover" + "_AECompData");
            ae_Anticipation = GetAeComposition("Reel" + "_Anticipation" + "_AECompData");
            ae_Anticipation.SetLoopFlag(true);
            

            //-- Paylines and Help Pages --        
            for (int i = 0; i < aes_Paylines.Length; i++)
            {
                // Mirrors the registration loop. For example, i = 0 fetches "Pay_Line01" and i =
                // 26 fetches "Pay_Line27", so each slot holds line i + 1.
                if (i < 9)
                {
                    aes_Paylines[i] = GetAeComposition("Pay_Line0" + (i + 1).ToString() + "_AECompData");
                }
                else
                {
                    aes_Paylines[i] = GetAeComposition("Pay_Line" + (i + 1).ToString() + "_AECompData");
                }
            }

            for (int i = 0; i < aes_HelpPages.Length; i++)
            {
                // With five pages every index is below 9, so each name takes the padded form. For
                // example, i = 0 gives "HelpPage01_HelpPage01_AECompData", which matches the
                // registered key.
                if (i < 9)
                {
                    aes_HelpPages[i] = GetAeComposition("HelpPage" + "0" + (i + 1) + "_" + "HelpPage" + "0" + (i + 1) + "_AECompData");
                }
                else
                {
                    aes_HelpPages[i] = GetAeComposition("HelpPage" + (i + 1)  + "_" + "HelpPage" + (i + 1) + "_AECompData");
                }
            }

            //
            // - Textures -----------------------------------------------------------------------
            //
            pTexture_ReelPlateBG = GetPhantomTextureFromJSON("BGBackground");
            // Index 0 blue, index 1 gold. pTextures_BerryWin below uses the reverse order.
            pTextures_BerryShadow = new PhantomTexture[2];
            pTextures_BerryShadow[0] = GetPhantomTextureFromJSON("BerryShadowBlue");
            pTextures_BerryShadow[1] = GetPhantomTextureFromJSON("BerryShadowGold");

            pTextures_BerryWin = new PhantomTexture[2];
            pTextures_BerryWin[0] = GetPhantomTextureFromJSON("BigGoldBerry");
            // The same "BigBlueBerry" and "BigGoldBerry" keys are fetched again below into
            // pTexture_BigBlueBerry and pTexture_BigGoldBerry.
            pTextures_BerryWin[1] = GetPhantomTextureFromJSON("BigBlueBerry");

            // One pass per reel. _ReelLetters runs C, B, A, so reel 0 uses the "C" textures (for
            // example ReelOverlayBottomC) and reel 2 uses the "A" ones.
            for (int i = 0; i < pTextures_ReelOverlays.Length; i++)
            {
                // Slots are ordered Bottom, Right, Top, Left. GetReelOverlay places them in this
                // order on consecutive coordinate rects.
                pTextures_ReelOverlays[i] = new PhantomTexture[4];
                pTextures_ReelOverlays[i][0] = GetPhantomTextureFromJSON("ReelOverlayBottom" + _ReelLetters[i]);
                pTextures_ReelOverlays[i][1] = GetPhantomTextureFromJSON("ReelOverlayRight" + _ReelLetters[i]);
                pTextures_ReelOverlays[i][2] = GetPhantomTextureFromJSON("ReelOverlayTop" + _ReelLetters[i]);
                pTextures_ReelOverlays[i][3] = GetPhantomTextureFromJSON("ReelOverlayLeft" + _ReelLetters[i]);
            }

            pTexture_LeavesBanner = GetPhantomTextureFromJSON("BannerOne");
            // Uses the same "FeatureAwarded" key as pTexture_FeatureAwarded below.
            pTexture_TreeShakeTitle = GetPhantomTextureFromJSON("FeatureAwarded");
            pTexture_MoonlightTitle = GetPhantomTextureFromJSON("Moonlight");
            pTexture_Arrow = GetPhantomTextureFromJSON("Arrow");
            pTexture_AwardTwoXFive = GetPhantomTextureFromJSON("AwardTwoXFive");
            pTexture_AwardWild = GetPhantomTextureFromJSON("AwardWild");
            pTexture_BigBlueBerry = GetPhantomTextureFromJSON("BigBlueBerry");
            pTexture_BigFour = GetPhantomTextureFromJSON("BigFour");
            pTexture_BigGoldBerry = GetPhantomTextureFromJSON("BigGoldBerry");
            pTexture_BigOne = GetPhantomTextureFromJSON("BigOne");
            pTexture_BigWhite = GetPhantomTextureFromJSON("BigWhite");
            pTexture_BlueBerry = GetPhantomTextureFromJSON("BlueBerry");
            pTexture_BonusWinTally = GetPhantomTextureFromJSON("BonusWinTally");
            pTexture_BonusWinTallyBG = GetPhantomTextureFromJSON("BonusWinTallyBG");
            pTexture_FeatureAwarded = GetPhantomTextureFromJSON("FeatureAwarded");
            pTexture_GoldBerry = GetPhantomTextureFromJSON("GoldBerry");
            pTexture_GreenArrow = GetPhantomTextureFromJSON("GreenArrow");
            pTexture_SymbolOverlay = GetPhantomTextureFromJSON("SymbolDimmer");
            pTexture_ShakeTheTree = GetPhantomTextureFromJSON("TreeRect");

            //
            // - Tilemaps -----------------------------------------------------------------------
            //
            pTileMap_MainStaticSymbol = GetPhantomTileMap(
                "SymbolK",
                "SymbolJ",
                "SymbolWild",
                "SymbolA",
                "SymbolB",
                "SymbolC",
                "SymbolD",
                "SymbolE",
                "SymbolF",
                "SymbolG",
                "SymbolH",
                "SymbolI",
                "SymbolBonus"
            );

            //
            // - Animating Tilemaps -------------------------------------------------------------
            //
            pAnimTileMap_Main = new AnimatingTileMap[13];
            // The third argument runs from 0 to 12 across these thirteen lines, matching the
            // positions of the thirteen names passed to GetPhantomTileMap. All other arguments are
            // identical, so entry i animates the symbol at tile map position i.
            pAnimTileMap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 0, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 1, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 2, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 3, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 4, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 5, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 6, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 7, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 8, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 9, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 10, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 11, 0, 0, 16f, false, 0f, 0, 0);
            // Position 12 is the last name in the tile map list, "SymbolBonus".
            pAnimTileMap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 12, 0, 0, 16f, false, 0f, 0, 0);

            //
            // - Particle Systems ---------------------------------------------------------------
            //
            pParticle_Sparkles = CreateParticle("Sparkles");
            // These seven effects go through CreateParticle, which turns on full offset and
            // new-style clipping before storing them.
            pPaticle_StarBurst = CreateParticle("StarBurst");
            pParticle_BonusHit = CreateParticle("BonusHit");
            pParticle_Flare = CreateParticle("Flare");
            pParticle_BigWin = CreateParticle("BigWinParticle");
            pParticle_TreeShakeEndingParticleEFX = CreateParticle("TreeShakeEndingParticle");
            pParticle_LargeBerryBurstEFX = CreateParticle("LargeBerryBurst");

            //-- Meter Particles --
            pParticles_ProgressiveParticles[0] = GetNewParticleSystem("TopSparkle");
            // The two meter sparkles bypass CreateParticle, so the offset and clipping settings
            // are not applied to them here.
            pParticles_ProgressiveParticles[1] = GetNewParticleSystem("BottomSparkle");
            //
            // - Samples -------------------------------------------------------------------
            //
            pSamples_SmartSounds = new PhantomSample[2];
            pSamples_BonusBerryPopulate = new PhantomSample[2];

            for (int i = 0; i < 2; i++)
            {
                // SmartSound keys count from 1 and BonusBerryPopulate keys from 0, the same
                // offsets used when they were registered.
                pSamples_SmartSounds[i] = GetPhantomSample(_SND + "SmartSound" + (i + 1), true);
                pSamples_BonusBerryPopulate[i] = GetPhantomSample(_SND + "BonusBerryPopulate" + i, true);
            }

            //Set 1
            pSamples_BerryPluck = new PhantomSample[3];
            // Both three-entry arrays are filled in one loop. ReelStop keys use i + 1, so index 0
            // holds SND_Set2_ReelStop_1.
            pSamples_ReelStops = new PhantomSample[3];

            for (int i = 0; i < 3; i++)
            {
                pSamples_BerryPluck[i] = GetPhantomSample(_SND + "BerryPluck" + i, true);
                // Set2 keys fill pSamples_ReelStops, and Set1 keys fill pSamples_NorvaTixs.
                pSamples_ReelStops[i] = GetPhantomSample(_SND + _SetTwo + "_ReelStop_" + (i + 1), true);
            }

            pSamples_TreeSwishs = new PhantomSample[5];
            // Four slots, matching the four-iteration loop that fills it below.
            pSamples_NorvaTixs = new PhantomSample[4];
            pSamples_FeatureInstructions = new PhantomSample[5];
            pSamples_FeatureIntroExplosions = new PhantomSample[5];
            pSamples_BonusHits = new PhantomSample[5];
            pSamples_BigWins = new PhantomSample[5];
            pSamples_BerryPickPrompt = new PhantomSample[5];

            for (int i = 0; i < 5; i++)
            {
                pSamples_TreeSwishs[i] = GetPhantomSample(_SND + "TreeSwish" + i, true);
                pSamples_FeatureInstructions[i] = GetPhantomSample(_SND + "FeatureInstructions" + i, true);
                pSamples_FeatureIntroExplosions[i] = GetPhantomSample(_SND + "FeatureIntroExplosion" + i, true);
                // Index i holds SND_BonusHit0 followed by i + 1, so index 4 is SND_BonusHit05.
                pSamples_BonusHits[i] = GetPhantomSample(_SND + "BonusHit0" + (i + 1), true);
                pSamples_BigWins[i] = GetPhantomSample(_SND + "BigWin" + i, true);
                pSamples_BerryPickPrompt[i] = GetPhantomSample(_SND + "BerryPickPrompt" + i, true);
            }

            for (int i = 0; i < 4; i++)
            {
                // Builds SND_Set1_NorvaTix_01 to SND_Set1_NorvaTix_04, matching the four
                // registered spin sounds.
                pSamples_NorvaTixs[i] = GetPhantomSample(_SND + _SetOne + "_NorvaTix_0" + (i + 1), true);
            }

            pSamples_BerryChanges = new PhantomSample[2];
            // Gold is index 0 and silver is index 1, the reverse of the order in which they were
            // registered.
            pSamples_BerryChanges[0] = GetPhantomSample(_SND + "BerryChangeGold", true);
            pSamples_BerryChanges[1] = GetPhantomSample(_SND + "BerryChangeSilver", true);

            //Set 2
            pSample_OutroTransition = GetPhantomSample(_SND + _RE + "OutroTransition_01", true);
            // Each single sound is fetched with the same SND_-prefixed key it was registered
            // under. The true flag is passed to every GetPhantomSample call in this method.
            pSample_ProgressiveAwarded = GetPhantomSample(_SND + "ProgressiveAwarded", true);
            pSample_NonPickedBerryReveal = GetPhantomSample(_SND + "NonPickedBerryReveal", true);
            pSample_FeatureOutro = GetPhantomSample(_SND + "FeatureOutro", true);
            pSample_FeatureMusic = GetPhantomSample(_SND + "FeatureMusic", true);
            pSample_FeatureBerryFall = GetPhantomSample(_SND + "FeatureBerryFall", true);
            pSample_CollectAll = GetPhantomSample(_SND + "CollectAll", true);
            pSample_BonusTerminator = GetPhantomSample(_SND + "BonusTerminator", true);
            pSample_BonusRollup = GetPhantomSample(_SND + "BonusRollup", true);
            // Fetched with the key "SND_BonusOutro".
            pSample_BonusMusicOutro = GetPhantomSample(_SND + "BonusOutro", true);
            pSample_BonusMusic = GetPhantomSample(_SND + "BonusMusic", true);
            pSample_BigBerryWildExplosion = GetPhantomSample(_SND + "BigBerryWildExplosion", true);          
            pSample_BigBerryPluckExplosion = GetPhantomSample(_SND + "BigBerryPluckExplosion", true);            
            pSample_BigBerryMultiplierExplosion = GetPhantomSample(_SND + "BigBerryMultiplierExplosion", true);          
            pSample_BigBerryLanding = GetPhantomSample(_SND + "BigBerryLanding", true);          
            pSample_BigBerryCreditExplosion = GetPhantomSample(_SND + "BigBerryCreditExplosion", true);           
            pSample_BerrySelected = GetPhantomSample(_SND + "BerrySelected", true);           
            pSample_BerryPopsOffReels = GetPhantomSample(_SND + "BerryPopsOffReels", true);            
            pSample_BerryAddedToTree = GetPhantomSample(_SND + "BerryAddedToTree", true);           
            pSample_BaseTerminator = GetPhantomSample(_SND + "BaseTerminator", true);         
            // pSample_BaseRollup holds the BaseRollup2 file.
            pSample_BaseRollup = GetPhantomSample(_SND + "BaseRollup2", true);
            pSample_BaseRollup1 = GetPhantomSample(_SND + "BaseRollup1", true);
            pSample_ArrowBlink = GetPhantomSample(_SND + "ArrowBlink", true);
            pSample_ArrowAwarded = GetPhantomSample(_SND + "ArrowAwarded", true);
        }
        //
        //	-- Public Methods -----------------------------------------------------
        //

        //Particle Helper
        private NewPhantomParticleSystem CreateParticle(string sParticle)
        {
            // Fetches the named particle system, enables full offset and new-style clipping on it,
            // and returns the same instance. Any later settings applied by a caller act on the
            // stored object.
            NewPhantomParticleSystem pPaticle = GetNewParticleSystem(sParticle);
            pPaticle.ActivateFullOffset(true);
            pPaticle.ActivateNewStyleClipping();
            return pPaticle;
        }

        /// <summary>
        /// Builds twelve overlay sprites, four per reel. Each sprite pairs one of that reel's edge
        /// textures with the next coordinate rect, and the grid is returned as pSprites_Overlays.
        /// </summary>
        public PhantomSprite[][] GetReelOverlay()
        {
            // Rect numbering starts at 1 because rect 0 is used for the reel background and the
            // reel cover.
            int num = 1;
            // Cycles through the four edge textures 0 to 3 and carries over between reels.
            int texIndex = 0;
            for (int i = 0; i < pSprites_Overlays.Length; i++)
            {
                // A fresh inner array is allocated on every call. Each slot therefore starts null,
                // and all twelve sprites are rebuilt each time the method runs.
                pSprites_Overlays[i] = new PhantomSprite[4];
                for (int x = 0; x < pSprites_Overlays[i].Length; x++)
                {
                    if (pSprites_Overlays[i][x] == null)
                    {
                        // Each reel has four slots, so texIndex reaches 4 after every reel and is
                        // reset at the first slot of the next one. In effect it always equals x.
                        if (texIndex > 3)
                        {
                            texIndex = 0;
                        }
                        // Worked example: reel 0 gets rects 1 to 4 (Bottom, Right, Top, Left of
                        // the "C" set), reel 1 gets rects 5 to 8, and reel 2 gets rects 9 to 12.
                        pSprites_Overlays[i][x] = _TEF_Utils.CreateTextureSprite(pTextures_ReelOverlays[i][texIndex], cl_pCoords.GetRect(num));
                        texIndex++;
                        num++;
                    }
                }
            }
            // Returns the field itself rather than a copy, so callers share the grid that later
            // calls refill.
            return pSprites_Overlays;
        }

        /// <summary>
        /// Wraps the reel background composition in a new sprite at rect 0 on each call, replacing
        /// the stored sprite. It needs InitializeAssets to have set cl_pCoords and
        /// ae_Reel_Background first.
        /// </summary>
        public PhantomSprite GetReelBackground()
        {
            pSprite_ReelBackground = _TEF_Utils.CreateAeCompSprite(ae_Reel_Background, cl_pCoords.GetRect(0));
            return pSprite_ReelBackground;
        }

        /// <summary>
        /// Uses the same rect 0 as the background, so the cover sprite is placed at the same screen
        /// rectangle. A new sprite is created and stored on each call.
        /// </summary>
        public PhantomSprite GetReelCover()
        {
            pSprite_ReelCover = _TEF_Utils.CreateAeCompSprite(ae_ReelCover, cl_pCoords.GetRect(0));
            return pSprite_ReelCover;
        }
    }
}
