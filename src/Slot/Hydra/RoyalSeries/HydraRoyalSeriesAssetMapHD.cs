/*
 * Declares every texture, font, tile map, particle system, coordinate sheet and sound the HD Royal
 * Series game uses, then loads them in two passes through the AssetMap base. InitAssetConfigs
 * registers the files of one bundle by key. InitializeAssets later resolves each public field from
 * those same keys, so a name added to one method must be added to the other with identical
 * spelling. Several fields start as placeholder instances or fixed-size arrays that
 * InitializeAssets overwrites or fills, so they hold loaded assets only after that second pass has
 * run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	public class HydraRoyalSeriesAssetMapHD : AssetMap
	{
		#region Fields
		
		/// <summary>
		/// Indexed by PROGRESSIVE_GRAND, PROGRESSIVE_MAJOR and PROGRESSIVE_MINOR (0, 1, 2), so the
		/// length of 3 has to match PROGRESSIVE_COUNT.
		/// </summary>
		public PhantomTexture	[]	pTextures_ProgressiveMeters			= new PhantomTexture	[3];
		/// <summary>
		/// Uses the same tier indexing as the meter textures and is filled from the Fonts1 sheet,
		/// with one name prefix per tier.
		/// </summary>
		public PhantomFont		[]	pFonts_ProgressiveMeterFonts		= new PhantomFont	[3];	
		public PhantomTexture		pTexture_BonusPay;
		public PhantomTexture		pTexture_BonusTriggered;
		public PhantomTexture		pTexture_CreditsAwarded;
		public PhantomTexture		pTexture_FreeSpinsAwarded;
		public PhantomTexture		pTexture_RetriggerAwarded;
		public PhantomTexture		pTexture_GrandProgressiveAwarded;
		public PhantomTexture		pTexture_GrandProgressiveInfoBox;
		public PhantomTexture		pTexture_InfoBox;
		public PhantomTexture		pTexture_InitiatingSpinWin;
		public PhantomTexture		pTexture_MajorProgressiveAwarded;
		public PhantomTexture		pTexture_MajorProgressiveInfoBox;
		public PhantomTexture		pTexture_MinorProgressiveAwarded;
		public PhantomTexture		pTexture_MinorProgressiveInfoBox;
		public PhantomTexture		pTexture_ScatterPay;
		public PhantomTexture		pTexture_TouchToStart;	
		public PhantomTexture		pTexture_TriggerPay;
		public PhantomTexture		pTexture_BlackInfoBox;	//Windows
		public PhantomTexture		pTexture_Win;			//Backgrounds
		public PhantomTexture		pTexture_WinOnLine;
		public PhantomTexture		pTexture_WhiteBox;
		public PhantomFont			pFont_MeterFont;
		public PhantomFont			pFont_TallyFont;
		public PhantomFont			pFont_WinLineFont;
		/// <summary>
		/// Built in InitializeAssets from three numbered frame names.
		/// </summary>
		public PhantomTileMap		pTileMap_FreeSpinsAwardedNumber;
		public PhantomTileMap		pTileMap_AdditionalSpinsAwarded;
	
		/// <summary>
		/// Stays null until InitializeAssets looks it up under PARTICLE_COIN_SPRAY.
		/// </summary>
		public NewPhantomParticleSystem particle_CoinSpray;		//Effects for big wins
		
		/// <summary>
		/// This instance is replaced in InitializeAssets by the loader that GetCoordLoader returns.
		/// </summary>
		public CoordLoader coordLoader = new CoordLoader();
		
		/// <summary>
		/// The text-asset registration and the GetCoordLoader call both use this constant, so they
		/// refer to the same file.
		/// </summary>
		private const string COORDS						= "RoyalSeriesHD_Unity"; 
		/// <summary>
		/// Serves as both the registration key and the lookup key for the coin spray particle
		/// system.
		/// </summary>
		private const string PARTICLE_COIN_SPRAY		= "Coinspray"; 
		
		/// <summary>
		/// Created empty here and replaced by the loaded sample in InitializeAssets.
		/// </summary>
		public PhantomSample pSample_BIG_WIN_3B = new PhantomSample();
		/// <summary>
		/// Slots 0 to 4 hold bonus symbol sounds 1v3 to 5v3, in that order.
		/// </summary>
		public PhantomSample[] pSamples_BONUS_SYMBOL_v3 = new PhantomSample[5];
		public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample();
		public PhantomSample pSample_COINDROP = new PhantomSample();
		/// <summary>
		/// Slots 0 to 5 hold bangups 1b to 6bNoButton; six is also the length of the bangup array
		/// in HydraRoyalSeriesCelebrationsHD.
		/// </summary>
		public PhantomSample[] pSamples_CORE_BANGUPS = new PhantomSample[6];
		public PhantomSample pSample_CORE_REELSTOP_V2 = new PhantomSample();

		#endregion
		
		/// <summary>
		/// Sets the name of the assets to be loaded. Assigns them each a load order and unique ID
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base configs are set up first; this bundle's config is appended to assetConfigs
			// only at the end of the method.
			base.InitAssetConfigs();
			// Every file registered below belongs to this one bundle.
			AssetConfig assetConfig = new AssetConfig("HydraRoyalSeriesHD.unity3d");
			
			// Fonts1 is also the sheet name passed to every GetPhantomFont call in
			// InitializeAssets.
			assetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			// Registered as plain text under COORDS, so GetCoordLoader can read it later.
			assetConfig.AddFileToLoad(new AssetData(COORDS, AssetType.Text));
			
			// Audio
			assetConfig.AddFileToLoad(new AssetData("SND_BIG_WIN_3B", "BIG_WIN_3B", AssetType.Audio));
			// For each sound, the first argument (with the SND_ prefix) is the key that
			// GetPhantomSample uses; the second argument is the name without the prefix.
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_1v3", "BONUS_SYMBOL_1v3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_2v3", "BONUS_SYMBOL_2v3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_3v3", "BONUS_SYMBOL_3v3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_4v3", "BONUS_SYMBOL_4v3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_5v3", "BONUS_SYMBOL_5v3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGERED", "BONUS_TRIGGERED", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_COINDROP", "COINDROP", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_BANGUP_1b", "CORE_BANGUP_1b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_BANGUP_2b", "CORE_BANGUP_2b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_BANGUP_3b", "CORE_BANGUP_3b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_BANGUP_4bNoButton", "CORE_BANGUP_4bNoButton", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_BANGUP_5bNoButton", "CORE_BANGUP_5bNoButton", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_BANGUP_6bNoButton", "CORE_BANGUP_6bNoButton", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CORE_REELSTOP_V2", "CORE_REELSTOP_V2", AssetType.Audio));
			// The coin spray is registered as a wrapped object of type NewPhantomParticleSystem
			// rather than as raw data.
			assetConfig.AddFileToLoad(new WrappedAssetData(PARTICLE_COIN_SPRAY, typeof(NewPhantomParticleSystem)));
			
	        // Until this Add runs, none of the files listed above are part of assetConfigs.
	        assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Only forwards the atlas to the AssetMap base; all loading happens in the two overrides.
		/// </summary>
		public HydraRoyalSeriesAssetMapHD (Atlas atlas) : base(atlas) 
		{
			
		}
		
		/// <summary>
		/// Initializes the assets.
		/// </summary>
		protected override void InitializeAssets ()
		{
			// Each texture is fetched by name from the loaded JSON. The slot comes from the tier
			// constant, so changing a constant moves that texture to another slot.
			pTextures_ProgressiveMeters[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_GRAND]	= GetPhantomTextureFromJSON("GrandProgressiveMeter");
			pTextures_ProgressiveMeters[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_MAJOR]	= GetPhantomTextureFromJSON("MajorProgressiveMeter");
			pTextures_ProgressiveMeters[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_MINOR]	= GetPhantomTextureFromJSON("MinorProgressiveMeter");	
			
			pTexture_BonusPay				= GetPhantomTextureFromJSON("BonusPay");
			pTexture_BonusTriggered			= GetPhantomTextureFromJSON("BonusTriggered");
			pTexture_CreditsAwarded			= GetPhantomTextureFromJSON("CreditsAwarded");
			pTexture_FreeSpinsAwarded 		= GetPhantomTextureFromJSON("FreeSpinsAwarded");
			// The retrigger field receives the texture named AdditionalSpinsAwarded.
			pTexture_RetriggerAwarded 		= GetPhantomTextureFromJSON("AdditionalSpinsAwarded");
			pTexture_GrandProgressiveAwarded= GetPhantomTextureFromJSON("GrandProgressiveAwarded");
			pTexture_GrandProgressiveInfoBox= GetPhantomTextureFromJSON("GrandProgressiveInfoBox");
			pTexture_InfoBox				= GetPhantomTextureFromJSON("InfoBox");
			pTexture_InitiatingSpinWin		= GetPhantomTextureFromJSON("InitiatingSpinWin");
			pTexture_MajorProgressiveAwarded= GetPhantomTextureFromJSON("MajorProgressiveAwarded");
			pTexture_MajorProgressiveInfoBox= GetPhantomTextureFromJSON("MajorProgressiveInfoBox");
			pTexture_MinorProgressiveAwarded= GetPhantomTextureFromJSON("MinorProgressiveAwarded");
			pTexture_MinorProgressiveInfoBox= GetPhantomTextureFromJSON("MinorProgressiveInfoBox");
			pTexture_ScatterPay				= GetPhantomTextureFromJSON("ScatterPay");
			pTexture_TouchToStart			= GetPhantomTextureFromJSON("TouchToStart");
			pTexture_TriggerPay				= GetPhantomTextureFromJSON("TriggerPay");
			pTexture_BlackInfoBox			= GetPhantomTextureFromJSON("BlackInfoBox");
			pTexture_Win 					= GetPhantomTextureFromJSON("Win");
			pTexture_WinOnLine				= GetPhantomTextureFromJSON("WinOnLine");
			pTexture_WhiteBox				= GetPhantomTextureFromJSON("WhiteBox");
			
			//FreeSpinsAwarded
			string[] FS =					new string[]						{	"FSAwarded_01",						"FSAwarded_02",						"FSAwarded_03"						};
			// The tile map receives the frames in the order they appear in the array.
			pTileMap_FreeSpinsAwardedNumber = GetPhantomTileMap(FS);
			
			string[] FSA =					new string[]						{	"AdditionalSpinsAwarded_01",		"AdditionalSpinsAwarded_02",		"AdditionalSpinsAwarded_03"			};
			pTileMap_AdditionalSpinsAwarded	= GetPhantomTileMap(FSA);	
			
			// Each tier font is located in Fonts1 by its prefix, for example GrandProgression_.
			pFonts_ProgressiveMeterFonts[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_GRAND]	= GetPhantomFont("Fonts1","GrandProgression_");
			pFonts_ProgressiveMeterFonts[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_MAJOR]	= GetPhantomFont("Fonts1","MajorProgression_");
			pFonts_ProgressiveMeterFonts[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_MINOR]	= GetPhantomFont("Fonts1","MinorProgression_");
			pFont_MeterFont				= GetPhantomFont("Fonts1","MeterFont_");
			pFont_TallyFont				= GetPhantomFont("Fonts1","TallyFont_");
			pFont_WinLineFont			= GetPhantomFont("Fonts1","WinLine_");
			
			// Has to use the same COORDS key that InitAssetConfigs registered.
			coordLoader					= this.GetCoordLoader(COORDS);
			
			particle_CoinSpray			= GetNewParticleSystem(PARTICLE_COIN_SPRAY);
			
			// Each key here matches the first argument of an audio registration above; a key not
			// registered there has no file behind it.
			pSample_BIG_WIN_3B = GetPhantomSample("SND_BIG_WIN_3B", true);
			pSamples_BONUS_SYMBOL_v3[0] = GetPhantomSample("SND_BONUS_SYMBOL_1v3", true);
			pSamples_BONUS_SYMBOL_v3[1] = GetPhantomSample("SND_BONUS_SYMBOL_2v3", true);
			pSamples_BONUS_SYMBOL_v3[2] = GetPhantomSample("SND_BONUS_SYMBOL_3v3", true);
			pSamples_BONUS_SYMBOL_v3[3] = GetPhantomSample("SND_BONUS_SYMBOL_4v3", true);
			pSamples_BONUS_SYMBOL_v3[4] = GetPhantomSample("SND_BONUS_SYMBOL_5v3", true);
			pSample_BONUS_TRIGGERED = GetPhantomSample("SND_BONUS_TRIGGERED", true);
			pSample_COINDROP = GetPhantomSample("SND_COINDROP", true);
			// Bangups 1b to 3b and 4bNoButton to 6bNoButton fill slots 0 to 5 in order.
			pSamples_CORE_BANGUPS[0] = GetPhantomSample("SND_CORE_BANGUP_1b", true);
			pSamples_CORE_BANGUPS[1] = GetPhantomSample("SND_CORE_BANGUP_2b", true);
			pSamples_CORE_BANGUPS[2] = GetPhantomSample("SND_CORE_BANGUP_3b", true);
			pSamples_CORE_BANGUPS[3] = GetPhantomSample("SND_CORE_BANGUP_4bNoButton", true);
			pSamples_CORE_BANGUPS[4] = GetPhantomSample("SND_CORE_BANGUP_5bNoButton", true);
			pSamples_CORE_BANGUPS[5] = GetPhantomSample("SND_CORE_BANGUP_6bNoButton", true);
			pSample_CORE_REELSTOP_V2 = GetPhantomSample("SND_CORE_REELSTOP_V2", true);
		}
	}
}
