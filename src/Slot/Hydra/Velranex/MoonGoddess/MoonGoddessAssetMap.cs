/*
 * Declares and loads the textures, animations, particle systems, fonts, sounds and data loaders
 * the game uses, and keeps each one in a public field for other game classes to read. Loading
 * happens in two passes driven by the base AssetMap. First, InitAssetConfigs registers asset names
 * in a config for the MoonGoddess.unity3d bundle. Later, InitializeAssets fetches each asset by
 * that same name into its field. A name used in one pass must match the other, and array sizes
 * must match the loop counts in both passes. The payline renderer reads cl_MoonGoddess in its
 * constructor, so the map has to be initialized before that renderer is built.
 */
using System.Runtime.InteropServices;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
	public class MoonGoddessAssetMap : AssetMap
	{
		//Main Textures
		public PhantomTexture pTexture_Background;
		public PhantomTexture pTexture_BackgroundOverlay;
		public PhantomTexture pTexture_ReelBack;
		public PhantomTexture pTexture_ReelShadow;
		public PhantomTexture pTexture_ReelDivider;
		public PhantomTexture pTexture_WheelBar;		
		/// <summary>
		/// Seven help pages, filled in InitializeAssets from HelpScreen01 to HelpScreen07.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[7];

		// Free spins textures
		public PhantomTexture pTexture_FSReelDivider;
		public PhantomTexture pTexture_FSBackground;
		public PhantomTexture pTexture_FSBackgroundOverlay;
		public PhantomTexture pTexture_FSMoonBar;
		public PhantomTexture pTexture_FSMoonBarWild;
		public PhantomTexture pTexture_FSMiniMoon;
		public PhantomTexture pTexture_FSFinalSpin;

		/// <summary>
		/// The payline renderer uses index 0 for normal paylines and index 1 for scatter wins.
		/// </summary>
		public PhantomTexture[] pTextures_PaylineMarker = new PhantomTexture[2];

		// Jackpot textures
		public PhantomTexture pTexture_FiveOfAKind;
		public PhantomTexture pTexture_JackpotMini;
		public PhantomTexture pTexture_JackpotMinor;
		public PhantomTexture pTexture_JackpotMajor;
		public PhantomTexture pTexture_JackpotMega;
		public PhantomTexture pTexture_JackpotMaxi;
		public PhantomTexture pTexture_Oval;
		public PhantomTexture pTexture_Blob;

		//Animations
		public PhantomTileMap pTileMap_StarTransition;
		public AnimatingTileMap pAnim_GoddessTransition;	
		public AnimatingTileMap pAnim_WheelPointer;
		public AnimatingTileMap pAnim_JPLine;

		/// <summary>
		/// InitializeAssets creates and fills these three arrays, so they are null until it runs.
		/// Main and Free hold the same symbols at indices 1 to 9 and differ at 0 and 10.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;
		public AnimatingTileMap[] pAnims_Free;
		public AnimatingTileMap[] pAnims_Bonus;

		//Symbol Animations
		public AnimatingTileMap pAnim_StarUnderlay;
		/// <summary>
		/// Four entries: index 0 loops, and indices 1 to 3 play once, as set in InitializeAssets.
		/// </summary>
		public AnimatingTileMap[] pAnims_ExpandingWild;
		public AnimatingTileMap pAnim_GoddessLanding;
		public AnimatingTileMap pAnim_MoonLanding;
		public AnimatingTileMap pAnim_SparkleMoon;
		public AnimatingTileMap pAnim_WildOverlay;
		
		//Win Noncy LOLzes
		public AnimatingAEComposition ae_SpinTheWheel;
		public AnimatingAEComposition ae_TotalBonusWin;
		public AnimatingAEComposition ae_WildTrans;
		
		//Particles

		public NewPhantomParticleSystem pParticle_FinalSpin;
		public NewPhantomParticleSystem pParticle_Jackpot;
		public NewPhantomParticleSystem pParticle_TotalBonus;
		/// <summary>
		/// Twelve systems, one for each MiniMoon_ key registered in InitAssetConfigs. The size must
		/// stay equal to the count of 12 used by both loops that touch it.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_MiniMoon = new NewPhantomParticleSystem[12];

		//Fonts
		public PhantomFont pFont_FSCount;
		public PhantomFont pFont_FSWin;
		public PhantomFont pFont_Wheel;

		//Audio
		public PhantomSample pSample_FSReelStop;
		/// <summary>
		/// Each sample array's size matches the fixed entries or loop count that fill it in
		/// LoadSamples. A larger array would keep null slots.
		/// </summary>
		public PhantomSample[] pSamples_MoonLanding = new PhantomSample[3];
		public PhantomSample pSample_FSCollectMoon;
		public PhantomSample pSample_ExpandingWild;
		public PhantomSample pSample_FSStinger;
		public PhantomSample pSample_FSModStinger;
		public PhantomSample pSample_FSOutro;
		public PhantomSample pSample_FSBangup;
		public PhantomSample pSample_FSModBangup;
		public PhantomSample pSample_FSWildSymbol;
		public PhantomSample pSample_FSFinalSpin;
		public PhantomSample[] pSamples_GoddessLanding = new PhantomSample[2];
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_FSMoonsWild;
		public PhantomSample[] pSamples_FSMoonSymbol = new PhantomSample[5];
		public PhantomSample pSample_FSLoop;
		public PhantomSample pSample_FSModLoop;
		public PhantomSample pSample_WheelWait;
		public PhantomSample pSample_WheelTransIn;
		public PhantomSample pSample_WheelWinCredits;
		public PhantomSample pSample_WheelWinGames;
		public PhantomSample pSample_WheelWinJackpot;
		public PhantomSample[] pSamples_Credit = new PhantomSample[9];
		public PhantomSample pSample_WheelSpin;
		public PhantomSample pSample_Sparkle;
		
		public PhantomSample[] pSamples_NorvaTix = new PhantomSample[3];
		public PhantomSample pSample_ReelStop;

		// Additional loaders
		public MathLoader ml_MoonGoddess;
		public CoordLoader cl_MoonGoddess;
		
		/// <summary>
		/// Passes the atlas to AssetMap and does nothing else; assets are registered and fetched in
		/// the overrides below.
		/// </summary>
		public MoonGoddessAssetMap(Atlas atlas)
			: base(atlas)
		{

		}

		
		protected override void InitAssetConfigs()
		{
			// Keeps whatever configuration the base sets up before this game's own config is
			// built.
			base.InitAssetConfigs();
			AssetConfig configMoonGoddess = new AssetConfig("MoonGoddess.unity3d");

			// Adds JSON file groups for the Alpha, Fonts and NonAlpha sets, with a count for each.
			// The single Fonts entry fits the Fonts1 name that LoadFonts reads.
			AssetMapHelper.AddJsonFilesToAssetConfig(configMoonGoddess, "Alpha", 6);
			AssetMapHelper.AddJsonFilesToAssetConfig(configMoonGoddess, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(configMoonGoddess, "NonAlpha", 4);
			
			// The three compositions are registered with the view width and height. LoadAEComps
			// fetches them by these same names.
			configMoonGoddess.AddFileToLoad(new WrappedAssetData("SpinTheWheelAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			configMoonGoddess.AddFileToLoad(new WrappedAssetData("TotalBonusWinAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			configMoonGoddess.AddFileToLoad(new WrappedAssetData("WildTransAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// For particle systems, the first name is the key LoadParticleFX asks for and the
			// second names the source data. As a result, the twelve MiniMoon_ entries below share
			// one source under distinct keys 0 to 11.
			configMoonGoddess.AddFileToLoad(new WrappedAssetData("FinalSpin", "FinalSpin", typeof(NewPhantomParticleSystem)));
			configMoonGoddess.AddFileToLoad(new WrappedAssetData("Jackpot", "JackpotParticles", typeof(NewPhantomParticleSystem)));
			configMoonGoddess.AddFileToLoad(new WrappedAssetData("TotalBonus", "TotalBonusWinParticles", typeof(NewPhantomParticleSystem)));

			for (int i = 0; i < 12; i++)
			{
				configMoonGoddess.AddFileToLoad(new WrappedAssetData("MiniMoon_" + i, "FSMiniMoonParticles", typeof(NewPhantomParticleSystem)));
			}



			// Text data for the two loaders. These names must match the GetMathLoader and
			// GetCoordLoader calls at the end of InitializeAssets.
			configMoonGoddess.AddFileToLoad(new AssetData("MoonGoddess96", AssetType.Text));
			configMoonGoddess.AddFileToLoad(new AssetData("MoonGoddess_UNITY", AssetType.Text));

			// Each sound is registered under an SND_ key, which LoadSamples uses, with its file
			// name second. Renaming a key here needs the same change there. Numbered keys such as
			// SND_Credit1 to SND_Credit9 must stay consecutive because LoadSamples builds them in
			// loops.
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSReelStop",					"CRReelStopRevised",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_MoonLanding2",				"MG_Anticipation_02",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_MoonLanding3",				"MG_Anticipation_03b",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSCollectMoon",				"MG_CollectMoon",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_ExpandingWild",				"MG_ExpandingWild",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSStinger",					"MG_FG_CreditStop",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSModStinger",				"MG_FG_CreditStopMod",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSOutro",					"MG_FG_Outro",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSBangup",					"MG_FG_SyncCredit",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSModBangup",				"MG_FG_SyncCreditMod",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSWildSymbol",				"MG_FG_WildSymbol",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSFinalSpin",				"MG_FinalSpin",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_GoddessAnticipation1",		"MG_GoddessAnticipation_02",		AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_GoddessAnticipation2",		"MG_GoddessAnticipationlSpinUp",	AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Intro",						"MG_Intro",							AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_MoonsWild",					"MG_MoonsWild",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_MoonSymbol",					"MG_MoonSymbol",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSLoop",						"MG_Music_FGLoop_01",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_FSModLoop",					"MG_Music_FGLoopMod",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_WheelWait",					"MG_Wait_02",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_WheelTransIn",				"MG_WheelTransIn",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_WheelWinCredits",			"MG_WinCredits",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_WheelWinGames",				"MG_WinFreeGames",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_WheelWinJackpot",			"ProgressiveAlarm",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit1",					"ST1_BG_CR1",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit2",					"ST1_BG_CR2",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit3",					"ST1_BG_CR3",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit4",					"ST1_BG_CR4",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit5",					"ST1_BG_CR5",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit6",					"ST1_BG_CR6",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit7",					"ST1_BG_CR7",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit8",					"ST1_BG_CR8",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Credit9",					"ST1_BG_CR9",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_NorvaTix1",					"ST1_BG_NorvaTix1",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_NorvaTix2",					"ST1_BG_NorvaTix2",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_NorvaTix3",					"ST1_BG_NorvaTix3",					AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_ReelStop",					"ST_BG_ReelStop1-4",				AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_WheelSpin",					"WheelSpin",						AssetType.Audio));
			configMoonGoddess.AddFileToLoad(new AssetData("SND_Sparkle",					"Winner_animation",					AssetType.Audio));

			// The config joins assetConfigs only after every file has been listed on it.
			assetConfigs.Add(configMoonGoddess);
		}

		/// <summary>
		/// Fills each slot with baseName, an underscore and a frame number starting at 1, padded to
		/// two digits. For baseName XIN and length 10, the names run XIN_01 to XIN_10. From index 9
		/// on no zero is added, so the tenth name is XIN_10 and a hundredth would be XIN_100.
		/// </summary>
		private void PopulateStringArray(string[] strArray, string baseName)
		{
			for (int i = 0; i < strArray.Length; i++)
			{
				strArray[i] = baseName + "_";
				if (i < 9) strArray[i] += "0";	
				strArray[i] += (i + 1).ToString();
			}
		}
		
		/// <summary>
		/// Looks up frameCount numbered frames as one tile map and returns it without any animation
		/// timing.
		/// </summary>
		private PhantomTileMap CreateTileMap(string baseName, int frameCount)
		{
			string[] strings = new string[frameCount];
			PopulateStringArray(strings, baseName);
			return GetPhantomTileMap(strings);			
		}
		
		/// <summary>
		/// Builds the frame names, looks them up as one tile map, and wraps it in an animation over
		/// frames 0 to frameCount - 1 at fps, looping when loops is true.
		/// </summary>
		private AnimatingTileMap CreateAnimatingTileMap(string baseName, int frameCount, float fps, bool loops)
		{
			string[] strings = new string[frameCount];
			PopulateStringArray(strings, baseName);

			PhantomTileMap animAsTileMap = GetPhantomTileMap(strings);

			AnimatingTileMap animation = new AnimatingTileMap(
				animAsTileMap, 
				0, frameCount - 1, fps, loops);

			return animation;
		}
		
		/// <summary>
		/// Like CreateAnimatingTileMap, but uses the longer AnimatingTileMap constructor. It passes
		/// the same tile map for both map arguments and puts frameCount - 1 ahead of the 0 to
		/// frameCount - 1 range. Every reel symbol in pAnims_Main and pAnims_Free is built this
		/// way.
		/// </summary>
		private AnimatingTileMap CreateAnimatingSymbol(string baseName, int frameCount, float fps, bool loops)
		{
			string[] strings = new string[frameCount];
			PopulateStringArray(strings, baseName);

			PhantomTileMap animAsTileMap = GetPhantomTileMap(strings);

			AnimatingTileMap animation = new AnimatingTileMap(
				animAsTileMap, 
				animAsTileMap, 
				frameCount - 1, 0, frameCount - 1, fps, 
				loops, 
				0.0f, 0, 0);

			return animation;
		}

		/// <summary>
		/// Wraps one named frame, with no frame-number suffix, as a single-frame animation: null
		/// second map, zero fps and no looping. This lets wheel tiles sit in an AnimatingTileMap
		/// array.
		/// </summary>
		private AnimatingTileMap CreateBonusSymbol(string baseName)
		{
			string[] strings = new string[1] { baseName };
			PhantomTileMap animAsTileMap = GetPhantomTileMap(strings);

			AnimatingTileMap animation = new AnimatingTileMap(
				animAsTileMap,
				null,
				0, 0, 0, 0.0f, false, 0.0f, 0, 0);

			return animation;
		}

		/// <summary>
		/// Assigns the fields by looking up the names listed in InitAssetConfigs. Textures and tile
		/// maps come first, then compositions, particles, fonts and samples, and the two loaders
		/// last.
		/// </summary>
		protected override void InitializeAssets()
		{
			pTextures_HelpPage = new PhantomTexture[7];
			// "HelpScreen0" plus i + 1 gives HelpScreen01 to HelpScreen07. The fixed zero only
			// fits page numbers up to nine.
			for (int i = 0; i < 7; i++)
			{
				pTextures_HelpPage[i] = GetPhantomTextureFromJSON("HelpScreen0" + (i + 1));
			}

			pTexture_Background = GetPhantomTextureFromJSON("Background");
			pTexture_BackgroundOverlay = GetPhantomTextureFromJSON("NeonOverlay");

			pTexture_FSBackground = GetPhantomTextureFromJSON("WheelBackground");
			pTexture_FSBackgroundOverlay = GetPhantomTextureFromJSON("FSNeonOverlay");
			pTexture_FSMoonBar = GetPhantomTextureFromJSON("MoonBar");
			pTexture_FSMoonBarWild = GetPhantomTextureFromJSON("MoonBarWild");
			pTexture_FSMiniMoon = GetPhantomTextureFromJSON("FSMiniMoon");
			pTexture_FSFinalSpin = GetPhantomTextureFromJSON("FinalSpin");

			pTexture_ReelBack = GetPhantomTextureFromJSON("ReelBack");
			pTexture_ReelDivider = GetPhantomTextureFromJSON("ReelDivider");
			pTexture_FSReelDivider = GetPhantomTextureFromJSON("FSReelDivider");
			pTexture_ReelShadow = GetPhantomTextureFromJSON("ReelShadow");

			// Order matters: the payline renderer picks index 1 for scatter wins and index 0 for
			// normal paylines.
			pTextures_PaylineMarker[0] = GetPhantomTextureFromJSON("RedLight");
			pTextures_PaylineMarker[1] = GetPhantomTextureFromJSON("OrangeLight");
			
			pTexture_FiveOfAKind = GetPhantomTextureFromJSON("5ofaKind");
			pTexture_JackpotMini = GetPhantomTextureFromJSON("Mini");
			pTexture_JackpotMinor = GetPhantomTextureFromJSON("Minor");
			pTexture_JackpotMajor = GetPhantomTextureFromJSON("Major");
			pTexture_JackpotMega = GetPhantomTextureFromJSON("Mega");
			pTexture_JackpotMaxi = GetPhantomTextureFromJSON("Maxi");
			
			pTexture_Oval = GetPhantomTextureFromJSON("Oval");
			pTexture_Blob = GetPhantomTextureFromJSON("Blob");

			// The frame count decides which names are requested; here StarTransition_01 to
			// StarTransition_16.
			pTileMap_StarTransition = CreateTileMap("StarTransition", 16);
			pAnim_GoddessTransition = CreateAnimatingTileMap("XIN", 10, 8f, false);
			pTexture_WheelBar = GetPhantomTextureFromJSON("Bar");
			pAnim_WheelPointer = CreateAnimatingTileMap("WheelPointer", 18, 12.0f, true);

			pAnim_JPLine = CreateAnimatingTileMap("JPLine", 7, 8.0f, false);

			// Symbol effect animations run at 16 fps, and of these five only the star underlay
			// loops.
			pAnim_GoddessLanding = CreateAnimatingTileMap("SparkleFrameAnimSymbol", 12, 16, false);
			pAnim_MoonLanding = CreateAnimatingTileMap("MoonGlowAnimSymbol", 18, 16, false);
			pAnim_SparkleMoon = CreateAnimatingTileMap("MoonSparkleAnimSymbol", 18, 16, false);
			pAnim_StarUnderlay = CreateAnimatingTileMap("StarOverlayAnimSymbol", 24, 16, true);
			pAnim_WildOverlay = CreateAnimatingTileMap("WildAnimSymbol", 23, 16, false);

			pAnims_ExpandingWild = new AnimatingTileMap[4];
			// The looping goddess animation sits at index 0; the high, mid and low variants at 1
			// to 3 play once.
			pAnims_ExpandingWild[0] = CreateAnimatingTileMap("GoddessLoopAnimSymbol", 36, 16, true);
			pAnims_ExpandingWild[1] = CreateAnimatingTileMap("GoddessHighAnimSymbol", 24, 16, false);
			pAnims_ExpandingWild[2] = CreateAnimatingTileMap("GoddessMidAnimSymbol", 24, 16, false);
			pAnims_ExpandingWild[3] = CreateAnimatingTileMap("GoddessLowAnimSymbol", 24, 16, false);

			pAnims_Main = new AnimatingTileMap[12];
			// Index 0 holds the goddess and index 10 the moon here. The free-spin array below puts
			// other symbols at 0 and 10 and also fills index 11.
			pAnims_Main[0] = CreateAnimatingSymbol("GoddessAnimSymbol", 12, 16, false);
			pAnims_Main[1] = CreateAnimatingSymbol("EarthAnimSymbol", 18, 16, false);
			pAnims_Main[2] = CreateAnimatingSymbol("TempleAnimSymbol", 18, 16, false);
			pAnims_Main[3] = CreateAnimatingSymbol("BlueGoldAnimSymbol", 18, 16, false);
			pAnims_Main[4] = CreateAnimatingSymbol("OrangeAnimSymbol", 18, 16, false);
			pAnims_Main[5] = CreateAnimatingSymbol("BlueSilverAnimSymbol", 18, 16, false);
			pAnims_Main[6] = CreateAnimatingSymbol("AAnimSymbol", 18, 16, false);
			pAnims_Main[7] = CreateAnimatingSymbol("KAnimSymbol", 18, 16, false);
			pAnims_Main[8] = CreateAnimatingSymbol("QAnimSymbol", 18, 16, false);
			pAnims_Main[9] = CreateAnimatingSymbol("JAnimSymbol", 18, 16, false);
			pAnims_Main[10] = CreateAnimatingSymbol("MoonAnimSymbol", 24, 16, false);

			pAnims_Free = new AnimatingTileMap[12];
			pAnims_Free[0] = CreateAnimatingSymbol("WildFramedAnimSymbol", 18, 16, false);
			pAnims_Free[1] = CreateAnimatingSymbol("EarthAnimSymbol", 18, 16, false);
			pAnims_Free[2] = CreateAnimatingSymbol("TempleAnimSymbol", 18, 16, false);
			pAnims_Free[3] = CreateAnimatingSymbol("BlueGoldAnimSymbol", 18, 16, false);
			pAnims_Free[4] = CreateAnimatingSymbol("OrangeAnimSymbol", 18, 16, false);
			pAnims_Free[5] = CreateAnimatingSymbol("BlueSilverAnimSymbol", 18, 16, false);
			pAnims_Free[6] = CreateAnimatingSymbol("AAnimSymbol", 18, 16, false);
			pAnims_Free[7] = CreateAnimatingSymbol("KAnimSymbol", 18, 16, false);
			pAnims_Free[8] = CreateAnimatingSymbol("QAnimSymbol", 18, 16, false);
			pAnims_Free[9] = CreateAnimatingSymbol("JAnimSymbol", 18, 16, false);
			pAnims_Free[10] = CreateAnimatingSymbol("MoonSparkleAnimSymbol", 18, 16, false);
			pAnims_Free[11] = CreateAnimatingSymbol("WildMoonAnimSymbol", 18, 16, false);

			pAnims_Bonus = new AnimatingTileMap[7];
			// Jackpot tiles go from Maxi down to Mini at indices 0 to 4, then the two blank tiles
			// at 5 and 6.
			pAnims_Bonus[0] = CreateBonusSymbol("WheelTileMaxi");
			pAnims_Bonus[1] = CreateBonusSymbol("WheelTileMega");
			pAnims_Bonus[2] = CreateBonusSymbol("WheelTileMajor");
			pAnims_Bonus[3] = CreateBonusSymbol("WheelTileMinor");
			pAnims_Bonus[4] = CreateBonusSymbol("WheelTileMini");
			pAnims_Bonus[5] = CreateBonusSymbol("BlueBlank");
			pAnims_Bonus[6] = CreateBonusSymbol("RedBlank");


			LoadAEComps();
			LoadParticleFX();
			LoadFonts();
			LoadSamples();

			// The payline renderer later reads rectangles such as Light1A_Rect from
			// cl_MoonGoddess.
			ml_MoonGoddess = GetMathLoader("MoonGoddess96", false, false);
			cl_MoonGoddess = GetCoordLoader("MoonGoddess_UNITY");
		}

		private void LoadAEComps()
		{
			ae_TotalBonusWin = GetAeComposition("TotalBonusWinAECompData");
			ae_WildTrans = GetAeComposition("WildTransAECompData");
			ae_SpinTheWheel = GetAeComposition("SpinTheWheelAECompData");
			// Only the wheel composition gets the loop flag here; the other two keep their
			// default.
			ae_SpinTheWheel.SetLoopFlag(true);			
		}

		private void LoadParticleFX()
		{
			// Keys match the first names passed to WrappedAssetData in InitAssetConfigs.
			pParticle_FinalSpin = GetNewParticleSystem("FinalSpin");
			pParticle_Jackpot = GetNewParticleSystem("Jackpot");
			pParticle_TotalBonus = GetNewParticleSystem("TotalBonus");
			for (int i = 0; i < 12; i++)
			{
				// MiniMoon_0 to MiniMoon_11, matching the registration loop and the 12-slot array.
				pParticles_MiniMoon[i] = GetNewParticleSystem("MiniMoon_" + i);
			}
		}

		private void LoadFonts()
		{
			// All three fonts come from the Fonts1 set and are told apart by their name prefix.
			pFont_FSCount			= GetPhantomFont("Fonts1", "FSCountFont_");
			pFont_FSWin				= GetPhantomFont("Fonts1", "FSWinFont_");
			pFont_Wheel				= GetPhantomFont("Fonts1", "WheelFont_");
		}

		private void LoadSamples()
		{
			// Every sample is fetched by the SND_ key it was registered under in InitAssetConfigs,
			// with the flag set to true.
			pSample_FSReelStop			= GetPhantomSample("SND_FSReelStop",			true);			
			pSamples_MoonLanding[0]		= GetPhantomSample("SND_MoonLanding2",			true);
			pSamples_MoonLanding[1]		= GetPhantomSample("SND_MoonLanding2",			true);
			pSamples_MoonLanding[2]		= GetPhantomSample("SND_MoonLanding3",			true);
			pSample_FSCollectMoon		= GetPhantomSample("SND_FSCollectMoon",			true);
			pSample_ExpandingWild		= GetPhantomSample("SND_ExpandingWild",			true);
			pSample_FSStinger			= GetPhantomSample("SND_FSStinger",				true);
			pSample_FSModStinger		= GetPhantomSample("SND_FSModStinger",			true);
			pSample_FSOutro				= GetPhantomSample("SND_FSOutro",				true);
			pSample_FSBangup			= GetPhantomSample("SND_FSBangup",				true);
			pSample_FSModBangup			= GetPhantomSample("SND_FSModBangup",			true);
			pSample_FSWildSymbol		= GetPhantomSample("SND_FSWildSymbol",			true);
			pSample_FSFinalSpin			= GetPhantomSample("SND_FSFinalSpin",			true);

			for (int i = 0; i < 2; i++)
			{
				// Builds SND_GoddessAnticipation1 and SND_GoddessAnticipation2, the two keys
				// registered for these sounds.
				pSamples_GoddessLanding[i] = GetPhantomSample("SND_GoddessAnticipation" + (i + 1), true);
			}

			pSample_Intro				= GetPhantomSample("SND_Intro",					true);
			pSample_FSMoonsWild			= GetPhantomSample("SND_MoonsWild",				true);

			for (int i = 0; i < 5; i++)
			{
				// All five slots request the same SND_MoonSymbol key.
				pSamples_FSMoonSymbol[i] = GetPhantomSample("SND_MoonSymbol",			true);
			}

			pSample_FSLoop				= GetPhantomSample("SND_FSLoop",				true);
			pSample_FSModLoop			= GetPhantomSample("SND_FSModLoop",				true);
			pSample_WheelWait			= GetPhantomSample("SND_WheelWait",				true);
			pSample_WheelTransIn		= GetPhantomSample("SND_WheelTransIn",			true);
			pSample_WheelWinCredits		= GetPhantomSample("SND_WheelWinCredits",		true);
			pSample_WheelWinGames		= GetPhantomSample("SND_WheelWinGames",			true);
			pSample_WheelWinJackpot		= GetPhantomSample("SND_WheelWinJackpot",		true);

			for (int i = 0; i < 9; i++)
			{
				// SND_Credit1 to SND_Credit9 fill indices 0 to 8, so the loop count must stay
				// equal to the array size of nine.
				pSamples_Credit[i] = GetPhantomSample("SND_Credit" + (i + 1),			true);
			}

			for (int i = 0; i < 3; i++)
			{
				// SND_NorvaTix1 to SND_NorvaTix3 fill indices 0 to 2.
				pSamples_NorvaTix[i] = GetPhantomSample("SND_NorvaTix" + (i + 1),		true);
			}

			pSample_ReelStop			= GetPhantomSample("SND_ReelStop",				true);
			pSample_WheelSpin			= GetPhantomSample("SND_WheelSpin",				true);
			pSample_Sparkle				= GetPhantomSample("SND_Sparkle",				true);
		}
	}
}
