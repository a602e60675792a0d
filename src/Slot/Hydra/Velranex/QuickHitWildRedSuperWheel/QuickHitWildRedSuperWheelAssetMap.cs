/*
 * Declares the animations, particle systems, fonts, sounds, texture and data loaders of one slot
 * game and ties each of them to a named entry in a single asset bundle. Loading runs in two
 * phases. InitAssetConfigs registers the bundle with the JSON sheets, text documents,
 * compositions, sounds and particles it has to load. InitializeAssets later reads each loaded item
 * back by the same name into a public field that other code reads directly, so the fields stay
 * unset until then. The names in the register lists and the names in the Setup methods are kept in
 * step by hand, one entry on each side per asset.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
    /// <summary>
    /// Overrides the two AssetMap loading hooks. All asset fields below are public and are written
    /// only by the private Setup methods, which InitializeAssets calls.
    /// </summary>
    public class QuickHitWildRedSuperWheelAssetMap : AssetMap
    {
        /// <summary>
        /// Name of the math text document. It is used both to register the file in InitAssetConfigs
        /// and to build mathLoader in SetupLoaders, so this one constant keeps the registered file
        /// and the loader's document the same.
        /// </summary>
        private const string _DOC_MATH = "QuickHitWildRedSuperWheel96";
        /// <summary>
        /// Name of the coordinate text document. Like the math name, it is shared by the
        /// registration in InitAssetConfigs and by GetCoordLoader in SetupLoaders.
        /// </summary>
        private const string _DOC_COORDS = "QuickHit_WRSW_Coords";
        /// <summary>
        /// Set in SetupLoaders from the _DOC_MATH document, so it stays unset until
        /// InitializeAssets has run.
        /// </summary>
        public MathLoader mathLoader;
        /// <summary>
        /// Each single composition field is assigned once in SetupAEComps from the file named after
        /// it, with the aeComp_ prefix dropped and _AECompData appended.
        /// </summary>
        public AnimatingAEComposition aeComp_BKG_ReelScreen;
        public AnimatingAEComposition aeComp_BKG_ReelScreen_FadeIn;
        public AnimatingAEComposition aeComp_CEL_5ofaKind;
        public AnimatingAEComposition aeComp_CEL_BigWin;
        public AnimatingAEComposition aeComp_CEL_Congrats;
        public AnimatingAEComposition aeComp_CEL_Congrats_FGX;
        public AnimatingAEComposition aeComp_CEL_Congrats_WFG;
        public AnimatingAEComposition aeComp_CEL_QuickHit_Jackpot;
        /// <summary>
        /// This field and the Congrats FGX and WFG compositions are the only ones given custom
        /// playback settings, at the end of SetupAEComps.
        /// </summary>
        public AnimatingAEComposition aeComp_CEL_SuperWheel;
        public AnimatingAEComposition aeComp_CEL_WildRed_5;
        public AnimatingAEComposition aeComp_FG_FGXMultiplierWheel;
        public AnimatingAEComposition aeComp_FG_FGXPaysWheel;
        public AnimatingAEComposition aeComp_FG_FGXWheel;
        public AnimatingAEComposition aeComp_FG_OuterWheel;
        public AnimatingAEComposition aeComp_FG_QHWheel;
        public AnimatingAEComposition aeComp_FG_WFGWheel1;
        public AnimatingAEComposition aeComp_FG_WFGWheel2;
        public AnimatingAEComposition aeComp_FG_WheelFrame;
        public AnimatingAEComposition aeComp_FG_WheelFrame_Pointer;
        public AnimatingAEComposition aeComp_FG_WheelFrame_Wedge;
        public AnimatingAEComposition aeComp_FG_Wheel_ShadowInner;
        public AnimatingAEComposition aeComp_FG_Wheel_Shadow;
        public AnimatingAEComposition aeComp_FG_InnerWheel_Hit;
        public AnimatingAEComposition aeComp_INFOTXT_AllPays;
        public AnimatingAEComposition aeComp_INFOTXT_FGX_Numbers;
        public AnimatingAEComposition aeComp_INFOTXT_FGX_Tally;
        public AnimatingAEComposition aeComp_INFOTXT_QuickHit;
        public AnimatingAEComposition aeComp_INFOTXT_SW_BonusAwarded;
        public AnimatingAEComposition aeComp_INFOTXT_WFG_Tally;
        public AnimatingAEComposition aeComp_SYM_QuickHit_Land;
        public AnimatingAEComposition aeComp_SYM_SuperWheel_Alarm;
        public AnimatingAEComposition aeComp_SYM_SuperWheel_Antic;
        public AnimatingAEComposition aeComp_SYM_SuperWheel_Stars;
        public AnimatingAEComposition aeComp_SYM_SuperWheel_Wild;
        /// <summary>
        /// Symbol composition table with eleven slots. It is allocated in InitAssetConfigs and
        /// filled by index in SetupAEComps. Slot 8 holds the QuickHit symbol with an added particle
        /// layer, and slot 10 holds the SuperWheel WildIdle variant.
        /// </summary>
        public AnimatingAEComposition[] aecomps_AnimationForBaseGameSymbols;
        /// <summary>
        /// Five info-text compositions, allocated and filled in SetupAEComps in a fixed index order
        /// from 0 to 4.
        /// </summary>
        public AnimatingAEComposition[] aeComps_InfoTexts;
        /// <summary>
        /// Particle systems fetched in SetupParticles. Each name must also appear in the list in
        /// AddParticlesToConfig.
        /// </summary>
        public NewPhantomParticleSystem part_5ofaKind_Attach1;
        public NewPhantomParticleSystem part_5ofaKind_Attach2;
        public NewPhantomParticleSystem part_BehindWheelParticles;
        public NewPhantomParticleSystem part_BigWin_Initiate;
        public NewPhantomParticleSystem part_CEL_Congrats_Attach3;
        public NewPhantomParticleSystem part_CEL_PreCog;
        public NewPhantomParticleSystem part_CEL_QHJackpotTally;
        public NewPhantomParticleSystem part_CoinsAndGems;
        public NewPhantomParticleSystem part_INFOTXT_Spray;
        public NewPhantomParticleSystem part_PreCongrats;
        public NewPhantomParticleSystem part_QuickHitSymbol_Spray;
        /// <summary>
        /// Besides being a field of its own, this system becomes layer 0 of symbol slot 8 in
        /// SetupAEComps, so it has to be assigned before that method runs.
        /// </summary>
        public NewPhantomParticleSystem part_QuickhitSymbol_Burst;
        public NewPhantomParticleSystem part_Reel_Anticipation;
        public NewPhantomParticleSystem part_WildRed5_Attach1;
        public NewPhantomParticleSystem part_WildRed5_Attach2;
        public NewPhantomParticleSystem part_PreCongrats_Pink;
        public NewPhantomParticleSystem part_InitialWheelBurst;
        public NewPhantomParticleSystem part_MiniFireworks;
        /// <summary>
        /// The only particle system switched to looping, right after it is created in
        /// SetupParticles.
        /// </summary>
        public NewPhantomParticleSystem part_SecondaryWheelBurst;
        public NewPhantomParticleSystem part_SparkleSplash;
        /// <summary>
        /// Both fonts are read in SetupFonts from the same sheet, Fonts1, and differ only in their
        /// name prefix.
        /// </summary>
        public PhantomFont font_JackpotFont;
        public PhantomFont font_TallyFont;
        public PhantomSample sample_SoundSlotIntro;
        /// <summary>
        /// Index i holds SND_Block_ReelStop_0 followed by i+1, so the five entries map to suffixes
        /// 01 through 05.
        /// </summary>
        public PhantomSample[] samples_Block_ReelStop;
        /// <summary>
        /// Built with the same pattern as the reel stops, so the nine entries map to suffixes 01
        /// through 09.
        /// </summary>
        public PhantomSample[] samples_QHB_CreditRack;
        public PhantomSample sample_QHSPWR_Ant_01;
        public PhantomSample sample_QHSWWR_5aK;
        public PhantomSample sample_QHSWWR_BG_EasterEgg;
        public PhantomSample sample_QHSWWR_BigWin;
        public PhantomSample sample_QHSWWR_FG_CreditStop;
        public PhantomSample sample_QHSWWR_FG_CreditSync;
        public PhantomSample sample_QHSWWR_FG_InnerWheelSpin;
        public PhantomSample sample_QHSWWR_FG_InnerWheelTick_FixedTime;
        public PhantomSample sample_QHSWWR_FG_Loop;
        public PhantomSample sample_QHSWWR_FG_TransIn;
        public PhantomSample sample_QHSWWR_FG_TransOut;
        public PhantomSample sample_QHSWWR_FG_WheelHit_Level_01;
        public PhantomSample sample_QHSWWR_FG_WheelHit_Level_02;
        public PhantomSample sample_QHSWWR_FG_WheelHit_Level_03;
        public PhantomSample sample_QHSWWR_FG_WildDrop;
        public PhantomSample sample_QHSWWR_FG_WildDrop_Plus10;
        public PhantomSample sample_QHSWWR_FG_WildDrop_Plus15;
        public PhantomSample sample_QHSWWR_FG_WildDrop_Plus20;
        public PhantomSample sample_QHSWWR_GameIntro;
        public PhantomSample sample_QHSWWR_MultiplierBanner;
        public PhantomSample sample_QHSWWR_PreCog;
        public PhantomSample sample_QHSWWR_QuickHitAnt;
        public PhantomSample sample_QHSWWR_QuickHits_Multiple;
        public PhantomSample sample_QHSWWR_WaitLoop;
        public PhantomSample sample_QHSWWR_Wheel_InnerWheelHit;
        public PhantomSample sample_QHSWWR_Wheel_InnerWheelSpin;
        public PhantomSample sample_QHSWWR_Wheel_Loop;
        public PhantomSample sample_QHSWWR_Wheel_OuterWheelHit;
        public PhantomSample sample_QHSWWR_Wheel_OuterWheelSpin;
        public PhantomSample sample_QHSWWR_Wheel_PlayerTouch;
        public PhantomSample sample_QHSWWR_Wheel_TransIn;
        public PhantomSample sample_QHSWWR_Wheel_TransOutCreditWin;
        public PhantomSample sample_QHSWWR_Wheel_WaitLoop;
        /// <summary>
        /// Indices 0, 1 and 2 hold Ant_01, Ant_02 and Ant_03. The Ant_02 Windup sample is a
        /// separate field.
        /// </summary>
        public PhantomSample[] samples_QHWRWR_Ant;
        public PhantomSample sample_QHWRWR_Ant_02_Windup;
        public PhantomSample sample_Set4_AlarmBell;
        /// <summary>
        /// Read in SetupTextures from the JSON sheets registered in InitAssetConfigs.
        /// </summary>
        public PhantomTexture texture_RedReelBackground;

        /// <summary>
        /// Passes the atlas straight to AssetMap and does no work of its own. Every asset is set up
        /// later, through the two overridden hooks.
        /// </summary>
        public QuickHitWildRedSuperWheelAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Builds one AssetConfig that describes everything the bundle must load and appends it to
        /// the inherited assetConfigs list. InitializeAssets later fetches every item by the names
        /// registered here.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // The base configs are added first. This override only appends its own bundle after
            // them.
            base.InitAssetConfigs();
            // The array is allocated here, and SetupAEComps only writes into its slots.
            // SetupAEComps therefore depends on this method having run first, or its index writes
            // would hit an unset array.
            aecomps_AnimationForBaseGameSymbols = new AnimatingAEComposition[11];
            // Every addition below goes into this single config, which is added to assetConfigs
            // only once it is complete.
            var assetConfig_BundleAssets = new AssetConfig("QuickHitWildRedSuperWheel.unity3d");
            // The three JSON sheet prefixes take different numbers (2, 1, 1). SetupFonts reads
            // both fonts from a sheet named Fonts1.
            assetConfig_BundleAssets.AddJsonFilesToAssetConfig("Alpha", 2);
            assetConfig_BundleAssets.AddJsonFilesToAssetConfig("NonAlpha", 1);
            assetConfig_BundleAssets.AddJsonFilesToAssetConfig("Fonts", 1);
            // These three plain text documents are registered here. The math and coordinate
            // documents are read back in SetupLoaders through the same constants.
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("QuickHitWRSWPaylineConfig", AssetType.Text));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            // Registers every name returned by GetAECompFileNames at the inherited view size.
            // SetupAEComps then fetches the compositions by exactly these names.
            assetConfig_BundleAssets.AddAECompositionToAssetConfig(GetAECompFileNames(), viewWidth, viewHeight);
            // Both helpers write into the same config object before it is added to assetConfigs on
            // the last line.
            AddSoundsToConfig(assetConfig_BundleAssets);
            AddParticlesToConfig(assetConfig_BundleAssets);
            assetConfigs.Add(assetConfig_BundleAssets);
        }

        /// <summary>
        /// Fills every public asset field from the loaded bundle. The order of the Setup calls
        /// matters, as noted below.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            // Particles must come first, because SetupAEComps builds a sprite from
            // part_QuickhitSymbol_Burst. With the order swapped, that field would still be unset
            // when the sprite is made.
            SetupParticles();
            SetupAEComps();
            SetupFonts();
            SetupSounds();
            // The loaders read the math and coordinate documents that InitAssetConfigs registered
            // under the same constant names.
            SetupLoaders();
            SetupTextures();
        }

        /// <summary>
        /// Reads the one texture of this class from the JSON sheets by its sheet entry name.
        /// </summary>
        private void SetupTextures()
        {
            texture_RedReelBackground = GetPhantomTextureFromJSON("BKG_ReelBack_Red");
        }

        /// <summary>
        /// Creates one particle system per field. The names match the twenty entries in
        /// AddParticlesToConfig, so a new system needs an entry in both places.
        /// </summary>
        private void SetupParticles()
        {
            part_5ofaKind_Attach1 = GetNewParticleSystem("PART_5ofaKind_Attach1");
            part_5ofaKind_Attach2 = GetNewParticleSystem("PART_5ofaKind_Attach2");
            part_BehindWheelParticles = GetNewParticleSystem("PART_BehindWheelParticles");
            part_BigWin_Initiate = GetNewParticleSystem("PART_BigWin_Initiate");
            part_CEL_Congrats_Attach3 = GetNewParticleSystem("PART_CEL_Congrats_Attach3");
            part_CEL_PreCog = GetNewParticleSystem("PART_CEL_PreCog");
            part_CEL_QHJackpotTally = GetNewParticleSystem("PART_CEL_QHJackpotTally");
            part_CoinsAndGems = GetNewParticleSystem("PART_CoinsAndGems");
            part_INFOTXT_Spray = GetNewParticleSystem("PART_INFOTXT_Spray");
            part_PreCongrats = GetNewParticleSystem("PART_PreCongrats");
            part_QuickHitSymbol_Spray = GetNewParticleSystem("PART_QuickHitSymbol_Spray");
            part_QuickhitSymbol_Burst = GetNewParticleSystem("PART_QuickhitSymbol_Burst");
            part_Reel_Anticipation = GetNewParticleSystem("PART_Reel_Anticipation");
            part_WildRed5_Attach1 = GetNewParticleSystem("PART_WildRed5_Attach1");
            part_WildRed5_Attach2 = GetNewParticleSystem("PART_WildRed5_Attach2");
            part_PreCongrats_Pink = GetNewParticleSystem("PART_PreCongrats_Pink");
            part_InitialWheelBurst = GetNewParticleSystem("PART_InitialWheelBurst");
            part_MiniFireworks = GetNewParticleSystem("PART_MiniFireworks");
            part_SecondaryWheelBurst = GetNewParticleSystem("PART_SecondaryWheelBurst");
            part_SparkleSplash = GetNewParticleSystem("PART_SparkleSplash");
            // Looping is set on this instance after creation, so it applies only to this field.
            part_SecondaryWheelBurst.SetLoopFlag(true);
        }

#pragma warning disable CC0104 // This method is too long.
        /// <summary>
        /// Reads every composition registered through GetAECompFileNames into its field or array
        /// slot. It then attaches a particle layer to the QuickHit symbol and sets playback on
        /// three celebration compositions.
        /// </summary>
        private void SetupAEComps()
#pragma warning restore CC0104 // This method is too long.
        {
            // Each name is the field name without the aeComp_ prefix plus _AECompData. For
            // example, aeComp_FG_WheelFrame_Pointer reads FG_WheelFrame_Pointer_AECompData.
            aeComp_BKG_ReelScreen = GetAeComposition("BKG_ReelScreen_AECompData");
            aeComp_BKG_ReelScreen_FadeIn = GetAeComposition("BKG_ReelScreen_FadeIn_AECompData");
            aeComp_CEL_5ofaKind = GetAeComposition("CEL_5ofaKind_AECompData");
            aeComp_CEL_BigWin = GetAeComposition("CEL_BigWin_AECompData");
            aeComp_CEL_Congrats = GetAeComposition("CEL_Congrats_AECompData");
            aeComp_CEL_Congrats_FGX = GetAeComposition("CEL_Congrats_FGX_AECompData");
            aeComp_CEL_Congrats_WFG = GetAeComposition("CEL_Congrats_WFG_AECompData");
            aeComp_CEL_QuickHit_Jackpot = GetAeComposition("CEL_QuickHit_Jackpot_AECompData");
            aeComp_CEL_SuperWheel = GetAeComposition("CEL_SuperWheel_AECompData");
            aeComp_CEL_WildRed_5 = GetAeComposition("CEL_WildRed_5_AECompData");
            aeComp_FG_FGXMultiplierWheel = GetAeComposition("FG_FGXMultiplierWheel_AECompData");
            aeComp_FG_FGXPaysWheel = GetAeComposition("FG_FGXPaysWheel_AECompData");
            aeComp_FG_FGXWheel = GetAeComposition("FG_FGXWheel_AECompData");
            aeComp_FG_OuterWheel = GetAeComposition("FG_OuterWheel_AECompData");
            aeComp_FG_QHWheel = GetAeComposition("FG_QHWheel_AECompData");
            aeComp_FG_WFGWheel1 = GetAeComposition("FG_WFGWheel1_AECompData");
            aeComp_FG_WFGWheel2 = GetAeComposition("FG_WFGWheel2_AECompData");
            aeComp_FG_WheelFrame = GetAeComposition("FG_WheelFrame_AECompData");
            aeComp_FG_WheelFrame_Pointer = GetAeComposition("FG_WheelFrame_Pointer_AECompData");
            aeComp_FG_WheelFrame_Wedge = GetAeComposition("FG_WheelFrame_Wedge_AECompData");
            aeComp_FG_Wheel_ShadowInner = GetAeComposition("FG_Wheel_ShadowInner_AECompData");
            aeComp_FG_InnerWheel_Hit = GetAeComposition("FG_InnerWheel_Hit_AECompData");
            aeComp_FG_Wheel_Shadow = GetAeComposition("FG_Wheel_Shadow_AECompData");
            aeComp_INFOTXT_AllPays = GetAeComposition("INFOTXT_AllPays_AECompData");
            aeComp_INFOTXT_FGX_Numbers = GetAeComposition("INFOTXT_FGX_Numbers_AECompData");
            aeComp_INFOTXT_FGX_Tally = GetAeComposition("INFOTXT_FGX_Tally_AECompData");
            aeComp_INFOTXT_QuickHit = GetAeComposition("INFOTXT_QuickHit_AECompData");
            aeComp_INFOTXT_SW_BonusAwarded = GetAeComposition("INFOTXT_SW_BonusAwarded_AECompData");
            aeComp_INFOTXT_WFG_Tally = GetAeComposition("INFOTXT_WFG_Tally_AECompData");
            aeComp_SYM_QuickHit_Land = GetAeComposition("SYM_QuickHit_Land_AECompData");
            aeComp_SYM_SuperWheel_Alarm = GetAeComposition("SYM_SuperWheel_Alarm_AECompData");
            aeComp_SYM_SuperWheel_Antic = GetAeComposition("SYM_SuperWheel_Antic_AECompData");
            aeComp_SYM_SuperWheel_Stars = GetAeComposition("SYM_SuperWheel_Stars_AECompData");
            aeComp_SYM_SuperWheel_Wild = GetAeComposition("SYM_SuperWheel_Wild_AECompData");
            // Symbol slots are set by explicit index into the array allocated in InitAssetConfigs.
            // Slot 9 is written before slot 8, which is harmless, because only slot 8 is changed
            // afterwards and that happens once it is assigned.
            aecomps_AnimationForBaseGameSymbols[0] = GetAeComposition("SYM_WildRed_AECompData");
            aecomps_AnimationForBaseGameSymbols[1] = GetAeComposition("SYM_777_AECompData");
            aecomps_AnimationForBaseGameSymbols[2] = GetAeComposition("SYM_77_AECompData");
            aecomps_AnimationForBaseGameSymbols[3] = GetAeComposition("SYM_7_AECompData");
            aecomps_AnimationForBaseGameSymbols[4] = GetAeComposition("SYM_5Bar_AECompData");
            aecomps_AnimationForBaseGameSymbols[5] = GetAeComposition("SYM_Bar_AECompData");
            aecomps_AnimationForBaseGameSymbols[6] = GetAeComposition("SYM_Bells_AECompData");
            aecomps_AnimationForBaseGameSymbols[7] = GetAeComposition("SYM_Cherries_AECompData");
            aecomps_AnimationForBaseGameSymbols[9] = GetAeComposition("SYM_SuperWheel_AECompData");
            aecomps_AnimationForBaseGameSymbols[8] = GetAeComposition("SYM_QuickHit_AECompData");
            // Replaces layer 0 of the QuickHit symbol with a particle sprite built from
            // part_QuickhitSymbol_Burst at a default PhantomPoint. This is why SetupParticles has
            // to run before this method.
            aecomps_AnimationForBaseGameSymbols[8].ReplaceLayerWithPhantomSprite(0, PhantomSpriteFactory.
                CreateParticleSprite(part_QuickhitSymbol_Burst, new PhantomPoint(), 1, true, true), true);
            // Set on the same composition right after its layer swap, so it also covers the new
            // particle layer.
            aecomps_AnimationForBaseGameSymbols[8].SetAttachedLayersToAnimateSimultaneously(true);
            // Slot 10 is the last one of the eleven, so after this line every slot from 0 to 10
            // holds a composition.
            aecomps_AnimationForBaseGameSymbols[10] = GetAeComposition(
                "SYM_SuperWheel_WildIdle_AECompData");
            // Unlike the symbol table, this array is allocated here, immediately before its five
            // slots are filled.
            aeComps_InfoTexts = new AnimatingAEComposition[5];
            aeComps_InfoTexts[0] = GetAeComposition("INFOTXT_25FreeGamesX_AECompData");
            aeComps_InfoTexts[1] = GetAeComposition("INFOTXT_SW_StartsBonus_AECompData");
            aeComps_InfoTexts[2] = GetAeComposition("INFOTXT_25WildFreeGames_AECompData");
            aeComps_InfoTexts[3] = GetAeComposition("INFOTXT_Awards_Up_To_AECompData");
            aeComps_InfoTexts[4] = GetAeComposition("INFOTXT_WinFreeGames_Multipliers_AECompData");

            // Shared fifth argument of the three SetPlaybackInfo calls below. Changing it changes
            // all three compositions at once.
            const float SW_CONGRATS_SPIN_FRAME_RATE = 500.0f;
            // In each call the second and sixth arguments are equal (149, 129 and 119), and the
            // third is 30.0f. The last argument is 105 for the SuperWheel composition and 61 for
            // both Congrats compositions.
            aeComp_CEL_SuperWheel.SetPlaybackInfo(0, 149, 30.0f, true, SW_CONGRATS_SPIN_FRAME_RATE, 149, 105);
            aeComp_CEL_Congrats_FGX.SetPlaybackInfo(0, 129, 30.0f, true, SW_CONGRATS_SPIN_FRAME_RATE, 129, 61);
            aeComp_CEL_Congrats_WFG.SetPlaybackInfo(0, 119, 30.0f, true, SW_CONGRATS_SPIN_FRAME_RATE, 119, 61);
        }

        /// <summary>
        /// Reads both fonts from the Fonts1 sheet. Only the prefix passed as the second argument
        /// tells them apart.
        /// </summary>
        private void SetupFonts()
        {
            font_JackpotFont = GetPhantomFont("Fonts1", "JackpotFont_");
            font_TallyFont = GetPhantomFont("Fonts1", "TallyFont_");
        }
#pragma warning disable CC0104 // This method is too long.
        /// <summary>
        /// Fills every sample field and array. Each name fetched here must also be registered in
        /// AddSoundsToConfig under the same SND_ key.
        /// </summary>
        private void SetupSounds()
#pragma warning restore CC0104 // This method is too long.
        {
            // i runs from 0 to 4, so the names are SND_Block_ReelStop_01 to _05. The 0 is fixed
            // text, so a bound above 9 would produce names like _010.
            samples_Block_ReelStop = new PhantomSample[5];
            for (int i = 0; i < 5; i++)
            {
                samples_Block_ReelStop[i] = GetPhantomSample("SND_Block_ReelStop_0" + (i + 1), true);
            }
            // Same pattern for suffixes 01 to 09. Nine is the largest count whose suffixes stay
            // two digits wide with the fixed 0.
            samples_QHB_CreditRack = new PhantomSample[9];
            for (int i = 0; i < 9; i++)
            {
                samples_QHB_CreditRack[i] = GetPhantomSample("SND_QHB_CreditRack_0" + (i + 1), true);
            }
            // The remaining samples are fetched one by one. Each SND_ name matches a registration
            // in AddSoundsToConfig.
            sample_QHSWWR_FG_CreditStop = GetPhantomSample("SND_QHSWWR_FG_CreditStop", true);
            sample_QHSPWR_Ant_01 = GetPhantomSample("SND_QHSPWR_Ant_01", true);
            sample_QHSWWR_5aK = GetPhantomSample("SND_QHSWWR_5aK", true);
            sample_QHSWWR_BG_EasterEgg = GetPhantomSample("SND_QHSWWR_BG_EasterEgg", true);
            sample_QHSWWR_BigWin = GetPhantomSample("SND_QHSWWR_BigWin", true);
            sample_QHSWWR_FG_CreditSync = GetPhantomSample("SND_QHSWWR_FG_CreditSync", true);
            sample_QHSWWR_FG_InnerWheelSpin = GetPhantomSample("SND_QHSWWR_FG_InnerWheelSpin", true);
            sample_QHSWWR_FG_InnerWheelTick_FixedTime = GetPhantomSample("SND_QHSWWR_FG_InnerWheelTick_FixedTime", true);
            sample_QHSWWR_FG_Loop = GetPhantomSample("SND_QHSWWR_FG_Loop", true);
            sample_QHSWWR_FG_TransIn = GetPhantomSample("SND_QHSWWR_FG_TransIn", true);
            sample_QHSWWR_FG_TransOut = GetPhantomSample("SND_QHSWWR_FG_TransOut", true);
            sample_QHSWWR_FG_WheelHit_Level_01 = GetPhantomSample("SND_QHSWWR_FG_WheelHit_Level_01", true);
            sample_QHSWWR_FG_WheelHit_Level_02 = GetPhantomSample("SND_QHSWWR_FG_WheelHit_Level_02", true);
            sample_QHSWWR_FG_WheelHit_Level_03 = GetPhantomSample("SND_QHSWWR_FG_WheelHit_Level_03", true);
            sample_QHSWWR_FG_WildDrop = GetPhantomSample("SND_QHSWWR_FG_WildDrop", true);
            sample_QHSWWR_FG_WildDrop_Plus10 = GetPhantomSample("SND_QHSWWR_FG_WildDrop_Plus10", true);
            sample_QHSWWR_FG_WildDrop_Plus15 = GetPhantomSample("SND_QHSWWR_FG_WildDrop_Plus15", true);
            sample_QHSWWR_FG_WildDrop_Plus20 = GetPhantomSample("SND_QHSWWR_FG_WildDrop_Plus20", true);
            sample_QHSWWR_GameIntro = GetPhantomSample("SND_QHSWWR_GameIntro", true);
            sample_QHSWWR_MultiplierBanner = GetPhantomSample("SND_QHSWWR_MultiplierBanner", true);
            sample_QHSWWR_PreCog = GetPhantomSample("SND_QHSWWR_PreCog", true);
            sample_QHSWWR_QuickHitAnt = GetPhantomSample("SND_QHSWWR_QuickHitAnt", true);
            sample_QHSWWR_QuickHits_Multiple = GetPhantomSample("SND_QHSWWR_QuickHits_Multiple", true);
            sample_QHSWWR_WaitLoop = GetPhantomSample("SND_QHSWWR_WaitLoop", true);
            sample_QHSWWR_Wheel_InnerWheelHit = GetPhantomSample("SND_QHSWWR_Wheel_InnerWheelHit", true);
            sample_QHSWWR_Wheel_InnerWheelSpin = GetPhantomSample("SND_QHSWWR_Wheel_InnerWheelSpin", true);
            sample_QHSWWR_Wheel_Loop = GetPhantomSample("SND_QHSWWR_Wheel_Loop", true);
            sample_QHSWWR_Wheel_OuterWheelHit = GetPhantomSample("SND_QHSWWR_Wheel_OuterWheelHit", true);
            sample_QHSWWR_Wheel_OuterWheelSpin = GetPhantomSample("SND_QHSWWR_Wheel_OuterWheelSpin", true);
            sample_QHSWWR_Wheel_PlayerTouch = GetPhantomSample("SND_QHSWWR_Wheel_PlayerTouch", true);
            sample_QHSWWR_Wheel_TransIn = GetPhantomSample("SND_QHSWWR_Wheel_TransIn", true);
            sample_QHSWWR_Wheel_TransOutCreditWin = GetPhantomSample("SND_QHSWWR_Wheel_TransOutCreditWin", true);
            sample_QHSWWR_Wheel_WaitLoop = GetPhantomSample("SND_QHSWWR_Wheel_WaitLoop", true);
            sample_QHWRWR_Ant_02_Windup = GetPhantomSample("SND_QHWRWR_Ant_02_Windup", true);
            sample_Set4_AlarmBell = GetPhantomSample("SND_Set4_AlarmBell", true);
            // Allocated and filled here with explicit indices 0 to 2.
            samples_QHWRWR_Ant = new PhantomSample[3];
            samples_QHWRWR_Ant[0] = GetPhantomSample("SND_QHWRWR_Ant_01", true);
            samples_QHWRWR_Ant[1] = GetPhantomSample("SND_QHWRWR_Ant_02", true);
            samples_QHWRWR_Ant[2] = GetPhantomSample("SND_QHWRWR_Ant_03", true);
        }

        /// <summary>
        /// Builds the math and coordinate loaders from the text documents registered in
        /// InitAssetConfigs.
        /// </summary>
        private void SetupLoaders()
        {
            // Uses _DOC_MATH, the same name that InitAssetConfigs registers as a text file.
            mathLoader = GetMathLoader(_DOC_MATH, true, false);
            // assetMapCoordLoader is an inherited field. It is set here from the _DOC_COORDS
            // document.
            assetMapCoordLoader = GetCoordLoader(_DOC_COORDS);
        }

#pragma warning disable CC0104 // This method is too long.
        /// <summary>
        /// Registers each audio file under two names: the SND_ key that SetupSounds fetches, and
        /// the same name without the SND_ prefix.
        /// </summary>
        private void AddSoundsToConfig(AssetConfig assetConfig_BundleAssets)
#pragma warning restore CC0104 // This method is too long.
        {
            // Every sample that SetupSounds fetches is registered somewhere in this list,
            // including all five reel stops and all nine credit racks, which appear out of numeric
            // order.
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_InnerWheelHit", "QHSWWR_Wheel_InnerWheelHit", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_TransOut", "QHSWWR_FG_TransOut", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_5aK", "QHSWWR_5aK", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSPWR_Ant_01", "QHSPWR_Ant_01", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_InnerWheelTick_FixedTime", "QHSWWR_FG_InnerWheelTick_FixedTime", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_WaitLoop", "QHSWWR_WaitLoop", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_02", "QHB_CreditRack_02", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_Loop", "QHSWWR_Wheel_Loop", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_01", "QHB_CreditRack_01", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_InnerWheelSpin", "QHSWWR_Wheel_InnerWheelSpin", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_Block_ReelStop_03", "Block_ReelStop_03", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_Block_ReelStop_04", "Block_ReelStop_04", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_Block_ReelStop_01", "Block_ReelStop_01", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_Block_ReelStop_02", "Block_ReelStop_02", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_PlayerTouch", "QHSWWR_Wheel_PlayerTouch", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_08", "QHB_CreditRack_08", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_07", "QHB_CreditRack_07", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_QuickHitAnt", "QHSWWR_QuickHitAnt", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_09", "QHB_CreditRack_09", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_04", "QHB_CreditRack_04", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_03", "QHB_CreditRack_03", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_06", "QHB_CreditRack_06", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHB_CreditRack_05", "QHB_CreditRack_05", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHWRWR_Ant_02", "QHWRWR_Ant_02", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHWRWR_Ant_03", "QHWRWR_Ant_03", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_Loop", "QHSWWR_FG_Loop", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHWRWR_Ant_01", "QHWRWR_Ant_01", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WildDrop_Plus20", "QHSWWR_FG_WildDrop_Plus20", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_InnerWheelSpin", "QHSWWR_FG_InnerWheelSpin", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_OuterWheelSpin", "QHSWWR_Wheel_OuterWheelSpin", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_GameIntro", "QHSWWR_GameIntro", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_WaitLoop", "QHSWWR_Wheel_WaitLoop", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_BG_EasterEgg", "QHSWWR_BG_EasterEgg", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_CreditSync", "QHSWWR_FG_CreditSync", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_MultiplierBanner", "QHSWWR_MultiplierBanner", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WildDrop_Plus10", "QHSWWR_FG_WildDrop_Plus10", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_Block_ReelStop_05", "Block_ReelStop_05", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_CreditStop", "QHSWWR_FG_CreditStop", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WildDrop_Plus15", "QHSWWR_FG_WildDrop_Plus15", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_QuickHits_Multiple", "QHSWWR_QuickHits_Multiple", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_TransOutCreditWin", "QHSWWR_Wheel_TransOutCreditWin", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_BigWin", "QHSWWR_BigWin", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WheelHit_Level_03", "QHSWWR_FG_WheelHit_Level_03", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WheelHit_Level_02", "QHSWWR_FG_WheelHit_Level_02", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WheelHit_Level_01", "QHSWWR_FG_WheelHit_Level_01", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_PreCog", "QHSWWR_PreCog", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_OuterWheelHit", "QHSWWR_Wheel_OuterWheelHit", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_WildDrop", "QHSWWR_FG_WildDrop", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHWRWR_Ant_02_Windup", "QHWRWR_Ant_02_Windup", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_Set4_AlarmBell", "Set4_AlarmBell", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_FG_TransIn", "QHSWWR_FG_TransIn", AssetType.Audio));
            assetConfig_BundleAssets.AddFileToLoad(new AssetData("SND_QHSWWR_Wheel_TransIn", "QHSWWR_Wheel_TransIn", AssetType.Audio));
        }

        /// <summary>
        /// Registers the particle names that SetupParticles later fetches one field at a time.
        /// </summary>
        private void AddParticlesToConfig(AssetConfig assetConfig_BundleAssets)
        {
            // Twenty names, the same set SetupParticles creates, though listed in a slightly
            // different order.
            string[] ParticleString = {
                "PART_5ofaKind_Attach1",
                "PART_5ofaKind_Attach2",
                "PART_BehindWheelParticles",
                "PART_BigWin_Initiate",
                "PART_CEL_Congrats_Attach3",
                "PART_CEL_PreCog",
                "PART_CEL_QHJackpotTally",
                "PART_CoinsAndGems",
                "PART_INFOTXT_Spray",
                "PART_PreCongrats",
                "PART_PreCongrats_Pink",
                "PART_QuickHitSymbol_Spray",
                "PART_QuickhitSymbol_Burst",
                "PART_Reel_Anticipation",
                "PART_WildRed5_Attach1",
                "PART_WildRed5_Attach2",
                "PART_InitialWheelBurst",
                "PART_MiniFireworks",
                "PART_SecondaryWheelBurst",
                "PART_SparkleSplash",
            };
            // Adds all twenty names to the bundle config in one call.
            assetConfig_BundleAssets.AddParticlesToAssetConfig(ParticleString);
        }

        /// <summary>
        /// Lists every composition that SetupAEComps fetches: 34 single fields, 11 symbol slots and
        /// 5 info texts, 50 names in all.
        /// </summary>
        private string[] GetAECompFileNames()
        {
            string[] AECompFileNames = {
                "BKG_ReelScreen_AECompData",
                "BKG_ReelScreen_FadeIn_AECompData",
                "CEL_5ofaKind_AECompData",
                "CEL_BigWin_AECompData",
                "CEL_Congrats_AECompData",
                "CEL_Congrats_FGX_AECompData",
                "CEL_Congrats_WFG_AECompData",
                "CEL_QuickHit_Jackpot_AECompData",
                "CEL_SuperWheel_AECompData",
                "CEL_WildRed_5_AECompData",
                "FG_FGXMultiplierWheel_AECompData",
                "FG_FGXPaysWheel_AECompData",
                "FG_FGXWheel_AECompData",
                "FG_OuterWheel_AECompData",
                "FG_QHWheel_AECompData",
                "FG_WFGWheel1_AECompData",
                "FG_WFGWheel2_AECompData",
                "FG_WheelFrame_AECompData",
                "FG_WheelFrame_Pointer_AECompData",
                "FG_WheelFrame_Wedge_AECompData",
                "FG_Wheel_ShadowInner_AECompData",
                "FG_Wheel_Shadow_AECompData",
                "FG_InnerWheel_Hit_AECompData",
                "INFOTXT_25FreeGamesX_AECompData",
                "INFOTXT_AllPays_AECompData",
                "INFOTXT_FGX_Numbers_AECompData",
                "INFOTXT_FGX_Tally_AECompData",
                "INFOTXT_QuickHit_AECompData",
                "INFOTXT_SW_BonusAwarded_AECompData",
                "INFOTXT_SW_StartsBonus_AECompData",
                "INFOTXT_WFG_Tally_AECompData",
                "INFOTXT_25WildFreeGames_AECompData",
                "INFOTXT_Awards_Up_To_AECompData",
                "INFOTXT_WinFreeGames_Multipliers_AECompData",
                "SYM_5Bar_AECompData",
                "SYM_777_AECompData",
                "SYM_77_AECompData",
                "SYM_7_AECompData",
                "SYM_Bar_AECompData",
                "SYM_Bells_AECompData",
                "SYM_Cherries_AECompData",
                "SYM_QuickHit_AECompData",
                "SYM_QuickHit_Land_AECompData",
                "SYM_SuperWheel_AECompData",
                "SYM_SuperWheel_Alarm_AECompData",
                "SYM_SuperWheel_Antic_AECompData",
                "SYM_SuperWheel_Stars_AECompData",
                "SYM_SuperWheel_WildIdle_AECompData",
                "SYM_SuperWheel_Wild_AECompData",
                "SYM_WildRed_AECompData",
            };
            // A new array is built on each call. InitAssetConfigs calls this once, when it
            // registers the compositions.
            return AECompFileNames;
        }
    }
}
