/*
 * Lists the files the game's asset bundle must load, then fills the public fields with textures,
 * tile maps, symbol animations, sounds and a math loader fetched by key. InitAssetConfigs builds
 * one AssetConfig for the bundle. InitializeAssets later asks for the same keys, so a key added or
 * renamed in one method must also change in the other. The order of names in the symbol key arrays
 * sets the tile indices that the animation entries use.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.LadyOfEgypt
{
	public class LadyOfEgyptAssetMap: AssetMap
	{
		/// <summary>
		/// Sized 7 to match the loop bound in InitializeAssets, which fills Page01 through Page07;
		/// change both together.
		/// </summary>
		public PhantomTexture []pTextures_HelpPage = new PhantomTexture[7];
		public PhantomTexture	pTexture_ReelPlate;
		public PhantomTexture   pTexture_FSReelPlate;

		public PhantomTileMap	pTileMap_MainStaticSymbols;
		public PhantomTileMap	pTileMap_MainStaticLargeSymbols;
		public PhantomTileMap	pTileMap_BonusLargeSymbolAnim;
		public PhantomTileMap	pTileMap_BonusSymbolAnim;
		public PhantomTileMap	pTileMap_BonusSymbolHit;
		public PhantomTileMap   pTileMap_WildLargeSymbolAnim;
		public PhantomTileMap   pTileMap_WildSymbolAnim;

		public AnimatingTileMap[]	pAnims_Main;
		public AnimatingTileMap[]	pAnims_Large;
		public AnimatingTileMap		pAnim_BonusLanding;

		public PhantomSample		pSample_AntipationZap;
		public PhantomSample		pSample_GG_SpinsLoop;
		public PhantomSample		pSample_JackpotAnticipation;
		public PhantomSample		pSample_JackpotHit;
		public PhantomSample		pSample_JackpotSetup;
		public PhantomSample		pSample_LastReelAnticipation;
		public PhantomSample		pSample_TFTenthReelCredits;
		public PhantomSample		pSample_TFTenthReelProgressive;
		public PhantomSample		pSample_ThreeByThreeSparkle;
		public PhantomSample		pSample_Zanzibar_FSMusicLoop;
		public PhantomSample		pSample_ZanzibarEnd;

		/// <summary>
		/// Built from the text asset registered under the key LadyOfEgypt96.
		/// </summary>
		public MathLoader			mathLoader_LoE;

		public LadyOfEgyptAssetMap(Atlas atlas) : base(atlas) {}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig allLocal = new AssetConfig("LadyOfEgypt.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(allLocal, "NonAlpha", 21);

			// Registers the math text asset that GetMathLoader reads at the end of
			// InitializeAssets.
			allLocal.AddFileToLoad(new AssetData("LadyOfEgypt96", AssetType.Text));

			// The first argument of each audio entry is the key that GetPhantomSample looks up
			// later, so these keys must match the SND_ strings in InitializeAssets.
			allLocal.AddFileToLoad(new AssetData("SND_AntipationZap", "AntipationZap", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_GG_SpinsLoop", "GG_SpinsLoop", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_JackpotAnticipation", "JackpotAnticipation", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_JackpotHit", "JackpotHit", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_JackpotSetup", "JackpotSetup", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_LastReelAnticipation", "LastReelAnticipation", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_TFTenthReelCredits", "TFTenthReelCredits", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_TFTenthReelProgressive", "TFTenthReelProgressive", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_ThreeByThreeSparkle", "ThreeByThreeSparkle", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_Zanzibar_FSMusicLoop", "Zanzibar_FSMusicLoop", AssetType.Audio));
			allLocal.AddFileToLoad(new AssetData("SND_ZanzibarEnd", "ZanzibarEnd", AssetType.Audio));

			assetConfigs.Add(allLocal);
		}

		protected override void InitializeAssets()
		{
			// "Page0" + (i + 1) gives Page01 for i = 0 and Page07 for i = 6; a tenth page would
			// come out as Page010, not Page10.
			for(int i = 0; i < 7; i++)
			{
				pTextures_HelpPage[i] =  GetPhantomTextureFromJSON("Page0"+(i + 1));
			}

			pTexture_ReelPlate = GetPhantomTextureFromJSON("BSReelPlate");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");

			// Each frame set is built from a name prefix and a frame count handed to the helper:
			// 26, 26, 8, 34 and 28 frames here.
			pTileMap_BonusLargeSymbolAnim	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusLargeSymbolAnim_",	26));
			pTileMap_BonusSymbolAnim		= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbolAnim_",		26));
			pTileMap_BonusSymbolHit			= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbolHitAnim_",		8));
			pTileMap_WildLargeSymbolAnim	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildLargeSymbolAnim_",	34));
			pTileMap_WildSymbolAnim			= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbolAnim_",		28));

			// The position of each key is its tile index, and it lines up with the symbol ids:
			// WildSymbolAnim_01 is SYMBOL_WILD (0) and BonusSymbolAnim_01 is SYMBOL_BONUS (11), 12
			// keys for SYMBOL_COUNT.
			string[] mainSymbolsKeys = { "WildSymbolAnim_01", "WomanSymbol", "CatSymbol", "SphinxSymbol", "SnakeSymbol", "CrossSymbol", "AaronsRodSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "BonusSymbolAnim_01"};
			// Indices 0 to 11 follow the same symbol order as the small set, and the three
			// combination images at 12, 13 and 14 match the SYMBOL_TIER1 to SYMBOL_TIER3 values.
			string[] mainLargeSymbolsKeys = { "WildLargeSymbolAnim_01", "LadyLargeSymbol", "CatLargeSymbol", "SphinxLargSymbol", "SnakeLargeSymbol", "CrossLargeSymbol", "AaronsRodLargeSymbol", "AceLargeSymbol", "KingLargeSymbol", "QueenLargeSymbol", "JackLargeSymbol", "BonusLargeSymbolAnim_01", "LadyWithCatLargeSymbol", "CrossSnakeRodLargeSymbol", "RoyalCombinationLargeSymbol"};

			pTileMap_MainStaticSymbols = GetPhantomTileMap(mainSymbolsKeys);
			pTileMap_MainStaticLargeSymbols = GetPhantomTileMap(mainLargeSymbolsKeys);


			// Wild Symbol
			pAnims_Main = new AnimatingTileMap[12];
			// Entry i is for symbol id i. Wild takes its tile from the wild animation map, and ids
			// 1 to 10 take tile i of the static symbol map.
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_WildSymbolAnim, null,  0,  0,  0, 16.0f);
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  1, 0,  0, 16.0f);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  2, 0,  0, 16.0f);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  3, 0,  0, 16.0f);
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  4, 0,  0, 16.0f);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  5, 0,  0, 16.0f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  6, 0,  0, 16.0f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  7, 0,  0, 16.0f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  8, 0,  0, 16.0f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null,  9, 0,  0, 16.0f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0,  0, 16.0f);
			// The bonus entry uses its own animation map, and the range 0 to 25 covers all 26
			// BonusSymbolAnim_ frames built above.
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_BonusSymbolAnim, pTileMap_BonusSymbolAnim,  0, 0, 25, 16.0f);

			// Wild Symbol
			pAnims_Large = new AnimatingTileMap[12];
			// Entries 0 to 10 map symbol id i to tile i of the large static map, so they follow
			// the order of mainLargeSymbolsKeys.
			pAnims_Large[0] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  0, 0,  0, 16.0f);
			pAnims_Large[1] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  1, 0,  0, 16.0f);
			pAnims_Large[2] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  2, 0,  0, 16.0f);
			pAnims_Large[3] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  3, 0,  0, 16.0f);
			pAnims_Large[4] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  4, 0,  0, 16.0f);
			pAnims_Large[5] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  5, 0,  0, 16.0f);
			pAnims_Large[6] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  6, 0,  0, 16.0f);
			pAnims_Large[7] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  7, 0,  0, 16.0f);
			pAnims_Large[8] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  8, 0,  0, 16.0f);
			pAnims_Large[9] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  9, 0,  0, 16.0f);
			pAnims_Large[10] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null, 10, 0,  0, 16.0f);
			pAnims_Large[11] = new AnimatingTileMap(pTileMap_MainStaticLargeSymbols, null,  0, 0,  0, 16.0f);

			// Frames 0 to 7 span the 8 BonusSymbolHitAnim_ frames built above.
			pAnim_BonusLanding = new AnimatingTileMap(pTileMap_BonusSymbolHit, 0, 7, 16.0f, false);

			// Each key here must match an audio key registered in InitAssetConfigs.
			pSample_AntipationZap = GetPhantomSample("SND_AntipationZap", true);
			pSample_GG_SpinsLoop = GetPhantomSample("SND_GG_SpinsLoop", true);
			pSample_JackpotAnticipation = GetPhantomSample("SND_JackpotAnticipation", true);
			pSample_JackpotHit = GetPhantomSample("SND_JackpotHit", true);
			pSample_JackpotSetup = GetPhantomSample("SND_JackpotSetup", true);
			pSample_LastReelAnticipation = GetPhantomSample("SND_LastReelAnticipation", true);
			pSample_TFTenthReelCredits = GetPhantomSample("SND_TFTenthReelCredits", true);
			pSample_TFTenthReelProgressive = GetPhantomSample("SND_TFTenthReelProgressive", true);
			pSample_ThreeByThreeSparkle = GetPhantomSample("SND_ThreeByThreeSparkle", true);
			pSample_Zanzibar_FSMusicLoop = GetPhantomSample("SND_Zanzibar_FSMusicLoop", true);
			pSample_ZanzibarEnd = GetPhantomSample("SND_ZanzibarEnd", true);

			// Uses the same key as the text asset added to the bundle config.
			mathLoader_LoE = GetMathLoader("LadyOfEgypt96", false, false);
		}
	}
}
