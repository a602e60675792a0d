/*
 * Declares the animations, textures, fonts, particle systems, sounds and data loaders of the
 * KronosFatherOfZeusHD slot as public fields for other game code to read, and fills them in two
 * passes. InitAssetConfigs first registers every file name with one asset bundle config.
 * InitializeAssets later turns the loaded files into objects and stores them in the fields. The
 * name arrays and constants declared here feed both passes, so a name fetched in the second pass
 * must have been registered in the first. Within InitializeAssets the coordinate loader is built
 * before SetupAEComps, which reads its clip rectangles by index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD {
    /// <summary>
    /// Extends AssetMap, which takes the Atlas in its constructor and supplies the InitAssetConfigs
    /// and InitializeAssets hooks overridden here; both overrides call the base version before
    /// doing their own work.
    /// </summary>
    public class KronosFatherOfZeusHDAssetMap : AssetMap {

        /// <summary>
        /// Name of the math text document. InitAssetConfigs registers it as a Text asset and
        /// InitializeAssets reads it back through GetMathLoader, so this one constant keeps the
        /// registered name and the fetched name equal.
        /// </summary>
        private const string _DOC_MATH = "KronosFatherOfZeus96";
        /// <summary>
        /// Name of the screen coordinate text document. It is registered and fetched like the math
        /// document, and the rectangles it yields, looked up by index, become the clip regions set
        /// in SetupAEComps.
        /// </summary>
        private const string _DOC_COORDS = "Kronos_Unity_ScreenCoords";

        /// <summary>
        /// The single composition fields stay null until SetupAEComps assigns them. Each one is
        /// fetched from sAECompFilenames by position, so the field and the filename at that
        /// position must describe the same animation.
        /// </summary>
        public AnimatingAEComposition ae_PLT_Bkg_Frame;
        public AnimatingAEComposition ae_PLT_FG_Bkg_Frame;
        public AnimatingAEComposition ae_BonusHit;
        public AnimatingAEComposition ae_FreeSpinsAwarded;
        public AnimatingAEComposition ae_FreeSpinsAwardedZoom;
        public AnimatingAEComposition ae_BonusAnticipation;
        public AnimatingAEComposition ae_TRN_Intro_Enter;
        public AnimatingAEComposition ae_Lightning_FullScreen;
        public AnimatingAEComposition ae_FreeSpinsAwarded_ClickToStart;
        /// <summary>
        /// Marked looping in SetupAEComps and clipped to coordinate rectangle 15, the only
        /// composition here that uses that rectangle.
        /// </summary>
        public AnimatingAEComposition ae_Kronos_Sym_A_4HighGrowLoop;
        public AnimatingAEComposition ae_BG_Sym_LightningTrigger;
        public AnimatingAEComposition ae_Bg_Sym_ProgTriggerBolt;
        public AnimatingAEComposition ae_FG_RespinMeter;
        public AnimatingAEComposition ae_BNS_Reel_Kronos;
        public AnimatingAEComposition ae_BNS_Kronos_FullScreen_Clouds;
        public AnimatingAEComposition ae_Bns_Reel_Bck;
        public AnimatingAEComposition ae_FG_FireBowls_AECompData;
        public AnimatingAEComposition ae_CEL_Attach_CoinSpin_AECompData;
        public AnimatingAEComposition ae_BNS_Reel_Lightning;
        public AnimatingAEComposition ae_TRN_Lightning_Respin_BnsReel;
        public AnimatingAEComposition ae_FG_Reel_Awarded_AECompData;
        public AnimatingAEComposition ae_Bkg_PLT_BG_Clouds;
        public AnimatingAEComposition ae_Bkg_PLT_GradientClouds;
        public AnimatingAEComposition ae_Bkg_PLT_Respin_Clouds;
        public AnimatingAEComposition ae_Bkg_PLT_BigWinClouds;
        public AnimatingAEComposition ae_Bg_Sym_Megaminormajor_JackpotOverlay;
        /// <summary>
        /// The winning compositions from Winning_1 through Winning_4_4 are each clipped to
        /// cellRect, coordinate rectangle 23. Winning_1 is also the object placed in several slots
        /// of both symbol composition arrays.
        /// </summary>
        public AnimatingAEComposition ae_Sym_Kronos_Winning_1;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_1_Overlay;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_2_1;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_2_2;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_3_1;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_3_2;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_3_3;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_4_1;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_4_2;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_4_3;
        public AnimatingAEComposition ae_Sym_Kronos_Winning_4_4;
        public AnimatingAEComposition ae_BG_SYM_Kronos_GROW_2;
        public AnimatingAEComposition ae_BG_SYM_Kronos_GROW_3;
        public AnimatingAEComposition ae_BG_SYM_Kronos_GROW_4;
        public AnimatingAEComposition ae_SYM_KronosIdle;
        public AnimatingAEComposition ae_SYM_KronosIdle_Overlay;
        /// <summary>
        /// The three hit compositions are clipped to coordinate rectangle 20, the stackCellRect in
        /// SetupAEComps, not to the 23 that the winning compositions use.
        /// </summary>
        public AnimatingAEComposition ae_SYM_KronosHit_00;
        public AnimatingAEComposition ae_SYM_KronosHit_01;
        public AnimatingAEComposition ae_SYM_KronosHit_02;
        public AnimatingAEComposition ae_BG_SYM_WildOverlay;
        public AnimatingAEComposition ae_Respin_Fullscreen_Lightning;
        public AnimatingAEComposition ae_BNS_Reel_LightningIntro;
        public AnimatingAEComposition ae_Respin_Fullscreen_LightningExit;
        /// <summary>
        /// Indexed by symbol number, 19 slots in each array, filled by SetupSymbols. A slot whose
        /// name in the symbol table is the empty string holds null, so readers must check a slot
        /// before use; in the current tables slots 1 to 8 and 12 are filled.
        /// </summary>
        public AnimatingTileMap[] pAnims_MainSymbols;
        public AnimatingTileMap[] pAnims_FreeSymbols;
        /// <summary>
        /// Both arrays have 19 slots indexed like the tile map arrays. SetupAEComps fills slots 0,
        /// 9, 10, 11, 13 and 14 to 18; slots 1 to 8 and 12 stay null. Slots 9 and 14 to 17 of both
        /// arrays all hold the same ae_Sym_Kronos_Winning_1 object, so a clip, loop or layer change
        /// made through any of them shows through all the others and through the field itself.
        /// </summary>
        public AnimatingAEComposition[] pAE_MainSymbols;
        public AnimatingAEComposition[] pAE_FreeSymbols;
        /// <summary>
        /// Five slots, all set in SetupAEComps from the FG_Reel filenames.
        /// </summary>
        public AnimatingAEComposition[] pAE_BonusSymbols;
        public PhantomTexture pTexture_RespinLogo;
        public PhantomTexture pTexture_WintackCell;
        public PhantomTexture pTexture_WintackGridOverlay;
        public PhantomTexture pTexture_JackpotSpinsBG;
        public PhantomTexture pTexture_Dummy;
        /// <summary>
        /// Four entries, indices 0 to 3, set in SetupTextures from named JSON textures.
        /// </summary>
        public PhantomTexture[] pTexture_InfoTexts;
        /// <summary>
        /// One texture per entry of the shadow name list in SetupTextures, 19 in all, the same
        /// count as the symbol arrays.
        /// </summary>
        public PhantomTexture[] pTexture_SymShadows;
        public PhantomTexture pTexture_KronosSymbol;
        /// <summary>
        /// Every font is fetched from the "Fonts1" source with a name prefix such as
        /// "BigWinOverlay_".
        /// </summary>
        public PhantomFont pFont_BigWinOverlay;
        public PhantomFont pFont_FG_Respin_Tally;
        public PhantomFont pFont_FreeGamesAwarded;
        public PhantomFont pFont_Winstack_Tally;
        public PhantomFont pFont_Jackpot_Tally;
        public PhantomFont pFont_White_Jackpot_Tally;
        public PhantomFont pFont_BigWin_Tally;
        /// <summary>
        /// Particle fields are fetched by position from sParticleFilenames in SetupParticles. Only
        /// BW_FireFlames and BW_FireWorksTrail are marked looping there.
        /// </summary>
        public NewPhantomParticleSystem pParticle_AnticipationSmokeLeft;
        public NewPhantomParticleSystem pParticle_AnticipationSmokeRight;
        public NewPhantomParticleSystem pParticle_AnticipationSparkles;
        public NewPhantomParticleSystem pParticle_BW_CloudsGradient;
        public NewPhantomParticleSystem pParticle_BW_FireFlames;
        public NewPhantomParticleSystem pParticle_BW_CoinSpray;
        public NewPhantomParticleSystem pParticle_BW_FireWorksTrail;
        public NewPhantomParticleSystem pParticle_FG_Reel_Coins;
        public NewPhantomParticleSystem pParticle_FG_Tally_Lightning;
        public NewPhantomParticleSystem pParticle_Lightning_1Reel;
        public NewPhantomParticleSystem pParticle_Lightning_4Reel;
        public NewPhantomParticleSystem pParticle_Sym_BonusTriggered_HIT_4Symbol;
        public NewPhantomParticleSystem pParticle_LightningHit_00;
        public NewPhantomParticleSystem pParticle_LightningHit_01;
        public NewPhantomParticleSystem pParticle_LightningHit_02;
        /// <summary>
        /// Sized to sBigWin_Words in SetupSounds, one sample per word at the same index.
        /// </summary>
        public PhantomSample[] pSamples_BW_Words;
        /// <summary>
        /// Built in InitializeAssets before any Setup method runs, because SetupAEComps reads
        /// rectangles from it.
        /// </summary>
        public CoordLoader coordLoader;
        public MathLoader mathLoader;
        /// <summary>
        /// 57 composition names, all registered in InitAssetConfigs. SetupAEComps reads them by
        /// position. For example, index 31 is SYM_Kronos_Winning_1_AECompData and feeds
        /// ae_Sym_Kronos_Winning_1, and index 45 is SYM_KronosIdle_AECompData. Inserting or
        /// removing a name before the end shifts every later index and binds fields to the wrong
        /// animation. A name added at the end leaves the existing indices as they are.
        /// </summary>
        string[] sAECompFilenames = new string[] {"BG_Sym_BonusTriggered_AECompData", "BG_Sym_LightningTrigger_AECompData", "BG_Sym_ProgTriggerBolt_AECompData", "BG_Sym_Wild_AECompData", "BNS_Kronos_FullScreen_Clouds_AECompData", "BNS_Reel_Kronos_AECompData", "CEL_Attach_CoinSpin_AECompData", "FG_Anticipation_AECompData", "FG_FireBowls_AECompData", "FG_FreeSpinsAwarded_AECompData", "FG_FreeSpinsAwarded_ClickToStart_AECompData", "FG_Reel_Awarded_AECompData", "FG_Reel_Kronos_AECompData", "FG_Reel_Major_AECompData", "FG_Reel_Mega_AECompData", "FG_Reel_Mini_AECompData", "FG_Reel_Minor_AECompData", "FG_RespinMeter_AECompData", "FG_Sym_megaminormajor_AECompData", "Lightning_FullScreen_AECompData", "PLT_Bkg_Frame_AECompData", "PLT_FG_Bkg_Frame_AECompData", "TRN_Intro_Enter_AECompData", "Bns_Reel_Bck_AECompData", "BNS_Reel_Lightning_AECompData", "TRN_Lightning_Respin_BnsReel_AECompData", "Kronos_Sym_A_4High_4_LOOP_AECompData", "Bkg_PLT_BG_Clouds_AECompData", "Bkg_PLT_GradientClouds_AECompData", "Bkg_PLT_Respin_Clouds_AECompData", "BG_Sym_MegaMinorMajor_Jackpotoverlay_AECompData", "SYM_Kronos_Winning_1_AECompData", "SYM_Kronos_Winning_2_1_AECompData", "SYM_Kronos_Winning_2_2_AECompData", "SYM_Kronos_Winning_3_1_AECompData", "SYM_Kronos_Winning_3_2_AECompData", "SYM_Kronos_Winning_3_3_AECompData", "SYM_Kronos_Winning_4_1_AECompData", "SYM_Kronos_Winning_4_2_AECompData", "SYM_Kronos_Winning_4_3_AECompData", "SYM_Kronos_Winning_4_4_AECompData", "SYM_Kronos_Winning_1_Overlay_AECompData", "BG_SYM_Kronos_GROW_2_AECompData", "BG_SYM_Kronos_GROW_3_AECompData", "BG_SYM_Kronos_GROW_4_AECompData", "SYM_KronosIdle_AECompData", "SYM_KronosIdle_Overlay_AECompData", "SYM_KronosHit_00_AECompData", "SYM_KronosHit_01_AECompData", "SYM_KronosHit_02_AECompData", "BG_Sym_WildOverlay_AECompData", "FG_FreeSpinsAwardedZoom_AECompData", "Respin_Fullscreen_Lightning_AECompData", "BNS_Reel_LightningIntro_AECompData", "Respin_Fullscreen_LightningExit_AECompData", "Bkg_PLT_BigWinClouds_AECompData", "BG_Sym_BonusTriggered_HIT_AECompData" };
        /// <summary>
        /// 16 particle names registered in InitAssetConfigs and read by position in SetupParticles.
        /// List order and field order differ: for example, index 3, FG_Reel_Coins, feeds
        /// pParticle_FG_Reel_Coins, and index 6, Attach_CoinSpin, feeds pParticle_BW_CoinSpray.
        /// </summary>
        string[] sParticleFilenames = new string[] {"Anticipation_Smoke_Left", "Anticipation_Smoke_Right", "Anticipation_Sparkles", "FG_Reel_Coins", "Clouds_Gradient", "SYM_Fire_Particle_Kronos", "Attach_CoinSpin", "Kronos_Fireworks", "FireworksTrail", "FG_Tally_Lightning", "Lightning_1Reel", "Lightning_4Reel", "Sym_BonusTriggered_HIT_4Symbol", "LightningHit_00", "LightningHit_01", "LightningHit_02" };
        /// <summary>
        /// 30 voice sample names registered without the SND_ prefix. Each one equals "en_US_" plus
        /// the sBigWin_Words entry at the same index, which is the key SetupSounds builds to fetch
        /// them, so the two lists must keep the same words.
        /// </summary>
        string[] sSampleFilenames = new string[] {"en_US_Amazing", "en_US_Astounding", "en_US_Awesome", "en_US_Beautiful", "en_US_Excellent", "en_US_Exceptional", "en_US_Exquisite", "en_US_Extraordinary", "en_US_Fabulous", "en_US_Fantastic", "en_US_Impressive", "en_US_Improbable", "en_US_Inconceivable", "en_US_Incredible", "en_US_Magnificent", "en_US_Monumental", "en_US_Outstanding", "en_US_Phenomenal", "en_US_Prodigious", "en_US_Remarkable", "en_US_Ridiculous", "en_US_Scintillating", "en_US_Spectacular", "en_US_Stunning", "en_US_Stupendous", "en_US_Superb", "en_US_Superior", "en_US_Terrific", "en_US_Unbelievable", "en_US_Unimaginable" };
        /// <summary>
        /// Its length sets the size of pSamples_BW_Words. Index i gives both the displayed word and
        /// the sample key: for i = 0, "Amazing" becomes "en_US_Amazing", entry 0 of
        /// sSampleFilenames.
        /// </summary>
        public string[] sBigWin_Words = new string[] {"Amazing", "Astounding", "Awesome", "Beautiful", "Excellent", "Exceptional", "Exquisite", "Extraordinary", "Fabulous", "Fantastic", "Impressive", "Improbable", "Inconceivable", "Incredible", "Magnificent", "Monumental", "Outstanding", "Phenomenal", "Prodigious", "Remarkable", "Ridiculous", "Scintillating", "Spectacular", "Stunning", "Stupendous", "Superb", "Superior", "Terrific", "Unbelievable", "Unimaginable" };
        /// <summary>
        /// Each single sample field holds a fresh PhantomSample from construction until SetupSounds
        /// replaces it with the sample loaded under its SND_ key. Every such field declared here is
        /// reassigned there.
        /// </summary>
        public PhantomSample pSample_ELECTRICITY_20_SEC = new PhantomSample();
        public PhantomSample pSample_ELECTRICITY_SHORTER = new PhantomSample();
        public PhantomSample pSample_en_US_Kronos = new PhantomSample();
        public PhantomSample pSample_FS_INTRO_RmnDnsty = new PhantomSample();
        public PhantomSample pSample_FS_MUSIC_EDIT_2_RmnDnsty = new PhantomSample();
        public PhantomSample pSample_Lightning1 = new PhantomSample();
        public PhantomSample pSample_Lightning2 = new PhantomSample();
        public PhantomSample pSample_PROG_WHEEL_AWARDv2 = new PhantomSample();
        public PhantomSample pSample_PROG_WHEEL_SPIN_EQ1 = new PhantomSample();
        public PhantomSample pSample_RESPIN_END_HHSR_FX = new PhantomSample();
        public PhantomSample pSample_RESPIN_LIGHTNING_FX = new PhantomSample();
        public PhantomSample pSample_RESPIN_LIGHTNING_LONG = new PhantomSample();
        public PhantomSample pSample_RESPIN_PROG_HIT = new PhantomSample();
        public PhantomSample pSample_RESPIN_ZEUS_HIT_1 = new PhantomSample();
        public PhantomSample pSample_LiquidAnticipationWW2 = new PhantomSample();
        public PhantomSample pSample_LiquidBigWinFlyby3B_3kDip = new PhantomSample();
        public PhantomSample pSample_LiquidTriggersV2_1 = new PhantomSample();
        /// <summary>
        /// 21 slots allocated here and not reallocated. SetupSounds fills all of them, indices 0 to
        /// 20. Slots 14 to 20 share their base names with stinger slots 14 to 20.
        /// </summary>
        public PhantomSample[] pSamples_LiquidBangUps = new PhantomSample[21];
        /// <summary>
        /// 21 slots, parallel to pSamples_LiquidBangUps. Slots 0 and 1 are set to null, slots 2 to
        /// 13 each load SND_HostBangEnd, and slots 14 to 20 load the _Stinger version of the
        /// bang-up at the same index. Code that indexes this array must allow for the two null
        /// entries.
        /// </summary>
        public PhantomSample[] pSamples_LiquidStingers = new PhantomSample[21];
        public PhantomSample pSample_BonusGuarantee = new PhantomSample();
        public PhantomSample pSample_WILD_ANIM_5 = new PhantomSample();
        public PhantomSample pSample_KSOZ_FireworkLoop = new PhantomSample();

        /// <summary>
        /// Hands the atlas to AssetMap; no assets are created until the two overridden hooks run.
        /// </summary>
        public KronosFatherOfZeusHDAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// First pass: only names and types are recorded here and nothing is turned into a usable
        /// object. The config built here lists every file that InitializeAssets later fetches by
        /// name.
        /// </summary>
        protected override void InitAssetConfigs() {
            base.InitAssetConfigs();
            // All of this class's files come from this one bundle, so a name fetched later that is
            // missing from this config has no source.
            var assetConfigFromBundle = new AssetConfig("KronosFatherOfZeusHD.unity3d");
            // Registers the JSON data of the "Alpha", "NonAlpha" and "Fonts" groups. The texture
            // and tile map lookups in SetupTextures and SetupSymbols, and the font lookups in
            // SetupFonts, all read from these groups.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Fonts", 1);
            // The inherited view width and height are passed along with all 57 composition names.
            assetConfigFromBundle.AddAECompositionToAssetConfig(sAECompFilenames, viewWidth, viewHeight);
            // Two separate sound registrations. The voice samples go in under their plain file
            // names, and AddSoundsToConfig adds the rest under SND_ keys that map to file names.
            // SetupSounds must use the matching form of each name.
            assetConfigFromBundle.AddSoundsToAssetConfig(sSampleFilenames);
            AddSoundsToConfig(assetConfigFromBundle);
            assetConfigFromBundle.AddParticlesToAssetConfig(sParticleFilenames);
            // Both text documents are registered as AssetType.Text, and InitializeAssets reads
            // them back through the same constants.
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            // The config takes effect only once it is added to the inherited list; names
            // registered after this line would not be part of it.
            assetConfigs.Add(assetConfigFromBundle);
        }

        /// <summary>
        /// Second pass: the base assets are set up first, then the loaders, then each asset family
        /// is fetched by the names registered in InitAssetConfigs.
        /// </summary>
        protected override void InitializeAssets() {
            base.InitializeAssets();
            mathLoader = GetMathLoader(_DOC_MATH, false, false);
            // Must stay ahead of SetupAEComps, which calls coordLoader.GetRect.
            coordLoader = GetCoordLoader(_DOC_COORDS);
            // The remaining Setup methods share no state with one another beyond the name arrays,
            // so their order among themselves carries no dependency in the code shown.
            SetupAEComps();
            SetupTextures();
            SetupSymbols();
            SetupFonts();
            SetupSounds();
            SetupParticles();
        }

        /// <summary>
        /// Builds the main and free game tile map arrays from two parallel name tables, one slot
        /// per symbol number.
        /// </summary>
        void SetupSymbols() {
            // Position is the symbol number, as the trailing comments label it. An empty string
            // means that symbol has no tile map here and its slot is left null.
            string[] tileMapNames ={string.Empty, //BLANK
                                    "BG_Sym_J",
                                    "BG_Sym_Q",
                                    "BG_Sym_K",
                                    "BG_Sym_A",
                                    "BG_Sym_Bracelet",
                                    "BG_Sym_Throne",
                                    "BG_Sym_Lion",
                                    "BG_Sym_Pegasus",
                                    string.Empty, //BONUS
                                    string.Empty, //Progressive
                                    string.Empty, //Escape
                                    "BG_Sym_Dummy", //Wild
                                    string.Empty, //Wild in free 1
                                    string.Empty, //Wild in free 2
                                    string.Empty, //Wild in free 3
                                    string.Empty, //Wild in free 4
                                    string.Empty, //Wild in free 5
                                    string.Empty  //Winning
            };
            // Entry for entry the same as tileMapNames. Changing one table alone makes the free
            // game symbols differ from the main game ones.
            string[] freeTileMaps ={ string.Empty, //BLANK
                                    "BG_Sym_J",
                                    "BG_Sym_Q",
                                    "BG_Sym_K",
                                    "BG_Sym_A",
                                    "BG_Sym_Bracelet",
                                    "BG_Sym_Throne",
                                    "BG_Sym_Lion",
                                    "BG_Sym_Pegasus",
                                    string.Empty, //BONUS
                                    string.Empty, //Progressive
                                    string.Empty, //Escape
                                    "BG_Sym_Dummy", //Wild
                                    string.Empty, //Wild in free 1
                                    string.Empty, //Wild in free 2
                                    string.Empty, //Wild in free 3
                                    string.Empty, //Wild in free 4
                                    string.Empty, //Wild in free 5
                                    string.Empty  //Winning
            };

            pAnims_MainSymbols = new AnimatingTileMap[19];
            pAnims_FreeSymbols = new AnimatingTileMap[19];
            // The bound 19 is fixed, not taken from the tables, so both tables and both arrays
            // must have at least 19 entries. Each currently has exactly 19.
            for (int i = 0; i < 19; i++) { //Load the 9png symbols
                // An entry passes this test and is loaded only when it differs from string.Empty.
                // With the current table, slot 1 ("BG_Sym_J") is loaded and slot 0 stays null.
                if (tileMapNames[i] != string.Empty) {
                    PhantomTileMap symbol;
                    // GetPhantomTileMap takes an array of names, so each single name is wrapped in
                    // a one-element array.
                    string[] tileMapName = new string[] { tileMapNames[i] };
                    symbol = GetPhantomTileMap(tileMapName);
                    pAnims_MainSymbols[i] = new AnimatingTileMap(symbol);
                }
                else
                    pAnims_MainSymbols[i] = null;
                if (freeTileMaps[i] != string.Empty) {
                    PhantomTileMap symbol;
                    string[] tileMapName = new string[] { freeTileMaps[i] };
                    symbol = GetPhantomTileMap(tileMapName);
                    pAnims_FreeSymbols[i] = new AnimatingTileMap(symbol);
                }
                else
                    pAnims_FreeSymbols[i] = null;
            }
        }

        /// <summary>
        /// Loads the single textures, the four info texts and one shadow texture per symbol slot,
        /// all looked up by name in the JSON data.
        /// </summary>
        void SetupTextures() {
            pTexture_RespinLogo = GetPhantomTextureFromJSON("BG_LightningRespin_INF_Trigger");
            pTexture_WintackCell = GetPhantomTextureFromJSON("Winstack_00");
            pTexture_WintackGridOverlay = GetPhantomTextureFromJSON("Winstack_Tally_Grid");
            pTexture_JackpotSpinsBG = GetPhantomTextureFromJSON("BNS_Reel_Spins_Meter");
            pTexture_Dummy = GetPhantomTextureFromJSON("Dummy");
            pTexture_KronosSymbol = GetPhantomTextureFromJSON("BG_Sym_Kronos_Static");
            pTexture_InfoTexts = new PhantomTexture[4];
            pTexture_InfoTexts[0] = GetPhantomTextureFromJSON("Kronos_Winstack_Logo");
            pTexture_InfoTexts[1] = GetPhantomTextureFromJSON("BG_Info_FillReelWithLightningTrigger");
            pTexture_InfoTexts[2] = GetPhantomTextureFromJSON("BG_Info_3OrMoreTriggerBonus");
            pTexture_InfoTexts[3] = GetPhantomTextureFromJSON("BG_Info_WinAProgressive");
            // 19 names, one per symbol slot. Slots 0 and 9 share "BG_Sym_Shadow", and slots 11 to
            // 18 all use "BG_Sym_Dummy".
            string[] shadowFilenames = { "BG_Sym_Shadow", "BG_Sym_J_Shadow", "BG_Sym_Q_Shadow", "BG_Sym_K_Shadow", "BG_Sym_A_Shadow", "BG_Sym_Bracelet_Shadow", "BG_Sym_Throne_Shadow", "BG_Sym_Lion_Shadow", "BG_Sym_Pegasus_Shadow", "BG_Sym_Shadow", "BG_Sym_BonusTrigger_Shadow", "BG_Sym_Dummy", "BG_Sym_Dummy", "BG_Sym_Dummy", "BG_Sym_Dummy", "BG_Sym_Dummy", "BG_Sym_Dummy", "BG_Sym_Dummy", "BG_Sym_Dummy" };
            // The array length comes from the name list, so adding a name adds a slot without
            // another change here.
            pTexture_SymShadows = new PhantomTexture[shadowFilenames.Length];
            for (int i = 0; i < pTexture_SymShadows.Length; i++) {
                pTexture_SymShadows[i] = GetPhantomTextureFromJSON(shadowFilenames[i]);
            }
        }

        /// <summary>
        /// Each font is looked up in the same "Fonts1" source by a name prefix.
        /// </summary>
        void SetupFonts() {
            pFont_BigWinOverlay = GetPhantomFont("Fonts1", "BigWinOverlay_");
            pFont_FG_Respin_Tally = GetPhantomFont("Fonts1", "FG_Respin_Tally_");
            pFont_FreeGamesAwarded = GetPhantomFont("Fonts1", "FreeGamesAwarded_");
            pFont_Winstack_Tally = GetPhantomFont("Fonts1", "Winstack_Tally_");
            pFont_Jackpot_Tally = GetPhantomFont("Fonts1", "Jackpot_Tally_");
            pFont_White_Jackpot_Tally = GetPhantomFont("Fonts1", "White_Jackpot_Tally_");
            pFont_BigWin_Tally = GetPhantomFont("Fonts1", "Big_Win_Countup_");
        }

        /// <summary>
        /// Fetches every composition by its position in sAECompFilenames and sets up each one's
        /// clip rectangle, loop flag or disabled layer. The same composition object is stored in
        /// more than one field or slot in several places.
        /// </summary>
        void SetupAEComps() {
            // Three coordinate rectangles, looked up by their index in the coordinates document,
            // serve as clip regions: 23 as cellRect, 14 for overlays and 22 for the wild slot 0
            // animation.
            PhantomRect cellRect = coordLoader.GetRect(23);
            PhantomRect bonusReelSymOverlayRect = coordLoader.GetRect(14);
            PhantomRect bonusReelSymFlyingHitRect = coordLoader.GetRect(22);
            ae_Sym_Kronos_Winning_1 = GetAeComposition(sAECompFilenames[31]);
            // Clips the composition's drawing to the given rectangle. Each winning composition
            // gets cellRect, except the Winning_1 overlay, which uses the overlay rectangle.
            ae_Sym_Kronos_Winning_1.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_1_Overlay = GetAeComposition(sAECompFilenames[41]);
            ae_Sym_Kronos_Winning_1_Overlay.CreateRelativeClipRect(bonusReelSymOverlayRect);
            ae_Sym_Kronos_Winning_2_1 = GetAeComposition(sAECompFilenames[32]);
            ae_Sym_Kronos_Winning_2_1.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_2_2 = GetAeComposition(sAECompFilenames[33]);
            ae_Sym_Kronos_Winning_2_2.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_3_1 = GetAeComposition(sAECompFilenames[34]);
            ae_Sym_Kronos_Winning_3_1.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_3_2 = GetAeComposition(sAECompFilenames[35]);
            ae_Sym_Kronos_Winning_3_2.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_3_3 = GetAeComposition(sAECompFilenames[36]);
            ae_Sym_Kronos_Winning_3_3.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_4_1 = GetAeComposition(sAECompFilenames[37]);
            ae_Sym_Kronos_Winning_4_1.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_4_2 = GetAeComposition(sAECompFilenames[38]);
            ae_Sym_Kronos_Winning_4_2.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_4_3 = GetAeComposition(sAECompFilenames[39]);
            ae_Sym_Kronos_Winning_4_3.CreateRelativeClipRect(cellRect);
            ae_Sym_Kronos_Winning_4_4 = GetAeComposition(sAECompFilenames[40]);
            ae_Sym_Kronos_Winning_4_4.CreateRelativeClipRect(cellRect);

            // Slot 0 takes the BG_Sym_Wild composition clipped to rectangle 22. Slot 10 takes
            // BG_Sym_BonusTriggered clipped to rectangle 14. Slot 11 takes BG_Sym_LightningTrigger
            // with no clip.
            pAE_MainSymbols = new AnimatingAEComposition[19];
            pAE_MainSymbols[0] = GetAeComposition(sAECompFilenames[3]);
            pAE_MainSymbols[0].CreateRelativeClipRect(bonusReelSymFlyingHitRect);
            pAE_MainSymbols[10] = GetAeComposition(sAECompFilenames[0]);
            pAE_MainSymbols[10].CreateRelativeClipRect(bonusReelSymOverlayRect);
            pAE_MainSymbols[11] = GetAeComposition(sAECompFilenames[1]);
            // Stores a reference, not a new object: slot 9 here, slots 14 to 17 below and the same
            // slots of pAE_FreeSymbols all point at ae_Sym_Kronos_Winning_1.
            pAE_MainSymbols[9] = ae_Sym_Kronos_Winning_1;
            // Slot 13 stores a Clone() of the KronosIdle composition, clipped to cellRect, rather
            // than the fetched object itself. ae_SYM_KronosIdle is fetched from the same name
            // again further down.
            pAE_MainSymbols[13] = (GetAeComposition(sAECompFilenames[45]).Clone() as AnimatingAEComposition);
            pAE_MainSymbols[13].CreateRelativeClipRect(cellRect);
            pAE_MainSymbols[14] = ae_Sym_Kronos_Winning_1;
            pAE_MainSymbols[15] = ae_Sym_Kronos_Winning_1;
            pAE_MainSymbols[16] = ae_Sym_Kronos_Winning_1;
            pAE_MainSymbols[17] = ae_Sym_Kronos_Winning_1;
            // Slot 18 takes FG_Sym_megaminormajor with no clip rectangle.
            pAE_MainSymbols[18] = GetAeComposition(sAECompFilenames[18]);

            // Same slot layout and sources as pAE_MainSymbols, including its own Clone() in slot
            // 13 and the shared Winning_1 object in slots 9 and 14 to 17.
            pAE_FreeSymbols = new AnimatingAEComposition[19];
            pAE_FreeSymbols[0] = GetAeComposition(sAECompFilenames[3]);
            pAE_FreeSymbols[0].CreateRelativeClipRect(bonusReelSymFlyingHitRect);
            pAE_FreeSymbols[10] = GetAeComposition(sAECompFilenames[0]);
            pAE_FreeSymbols[10].CreateRelativeClipRect(bonusReelSymOverlayRect);
            pAE_FreeSymbols[11] = GetAeComposition(sAECompFilenames[1]);
            pAE_FreeSymbols[9] = ae_Sym_Kronos_Winning_1;
            pAE_FreeSymbols[13] = (GetAeComposition(sAECompFilenames[45]).Clone() as AnimatingAEComposition);
            pAE_FreeSymbols[13].CreateRelativeClipRect(cellRect);
            pAE_FreeSymbols[14] = ae_Sym_Kronos_Winning_1;
            pAE_FreeSymbols[15] = ae_Sym_Kronos_Winning_1;
            pAE_FreeSymbols[16] = ae_Sym_Kronos_Winning_1;
            pAE_FreeSymbols[17] = ae_Sym_Kronos_Winning_1;
            pAE_FreeSymbols[18] = GetAeComposition(sAECompFilenames[18]);

            // Slot order differs from filename order: slot 0 takes entry 15 (Mini), slot 1 entry
            // 16 (Minor), slot 2 entry 13 (Major), slot 3 entry 14 (Mega) and slot 4 entry 12
            // (Kronos).
            pAE_BonusSymbols = new AnimatingAEComposition[5];
            pAE_BonusSymbols[1] = GetAeComposition(sAECompFilenames[16]);
            pAE_BonusSymbols[0] = GetAeComposition(sAECompFilenames[15]);
            pAE_BonusSymbols[2] = GetAeComposition(sAECompFilenames[13]);
            pAE_BonusSymbols[3] = GetAeComposition(sAECompFilenames[14]);
            pAE_BonusSymbols[4] = GetAeComposition(sAECompFilenames[12]);

            // Each frame composition has one layer turned off by its index within that
            // composition: 22 for the main frame and 29 for the free game frame. The indices are
            // specific to each composition's data.
            ae_PLT_Bkg_Frame = GetAeComposition(sAECompFilenames[20]);
            ae_PLT_Bkg_Frame.SetLayerDisabled(22, true);
            ae_PLT_FG_Bkg_Frame = GetAeComposition(sAECompFilenames[21]);
            ae_PLT_FG_Bkg_Frame.SetLayerDisabled(29, true);

            // Uses entry 56, the last filename, BG_Sym_BonusTriggered_HIT, clipped to the overlay
            // rectangle 14.
            ae_BonusHit = GetAeComposition(sAECompFilenames[56]);
            ae_BonusHit.CreateRelativeClipRect(bonusReelSymOverlayRect);
            ae_FreeSpinsAwarded = GetAeComposition(sAECompFilenames[9]);
            ae_FreeSpinsAwardedZoom = GetAeComposition(sAECompFilenames[51]);
            ae_BonusAnticipation = GetAeComposition(sAECompFilenames[7]);
            ae_TRN_Intro_Enter = GetAeComposition(sAECompFilenames[22]);
            ae_Lightning_FullScreen = GetAeComposition(sAECompFilenames[19]);
            ae_FreeSpinsAwarded_ClickToStart = GetAeComposition(sAECompFilenames[10]);
            // Only compositions given SetLoopFlag(true) in this method are marked looping here.
            // The rest keep whatever setting the composition has when fetched.
            ae_FreeSpinsAwarded_ClickToStart.SetLoopFlag(true);
            ae_FG_RespinMeter = GetAeComposition(sAECompFilenames[17]);
            ae_FG_RespinMeter.SetLoopFlag(true);
            ae_BNS_Reel_Kronos = GetAeComposition(sAECompFilenames[5]);
            ae_BNS_Reel_Kronos.SetLoopFlag(true);
            ae_BNS_Kronos_FullScreen_Clouds = GetAeComposition(sAECompFilenames[4]);
            ae_BNS_Kronos_FullScreen_Clouds.SetLoopFlag(true);
            ae_Bns_Reel_Bck = GetAeComposition(sAECompFilenames[23]);
            ae_BNS_Reel_Lightning = GetAeComposition(sAECompFilenames[24]);
            ae_BNS_Reel_Lightning.SetLoopFlag(true);
            ae_BNS_Reel_LightningIntro = GetAeComposition(sAECompFilenames[53]);
            ae_TRN_Lightning_Respin_BnsReel = GetAeComposition(sAECompFilenames[25]);
            ae_Respin_Fullscreen_LightningExit = GetAeComposition(sAECompFilenames[54]);
            ae_Bkg_PLT_BG_Clouds = GetAeComposition(sAECompFilenames[27]);
            ae_Bkg_PLT_GradientClouds = GetAeComposition(sAECompFilenames[28]);
            ae_Bkg_PLT_Respin_Clouds = GetAeComposition(sAECompFilenames[29]);
            ae_Bkg_PLT_BigWinClouds = GetAeComposition(sAECompFilenames[55]);
            ae_Bg_Sym_Megaminormajor_JackpotOverlay = GetAeComposition(sAECompFilenames[30]);
            // The idle composition is fetched here again from entry 45, clipped to cellRect and
            // set to loop. Its overlay from entry 46 gets the overlay rectangle.
            ae_SYM_KronosIdle = GetAeComposition(sAECompFilenames[45]);
            ae_SYM_KronosIdle.CreateRelativeClipRect(cellRect);
            ae_SYM_KronosIdle.SetLoopFlag(true);
            ae_SYM_KronosIdle_Overlay = GetAeComposition(sAECompFilenames[46]);
            ae_SYM_KronosIdle_Overlay.CreateRelativeClipRect(bonusReelSymOverlayRect);
            ae_SYM_KronosIdle_Overlay.SetLoopFlag(true);
            // Rectangle 20 is read only here and is used only by the three hit compositions that
            // follow.
            PhantomRect stackCellRect = coordLoader.GetRect(20);
            ae_SYM_KronosHit_00 = GetAeComposition(sAECompFilenames[47]);
            ae_SYM_KronosHit_00.CreateRelativeClipRect(stackCellRect);
            ae_SYM_KronosHit_01 = GetAeComposition(sAECompFilenames[48]);
            ae_SYM_KronosHit_01.CreateRelativeClipRect(stackCellRect);
            ae_SYM_KronosHit_02 = GetAeComposition(sAECompFilenames[49]);
            ae_SYM_KronosHit_02.CreateRelativeClipRect(stackCellRect);
            ae_BG_SYM_WildOverlay = GetAeComposition(sAECompFilenames[50]);
            ae_Respin_Fullscreen_Lightning = GetAeComposition(sAECompFilenames[52]);
            ae_Kronos_Sym_A_4HighGrowLoop = GetAeComposition(sAECompFilenames[26]);
            ae_Kronos_Sym_A_4HighGrowLoop.SetLoopFlag(true);
            ae_Kronos_Sym_A_4HighGrowLoop.CreateRelativeClipRect(coordLoader.GetRect(15));
            // Entry 1 is fetched here again for this field; slot 11 of both symbol arrays was
            // filled from the same name above.
            ae_BG_Sym_LightningTrigger = GetAeComposition(sAECompFilenames[1]);
            ae_Bg_Sym_ProgTriggerBolt = GetAeComposition(sAECompFilenames[2]);
            ae_FG_FireBowls_AECompData = GetAeComposition(sAECompFilenames[8]);
            ae_CEL_Attach_CoinSpin_AECompData = GetAeComposition(sAECompFilenames[6]);
            ae_CEL_Attach_CoinSpin_AECompData.SetLoopFlag(true);
            ae_FG_Reel_Awarded_AECompData = GetAeComposition(sAECompFilenames[11]);
            ae_BG_SYM_Kronos_GROW_2 = GetAeComposition(sAECompFilenames[42]);
            ae_BG_SYM_Kronos_GROW_3 = GetAeComposition(sAECompFilenames[43]);
            ae_BG_SYM_Kronos_GROW_4 = GetAeComposition(sAECompFilenames[44]);
        }

        /// <summary>
        /// Each particle field reads sParticleFilenames by position, so the indices here must
        /// follow that list's order.
        /// </summary>
        void SetupParticles() {
            pParticle_AnticipationSmokeLeft = GetNewParticleSystem(sParticleFilenames[0]);
            pParticle_AnticipationSmokeRight = GetNewParticleSystem(sParticleFilenames[1]);
            pParticle_AnticipationSparkles = GetNewParticleSystem(sParticleFilenames[2]);
            pParticle_BW_CloudsGradient = GetNewParticleSystem(sParticleFilenames[4]);
            pParticle_BW_FireFlames = GetNewParticleSystem(sParticleFilenames[5]);
            // FireFlames and FireWorksTrail are the only particle systems set to loop in this
            // method.
            pParticle_BW_FireFlames.SetLoopFlag(true);
            pParticle_BW_CoinSpray = GetNewParticleSystem(sParticleFilenames[6]);
            pParticle_BW_FireWorksTrail = GetNewParticleSystem(sParticleFilenames[8]);
            pParticle_BW_FireWorksTrail.SetLoopFlag(true);
            // Index 3, FG_Reel_Coins, is read after indices 4 to 8 above; only the index, not the
            // call order, decides which file a field gets.
            pParticle_FG_Reel_Coins = GetNewParticleSystem(sParticleFilenames[3]);
            pParticle_FG_Tally_Lightning = GetNewParticleSystem(sParticleFilenames[9]);
            pParticle_Lightning_1Reel = GetNewParticleSystem(sParticleFilenames[10]);
            pParticle_Lightning_4Reel = GetNewParticleSystem(sParticleFilenames[11]);
            pParticle_Sym_BonusTriggered_HIT_4Symbol = GetNewParticleSystem(sParticleFilenames[12]);
            pParticle_LightningHit_00 = GetNewParticleSystem(sParticleFilenames[13]);
            pParticle_LightningHit_01 = GetNewParticleSystem(sParticleFilenames[14]);
            pParticle_LightningHit_02 = GetNewParticleSystem(sParticleFilenames[15]);
        }

        /// <summary>
        /// Fetches every sample by the key it was registered under in InitAssetConfigs. Plain voice
        /// names come from sSampleFilenames, and SND_ keys come from AddSoundsToConfig.
        /// </summary>
        void SetupSounds() {
            pSamples_BW_Words = new PhantomSample[sBigWin_Words.Length];
            for (int i = 0; i < pSamples_BW_Words.Length; i++) {
                // Builds the key from the word, for example "en_US_" + "Superb" gives
                // "en_US_Superb", which sSampleFilenames registers under exactly that name.
                pSamples_BW_Words[i] = GetPhantomSample("en_US_" + sBigWin_Words[i], true);
            }
            // Each SND_ key fetched from here to the end of the method is registered with the same
            // spelling in AddSoundsToConfig, letter case included, such as
            // "SND_liquidtriggersV2B_1".
            pSample_ELECTRICITY_20_SEC = GetPhantomSample("SND_ELECTRICITY_20_SEC", true);
            pSample_ELECTRICITY_SHORTER = GetPhantomSample("SND_ELECTRICITY_SHORTER", true);
            pSample_en_US_Kronos = GetPhantomSample("SND_en_US_Kronos", true);
            pSample_FS_INTRO_RmnDnsty = GetPhantomSample("SND_FS_INTRO_RmnDnsty", true);
            pSample_FS_MUSIC_EDIT_2_RmnDnsty = GetPhantomSample("SND_FS_MUSIC_EDIT_2_RmnDnsty", true);
            pSample_Lightning1 = GetPhantomSample("SND_Lightning1", true);
            pSample_Lightning2 = GetPhantomSample("SND_Lightning2", true);
            pSample_PROG_WHEEL_AWARDv2 = GetPhantomSample("SND_PROG_WHEEL_AWARDv2", true);
            pSample_PROG_WHEEL_SPIN_EQ1 = GetPhantomSample("SND_PROG_WHEEL_SPIN_EQ1", true);
            pSample_RESPIN_END_HHSR_FX = GetPhantomSample("SND_RESPIN_END_HHSR_FX", true);
            pSample_RESPIN_LIGHTNING_FX = GetPhantomSample("SND_RESPIN_LIGHTNING_FX", true);
            pSample_RESPIN_LIGHTNING_LONG = GetPhantomSample("SND_RESPIN_LIGHTNING_LONG", true);
            pSample_RESPIN_PROG_HIT = GetPhantomSample("SND_RESPIN_PROG_HIT", true);
            pSample_RESPIN_ZEUS_HIT_1 = GetPhantomSample("SND_RESPIN_ZEUS_HIT_1", true);
            pSample_WILD_ANIM_5 = GetPhantomSample("SND_WILD_ANIM_5", true);
            pSample_KSOZ_FireworkLoop = GetPhantomSample("SND_KSOZ_FireworkLoop", true);
            //Liquid Specific
            pSample_LiquidAnticipationWW2 = GetPhantomSample("SND_LiquidAnticipationWW2", true);
            pSample_LiquidBigWinFlyby3B_3kDip = GetPhantomSample("SND_Liquid_BigWinFlyby3B_3kDip", true);
            pSample_LiquidTriggersV2_1 = GetPhantomSample("SND_liquidtriggersV2B_1", true);
            // Bang-up slots 0 to 13 take the numbered G_LiquidBangup files in order. Slots 12 and
            // 13 use the "Shortened" versions, and slots 14 to 20 take the Liquid range files.
            pSamples_LiquidBangUps[0] = GetPhantomSample("SND_G_LiquidBangup1_Rev1", true);
            pSamples_LiquidBangUps[1] = GetPhantomSample("SND_G_LiquidBangup2_Rev1", true);
            pSamples_LiquidBangUps[2] = GetPhantomSample("SND_G_LiquidBangup3", true);
            pSamples_LiquidBangUps[3] = GetPhantomSample("SND_G_LiquidBangup4", true);
            pSamples_LiquidBangUps[4] = GetPhantomSample("SND_G_LiquidBangup5", true);
            pSamples_LiquidBangUps[5] = GetPhantomSample("SND_G_LiquidBangup6", true);
            pSamples_LiquidBangUps[6] = GetPhantomSample("SND_G_LiquidBangup7", true);
            pSamples_LiquidBangUps[7] = GetPhantomSample("SND_G_LiquidBangup8", true);
            pSamples_LiquidBangUps[8] = GetPhantomSample("SND_G_LiquidBangup9", true);
            pSamples_LiquidBangUps[9] = GetPhantomSample("SND_G_LiquidBangup10", true);
            pSamples_LiquidBangUps[10] = GetPhantomSample("SND_G_LiquidBangup11", true);
            pSamples_LiquidBangUps[11] = GetPhantomSample("SND_G_LiquidBangup12", true);
            pSamples_LiquidBangUps[12] = GetPhantomSample("SND_G_LiquidBangup13Shortened", true);
            pSamples_LiquidBangUps[13] = GetPhantomSample("SND_G_LiquidBangup14Shortened", true);
            pSamples_LiquidBangUps[14] = GetPhantomSample("SND_Liquid_25_30X_Rev2NoVO", true);
            pSamples_LiquidBangUps[15] = GetPhantomSample("SND_Liquid_30_40X_Rev3NoVO", true);
            pSamples_LiquidBangUps[16] = GetPhantomSample("SND_Liquid_40_50x_Rev2NoVO", true);
            pSamples_LiquidBangUps[17] = GetPhantomSample("SND_Liquid_50_75x_Rev2NoVO", true);
            pSamples_LiquidBangUps[18] = GetPhantomSample("SND_Liquid_75_100x_Rev2NoVO", true);
            pSamples_LiquidBangUps[19] = GetPhantomSample("SND_Liquid_100_200x_Rev2NoVO", true);
            pSamples_LiquidBangUps[20] = GetPhantomSample("SND_Liquid_200x_Rev2NoVO", true);
            // Slots 0 and 1 hold null, so a caller indexing this array with 0 or 1 gets no
            // stinger.
            pSamples_LiquidStingers[0] = null;
            pSamples_LiquidStingers[1] = null;
            // Slots 2 to 13 each call GetPhantomSample for the same SND_HostBangEnd key, one call
            // per slot.
            pSamples_LiquidStingers[2] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[3] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[4] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[5] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[6] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[7] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[8] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[9] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[10] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[11] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[12] = GetPhantomSample("SND_HostBangEnd", true);
            pSamples_LiquidStingers[13] = GetPhantomSample("SND_HostBangEnd", true);
            // Slots 14 to 20 take the _Stinger file whose base name matches bang-up slot 14 to 20.
            pSamples_LiquidStingers[14] = GetPhantomSample("SND_Liquid_25_30X_Rev2NoVO_Stinger", true);
            pSamples_LiquidStingers[15] = GetPhantomSample("SND_Liquid_30_40X_Rev3NoVO_Stinger", true);
            pSamples_LiquidStingers[16] = GetPhantomSample("SND_Liquid_40_50x_Rev2NoVO_Stinger", true);
            pSamples_LiquidStingers[17] = GetPhantomSample("SND_Liquid_50_75x_Rev2NoVO_Stinger", true);
            pSamples_LiquidStingers[18] = GetPhantomSample("SND_Liquid_75_100x_Rev2NoVO_Stinger", true);
            pSamples_LiquidStingers[19] = GetPhantomSample("SND_Liquid_100_200x_Rev2NoVO_Stinger", true);
            pSamples_LiquidStingers[20] = GetPhantomSample("SND_Liquid_200x_Rev2NoVO_Stinger", true);
            // The BonusGuarantee field is loaded from the SND_BoxingBell key, registered as the
            // last entry in AddSoundsToConfig.
            pSample_BonusGuarantee = GetPhantomSample("SND_BoxingBell", true);
        }

        /// <summary>
        /// Registers every SND_ sample used in SetupSounds except the voice words, in an order
        /// unrelated to the fetch order. Each entry maps its SND_ key to the bundle file name
        /// without the prefix.
        /// </summary>
        void AddSoundsToConfig(AssetConfig assetConfigFromBundle) {
            // The first argument is the key that GetPhantomSample uses later, and the second is
            // the file name in the bundle, for example "SND_Lightning1" and "Lightning1".
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ELECTRICITY_20_SEC", "ELECTRICITY_20_SEC", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ELECTRICITY_SHORTER", "ELECTRICITY_SHORTER", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Kronos", "en_US_Kronos", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_INTRO_RmnDnsty", "FS_INTRO_RmnDnsty", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FS_MUSIC_EDIT_2_RmnDnsty", "FS_MUSIC_EDIT_2_RmnDnsty", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Lightning1", "Lightning1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Lightning2", "Lightning2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_PROG_WHEEL_AWARDv2", "PROG_WHEEL_AWARDv2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_PROG_WHEEL_SPIN_EQ1", "PROG_WHEEL_SPIN_EQ1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_END_HHSR_FX", "RESPIN_END_HHSR_FX", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_LIGHTNING_FX", "RESPIN_LIGHTNING_FX", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_LIGHTNING_LONG", "RESPIN_LIGHTNING_LONG", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_PROG_HIT", "RESPIN_PROG_HIT", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RESPIN_ZEUS_HIT_1", "RESPIN_ZEUS_HIT_1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WILD_ANIM_5", "WILD_ANIM_5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_KSOZ_FireworkLoop", "KSOZ_FireworkLoop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup10", "G_LiquidBangup10", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup11", "G_LiquidBangup11", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup12", "G_LiquidBangup12", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup13Shortened", "G_LiquidBangup13Shortened", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup14Shortened", "G_LiquidBangup14Shortened", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup1_Rev1", "G_LiquidBangup1_Rev1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup2_Rev1", "G_LiquidBangup2_Rev1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup3", "G_LiquidBangup3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup4", "G_LiquidBangup4", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup5", "G_LiquidBangup5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup6", "G_LiquidBangup6", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup7", "G_LiquidBangup7", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup8", "G_LiquidBangup8", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_G_LiquidBangup9", "G_LiquidBangup9", AssetType.Audio));
            // Registered once here even though stinger slots 2 to 13 each fetch it.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_HostBangEnd", "HostBangEnd", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_100_200x_Rev2NoVO", "Liquid_100_200x_Rev2NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_100_200x_Rev2NoVO_Stinger", "Liquid_100_200x_Rev2NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_200x_Rev2NoVO", "Liquid_200x_Rev2NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_200x_Rev2NoVO_Stinger", "Liquid_200x_Rev2NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_25_30X_Rev2NoVO", "Liquid_25_30X_Rev2NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_25_30X_Rev2NoVO_Stinger", "Liquid_25_30X_Rev2NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_30_40X_Rev3NoVO", "Liquid_30_40X_Rev3NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_30_40X_Rev3NoVO_Stinger", "Liquid_30_40X_Rev3NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_40_50x_Rev2NoVO", "Liquid_40_50x_Rev2NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_40_50x_Rev2NoVO_Stinger", "Liquid_40_50x_Rev2NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_50_75x_Rev2NoVO", "Liquid_50_75x_Rev2NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_50_75x_Rev2NoVO_Stinger", "Liquid_50_75x_Rev2NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_75_100x_Rev2NoVO", "Liquid_75_100x_Rev2NoVO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_75_100x_Rev2NoVO_Stinger", "Liquid_75_100x_Rev2NoVO_Stinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Liquid_BigWinFlyby3B_3kDip", "Liquid_BigWinFlyby3B_3kDip", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_LiquidAnticipationWW2", "LiquidAnticipationWW2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_liquidtriggersV2B_1", "liquidtriggersV2B_1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BoxingBell", "BoxingBell", AssetType.Audio));
        }
    }
}
