/*
 * Lists every file the PirateQueenHD.unity3d bundle must supply (JSON atlases, math and coordinate
 * text, AE compositions, particles, sounds) in InitAssetConfigs, then resolves the same names into
 * public fields in InitializeAssets. The names that are queued and the names that are fetched sit
 * in separate string lists, so adding an asset means editing both. The Winstack getters place
 * sprites by coordLoader ids and draw with fonts from SetupFonts, so they depend on
 * InitializeAssets having run. The three- and six-entry jackpot composition, particle and sound
 * arrays share one order: Major, then Minor, then Mini.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.PirateQueenHD {
  public class PirateQueenHDAssetMap : AssetMap, IWinstackAssets {
    /// <summary>
    /// Name of the text document queued in InitAssetConfigs and read back for the math loader in
    /// InitializeAssets; both uses go through this constant, so they cannot drift apart.
    /// </summary>
    private const string _DOC_MATH = "PirateQueen96";
    /// <summary>
    /// Coordinate document whose ids place every Winstack sprite below, for example id 66 for the
    /// logo and ids 32 to 51 for the mini reel cells.
    /// </summary>
    private const string _DOC_COORDS = "PirateQueenHDcoords";

    /// <summary>
    /// Passed as the last constructor argument of every AnimatingTileMap built in SetupSymbols.
    /// </summary>
    private const float _STANDARD_FRAMERATE = 16;

    // Animating composition tile maps
    public AnimatingTileMap[] pAnims_MainSymbols;
    /// <summary>
    /// Built from jpAnimNames, which holds the same 15 names in the same order as symNames.
    /// </summary>
    public AnimatingTileMap[] pAnims_FreeSymbols;

    // JP Symbols
    public AnimatingTileMap[] pAnims_JackPotSymbols;
    /// <summary>
    /// This array and the base-game jackpot array above both get 15 slots, but SetupSymbols fills
    /// only indices 0 to 6, one per entry of the seven-name jackpot tile list, so indices 7 to 14
    /// stay null.
    /// </summary>
    public AnimatingTileMap[] pAnims_JackPotSymbolsFS;

    // Animating Composition Variables
    public AnimatingAEComposition pAEComp_PLT_BG;
    public AnimatingAEComposition pAEComp_PLT_FS;

    /// <summary>
    /// SetupAEComps fills five entries, PAY_P0_00 through PAY_P0_04.
    /// </summary>
    public AnimatingAEComposition[] pAEComp_Paycharts; // Base game and freespins

    public AnimatingAEComposition pAEComp_SYM_Bonus;
    /// <summary>
    /// Loaded together with pAEComp_SYM_Bonus in CreateBonusAeComp, which disables a different
    /// layer range in each of the two.
    /// </summary>
    public AnimatingAEComposition pAEComp_SYM_BonusHit;
    public AnimatingAEComposition pAEComp_SYM_Wild;

    /// <summary>
    /// This array and the next two hold three entries each: index 0 Major, 1 Minor, 2 Mini.
    /// </summary>
    public AnimatingAEComposition[] pAEComp_WIN_JP_BackBG; //  Major Minor Mini
    public AnimatingAEComposition[] pAEComp_WIN_JP_ReelBG; //  Major Minor Mini
    public AnimatingAEComposition[] pAEComp_WIN_JP_Text; //  Major Minor Mini
    /// <summary>
    /// This array and the next three hold six entries: Major, Minor A, Minor B, Mini A, Mini B,
    /// Mini C; the meter glow fills its Minor and Mini slots by loading the same composition name
    /// more than once.
    /// </summary>
    public AnimatingAEComposition[] pAEComp_WIN_JP_MeterGlow; //  Major Minor Mini
    public AnimatingAEComposition[] pAEComp_WIN_JP_BlueGlow; //  Major Minor Mini
    public AnimatingAEComposition[] pAEComp_ReelAnticipations; // Major Minor Mini
    public AnimatingAEComposition[] pAEComp_CEL_JP_CenterWin; // Major Minor Mini
    /// <summary>
    /// Index 0 is the base-game win backdrop and index 1 the free-spin one.
    /// </summary>
    public AnimatingAEComposition[] pAEComp_PLT_WIN_Back; // BG and FS

    public AnimatingAEComposition pAEComp_TransitionFS;

    /// <summary>
    /// Filled in SetupTextures; GetWinstackLogo fetches the same logo texture again by name instead
    /// of reading this field.
    /// </summary>
    public PhantomTexture pTexture_Logo;
    public PhantomTexture pTexture_Shadow;
    public PhantomTexture pTexture_ShadowShip;

    // Particles
    public NewPhantomParticleSystem[] pParticle_Anticipations;
    /// <summary>
    /// Both six-entry particle arrays are set to loop right after loading in SetupParticles.
    /// </summary>
    public NewPhantomParticleSystem[] pParticle_WIN_JP_ReelGlow;

    // Fonts
    public PhantomFont pFont_LargeWinstackFont;
    public PhantomFont pFont_SmallWinstackFont;
    public PhantomFont pFont_FS_TallyFont;
    public PhantomFont pFont_InfoYellowText;

    // Sounds
    public PhantomSample pSample_Intro;
    public PhantomSample pSample_Anticipation;
    public PhantomSample pSample_BonusLoop;
    public PhantomSample pSample_BonusIntro;
    public PhantomSample pSample_BonusEnd;
    public PhantomSample pSample_PQ_Major;
    public PhantomSample pSample_PQ_Mini_Minor;
    public PhantomSample pSample_Fire;
    /// <summary>
    /// Indices 0, 1 and 2 hold the major, minor and mini sounds; the reel-landed array below holds
    /// DING_5, DING_4 and DING_3 in that order.
    /// </summary>
    public PhantomSample[] pSample_JackpotWon;
    public PhantomSample[] pSample_JackpotReelLanded;


    // Loaders
    public CoordLoader coordLoader;
    /// <summary>
    /// Both loaders are null until InitializeAssets assigns them; every Winstack getter reads
    /// coordLoader.
    /// </summary>
    public MathLoader mathLoader;

    /// <summary>
    /// Passes the atlas to the AssetMap base and does nothing else; queuing and resolving happen in
    /// the two overrides below.
    /// </summary>
    public PirateQueenHDAssetMap(Atlas atlas) : base(atlas) {
    }

    /// <summary>
    /// Keeps the base configs, builds one AssetConfig for this bundle, adds the JSON atlas groups,
    /// the two text documents, the compositions, particles and sounds, and then registers it in
    /// assetConfigs.
    /// </summary>
    protected override void InitAssetConfigs() {
      base.InitAssetConfigs();

      AssetConfig pirateQueenHdConfig = new AssetConfig("PirateQueenHD.unity3d");
      AssetMapHelper.AddJsonFilesToAssetConfig(pirateQueenHdConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(pirateQueenHdConfig, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(pirateQueenHdConfig, "Fonts", 1);

			// Loaded as plain text, so InitializeAssets can hand them to the math and coordinate
			// loaders under the same constants.
			pirateQueenHdConfig.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
			pirateQueenHdConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
      
      AddAECompsToConfig(pirateQueenHdConfig);
      AddParticlesToConfig(pirateQueenHdConfig);
      AddSoundsToConfig(pirateQueenHdConfig);

      assetConfigs.Add(pirateQueenHdConfig);
    }

    /// <summary>
    /// coordLoader is assigned before the Setup calls run, and the fonts that SetupFonts assigns
    /// are the ones the Winstack font getters draw with.
    /// </summary>
    protected override void InitializeAssets() {
      base.InitializeAssets();

      coordLoader = GetCoordLoader(_DOC_COORDS);
			mathLoader = GetMathLoader(_DOC_MATH, false, false);

      // SetupAEComps also loads both Bonus compositions through CreateBonusAeComp and sets the
      // glow loops, so those fields are ready once it returns.
      SetupAEComps();
			SetupTextures();
			SetupSymbols();
			SetupParticles();
			SetupFonts();
			SetupSounds();
    }

    /// <summary>
    /// All four fonts are looked up under Fonts1; the Winstack getters below use only the large and
    /// small ones.
    /// </summary>
    private void SetupFonts() {
      pFont_LargeWinstackFont = GetPhantomFont("Fonts1", "WinstackFontLargeBG_");
      pFont_SmallWinstackFont = GetPhantomFont("Fonts1", "WinstackSmallFontBG_");
      pFont_FS_TallyFont = GetPhantomFont("Fonts1", "WinstackTallyFont_");
      pFont_InfoYellowText = GetPhantomFont("Fonts1", "WinstackInfoFont_");
    }
    private void SetupTextures() {
      pTexture_Logo = GetPhantomTextureFromJSON("INF_Winstack_Logo");
      pTexture_Shadow = GetPhantomTextureFromJSON("SYM_XX_Shadow");
      pTexture_ShadowShip = GetPhantomTextureFromJSON("SYM_XX_Bonus_Shadow");
    }
    /// <summary>
    /// Builds one single-texture AnimatingTileMap per symbol for the main and free sets, indexed 0
    /// to 14 in symNames order, then the jackpot overlays from two shared seven-tile maps.
    /// </summary>
    private void SetupSymbols() {
      string[] symNames = {
        "SYM_XX_Wild", 		"SYM_XX_PirateQueen1", 	"SYM_XX_PirateQueen2",	"SYM_XX_PirateQueen3", "SYM_XX_PirateQueen4",
        "SYM_XX_M1",  		"SYM_XX_M2", 		"SYM_XX_M3", 		"SYM_XX_Ace",		"SYM_XX_King",
        "SYM_XX_Queen",  	"SYM_XX_Jack", 		"SYM_XX_10", 		"SYM_XX_09", 		"TEX_5x5Transparent"};

      string[] jpAnimNames = {
        "SYM_XX_Wild",			"SYM_XX_PirateQueen1", 		"SYM_XX_PirateQueen2",		"SYM_XX_PirateQueen3", 		"SYM_XX_PirateQueen4",
        "SYM_XX_M1",			"SYM_XX_M2", 			"SYM_XX_M3", 			"SYM_XX_Ace",			"SYM_XX_King",
        "SYM_XX_Queen",			"SYM_XX_Jack", 			"SYM_XX_10", 			"SYM_XX_09", 			"TEX_5x5Transparent"};

      // TileMaps for jackpot symbols
      string[] jpTileNames = { "SYM_BG_P_High", "SYM_XX_P_Blank", "SYM_XX_P_Blank", "SYM_XX_P_Blank", "SYM_XX_P_Blank", "SYM_BG_P_Low", "SYM_BG_Blank" };
      // Same seven-slot layout as jpTileNames, with free-spin tiles at slots 0, 5 and 6; slots 1
      // to 4 use SYM_XX_P_Blank in both lists.
      string[] jpTileNamesFs = { "SYM_XX_FS_P_High", "SYM_XX_P_Blank", "SYM_XX_P_Blank", "SYM_XX_P_Blank", "SYM_XX_P_Blank", "SYM_XX_FS_P_Low", "SYM_XX_FS_Blank" };

      // Each list becomes one PhantomTileMap that all seven jackpot entries of its set share.
      PhantomTileMap jpTiles = GetPhantomTileMap(jpTileNames);
      PhantomTileMap jpTilesFS = GetPhantomTileMap(jpTileNamesFs);

      pAnims_MainSymbols = new AnimatingTileMap[15];
      pAnims_FreeSymbols = new AnimatingTileMap[15];
      pAnims_JackPotSymbols = new AnimatingTileMap[15];
      pAnims_JackPotSymbolsFS = new AnimatingTileMap[15];


      for (int i = 0; i < 15; i++) {
        // Each tile map here holds a single texture, so zeros go to the three integer arguments
        // and no second tile map is given; for example, i = 8 builds SYM_XX_Ace.
        pAnims_MainSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[] { symNames[i] }), null, 0, 0, 0, _STANDARD_FRAMERATE);
        pAnims_FreeSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[] { jpAnimNames[i] }), null, 0, 0, 0, _STANDARD_FRAMERATE);
      }

      // Seven iterations, one per name in jpTileNames, so entry i uses tile i of the shared map;
      // for example, i = 5 uses SYM_BG_P_Low in the base set and SYM_XX_FS_P_Low in the free-spin
      // set.
      for (int i = 0; i < 7; i++) {
        pAnims_JackPotSymbols[i] = new AnimatingTileMap(jpTiles, jpTiles, i, i, i, _STANDARD_FRAMERATE);
        pAnims_JackPotSymbolsFS[i] = new AnimatingTileMap(jpTilesFS, jpTilesFS, i, i, i, _STANDARD_FRAMERATE);
      }
    }

		/// <summary>
		/// Fetches each composition by a name that AddAECompsToConfig queued and groups the jackpot
		/// ones into arrays in Major, Minor, Mini order.
		/// </summary>
		private void SetupAEComps() {
      // Backgrounds
      pAEComp_PLT_BG = GetAeComposition("PLT_BG_Back_AECompData");
      pAEComp_PLT_FS = GetAeComposition("PLT_FS_Back_AECompData");

      // Paycharts, 5 of them
      pAEComp_Paycharts = new AnimatingAEComposition[5];
      pAEComp_Paycharts[0] = GetAeComposition("PAY_P0_00_AECompData");
      pAEComp_Paycharts[1] = GetAeComposition("PAY_P0_01_AECompData");
      pAEComp_Paycharts[2] = GetAeComposition("PAY_P0_02_AECompData");
      pAEComp_Paycharts[3] = GetAeComposition("PAY_P0_03_AECompData");
      pAEComp_Paycharts[4] = GetAeComposition("PAY_P0_04_AECompData");

      // Transition
      pAEComp_TransitionFS = GetAeComposition("TRN_XX_Over_Flag_AECompData");

      // Symbol pays
      pAEComp_SYM_Wild = GetAeComposition("SYM_XX_Wild_Pay_AECompData");
      CreateBonusAeComp();

      // Jackpot Win Comp
      // Jackpot Symbols
      pAEComp_WIN_JP_BackBG = new AnimatingAEComposition[3];
      pAEComp_WIN_JP_BackBG[0] = GetAeComposition("WIN_JP_MajorBack_AECompData");
      pAEComp_WIN_JP_BackBG[1] = GetAeComposition("WIN_JP_MinorBack_AECompData");
      pAEComp_WIN_JP_BackBG[2] = GetAeComposition("WIN_JP_MiniBack_AECompData");

      pAEComp_WIN_JP_Text = new AnimatingAEComposition[3];
      pAEComp_WIN_JP_Text[0] = GetAeComposition("WIN_JP_MajorText_AECompData");
      pAEComp_WIN_JP_Text[1] = GetAeComposition("WIN_JP_MinorText_AECompData");
      pAEComp_WIN_JP_Text[2] = GetAeComposition("WIN_JP_MiniText_AECompData");

      pAEComp_WIN_JP_ReelBG = new AnimatingAEComposition[3];
      pAEComp_WIN_JP_ReelBG[0] = GetAeComposition("WIN_JP_MajorReels_AECompData");
      pAEComp_WIN_JP_ReelBG[1] = GetAeComposition("WIN_JP_MinorReels_AECompData");
      pAEComp_WIN_JP_ReelBG[2] = GetAeComposition("WIN_JP_MiniReels_AECompData");

      pAEComp_CEL_JP_CenterWin = new AnimatingAEComposition[6];
      pAEComp_CEL_JP_CenterWin[0] = GetAeComposition("CEL_JP_Major_AECompData");
      pAEComp_CEL_JP_CenterWin[1] = GetAeComposition("CEL_JP_Minor_A_AECompData");
      pAEComp_CEL_JP_CenterWin[2] = GetAeComposition("CEL_JP_Minor_B_AECompData");
      pAEComp_CEL_JP_CenterWin[3] = GetAeComposition("CEL_JP_Mini_A_AECompData");
      pAEComp_CEL_JP_CenterWin[4] = GetAeComposition("CEL_JP_Mini_B_AECompData");
      pAEComp_CEL_JP_CenterWin[5] = GetAeComposition("CEL_JP_Mini_C_AECompData");


      // Slots 1 and 2 load the same Minor meter glow name and slots 3 to 5 the same Mini one,
      // which keeps the six-slot indexing of the blue glow, anticipation and centre-win arrays.
      pAEComp_WIN_JP_MeterGlow = new AnimatingAEComposition[6];
      pAEComp_WIN_JP_MeterGlow[0] = GetAeComposition("WIN_JP_MajorMeterGlow_AECompData");
      pAEComp_WIN_JP_MeterGlow[1] = GetAeComposition("WIN_JP_MinorMeterGlow_AECompData");
      pAEComp_WIN_JP_MeterGlow[2] = GetAeComposition("WIN_JP_MinorMeterGlow_AECompData");
      pAEComp_WIN_JP_MeterGlow[3] = GetAeComposition("WIN_JP_MiniMeterGlow_AECompData");
      pAEComp_WIN_JP_MeterGlow[4] = GetAeComposition("WIN_JP_MiniMeterGlow_AECompData");
      pAEComp_WIN_JP_MeterGlow[5] = GetAeComposition("WIN_JP_MiniMeterGlow_AECompData");

      pAEComp_WIN_JP_BlueGlow = new AnimatingAEComposition[6];
      pAEComp_WIN_JP_BlueGlow[0] = GetAeComposition("WIN_JP_MajorBlueGlow_AECompData");
      pAEComp_WIN_JP_BlueGlow[1] = GetAeComposition("WIN_JP_MinorBlueGlowA_AECompData");
      pAEComp_WIN_JP_BlueGlow[2] = GetAeComposition("WIN_JP_MinorBlueGlowB_AECompData");
      pAEComp_WIN_JP_BlueGlow[3] = GetAeComposition("WIN_JP_MiniBlueGlowA_AECompData");
      pAEComp_WIN_JP_BlueGlow[4] = GetAeComposition("WIN_JP_MiniBlueGlowB_AECompData");
      pAEComp_WIN_JP_BlueGlow[5] = GetAeComposition("WIN_JP_MiniBlueGlowC_AECompData");

      pAEComp_ReelAnticipations = new AnimatingAEComposition[6];
      pAEComp_ReelAnticipations[0] = GetAeComposition("ANTI_Major_AECompData");
      pAEComp_ReelAnticipations[1] = GetAeComposition("ANTI_Minor_A_AECompData");
      pAEComp_ReelAnticipations[2] = GetAeComposition("ANTI_Minor_B_AECompData");
      pAEComp_ReelAnticipations[3] = GetAeComposition("ANTI_Mini_A_AECompData");
      pAEComp_ReelAnticipations[4] = GetAeComposition("ANTI_Mini_B_AECompData");
      pAEComp_ReelAnticipations[5] = GetAeComposition("ANTI_Mini_C_AECompData");

	  // Begin the looping flags
		for ( int i = 0; i < 6; i++ ) {
        // Both glow arrays have exactly six entries, matching the loop bound; an added entry would
        // not be set to loop without changing the bound.
        pAEComp_WIN_JP_MeterGlow[i].SetLoopFlag( true );
        pAEComp_WIN_JP_BlueGlow[i].SetLoopFlag( true );
		}

      pAEComp_PLT_WIN_Back = new AnimatingAEComposition[2];
      pAEComp_PLT_WIN_Back[0] = GetAeComposition("PLT_WIN_BG_AECompData");
      pAEComp_PLT_WIN_Back[1] = GetAeComposition("PLT_WIN_FS_AECompData");
    }

    /// <summary>
    /// Disables layers from startLayer through endLayer inclusive, so 19 and 26 disable eight
    /// layers; if startLayer is greater than endLayer, nothing is disabled.
    /// </summary>
    private void AECompTurnOffLayersRange(AnimatingAEComposition aeComp, int startLayer, int endLayer) {
      for (int i = startLayer; i <= endLayer; i++) {
        aeComp.SetLayerDisabled(i, true);
      }
    }

    /// <summary>
    /// Each of the two compositions has eight layers disabled: 19 to 26 on the pay comp and 11 to
    /// 18 on the hit comp.
    /// </summary>
    private void CreateBonusAeComp() {
      pAEComp_SYM_Bonus = GetAeComposition("SYM_XX_Bonus_Pay_AECompData");
      pAEComp_SYM_BonusHit = GetAeComposition("SYM_XX_Bonus_Hit_AECompData");

      // Need to turn off the layers that are meant for the BonusHit Comp
      AECompTurnOffLayersRange(pAEComp_SYM_Bonus, 19, 26);
      AECompTurnOffLayersRange(pAEComp_SYM_BonusHit, 11, 18);
    }

    /// <summary>
    /// Loads six anticipation and six reel-glow particle systems in jackpot order (Major, Minor A
    /// and B, Mini A, B and C) and sets all twelve to loop.
    /// </summary>
    private void SetupParticles() {
      pParticle_Anticipations = new NewPhantomParticleSystem[6];
      pParticle_Anticipations[0] = GetNewParticleSystem("PirateQueen_5ReelAnticipation_Major");
      pParticle_Anticipations[1] = GetNewParticleSystem("PirateQueen_4ReelAnticipation_MinorA");
      pParticle_Anticipations[2] = GetNewParticleSystem("PirateQueen_4ReelAnticipation_MinorB");
      pParticle_Anticipations[3] = GetNewParticleSystem("PirateQueen_3ReelAnticipation_MiniA");
      pParticle_Anticipations[4] = GetNewParticleSystem("PirateQueen_3ReelAnticipation_MiniB");
      pParticle_Anticipations[5] = GetNewParticleSystem("PirateQueen_3ReelAnticipation_MiniC");

      pParticle_WIN_JP_ReelGlow = new NewPhantomParticleSystem[6];
      pParticle_WIN_JP_ReelGlow[0] = GetNewParticleSystem("PirateQueen_CEL_JP_Major");
      pParticle_WIN_JP_ReelGlow[1] = GetNewParticleSystem("PirateQueen_CEL_JP_MinorA");
      pParticle_WIN_JP_ReelGlow[2] = GetNewParticleSystem("PirateQueen_CEL_JP_MinorB");
      pParticle_WIN_JP_ReelGlow[3] = GetNewParticleSystem("PirateQueen_CEL_JP_MiniA");
      pParticle_WIN_JP_ReelGlow[4] = GetNewParticleSystem("PirateQueen_CEL_JP_MiniB");
      pParticle_WIN_JP_ReelGlow[5] = GetNewParticleSystem("PirateQueen_CEL_JP_MiniC");

      for ( int i = 0; i < 6; i++ ) {
        pParticle_Anticipations[i].SetLoopFlag( true );
        pParticle_WIN_JP_ReelGlow[i].SetLoopFlag( true );
      }
    }

    /// <summary>
    /// Each name here must match the first argument of an AssetData queued in AddSoundsToConfig;
    /// every sample is requested with true as the second argument.
    /// </summary>
    private void SetupSounds() {
      pSample_Intro = GetPhantomSample("SND_PQ_SLOT_INTRO", true);
      pSample_Anticipation = GetPhantomSample("SND_ANTICIPATION_01", true);
      pSample_BonusLoop = GetPhantomSample("SND_BonusLoop", true);
      pSample_BonusIntro = GetPhantomSample("SND_BonusIntro", true);
      pSample_BonusEnd = GetPhantomSample("SND_BonusEnd", true);
      pSample_PQ_Major = GetPhantomSample("SND_pirate_progressive", true);
      pSample_PQ_Mini_Minor = GetPhantomSample("SND_pirate_progressive_mini_or_minor", true);
      pSample_Fire = GetPhantomSample("SND_PIRATE_FIRE", true);

      pSample_JackpotWon = new PhantomSample[3];
      pSample_JackpotWon[0] = GetPhantomSample("SND_major", true);
      pSample_JackpotWon[1] = GetPhantomSample("SND_minor", true);
      pSample_JackpotWon[2] = GetPhantomSample("SND_mini", true);

      // Same index order as pSample_JackpotWon, so entry 0 pairs DING_5 with the major sound and
      // entry 2 pairs DING_3 with the mini sound.
      pSample_JackpotReelLanded = new PhantomSample[3];
      pSample_JackpotReelLanded[0] = GetPhantomSample("SND_DING_5", true);
      pSample_JackpotReelLanded[1] = GetPhantomSample("SND_DING_4", true);
      pSample_JackpotReelLanded[2] = GetPhantomSample("SND_DING_3", true);
    }

    /// <summary>
    /// Queues each name as a WrappedAssetData of type AnimatingAEComposition sized to viewWidth and
    /// viewHeight; these 43 names must cover every composition that SetupAEComps fetches.
    /// </summary>
    private void AddAECompsToConfig(AssetConfig assetConfigFromBundle) {
      string[] aECompNames =
      {"PLT_BG_Back_AECompData",            "PLT_FS_Back_AECompData",               "PAY_P0_00_AECompData", 			"PAY_P0_01_AECompData",             "PAY_P0_02_AECompData",
        "PAY_P0_03_AECompData",             "PAY_P0_04_AECompData",                 "WIN_JP_MajorBack_AECompData",    "WIN_JP_MinorBack_AECompData",      "WIN_JP_MiniBack_AECompData",
        "WIN_JP_MajorText_AECompData",      "WIN_JP_MinorText_AECompData",          "WIN_JP_MiniText_AECompData",     "WIN_JP_MajorMeterGlow_AECompData", "WIN_JP_MinorMeterGlow_AECompData",
        "WIN_JP_MiniMeterGlow_AECompData",  "WIN_JP_MajorBlueGlow_AECompData",      "WIN_JP_MinorBlueGlowA_AECompData", "WIN_JP_MinorBlueGlowB_AECompData",     "WIN_JP_MiniBlueGlowA_AECompData",
        "WIN_JP_MiniBlueGlowB_AECompData",  "WIN_JP_MiniBlueGlowC_AECompData",      "WIN_JP_MajorReels_AECompData",   "WIN_JP_MinorReels_AECompData",     "WIN_JP_MiniReels_AECompData",
        "ANTI_Major_AECompData", 			"ANTI_Minor_A_AECompData", 				"ANTI_Minor_B_AECompData", 			"ANTI_Mini_A_AECompData",			"ANTI_Mini_B_AECompData",
        "ANTI_Mini_C_AECompData",			"CEL_JP_Major_AECompData", 				"CEL_JP_Minor_A_AECompData",  	 	"CEL_JP_Minor_B_AECompData", 		"CEL_JP_Mini_A_AECompData",
        "CEL_JP_Mini_B_AECompData", 		"CEL_JP_Mini_C_AECompData", 			"SYM_XX_Bonus_Pay_AECompData",		"SYM_XX_Bonus_Hit_AECompData",      "SYM_XX_Wild_Pay_AECompData",
        "PLT_WIN_BG_AECompData",            "PLT_WIN_FS_AECompData",                "TRN_XX_Over_Flag_AECompData"};

      for (int i = 0; i < aECompNames.Length; i++) {
        assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(aECompNames[i], typeof(AnimatingAEComposition), viewWidth, viewHeight));
      }
    }

    /// <summary>
    /// Queues the twelve particle names that SetupParticles later fetches: six anticipation effects
    /// and six jackpot reel glow effects.
    /// </summary>
    private void AddParticlesToConfig(AssetConfig assetConfigFromBundle) {
      string[] particleNames =
      {"PirateQueen_5ReelAnticipation_Major", "PirateQueen_4ReelAnticipation_MinorA", "PirateQueen_4ReelAnticipation_MinorB",
        "PirateQueen_3ReelAnticipation_MiniA",  "PirateQueen_3ReelAnticipation_MiniB",  "PirateQueen_3ReelAnticipation_MiniC",
        "PirateQueen_CEL_JP_Major",             "PirateQueen_CEL_JP_MinorA",            "PirateQueen_CEL_JP_MinorB",
        "PirateQueen_CEL_JP_MiniA",             "PirateQueen_CEL_JP_MiniB",             "PirateQueen_CEL_JP_MiniC"};

      for (int i = 0; i < particleNames.Length; i++) {
        assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(particleNames[i], typeof(NewPhantomParticleSystem)));
      }
    }

    /// <summary>
    /// Queues fourteen sounds, each with an id as the first argument that SetupSounds looks up, a
    /// second name and the audio type.
    /// </summary>
    private void AddSoundsToConfig(AssetConfig assetConfigFromBundle) {
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ANTICIPATION_01",              "ANTICIPATION_01",              AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusIntro",                   "BonusIntro",                   AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusEnd",                     "BonusEnd",                     AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusLoop",                    "BonusLoop",                    AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DING_3",                       "DING_3",                       AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DING_4",                       "DING_4",                       AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DING_5",                       "DING_5",                       AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_PQ_SLOT_INTRO",                "PQ_SLOT_INTRO",                AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_major",                        "major",                        AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_mini",                         "mini",                         AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_minor",                        "minor",                        AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pirate_progressive_mini_or_minor", "pirate_progressive_mini_or_minor", AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pirate_progressive",           "pirate_progressive",           AssetType.Audio));
      assetConfigFromBundle.AddFileToLoad(new AssetData("SND_PIRATE_FIRE", "PIRATE_FIRE", AssetType.Audio));
    }

    /// <summary>
    /// Builds the logo sprite at coordinate id 66 by reloading INF_Winstack_Logo by name; like
    /// every Winstack getter, it needs coordLoader from InitializeAssets.
    /// </summary>
    public PhantomSprite GetWinstackLogo() {
      return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("INF_Winstack_Logo"), coordLoader.GetMidPoint(66), 1.0f);
    }

    /// <summary>
    /// The panel and the cell background both use TEX_5x5Transparent: the panel at id 1 with 1.0 as
    /// the last argument, the cell background at id 25 with 0.
    /// </summary>
    public PhantomSprite GetWinstackPanel() {
      return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("TEX_5x5Transparent"), coordLoader.GetMidPoint(1), 1.0f);
    }

    public PhantomSprite GetWinstackCellBackground() {
      return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("TEX_5x5Transparent"), coordLoader.GetMidPoint(25), 0);
    }

    /// <summary>
    /// The PAYS label sits at id 56 in the small font, while the amount text from
    /// GetWinstackPaysFont sits at id 55 in the large font.
    /// </summary>
    public PhantomSprite GetWinstackPaysGraphic() {
      return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(56), 1.0f, "PAYS", 1.0f);
    }

    public PhantomSprite GetWinstackPaysFont() {
      return PhantomSpriteFactory.CreateFontSprite(pFont_LargeWinstackFont, coordLoader.GetMidPoint(55), 1, "$15.23", 1.0f);
    }

    /// <summary>
    /// Line index text, created as 1, at id 54 in the small font.
    /// </summary>
    public PhantomSprite GetWinstackLineIndexFont() {
      return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(54), 0, "1", 1);
    }

    /// <summary>
    /// Returns three sprites in the order LINE, SCATTER, BONUS; LINE sits at id 53 with 1 as the
    /// last argument, while SCATTER and BONUS share id 52 and pass that rect's width instead.
    /// </summary>
    public PhantomSprite[] GetWinstackLineType() {
      PhantomSprite[] linetypeSprites = new PhantomSprite[3];
      string[] lineTypeNames = { "LINE", "SCATTER", "BONUS" };
      linetypeSprites[0] = PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(53), 0, lineTypeNames[0], 1);
      // Starts at 1 because LINE is built separately above with its own coordinate id.
      for (int i = 1; i < lineTypeNames.Length; i++)
      {
        linetypeSprites[i] = PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(52), 0, lineTypeNames[i], coordLoader.GetRect(52).w);
      }
      return linetypeSprites;
    }

    /// <summary>
    /// Five blank sprites placed at ids 57 to 61; for example, i = 2 lands on id 59.
    /// </summary>
    public PhantomSprite[] GetWinstackMiniSymbols() {
      var miniSymbols = new PhantomSprite[5];
      for (int i = 0; i < miniSymbols.Length; i++) {
        miniSymbols[i] = new PhantomSprite();
        miniSymbols[i].SetMidPosition(coordLoader.GetMidPoint(57 + i));
      }
      return miniSymbols;
    }

    /// <summary>
    /// Builds a grid of 5 columns by 4 cells from one WIN_MiniReelSym texture; each cell gets a
    /// visible sprite and a hidden sprite at the same midpoint.
    /// </summary>
    public WinstackGridCell[][] GetWinstackCells() {
      PhantomTexture texture = GetPhantomTextureFromJSON("WIN_MiniReelSym");
      var miniVisibleSymbols = new WinstackGridCell[5][];

      // Ids run on without a break from 32 across the columns: column 0 uses 32 to 35, column 1
      // uses 36 to 39, and so on up to column 4 at 48 to 51.
      int baseLineCoordsId = 32;
      for (int i = 0; i < miniVisibleSymbols.Length; i++)
      {
        miniVisibleSymbols[i] = new WinstackGridCell[4];
        int j;

        for (j = 0; j < miniVisibleSymbols[i].Length; j++)
        {
          var bigSymbol = PhantomSpriteFactory.CreateTextureSprite(texture, coordLoader.GetMidPoint(baseLineCoordsId + j), 1);
          var hiddenSymbol = PhantomSpriteFactory.CreateTextureSprite(texture, coordLoader.GetMidPoint(baseLineCoordsId + j), 1);
          miniVisibleSymbols[i][j] = new WinstackGridCell(bigSymbol, hiddenSymbol);
        }
        // j equals 4 when the inner loop ends, so the next column starts four ids later.
        baseLineCoordsId += j;
      }

      return miniVisibleSymbols;
    }

    /// <summary>
    /// Rect of id 57, the position of the first mini symbol that GetWinstackMiniSymbols places.
    /// </summary>
    public PhantomRect GetWinstackMiniSymbolOriginRect() {
      return coordLoader.GetRect(57);
    }
  }
}
