/*
 * Registers and builds the ColossalTemplate game's assets. InitAssetConfigs lists what the
 * ColossalTemplate.unity3d bundle must load: a symbol JSON, three background JSONs and the math
 * data as text. InitializeAssets then builds four static symbol tile maps (main and free game,
 * each in normal and colossal form) from 17-name lists ordered like ColossalTemplateSlotEnums. It
 * wraps each tile in an AnimatingTileMap, fetches the reel plate and payglass textures by name,
 * and creates the math loader. All results are stored in public fields.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.ColossalTemplate
{
	/// <summary>
	/// Only the atlas goes to the base class, so every field stays null until InitializeAssets
	/// fills it.
	/// </summary>
	public class ColossalTemplateAssetMap : AssetMap
	{
		public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
        public PhantomTexture pTexture_Payglass01;
        public PhantomTexture pTexture_Payglass02;
        public PhantomTexture pTexture_Payglass03;
                                        
        /// <summary>
        /// There are four symbol sets: main and free game, each with normal and colossal tiles.
        /// Tile index equals symbol ID.
        /// </summary>
        public PhantomTileMap pTileMap_MainNormalStaticSymbols;
        public PhantomTileMap pTileMap_MainColossalStaticSymbols;
        public PhantomTileMap pTileMap_FreeNormalStaticSymbols;
        public PhantomTileMap pTileMap_FreeColossalStaticSymbols;
                                        
        /// <summary>
        /// Each array holds SYMBOL_COUNT entries, with entry i animating tile i of the matching
        /// static map.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_MainNormal;
        public AnimatingTileMap[] pAnimTilemap_MainColossal;
        public AnimatingTileMap[] pAnimTilemap_FreeNormal;
        public AnimatingTileMap[] pAnimTilemap_FreeColossal;

        /// <summary>
        /// Built from the ColossalTemplateMathData text asset once InitializeAssets finishes.
        /// </summary>
        public MathLoader mathLoader_CT;

		public ColossalTemplateAssetMap( Atlas atlas )
			:base( atlas )
		{ }
		
		protected override void InitAssetConfigs()
		{
			// All files below are requested from this one bundle.
			AssetConfig generalConfig = new AssetConfig( "ColossalTemplate.unity3d");
            generalConfig.AddFileToLoad(new JsonAssetData("TemplateSymbols"));

            // Requests Standard_Backgrounds_FINAL1 through Standard_Backgrounds_FINAL3; changing
            // the loop bound changes how many background JSONs are requested.
            for ( int i = 1; i <= 3; i++ )
            {
                generalConfig.AddFileToLoad(new JsonAssetData("Standard_Backgrounds_FINAL" + i.ToString()));        
            }
			
			// Registered as text under the same name that GetMathLoader uses at the end of
			// InitializeAssets, so the two names must stay equal.
			generalConfig.AddFileToLoad( new AssetData( "ColossalTemplateMathData", AssetType.Text ) );
			// The config only takes effect once it is added to assetConfigs.
			assetConfigs.Add(generalConfig);
		}
		
		protected override void InitializeAssets()
		{
			// Each of the four name lists has 17 entries in the same order as the
			// ColossalTemplateSlotEnums constants, so position n names the tile for symbol ID n.
			// The top, mid and bottom parts of A and B, and the top and bottom of the bonus, are
			// separate symbols.
			string[] sMainSymbolNames = 
            {
		        "MainSymbolWild",
		        "MainSymbolATop",
		        "MainSymbolAMid",
		        "MainSymbolABottom",
		        "MainSymbolBTop",
		        "MainSymbolBMid",
		        "MainSymbolBBottom",
		        "MainSymbolC",
		        "MainSymbolD",
		        "MainSymbolE",
		        "MainSymbolF",
		        "MainSymbolG",
		        "MainSymbolH",
		        "MainSymbolI",
		        "MainSymbolClump",
		        "MainSymbolBonusTop",
		        "MainSymbolBonusBottom"
			};

            // The colossal lists use the Colossal prefix on the same 17 symbol names and feed the
            // colossal tile maps.
            string[] sColossalSymbolNames = 
            {
		        "ColossalSymbolWild",
		        "ColossalSymbolATop",
		        "ColossalSymbolAMid",
		        "ColossalSymbolABottom",
		        "ColossalSymbolBTop",
		        "ColossalSymbolBMid",
		        "ColossalSymbolBBottom",
		        "ColossalSymbolC",
		        "ColossalSymbolD",
		        "ColossalSymbolE",
		        "ColossalSymbolF",
		        "ColossalSymbolG",
		        "ColossalSymbolH",
		        "ColossalSymbolI",
		        "ColossalSymbolClump",
		        "ColossalSymbolBonusTop",
		        "ColossalSymbolBonusBottom"
			};

            // The free-game lists repeat the main and colossal names exactly, so the free tile
            // maps are built from the same named symbols as the main ones. The lists are kept
            // separate and can diverge.
            string[] sFreeSymbolNames = 
            {
		        "MainSymbolWild",
		        "MainSymbolATop",
		        "MainSymbolAMid",
		        "MainSymbolABottom",
		        "MainSymbolBTop",
		        "MainSymbolBMid",
		        "MainSymbolBBottom",
		        "MainSymbolC",
		        "MainSymbolD",
		        "MainSymbolE",
		        "MainSymbolF",
		        "MainSymbolG",
		        "MainSymbolH",
		        "MainSymbolI",
		        "MainSymbolClump",
		        "MainSymbolBonusTop",
		        "MainSymbolBonusBottom"
			};

            string[] sFreeColossalSymbolNames = 
            {
		        "ColossalSymbolWild",
		        "ColossalSymbolATop",
		        "ColossalSymbolAMid",
		        "ColossalSymbolABottom",
		        "ColossalSymbolBTop",
		        "ColossalSymbolBMid",
		        "ColossalSymbolBBottom",
		        "ColossalSymbolC",
		        "ColossalSymbolD",
		        "ColossalSymbolE",
		        "ColossalSymbolF",
		        "ColossalSymbolG",
		        "ColossalSymbolH",
		        "ColossalSymbolI",
		        "ColossalSymbolClump",
		        "ColossalSymbolBonusTop",
		        "ColossalSymbolBonusBottom"
			};

            // Tile map order follows the name list, which is what lets the AnimatingTileMap calls
            // below use the symbol ID as the tile index.
            pTileMap_MainNormalStaticSymbols = GetPhantomTileMap(sMainSymbolNames);
            pTileMap_MainColossalStaticSymbols = GetPhantomTileMap(sColossalSymbolNames);
            pTileMap_FreeNormalStaticSymbols = GetPhantomTileMap(sFreeSymbolNames);
            pTileMap_FreeColossalStaticSymbols = GetPhantomTileMap(sFreeColossalSymbolNames);
			
			// Textures are fetched by name from the loaded JSON. The free-game reel plate uses
			// FreeGame_BKG, and the three payglass textures follow.
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Reelplate");
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FreeGame_BKG");
			
			pTexture_Payglass01 = GetPhantomTextureFromJSON("Payglass1_BKG");
			pTexture_Payglass02 = GetPhantomTextureFromJSON("Payglass2_BKG");
			pTexture_Payglass03 = GetPhantomTextureFromJSON("Payglass3_BKG");
			                                                         
            // The array is sized by SYMBOL_COUNT, and indices 0 to 16 fill it exactly. Adding a
            // symbol needs a new name in every list, a new line in all four blocks and a raised
            // SYMBOL_COUNT.
            pAnimTilemap_MainNormal = new AnimatingTileMap[ColossalTemplateSlotEnums.SYMBOL_COUNT];
            // Every call passes the static tile map, null, the symbol ID, 0, a fifth value and
            // 16.0f. Only entry 0, the wild, passes 7 as the fifth value; the rest pass 0.
            pAnimTilemap_MainNormal[0] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 0, 0, 7, 16.0f);
            pAnimTilemap_MainNormal[1] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[2] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[3] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[4] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[5] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[6] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[7] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[8] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[9] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 9, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[10] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 10, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[11] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 11, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[12] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 12, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[13] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 13, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[14] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 14, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[15] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 15, 0, 0, 16.0f);
            pAnimTilemap_MainNormal[16] = new AnimatingTileMap(pTileMap_MainNormalStaticSymbols, null, 16, 0, 0, 16.0f);

            // Colossal tiles for the main game follow the same pattern, again with only the wild
            // passing 7.
            pAnimTilemap_MainColossal = new AnimatingTileMap[ColossalTemplateSlotEnums.SYMBOL_COUNT];
            pAnimTilemap_MainColossal[0] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 0, 0, 7, 16.0f);
            pAnimTilemap_MainColossal[1] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[2] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[3] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[4] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[5] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[6] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[7] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[8] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[9] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 9, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[10] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 10, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[11] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 11, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[12] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 12, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[13] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 13, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[14] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 14, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[15] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 15, 0, 0, 16.0f);
            pAnimTilemap_MainColossal[16] = new AnimatingTileMap(pTileMap_MainColossalStaticSymbols, null, 16, 0, 0, 16.0f);

            // Free-game normal tiles are built like the main block, but from
            // pTileMap_FreeNormalStaticSymbols.
            pAnimTilemap_FreeNormal = new AnimatingTileMap[ColossalTemplateSlotEnums.SYMBOL_COUNT];
            pAnimTilemap_FreeNormal[0] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 0, 0, 7, 16.0f);
            pAnimTilemap_FreeNormal[1] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[2] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[3] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[4] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[5] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[6] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[7] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[8] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[9] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 9, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[10] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 10, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[11] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 11, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[12] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 12, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[13] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 13, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[14] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 14, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[15] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 15, 0, 0, 16.0f);
            pAnimTilemap_FreeNormal[16] = new AnimatingTileMap(pTileMap_FreeNormalStaticSymbols, null, 16, 0, 0, 16.0f);

            // Free-game colossal tiles; together the four blocks give one animated map per symbol
            // for each tile set.
            pAnimTilemap_FreeColossal = new AnimatingTileMap[ColossalTemplateSlotEnums.SYMBOL_COUNT];
            pAnimTilemap_FreeColossal[0] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 0, 0, 7, 16.0f);
            pAnimTilemap_FreeColossal[1] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[2] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[3] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[4] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[5] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[6] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[7] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[8] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[9] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 9, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[10] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 10, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[11] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 11, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[12] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 12, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[13] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 13, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[14] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 14, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[15] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 15, 0, 0, 16.0f);
            pAnimTilemap_FreeColossal[16] = new AnimatingTileMap(pTileMap_FreeColossalStaticSymbols, null, 16, 0, 0, 16.0f);
			
			// Created last, after all the tile maps, from the ColossalTemplateMathData text asset.
			mathLoader_CT = GetMathLoader( "ColossalTemplateMathData", false, false );
		}
	}
}
