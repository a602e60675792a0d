/*
 * Builds and loads the art, sound, math and coordinate assets for one slot game variant on top of
 * the shared AssetMap base. Loading runs in two phases driven by overrides of the base class:
 * InitAssetConfigs registers every file name in one AssetConfig for the game bundle, and
 * InitializeAssets later fetches those same names and stores the results in the public fields.
 * Each name fetched in a Setup method has to match a name registered through the Get...FileNames
 * lists or an explicit AddFileToLoad call. The paylines array is allocated in the first phase and
 * filled in the second, so InitAssetConfigs must run before InitializeAssets.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
    /// <summary>
    /// Asset Map for HotShotProgressiveWinterWonderland
    /// </summary>
    public class HotShotProgressiveWinterWonderlandAssetMap : AssetMap
    {
        #region Constants

        /// <summary>
        /// Name of the math text document; it is both registered in InitAssetConfigs and used as
        /// the lookup key in InitializeAssets, so the two must stay identical.
        /// </summary>
        private const string _DOC_MATH = "HotShotProgressiveDualWheel96";
        /// <summary>
        /// Name of the coordinate text document, registered and fetched by this same constant in
        /// the two loading phases.
        /// </summary>
        private const string _DOC_COORDS = "HS_DualWheelHD_Coords";
        /// <summary>
        /// Frame rate passed as the last argument to every AnimatingTileMap built in SetupSymbols,
        /// covering both the main and the GIG symbol maps.
        /// </summary>
        private const float _STANDARD_FRAMERATE = 16f;

        #endregion

        #region Public FIelds

        /// <summary>
        /// Coordinate Loader to read coordinate from file in game
        /// </summary>
        public CoordLoader coordLoader;
        /// <summary>
        /// Math Loader to read math from file in game
        /// </summary>
        public MathLoader mathLoader;
        /// <summary>
        /// Animating Tile maps for main symbols
        /// </summary>
        public AnimatingTileMap[] pAnims_MainSymbols;
        /// <summary>
        /// Animating Tile maps for GIG symbols
        /// </summary>
        public AnimatingTileMap[] pAnims_GIGSymbols;

        /// <summary>
        /// Payline configs data
        /// </summary>
        public PaylineConfigData[] paylines;

        #region AE Comps

        public AnimatingAEComposition pAEComp_PLT_BG;
        public AnimatingAEComposition pAEComp_PLT_FG;
        public AnimatingAEComposition pAEComp_PLT_FRM;
        public AnimatingAEComposition pAEComp_PLT_Winstack;
        public AnimatingAEComposition pAEComp_PLT_CredtisWonRed;
        public AnimatingAEComposition pAEComp_PLT_CredtisWonBlue;
        public AnimatingAEComposition[] pAEComp_Paycharts;

        public AnimatingAEComposition pAEComp_GIG_Frame;
        public AnimatingAEComposition pAEComp_GIG_WinBox;
        public AnimatingAEComposition[] pAEComp_GIG_Logo;
        public AnimatingAEComposition[] pAEComp_GIG_Pays;

        public AnimatingAEComposition pAEComp_SYM_7;
        public AnimatingAEComposition pAEComp_SYM_77;
        public AnimatingAEComposition pAEComp_SYM_777;
        public AnimatingAEComposition pAEComp_SYM_Bonus_A;
        public AnimatingAEComposition pAEComp_SYM_Bonus_B;
        public AnimatingAEComposition pAEComp_SYM_Wild;

        public AnimatingAEComposition pAEComp_FiveOfAKind;

        public AnimatingAEComposition pAEComp_PayboxYellow;
        public AnimatingAEComposition pAEComp_PayboxFire;

        public AnimatingAEComposition pAEComp_Retrigger;
        public AnimatingAEComposition[] pAEComp_BigWin;

        public AnimatingAEComposition[] pAEComp_WheelAssets;
        public AnimatingAEComposition[] pAEComp_WheelAssetsMulti;

        #endregion

        #region Textures

        public PhantomTexture pTexture_PayLine;
        public PhantomTexture pTexture_PayLineDiamond;
        public PhantomTexture pTexture_WheelShadow;
        public PhantomTexture pTexture_SYM_WintextGlow;
        public PhantomTexture[] pTexture_GIG_StaticSymbols;

        #endregion

        #region Particles

        public NewPhantomParticleSystem pPart_MeterFire;
        public NewPhantomParticleSystem pPart_FireGIG;
        public NewPhantomParticleSystem pPart_FireBigWin;
        public NewPhantomParticleSystem[] pPart_Anticipation;

        #endregion

        #region Fonts

        public PhantomFont pFont_CELMeter;
        public PhantomFont pFont_Green;
        public PhantomFont pFont_Yellow;
        public PhantomFont pFont_Blue;
        public PhantomFont pFont_FS_Awarded;

        #endregion

        #region Sounds
        
        public PhantomSample pSample_Intro;
        public PhantomSample pSample_Bangup;
        public PhantomSample pSample_Stinger;
        public PhantomSample pSample_BigWin;
        public PhantomSample pSample_SymbolBell;
        public PhantomSample pSample_BonusHit_3;
        
        public PhantomSample pSample_GIGNorvaTix;
        public PhantomSample pSample_GIGReelStop;
        
        public PhantomSample pSample_FS_Intro;
        public PhantomSample pSample_FS_Loop;
        public PhantomSample pSample_FS_ReelStart;
        public PhantomSample pSample_FS_Retrigger;
        public PhantomSample pSample_FS_Bangup;
        public PhantomSample pSample_FS_Stinger;
        public PhantomSample pSample_FS_TotalWon;
        public PhantomSample pSample_FS_Outro;
        
        public PhantomSample[] pSample_NorvaTix;
        public PhantomSample[] pSample_ReelStop;
        public PhantomSample[] pSample_ThumpBonusLanding;
        public PhantomSample[] pSample_ThumpGIGLanding;
        public PhantomSample[] pSample_ReelAnticipate;
        public PhantomSample[] pSample_GIG;
        public PhantomSample[] pSample_GIG_VoiceOver;
        public PhantomSample[] pSample_Wheel;

        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HotShotProgressiveWinterWonderlandAssetMap"/> class.
        /// </summary>
        /// <param name="atlas">Atlas.</param>
        public HotShotProgressiveWinterWonderlandAssetMap(Atlas atlas) :
            base(atlas)
        {

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes all asset configurations.
        /// Assigns to the available configs array.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // All files registered below belong to this single bundle config, which is appended to
            // assetConfigs once it is complete.
            var a = new AssetConfig("HotShotProgressiveWinterWonderland.unity3d");
            // The base call runs first so its own configs are set up before this game adds its
            // bundle; the helper then adds the JSON files for the named group, and only the
            // NonAlpha group gets the extra argument 3.
            AssetMapHelper.AddJsonFilesToAssetConfig(a, "Alpha");
            AssetMapHelper.AddJsonFilesToAssetConfig(a, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(a, "Fonts");
            // Math and coordinate documents are added as plain text assets and are parsed later by
            // GetMathLoader and GetCoordLoader.
            a.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            a.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            // AE compositions are registered with the base view dimensions, using the full name
            // list from GetAECompFileNames.
            a.AddAECompositionToAssetConfig(GetAECompFileNames(), viewWidth, viewHeight);
            a.AddParticlesToAssetConfig(GetParticleFileNames());
            a.AddSoundsToAssetConfig(GetSoundFileNames());
            // The array is sized here rather than in InitializeAssets, so it stays null until this
            // method has run; six payline files are registered for seven slots.
            paylines = new PaylineConfigData[7];
            // These six names must match the GetTextAsset calls in InitializeAssets exactly,
            // otherwise the lookups there will not find the text.
            a.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig_Base", AssetType.Text));
            a.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig_BlazingSevens", AssetType.Text));
            a.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig_DiamondLine", AssetType.Text));
            a.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig_DoubleJP", AssetType.Text));
            a.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig_TripleJP", AssetType.Text));
            a.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig_B7X", AssetType.Text));
            // The config is added only after every file has been attached, so the base loader sees
            // the complete list.
            assetConfigs.Add(a);
        }

        /// <summary>
        /// Runs after the registered files are available. It builds the loaders and payline data
        /// from text assets, then calls the Setup methods, which fill every remaining public field.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base initialization runs first so anything it prepares is in place before these
            // lookups begin.
            base.InitializeAssets();
            // The two false flags are forwarded unchanged to the base GetMathLoader.
            mathLoader = GetMathLoader(_DOC_MATH,false, false);
            coordLoader = GetCoordLoader(_DOC_COORDS);
            // Slots 0 and 1 are both parsed from the Base config text, and slots 2 to 6 follow the
            // order Blazing, DiamondLine, DoubleJP, TripleJP, B7X, so slot n is two above index
            // n-2 in the five-entry GIG logo, pays and static symbol arrays.
            paylines[0] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_Base").text);
            paylines[1] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_Base").text);
            paylines[2] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_BlazingSevens").text);
            paylines[3] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_DiamondLine").text);
            paylines[4] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_DoubleJP").text);
            paylines[5] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_TripleJP").text);
            paylines[6] = new PaylineConfigData(GetTextAsset("HotShotProgressivePaylineConfig_B7X").text);
            // Each Setup method only reads assets by name and writes its own fields, and none of
            // them reads a field that another one fills.
            SetupFonts();
            SetupTextures();
            SetupAEComps();
            SetupParticles();
            SetupSymbols();
            SetupSounds();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Setup Fonts
        /// </summary>
        private void SetupFonts()
        {
            // Every font comes from the same Fonts1 source and is picked out by its name prefix.
            pFont_CELMeter = GetPhantomFont("Fonts1","CELMetreFont_");
            pFont_Green = GetPhantomFont("Fonts1","MainTallyFont_");
            pFont_Yellow = GetPhantomFont("Fonts1","PayOutFont_");
            pFont_Blue = GetPhantomFont("Fonts1","SymFont_");
            pFont_FS_Awarded = GetPhantomFont("Fonts1","CELFGFont_");
        }
        /// <summary>
        /// Setup Textures
        /// </summary>
        private void SetupTextures()
        {
            pTexture_PayLine = GetPhantomTextureFromJSON("SYM_B0_PyLn1");
            pTexture_PayLineDiamond = GetPhantomTextureFromJSON("SYM_B0_PyLnDiamondo");
            pTexture_WheelShadow = GetPhantomTextureFromJSON("Bonus_Wheel_Shadow");
            pTexture_SYM_WintextGlow = GetPhantomTextureFromJSON("Sym_FontGlow");
            // The five static logos follow the order Blazing, DiamondLine, DoubleJackpot,
            // TripleJackpot, BlazingSevenTimes. That is the same order used by pAEComp_GIG_Logo,
            // pAEComp_GIG_Pays and main symbol indices 8 to 12, so one index selects the matching
            // entry in each.
            pTexture_GIG_StaticSymbols = new[]
            {
                GetPhantomTextureFromJSON("SYM_B0_01_StaticLogo_Blazing"),
                GetPhantomTextureFromJSON("SYM_B0_02_StaticLogo_DiamondLine"),
                GetPhantomTextureFromJSON("SYM_B0_03_StaticLogo_DblJackpot"),
                GetPhantomTextureFromJSON("SYM_B0_04_StaticLogo_TrplJackpot"),
                GetPhantomTextureFromJSON("SYM_B0_00_StaticLogo_BlazingSevenTimes"), 
            };
        }
        /// <summary>
        /// Setup AEComps
        /// </summary>
        private void SetupAEComps()
        {
            pAEComp_PLT_BG = GetAeComposition("PLT_BG_AECompData");
            pAEComp_PLT_FG = GetAeComposition("PLT_FG_AECompData");
            pAEComp_PLT_FRM = GetAeComposition("PLT_FRM_AECompData");
            pAEComp_PLT_Winstack = GetAeComposition("PLT_WinStack_AECompData");

            // Seven paychart compositions are built, one for each HELP_Pay name registered in
            // GetAECompFileNames.
            pAEComp_Paycharts = new AnimatingAEComposition[7];

            for (var i = 0; i < 7; i++)
            {
                // The name is built from a one-based counter appended after a fixed "0". For i = 0
                // it gives "HELP_Pay01" and for i = 6 "HELP_Pay07"; this only yields two-digit
                // names while i + 1 stays below 10.
                pAEComp_Paycharts[i] = GetAeComposition("HELP_Pay0" + (i + 1) + "_AECompData");
            }

            pAEComp_GIG_Frame = GetAeComposition("SYM_B0_Reels_BKG_AECompData");
            pAEComp_GIG_WinBox = GetAeComposition("SYM_B0_Reels_Win_AECompData");
            
            // Logo and pays arrays list their five variants in the same order as
            // pTexture_GIG_StaticSymbols, so callers can share one index across them.
            pAEComp_GIG_Logo = new[]
            {
                GetAeComposition("SYM_B0_Logo_Blazing_AECompData"),
                GetAeComposition("SYM_B0_Logo_DiamondLine_AECompData"),
                GetAeComposition("SYM_B0_Logo_DoubleJackpot_AECompData"),
                GetAeComposition("SYM_B0_Logo_TripleJackpot_AECompData"),
                GetAeComposition("SYM_B0_Logo_BlazingSevenTimes_AECompData")
            };

            pAEComp_GIG_Pays = new[]
            {
                GetAeComposition("GIG_Pays_Blazing_AECompData"),
                GetAeComposition("GIG_Pays_DiamondLine_AECompData"),
                GetAeComposition("GIG_Pays_DoubleJackpot_AECompData"),
                GetAeComposition("GIG_Pays_TripleJackpot_AECompData"),
                GetAeComposition("GIG_Pays_BlazingSevenTimes_AECompData")
            };
            
            pAEComp_SYM_7 = GetAeComposition("SYM_XX_7_AECompData");
            pAEComp_SYM_77 = GetAeComposition("SYM_XX_77_AECompData");
            pAEComp_SYM_777 = GetAeComposition("SYM_XX_777_AECompData");
            pAEComp_SYM_Bonus_A = GetAeComposition("SYM_XX_Bonus_A_AECompData");
            pAEComp_SYM_Bonus_B = GetAeComposition("SYM_XX_Bonus_B_AECompData");
            pAEComp_SYM_Wild = GetAeComposition("SYM_XX_Wild_AECompData");
            
            pAEComp_FiveOfAKind = GetAeComposition("CEL_5OAK_AECompData");
            
            // Entry 0 is the main big win composition, 1 its intro and 2 its outro.
            pAEComp_BigWin = new[]
            {
                GetAeComposition("CEL_BigWin_AECompData"),
                GetAeComposition("CEL_BigWin_Intro_AECompData"),
                GetAeComposition("CEL_BigWin_Outro_AECompData")
            };
            pAEComp_Retrigger = GetAeComposition("CEL_Retrigger_AECompData");

            // Index map: 0 Wheel_1, 1 Wheel_1 credits, 2 Wheel_1 free games, 3 Wheel_2, 4 Wheel_2
            // multiplier v5_7, 5 pointer, 6 Wheel_2 reveal, 7 and 8 spin triggers A and B, 9 wheel
            // win, 10 free spins overlay; the SetLoops calls below depend on these positions.
            pAEComp_WheelAssets = new[]
            {
                GetAeComposition("BONUS_Wheel_1_AECompData"),
                GetAeComposition("BONUS_Wheel_1_Credits_AECompData"),
                GetAeComposition("BONUS_Wheel_1_FreeGames_AECompData"),
                GetAeComposition("BONUS_Wheel_2_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Multiplier_v5_7_AECompData"),
                GetAeComposition("BONUS_Wheel_Pointer_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Reveal_AECompData"),
                GetAeComposition("BONUS_Wheel_SpinTrigger_A_AECompData"),
                GetAeComposition("BONUS_Wheel_SpinTrigger_B_AECompData"),
                GetAeComposition("BONUS_Wheel_Win_AECompData"),
                GetAeComposition("BONUS_Wheel_FS_Overlay_AECompData"),
            };
            // Only the win composition (9) and the two spin triggers (7, 8) are made to loop;
            // inserting or reordering entries above would move looping onto other compositions.
            pAEComp_WheelAssets[9].SetLoops(true);
            pAEComp_WheelAssets[7].SetLoops(true);
            pAEComp_WheelAssets[8].SetLoops(true);
            // Six multiplier variants in the order v5_7, v10, v12, v15_20, v25, v50; the v5_7 name
            // is also requested for pAEComp_WheelAssets[4].
            pAEComp_WheelAssetsMulti = new AnimatingAEComposition[]
            {
                GetAeComposition("BONUS_Wheel_2_Multiplier_v5_7_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Multiplier_v10_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Multiplier_v12_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Multiplier_v15_20_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Multiplier_v25_AECompData"),
                GetAeComposition("BONUS_Wheel_2_Multiplier_v50_AECompData")
            };

            // Red is taken from the base congrats composition and blue from its FG variant.
            pAEComp_PLT_CredtisWonRed = GetAeComposition("CEL_Congrats_AECompData");
            pAEComp_PLT_CredtisWonBlue = GetAeComposition("CEL_Congrats_FG_AECompData");

            // Both paybox fields are requested under the same composition name,
            // SYM_CycleResults_AECompData.
            pAEComp_PayboxYellow = GetAeComposition("SYM_CycleResults_AECompData");
            pAEComp_PayboxFire = GetAeComposition("SYM_CycleResults_AECompData");
        }
        /// <summary>
        /// Disables the ae layers.
        /// </summary>
        /// <param name="aeComp">Ae comp.</param>
        /// <param name="layers">Layers.</param>
        private void DisableAELayers(AnimatingAEComposition aeComp, int[] layers)
        {
            // Marks each listed layer index of aeComp as disabled. An empty array changes nothing,
            // and a null aeComp or layers array throws once it is dereferenced.
            for (var i = 0; i < layers.Length; i++)
            {
               aeComp.SetLayerDisabled(layers[i], true);
            }
        }
        /// <summary>
        /// Gets P AE comp file names.
        /// </summary>
        /// <returns>The AE comp file names.</returns>
        private string[] GetAECompFileNames()
        {
            // Registration list for InitAssetConfigs. Every name requested through
            // GetAeComposition in SetupAEComps appears here, and any new composition must be added
            // to both places.
            var strings = new[]
            {
                "PLT_BG_AECompData",
                "PLT_FG_AECompData",
                "PLT_FRM_AECompData",
                "PLT_WinStack_AECompData",
                "GIG_Pays_Blazing_AECompData",
                "GIG_Pays_BlazingSevenTimes_AECompData",
                "GIG_Pays_DiamondLine_AECompData",
                "GIG_Pays_DoubleJackpot_AECompData",
                "GIG_Pays_TripleJackpot_AECompData",
                "HELP_Pay01_AECompData",
                "HELP_Pay02_AECompData",
                "HELP_Pay03_AECompData",
                "HELP_Pay04_AECompData",
                "HELP_Pay05_AECompData",
                "HELP_Pay06_AECompData",
                "HELP_Pay07_AECompData",
                "SYM_B0_Reels_BKG_AECompData",
                "SYM_B0_Logo_Blazing_AECompData",
                "SYM_B0_Logo_DiamondLine_AECompData",
                "SYM_B0_Logo_DoubleJackpot_AECompData",
                "SYM_B0_Logo_TripleJackpot_AECompData",
                "SYM_B0_Logo_BlazingSevenTimes_AECompData",
                
                "SYM_B0_Reels_Win_AECompData",
                
                "SYM_XX_7_AECompData",
                "SYM_XX_77_AECompData",
                "SYM_XX_777_AECompData",
                "SYM_XX_Bonus_A_AECompData",
                "SYM_XX_Bonus_B_AECompData",
                "SYM_XX_Wild_AECompData",
                
                "CEL_5OAK_AECompData",
                "CEL_BigWin_AECompData",
                "CEL_BigWin_Intro_AECompData",
                "CEL_BigWin_Outro_AECompData",
                "CEL_Retrigger_AECompData",
                
                "SYM_CycleResults_AECompData",

                "BONUS_Wheel_1_AECompData",
                "BONUS_Wheel_1_Credits_AECompData",
                "BONUS_Wheel_1_FreeGames_AECompData",
                "BONUS_Wheel_2_AECompData",
                "BONUS_Wheel_Pointer_AECompData",
                "BONUS_Wheel_2_Multiplier_v5_7_AECompData",
                "BONUS_Wheel_2_Multiplier_v10_AECompData",
                "BONUS_Wheel_2_Multiplier_v12_AECompData",
                "BONUS_Wheel_2_Multiplier_v15_20_AECompData",
                "BONUS_Wheel_2_Multiplier_v25_AECompData",
                "BONUS_Wheel_2_Multiplier_v50_AECompData",
                "CEL_Congrats_AECompData",
                "CEL_Congrats_FG_AECompData",
                "BONUS_Wheel_2_Reveal_AECompData",
                "BONUS_Wheel_SpinTrigger_A_AECompData",
                "BONUS_Wheel_SpinTrigger_B_AECompData",
                "BONUS_Wheel_Win_AECompData",
                "BONUS_Wheel_FS_Overlay_AECompData"
            };
            // A new array is built on each call, so changes a caller makes to it do not affect
            // later calls.
            return strings;
        }
        /// <summary>
        /// Setups  symbols
        /// </summary>
        private void SetupSymbols()
        {
            // Fifteen names forming one shared tile map: four blank rects, four standard symbols,
            // the five static logos in GIG order, then two more blanks. The loop below is
            // hard-coded to 15, so the count must stay the same.
            var mainSymbolStrings = new[]
            {
                "SYM_Blank_Rect",
                "SYM_Blank_Rect",
                "SYM_Blank_Rect",
                "SYM_Blank_Rect",

                "SYM_XX_Bar5",
                "SYM_XX_Bar",
                "SYM_XX_Bell",
                "SYM_XX_Cherry",

                "SYM_B0_01_StaticLogo_Blazing",
                "SYM_B0_02_StaticLogo_DiamondLine",
                "SYM_B0_03_StaticLogo_DblJackpot",
                "SYM_B0_04_StaticLogo_TrplJackpot",
                "SYM_B0_00_StaticLogo_BlazingSevenTimes",
                
                "SYM_Blank_Rect",
                "SYM_Blank_Rect"
                
            };
            // Fifty-one entries, one for each GIG symbol animation. Blanks fill the positions that
            // have no graphic, and the loop below reads exactly indices 0 to 50.
            var gigSymStrings = new[]
            {
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",

                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_B0_Triple7s_Mini",
                "SYM_B0_Double7s_Mini",
                "SYM_B0_Single7_Mini",
                "SYM_B0_Jacketpot5_Mini",
                "SYM_B0_Jackpot_Mini",
                "SYM_Blank_Mini_Rect",
                "SYM_B0_Single7_Mini",
                "SYM_B0_7_NoFlames_Mini",
                "SYM_B0_MiniSym_3",
                "SYM_B0_MiniSym_2",
                "SYM_B0_MiniSym_1",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_Blank_Mini_Rect",
                "SYM_B0_DoubleJackpot_Mini",
                "SYM_B0_Triple7s_Mini",
                "SYM_B0_Double7s_Mini",
                "SYM_B0_Single7_Mini",
                "SYM_B0_Jacketpot5_Mini",
                "SYM_B0_Jackpot_Mini",
                "SYM_Blank_Mini_Rect",
                "SYM_B0_TripleJackpot_Mini",
                "SYM_B0_Triple7s_Mini",
                "SYM_B0_Double7s_Mini",
                "SYM_B0_Single7_Mini",
                "SYM_B0_Jacketpot5_Mini",
                "SYM_B0_Jackpot_Mini",
                "SYM_Blank_Mini_Rect",
                "SYM_B0_22",
                "SYM_B0_Single7_Mini",
                "SYM_B0_MiniSym_3",
                "SYM_B0_MiniSym_2",
                "SYM_B0_MiniSym_1",
                "SYM_B0_12",
                "SYM_Blank_Mini_Rect"

            };

            // A single tile map is built from all main symbol names and shared by every main
            // symbol animation.
            var mainSymbols = GetPhantomTileMap(mainSymbolStrings);
            pAnims_MainSymbols = new AnimatingTileMap[15];
            pAnims_GIGSymbols = new AnimatingTileMap[51];

            for (var i = 0; i < 15; i++)
            {
                // Each animation wraps the shared map with i in all three index arguments. For
                // example, entry 7 is built as (mainSymbols, null, 7, 7, 7, 16f) and lines up with
                // "SYM_XX_Cherry".
                pAnims_MainSymbols[i] = new AnimatingTileMap(mainSymbols, null, i, i, i, _STANDARD_FRAMERATE);
            }

            for (var i = 0; i < 51; i++)
            {
                // Unlike the main symbols, each GIG entry gets its own one-name tile map, so all
                // three indices are 0. Entry 15, for example, wraps a map holding only
                // "SYM_B0_Triple7s_Mini".
                pAnims_GIGSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new[] {gigSymStrings[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE);
            }


        }
        /// <summary>
        /// Setups the particles.
        /// </summary>
        private void SetupParticles()
        {
            pPart_MeterFire = GetNewParticleSystem("MeterFire");
            // Three anticipation fire variants, V1 to V3, kept in that order.
            pPart_Anticipation = new[]
            {
                GetNewParticleSystem("AnticipationFire_V1"),
                GetNewParticleSystem("AnticipationFire_V2"),
                GetNewParticleSystem("AnticipationFire_V3")
            };
            pPart_FireGIG = GetNewParticleSystem("GiGFire");            
            pPart_FireBigWin = GetNewParticleSystem("BigWinFire");            
        }
        /// <summary>
        /// Gets the particle file names.
        /// </summary>
        /// <returns>The particle file names.</returns>
        private string[] GetParticleFileNames()
        {
            // Registration list for InitAssetConfigs; all six particle names fetched in
            // SetupParticles are listed here.
            var strings = new[]
            {
                "AnticipationFire_V1",
                "AnticipationFire_V2",
                "AnticipationFire_V3",
                "MeterFire",
                "BigWinFire",
                "GiGFire",
            };
            return strings;
        }
        /// <summary>
        /// Setups the sounds.
        /// </summary>
        private void SetupSounds()
        {
            pSample_Intro = GetPhantomSample("intro");

            // Six reel spin samples named rs1 to rs6; i = 0 fetches "rs1" and i = 5 fetches "rs6",
            // matching rs1 to rs6 in GetSoundFileNames.
            pSample_NorvaTix = new PhantomSample[6];
            for (var i = 0; i < pSample_NorvaTix.Length; i++)
            {
                pSample_NorvaTix[i] = GetPhantomSample("rs" + (i + 1));
            }

            // Five reel stop samples, rstop1 to rstop5, one for each counter value 0 to 4.
            pSample_ReelStop = new PhantomSample[5];
            for (var i = 0; i < pSample_ReelStop.Length; i++)
            {
                pSample_ReelStop[i] = GetPhantomSample("rstop" + (i + 1));
            }

            pSample_Bangup = GetPhantomSample("rollup");
            pSample_Stinger = GetPhantomSample("snap");
            pSample_BigWin = GetPhantomSample("bigwin");
            pSample_SymbolBell = GetPhantomSample("bell");

            // Four bonus landing thumps, thump1 to thump4.
            pSample_ThumpBonusLanding = new PhantomSample[4];
            for (var i = 0; i < pSample_ThumpBonusLanding.Length; i++)
            {
                pSample_ThumpBonusLanding[i] = GetPhantomSample("thump" + (i + 1));
            }

            // Entries 0 and 1 reuse thump1 and thump2, and entries 2 to 4 all use bon_hit3, which
            // is also stored in pSample_BonusHit_3.
            pSample_ThumpGIGLanding = new PhantomSample[5];
            pSample_ThumpGIGLanding[0] = GetPhantomSample("thump1");
            pSample_ThumpGIGLanding[1] = GetPhantomSample("thump2");
            pSample_ThumpGIGLanding[2] = GetPhantomSample("bon_hit3");
            pSample_ThumpGIGLanding[3] = GetPhantomSample("bon_hit3");
            pSample_ThumpGIGLanding[4] = GetPhantomSample("bon_hit3");
            
            // Wind-up samples named for reels 3, 4 and 5 sit at indices 0, 1 and 2, so a reel
            // number maps to index reel - 3.
            pSample_ReelAnticipate = new PhantomSample[3];
            pSample_ReelAnticipate[0] = GetPhantomSample("wind_up_r3");
            pSample_ReelAnticipate[1] = GetPhantomSample("wind_up_r4");
            pSample_ReelAnticipate[2] = GetPhantomSample("wind_up_r5");
            
            // Index map: 0 intro, 1 background loop, 2 outro, 3 paytable flame, 4 to 6 thumps A to
            // C, 7 rollup, 8 snap, 9 spin. Some of these names are also fetched for other fields.
            pSample_GIG = new PhantomSample[10];
            pSample_GIG[0] = GetPhantomSample("intro");
            pSample_GIG[1] = GetPhantomSample("bg_loop");
            pSample_GIG[2] = GetPhantomSample("outro");
            pSample_GIG[3] = GetPhantomSample("paytable_up_flame");
            pSample_GIG[4] = GetPhantomSample("thumpA");
            pSample_GIG[5] = GetPhantomSample("thumpB");
            pSample_GIG[6] = GetPhantomSample("thumpC");
            pSample_GIG[7] = GetPhantomSample("rollup");
            // Looping is turned on only for the rollup entry of this array.
            pSample_GIG[7].SetLoops(true);
            pSample_GIG[8] = GetPhantomSample("snap");
            pSample_GIG[9] = GetPhantomSample("spin");

            // Five voice-over samples, vox1 to vox5.
            pSample_GIG_VoiceOver = new PhantomSample[5];
            for (var i = 0; i < pSample_GIG_VoiceOver.Length; i++)
            {
                pSample_GIG_VoiceOver[i] = GetPhantomSample("vox" + (i + 1));
            }
            
            pSample_GIGNorvaTix = GetPhantomSample("spin");
            pSample_GIGReelStop = GetPhantomSample("spinstop");

            // Index map: 0 stop, 1 up scroll, 2 to 4 credit wheel loop, spin and hit, 5 to 7
            // credit sounds 1 to 3, 8 to 10 free game wheel loop, spin and hit, 11 beep, 12
            // rollup, 13 snap.
            pSample_Wheel = new PhantomSample[14];
            pSample_Wheel[0] = GetPhantomSample("stop");
            pSample_Wheel[1] = GetPhantomSample("upScroll");
            pSample_Wheel[2] = GetPhantomSample("Cwheel_loop");
            pSample_Wheel[3] = GetPhantomSample("Cwheel_spin");
            pSample_Wheel[4] = GetPhantomSample("Cwheel_hit");
            pSample_Wheel[5] = GetPhantomSample("wheel_cred1");
            pSample_Wheel[6] = GetPhantomSample("wheel_cred2");
            pSample_Wheel[7] = GetPhantomSample("wheel_cred3");
            pSample_Wheel[8] = GetPhantomSample("FGwheel_loop");
            pSample_Wheel[9] = GetPhantomSample("FGwheel_spin");
            pSample_Wheel[10] = GetPhantomSample("FGwheel_hit");
            pSample_Wheel[11] = GetPhantomSample("wheel_beep");
            pSample_Wheel[12] = GetPhantomSample("rollup");
            pSample_Wheel[13] = GetPhantomSample("snap");
            
            // Free spin samples mostly use FG-prefixed names, while the stinger reuses the snap
            // sample that the base game also uses.
            pSample_FS_Intro = GetPhantomSample("FGbonus_intro");
            pSample_FS_Loop = GetPhantomSample("freespin_music");
            pSample_FS_ReelStart = GetPhantomSample("reelstart1");
            pSample_FS_Retrigger = GetPhantomSample("FGretrigger");
            pSample_FS_Bangup = GetPhantomSample("FGrollup");
            pSample_FS_Stinger = GetPhantomSample("snap");
            pSample_FS_TotalWon = GetPhantomSample("FGtotal_win");
            pSample_FS_Outro = GetPhantomSample("FGbonus_outro");
            
            pSample_BonusHit_3 = GetPhantomSample("bon_hit3");
        }
        /// <summary>
        /// Gets the sound file names.
        /// </summary>
        /// <returns>The sound file names.</returns>
        private string[] GetSoundFileNames()
        {
            // Registration list for InitAssetConfigs, sorted with uppercase names before
            // lowercase. Every sample name fetched in SetupSounds is listed here, and each new
            // sample needs an entry in both places.
            var strings = new[]
            {
                "Cwheel_hit",
                "Cwheel_loop",
                "Cwheel_spin",
                "FGbonus_intro",
                "FGbonus_outro",
                "FGretrigger",
                "FGrollup",
                "FGtotal_win",
                "FGwheel_hit",
                "FGwheel_loop",
                "FGwheel_spin",
                "bell",
                "bg_loop",
                "bigwin",
                "bon_hit3",
                "freespin_music",
                "intro",
                "outro",
                "paytable_up_flame",
                "reelstart1",
                "rollup",
                "rs1",
                "rs2",
                "rs3",
                "rs4",
                "rs5",
                "rs6",
                "rstop1",
                "rstop2",
                "rstop3",
                "rstop4",
                "rstop5",
                "snap",
                "spin",
                "spinstop",
                "stop",
                "thump1",
                "thump2",
                "thump3",
                "thump4",
                "thump5",
                "thumpA",
                "thumpB",
                "thumpC",
                "upScroll",
                "vox1",
                "vox2",
                "vox3",
                "vox4",
                "vox5",
                "wheel_beep",
                "wheel_cred1",
                "wheel_cred2",
                "wheel_cred3",
                "wind_up_r3",
                "wind_up_r4",
                "wind_up_r5"
            };
            return strings;
        }
        #endregion
    }
}
