/*
 * Declares which files the PrideAndPrey bundle must load, then turns the loaded data into the
 * textures, tile maps, animations, sounds and math loader that the rest of the game reads from
 * public fields. InitAssetConfigs registers each file under a key, and InitializeAssets later
 * fetches assets by those same keys. A sound or text file therefore has to be added in both places
 * with matching names. Tile maps are built before the AnimatingTileMap objects that wrap them. The
 * symbol tile arrays are ordered so that a symbol constant from PrideAndPreySlotEnums works as an
 * index into them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
	public class PrideAndPreyAssetMap : AssetMap
	{
		public PhantomTexture pTexture_ReelPlate;
		public PhantomTexture pTexture_FSReelPlate;
		/// <summary>
		/// Fixed at seven slots. InitializeAssets fills indices 0 to 6 from the atlas entries Page1
		/// to Page7, so changing the page count means changing both this size and that loop bound.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[7];
		
		public PhantomTileMap  pTileMap_MainStaticSymbols;
		public PhantomTileMap  pTileMap_MainStaticLargeSymbols;
		public PhantomTileMap  pTileMap_BonusSymbolAnim;
		public PhantomTileMap  pTileMap_WildSymbolAnim;
		
		/// <summary>
		/// Indexed by symbol constant: InitializeAssets fills all 12 entries, one per symbol from
		/// SYMBOL_WILD (0) to SYMBOL_BONUS (11).
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;
		public AnimatingTileMap[] pAnims_Large;
		public AnimatingTileMap  pAnim_BonusLanding;
		public AnimatingTileMap  pAnim_WildLanding;
		
		public PhantomSample pSample_AntipationZap;
		public PhantomSample pSample_JackpotAnticipation;
		public PhantomSample pSample_JackpotHit;
		public PhantomSample pSample_JackpotSetup;
		public PhantomSample pSample_LastReelAnticipation;
		public PhantomSample pSample_TFTenthReelCredits;
		public PhantomSample pSample_TFTenthReelProgressive;
		public PhantomSample pSample_ThreeByThreeSparkle;
		public PhantomSample pSample_MusicLoop;
		public PhantomSample pSample_FSMusicLoop;
		public PhantomSample pSample_FSMusicEnd;
		public PhantomSample pSample_Intro;

		/// <summary>
		/// Built from the text asset registered under the key PrideAndPrey96 in InitAssetConfigs.
		/// </summary>
		public MathLoader mathLoader_PnP;
		
		public PrideAndPreyAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// The base configs are set up first, and this method then appends a single config for
			// the game's own bundle.
			base.InitAssetConfigs();
			AssetConfig config = new AssetConfig("PrideAndPrey.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "AlphaAssets", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlphaAssets", 8);

			// Loaded as text under this key; InitializeAssets reads it back through GetMathLoader
			// using the same string.
			config.AddFileToLoad(new AssetData("PrideAndPrey96", AssetType.Text));

			// Each audio entry pairs a key with an asset name. GetPhantomSample in
			// InitializeAssets looks sounds up by the SND_ key, so both lists must stay in step.
			config.AddFileToLoad(  new AssetData( "SND_AntipationZap", "AntipationZap", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_PrideAndPreyBonusBaseLoop", "PrideAndPreyBonusBaseLoop", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_JackpotAnticipation", "JackpotAnticipation", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_JackpotHit", "JackpotHit", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_JackpotSetup", "JackpotSetup", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_LastReelAnticipation", "LastReelAnticipation", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_TFTenthReelCredits", "TFTenthReelCredits", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_TFTenthReelProgressive", "TFTenthReelProgressive", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_ThreeByThreeSparkle", "ThreeByThreeSparkle", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_PrideAndPreyBonusMusicLoop", "PrideAndPreyBonusMusicLoop", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_PrideAndPreyBonusMusicEnd", "PrideAndPreyBonusMusicEnd", AssetType.Audio )   );
			config.AddFileToLoad(  new AssetData( "SND_PrideAndPreyIntro", "PrideAndPreyIntro", AssetType.Audio )   );

			assetConfigs.Add(config);
		}
		
		protected override void InitializeAssets()
		{
			for(int i = 0; i < 7; i++)
			{
				// Adding 1 makes the names one-based: index 0 gets Page1 and index 6 gets Page7.
				pTextures_HelpPage[i] = GetPhantomTextureFromJSON("Page" + (i+1).ToString());
			}
			
			pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("ReelPlate");
			
			// The animations built later use end frames 22, 14 and 10, each one below the counts
			// 23, 15 and 11 passed here.
			pTileMap_BonusSymbolAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Bonus_", 23));
			// Kept local, so the landing tile maps are only reachable through pAnim_BonusLanding
			// and pAnim_WildLanding built below.
			PhantomTileMap pTileMap_lBonusAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusHit_", 15));
			
			pTileMap_WildSymbolAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Wild_", 23));
			PhantomTileMap pTileMap_lWildAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildHit_", 11));
			
			// Position in this array matches the SYMBOL_ constants: index 0 is the wild and index
			// 11 the bonus symbol, which the pAnims_Main entries pass as their tile index.
			string[] pTileMapMainStaticSymbols = 
			{
				"WildSymbol", "LionSymbol", "LionessSymbol", 
				"LionCubSymbol", "ImpalaSymbol", "KuduSymbol", 
				"ZebraSymbol", "AceSymbol", "KingSymbol", 
				"QueenSymbol", "JackSymbol", "BonusSymbol"
			};

			// Has 15 entries, so indices 12 to 14, the values of SYMBOL_TIER1 to SYMBOL_TIER3,
			// also have a large tile.
			string[] pTileMapMainStaticLargeSymbols = 
			{
				"LargeSuitsSymbol", "LargeLionSymbol", "LargeLionessSymbol",
				"LargeLionCubSymbol", "LargeImpalaSymbol", "LargeKuduSymbol",
				"LargeZebraSymbol", "LargeAceSymbol", "LargeKingSymbol",
				"LargeQueenSymbol", "LargeJackSymbol", "LargeSuitsSymbol",
				"LargeCatsSymbol", "LargeAnimalsSymbol", "LargeSuitsSymbol"
			};
			
			pTileMap_MainStaticSymbols = GetPhantomTileMap(pTileMapMainStaticSymbols);
			pTileMap_MainStaticLargeSymbols = GetPhantomTileMap(pTileMapMainStaticLargeSymbols);


			// Only the wild and bonus entries get an animation tile map with frames 0 to 22. The
			// other ten pass null with frames 0 and 0, so they keep their static tile.
			pAnims_Main = new AnimatingTileMap[12];
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildSymbolAnim, PrideAndPreySlotEnums.SYMBOL_WILD, 0, 22, 16f, false, 0f, 0, 0);
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_LION, 0, 0, 16f);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_LIONESS, 0, 0, 16f);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_LIONCUB, 0, 0, 16f);
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_IMPALA, 0, 0, 16f);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_KUDU, 0, 0, 16f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_ZEBRA, 0, 0, 16f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_ACE, 0, 0, 16f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_KING, 0, 0, 16f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_QUEEN, 0, 0, 16f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, PrideAndPreySlotEnums.SYMBOL_JACK, 0, 0, 16f);
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BonusSymbolAnim, PrideAndPreySlotEnums.SYMBOL_BONUS, 0, 22, 16f);
			
			// All 12 large entries draw from the large static tile map and have no animation tile
			// map.
			pAnims_Large = new AnimatingTileMap[12];
			pAnims_Large[0] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_WILD, 0, 0, 16f);
			pAnims_Large[1] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_LION, 0, 0, 16f);
			pAnims_Large[2] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_LIONESS, 0, 0, 16f);
			pAnims_Large[3] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_LIONCUB, 0, 0, 16f);
			pAnims_Large[4] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_IMPALA, 0, 0, 16f);
			pAnims_Large[5] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_KUDU, 0, 0, 16f);
			pAnims_Large[6] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_ZEBRA, 0, 0, 16f);
			pAnims_Large[7] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_ACE, 0, 0, 16f);
			pAnims_Large[8] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_KING, 0, 0, 16f);
			pAnims_Large[9] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_QUEEN, 0, 0, 16f);
			pAnims_Large[10] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_JACK, 0, 0, 16f);
			pAnims_Large[11] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, PrideAndPreySlotEnums.SYMBOL_WILD, 0, 0, 16f);
			
			// The landing animations are built from their tile map alone, with no static map or
			// symbol index, and play frames 0 to 14 and 0 to 10.
			pAnim_BonusLanding = new AnimatingTileMap(pTileMap_lBonusAnim, 0, 14, 16f, false);
			
			pAnim_WildLanding = new AnimatingTileMap(pTileMap_lWildAnim, 0, 10, 16f, false);
			
			// Each key here must match an SND_ entry registered in InitAssetConfigs.
			pSample_AntipationZap = GetPhantomSample("SND_AntipationZap", true);
			pSample_JackpotAnticipation = GetPhantomSample("SND_JackpotAnticipation", true);
			pSample_JackpotHit = GetPhantomSample("SND_JackpotHit", true);
			pSample_JackpotSetup = GetPhantomSample("SND_JackpotSetup", true);
			pSample_LastReelAnticipation = GetPhantomSample("SND_LastReelAnticipation", true);
			pSample_TFTenthReelCredits = GetPhantomSample("SND_TFTenthReelCredits", true);
			pSample_TFTenthReelProgressive = GetPhantomSample("SND_TFTenthReelProgressive", true);
			pSample_ThreeByThreeSparkle = GetPhantomSample("SND_ThreeByThreeSparkle", true);
			// The base-game loop field reads the SND_PrideAndPreyBonusBaseLoop entry, while the
			// free-spin fields read the BonusMusic entries.
			pSample_MusicLoop = GetPhantomSample("SND_PrideAndPreyBonusBaseLoop", true);
			pSample_FSMusicLoop = GetPhantomSample("SND_PrideAndPreyBonusMusicLoop", true);
			pSample_FSMusicEnd = GetPhantomSample("SND_PrideAndPreyBonusMusicEnd", true);
			pSample_Intro = GetPhantomSample("SND_PrideAndPreyIntro", true);

			mathLoader_PnP = GetMathLoader("PrideAndPrey96", false, false);
		}
	}
}
