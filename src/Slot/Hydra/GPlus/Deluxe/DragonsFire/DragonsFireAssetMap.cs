/*
 * Declares and loads the assets the Dragons Fire game uses: textures, tile maps, per-symbol
 * animations, coordinate and math data, and sounds. InitAssetConfigs registers the bundle and the
 * named files in it. InitializeAssets then builds the public fields by looking up those same
 * names, so a key changed in one method must be changed in the other.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	public class DragonsFireAssetMap : AssetMap
	{
		public PhantomTexture                            pTexture_Reelplate;
        public PhantomTexture[]						 pTextures_HelpPages;
		
		public PhantomTileMap							 pTileMap_ReplicatingWilds;
		public PhantomTileMap                            pTileMap_Fireball;
		public PhantomTileMap							 pTileMap_BonusSymbol;
		
		public AnimatingTileMap[]					     pAnims_BaseSymbols;
		public AnimatingTileMap[]					     pAnims_FSSymbols;

		public AnimatingTileMap							 pAnim_Explosion;

		public CoordLoader								 coordLoader_DragonsFire;
		public MathLoader								 mathLoader_DragonsFire;

		/// <summary>
		/// Each sample starts as an empty PhantomSample, so the field is not null before
		/// InitializeAssets replaces it with the loaded one.
		/// </summary>
		public PhantomSample pSample_DragonFlame = new PhantomSample();
		public PhantomSample pSample_DragonsFire_Ending = new PhantomSample();
		public PhantomSample pSample_DragonsFire_FreeSpinsLoop = new PhantomSample();
		public PhantomSample pSample_DragonsFire_Intro = new PhantomSample();
		public PhantomSample pSample_SPHERE_LANDING = new PhantomSample();
		public PhantomSample pSample_WILD_REELS_SHRINK = new PhantomSample();

		public DragonsFireAssetMap(Atlas atlas) : base(atlas)
		{
		
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			AssetConfig mainConfig = new AssetConfig("DragonsFire.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(mainConfig, "Alpha", 4);
			AssetMapHelper.AddJsonFilesToAssetConfig(mainConfig, "NonAlpha", 6);
			
			
			// The text keys are the names GetCoordLoader and GetMathLoader look up below; each
			// audio entry maps an SND_ key to a clip name, and GetPhantomSample uses the key.
			mainConfig.AddFileToLoad(new AssetData("DragonsFireUNITYScreenCoords", AssetType.Text));
            
			mainConfig.AddFileToLoad(new AssetData("DragonsFireMath50L_96Percent", AssetType.Text));

			mainConfig.AddFileToLoad(new AssetData("SND_DragonFlame", "DragonFlame",  AssetType.Audio));	
			mainConfig.AddFileToLoad(new AssetData("SND_DragonsFire_Ending", "DragonsFire_Ending",  AssetType.Audio));	
			mainConfig.AddFileToLoad(new AssetData("SND_DragonsFire_FreeSpinsLoop", "DragonsFire_FreeSpinsLoop",  AssetType.Audio));	
			mainConfig.AddFileToLoad(new AssetData("SND_DragonsFire_Intro", "DragonsFire_Intro",  AssetType.Audio));	
			mainConfig.AddFileToLoad(new AssetData("SND_SPHERE_LANDING", "SPHERE_LANDING",  AssetType.Audio));	
			mainConfig.AddFileToLoad(new AssetData("SND_WILD_REELS_SHRINK", "WILD_REELS_SHRINK",  AssetType.Audio));	
			
			// The config is queued only after all its files are listed, alongside any configs the
			// base added.
			assetConfigs.Add(mainConfig);
		}


		protected override void InitializeAssets()
		{
			base.InitializeAssets();


			// Both arrays are indexed by the symbol constants, 0 to SYMBOL_COUNT - 1, which gives
			// 15 entries.
			pAnims_BaseSymbols = new AnimatingTileMap[DragonsFireSlotEnums.SYMBOL_COUNT];
			pAnims_FSSymbols = new AnimatingTileMap[DragonsFireSlotEnums.SYMBOL_COUNT];
			
			pTextures_HelpPages = new PhantomTexture[5];
			
			int i = 0;
			// Help pages are fetched by the names the helper builds from "Page" and indices 0 to
			// 4, matching the five-slot array.
			for (i = 0; i < 5; i++)
			{
				pTextures_HelpPages[i] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("Page", i));
			}
			
			
			pTexture_Reelplate = GetPhantomTextureFromJSON("ReelPlate");
			
			// The order must follow the symbol constants, since position i becomes tile i of the
			// strip map. WildSymbol placeholders sit at 0, 1, 13 and 14; the first three are
			// replaced below, so index 14 (mystery) keeps the static wild tile.
			string[] strArray_BaseSymbol = {
				"WildSymbol",
				"WildSymbol",
				"KnightSymbol",
				"SorceressSymbol",
				"ArcherSymbol",
				"BookSymbol",
				"SwordSymbol",
				"OrbSymbol",
				"PotionSymbol",
				"SpadeSymbol",
				"DiamondSymbol",
				"ClubSymbol",
				"HeartSymbol",
				"WildSymbol",
				"WildSymbol",
			};
			
			// This list has the same layout as the base list with free-spin art, so the same
			// indices are overwritten below.
			string[] strArray_FSSymbol = {
				"WildSymbol",
				"WildSymbol",
				"FSKnightSymbol",
				"FSSorceressSymbol",
				"FSArcherSymbol",
				"FSBookSymbol",
				"FSSwordSymbol",
				"FSOrbSymbol",
				"FSPotionSymbol",
				"FSSpadeSymbol",
				"FSDiamondSymbol",
				"FSClubSymbol",
				"FSHeartSymbol",
				"WildSymbol",
				"WildSymbol",
			};
			
			pTileMap_BonusSymbol = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbolAnim_", 35));
			
			PhantomTileMap ExpandedWildSymbolAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset(
				                                                        "ExpandedWildSymbolAnim_", 24));
			
			PhantomTileMap ExplosionAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset(
				"ExplosionAnim_", 16));
			
			pTileMap_Fireball = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FireballAnim_", 12));
			
			pTileMap_ReplicatingWilds = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset(
				"ReplicatingWilds_", 11));
			
			PhantomTileMap WildSymbolAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset(
				"WildSymbolAnim_", 20));
			
			PhantomTileMap pTileMap_baseSymbol = GetPhantomTileMap(strArray_BaseSymbol);
			
			PhantomTileMap pTileMap_fsSymbol = GetPhantomTileMap(strArray_FSSymbol);
			
			// Every symbol first gets an animation over the shared strip map, with the symbol
			// index passed for all three frame arguments.
			for (i = 0; i < DragonsFireSlotEnums.SYMBOL_COUNT; i++)
			{
				pAnims_BaseSymbols[i] = new AnimatingTileMap(pTileMap_baseSymbol, pTileMap_baseSymbol, i, i, i, 16f);
				pAnims_FSSymbols[i] = new AnimatingTileMap(pTileMap_fsSymbol, pTileMap_fsSymbol, i, i, i, 16f);
			}
			
			// These overrides must come after the loop. Slots 0, 1 and SYMBOL_BONUS get their own
			// multi-frame maps, running from frame 0 to the last frame GetNumFrames reports, e.g.
			// 0 to 23 if the expanded wild map holds 24 frames.
			pAnims_BaseSymbols[0] = new AnimatingTileMap(ExpandedWildSymbolAnim, ExpandedWildSymbolAnim, 0, 0, ExpandedWildSymbolAnim.GetNumFrames() - 1, 16f);
			pAnims_BaseSymbols[1] = new AnimatingTileMap(WildSymbolAnim, WildSymbolAnim, 0, 0, WildSymbolAnim.GetNumFrames() - 1, 16f);
			pAnims_BaseSymbols[DragonsFireSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16f);
			
			pAnims_FSSymbols[0] = new AnimatingTileMap(ExpandedWildSymbolAnim, ExpandedWildSymbolAnim, 0, 0, ExpandedWildSymbolAnim.GetNumFrames() - 1, 16f);
			pAnims_FSSymbols[1] = new AnimatingTileMap(WildSymbolAnim, WildSymbolAnim, 0, 0, WildSymbolAnim.GetNumFrames() - 1, 16f);
			pAnims_FSSymbols[DragonsFireSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16f);
			
			
			// The explosion plays frames 0 to 15 of its own map and uses a different constructor
			// from the symbol animations.
			pAnim_Explosion = new AnimatingTileMap(ExplosionAnim, 0, 15, 16f, false);
			
			
			coordLoader_DragonsFire = GetCoordLoader("DragonsFireUNITYScreenCoords");
			mathLoader_DragonsFire = GetMathLoader("DragonsFireMath50L_96Percent", false, false);
        	
			// The lookup keys are the SND_ names registered above, not the clip names.
			pSample_DragonFlame = GetPhantomSample("SND_DragonFlame", true);
			pSample_DragonsFire_Ending = GetPhantomSample("SND_DragonsFire_Ending", true);
			pSample_DragonsFire_FreeSpinsLoop = GetPhantomSample("SND_DragonsFire_FreeSpinsLoop", true);
			pSample_DragonsFire_Intro = GetPhantomSample("SND_DragonsFire_Intro", true);
			pSample_SPHERE_LANDING = GetPhantomSample("SND_SPHERE_LANDING", true);
			pSample_WILD_REELS_SHRINK = GetPhantomSample("SND_WILD_REELS_SHRINK", true);
		}
	}
}
