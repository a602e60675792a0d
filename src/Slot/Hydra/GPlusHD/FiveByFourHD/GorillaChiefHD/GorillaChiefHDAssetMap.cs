/*
 * Declares the Gorilla Chief asset map and fills it in two steps. InitAssetConfigs registers the
 * files to load from the GorillaChiefHD.unity3d bundle. InitializeAssets then copies the loaded
 * textures, tile maps, AE compositions, audio samples and the coordinate and math loaders into
 * public fields, which other game code reads. Until InitializeAssets runs, the single sample
 * fields hold newly constructed PhantomSample objects, and every other field is null or an array
 * of nulls. The audio, AE composition and text keys used in InitializeAssets are the same strings
 * registered in InitAssetConfigs, so renaming one of these assets means changing both places.
 */
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	/// <summary>
	/// The atlas goes straight to the AssetMap base constructor; every asset field below is set
	/// later by InitializeAssets.
	/// </summary>
	public class GorillaChiefHDAssetMap : AssetMap
	{

		/// <summary>
		/// Set near the end of InitializeAssets from the GorillaChiefCoords text asset.
		/// </summary>
		public CoordLoader pSlotCoords;
		/// <summary>
		/// Set near the end of InitializeAssets from the GorillaChief96MathData text asset.
		/// </summary>
		public MathLoader pMaths;

		// Phantom Textures
		public PhantomTexture pTexture_ReelPlateA;
		public PhantomTexture pTexture_FSReelPlateA;
		public PhantomTexture pTexture_Transition;
		/// <summary>
		/// Indexed by the COORDS_ constants in GorillaChiefHDHelpScreenEnums, and the size 32
		/// equals COORDS_COUNT. InitializeAssets fills only indexes 2 through 31, so entries 0
		/// (COORDS_ReelPlate) and 1 (COORDS_HelpPage) stay null.
		/// </summary>
		public PhantomTexture [] pTextures_HelpPieces = new PhantomTexture[32];

		// Phantom Tile Maps
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FSStaticSymbols;

		// Animating Tile Maps
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;

		// Animating AE Compositions
		public AnimatingAEComposition pAEC_RevealAnim;
		public AnimatingAEComposition pAEC_GorillaChiefSymbolAnim;
		public AnimatingAEComposition pAEC_BonusSymbolAnim;
	
		// Phantom Samples
		public PhantomSample[] pSample_BonusTrigs = new PhantomSample[5];
		/// <summary>
		/// Each sample field starts as an empty PhantomSample and is replaced in InitializeAssets
		/// by the result of GetPhantomSample.
		/// </summary>
		public PhantomSample pSample_BONUS_TRIGGER_1 = new PhantomSample();
		public PhantomSample pSample_BONUS_TRIGGER_2 = new PhantomSample();
		public PhantomSample pSample_BONUS_TRIGGER_3 = new PhantomSample();
		public PhantomSample pSample_BONUS_TRIGGER_4 = new PhantomSample();
		public PhantomSample pSample_BONUS_TRIGGER_5 = new PhantomSample();
		public PhantomSample pSample_BONUS_TUNE_W_AMBIENCE = new PhantomSample();
		public PhantomSample pSample_CYMROLL = new PhantomSample();
		public PhantomSample pSample_GC_Intro = new PhantomSample();
		public PhantomSample pSample_GC_Transition = new PhantomSample();
		public PhantomSample pSample_GONG = new PhantomSample();
		public PhantomSample pSample_HIT_GROWL = new PhantomSample();
		public PhantomSample pSample_Leaves = new PhantomSample();
		public PhantomSample pSample_MYSTERY_SYMBOL = new PhantomSample();
		public PhantomSample pSample_PUSH_TO_START_AMBIENCE = new PhantomSample();
		public PhantomSample pSample_TRANSITION_HIT = new PhantomSample();
		public PhantomSample pSample_WILD = new PhantomSample();

		public GorillaChiefHDAssetMap( Atlas atlas ) : base( atlas )
		{
		}
		
		/// <summary>
		/// Builds one AssetConfig for the bundle and appends it to assetConfigs. The first argument
		/// of each AssetData is the key that InitializeAssets later passes to GetPhantomSample,
		/// GetCoordLoader or GetMathLoader.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			//===== GorillaChiefHDAssetMap =====
			AssetConfig     assetConfig;

			assetConfig = new AssetConfig("GorillaChiefHD.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlphaAssets", 3);
			// Audio Composition Group
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TUNE_W_AMBIENCE", "BONUS_TUNE_W_AMBIENCE", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CYMROLL", "CYMROLL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GC_Intro", "GC_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GC_Transition", "GC_Transition", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GONG", "GONG", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_HIT_GROWL", "HIT_GROWL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Leaves", "Leaves", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MYSTERY_SYMBOL", "MYSTERY_SYMBOL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_PUSH_TO_START_AMBIENCE", "PUSH_TO_START_AMBIENCE", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TRANSITION_HIT", "TRANSITION_HIT", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WILD", "WILD", AssetType.Audio));
		
			// AE Compostition Group
			assetConfig.AddFileToLoad(new WrappedAssetData("RevealAnimationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GorillaChiefAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("BonusSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
		
			// Text Group
			assetConfig.AddFileToLoad(new AssetData("GorillaChiefCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("GorillaChief96MathData", AssetType.Text));
			// Without this Add, none of the files queued above become part of assetConfigs.
			assetConfigs.Add(assetConfig);
		}
		
		/// <summary>
		/// Fetches assets in an order that matters. The static tile maps must exist before the
		/// animating tile maps that wrap them are built. The five trigger samples must be fetched
		/// before they are copied into pSample_BonusTrigs.
		/// </summary>
		protected override void InitializeAssets()
		{
			//===== GorillaChiefHDAssetMap =====
		
			// Phantom Textures
			pTexture_ReelPlateA = GetPhantomTextureFromJSON("ReelPlate");
			pTexture_FSReelPlateA = GetPhantomTextureFromJSON("ReelPlateFS");
			pTexture_Transition = GetPhantomTextureFromJSON("ReelPlateFS");		
			// Help Screen
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Background ] = GetPhantomTextureFromJSON("Background");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_ContinuedOnNextPage ] = GetPhantomTextureFromJSON("ContinuedOnNextPage");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_HighestWinnerPaidText ] = GetPhantomTextureFromJSON("HighestWinnerPaidText");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_LinePays ] = GetPhantomTextureFromJSON("LinePays");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_WinLinesText ] = GetPhantomTextureFromJSON("WinLinesText");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_WinLinesParagraph1 ] = GetPhantomTextureFromJSON("WinLinesParagraph1");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_WinLinesParagraph2 ] = GetPhantomTextureFromJSON("WinLinesParagraph2");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_WinLines ] = GetPhantomTextureFromJSON("WinLines");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_PoweredBy ] = GetPhantomTextureFromJSON("PoweredBy");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_GorillaChiefBonus ] = GetPhantomTextureFromJSON("GorillaChiefBonus");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4Line1 ] = GetPhantomTextureFromJSON("Pg4Line1");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4Line2 ] = GetPhantomTextureFromJSON("Pg4Line2");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4Line3 ] = GetPhantomTextureFromJSON("Pg4Line3");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4Line4 ] = GetPhantomTextureFromJSON("Pg4Line4");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4Line5 ] = GetPhantomTextureFromJSON("Pg4Line5");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4Line6 ] = GetPhantomTextureFromJSON("Pg4Line6");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg4WinningCombText ] = GetPhantomTextureFromJSON("Pg4WinningCombText");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg3HighestWinnerPaidText ] = GetPhantomTextureFromJSON("Pg3HighestWinnerPaidText");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Continued ] = GetPhantomTextureFromJSON("Continued");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg3WildText ] = GetPhantomTextureFromJSON("Pg3WildText");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg3Zebra ] = GetPhantomTextureFromJSON("Pg3Zebra");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg3Iguana ] = GetPhantomTextureFromJSON("Pg3Iguana");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg3Butterfly ] = GetPhantomTextureFromJSON("Pg3Butterfly");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg2WildText ] = GetPhantomTextureFromJSON("Pg2WildText");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg2Wild ] = GetPhantomTextureFromJSON("Pg2Wild");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg2Gorilla ] = GetPhantomTextureFromJSON("Pg2Gorilla");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg2Chimp ] = GetPhantomTextureFromJSON("Pg2Chimp");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg2Cheetah ] = GetPhantomTextureFromJSON("Pg2Cheetah");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg1Wild ] = GetPhantomTextureFromJSON("Pg1Wild");
			pTextures_HelpPieces[ GorillaChiefHDHelpScreenEnums.COORDS_Pg1Reveal ] = GetPhantomTextureFromJSON("Pg1Reveal");
		
			// AE Compositions
			pAEC_RevealAnim = GetAeComposition("RevealAnimationAECompData");
			pAEC_GorillaChiefSymbolAnim = GetAeComposition("GorillaChiefAECompData");
			pAEC_BonusSymbolAnim = GetAeComposition("BonusSymbolAECompData");
		
			// Phantom Tile Maps
			string[]    mainSymbolMaterials = 
			{
				"SymbolWild",
				"SymbolA",
				"SymbolB",
				"SymbolC",
				"SymbolD",
				"SymbolE",
				"SymbolF",
				"SymbolG",
				"SymbolH",
				"SymbolI",
				"SymbolJ",
				"SymbolReveal",
				"SymbolBonus"
			};
			// Both lists follow the SYMBOL_ ID order of GorillaChiefHDSlotEnums. Positions 0, 11
			// and 12 use the same wild, reveal and bonus materials in both lists, while positions
			// 1 to 10 use the FS variants here.
			string[]    freeSymbolMaterials = 
			{
				"SymbolWild",
				"SymbolFSA",
				"SymbolFSB",
				"SymbolFSC",
				"SymbolFSD",
				"SymbolFSE",
				"SymbolFSF",
				"SymbolFSG",
				"SymbolFSH",
				"SymbolFSI",
				"SymbolFSJ",
				"SymbolReveal",
				"SymbolBonus"

			};

			// Builds one static tile map per material list. Each list has 13 names, matching the
			// 13 entries of each animating tile map array below.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(mainSymbolMaterials);
			pTileMap_FSStaticSymbols =  GetPhantomTileMap(freeSymbolMaterials);

			// Animating Tile Maps
			pAnimTilemap_Main = new AnimatingTileMap[13];
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols);
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3);
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8);
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11);
			pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 12);
		
			// Same layout as pAnimTilemap_Main, but built over the free-spin tile map.
			pAnimTilemap_Free = new AnimatingTileMap[13];
			pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FSStaticSymbols);
			pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 1);
			pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 2);
			pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 3);
			pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 4);
			pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 5);
			pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 6);
			pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 7);
			pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 8);
			pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 9);
			pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 10);
			pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 11);
			pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 12);

			// Phantom Samples
			pSample_BONUS_TRIGGER_1 = GetPhantomSample("SND_BONUS_TRIGGER_1");
			pSample_BONUS_TRIGGER_2 = GetPhantomSample("SND_BONUS_TRIGGER_2");
			pSample_BONUS_TRIGGER_3 = GetPhantomSample("SND_BONUS_TRIGGER_3");
			pSample_BONUS_TRIGGER_4 = GetPhantomSample("SND_BONUS_TRIGGER_4");
			pSample_BONUS_TRIGGER_5 = GetPhantomSample("SND_BONUS_TRIGGER_5");
			pSample_BONUS_TUNE_W_AMBIENCE = GetPhantomSample("SND_BONUS_TUNE_W_AMBIENCE");
			pSample_CYMROLL = GetPhantomSample("SND_CYMROLL");
			pSample_GC_Intro = GetPhantomSample("SND_GC_Intro");
			pSample_GC_Transition = GetPhantomSample("SND_GC_Transition");
			pSample_GONG = GetPhantomSample("SND_GONG");
			pSample_HIT_GROWL = GetPhantomSample("SND_HIT_GROWL");
			pSample_Leaves = GetPhantomSample("SND_Leaves");
			pSample_MYSTERY_SYMBOL = GetPhantomSample("SND_MYSTERY_SYMBOL");
			pSample_PUSH_TO_START_AMBIENCE = GetPhantomSample("SND_PUSH_TO_START_AMBIENCE");
			pSample_TRANSITION_HIT = GetPhantomSample("SND_TRANSITION_HIT");
			pSample_WILD = GetPhantomSample("SND_WILD");

			// Must follow the GetPhantomSample calls above; otherwise the array would hold the
			// empty PhantomSample objects created at field initialisation.
			pSample_BonusTrigs[0] = pSample_BONUS_TRIGGER_1;
			pSample_BonusTrigs[1] = pSample_BONUS_TRIGGER_2;
			pSample_BonusTrigs[2] = pSample_BONUS_TRIGGER_3;
			pSample_BonusTrigs[3] = pSample_BONUS_TRIGGER_4;
			pSample_BonusTrigs[4] = pSample_BONUS_TRIGGER_5;
			
			// Initialize Loaders
			pSlotCoords = GetCoordLoader("GorillaChiefCoords");
			pMaths = GetMathLoader("GorillaChief96MathData");
		
		}
	}
}
