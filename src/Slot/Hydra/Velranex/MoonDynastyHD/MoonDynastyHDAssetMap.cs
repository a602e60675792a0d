/*
 * Lists the files one game bundle must load, then, once they are loaded, fetches each one into a
 * typed public field. InitAssetConfigs registers names: JSON groups, the coord and math text
 * documents, the AE compositions in sAECompFilenames, the particles in sParticleFilenames and the
 * sounds in AddSoundsToConfig. InitializeAssets then looks the same names up again. Every name
 * fetched must match a registered one. InitializeAssets sets the coord loader first because
 * InitAEComps and InitSymbols read clip rects from it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonDynastyHD
{
	public class MoonDynastyHDAssetMap : AssetMap
	{
		#region Constants
		
		/// <summary>
		/// Each name is registered as a text asset in InitAssetConfigs and read again in
		/// InitializeAssets, so one constant serves both steps.
		/// </summary>
		private const string _DOC_MATH = "MoonDynasty96";
		private const string _DOC_COORDS = "MoonDynastyCoords";
		
		#endregion

		#region Public members
		
		/// <summary>
		/// Set in InitializeAssets before the init helpers run. InitAEComps and InitSymbols read
		/// rects 10 and 11 from it, so it must be assigned before they are called.
		/// </summary>
		public CoordLoader cl_MD;
		public MathLoader ml_MD;
		
		/// <summary>
		/// These four arrays are indexed by symbol index and have 12 slots. InitSymbols fills slots
		/// 4–9 of the tile map arrays and slots 0–3, 10 and 11 of the AE composition arrays. For
		/// any index, only one of the two kinds holds an entry; the other stays null.
		/// </summary>
		public AnimatingTileMap[] animTilemap_BaseSymbols;
		public AnimatingTileMap[] animTilemap_FreeSymbols;
		public AnimatingAEComposition[] aecomp_BaseSymbols;
		public AnimatingAEComposition[] aecomp_FreeSymbols;
		public PhantomTexture pTexture_Dummy;
		public PhantomFont pFont_CongratsTallyFont;
		public PhantomFont pFont_PickTallyFont;
		public PhantomFont pFont_PickTallyGreyFont;
		public PhantomFont pFont_FGTallyRFont;
		public PhantomFont pFont_FGTallyYFont;

		/// <summary>
		/// Built in InitAEComps with one entry per help composition, five in all, in help-number
		/// order.
		/// </summary>
		public AnimatingAEComposition[] aecomp_Paycharts;
		public AnimatingAEComposition ae_BG_Bkg;
		public AnimatingAEComposition ae_FG_Bkg;
		public AnimatingAEComposition ae_Overlay_BG_5Kind;
		public AnimatingAEComposition ae_Overlay_PressToSpin;
		public AnimatingAEComposition ae_Overlay_FG_5Kind;
		public AnimatingAEComposition ae_Pick_Intro;
		public AnimatingAEComposition ae_Pick_Loop_Back;
		public AnimatingAEComposition ae_Pick_Outro;
		public AnimatingAEComposition ae_Pick_Temple_Grey;
		public AnimatingAEComposition ae_Pick_Temple_Select;
		public AnimatingAEComposition ae_Pick_Temple_SelectShine;
		public AnimatingAEComposition ae_Pick_Temple_ShineLoop;
		public AnimatingAEComposition ae_TRN_Full_BkgIntro;
		public AnimatingAEComposition ae_TRN_Full_Clouds_Back_Intro;
		public AnimatingAEComposition ae_TRN_Full_Coins_Intro;
		public AnimatingAEComposition ae_TRN_Full_Lady_Intro;
		public AnimatingAEComposition ae_TRN_Full_Rainbow_Intro;
		public AnimatingAEComposition ae_TRN_Full_Rainbow_Outro;
		public AnimatingAEComposition ae_TRN_Congrats;
		public AnimatingAEComposition ae_FRM_Reel_Glow;
		public AnimatingAEComposition ae_Sym_BG_ScatterAnti;
		public AnimatingAEComposition ae_Sym_FG_ScatterAnti;
		public AnimatingAEComposition ae_FRM_FG_TallyGlow;
		public AnimatingAEComposition ae_FG_Meter; // "FG_Meter_AECompData"
		public AnimatingAEComposition ae_TRN_FG5_Bkg; // "TRN_FG5_Bkg_AECompData"
		public AnimatingAEComposition ae_TRN_FG5_Clouds; // "TRN_FG5_Clouds_AECompData"
		public AnimatingAEComposition ae_TRN_FG5_Glow; // "TRN_FG5_Glow_AECompData"
		public AnimatingAEComposition ae_TRN_FG5_Sparkles; // "TRN_FG5_Sparkles_AECompData"
		public AnimatingAEComposition ae_TRN_FG5_Text; // "TRN_FG5_Text_AECompData"
		
		/// <summary>
		/// Each particle system is fetched in InitParticles under the name with the same suffix.
		/// That name must also appear in sParticleFilenames, or it is never queued for loading.
		/// </summary>
		public NewPhantomParticleSystem pParticle_TRN_Congrats_Sparkles1;
		public NewPhantomParticleSystem pParticle_Scatter_Anti_Sparkle;
		public NewPhantomParticleSystem pParticle_Sym_WildSparkle;
		public NewPhantomParticleSystem pParticle_FG_FRM_TallySparkle;
		public NewPhantomParticleSystem pParticle_Pick_Select_Sparkles;
		public NewPhantomParticleSystem pParticle_Sym_Scatter_Sparkle;
		public NewPhantomParticleSystem pParticle_Pick_Intro_Sparkle;
		public NewPhantomParticleSystem pParticle_Pick_Outro_Sparkle;
		public NewPhantomParticleSystem pParticle_Sym_Bonus_Sparkles; // "Sym_Bonus_Sparkles"
		public NewPhantomParticleSystem pParticle_TRN_CoinPlate; // "TRN_CoinPlate"
		public NewPhantomParticleSystem pParticle_TRN_CoinWipe; // "TRN_CoinWipe"
		public NewPhantomParticleSystem pParticle_TRN_MoonSwirl; // "TRN_MoonSwirl"
		public NewPhantomParticleSystem pParticle_TRN_RainbowConfetti; // "TRN_RainbowConfetti"
		public NewPhantomParticleSystem pParticle_TRN_SparkleRise; // "TRN_SparkleRise"
		public NewPhantomParticleSystem pParticle_TRN_Start_Burst; // "TRN_Start_Burst"
		public NewPhantomParticleSystem pParticle_TRN_FG5_5Burst; // "TRN_FG5_5Burst"
		
		#endregion
		
		#region Private members
				
		/// <summary>
		/// Passed whole to AddAECompositionToAssetConfig with the view size. Any name that
		/// InitAEComps or InitSymbols passes to GetAeComposition must be listed here, including the
		/// five help compositions used for the paycharts.
		/// </summary>
		private string[] sAECompFilenames = new string[] {
			"BG_Bkg_AECompData",
			"FG_Bkg_AECompData",
			"BG_Overlay_5Kind_AECompData",
			"Overlay_PressToSpin_AECompData",
			"FG_Overlay_5Kind_AECompData",
			"Pick_Intro_AECompData",
			"Pick_Loop_Back_AECompData",
			"Pick_Outro_AECompData",
			"Pick_Temple_Grey_AECompData",
			"Pick_Temple_Select_AECompData",
			"Pick_Temple_SelectShine_AECompData",
			"Pick_Temple_ShineLoop_AECompData",
			"Sym_A_AECompData",
			"Sym_B_AECompData",
			"Sym_BG_Scatter_AECompData",
			"Sym_BG_ScatterAnti_AECompData",
			"Sym_Bonus_AECompData",
			"Sym_C_AECompData",
			"Sym_FG_ScatterAnti_AECompData",
			"Sym_Wild_AECompData",
			"TRN_Full_BkgIntro_AECompData",
			"TRN_Full_Clouds_Back_Intro_AECompData",
			"TRN_Full_Coins_Intro_AECompData",
			"TRN_Full_Lady_Intro_AECompData",
			"TRN_Full_Rainbow_Intro_AECompData",
			"TRN_Full_Rainbow_Outro_AECompData",
			"Help_00_AECompData",
			"Help_01_AECompData",
			"Help_02_AECompData",
			"Help_03_AECompData",
			"Help_04_AECompData",
			"TRN_Congrats_AECompData",
			"FRM_Reel_Glow_AECompData",
			"FRM_FG_TallyGlow_AECompData",
			"FG_Meter_AECompData",
			"TRN_FG5_Bkg_AECompData",
			"TRN_FG5_Clouds_AECompData",
			"TRN_FG5_Glow_AECompData",
			"TRN_FG5_Sparkles_AECompData",
			"TRN_FG5_Text_AECompData"			
		};
		
		/// <summary>
		/// Sixteen names, one for each GetNewParticleSystem call in InitParticles. Adding a
		/// particle field means adding its name here as well.
		/// </summary>
		private string[] sParticleFilenames = new string[] {
			"TRN_Congrats_Sparkles1", 
			"Scatter_Anti_Sparkle", 
			"Sym_WildSparkle", 
			"FG_FRM_TallySparkle", 
			"Pick_Select_Sparkles", 
			"Sym_Scatter_Sparkle", 
			"Pick_Intro_Sparkle",
			"Pick_Outro_Sparkle",
			"Sym_Bonus_Sparkles", 
			"TRN_CoinPlate", 
			"TRN_CoinWipe", 
			"TRN_MoonSwirl", 
			"TRN_RainbowConfetti", 
			"TRN_SparkleRise", 
			"TRN_Start_Burst", 
			"TRN_FG5_5Burst" 
		};
		
		#endregion
		
		/// <summary>
		/// The empty instances are replaced in InitPhantomSamples. The array sizes 9, 3 and 3 match
		/// the loop counts used both there and in AddSoundsToConfig.
		/// </summary>
		public PhantomSample pSamples_ST_BG_ReelStop1_4 = new PhantomSample();
		public PhantomSample pSamples_ST_BG_ReelStop5 = new PhantomSample();
		public PhantomSample pSample_WoHo = new PhantomSample();
		public PhantomSample pSample_WildsFullStack = new PhantomSample();
		public PhantomSample pSample_hopperCoins = new PhantomSample();
		public PhantomSample pSample_hopperCoinsClap = new PhantomSample();
		public PhantomSample pSample_RD_Anticipation_SpinUp = new PhantomSample();
		public PhantomSample pSample_RD_PressSpin = new PhantomSample();
		public PhantomSample pSample_SJSFGRack = new PhantomSample();
		public PhantomSample pSample_SJSFGRackEnd = new PhantomSample();
		public PhantomSample pSample_RD_FGLoop = new PhantomSample();
		public PhantomSample pSample_Select_1 = new PhantomSample();
		public PhantomSample pSample_RD_FgIntro = new PhantomSample();
		public PhantomSample pSample_RD_FgCoinsUp = new PhantomSample();
		public PhantomSample pSample_RD_FgCoinsDown = new PhantomSample();
		public PhantomSample pSample_ProgressiveAlarm_5Sec = new PhantomSample();
		public PhantomSample[] pSample_Bangups = new PhantomSample[9];
		public PhantomSample pSample_MD_GameIntro = new PhantomSample();
		public PhantomSample[] pSample_QHB_Ants = new PhantomSample[3];
		public PhantomSample[] pSample_Mustang_Anticipations = new PhantomSample[3];
		public PhantomSample pSample_JadeWait = new PhantomSample();
		public PhantomSample pSample_JadePick = new PhantomSample();
		public PhantomSample pSample_CreditRack = new PhantomSample();
		public PhantomSample pSample_CreditStop = new PhantomSample();
		public PhantomSample pSample_Outro = new PhantomSample();
		public PhantomSample pSample_Select = new PhantomSample();
		
		/// <summary>
		/// No setup happens here; the loading work happens in the two overrides below.
		/// </summary>
		public MoonDynastyHDAssetMap(Atlas atlas) : base(atlas)
		{
			
		}

		/// <summary>
		/// Runs the base registration first, then builds one config for the game's own bundle. It
		/// queues JSON groups, the coord and math documents, AE compositions, particles and sounds.
		/// Names queued here are the keys InitializeAssets and its helpers later fetch.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig assetConfigFromBundle = new AssetConfig("MoonDynastyHD.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Fonts", 1);
			assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
			assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
			// Registers every name in sAECompFilenames using the view size. Compositions not
			// listed here are not requested from the bundle.
			assetConfigFromBundle.AddAECompositionToAssetConfig(sAECompFilenames, viewWidth, viewHeight);
			assetConfigFromBundle.AddParticlesToAssetConfig(sParticleFilenames);
			AddSoundsToConfig(assetConfigFromBundle);
			
			// Appended after whatever the base call added, so the base configs come first in the
			// list.
			assetConfigs.Add(assetConfigFromBundle);
		}
		
		/// <summary>
		/// The base assets load first. The coord and math loaders come next, and cl_MD must exist
		/// before InitAEComps and InitSymbols run. Fonts, textures, samples and particles do not
		/// read cl_MD.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			cl_MD = GetCoordLoader(_DOC_COORDS);
			ml_MD = GetMathLoader(_DOC_MATH, false, false);
			InitPhantomFonts();
			InitPhantomTextures();
			InitPhantomSamples();
			InitSymbols();
			InitAEComps();
			InitParticles();
		}
			
		/// <summary>
		/// Fills the paychart array, then assigns each named composition. Two of them are set to
		/// loop. The reel glow and both scatter anticipation compositions are clipped to rects from
		/// the coord document.
		/// </summary>
		private void InitAEComps()
		{
			// Init PayCharts
			int i = 0;
			// All five names are also in sAECompFilenames; a paychart added here needs an entry
			// there too.
			var payChartNames = new string[] { "Help_00_AECompData","Help_01_AECompData","Help_02_AECompData","Help_03_AECompData","Help_04_AECompData" };
			aecomp_Paycharts = new AnimatingAEComposition[payChartNames.Length];
			for (i = 0; i < payChartNames.Length; i++)
			{
				aecomp_Paycharts[i] = GetAeComposition(payChartNames[i]);
			}

			ae_BG_Bkg = GetAeComposition("BG_Bkg_AECompData");
			ae_FG_Bkg = GetAeComposition("FG_Bkg_AECompData");
			ae_Overlay_BG_5Kind = GetAeComposition("BG_Overlay_5Kind_AECompData");
			
			ae_Overlay_PressToSpin = GetAeComposition("Overlay_PressToSpin_AECompData");
			// Only this composition and Pick_Temple_ShineLoop get the loop flag; every other
			// composition keeps its default.
			ae_Overlay_PressToSpin.SetLoopFlag(true);
			
			ae_Overlay_FG_5Kind = GetAeComposition("FG_Overlay_5Kind_AECompData");
			
			ae_Pick_Intro = GetAeComposition("Pick_Intro_AECompData");
			ae_Pick_Loop_Back = GetAeComposition("Pick_Loop_Back_AECompData");
			ae_Pick_Outro = GetAeComposition("Pick_Outro_AECompData");
			ae_Pick_Temple_Grey = GetAeComposition("Pick_Temple_Grey_AECompData");
			ae_Pick_Temple_Select = GetAeComposition("Pick_Temple_Select_AECompData");
			ae_Pick_Temple_SelectShine = GetAeComposition("Pick_Temple_SelectShine_AECompData");
			
			ae_Pick_Temple_ShineLoop = GetAeComposition("Pick_Temple_ShineLoop_AECompData");
			ae_Pick_Temple_ShineLoop.SetLoopFlag(true);
			
			ae_TRN_Full_BkgIntro = GetAeComposition("TRN_Full_BkgIntro_AECompData");
			ae_TRN_Full_Clouds_Back_Intro = GetAeComposition("TRN_Full_Clouds_Back_Intro_AECompData");
			ae_TRN_Full_Coins_Intro = GetAeComposition("TRN_Full_Coins_Intro_AECompData");
			ae_TRN_Full_Lady_Intro = GetAeComposition("TRN_Full_Lady_Intro_AECompData");
			ae_TRN_Full_Rainbow_Intro = GetAeComposition("TRN_Full_Rainbow_Intro_AECompData");
			ae_TRN_Full_Rainbow_Outro = GetAeComposition("TRN_Full_Rainbow_Outro_AECompData");
			ae_TRN_Congrats = GetAeComposition("TRN_Congrats_AECompData");
			
			ae_FRM_FG_TallyGlow = GetAeComposition("FRM_FG_TallyGlow_AECompData");
			
			ae_FG_Meter =  GetAeComposition("FG_Meter_AECompData");
			
			ae_TRN_FG5_Bkg =  GetAeComposition("TRN_FG5_Bkg_AECompData");
			ae_TRN_FG5_Clouds = GetAeComposition("TRN_FG5_Clouds_AECompData");
			ae_TRN_FG5_Glow = GetAeComposition("TRN_FG5_Glow_AECompData");
			ae_TRN_FG5_Sparkles = GetAeComposition("TRN_FG5_Sparkles_AECompData");
			ae_TRN_FG5_Text = GetAeComposition("TRN_FG5_Text_AECompData");
			
			ae_FRM_Reel_Glow = GetAeComposition("FRM_Reel_Glow_AECompData");
			// The reel glow is clipped to coord rect 10.
			PhantomRect reelGlowBounds = cl_MD.GetRect(10);
			ae_FRM_Reel_Glow.CreateRelativeClipRect(reelGlowBounds);
			
			// Rect 11 is shared by the BG and FG scatter anticipation compositions and by every
			// symbol composition in InitSymbols.
			PhantomRect scatterAntiBounds = cl_MD.GetRect(11);
			ae_Sym_BG_ScatterAnti = GetAeComposition("Sym_BG_ScatterAnti_AECompData");
			ae_Sym_BG_ScatterAnti.CreateRelativeClipRect(scatterAntiBounds);
			ae_Sym_FG_ScatterAnti = GetAeComposition("Sym_FG_ScatterAnti_AECompData");
			ae_Sym_FG_ScatterAnti.CreateRelativeClipRect(scatterAntiBounds);
		}
		
		/// <summary>
		/// Every name here has a matching entry in sParticleFilenames.
		/// </summary>
		private void InitParticles()
		{
			pParticle_TRN_Congrats_Sparkles1 = GetNewParticleSystem("TRN_Congrats_Sparkles1");
			pParticle_Scatter_Anti_Sparkle =  GetNewParticleSystem("Scatter_Anti_Sparkle");
			pParticle_Sym_WildSparkle = GetNewParticleSystem("Sym_WildSparkle");
			pParticle_FG_FRM_TallySparkle = GetNewParticleSystem("FG_FRM_TallySparkle");
			pParticle_Pick_Select_Sparkles = GetNewParticleSystem("Pick_Select_Sparkles");
			pParticle_Sym_Scatter_Sparkle = GetNewParticleSystem("Sym_Scatter_Sparkle");
			pParticle_Pick_Intro_Sparkle = GetNewParticleSystem("Pick_Intro_Sparkle");
			pParticle_Pick_Outro_Sparkle = GetNewParticleSystem("Pick_Outro_Sparkle");
			
			pParticle_Sym_Bonus_Sparkles = GetNewParticleSystem("Sym_Bonus_Sparkles");
			pParticle_TRN_CoinPlate = GetNewParticleSystem("TRN_CoinPlate");
			pParticle_TRN_CoinWipe = GetNewParticleSystem("TRN_CoinWipe");
			pParticle_TRN_MoonSwirl = GetNewParticleSystem("TRN_MoonSwirl");
			pParticle_TRN_RainbowConfetti = GetNewParticleSystem("TRN_RainbowConfetti");
			pParticle_TRN_SparkleRise = GetNewParticleSystem("TRN_SparkleRise");
			pParticle_TRN_Start_Burst = GetNewParticleSystem("TRN_Start_Burst");
			pParticle_TRN_FG5_5Burst = GetNewParticleSystem("TRN_FG5_5Burst");
		}
		
		/// <summary>
		/// All five fonts come from the same "Fonts1" source and differ only by their name prefix.
		/// </summary>
		private void InitPhantomFonts()
		{
			pFont_CongratsTallyFont = GetPhantomFont("Fonts1", "CongratsTallyFont_");
			pFont_PickTallyFont = GetPhantomFont("Fonts1", "PickTallyFont_");
			pFont_PickTallyGreyFont = GetPhantomFont("Fonts1", "PickTallyFontGrey_");
			pFont_FGTallyRFont = GetPhantomFont("Fonts1", "FGTallyR_");
			pFont_FGTallyYFont = GetPhantomFont("Fonts1", "FGTallyY_");
		}
		
		private void InitPhantomTextures()
		{
			// The only texture fetched from JSON here, stored as pTexture_Dummy.
			pTexture_Dummy = GetPhantomTextureFromJSON("transparentTexture");
		}
		
		/// <summary>
		/// Each AssetData pairs a key, always the file name with "SND_" in front, with the audio
		/// file name. InitPhantomSamples fetches by the key, so both must stay in step.
		/// "SND_select" and "SND_Select_1" are separate keys for separate files.
		/// </summary>
		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1_4", "ST_BG_ReelStop1_4", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop5", "ST_BG_ReelStop5", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WoHo", "WoHo", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WildsFullStack", "WildsFullStack", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_hopperCoins", "hopperCoins", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_hopperCoinsClap", "hopperCoinsClap", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RD_Anticipation_SpinUp", "RD_Anticipation_SpinUp", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RD_PressSpin", "RD_PressSpin", AssetType.Audio));
			
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SJSFGRack", "SJSFGRack", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SJSFGRackEnd", "SJSFGRackEnd", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RD_FGLoop", "RD_FGLoop", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Select_1", "Select_1", AssetType.Audio));
			
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RD_FgIntro", "RD_FgIntro", AssetType.Audio));
			
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RD_FgCoinsUp", "RD_FgCoinsUp", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_RD_FgCoinsDown", "RD_FgCoinsDown", AssetType.Audio));
			
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ProgressiveAlarm_5Sec", "ProgressiveAlarm_5Sec", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MD_GameIntro", "MD_GameIntro", AssetType.Audio));
			
			
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_JadeWait", "JadeWait", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_JadePick", "JadePick", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CreditRack", "CreditRack", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CreditStop", "CreditStop", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Outro", "Outro", AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_select", "select", AssetType.Audio));
			
			// i from 0 to 8 gives keys SND_Rack_1 to SND_Rack_9; these fill pSample_Bangups in
			// InitPhantomSamples.
			for (int i = 0; i < 9; i++)
			{
				string soundFileNum = (i+1).ToString();
				assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_" + soundFileNum, "Rack_" + soundFileNum, AssetType.Audio) );
			}
			for (int i = 0; i < 3; i++)
			{
				string soundFileNum = (i+1).ToString();
				assetConfigFromBundle.AddFileToLoad(new AssetData("SND_QHB_Ant" + soundFileNum, "QHB_Ant" + soundFileNum, AssetType.Audio) );
				// The literal "0" before the number gives SND_Mustang_Anticipation_01 to _03; the
				// QHB names have no zero, giving SND_QHB_Ant1 to SND_QHB_Ant3.
				assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_0" + soundFileNum, "Mustang_Anticipation_0" + soundFileNum, AssetType.Audio) );
			}
		}
		
		/// <summary>
		/// Fetches each sample under the key queued in AddSoundsToConfig and replaces the empty
		/// placeholders.
		/// </summary>
		private void InitPhantomSamples()
		{
			pSamples_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1_4", true);
			pSamples_ST_BG_ReelStop5 = GetPhantomSample("SND_ST_BG_ReelStop5", true);
			pSample_WoHo = GetPhantomSample("SND_WoHo", true);
			pSample_WildsFullStack = GetPhantomSample("SND_WildsFullStack", true);
			pSample_hopperCoins = GetPhantomSample("SND_hopperCoins", true);
			pSample_hopperCoinsClap = GetPhantomSample("SND_hopperCoinsClap", true);
			pSample_RD_Anticipation_SpinUp = GetPhantomSample("SND_RD_Anticipation_SpinUp", true);
			pSample_RD_PressSpin = GetPhantomSample("SND_RD_PressSpin", true);
			pSample_SJSFGRack = GetPhantomSample("SND_SJSFGRack", true);
			pSample_SJSFGRackEnd = GetPhantomSample("SND_SJSFGRackEnd", true);
			pSample_RD_FGLoop = GetPhantomSample("SND_RD_FGLoop", true);
			pSample_Select_1 = GetPhantomSample("SND_Select_1", true);
			
			pSample_RD_FgIntro = GetPhantomSample("SND_RD_FgIntro", true);
			pSample_RD_FgCoinsUp = GetPhantomSample("SND_RD_FgCoinsUp", true);
			pSample_RD_FgCoinsDown= GetPhantomSample("SND_RD_FgCoinsDown", true);
			pSample_ProgressiveAlarm_5Sec = GetPhantomSample("SND_ProgressiveAlarm_5Sec", true);
			pSample_MD_GameIntro = GetPhantomSample("SND_MD_GameIntro", true);
			
			pSample_JadePick = GetPhantomSample("SND_JadePick", true);
			pSample_JadeWait = GetPhantomSample("SND_JadeWait", true);
			pSample_CreditRack = GetPhantomSample("SND_CreditRack", true);
			pSample_CreditStop = GetPhantomSample("SND_CreditStop", true);
			pSample_Outro = GetPhantomSample("SND_Outro", true);
			pSample_Select = GetPhantomSample("SND_select", true);
			// The array index is the file number minus one: pSample_Bangups[0] holds SND_Rack_1
			// and [8] holds SND_Rack_9.
			for (int i = 0; i < 9; i++)
			{
				string fileNum = (i+1).ToString();
				pSample_Bangups[i] = GetPhantomSample("SND_Rack_" + fileNum, true);
			}
			// Index i holds sound number i + 1 for both arrays, so pSample_QHB_Ants[2] is
			// SND_QHB_Ant3 and pSample_Mustang_Anticipations[2] is SND_Mustang_Anticipation_03.
			for (int i = 0; i < 3; i++)
			{
				string fileNum = (i+1).ToString();
				pSample_QHB_Ants[i] = GetPhantomSample("SND_QHB_Ant"  + fileNum, true);
				pSample_Mustang_Anticipations[i] = GetPhantomSample("SND_Mustang_Anticipation_0"  + fileNum, true);
			}
		}
		
		/// <summary>
		/// Symbol indices 4–9 (D to I) use sprite sheet tile maps, with BG_ sheets for the base
		/// game and FG_ sheets for free games. Indices 0–3, 10 and 11 use AE compositions, each
		/// clipped to coord rect 11.
		/// </summary>
		private void InitSymbols()
		{
			animTilemap_BaseSymbols = new AnimatingTileMap[12];
			// The same rect 11 that InitAEComps uses for scatter anticipation; it clips every
			// symbol composition below.
			PhantomRect symbolClipBounds = cl_MD.GetRect(11);
			
			animTilemap_BaseSymbols[4] = CreateAnimatingTileMapForSymbol("BG_Sym_D");
			animTilemap_BaseSymbols[5] = CreateAnimatingTileMapForSymbol("BG_Sym_E");
			animTilemap_BaseSymbols[6] = CreateAnimatingTileMapForSymbol("BG_Sym_F");
			animTilemap_BaseSymbols[7] = CreateAnimatingTileMapForSymbol("BG_Sym_G");
			animTilemap_BaseSymbols[8] = CreateAnimatingTileMapForSymbol("BG_Sym_H");
			animTilemap_BaseSymbols[9] = CreateAnimatingTileMapForSymbol("BG_Sym_I");
			
			animTilemap_FreeSymbols = new AnimatingTileMap[12];
			animTilemap_FreeSymbols[4] = CreateAnimatingTileMapForSymbol("FG_Sym_D");
			animTilemap_FreeSymbols[5] = CreateAnimatingTileMapForSymbol("FG_Sym_E");
			animTilemap_FreeSymbols[6] = CreateAnimatingTileMapForSymbol("FG_Sym_F");
			animTilemap_FreeSymbols[7] = CreateAnimatingTileMapForSymbol("FG_Sym_G");
			animTilemap_FreeSymbols[8] = CreateAnimatingTileMapForSymbol("FG_Sym_H");
			animTilemap_FreeSymbols[9] = CreateAnimatingTileMapForSymbol("FG_Sym_I");
			
			aecomp_BaseSymbols = new AnimatingAEComposition[12];
			// Base slots 0–3 are Wild, A, B and C, slot 10 is the BG scatter and slot 11 is Bonus.
			aecomp_BaseSymbols[0] = GetAeComposition("Sym_Wild_AECompData");
			aecomp_BaseSymbols[0].CreateRelativeClipRect(symbolClipBounds);
			aecomp_BaseSymbols[1] = GetAeComposition("Sym_A_AECompData");
			aecomp_BaseSymbols[1].CreateRelativeClipRect(symbolClipBounds);
			aecomp_BaseSymbols[2] = GetAeComposition("Sym_B_AECompData");
			aecomp_BaseSymbols[2].CreateRelativeClipRect(symbolClipBounds);
			aecomp_BaseSymbols[3] = GetAeComposition("Sym_C_AECompData");
			aecomp_BaseSymbols[3].CreateRelativeClipRect(symbolClipBounds);
			aecomp_BaseSymbols[10] = GetAeComposition("Sym_BG_Scatter_AECompData");
			aecomp_BaseSymbols[10].CreateRelativeClipRect(symbolClipBounds);
			aecomp_BaseSymbols[11] = GetAeComposition("Sym_Bonus_AECompData");
			aecomp_BaseSymbols[11].CreateRelativeClipRect(symbolClipBounds);
			
			// The free array uses the same names as the base array except slot 10, which takes
			// Sym_FG_ScatterAnti_AECompData instead of the BG scatter.
			aecomp_FreeSymbols = new AnimatingAEComposition[12];
			aecomp_FreeSymbols[0] = GetAeComposition("Sym_Wild_AECompData");
			aecomp_FreeSymbols[0].CreateRelativeClipRect(symbolClipBounds);
			aecomp_FreeSymbols[1] = GetAeComposition("Sym_A_AECompData");
			aecomp_FreeSymbols[1].CreateRelativeClipRect(symbolClipBounds);
			aecomp_FreeSymbols[2] = GetAeComposition("Sym_B_AECompData");
			aecomp_FreeSymbols[2].CreateRelativeClipRect(symbolClipBounds);
			aecomp_FreeSymbols[3] = GetAeComposition("Sym_C_AECompData");
			aecomp_FreeSymbols[3].CreateRelativeClipRect(symbolClipBounds);
			aecomp_FreeSymbols[10] = GetAeComposition("Sym_FG_ScatterAnti_AECompData");
			aecomp_FreeSymbols[10].CreateRelativeClipRect(symbolClipBounds);
			aecomp_FreeSymbols[11] = GetAeComposition("Sym_Bonus_AECompData");
			aecomp_FreeSymbols[11].CreateRelativeClipRect(symbolClipBounds);
		}
		
		/// <summary>
		/// Wraps the single sheet name in an array for GetPhantomTileMap. Every symbol tile map is
		/// then built with the same fixed constructor arguments, so changing one here changes all
		/// twelve base and free tile maps.
		/// </summary>
		private AnimatingTileMap CreateAnimatingTileMapForSymbol(string symbolName)
		{
			string[] spritesheetFilenames = { 
				symbolName
			};
			PhantomTileMap spriteSheet = GetPhantomTileMap(spritesheetFilenames);
			return new AnimatingTileMap( 
				spriteSheet,
				null,
				0,
				0,
				0,
				16f,
				false,
				0.0f,
				0,
				0
			);
		}
	}
}
