/*
 * Declares and then collects the textures, tile-map animations, audio clips, fonts, particle
 * system and data files for one cascading slot game, working through the AssetMap base class.
 * InitAssetConfigs registers the files under one bundle, using string keys. InitializeAssets asks
 * for the same keys again and stores each result in a public field that other game code reads.
 * Inside InitializeAssets, frame-name arrays are built first and turned into PhantomTileMaps, and
 * those tile maps are then wrapped in AnimatingTileMaps. Samples that were loaded one by one are
 * gathered into numbered arrays at the end. A key renamed in one method has to be renamed in the
 * other, because nothing ties the two lists together but the matching strings.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// Holds the game's assets in public fields. Each field starts as null or as a fresh
	/// PhantomSample and is overwritten in InitializeAssets. Code that reads a field before
	/// InitializeAssets has run gets those starting values, not loaded assets.
	/// </summary>
	public class InvadersPlanetMoolahAssetMap : AssetMap
	{
		#region "Asset Containers"
				
		//Textures to be used as frame overlays
		public PhantomTexture	pTexture_ReelPlateDrawable  = null;
		public PhantomTexture	pTexture_FreeSpinReelPlateDrawable  = null;
		public PhantomTexture	pTexture_WinMeter = null;
		public PhantomTexture	pTexture_CashMeter = null;
		public PhantomTexture	pTexture_TotalBet = null;		
		/// <summary>
		/// Set to a new four-entry array in InitializeAssets, holding MenuHelp_01 to MenuHelp_04 at
		/// indices 0 to 3.
		/// </summary>
		public PhantomTexture[]	pTexture_HelpButton = null;
		/// <summary>
		/// Set to a new four-entry array in InitializeAssets. Indices 0, 1, 2 and 3 hold the 7, 10,
		/// 20 and 40 free-spin textures, in that order.
		/// </summary>
		public PhantomTexture[]	pTexture_FreeSpins  = null;
		public PhantomTexture	pTexture_FreePlays  = null;
		public PhantomTexture	pTexture_Major  = null;
		public PhantomTexture	pTexture_Minor  = null;				
		public PhantomTexture	pTexture_BSReelBackground  = null;
		public PhantomTexture	pTexture_BSReelBackgroundCascade  = null;
		public PhantomTexture	pTexture_FSReelBackground = null;
		public PhantomTexture	pTexture_FSReelBackgroundCascade = null;
		public PhantomTexture	pTexture_ReelFrame = null;
		public PhantomTexture	pTexture_CascadeReelsInPlay  = null;
		public PhantomTexture	pTexture_BonusReelsInPlay  = null;
		public PhantomTexture	pTexture_BonusCascadeReelsInPlay  = null;
		public PhantomTexture	pTexture_TallyBox  = null;
		public PhantomTexture	pTexture_FreePlaysAnd  = null;
		public PhantomTexture	pTexture_FreePlaysAwarded  = null;
		public PhantomTexture	pTexture_CreditsAwarded  = null;
		public PhantomTexture	pTexture_Congratulations  = null;
		public PhantomTexture	pTexture_Awarded  = null;
		public PhantomTexture	pTexture_FreeSpinsPlayed  = null;
		
		
		//Tilemaps to be used when rendering backgrounds/foregrounds in main/free game
		public PhantomTileMap		pTileMap_MainStaticSymbols  = null;
		/// <summary>
		/// Built from a symbol list of 14 names, like the main list. Positions 11 and 12 both name
		/// TV, so an index from 0 to 13 picks the same slot in both lists even though the picture
		/// at 11 differs.
		/// </summary>
		public PhantomTileMap  		pTileMap_FreeStaticSymbols  = null; 
		/// <summary>
		/// Five maps, one per cow frame list. Index k here pairs with index k of pAnimTileMap_Cows.
		/// </summary>
		public PhantomTileMap[]		pTileMap_Cows = null; 
		public PhantomTileMap		pTileMap_UFO   = null;
		public PhantomTileMap		pTileMap_GreenFX  = null;
		public PhantomTileMap		pTileMap_PurpleFX  = null;
		public PhantomTileMap		pTileMap_WildSymbol  = null; 
		public PhantomTileMap		pTileMap_Grandpa  = null; 
		public PhantomTileMap		pTileMap_Sheriff  = null; 
		public PhantomTileMap		pTileMap_Bubba  = null; 
		public PhantomTileMap		pTileMap_SymbolDisappear  = null; 
		public PhantomTileMap		pTileMap_WildDisappear  = null; 
		public PhantomTileMap		pTileMap_BigWin  = null; 
		public PhantomTileMap		pTileMap_BigWinMeter  = null; 
		public PhantomTileMap		pTileMap_CascadeMeterLarge  = null; 
		public PhantomTileMap		pTileMap_CascadeMeterLargeLightning = null; 
		public PhantomTileMap		pTileMap_CascadeMeterSmall  = null; 
		public PhantomTileMap		pTileMap_CascadeMeterSmallLightning = null; 
		public PhantomTileMap		pTileMap_MajorMinorMeter = null; 
		public PhantomTileMap		pTileMap_MajorMinorMeterLightning = null; 
		public PhantomTileMap		pTileMap_BonusCascadeIcon = null; 
		
		//Tilemaps to be used as animations to replace the anim in the main tilemaps array
		public AnimatingTileMap[]	pAnimTilemap_Main = null; 
		/// <summary>
		/// Fourteen entries, one per position in the free-game symbol list. Only entries 0 to 3 are
		/// given an animated tile map.
		/// </summary>
		public AnimatingTileMap[]	pAnimTilemap_Free = null; 
		
		/// <summary>
		/// Each single animating map below wraps the PhantomTileMap field with the matching name.
		/// Each stays null until InitializeAssets creates it.
		/// </summary>
		public AnimatingTileMap	pAnimTileMap_SymbolDisappear = null; 
		public AnimatingTileMap	pAnimTileMap_WildDisappear = null; 
		public AnimatingTileMap	pAnimTileMap_BigWin = null; 
		public AnimatingTileMap	pAnimTileMap_BigWinMeter = null; 
		public AnimatingTileMap	pAnimTileMap_CascadeMeterLarge = null; 
		public AnimatingTileMap	pAnimTileMap_CascadeMeterSmall = null; 
		public AnimatingTileMap	pAnimTileMap_MajorMinorMeter = null; 
		public AnimatingTileMap	pAnimTileMap_CascadeMeterLargeLightning = null; 
		public AnimatingTileMap	pAnimTileMap_CascadeMeterSmallLightning = null; 
		public AnimatingTileMap	pAnimTileMap_MajorMinor_Lightning = null; 
		
		/// <summary>
		/// Five entries, built from pTileMap_Cows in the same index order.
		/// </summary>
		[SerializeField] public AnimatingTileMap[]	pAnimTileMap_Cows = null;
		
		public AnimatingTileMap	pAnimTileMap_UFO = null; 
		public AnimatingTileMap	pAnimTileMap_Green_FX = null; 
		public AnimatingTileMap	pAnimTileMap_Purple_FX = null; 
		
		//Define the text fonts to be used to display the player credit states
		public NewPhantomParticleSystem pParticle_RainingCows=null;
		
		public PhantomFont	pFont_FSPlayed  = null;
		public PhantomFont	pFont_FreeSpinsFont  = null;
		public PhantomFont	pFont_MessageBarFont  = null;
		public PhantomFont	pFont_ProgressionMeterFont  = null;
		public PhantomFont	pFont_TallyFont  = null;
		public PhantomFont	pFont_TallyWinLargeFont  = null;
		public PhantomFont	pFont_WinMeterFont  = null;
		public PhantomFont pFont_BigWinMeterFont=null;
		
		/// <summary>
		/// Set at the end of InitializeAssets from the InvadersMathData text asset, which
		/// InitAssetConfigs registers.
		/// </summary>
		public MathLoader mathLoader_Invaders =null;
		/// <summary>
		/// Set from the InvadersFromPlanetMoolahScreenCoords text asset, which InitAssetConfigs
		/// also registers.
		/// </summary>
		public CoordLoader coordLoader_Invaders =null;
		
		//Audio
		public PhantomSample pSample_AMBIENCE_BIRDS = new PhantomSample();
		/// <summary>
		/// Every sample field starts as a new PhantomSample and is replaced in InitializeAssets by
		/// the result of GetPhantomSample, looked up with the SND_ key of the same name.
		/// </summary>
		public PhantomSample pSample_AMBIENCE_COUNTRY = new PhantomSample();
		public PhantomSample pSample_AMBIENCE_COWS = new PhantomSample();
		public PhantomSample pSample_ANNOUNCER_BONUS_MOOLAH_1 = new PhantomSample();
		public PhantomSample pSample_ANNOUNCER_BONUS_OUTRO_1 = new PhantomSample();
		public PhantomSample pSample_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1 = new PhantomSample();
		public PhantomSample pSample_BACKGROUND_SOUNDS = new PhantomSample();
		public PhantomSample pSample_bangup = new PhantomSample();
		public PhantomSample pSample_bangup_stinger = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_1 = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_2 = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_3 = new PhantomSample();
		public PhantomSample pSample_GREEN_FLASH_4 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_1 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_10 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_11 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_12 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_13 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_14 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_15 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_16 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_17 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_18 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_19 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_2 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_20 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_3 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_4 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_5 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_6 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_7 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_8 = new PhantomSample();
		public PhantomSample pSample_IFPM2_COW_9 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_MUSIC_BANGUP = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_MUSIC3_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_BANGUP = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_BANGUP_END = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111 = new PhantomSample();
		public PhantomSample pSample_INVADERS_RETRIGGER = new PhantomSample();
		public PhantomSample pSample_IPM_3RD_TRIGGER_HIT = new PhantomSample();
		public PhantomSample pSample_IPM_3RD_TRIGGER_RAMPUP = new PhantomSample();
		public PhantomSample pSample_IPM_4TH_TRIGGER_HIT = new PhantomSample();
		public PhantomSample pSample_IPM_4TH_TRIGGER_SIREN = new PhantomSample();
		public PhantomSample pSample_LASER10 = new PhantomSample();
		public PhantomSample pSample_LASER7 = new PhantomSample();
		public PhantomSample pSample_LASER8 = new PhantomSample();
		public PhantomSample pSample_LASER9 = new PhantomSample();
		public PhantomSample pSample_reeldrop1_new = new PhantomSample();
		public PhantomSample pSample_reeldrop10_new = new PhantomSample();
		public PhantomSample pSample_reeldrop11_new = new PhantomSample();
		public PhantomSample pSample_reeldrop12_new = new PhantomSample();
		public PhantomSample pSample_reeldrop13_new = new PhantomSample();
		public PhantomSample pSample_reeldrop14_new = new PhantomSample();
		public PhantomSample pSample_reeldrop2_new = new PhantomSample();
		public PhantomSample pSample_reeldrop3_new = new PhantomSample();
		public PhantomSample pSample_reeldrop4_new = new PhantomSample();
		public PhantomSample pSample_reeldrop5_new = new PhantomSample();
		public PhantomSample pSample_reeldrop6_new = new PhantomSample();
		public PhantomSample pSample_reeldrop7_new = new PhantomSample();
		public PhantomSample pSample_reeldrop8_new = new PhantomSample();
		public PhantomSample pSample_reeldrop9_new = new PhantomSample();
		public PhantomSample pSample_INVADERS_BIG_WIN = new PhantomSample();
		/// <summary>
		/// These sizes are fixed here and are not reset in InitializeAssets, which writes up to
		/// index 13, 19 and 3 in the three arrays. Any array made shorter would throw
		/// IndexOutOfRangeException during initialization.
		/// </summary>
		public PhantomSample[] pSample_ReelDrops = new PhantomSample[14];
		public PhantomSample[] pSample_Cows = new PhantomSample[20];
		public PhantomSample[] pSample_GreenFlash = new PhantomSample[4];
		#endregion
		
		#region Construction methods
		
		//Constructor, use this object to stored any added assets
		public InvadersPlanetMoolahAssetMap(Atlas atlas) : base((ILoader)atlas) {}		
		
		//Override to add configuration for assets to be loaded
		protected override void InitAssetConfigs()
		{
			// Counter for the atlas loop only.
			int		i;
			// One config for the whole game. Every file added below goes into this single bundle
			// entry.
			AssetConfig assetConfig=new AssetConfig("InvadersPlanetMoolah.unity3d");
			
			//Alpha and NonAlpha atlases randomly assigned to each reel
			for(i=1; i<=10; i++)
			{
				// The loop runs i from 1 through 10 inclusive, so it registers 20 JSON files,
				// Alpha1 to Alpha10 and NonAlpha1 to NonAlpha10. The numbers are added without
				// padding, so i = 1 gives "Alpha1", not "Alpha01".
				assetConfig.AddFileToLoad(new JsonAssetData("Alpha"+i));
				assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha"+i));
			}
			
			// InitializeAssets passes the name "Fonts1" to every GetPhantomFont call, so all eight
			// fonts come from this one file.
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			// Registered with the NewPhantomParticleSystem type. InitializeAssets fetches it with
			// GetNewParticleSystem under the same name.
			assetConfig.AddFileToLoad(new WrappedAssetData("PlanetMoolahParticles",typeof(NewPhantomParticleSystem)));
						
			// The first argument is the key that InitializeAssets later passes to
			// GetPhantomSample. The second argument is the same text without the SND_ prefix.
			assetConfig.AddFileToLoad(new AssetData("SND_AMBIENCE_BIRDS","AMBIENCE_BIRDS",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_AMBIENCE_COUNTRY","AMBIENCE_COUNTRY",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_AMBIENCE_COWS","AMBIENCE_COWS",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANNOUNCER_BONUS_MOOLAH_1","ANNOUNCER_BONUS_MOOLAH_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANNOUNCER_BONUS_OUTRO_1","ANNOUNCER_BONUS_OUTRO_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1","ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BACKGROUND_SOUNDS","BACKGROUND_SOUNDS",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bangup","bangup",AssetType.Audio));
			// The big-win clip sits between the two bangup entries. InitializeAssets looks each
			// clip up by its key, not by where it appears in this list.
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BIG_WIN","INVADERS_BIG_WIN",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_bangup_stinger","bangup_stinger",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_1","GREEN_FLASH_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_2","GREEN_FLASH_2",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_3","GREEN_FLASH_3",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GREEN_FLASH_4","GREEN_FLASH_4",AssetType.Audio));
			// The cow clips are listed in text order (1, 10 to 19, 2, 20, 3 to 9). Numeric order
			// is set only when pSample_Cows is filled, where COW_n goes to index n − 1.
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_1","IFPM2_COW_1",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_10","IFPM2_COW_10",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_11","IFPM2_COW_11",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_12","IFPM2_COW_12",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_13","IFPM2_COW_13",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_14","IFPM2_COW_14",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_15","IFPM2_COW_15",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_16","IFPM2_COW_16",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_17","IFPM2_COW_17",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_18","IFPM2_COW_18",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_19","IFPM2_COW_19",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_2","IFPM2_COW_2",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_20","IFPM2_COW_20",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_3","IFPM2_COW_3",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_4","IFPM2_COW_4",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_5","IFPM2_COW_5",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_6","IFPM2_COW_6",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_7","IFPM2_COW_7",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_8","IFPM2_COW_8",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IFPM2_COW_9","IFPM2_COW_9",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_MUSIC_BANGUP","INVADERS_BONUS_MUSIC_BANGUP",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_MUSIC3_030111","INVADERS_BONUS_MUSIC3_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_BANGUP","INVADERS_BONUS_TRIGGER_BANGUP",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_BANGUP_END","INVADERS_BONUS_TRIGGER_BANGUP_END",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P","INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_1_030111","INVADERS_BONUS_TRIGGER_MUSIC_1_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_2_030111","INVADERS_BONUS_TRIGGER_MUSIC_2_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_3_030111","INVADERS_BONUS_TRIGGER_MUSIC_3_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_4_030111","INVADERS_BONUS_TRIGGER_MUSIC_4_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_5_030111","INVADERS_BONUS_TRIGGER_MUSIC_5_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_BONUS_TRIGGER_MUSIC_6_030111","INVADERS_BONUS_TRIGGER_MUSIC_6_030111",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_INVADERS_RETRIGGER","INVADERS_RETRIGGER",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_3RD_TRIGGER_HIT","IPM_3RD_TRIGGER_HIT",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_3RD_TRIGGER_RAMPUP","IPM_3RD_TRIGGER_RAMPUP",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_4TH_TRIGGER_HIT","IPM_4TH_TRIGGER_HIT",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_IPM_4TH_TRIGGER_SIREN","IPM_4TH_TRIGGER_SIREN",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER10","LASER10",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER7","LASER7",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER8","LASER8",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_LASER9","LASER9",AssetType.Audio));
			// The reel-drop clips are also in text order (1, 10 to 14, 2 to 9). pSample_ReelDrops
			// puts them back into numeric order.
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop1_new","reeldrop1_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop10_new","reeldrop10_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop11_new","reeldrop11_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop12_new","reeldrop12_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop13_new","reeldrop13_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop14_new","reeldrop14_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop2_new","reeldrop2_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop3_new","reeldrop3_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop4_new","reeldrop4_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop5_new","reeldrop5_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop6_new","reeldrop6_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop7_new","reeldrop7_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop8_new","reeldrop8_new",AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reeldrop9_new","reeldrop9_new",AssetType.Audio));
			// Text assets use the two-argument AssetData, giving only a name and a type.
			// InitializeAssets passes that same name to GetCoordLoader.
			assetConfig.AddFileToLoad(new AssetData("InvadersFromPlanetMoolahScreenCoords",AssetType.Text));
		    // InitializeAssets passes this name to GetMathLoader.
		    assetConfig.AddFileToLoad(new AssetData("InvadersMathData",AssetType.Text));
			
			// The config is a local variable, so none of the files above are registered with the
			// base class unless this add is made.
			assetConfigs.Add(assetConfig);
		}
		
		//Override to initialize assets after they are loaded
		protected override void InitializeAssets() 
		{
			// The position of each name is the symbol index that pAnimTilemap_Main passes as its
			// third argument. Moving a name here changes which symbol an index shows. Only
			// positions 0 to 3 (Wild, Bubba, Grandpa, Sheriff) get an animated map.
			string[] symbolsMain= new string[]{"Wild","Bubba","Grandpa","Sheriff","Outhouse","Jug","Pig","Barn","Tractor","Truck","Rooster","LicensePlate","TV","Haystack"};
			//replace licence plate with second TV on free spin symbols
			string[] symbolsFree= new string[]{"Wild","Bubba","Grandpa","Sheriff","Outhouse","Jug","Pig","Barn","Tractor","Truck","Rooster","TV","TV","Haystack"};
			// Each array length equals the number of frame names the loops below write into it.
			// For example, wildAnims has 21 entries, which become WildAnim_01 to WildAnim_21.
			string[] wildAnims=new string[21];
			string[] grandpa=new string[2];
			string[] bubba=new string[2];
			string[] sheriff=new string[2];
			string[] cowUFO=new string[5];            //1-5
			string[] symbolDisappearGreen=new string[19];
			string[] symbolDisappearPurple=new string[23];
			string[] bigWinCelebration=new string[23];
			string[] cascadeMeterLarge=new string[23];
			string[] ufo_FXGreen=new string[6];
			string[] cascadeMeterLargeLightning=new string[32];
			string[] ufoFX_Purple=new string[6];
			string[] cascadeMeterSmall=new string[18];
			string[] cascadeMeterSmallLightning=new string[31];
			string[] majorMinorMeter=new string[17];
			string[] majorMinorMeterLightning=new string[31];
			string[] bigWinMeter=new string[22];
			// The cow frame counts are 35, 35, 28, 28 and 32. The values passed to the cow
			// AnimatingTileMaps later are each of these minus one.
			string[] cow_01=new string[35];
			string[] cow_02=new string[35];
			string[] cow_03=new string[28];
			string[] cow_04=new string[28];
			string[] cow_05=new string[32];			
			// Two names, filled in by hand further down.
			string[] cascadeIcon=new string[2];
			
			//first max frames
			for( int i = 0; i < 9; i++ )
			{
				// The first pass covers i = 0 to 8 and writes the zero-padded names _01 to _09.
				// The guards stop the arrays shorter than nine. For example, at i = 5 cowUFO is
				// skipped, because it is full at CowUFO_05, but UFOGreenFX_06 is still written.
				if(i<5)
				{
					// Adding 1 to i makes the frame names start at 01, not 00.
					cowUFO[i]="CowUFO_0"+(i+1);
				}
				if(i<6)
				{
					ufo_FXGreen[i]="UFOGreenFX_0"+(i+1);
					ufoFX_Purple[i]="UFOPurpleFX_0"+(i+1);
				}
				// The remaining arrays here all hold at least 22 names, so no guard is needed for
				// i up to 8.
				bigWinCelebration[i]="BigWinText_0"+(i+1);
				bigWinMeter[i]="BigWinMeter_0"+(i+1);
				cow_01[i]="Cow01_0"+(i+1);
				cow_02[i]="Cow02_0"+(i+1);
				cow_03[i]="Cow03_0"+(i+1);
				cow_04[i]="Cow04_0"+(i+1);
				cow_05[i]="Cow05_0"+(i+1);
			}
			// The second pass starts at 9 and uses no padding zero, so i = 9 gives suffix _10. The
			// bound of 35 is the length of cow_01 and cow_02, the longest arrays. Each guard below
			// stops one array at its own length; for example, bigWinMeter's last write is at i =
			// 21, giving BigWinMeter_22.
			for( int i = 9; i < 35; i++ )
			{
				if(i<22)
				{
					bigWinMeter[i]="BigWinMeter_"+(i+1);
				}
				if(i<23)
				{
					bigWinCelebration[i]="BigWinText_"+(i+1);
				}
				// cow_03 and cow_04 hold 28 names, so their last write is at i = 27, giving
				// Cow03_28 and Cow04_28.
				if(i<28)
				{
					cow_03[i]="Cow03_"+(i+1);
					cow_04[i]="Cow04_"+(i+1);
				}
				// cow_05 holds 32 names, so its last write is at i = 31, giving Cow05_32.
				if(i<32)
				{
					cow_05[i]="Cow05_"+(i+1);
				}
				// This test is always true within this loop's range, so cow_01 and cow_02 receive
				// every index from 9 to 34, ending at Cow01_35 and Cow02_35.
				if(i<35)
				{
					cow_01[i]="Cow01_"+(i+1);
					cow_02[i]="Cow02_"+(i+1);
				}
			}
			// Each character map has two frames: index 0 is the plain name and index 1 is the _02
			// name.
			grandpa[0]="Grandpa";
			bubba[0]="Bubba";
			sheriff[0]="Sheriff";
			
			grandpa[1]="Grandpa_02";
			bubba[1]="Bubba_02";
			sheriff[1]="Sheriff_02";
			
			// Both names are written by hand, giving a two-frame map.
			cascadeIcon[0]="BonusCascadeIcon_01";
			cascadeIcon[1]="BonusCascadeIcon_02";
			
			//first max
			for( int i = 0; i < 9; i++ )
			{
				// A second pair of loops fills the animation arrays. Every array here has at least
				// 17 entries, so all nine padded names (_01 to _09) fit without guards.
				wildAnims[i]="WildAnim_0"+(i+1);
				symbolDisappearGreen[i]="AbductionAnimGreen_0"+(i+1);
				symbolDisappearPurple[i]="AbductionAnimPurple_0"+(i+1);
				cascadeMeterLarge[i]="CascadeMeterLarge_0"+(i+1);
				cascadeMeterLargeLightning[i]="CascadeMeterLargeLightning_0"+(i+1);
				cascadeMeterSmall[i]="CascadeMeterSmall_0"+(i+1);
				cascadeMeterSmallLightning[i]="CascadeMeterSmallLightning_0"+(i+1);
				majorMinorMeter[i]="MajorMinorMeter_0"+(i+1);
				majorMinorMeterLightning[i]="MajorMinorMeterLightning_0"+(i+1);
			}
			
			// The bound of 32 is the length of cascadeMeterLargeLightning, the longest array in
			// this group. The guards below match each array's length. For example, wildAnims takes
			// its last name at i = 20 (WildAnim_21) and is skipped from i = 21 on.
			for( int i = 9; i < 32; i++ )
			{
				if(i<17)
				{
					// majorMinorMeter holds 17 names, so this branch runs for i = 9 to 16 and ends
					// at MajorMinorMeter_17.
					majorMinorMeter[i]="MajorMinorMeter_"+(i+1);
				}
				if(i<18)
				{
					cascadeMeterSmall[i]="CascadeMeterSmall_0"+(i+1);
				}
				if(i<19)
				{
					// symbolDisappearGreen holds 19 names, so this branch ends at i = 18 with
					// AbductionAnimGreen_19.
					symbolDisappearGreen[i]="AbductionAnimGreen_"+(i+1);
				}
				if(i<21)
				{
					wildAnims[i]="WildAnim_"+(i+1);
				}
				if(i<23)
				{
					// Both arrays hold 23 names, so the writes end at i = 22 with
					// CascadeMeterLarge_23 and AbductionAnimPurple_23.
					cascadeMeterLarge[i]="CascadeMeterLarge_"+(i+1);
					symbolDisappearPurple[i]="AbductionAnimPurple_"+(i+1);
				}
				if(i<31)
				{
					// Both arrays hold 31 names, so the writes end at i = 30 with the _31 names.
					cascadeMeterSmallLightning[i]="CascadeMeterSmallLightning_"+(i+1);
					majorMinorMeterLightning[i]="MajorMinorMeterLightning_"+(i+1);
				}
				if(i<32)
				{
					// At i = 31, the last step of the loop, this writes
					// CascadeMeterLargeLightning_32, the final entry of the 32-name array.
					cascadeMeterLargeLightning[i]="CascadeMeterLargeLightning_"+(i+1);
				}
				
			}
			
			//Pre-Fetch objects from the AssetGroup
			this.pTexture_ReelPlateDrawable				= GetPhantomTextureFromJSON("BaseGameReelPlate");
			// Each texture is looked up by a fixed name. The call does not say which of the Alpha
			// or NonAlpha atlases holds it.
			this.pTexture_FreeSpinReelPlateDrawable				= GetPhantomTextureFromJSON("FreeSpinReelPlate");
			this.pTexture_WinMeter						= GetPhantomTextureFromJSON("Win");
			this.pTexture_CashMeter						= GetPhantomTextureFromJSON("Bankroll");
			this.pTexture_TotalBet						= GetPhantomTextureFromJSON("TotalBetMeter");
			// This replaces the null field value with a new four-entry array before the four
			// help-button frames are stored in it.
			this.pTexture_HelpButton					= new PhantomTexture[4];
			this.pTexture_HelpButton[0]					= GetPhantomTextureFromJSON("MenuHelp_01");
			this.pTexture_HelpButton[1]					= GetPhantomTextureFromJSON("MenuHelp_02");
			this.pTexture_HelpButton[2]					= GetPhantomTextureFromJSON("MenuHelp_03");
			this.pTexture_HelpButton[3]					= GetPhantomTextureFromJSON("MenuHelp_04");
			this.pTexture_FreeSpins					= new PhantomTexture[4];
			// The array is filled in index order 0 to 3 with the 7, 10, 20 and 40 free-spin
			// textures.
			this.pTexture_FreeSpins[0]					= GetPhantomTextureFromJSON("7FreeSpins");
			this.pTexture_FreeSpins[1]					= GetPhantomTextureFromJSON("10FreeSpins");
			this.pTexture_FreeSpins[2]					= GetPhantomTextureFromJSON("20FreeSpins");
			this.pTexture_FreeSpins[3]					= GetPhantomTextureFromJSON("40FreeSpins");
			this.pTexture_FreePlays						= GetPhantomTextureFromJSON("FreePlaysText");
			this.pTexture_Major	= GetPhantomTextureFromJSON("MajorText");
			this.pTexture_Minor	= GetPhantomTextureFromJSON("MinorText");			
			this.pTexture_BSReelBackground				= GetPhantomTextureFromJSON("BSReelBackground");
			this.pTexture_BSReelBackgroundCascade					= GetPhantomTextureFromJSON("BSReelBackgroundCascade");
			this.pTexture_FSReelBackground					= GetPhantomTextureFromJSON("FSReelBackground");
			this.pTexture_FSReelBackgroundCascade					= GetPhantomTextureFromJSON("FSReelBackgroundCascade");
			this.pTexture_ReelFrame						= GetPhantomTextureFromJSON("Reelframe");
			this.pTexture_CascadeReelsInPlay			= GetPhantomTextureFromJSON("CascadeReelsInPlay");
			this.pTexture_BonusReelsInPlay				= GetPhantomTextureFromJSON("BonusReelsInPlay");
			this.pTexture_BonusCascadeReelsInPlay		= GetPhantomTextureFromJSON("BonusCascadeReels");
			this.pTexture_TallyBox						= GetPhantomTextureFromJSON("TallyBackground");
			this.pTexture_FreePlaysAnd					= GetPhantomTextureFromJSON("FreePlaysAndText");
			this.pTexture_FreePlaysAwarded				= GetPhantomTextureFromJSON("FreePlaysAwardedText");
			this.pTexture_CreditsAwarded				= GetPhantomTextureFromJSON("CreditsAwardedText");
			this.pTexture_Congratulations				= GetPhantomTextureFromJSON("CongratulationsText");
			this.pTexture_Awarded						= GetPhantomTextureFromJSON("AwardedText");
			this.pTexture_FreeSpinsPlayed				= GetPhantomTextureFromJSON("FSPlaysLeftMeter");
			// Index k holds the frames of cow_0(k+1). For example, pTileMap_Cows[2] is built from
			// cow_03's 28 names.
			this.pTileMap_Cows						=new PhantomTileMap[5];
			this.pTileMap_Cows[0]						= GetPhantomTileMap(cow_01);
			this.pTileMap_Cows[1]						= GetPhantomTileMap(cow_02);
			this.pTileMap_Cows[2]						= GetPhantomTileMap(cow_03);
			this.pTileMap_Cows[3]						= GetPhantomTileMap(cow_04);
			this.pTileMap_Cows[4]						= GetPhantomTileMap(cow_05);						
			// The UFO map is built from the five CowUFO names.
			this.pTileMap_UFO						= GetPhantomTileMap(cowUFO);
			this.pTileMap_GreenFX						= GetPhantomTileMap(ufo_FXGreen);
			this.pTileMap_PurpleFX						= GetPhantomTileMap(ufoFX_Purple);
			this.pTileMap_BigWin						= GetPhantomTileMap(bigWinCelebration);
			this.pTileMap_BigWinMeter						= GetPhantomTileMap(bigWinMeter);
			this.pTileMap_Bubba = GetPhantomTileMap(bubba);
			this.pTileMap_Grandpa = GetPhantomTileMap(grandpa);
			this.pTileMap_Sheriff = GetPhantomTileMap(sheriff);
			// The wild animation map is shared as the animated map for symbol 0 in both the main
			// and the free symbol sets.
			this.pTileMap_WildSymbol					= GetPhantomTileMap(wildAnims);
			this.pTileMap_SymbolDisappear				= GetPhantomTileMap(symbolDisappearGreen);
			this.pTileMap_WildDisappear					= GetPhantomTileMap(symbolDisappearPurple);
			// Both static maps take their frame order from the symbol lists at the top of this
			// method. The index arguments in the symbol animation sets point into these maps.
			this.pTileMap_MainStaticSymbols				= GetPhantomTileMap(symbolsMain);
			this.pTileMap_FreeStaticSymbols				= GetPhantomTileMap(symbolsFree);		
			this.pTileMap_CascadeMeterLarge						= GetPhantomTileMap(cascadeMeterLarge);
			this.pTileMap_CascadeMeterSmall = GetPhantomTileMap(cascadeMeterSmall);
			this.pTileMap_MajorMinorMeter = GetPhantomTileMap(majorMinorMeter);
			this.pTileMap_CascadeMeterLargeLightning = GetPhantomTileMap(cascadeMeterLargeLightning);
			this.pTileMap_CascadeMeterSmallLightning = GetPhantomTileMap(cascadeMeterSmallLightning);
			this.pTileMap_MajorMinorMeterLightning = GetPhantomTileMap(majorMinorMeterLightning);
			this.pTileMap_BonusCascadeIcon = GetPhantomTileMap(cascadeIcon);
				
			//Phantom Specific Animations, these are used to replace the PhantomTileMaps above
			this.pAnimTileMap_SymbolDisappear = new AnimatingTileMap( pTileMap_SymbolDisappear, pTileMap_SymbolDisappear, 0, 0, 18,16.0f,false );
			// Each AnimatingTileMap receives a tile map built above, so these lines must stay
			// below those GetPhantomTileMap calls or they would receive null. For most maps the
			// fifth number is the index of the last frame name. Here WildDisappear has 23 names
			// (indices 0 to 22) and is given 22. These numbers are written by hand and are not
			// derived from the arrays.
			this.pAnimTileMap_WildDisappear = new AnimatingTileMap( pTileMap_WildDisappear, pTileMap_WildDisappear, 0, 0, 22,16.0f,false );
			// For the three meter maps the value passed is below the last index: 17 against names
			// 0 to 22, 13 against 0 to 17, and 12 against 0 to 16.
			this.pAnimTileMap_CascadeMeterLarge = new AnimatingTileMap( pTileMap_CascadeMeterLarge, pTileMap_CascadeMeterLarge, 0, 0, 17,16.0f,false );
			this.pAnimTileMap_CascadeMeterSmall = new AnimatingTileMap( pTileMap_CascadeMeterSmall, pTileMap_CascadeMeterSmall, 0, 0, 13,16.0f,false );
			this.pAnimTileMap_MajorMinorMeter = new AnimatingTileMap( pTileMap_MajorMinorMeter, pTileMap_MajorMinorMeter, 0, 0, 12,16.0f,false );
			// The three lightning maps pass true and three more values. Here 31 is the last index
			// of the 32 names and appears twice; the two smaller lightning maps use 30 for their
			// 31 names.
			this.pAnimTileMap_CascadeMeterLargeLightning = new AnimatingTileMap( pTileMap_CascadeMeterLargeLightning, pTileMap_CascadeMeterLargeLightning, 0, 0, 31,16.0f,true, 0f, 31, 0 );
			this.pAnimTileMap_CascadeMeterSmallLightning = new AnimatingTileMap( pTileMap_CascadeMeterSmallLightning, pTileMap_CascadeMeterSmallLightning, 0, 0, 30,16.0f,true, 0f, 30, 0 );
			this.pAnimTileMap_MajorMinor_Lightning = new AnimatingTileMap( pTileMap_MajorMinorMeterLightning, pTileMap_MajorMinorMeterLightning, 0, 0, 30,16.0f,true, 0f, 30, 0 );
			// The cow array is created here, before its five entries are assigned a few lines
			// below.
			this.pAnimTileMap_Cows						= new AnimatingTileMap[5];
			this.pAnimTileMap_BigWin = new AnimatingTileMap( pTileMap_BigWin, pTileMap_BigWin, 0, 0, 22,16.0f,false );
			// BigWinMeter passes 250f and 5 as extra values, where the lightning and UFO maps pass
			// 0f and 0. Its 15 is below the last index of its 22 names.
			this.pAnimTileMap_BigWinMeter = new AnimatingTileMap( pTileMap_BigWinMeter, pTileMap_BigWinMeter, 0, 0, 15,16.0f,true, 250f, 15, 5 );
			// The cows follow the rule "last index = frame count − 1": 35 names give 34, 28 give
			// 27, and 32 give 31.
			this.pAnimTileMap_Cows[0]					= new AnimatingTileMap( pTileMap_Cows[0], pTileMap_Cows[0], 0, 0, 34,16.0f,false);
			this.pAnimTileMap_Cows[1]					= new AnimatingTileMap( pTileMap_Cows[1], pTileMap_Cows[1], 0, 0, 34,16.0f,false);
			this.pAnimTileMap_Cows[2]					= new AnimatingTileMap( pTileMap_Cows[2], pTileMap_Cows[2], 0, 0, 27,16.0f,false);
			this.pAnimTileMap_Cows[3]					= new AnimatingTileMap( pTileMap_Cows[3], pTileMap_Cows[3], 0, 0, 27,16.0f,false);
			this.pAnimTileMap_Cows[4]					= new AnimatingTileMap( pTileMap_Cows[4], pTileMap_Cows[4], 0, 0, 31,16.0f,false);
			// The UFO has five frames, so it gets 4. Each FX map has six frames, so each gets 5.
			// All three pass true with a zero first extra value.
			this.pAnimTileMap_UFO					= new AnimatingTileMap( pTileMap_UFO, pTileMap_UFO, 0, 0, 4,16.0f,true, 0f, 4, 0);
			this.pAnimTileMap_Green_FX			= new AnimatingTileMap( pTileMap_GreenFX, pTileMap_GreenFX, 0, 0, 5,16.0f,true, 0f, 5, 0);
			this.pAnimTileMap_Purple_FX			= new AnimatingTileMap( pTileMap_PurpleFX, pTileMap_PurpleFX, 0, 0, 5,16.0f,true, 0f, 5, 0);
				
			//Main Game Symbol anim sets
			this.pAnimTilemap_Main = new AnimatingTileMap[14];
			// Each entry takes the static map, an animated map or null, and a symbol index into
			// the static map. Index 0 pairs the Wild picture with the WildAnim frames.
			this.pAnimTilemap_Main[0] = new AnimatingTileMap( pTileMap_MainStaticSymbols, pTileMap_WildSymbol, 0, 0, 0, 16.0f );
			this.pAnimTilemap_Main[1] = new AnimatingTileMap( pTileMap_MainStaticSymbols, pTileMap_Bubba, 1, 0, 0, 16.0f );
			this.pAnimTilemap_Main[2] = new AnimatingTileMap( pTileMap_MainStaticSymbols, pTileMap_Grandpa, 2, 0, 0, 16.0f );
			this.pAnimTilemap_Main[3] = new AnimatingTileMap( pTileMap_MainStaticSymbols, pTileMap_Sheriff, 3, 0, 0, 16.0f );
			// Positions 4 to 13 (Outhouse to Haystack in the main list) have no animated map, so
			// these entries pass only the index.
			this.pAnimTilemap_Main[4] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 4, 0, 0, 16.0f );
			this.pAnimTilemap_Main[5] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 5, 0, 0, 16.0f );
			this.pAnimTilemap_Main[6] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 6, 0, 0, 16.0f );
			this.pAnimTilemap_Main[7] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 7, 0, 0, 16.0f );
			this.pAnimTilemap_Main[8] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 8, 0, 0, 16.0f );
			this.pAnimTilemap_Main[9] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 9, 0, 0, 16.0f );
			this.pAnimTilemap_Main[10] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 10, 0, 0, 16.0f );
			this.pAnimTilemap_Main[11] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 11, 0, 0, 16.0f );
			this.pAnimTilemap_Main[12] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 12, 0, 0, 16.0f );
			this.pAnimTilemap_Main[13] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 13, 0, 0, 16.0f );
				
			//Free Game Symbol anim sets
			this.pAnimTilemap_Free = new AnimatingTileMap[14];
			// This mirrors the main set with the free static map. The same wild, Bubba, Grandpa
			// and Sheriff tile maps are handed to both sets.
			this.pAnimTilemap_Free[0] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, pTileMap_WildSymbol, 0, 0, 0, 16.0f );
			this.pAnimTilemap_Free[1] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, pTileMap_Bubba, 1, 0, 0, 16.0f );
			this.pAnimTilemap_Free[2] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, pTileMap_Grandpa, 2, 0, 0, 16.0f );
			this.pAnimTilemap_Free[3] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, pTileMap_Sheriff, 3, 0, 0, 16.0f );
			this.pAnimTilemap_Free[4] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16.0f );
			this.pAnimTilemap_Free[5] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16.0f );
			this.pAnimTilemap_Free[6] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16.0f );
			this.pAnimTilemap_Free[7] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16.0f );
			this.pAnimTilemap_Free[8] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16.0f );
			this.pAnimTilemap_Free[9] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16.0f );
			this.pAnimTilemap_Free[10] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16.0f );
			// In the free list both index 11 and index 12 name TV.
			this.pAnimTilemap_Free[11] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 11, 0, 0, 16.0f );
			this.pAnimTilemap_Free[12] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 12, 0, 0, 16.0f );
			this.pAnimTilemap_Free[13] = new AnimatingTileMap( pTileMap_FreeStaticSymbols, null, 13, 0, 0, 16.0f );
				
			//Audio
			this.pSample_INVADERS_BIG_WIN = GetPhantomSample("SND_INVADERS_BIG_WIN",true);
			// Each key here repeats the first argument of an AssetData entry in InitAssetConfigs.
			// The two lists are kept in step by hand.
			this.pSample_AMBIENCE_BIRDS = GetPhantomSample("SND_AMBIENCE_BIRDS",true);
			this.pSample_AMBIENCE_COUNTRY = GetPhantomSample("SND_AMBIENCE_COUNTRY",true);
			this.pSample_AMBIENCE_COWS = GetPhantomSample("SND_AMBIENCE_COWS",true);
			this.pSample_ANNOUNCER_BONUS_MOOLAH_1 = GetPhantomSample("SND_ANNOUNCER_BONUS_MOOLAH_1", true);
			this.pSample_ANNOUNCER_BONUS_OUTRO_1 = GetPhantomSample("SND_ANNOUNCER_BONUS_OUTRO_1", true);
			this.pSample_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1 = GetPhantomSample("SND_ANNOUNCER_BONUS_RETRIGGER_MOOLAH_1", true);
			this.pSample_BACKGROUND_SOUNDS = GetPhantomSample("SND_BACKGROUND_SOUNDS",true);
			this.pSample_bangup = GetPhantomSample("SND_bangup", true);
			this.pSample_bangup_stinger = GetPhantomSample("SND_bangup_stinger", true);
			this.pSample_GREEN_FLASH_1 = GetPhantomSample("SND_GREEN_FLASH_1", true);
			this.pSample_GREEN_FLASH_2 = GetPhantomSample("SND_GREEN_FLASH_2", true);
			this.pSample_GREEN_FLASH_3 = GetPhantomSample("SND_GREEN_FLASH_3", true);
			this.pSample_GREEN_FLASH_4 = GetPhantomSample("SND_GREEN_FLASH_4", true);
			this.pSample_IFPM2_COW_1 = GetPhantomSample("SND_IFPM2_COW_1", true);
			this.pSample_IFPM2_COW_10 = GetPhantomSample("SND_IFPM2_COW_10", true);
			this.pSample_IFPM2_COW_11 = GetPhantomSample("SND_IFPM2_COW_11", true);
			this.pSample_IFPM2_COW_12 = GetPhantomSample("SND_IFPM2_COW_12", true);
			this.pSample_IFPM2_COW_13 = GetPhantomSample("SND_IFPM2_COW_13", true);
			this.pSample_IFPM2_COW_14 = GetPhantomSample("SND_IFPM2_COW_14", true);
			this.pSample_IFPM2_COW_15 = GetPhantomSample("SND_IFPM2_COW_15", true);
			this.pSample_IFPM2_COW_16 = GetPhantomSample("SND_IFPM2_COW_16", true);
			this.pSample_IFPM2_COW_17 = GetPhantomSample("SND_IFPM2_COW_17", true);
			this.pSample_IFPM2_COW_18 = GetPhantomSample("SND_IFPM2_COW_18", true);
			this.pSample_IFPM2_COW_19 = GetPhantomSample("SND_IFPM2_COW_19", true);
			this.pSample_IFPM2_COW_2 = GetPhantomSample("SND_IFPM2_COW_2", true);
			this.pSample_IFPM2_COW_20 = GetPhantomSample("SND_IFPM2_COW_20", true);
			this.pSample_IFPM2_COW_3 = GetPhantomSample("SND_IFPM2_COW_3", true);
			this.pSample_IFPM2_COW_4 = GetPhantomSample("SND_IFPM2_COW_4", true);
			this.pSample_IFPM2_COW_5 = GetPhantomSample("SND_IFPM2_COW_5", true);
			this.pSample_IFPM2_COW_6 = GetPhantomSample("SND_IFPM2_COW_6", true);
			this.pSample_IFPM2_COW_7 = GetPhantomSample("SND_IFPM2_COW_7", true);
			this.pSample_IFPM2_COW_8 = GetPhantomSample("SND_IFPM2_COW_8", true);
			this.pSample_IFPM2_COW_9 = GetPhantomSample("SND_IFPM2_COW_9", true);
			this.pSample_INVADERS_BONUS_MUSIC_BANGUP = GetPhantomSample("SND_INVADERS_BONUS_MUSIC_BANGUP", true);
			this.pSample_INVADERS_BONUS_MUSIC3_030111 = GetPhantomSample("SND_INVADERS_BONUS_MUSIC3_030111", true);
			this.pSample_INVADERS_BONUS_TRIGGER_BANGUP = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_BANGUP", true);
			this.pSample_INVADERS_BONUS_TRIGGER_BANGUP_END = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_BANGUP_END", true);
			this.pSample_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_ELECTRICITY_L00P", true);
			this.pSample_INVADERS_BONUS_TRIGGER_MUSIC_1_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_1_030111", true);
			this.pSample_INVADERS_BONUS_TRIGGER_MUSIC_2_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_2_030111", true);
			this.pSample_INVADERS_BONUS_TRIGGER_MUSIC_3_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_3_030111", true);
			this.pSample_INVADERS_BONUS_TRIGGER_MUSIC_4_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_4_030111", true);
			this.pSample_INVADERS_BONUS_TRIGGER_MUSIC_5_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_5_030111", true);
			this.pSample_INVADERS_BONUS_TRIGGER_MUSIC_6_030111 = GetPhantomSample("SND_INVADERS_BONUS_TRIGGER_MUSIC_6_030111", true);
			this.pSample_INVADERS_RETRIGGER = GetPhantomSample("SND_INVADERS_RETRIGGER", true);
			this.pSample_IPM_3RD_TRIGGER_HIT = GetPhantomSample("SND_IPM_3RD_TRIGGER_HIT", true);
			this.pSample_IPM_3RD_TRIGGER_RAMPUP = GetPhantomSample("SND_IPM_3RD_TRIGGER_RAMPUP", true);
			this.pSample_IPM_4TH_TRIGGER_HIT = GetPhantomSample("SND_IPM_4TH_TRIGGER_HIT", true);
			this.pSample_IPM_4TH_TRIGGER_SIREN = GetPhantomSample("SND_IPM_4TH_TRIGGER_SIREN", true);
			this.pSample_LASER10 = GetPhantomSample("SND_LASER10", true);
			this.pSample_LASER7 = GetPhantomSample("SND_LASER7", true);
			this.pSample_LASER8 = GetPhantomSample("SND_LASER8", true);
			this.pSample_LASER9 = GetPhantomSample("SND_LASER9", true);
			this.pSample_reeldrop1_new = GetPhantomSample("SND_reeldrop1_new", true);
			this.pSample_reeldrop10_new = GetPhantomSample("SND_reeldrop10_new", true);
			this.pSample_reeldrop11_new = GetPhantomSample("SND_reeldrop11_new", true);
			this.pSample_reeldrop12_new = GetPhantomSample("SND_reeldrop12_new", true);
			this.pSample_reeldrop13_new = GetPhantomSample("SND_reeldrop13_new", true);
			this.pSample_reeldrop14_new = GetPhantomSample("SND_reeldrop14_new", true);
			this.pSample_reeldrop2_new = GetPhantomSample("SND_reeldrop2_new", true);
			this.pSample_reeldrop3_new = GetPhantomSample("SND_reeldrop3_new", true);
			this.pSample_reeldrop4_new = GetPhantomSample("SND_reeldrop4_new", true);
			this.pSample_reeldrop5_new = GetPhantomSample("SND_reeldrop5_new", true);
			this.pSample_reeldrop6_new = GetPhantomSample("SND_reeldrop6_new", true);
			this.pSample_reeldrop7_new = GetPhantomSample("SND_reeldrop7_new", true);
			this.pSample_reeldrop8_new = GetPhantomSample("SND_reeldrop8_new", true);
			this.pSample_reeldrop9_new = GetPhantomSample("SND_reeldrop9_new", true);

			//Sample arrays for ease of use

			//Reel drops
			this.pSample_ReelDrops[0] = pSample_reeldrop1_new;
			// The array is filled after all GetPhantomSample calls above, so it picks up the
			// loaded samples. Filling it earlier would capture the objects made by the field
			// initializers. Index equals file number minus one; for example, reeldrop10_new goes
			// to index 9.
			this.pSample_ReelDrops[1] = pSample_reeldrop2_new;
			this.pSample_ReelDrops[2] = pSample_reeldrop3_new;
			this.pSample_ReelDrops[3] = pSample_reeldrop4_new;
			this.pSample_ReelDrops[4] = pSample_reeldrop5_new;
			this.pSample_ReelDrops[5] = pSample_reeldrop6_new;
			this.pSample_ReelDrops[6] = pSample_reeldrop7_new;
			this.pSample_ReelDrops[7] = pSample_reeldrop8_new;
			this.pSample_ReelDrops[8] = pSample_reeldrop9_new;
			this.pSample_ReelDrops[9] = pSample_reeldrop10_new;
			this.pSample_ReelDrops[10] = pSample_reeldrop11_new;
			this.pSample_ReelDrops[11] = pSample_reeldrop12_new;
			this.pSample_ReelDrops[12] = pSample_reeldrop13_new;
			this.pSample_ReelDrops[13] = pSample_reeldrop14_new;

			//Cows
			this.pSample_Cows[0] = pSample_IFPM2_COW_1;
			// Index equals cow number minus one, so COW_1 goes to 0 and COW_20 goes to 19. This
			// gives numeric order even though the clips were loaded in text order.
			this.pSample_Cows[1] = pSample_IFPM2_COW_2;
			this.pSample_Cows[2] = pSample_IFPM2_COW_3;
			this.pSample_Cows[3] = pSample_IFPM2_COW_4;
			this.pSample_Cows[4] = pSample_IFPM2_COW_5;
			this.pSample_Cows[5] = pSample_IFPM2_COW_6;
			this.pSample_Cows[6] = pSample_IFPM2_COW_7;
			this.pSample_Cows[7] = pSample_IFPM2_COW_8;
			this.pSample_Cows[8] = pSample_IFPM2_COW_9;
			this.pSample_Cows[9] = pSample_IFPM2_COW_10;
			this.pSample_Cows[10] = pSample_IFPM2_COW_11;
			this.pSample_Cows[11] = pSample_IFPM2_COW_12;
			this.pSample_Cows[12] = pSample_IFPM2_COW_13;
			this.pSample_Cows[13] = pSample_IFPM2_COW_14;
			this.pSample_Cows[14] = pSample_IFPM2_COW_15;
			this.pSample_Cows[15] = pSample_IFPM2_COW_16;
			this.pSample_Cows[16] = pSample_IFPM2_COW_17;
			this.pSample_Cows[17] = pSample_IFPM2_COW_18;
			this.pSample_Cows[18] = pSample_IFPM2_COW_19;
			this.pSample_Cows[19] = pSample_IFPM2_COW_20;

			//UFO flashes
			this.pSample_GreenFlash[0] = pSample_GREEN_FLASH_1;
			// The four green flashes go to indices 0 to 3, in the order of their numbers.
			this.pSample_GreenFlash[1] = pSample_GREEN_FLASH_2;
			this.pSample_GreenFlash[2] = pSample_GREEN_FLASH_3;
			this.pSample_GreenFlash[3] = pSample_GREEN_FLASH_4;

			// Uses the name registered with WrappedAssetData in InitAssetConfigs.
			this.pParticle_RainingCows=GetNewParticleSystem("PlanetMoolahParticles");
									
			//Font fetching	
			this.pFont_FSPlayed					= GetPhantomFont("Fonts1", "FSPlayedFont_");
			// Every font comes from the Fonts1 JSON file registered earlier. The second argument
			// is a name prefix ending in an underscore.
			this.pFont_FreeSpinsFont					= GetPhantomFont("Fonts1", "FreeSpinsFont_");
			this.pFont_MessageBarFont				= GetPhantomFont("Fonts1", "MessageBarFont_");
			this.pFont_ProgressionMeterFont				= GetPhantomFont("Fonts1", "ProgressionMeterFont_");
			this.pFont_TallyFont						= GetPhantomFont("Fonts1", "TallyFont_");
			this.pFont_TallyWinLargeFont				= GetPhantomFont("Fonts1", "TallyWinLargeFont_");
			this.pFont_WinMeterFont						= GetPhantomFont("Fonts1", "WinMeterFont_");
			// The big-win meter font uses the prefix "BigWin_", which does not follow the
			// field-name pattern the other prefixes follow.
			this.pFont_BigWinMeterFont					= GetPhantomFont("Fonts1", "BigWin_");
											
			// Reads the InvadersMathData text asset registered in InitAssetConfigs and passes
			// false for both flags.
			this.mathLoader_Invaders=this.GetMathLoader("InvadersMathData",false,false);
			// Reads the screen-coordinate text asset that InitAssetConfigs registered under this
			// name.
			this.coordLoader_Invaders=this.GetCoordLoader("InvadersFromPlanetMoolahScreenCoords");
		}
		#endregion	
	}
}
