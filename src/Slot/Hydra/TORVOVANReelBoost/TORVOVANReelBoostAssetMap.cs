/*
 * Declares and loads the graphics, fonts, particle effects and sounds this reel-boost slot game
 * uses. InitAssetConfigs registers one asset bundle and the files to pull from it.
 * InitializeAssets looks assets up by string name and stores them in the public fields the rest of
 * the game reads, so those lookups rely on the registered files having been loaded. Sample,
 * particle and font names must match the names registered in InitAssetConfigs, so renaming a file
 * means editing both methods. Numbered frame sequences are named in loops, with numbers below 10
 * zero-padded to two digits.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	public class TORVOVANReelBoostAssetMap : AssetMap
	{
		/// <summary>
		/// Single textures: the first comes from the standalone BigWinReelPlate texture file, the
		/// other four are looked up by name with GetPhantomTextureFromJSON.
		/// </summary>
		public PhantomTexture pTexture_BigWinBackground;
		public PhantomTexture pTexture_FSAwarded;
		public PhantomTexture pTexture_TallyFrame;
		public PhantomTexture pTexture_CreditsWonTally;
		public PhantomTexture pTexture_MoreSpinsAwarded;

		/// <summary>
		/// Each tile map is built in InitializeAssets from an array of sprite names, in the order
		/// the array lists them.
		/// </summary>
		public PhantomTileMap pTilemap_PayDetailsGfx;
		public PhantomTileMap pTilemap_HeatMeter;
		public PhantomTileMap pTilemap_HeatMeterSparkle;
		public PhantomTileMap pTilemap_MainStaticSymbols;
		public PhantomTileMap pTilemap_FSButton;
		public PhantomTileMap pTilemap_BigWinMeter;
		/// <summary>
		/// Six glow sequences of 21 names each, ReelGlowFrame0N_01 through ReelGlowFrame0N_21,
		/// where N runs from 1 to 6.
		/// </summary>
		public PhantomTileMap pTilemap_GlowFrames_01;		
		public PhantomTileMap pTilemap_GlowFrames_02;		
		public PhantomTileMap pTilemap_GlowFrames_03;		
		public PhantomTileMap pTilemap_GlowFrames_04;		
		public PhantomTileMap pTilemap_GlowFrames_05;		
		public PhantomTileMap pTilemap_GlowFrames_06;

		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Small;
		public AnimatingTileMap[] pAnimTilemap_Free;

		/// <summary>
		/// Four slots per button; InitializeAssets sets only slots 0 and 1, both to the same
		/// texture, and does not set slots 2 and 3.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];

		/// <summary>
		/// Each font pairs a font file with a style prefix such as IMPACT22pxWHITE_; only the 125
		/// px gold font is taken from FontTwo1, the rest from FontOne1.
		/// </summary>
		public PhantomFont pFont_WhiteFontImpact22;
		public PhantomFont pFont_WhiteFontBlackStroke42;
		public PhantomFont pFont_BlueFontImpact20;
		public PhantomFont pFont_BlueFontImpact42;
		public PhantomFont pFont_BlueFontImpact42Scaled;
		public PhantomFont pFont_YellowFontBlackStroke14;
		public PhantomFont pFont_YellowFontImpact85;
		public PhantomFont pFont_YellowFontImpact90;
		public PhantomFont pFont_GoldFontImpact125;

		/// <summary>
		/// Filled from the BigWinCoins, BigWinGems and BigWinStar entries, which InitAssetConfigs
		/// registers as wrapped particle-system assets.
		/// </summary>
		public PhantomParticleSystem pParticleCoins;
		public PhantomParticleSystem pParticleGems;
		public PhantomParticleSystem pParticleStars;

		/// <summary>
		/// Each sample field is loaded from the audio entry of the same name that InitAssetConfigs
		/// registers.
		/// </summary>
		public PhantomSample pSample_4_OF_6_OF_A_KIND;
		public PhantomSample pSample_6_OF_A_KIND;
		public PhantomSample pSample_ANTICIPATION;
		public PhantomSample pSample_GPlus2Anticipation2;
		public PhantomSample pSample_GPlus2Anticipation2SymbolLands;
		public PhantomSample pSample_GPlus2AnticStretched;
		public PhantomSample pSample_GPlus2ProgressiveHit;

		public PhantomSample pSample_HEATSHIELD_BLUE;
		public PhantomSample pSample_HEATSHIELD_END;
		public PhantomSample pSample_HEATSHIELD_GREEN;
		public PhantomSample pSample_HEATSHIELD_ORANGE;
		public PhantomSample pSample_HEATSHIELD_RED;
		public PhantomSample pSample_HEATSHIELD_YELLOW;

		public PhantomSample pSample_MegaWinStinger;

		public PhantomSample pSample_REVISEDBigWinwFX;
		public PhantomSample pSample_REVISEDMegaWinwFX;
		public PhantomSample pSample_REVISEDSuperWinwFX;

		/// <summary>
		/// Index k holds Bangup(k+1), so index 0 is Bangup1 and index 7 is Bangup8; the length of 8
		/// matches the eight Bangup files registered and the loop at the end of InitializeAssets.
		/// </summary>
		public PhantomSample[] pSample_BangUps = new PhantomSample[8];

		public PhantomSample pSample_RocketLaunch1wWhistle;
		public PhantomSample pSample_RocketLaunch2;
		public PhantomSample pSample_RocketLaunch2wWhistle;
		public PhantomSample pSample_RocketLaunch3wWhistle;

		/// <summary>
		/// Same layout as pSample_BangUps: index 0 is Stinger1 through index 7, which is Stinger8.
		/// </summary>
		public PhantomSample[] pSample_Stingers = new PhantomSample[8];

		public PhantomSample pSample_StartButton;
		public PhantomSample pSample_SuperWinStinger;
		public PhantomSample pSample_SymbolTransition;
		/// <summary>
		/// Passes the atlas straight to AssetMap; all game-specific setup is in the two overrides
		/// below.
		/// </summary>
		public TORVOVANReelBoostAssetMap(Atlas atlas)
			: base(atlas)
		{
		}
		/// <summary>
		/// Runs the base setup first, then adds one AssetConfig for the
		/// TORVOVANReelBoostSlotGame.unity3d bundle. That config lists the atlas, font, texture,
		/// particle and audio files this class later looks up.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig ac = new AssetConfig("TORVOVANReelBoostSlotGame.unity3d");
			// i runs from 1 to 11 inclusive, adding the eleven JSON files AlphaAssets1 through
			// AlphaAssets11.
			for (var i = 1; i <= 11; i++)
			{
				ac.AddFileToLoad(new JsonAssetData("AlphaAssets" + i));
			}
			ac.AddFileToLoad(new JsonAssetData("FontOne1"));
			ac.AddFileToLoad(new JsonAssetData("FontTwo1"));
			// The big-win reel plate is registered as a plain texture file rather than JSON data.
			// This is why InitializeAssets fetches it with GetPhantomTexture and not
			// GetPhantomTextureFromJSON.
			ac.AddFileToLoad(new AssetData("BigWinReelPlate", "BigWinReelPlate", AssetType.Texture));
			// Particle systems are added as WrappedAssetData typed as PhantomParticleSystem,
			// matching the GetParticleSystem calls in InitializeAssets.
			ac.AddFileToLoad(new WrappedAssetData("BigWinCoins", typeof(PhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("BigWinGems", typeof(PhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("BigWinStar", typeof(PhantomParticleSystem)));
			// Each audio entry passes the same string as both arguments, and GetPhantomSample is
			// later called with that same string.
			ac.AddFileToLoad(new AssetData("4_OF_6_OF_A_KIND", "4_OF_6_OF_A_KIND", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("6_OF_A_KIND", "6_OF_A_KIND", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("ANTICIPATION", "ANTICIPATION", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup1", "Bangup1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup2", "Bangup2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup3", "Bangup3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup4", "Bangup4", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup5", "Bangup5", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup6", "Bangup6", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup7", "Bangup7", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Bangup8", "Bangup8", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger1", "Stinger1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger2", "Stinger2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger3", "Stinger3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger4", "Stinger4", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger5", "Stinger5", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger6", "Stinger6", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger7", "Stinger7", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Stinger8", "Stinger8", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("GPlus2Anticipation2", "GPlus2Anticipation2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("GPlus2Anticipation2SymbolLands", "GPlus2Anticipation2SymbolLands", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("GPlus2AnticStretched", "GPlus2AnticStretched", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("GPlus2ProgressiveHit", "GPlus2ProgressiveHit", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("HEATSHIELD_BLUE", "HEATSHIELD_BLUE", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("HEATSHIELD_END", "HEATSHIELD_END", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("HEATSHIELD_GREEN", "HEATSHIELD_GREEN", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("HEATSHIELD_ORANGE", "HEATSHIELD_ORANGE", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("HEATSHIELD_RED", "HEATSHIELD_RED", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("HEATSHIELD_YELLOW", "HEATSHIELD_YELLOW", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("MegaWinStinger", "MegaWinStinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("RocketLaunch1wWhistle", "RocketLaunch1wWhistle", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("RocketLaunch2", "RocketLaunch2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("RocketLaunch2wWhistle", "RocketLaunch2wWhistle", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("RocketLaunch3wWhistle", "RocketLaunch3wWhistle", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SuperWinStinger", "SuperWinStinger", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SymbolTransition", "SymbolTransition", AssetType.Audio));
			// Until ac is added to assetConfigs, none of the files listed above belong to the
			// map's configuration.
			assetConfigs.Add(ac);
		}
		/// <summary>
		/// Builds the sprite-name arrays first, then fills the fields from the loaded assets by
		/// name.
		/// </summary>
		protected override void InitializeAssets()
		{
			int i;
			// These six fixed names feed pTilemap_HeatMeter, not pTilemap_HeatMeterSparkle.
			string[] HeatMeterSparkleKeys = { "HeatMeter3Kind", "HeatMeter4Kind", "HeatMeter5Kind", "HeatMeter6Kind", "HeatMeterBonus", "HeatMeterRainbow" };
			// Seven pay-detail graphics, passed to pTilemap_PayDetailsGfx in this order.
			string[] PayDetailGfx = { "Lines", "3OfAKind", "4OfAKind", "5OfAKind", "6OfAKind", "FreeSpin", "FreeSpins" };
			string[] BigWinMeterKeys = new string[3];
			// Sized to hold exactly what the loops fill: 41 sparkle names here and 21 per glow
			// sequence below. A loop bound above these sizes would throw IndexOutOfRangeException.
			string[] HeatMeterKeys = new string[41];

			string[] GlowFrames01Keys = new string[21];
			string[] GlowFrames02Keys = new string[21];
			string[] GlowFrames03Keys = new string[21];
			string[] GlowFrames04Keys = new string[21];
			string[] GlowFrames05Keys = new string[21];
			string[] GlowFrames06Keys = new string[21];
			string[] FSButtonKeys = new string[4];

			string[] TouschKeys = new string[4];
			
			for (i = 0; i < 3; i++)
			{
				BigWinMeterKeys[i] = "BigWinMeter_0" + (i + 1);
			}
			for (i = 0; i < 4; i++)
			{
				FSButtonKeys[i] = "TouchToStart_0" + (i + 1);
			}
			// Indices 0 to 8 get a leading zero: i = 0 gives HeatMeterSparkle_01, and i = 8 gives
			// ReelGlowFrame01_09.
			for (i = 0; i < 9; i++)
			{
				HeatMeterKeys[i] = "HeatMeterSparkle_0" + (i + 1);
				GlowFrames01Keys[i] = "ReelGlowFrame01_0" + (i + 1);
				GlowFrames02Keys[i] = "ReelGlowFrame02_0" + (i + 1);
				GlowFrames03Keys[i] = "ReelGlowFrame03_0" + (i + 1);
				GlowFrames04Keys[i] = "ReelGlowFrame04_0" + (i + 1);
				GlowFrames05Keys[i] = "ReelGlowFrame05_0" + (i + 1);
				GlowFrames06Keys[i] = "ReelGlowFrame06_0" + (i + 1);
			}
			// From index 9 on, the number already has two digits, so no zero is added: i = 9 gives
			// HeatMeterSparkle_10, and i = 40 gives HeatMeterSparkle_41.
			for (i = 9; i < 41; i++)
			{
				HeatMeterKeys[i] = "HeatMeterSparkle_" + (i + 1);
			}
			// These start-button names have no zero padding (TouchToStart_1 to TouchToStart_4),
			// and this array is the one passed for pTilemap_FSButton.
			for (i = 0; i < 4; i++)
			{
				TouschKeys[i] = "TouchToStart_" + (i + 1);
			}
			// Completes the glow sequences: i = 9 gives ReelGlowFrame0N_10, up to i = 20, which
			// gives ReelGlowFrame0N_21.
			for (i = 9; i < 21; i++)
			{
				GlowFrames01Keys[i] = "ReelGlowFrame01_" + (i + 1);
				GlowFrames02Keys[i] = "ReelGlowFrame02_" + (i + 1);
				GlowFrames03Keys[i] = "ReelGlowFrame03_" + (i + 1);
				GlowFrames04Keys[i] = "ReelGlowFrame04_" + (i + 1);
				GlowFrames05Keys[i] = "ReelGlowFrame05_" + (i + 1);
				GlowFrames06Keys[i] = "ReelGlowFrame06_" + (i + 1);
			}


			pTilemap_PayDetailsGfx = GetPhantomTileMap(PayDetailGfx);
			// pTilemap_HeatMeter takes the six named HeatMeter entries, while
			// pTilemap_HeatMeterSparkle takes the 41 numbered sparkle names.
			pTilemap_HeatMeter = GetPhantomTileMap(HeatMeterSparkleKeys);

			pTilemap_BigWinMeter = GetPhantomTileMap(BigWinMeterKeys);
			pTilemap_HeatMeterSparkle = GetPhantomTileMap(HeatMeterKeys);
			pTilemap_FSButton = GetPhantomTileMap(TouschKeys);

			pTilemap_GlowFrames_01 = GetPhantomTileMap(GlowFrames01Keys);
			pTilemap_GlowFrames_02 = GetPhantomTileMap(GlowFrames02Keys);
			pTilemap_GlowFrames_03 = GetPhantomTileMap(GlowFrames03Keys);
			pTilemap_GlowFrames_04 = GetPhantomTileMap(GlowFrames04Keys);
			pTilemap_GlowFrames_05 = GetPhantomTileMap(GlowFrames05Keys);
			pTilemap_GlowFrames_06 = GetPhantomTileMap(GlowFrames06Keys);

			// Fetched from the standalone BigWinReelPlate texture with extra size and region
			// arguments, unlike the JSON-sourced textures below.
			pTexture_BigWinBackground = GetPhantomTexture("BigWinReelPlate", 0.75f, 0.8333333f, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
			pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON("PreviousPage");
			pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON("PreviousPage");
			pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGame");
			pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnToGame");
			pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON("NextPage");
			pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON("NextPage");

			pTexture_FSAwarded = GetPhantomTextureFromJSON("FSAwarded");
			pTexture_TallyFrame = GetPhantomTextureFromJSON("TallyFrame");
			pTexture_CreditsWonTally = GetPhantomTextureFromJSON("CreditsWonTally");
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");

			// Both font files are registered in InitAssetConfigs; each call selects one style
			// inside the named file by its prefix.
			pFont_WhiteFontImpact22 = GetPhantomFont("FontOne1", "IMPACT22pxWHITE_");
			pFont_WhiteFontBlackStroke42 = GetPhantomFont("FontOne1", "IMPACT42pxWHITEWHITEOL_");
			pFont_BlueFontImpact20 = GetPhantomFont("FontOne1", "IMPACT20pxBLUE_");
			pFont_BlueFontImpact42 = GetPhantomFont("FontOne1", "IMPACT42pxBLUEBLUEOL_");
			pFont_BlueFontImpact42Scaled = GetPhantomFont("FontOne1", "IMPACT42pxBLUEBLUEOLSCL_");
			pFont_YellowFontBlackStroke14 = GetPhantomFont("FontOne1", "ARIALBLACK14pxYELLOWBLACKOL_");
			pFont_YellowFontImpact85 = GetPhantomFont("FontOne1", "IMPACT85pxYELLOWREDOL_");
			pFont_YellowFontImpact90 = GetPhantomFont("FontOne1", "IMPACT90pxYELLOWREDOL_");
			pFont_GoldFontImpact125 = GetPhantomFont("FontTwo1", "IMPACT125pxGOLD_");

			pParticleCoins = GetParticleSystem("BigWinCoins");
			pParticleGems = GetParticleSystem("BigWinGems");
			pParticleStars = GetParticleSystem("BigWinStar");

			// Every sample in this method is requested with the second argument set to true.
			pSample_4_OF_6_OF_A_KIND = GetPhantomSample("4_OF_6_OF_A_KIND", true);
			pSample_6_OF_A_KIND = GetPhantomSample("6_OF_A_KIND", true);
			pSample_ANTICIPATION = GetPhantomSample("ANTICIPATION", true);
			pSample_GPlus2Anticipation2 = GetPhantomSample("GPlus2Anticipation2", true);
			pSample_GPlus2Anticipation2SymbolLands = GetPhantomSample("GPlus2Anticipation2SymbolLands", true);
			pSample_GPlus2AnticStretched = GetPhantomSample("GPlus2AnticStretched", true);
			pSample_GPlus2ProgressiveHit = GetPhantomSample("GPlus2ProgressiveHit", true);

			pSample_HEATSHIELD_BLUE = GetPhantomSample("HEATSHIELD_BLUE", true);
			pSample_HEATSHIELD_END = GetPhantomSample("HEATSHIELD_END", true);
			pSample_HEATSHIELD_GREEN = GetPhantomSample("HEATSHIELD_GREEN", true);
			pSample_HEATSHIELD_ORANGE = GetPhantomSample("HEATSHIELD_ORANGE", true);
			pSample_HEATSHIELD_RED = GetPhantomSample("HEATSHIELD_RED", true);
			pSample_HEATSHIELD_YELLOW = GetPhantomSample("HEATSHIELD_YELLOW", true);

			pSample_MegaWinStinger = GetPhantomSample("MegaWinStinger", true);

			pSample_REVISEDBigWinwFX = GetPhantomSample("REVISEDBigWinwFX", true);
			pSample_REVISEDMegaWinwFX = GetPhantomSample("REVISEDMegaWinwFX", true);
			pSample_REVISEDSuperWinwFX = GetPhantomSample("REVISEDSuperWinwFX", true);
			

			pSample_RocketLaunch1wWhistle = GetPhantomSample("RocketLaunch1wWhistle", true);
			pSample_RocketLaunch2 = GetPhantomSample("RocketLaunch2", true);
			pSample_RocketLaunch2wWhistle = GetPhantomSample("RocketLaunch2wWhistle", true);
			pSample_RocketLaunch3wWhistle = GetPhantomSample("RocketLaunch3wWhistle", true);
			
			pSample_StartButton = GetPhantomSample("StartButton", true);
			pSample_SuperWinStinger = GetPhantomSample("SuperWinStinger", true);
			pSample_SymbolTransition = GetPhantomSample("SymbolTransition", true);
			// One loop fills both eight-entry arrays, with i2 from 0 to 7 giving Bangup1 to
			// Bangup8 and Stinger1 to Stinger8. It uses the name i2 because i is already declared
			// at method scope, and C# rejects reusing that name in a nested scope.
			for (var i2 = 0; i2 < 8; i2++)
			{
				pSample_BangUps[i2] = GetPhantomSample("Bangup" + (i2 + 1), true);
				pSample_Stingers[i2] = GetPhantomSample("Stinger" + (i2 + 1), true);
			}
		}

	}
}
