
/*
 * Declares every asset the action bank feature uses and loads them into public fields for other
 * code to read. InitAssetConfigs builds a single AssetConfig for the HydraActionBank.unity3d
 * bundle from the three private name arrays, the JSON folders and two text files. InitializeAssets
 * later turns names into objects: it creates the coord loader from _DOC_COORDS, then each Setup
 * method looks up its names and stores the results. Sounds are registered under "SND_" + name, and
 * the GetPhantomSample override adds that same prefix, so lookups use bare names. Per-jackpot
 * arrays are ordered Mega, Maxi, Major, Minor, Mini, except aeComps_InfoBannerBaseRight, which
 * runs Mini to Mega.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
    public class HydraActionBankAssetMap : AssetMap
    {
        /// <summary>
        /// Name of the coordinates text asset. InitAssetConfigs registers it for loading and
        /// InitializeAssets passes it to GetCoordLoader, so both calls read this one constant.
        /// </summary>
        private const string _DOC_COORDS = "ActionBankBaseHD_UNITY_Coords";

        /// <summary>
        /// One pick tracker for each jackpot level, Mega to Mini, as the jackpot arrays below.
        /// </summary>
        public const int TOTAL_JP_TRACKERS = 5;

        // AE Comp
        public AnimatingAEComposition aeComp_SYM_ABank_Hit;
        public AnimatingAEComposition aeComp_SYM_ABank_Trigger;
        public AnimatingAEComposition aeComp_SYM_HZ_Wild;
        public AnimatingAEComposition aeComp_SYM_HZ_Wild_Morph;
        /// <summary>
        /// Holds five compositions filled in SetupAEComps: the two INF_BG_Left entries (indexes 0
        /// and 1) followed by the three INF_BG_Right entries (indexes 2 to 4).
        /// </summary>
        public AnimatingAEComposition[] aeComps_InfoBannerBaseLeft;
        /// <summary>
        /// Holds the five INF_JP_Info compositions ordered Mini, Minor, Major, Maxi, Mega. That is
        /// the reverse of the pick arrays, so index 4 here is Mega while index 0 is Mega in
        /// aeComps_JP_PickReveal.
        /// </summary>
        public AnimatingAEComposition[] aeComps_InfoBannerBaseRight;
        /// <summary>
        /// Set to loop in SetupAEComps, like aeComp_PICK_Overlay_Idle and aeComp_JP_Pick_Idle; the
        /// other single compositions keep their default loop setting.
        /// </summary>
        public AnimatingAEComposition aeComp_PICK_Box_Idle;
        public AnimatingAEComposition aeComp_PICK_Box_Reveal_Colour;
        public AnimatingAEComposition aeComp_PICK_Box_Reveal_Grey;
        public AnimatingAEComposition aeComp_PICK_Box_Reveal_Picked;
        public AnimatingAEComposition aeComp_PICK_Darken;
        public AnimatingAEComposition aeComp_PICK_Intro;
        public AnimatingAEComposition aeComp_PICK_Overlay;
        public AnimatingAEComposition aeComp_PICK_Overlay_Idle;
        public AnimatingAEComposition aeComp_ABFS_JP_Frm;
        public AnimatingAEComposition aeComp_ABFS_PayBar;
        public AnimatingAEComposition aeComp_ABFS_Reel_Anti;
        public AnimatingAEComposition aeComp_ABFS_Reels;
        public AnimatingAEComposition aeComp_ABFS_Winstack;
        public AnimatingAEComposition aeCOmp_ABFS_Winstack_Multiplier;
        public AnimatingAEComposition aeComp_HZ_Arrow;
        public AnimatingAEComposition aeComp_SYM_ABank_3R_Trigger;
        /// <summary>
        /// Five reveal compositions indexed 0 Mega to 4 Mini. Unlike aeComps_JP_PickWinner, these
        /// are not set to loop.
        /// </summary>
        public AnimatingAEComposition[] aeComps_JP_PickReveal;
        /// <summary>
        /// Five winner compositions in the same Mega-to-Mini order as aeComps_JP_PickReveal; each
        /// one is set to loop.
        /// </summary>
        public AnimatingAEComposition[] aeComps_JP_PickWinner;
        public AnimatingAEComposition aeComp_JP_Winstack;
        public AnimatingAEComposition aeComp_JP_Winstack_Anti;
        public AnimatingAEComposition aeComp_JP_Winstack_Winner;
        public AnimatingAEComposition aeComp_JP_Pick_Idle;
        public AnimatingAEComposition aeComp_JP_TickBox_All;
        public AnimatingAEComposition aeComp_JP_TickBox_Mega;
        /// <summary>
        /// Index i holds the ladder step 3 × (i + 1), so index 3 is 12X. samples_AB_Multiplier
        /// starts at 6X, so by name the sample for ladder index i (i ≥ 1) is at index i − 1.
        /// </summary>
        public AnimatingAEComposition[] aeComps_ABFS_Ladder; // 3X, 6X, 9X, 12X, 15X
        public AnimatingAEComposition aeComp_TRN_AB_FinalTally_Intro;
        public AnimatingAEComposition aeComp_TRN_AB_FinalTally_Outro;
        public AnimatingAEComposition aeComp_TRN_AB_Intro;
        public AnimatingAEComposition aeComp_TRN_AB_Outro;
        public AnimatingAEComposition aeComp_TRN_JP_WinnerTally_Intro;
        public AnimatingAEComposition aeComp_TRN_JP_WinnerTally_Outro;
        public AnimatingAEComposition aeComp_SYM_ABank_Wild;

        // Symbols
        public AnimatingTileMap tileMap_AB_Blank;

        // Texture
        public PhantomTexture texture_HZ_Tile_Left;
        /// <summary>
        /// The hot-zone tile fields are loaded from numbered HZ_Tile images that do not follow
        /// field order. For example, texture_HZ_Tile_LeftTopRightBottom comes from HZ_Tile_02 and
        /// texture_HZ_Tile_Left comes from HZ_Tile_09.
        /// </summary>
        public PhantomTexture texture_HZ_Tile_Top;
        public PhantomTexture texture_HZ_Tile_LeftTop;
        public PhantomTexture texture_HZ_Tile_BottomRight;
        public PhantomTexture texture_HZ_Tile_LeftTopRight;
        public PhantomTexture texture_HZ_Tile_LeftTopBottom;
        public PhantomTexture texture_HZ_Tile_LeftRight;
        public PhantomTexture texture_HZ_Tile_TopBottom;
        public PhantomTexture texture_HZ_Tile_LeftTopRightBottom;
        /// <summary>
        /// Always five grey pick buttons, indexed Mega, Maxi, Major, Minor, Mini.
        /// </summary>
        public PhantomTexture[] textures_JP_GreyButton;
        public PhantomTexture texture_LastFreeGame;

        // Sounds
        public PhantomSample sample_Set3_AlarmBell;
        /// <summary>
        /// Nine samples, Set3_BG_CR1 to Set3_BG_CR9, stored at indexes 0 to 8.
        /// </summary>
        public PhantomSample[] samples_Set3_BG_CR;
        /// <summary>
        /// Five samples, Set3_ReelStop_1 to Set3_ReelStop_5, stored at indexes 0 to 4.
        /// </summary>
        public PhantomSample[] samples_Set3_ReelStop;
        public PhantomSample sample_ABTB7_AB_Loop;
        public PhantomSample sample_ABTB7_AB_PickTouch;
        public PhantomSample sample_ABTB7_AB_CreditWinFixed;
        public PhantomSample sample_ABTB7_AB_Credit_Sync;
        public PhantomSample sample_ABTB7_AB_Credit_Stop;
        /// <summary>
        /// Three reel stop samples, _01 to _03, stored at indexes 0 to 2.
        /// </summary>
        public PhantomSample[] samples_ABTB7_AB_ReelStop;
        /// <summary>
        /// Three samples in the order Ant1, Ant2_Miss, Ant3.
        /// </summary>
        public PhantomSample[] samples_ABTB7_AB_Ant;
        /// <summary>
        /// Four samples for 6X, 9X, 12X and 15X. There is no 3X entry, so index 0 is 6X.
        /// </summary>
        public PhantomSample[] samples_AB_Multiplier;
        public PhantomSample sample_ABTB7_AB_TransIn;
        public PhantomSample sample_ABTB7_AB_TransOut;
        public PhantomSample sample_ABTB7_AB_HotZoneDrop;
        public PhantomSample sample_ABTB7_JP_Loop;
        public PhantomSample sample_ABTB7_JP_PickTouch;
        public PhantomSample sample_ABTB7_JP_3SymbolMatch;
        public PhantomSample sample_ABTB7_JP_TransOut;
        /// <summary>
        /// Five jackpot samples ordered Mega to Mini, matching the other per-jackpot arrays.
        /// </summary>
        public PhantomSample[] samples_ABTB7_JP_Jackpot;
        public PhantomSample sample_ABTB7_PreCog;

        // FONTS
        public PhantomFont font_Jackpot;
        /// <summary>
        /// font_Jackpot and both tally fonts come from the same "Fonts1" source and differ only by
        /// their name prefix.
        /// </summary>
        public PhantomFont font_ABTally;
        public PhantomFont font_ABTallyGrey;

        // PARTICLES
        public NewPhantomParticleSystem particle_ABFS_Bar_LadderWin;
        public NewPhantomParticleSystem particle_ABFS_Pre_Cog;
        public NewPhantomParticleSystem particle_ABFS_Reel_Anti;
        public NewPhantomParticleSystem particle_BG_Reel_Anti;
        public NewPhantomParticleSystem particle_GlowCoins;
        public NewPhantomParticleSystem particle_GlowCoinsAndGems;
        public NewPhantomParticleSystem particle_JP_Box_Reveal_Picked;
        public NewPhantomParticleSystem particle_Pick_Box_Idle;
        public NewPhantomParticleSystem particle_Pick_Box_Reveal_Picked;
        public NewPhantomParticleSystem particle_SYM_ABank_3R_Trigger;
        public NewPhantomParticleSystem particle_SYM_ABank_Hit;
        public NewPhantomParticleSystem particle_SYM_ABank_Trigger;
        public NewPhantomParticleSystem particle_Transition_A;
        /// <summary>
        /// Five sparkle systems ordered Mega to Mini.
        /// </summary>
        public NewPhantomParticleSystem[] particles_Jackpot_Sparkles;
        /// <summary>
        /// Five tick-sparkle systems in the same Mega-to-Mini order as particles_Jackpot_Sparkles.
        /// </summary>
        public NewPhantomParticleSystem[] particles_Jackpot_TickSparkles;
        public NewPhantomParticleSystem particle_Jackpot_Winstack_Anti;
        public NewPhantomParticleSystem particle_TRN_Sparkles;

        /// <summary>
        /// Composition names handed to AddAECompositionToAssetConfig. Each name that SetupSymbols
        /// and SetupAEComps pass to GetAeComposition appears here, so when adding a composition,
        /// keep this list and the Setup code in step. Nothing indexes this array, so its
        /// alphabetical order carries no meaning.
        /// </summary>
        private string[] _strings_AeCompFilename = new string[] {
            "ABFS_JP_Frm_AECompData",
            "ABFS_Ladder_12x_AECompData",
            "ABFS_Ladder_15x_AECompData",
            "ABFS_Ladder_3x_AECompData",
            "ABFS_Ladder_6x_AECompData",
            "ABFS_Ladder_9x_AECompData",
            "ABFS_PayBar_AECompData",
            "ABFS_Reel_Anti_AECompData",
            "ABFS_Reels_AECompData",
            "ABFS_Winstack_AECompData",
            "ABFS_Winstack_Multiplier_AECompData",
            "HZ_Arrow_AECompData",
            "INF_BG_Left_01_AECompData",
            "INF_BG_Left_02_AECompData",
            "INF_BG_Right_01_AECompData",
            "INF_BG_Right_02_AECompData",
            "INF_BG_Right_03_AECompData",
            "INF_JP_InfoMajor_AECompData",
            "INF_JP_InfoMaxi_AECompData",
            "INF_JP_InfoMega_AECompData",
            "INF_JP_InfoMini_AECompData",
            "INF_JP_InfoMinor_AECompData",
            "JP_Pick_Idle_AECompData",
            "JP_Pick_Reveal_Major_AECompData",
            "JP_Pick_Reveal_Maxi_AECompData",
            "JP_Pick_Reveal_Mega_AECompData",
            "JP_Pick_Reveal_Mini_AECompData",
            "JP_Pick_Reveal_Minor_AECompData",
            "JP_Pick_Winner_Major_AECompData",
            "JP_Pick_Winner_Maxi_AECompData",
            "JP_Pick_Winner_Mega_AECompData",
            "JP_Pick_Winner_Mini_AECompData",
            "JP_Pick_Winner_Minor_AECompData",
            "JP_TickBox_All_AECompData",
            "JP_TickBox_Mega_AECompData",
            "JP_Winstack_AECompData",
            "JP_Winstack_Anti_AECompData",
            "JP_Winstack_Winner_AECompData",
            "PICK_Box_Idle_AECompData",
            "PICK_Box_Reveal_Colour_AECompData",
            "PICK_Box_Reveal_Grey_AECompData",
            "PICK_Box_Reveal_Picked_AECompData",
            "PICK_Darken_AECompData",
            "PICK_Intro_AECompData",
            "PICK_Overlay_AECompData",
            "PICK_Overlay_Idle_AECompData",
            "SYM_ABank_3R_Trigger_AECompData",
            "SYM_ABank_Hit_AECompData",
            "SYM_ABank_Trigger_AECompData",
            "SYM_ABank_Wild_AECompData",
            "SYM_HZ_Wild_AECompData",
            "SYM_HZ_Wild_Morph_AECompData",
            "TRN_AB_FinalTally_Intro_AECompData",
            "TRN_AB_FinalTally_Outro_AECompData",
            "TRN_AB_Intro_AECompData",
            "TRN_AB_Outro_AECompData",
            "TRN_JP_WinnerTally_Intro_AECompData",
            "TRN_JP_WinnerTally_Outro_AECompData"
        };

        /// <summary>
        /// Sound file names. Each one is registered under the key "SND_" + name, and every bare
        /// name used in SetupSounds is listed here with the same spelling.
        /// </summary>
        private string[] _strings_SoundFilename = new string[] {
            "ABTB7_AB_Ant1",
            "ABTB7_AB_Ant2_Miss",
            "ABTB7_AB_Ant3",
            "ABTB7_AB_Credit_Stop",
            "ABTB7_AB_Credit_Sync",
            "ABTB7_AB_CreditWinFixed",
            "ABTB7_AB_HotZoneDrop",
            "ABTB7_AB_Loop",
            "ABTB7_AB_Multiplier_6X",
            "ABTB7_AB_Multiplier_9X",
            "ABTB7_AB_Multiplier_12X",
            "ABTB7_AB_Multiplier_15X",
            "ABTB7_AB_PickTouch",
            "ABTB7_AB_ReelStop_01",
            "ABTB7_AB_ReelStop_02",
            "ABTB7_AB_ReelStop_03",
            "ABTB7_AB_Transin",
            "ABTB7_AB_TransOut",
            "ABTB7_JP_3SymbolMatch",
            "ABTB7_JP_Loop",
            "ABTB7_JP_Major",
            "ABTB7_JP_Maxi",
            "ABTB7_JP_Mega",
            "ABTB7_JP_Mini",
            "ABTB7_JP_Minor",
            "ABTB7_JP_PickTouch",
            "ABTB7_JP_TransOut",
            "ABTB7_PreCog",
            "Set3_AlarmBell",
            "Set3_BG_CR1",
            "Set3_BG_CR2",
            "Set3_BG_CR3",
            "Set3_BG_CR4",
            "Set3_BG_CR5",
            "Set3_BG_CR6",
            "Set3_BG_CR7",
            "Set3_BG_CR8",
            "Set3_BG_CR9",
            "Set3_ReelStop_1",
            "Set3_ReelStop_2",
            "Set3_ReelStop_3",
            "Set3_ReelStop_4",
            "Set3_ReelStop_5"
        };

        /// <summary>
        /// Particle names handed to AddParticlesToAssetConfig. Every name that SetupParticles
        /// passes to GetNewParticleSystem appears here, with the same spelling and case.
        /// </summary>
        private string[] _strings_ParticleFilename = new string[] {
            "ABFS_Bar_LadderWin",
            "ABFS_Pre_Cog",
            "ABFS_Reel_Anti",
            "BG_Reel_Anti",
            "GlowCoins",
            "GlowCoinsAndGems",
            "JP_Box_Reveal_Picked",
            "JP_Major_Sparkles",
            "JP_Major_TickSparkles",
            "JP_Maxi_Sparkles",
            "JP_Maxi_TickSparkles",
            "JP_Mega_Sparkles",
            "JP_Mega_TickSparkles",
            "JP_Mini_Sparkles",
            "JP_Mini_TickSparkles",
            "JP_Minor_Sparkles",
            "JP_Minor_TickSparkles",
            "JP_WinStack_Anti",
            "Pick_Box_Idle",
            "Pick_Box_Reveal_Picked",
            "SYM_ABank_3R_Trigger",
            "SYM_ABank_Hit",
            "SYM_ABank_Trigger",
            "Transition_A",
            "TRN_Sparkles"
        };

        /// <summary>
        /// Does no work beyond passing the atlas to the base class. The asset fields are assigned
        /// only by the Setup methods called from InitializeAssets.
        /// </summary>
        public HydraActionBankAssetMap(Atlas atlas)
          : base(atlas)
        {
        }

        /// <summary>
        /// Runs the base setup first, then appends one config for this feature's bundle. It adds
        /// the Alpha, NonAlpha and Fonts JSON files, the compositions sized to viewWidth and
        /// viewHeight, the sounds, the particles and two text files.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            RENNOTIA.Foundation.AssetConfig actionBankAssetConfig = new RENNOTIA.Foundation.AssetConfig("HydraActionBank.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(actionBankAssetConfig, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(actionBankAssetConfig, "NonAlpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(actionBankAssetConfig, "Fonts", 1);
            // Compositions are added at the current view size taken from viewWidth and viewHeight.
            actionBankAssetConfig.AddAECompositionToAssetConfig(_strings_AeCompFilename, viewWidth, viewHeight);
            // Registering each sound as key "SND_" + name with file name plain name is what lets
            // the GetPhantomSample override find it. For example, file "Set3_AlarmBell" is stored
            // under key "SND_Set3_AlarmBell".
            foreach (string str in this._strings_SoundFilename)
                actionBankAssetConfig.AddFileToLoad(new AssetData("SND_" + str, str, AssetType.Audio));
            actionBankAssetConfig.AddParticlesToAssetConfig(_strings_ParticleFilename);
            // InitializeAssets reads this file back through GetCoordLoader(_DOC_COORDS).
            actionBankAssetConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            actionBankAssetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_30_Lines_ActionBank", AssetType.Text));
            // Without this Add, none of the files listed above are part of the asset configs.
            this.assetConfigs.Add(actionBankAssetConfig);
        }

        /// <summary>
        /// Runs the base initialisation first, then creates the coord loader from the file
        /// registered in InitAssetConfigs, and only then fills the fields.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            // Assigned before any Setup call, so everything those methods do already has the
            // loader available.
            assetMapCoordLoader = GetCoordLoader(_DOC_COORDS);

            SetupSymbols();
            SetupAEComps();
            SetupTextures();
            SetupSounds();
            SetupFonts();
            SetupParticles();
        }

        /// <summary>
        /// Prepends "SND_" to match the keys built in InitAssetConfigs.
        /// GetPhantomSample("ABTB7_PreCog") looks up "SND_ABTB7_PreCog". A name that already
        /// carries the prefix would become "SND_SND_..." and miss.
        /// </summary>
        public override PhantomSample GetPhantomSample(string string_SoundName, bool bUseNewSoundFunctionality = true)
        {
            return base.GetPhantomSample("SND_" + string_SoundName, bUseNewSoundFunctionality);
        }

        /// <summary>
        /// Builds the blank symbol's tile map. It also fetches the 3R trigger composition here,
        /// which SetupAEComps does not load again.
        /// </summary>
        private void SetupSymbols()
        {
            tileMap_AB_Blank = CreateAnimatingTileMapForSymbol("Sym_ABlank_3R");
            aeComp_SYM_ABank_3R_Trigger = GetAeComposition("SYM_ABank_3R_Trigger_AECompData");
        }

        /// <summary>
        /// Looks up each single composition and then fills the per-jackpot, info-banner and ladder
        /// arrays. Idle and winner compositions are marked to loop.
        /// </summary>
        private void SetupAEComps()
        {
            aeComp_SYM_ABank_Hit = GetAeComposition("SYM_ABank_Hit_AECompData");
            aeComp_SYM_ABank_Trigger = GetAeComposition("SYM_ABank_Trigger_AECompData");
            aeComp_SYM_HZ_Wild = GetAeComposition("SYM_HZ_Wild_AECompData");
            aeComp_SYM_HZ_Wild_Morph = GetAeComposition("SYM_HZ_Wild_Morph_AECompData");

            aeComp_PICK_Box_Idle = GetAeComposition("PICK_Box_Idle_AECompData");
            // Marked to loop; the reveal compositions that follow are not.
            aeComp_PICK_Box_Idle.SetLoopFlag(true);
            aeComp_PICK_Box_Reveal_Colour = GetAeComposition("PICK_Box_Reveal_Colour_AECompData");
            aeComp_PICK_Box_Reveal_Grey = GetAeComposition("PICK_Box_Reveal_Grey_AECompData");
            aeComp_PICK_Box_Reveal_Picked = GetAeComposition("PICK_Box_Reveal_Picked_AECompData");
            aeComp_PICK_Darken = GetAeComposition("PICK_Darken_AECompData");
            aeComp_PICK_Intro = GetAeComposition("PICK_Intro_AECompData");
            aeComp_PICK_Overlay = GetAeComposition("PICK_Overlay_AECompData");
            aeComp_PICK_Overlay_Idle = GetAeComposition("PICK_Overlay_Idle_AECompData");
            aeComp_PICK_Overlay_Idle.SetLoopFlag(true);

            aeComp_ABFS_JP_Frm = GetAeComposition("ABFS_JP_Frm_AECompData");
            aeComp_ABFS_PayBar = GetAeComposition("ABFS_PayBar_AECompData");
            aeComp_ABFS_Reel_Anti = GetAeComposition("ABFS_Reel_Anti_AECompData");
            aeComp_ABFS_Reels = GetAeComposition("ABFS_Reels_AECompData");
            aeComp_ABFS_Winstack = GetAeComposition("ABFS_Winstack_AECompData");
            aeCOmp_ABFS_Winstack_Multiplier = GetAeComposition("ABFS_Winstack_Multiplier_AECompData");
            aeComp_HZ_Arrow = GetAeComposition("HZ_Arrow_AECompData");

            aeComp_JP_Winstack = GetAeComposition("JP_Winstack_AECompData");
            aeComp_JP_Winstack_Anti = GetAeComposition("JP_Winstack_Anti_AECompData");
            aeComp_JP_Winstack_Winner = GetAeComposition("JP_Winstack_Winner_AECompData");
            aeComp_JP_Pick_Idle = GetAeComposition("JP_Pick_Idle_AECompData");
            aeComp_JP_Pick_Idle.SetLoopFlag(true);
            aeComp_JP_TickBox_All = GetAeComposition("JP_TickBox_All_AECompData");
            aeComp_JP_TickBox_Mega = GetAeComposition("JP_TickBox_Mega_AECompData");

            aeComp_TRN_AB_FinalTally_Intro = GetAeComposition("TRN_AB_FinalTally_Intro_AECompData");
            aeComp_TRN_AB_FinalTally_Outro = GetAeComposition("TRN_AB_FinalTally_Outro_AECompData");
            aeComp_TRN_AB_Intro = GetAeComposition("TRN_AB_Intro_AECompData");
            aeComp_TRN_AB_Outro = GetAeComposition("TRN_AB_Outro_AECompData");

            aeComp_TRN_JP_WinnerTally_Intro = GetAeComposition("TRN_JP_WinnerTally_Intro_AECompData");
            aeComp_TRN_JP_WinnerTally_Outro = GetAeComposition("TRN_JP_WinnerTally_Outro_AECompData");

            aeComp_SYM_ABank_Wild = GetAeComposition("SYM_ABank_Wild_AECompData");

            // BG Left / Right Info banner
            string[] stringcomp_base_Left = new string[] { "INF_BG_Left_01_AECompData", "INF_BG_Left_02_AECompData", "INF_BG_Right_01_AECompData", "INF_BG_Right_02_AECompData", "INF_BG_Right_03_AECompData" };
            // Sized from the name array, so this array holds both left and right background
            // banners: five entries in all.
            aeComps_InfoBannerBaseLeft = new AnimatingAEComposition[stringcomp_base_Left.Length];
            for (int idx = 0; idx < stringcomp_base_Left.Length; ++idx)
                aeComps_InfoBannerBaseLeft[idx] = GetAeComposition(stringcomp_base_Left[idx]);

            // Right
            string[] stringcomp_base_Right = new string[] { "INF_JP_InfoMini_AECompData", "INF_JP_InfoMinor_AECompData", "INF_JP_InfoMajor_AECompData", "INF_JP_InfoMaxi_AECompData", "INF_JP_InfoMega_AECompData" };
            // The order here is Mini to Mega, the reverse of the pick arrays below.
            aeComps_InfoBannerBaseRight = new AnimatingAEComposition[stringcomp_base_Right.Length];
            for (int idx = 0; idx < stringcomp_base_Right.Length; ++idx)
                aeComps_InfoBannerBaseRight[idx] = GetAeComposition(stringcomp_base_Right[idx]);

            // JP Pick Reveal
            string[] stringcomp_jppick_Reveal = new string[] { "JP_Pick_Reveal_Mega_AECompData", "JP_Pick_Reveal_Maxi_AECompData", "JP_Pick_Reveal_Major_AECompData", "JP_Pick_Reveal_Minor_AECompData", "JP_Pick_Reveal_Mini_AECompData" };
            // Index 0 is Mega and index 4 is Mini, giving TOTAL_JP_TRACKERS entries in the tracker
            // order.
            aeComps_JP_PickReveal = new AnimatingAEComposition[stringcomp_jppick_Reveal.Length];
            // The loop bound is the new array's length, which was just taken from the name array,
            // so the two always match.
            for (int idx = 0; idx < aeComps_JP_PickReveal.Length; ++idx)
                aeComps_JP_PickReveal[idx] = GetAeComposition(stringcomp_jppick_Reveal[idx]);

            // Pick winner
            string[] strings_jppick_Winner = new string[] { "JP_Pick_Winner_Mega_AECompData", "JP_Pick_Winner_Maxi_AECompData", "JP_Pick_Winner_Major_AECompData", "JP_Pick_Winner_Minor_AECompData", "JP_Pick_Winner_Mini_AECompData" };
            aeComps_JP_PickWinner = new AnimatingAEComposition[strings_jppick_Winner.Length];
            for (int idx = 0; idx < aeComps_JP_PickWinner.Length; ++idx)
            {
                aeComps_JP_PickWinner[idx] = GetAeComposition(strings_jppick_Winner[idx]);
                // Every winner composition loops; for example, index 0 (Mega) loops.
                aeComps_JP_PickWinner[idx].SetLoopFlag(true);
            }

            // ABFS_Ladder 3X ~ 15X
            string[] strings_PickWin_Ladder = new[] { "ABFS_Ladder_3x_AECompData", "ABFS_Ladder_6x_AECompData", "ABFS_Ladder_9x_AECompData", "ABFS_Ladder_12x_AECompData", "ABFS_Ladder_15x_AECompData" };
            // Filled in ascending order, so index 0 is 3X and index 4 is 15X.
            aeComps_ABFS_Ladder = new AnimatingAEComposition[strings_PickWin_Ladder.Length];
            for (int idx = 0; idx < aeComps_ABFS_Ladder.Length; ++idx)
                aeComps_ABFS_Ladder[idx] = GetAeComposition(strings_PickWin_Ladder[idx]);
        }

        /// <summary>
        /// Loads the hot-zone edge tiles, the last-free-game tally image and the grey jackpot
        /// buttons from the JSON texture data.
        /// </summary>
        private void SetupTextures()
        {
            texture_HZ_Tile_Left = GetPhantomTextureFromJSON("HZ_Tile_09");
            texture_HZ_Tile_Top = GetPhantomTextureFromJSON("HZ_Tile_10");
            texture_HZ_Tile_BottomRight = GetPhantomTextureFromJSON("HZ_Tile_05");
            texture_HZ_Tile_LeftTop = GetPhantomTextureFromJSON("HZ_Tile_06");
            texture_HZ_Tile_LeftTopBottom = GetPhantomTextureFromJSON("HZ_Tile_03");
            texture_HZ_Tile_LeftTopRight = GetPhantomTextureFromJSON("HZ_Tile_04");
            texture_HZ_Tile_LeftRight = GetPhantomTextureFromJSON("HZ_Tile_07");
            texture_HZ_Tile_TopBottom = GetPhantomTextureFromJSON("HZ_Tile_08");
            texture_HZ_Tile_LeftTopRightBottom = GetPhantomTextureFromJSON("HZ_Tile_02");
            texture_LastFreeGame = GetPhantomTextureFromJSON("Win_AB_GTally_LastFG");

            // The size is fixed at 5 rather than taken from the name array. The loop below reads
            // strings_ImageName by this length, so that array needs at least five names.
            textures_JP_GreyButton = new PhantomTexture[5];
            string[] strings_ImageName = new[] { "JP_PickMega_Grey", "JP_PickMaxi_Grey", "JP_PickMajor_Grey", "JP_PickMinor_Grey", "JP_PickMini_Grey" };
            for (int idx = 0; idx < textures_JP_GreyButton.Length; ++idx)
                textures_JP_GreyButton[idx] = GetPhantomTextureFromJSON(strings_ImageName[idx]);
        }

        /// <summary>
        /// Loads the single samples, then fills each sound array by reusing stringSoundNameArray
        /// for one name list after another. Every lookup goes through the prefixing override.
        /// </summary>
        private void SetupSounds()
        {
            sample_Set3_AlarmBell = GetPhantomSample("Set3_AlarmBell");
            sample_ABTB7_AB_Loop = GetPhantomSample("ABTB7_AB_Loop");
            sample_ABTB7_AB_PickTouch = GetPhantomSample("ABTB7_AB_PickTouch");
            sample_ABTB7_AB_CreditWinFixed = GetPhantomSample("ABTB7_AB_CreditWinFixed");
            sample_ABTB7_AB_HotZoneDrop = GetPhantomSample("ABTB7_AB_HotZoneDrop");
            sample_ABTB7_JP_Loop = GetPhantomSample("ABTB7_JP_Loop");
            sample_ABTB7_JP_PickTouch = GetPhantomSample("ABTB7_JP_PickTouch");
            sample_ABTB7_JP_3SymbolMatch = GetPhantomSample("ABTB7_JP_3SymbolMatch");
            sample_ABTB7_JP_TransOut = GetPhantomSample("ABTB7_JP_TransOut");
            sample_ABTB7_PreCog = GetPhantomSample("ABTB7_PreCog");

            // Reassigned before each array is built, so each array is sized from its own name
            // list.
            string[] stringSoundNameArray = null;
            stringSoundNameArray = new string[] { "Set3_BG_CR1", "Set3_BG_CR2", "Set3_BG_CR3", "Set3_BG_CR4", "Set3_BG_CR5", "Set3_BG_CR6", "Set3_BG_CR7", "Set3_BG_CR8", "Set3_BG_CR9" };
            samples_Set3_BG_CR = new PhantomSample[stringSoundNameArray.Length];
            for (int idx = 0; idx < stringSoundNameArray.Length; ++idx)
                samples_Set3_BG_CR[idx] = GetPhantomSample(stringSoundNameArray[idx]);

            stringSoundNameArray = new string[] { "Set3_ReelStop_1", "Set3_ReelStop_2", "Set3_ReelStop_3", "Set3_ReelStop_4", "Set3_ReelStop_5" };
            samples_Set3_ReelStop = new PhantomSample[stringSoundNameArray.Length];
            for (int idx = 0; idx < samples_Set3_ReelStop.Length; ++idx)
                samples_Set3_ReelStop[idx] = GetPhantomSample(stringSoundNameArray[idx]);

            sample_ABTB7_AB_Credit_Sync = GetPhantomSample("ABTB7_AB_Credit_Sync");
            sample_ABTB7_AB_Credit_Stop = GetPhantomSample("ABTB7_AB_Credit_Stop");
            // The braces that follow only group the statements; they add no condition.
            stringSoundNameArray = new string[] { "ABTB7_AB_ReelStop_01", "ABTB7_AB_ReelStop_02", "ABTB7_AB_ReelStop_03" };
            {
                samples_ABTB7_AB_ReelStop = new PhantomSample[stringSoundNameArray.Length];
                for (int idx = 0; idx < samples_ABTB7_AB_ReelStop.Length; ++idx)
                    samples_ABTB7_AB_ReelStop[idx] = GetPhantomSample(stringSoundNameArray[idx]);
            }

            stringSoundNameArray = new string[] { "ABTB7_AB_Ant1", "ABTB7_AB_Ant2_Miss", "ABTB7_AB_Ant3" };
            {
                samples_ABTB7_AB_Ant = new PhantomSample[stringSoundNameArray.Length];
                for (int idx = 0; idx < samples_ABTB7_AB_Ant.Length; ++idx)
                    samples_ABTB7_AB_Ant[idx] = GetPhantomSample(stringSoundNameArray[idx]);
            }

            // Starts at 6X, so this array is one entry shorter than aeComps_ABFS_Ladder.
            stringSoundNameArray = new string[] { "ABTB7_AB_Multiplier_6X", "ABTB7_AB_Multiplier_9X", "ABTB7_AB_Multiplier_12X", "ABTB7_AB_Multiplier_15X" };
            {
                samples_AB_Multiplier = new PhantomSample[stringSoundNameArray.Length];
                for (int idx = 0; idx < samples_AB_Multiplier.Length; ++idx)
                    samples_AB_Multiplier[idx] = GetPhantomSample(stringSoundNameArray[idx]);
            }

            // The name is spelled "Transin", as in _strings_SoundFilename; a lookup must match
            // that spelling to hit the registered key.
            sample_ABTB7_AB_TransIn = GetPhantomSample("ABTB7_AB_Transin");
            sample_ABTB7_AB_TransOut = GetPhantomSample("ABTB7_AB_TransOut");

            // Ordered Mega to Mini, like the other jackpot arrays.
            stringSoundNameArray = new string[] { "ABTB7_JP_Mega", "ABTB7_JP_Maxi", "ABTB7_JP_Major", "ABTB7_JP_Minor", "ABTB7_JP_Mini" };
            {
                samples_ABTB7_JP_Jackpot = new PhantomSample[stringSoundNameArray.Length];
                for (int idx = 0; idx < samples_ABTB7_JP_Jackpot.Length; ++idx)
                    samples_ABTB7_JP_Jackpot[idx] = GetPhantomSample(stringSoundNameArray[idx]);
            }
        }

        /// <summary>
        /// All three fonts come from the "Fonts1" source; only the name prefix changes.
        /// </summary>
        private void SetupFonts()
        {
            font_Jackpot = GetPhantomFont("Fonts1", "JackpotFont_");
            font_ABTally = GetPhantomFont("Fonts1", "ABTallyFont_");
            font_ABTallyGrey = GetPhantomFont("Fonts1", "ABTallyGreyFont_");
        }

        /// <summary>
        /// Looks up the single particle systems, then the two five-entry jackpot arrays.
        /// </summary>
        private void SetupParticles()
        {
            particle_ABFS_Bar_LadderWin = GetNewParticleSystem("ABFS_Bar_LadderWin");
            particle_ABFS_Pre_Cog = GetNewParticleSystem("ABFS_Pre_Cog");
            particle_ABFS_Reel_Anti = GetNewParticleSystem("ABFS_Reel_Anti");
            particle_BG_Reel_Anti = GetNewParticleSystem("BG_Reel_Anti");
            particle_GlowCoins = GetNewParticleSystem("GlowCoins");
            particle_GlowCoinsAndGems = GetNewParticleSystem("GlowCoinsAndGems");
            particle_JP_Box_Reveal_Picked = GetNewParticleSystem("JP_Box_Reveal_Picked");

            particle_Pick_Box_Idle = GetNewParticleSystem("Pick_Box_Idle");
            particle_Pick_Box_Reveal_Picked = GetNewParticleSystem("Pick_Box_Reveal_Picked");
            particle_SYM_ABank_3R_Trigger = GetNewParticleSystem("SYM_ABank_3R_Trigger");
            particle_SYM_ABank_Hit = GetNewParticleSystem("SYM_ABank_Hit");
            particle_SYM_ABank_Trigger = GetNewParticleSystem("SYM_ABank_Trigger");
            particle_Transition_A = GetNewParticleSystem("Transition_A");

            particle_Jackpot_Winstack_Anti = GetNewParticleSystem("JP_WinStack_Anti");
            particle_TRN_Sparkles = GetNewParticleSystem("TRN_Sparkles");

            // Ordered Mega to Mini. The tick-sparkle array below reuses this local variable with
            // the same order.
            string[] strings_ParticleName = new[] { "JP_Mega_Sparkles", "JP_Maxi_Sparkles", "JP_Major_Sparkles", "JP_Minor_Sparkles", "JP_Mini_Sparkles" };
            particles_Jackpot_Sparkles = new NewPhantomParticleSystem[strings_ParticleName.Length];
            for (int idx = 0; idx < particles_Jackpot_Sparkles.Length; ++idx)
                particles_Jackpot_Sparkles[idx] = GetNewParticleSystem(strings_ParticleName[idx]);

            strings_ParticleName = new[] { "JP_Mega_TickSparkles", "JP_Maxi_TickSparkles", "JP_Major_TickSparkles", "JP_Minor_TickSparkles", "JP_Mini_TickSparkles" };
            particles_Jackpot_TickSparkles = new NewPhantomParticleSystem[strings_ParticleName.Length];
            for (int idx = 0; idx < particles_Jackpot_TickSparkles.Length; ++idx)
                particles_Jackpot_TickSparkles[idx] = GetNewParticleSystem(strings_ParticleName[idx]);
        }

        /// <summary>
        /// Fetches the tile map from a one-name array and wraps it in an AnimatingTileMap. The
        /// remaining constructor arguments are the same for every symbol built here.
        /// </summary>
        private AnimatingTileMap CreateAnimatingTileMapForSymbol(string string_SymbolName)
        {
            PhantomTileMap phantomTileMap = base.GetPhantomTileMap(new string[1] { string_SymbolName });

            return new AnimatingTileMap(phantomTileMap, null, 0, 0, 0, 16f);
        }
    }
}
