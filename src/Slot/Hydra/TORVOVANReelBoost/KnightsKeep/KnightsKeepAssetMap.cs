

/*
 * Registers the files the KnightsKeep bundle must load, then binds the loaded assets to typed
 * public fields. InitAssetConfigs builds a single AssetConfig for KnightsKeep.unity3d, listing
 * JSON asset files plus individual textures and audio clips, and appends it to assetConfigs.
 * InitializeAssets then fetches assets by name: tilemaps from arrays of frame names, reel-plate
 * textures with a scale and rect, payglass pages and logo from JSON data, and one sample per clip.
 * Texture and audio names looked up in InitializeAssets match those registered in
 * InitAssetConfigs, so renaming one side means renaming the other.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost.KnightsKeep
{
	/// <summary>
	/// Apart from pSamples_StoryboardMusic, the fields have no initializers, so they hold null
	/// until InitializeAssets assigns them.
	/// </summary>
	public  class KnightsKeepAssetMap: AssetMap
	{
		public PhantomTexture pTexture_PayglassPage1;
		public PhantomTexture pTexture_PayglassPage2;
		public PhantomTexture pTexture_PayglassPage3;
		public PhantomTexture pTexture_PayglassPage4;
		public PhantomTexture pTexture_PayglassPage5;
		public PhantomTexture pTexture_PayglassPage6;
		public PhantomTexture pTexture_PayglassPage7;
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_Logo;
		public PhantomTileMap pTilemap_WildAnim;
		public PhantomTileMap pTilemap_BonusHit;
		public PhantomTileMap pTilemap_BonusTrig;
		public PhantomTileMap pTilemap_MainStaticSymbols;
		public PhantomParticleSystem pParticle_GemsDropping;
		public PhantomSample pSample_BONUS_TALLY;
		public PhantomSample pSample_BONUS_TRIGGER_1;
		public PhantomSample pSample_BONUS_TRIGGER_2;
		public PhantomSample pSample_BONUS_TRIGGER_3;
		public PhantomSample pSample_BONUS_TRIGGER_4;
		public PhantomSample pSample_BONUS_TRIGGER_5;
		public PhantomSample pSample_BONUS_TRIGGER_6;
		public PhantomSample pSample_BonusEnd;
		public PhantomSample pSample_BonusIntroLoop;
		public PhantomSample pSample_BonusMusic;
		public PhantomSample pSample_MYST_FSPIN_AWARDED_SFX;
		public PhantomSample pSample_MYSTERYSYM_GLOWING_WINDOW;
		public PhantomSample pSample_MYSTERYSYMBOL_REVEAL;
		/// <summary>
		/// Eleven slots, one per NORVATIX clip; the size must match the loop in InitializeAssets
		/// and the NORVATIX1..NORVATIX11 loads below.
		/// </summary>
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[11];

		public KnightsKeepAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		protected override void InitAssetConfigs()
		{
			// Runs the base setup first, so any configs the base adds come before this game's
			// config in assetConfigs.
			base.InitAssetConfigs();
			
			// Every entry below is added to this one config for the KnightsKeep.unity3d bundle.
			AssetConfig assetConfigMain = new AssetConfig("KnightsKeep.unity3d");
			// These JSON entries are registered by name only, unlike the AssetData entries further
			// down, which also carry a type.
			assetConfigMain.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
			assetConfigMain.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
			assetConfigMain.AddFileToLoad(new JsonAssetData("AlphaAssets3"));
			
			// The loop starts at 1, so it registers NonAlphaAssets1 through NonAlphaAssets7.
			for (int i = 1; i <= 7; i++)
			{
				assetConfigMain.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i.ToString()));
			}
			
			// Each AssetData passes the same string twice plus a type; the two textures come
			// first, then the audio clips.
			assetConfigMain.AddFileToLoad(new AssetData("BaseReelPlate", "BaseReelPlate", AssetType.Texture));
			assetConfigMain.AddFileToLoad(new AssetData("FSReelPlate", "FSReelPlate", AssetType.Texture));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TALLY", "BONUS_TALLY", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BONUS_TRIGGER_6", "BONUS_TRIGGER_6", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BonusEnd", "BonusEnd", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BonusIntroLoop", "BonusIntroLoop", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("BonusMusic", "BonusMusic", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("MYST_FSPIN_AWARDED_SFX", "MYST_FSPIN_AWARDED_SFX", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("MYSTERYSYM_GLOWING_WINDOW", "MYSTERYSYM_GLOWING_WINDOW", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("MYSTERYSYMBOL_REVEAL", "MYSTERYSYMBOL_REVEAL", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX1", "NORVATIX1", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX2", "NORVATIX2", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX3", "NORVATIX3", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX4", "NORVATIX4", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX5", "NORVATIX5", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX6", "NORVATIX6", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX7", "NORVATIX7", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX8", "NORVATIX8", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX9", "NORVATIX9", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX10", "NORVATIX10", AssetType.Audio));
			assetConfigMain.AddFileToLoad(new AssetData("NORVATIX11", "NORVATIX11", AssetType.Audio));
			// The config is appended only after all of its entries have been added.
			assetConfigs.Add (assetConfigMain);
		}
		
		protected override void InitializeAssets()
		{
			// GetPhantomTileMap receives the names in exactly this order; note that HI2 comes
			// before HI1.
			string[] arrMainStaticSymbolNames = new string[] 
			{
				"WILD", 
				"HI2", 
				"HI1", 
				"HI3", 
				"MID1", 
				"MID2", 
				"LOW1", 
				"LOW2", 
				"LOW3", 
				"LOW4"
			};
			
			// The sizes equal the frame counts: 44 Wild frames, 35 BonusTrigger frames and 14
			// BonusHit frames. The loops below fill every slot, so no name is left null.
			string[] arrWildAnimSymbolNames = new string[44];
			string[] arrBonusTrigSymbolNames = new string[35];
			string[] arrBonusHitSymbolNames = new string[14];
			
			// The counter i is shared across the loops that follow. Here, indices 0 to 8 fill all
			// three arrays with zero-padded names, since i + 1 is a single digit: for example,
			// index 0 gives Wild_01 and index 8 gives BonusHit_09.
			int i = 0;
			for (; i < 9; i++)
			{
				arrBonusHitSymbolNames[i] = "BonusHit_0" + (i + 1);
				arrBonusTrigSymbolNames[i] = "BonusTrigger_0" + (i + 1);
				arrWildAnimSymbolNames[i] = "Wild_0" + (i + 1);
			}

			// Continues from i = 9 without a reset, giving Wild_10 through Wild_44 with no
			// padding.
			for (; i < 44; i++)
			{
				arrWildAnimSymbolNames[i] = "Wild_" + (i + 1);
			}
			
			// i is reset to 9 because the previous loop left it at 44; this yields BonusTrigger_10
			// through BonusTrigger_35.
			for (i = 9; i < 35; i++)
			{
				arrBonusTrigSymbolNames[i] = "BonusTrigger_" + (i + 1);
			}
			
			// Again restarts at 9, giving BonusHit_10 through BonusHit_14.
			for (i = 9; i < 14; i++)
			{
				arrBonusHitSymbolNames[i] = "BonusHit_" + (i + 1);
			}
			
			pTilemap_MainStaticSymbols = GetPhantomTileMap(arrMainStaticSymbolNames);
			pTilemap_WildAnim = GetPhantomTileMap(arrWildAnimSymbolNames);
			pTilemap_BonusTrig = GetPhantomTileMap(arrBonusTrigSymbolNames);
			pTilemap_BonusHit = GetPhantomTileMap(arrBonusHitSymbolNames);
			
			// Both reel plates use identical scale and rect arguments; change them together if the
			// two plates should stay alike.
			pTexture_BaseReelPlate = GetPhantomTexture("BaseReelPlate", 0.75f, 0.8333333f, new PhantomRect(0, 0, 0.9375f, 0.5859375f));
			pTexture_FSReelPlate = GetPhantomTexture("FSReelPlate",0.75f, 0.8333333f, new PhantomRect(0, 0, 0.9375f, 0.5859375f));
			// The payglass pages and the logo are resolved from the JSON asset data, not from the
			// standalone texture entries registered above.
			pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Page1");
			pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Page2");
			pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Page3");
			pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Page4");
			pTexture_PayglassPage5 = GetPhantomTextureFromJSON("Page5");
			pTexture_PayglassPage6 = GetPhantomTextureFromJSON("Page6");
			pTexture_PayglassPage7 = GetPhantomTextureFromJSON("Page7");
			pTexture_Logo = GetPhantomTextureFromJSON("Logo");

			// Every sample in this method is fetched with true as the second argument.
			pSample_BONUS_TALLY = GetPhantomSample("BONUS_TALLY", true);
			pSample_BONUS_TRIGGER_1 = GetPhantomSample("BONUS_TRIGGER_1", true);
			pSample_BONUS_TRIGGER_2 = GetPhantomSample("BONUS_TRIGGER_2", true);
			pSample_BONUS_TRIGGER_3 = GetPhantomSample("BONUS_TRIGGER_3", true);
			pSample_BONUS_TRIGGER_4 = GetPhantomSample("BONUS_TRIGGER_4", true);
			pSample_BONUS_TRIGGER_5 = GetPhantomSample("BONUS_TRIGGER_5", true);
			pSample_BONUS_TRIGGER_6 = GetPhantomSample("BONUS_TRIGGER_6", true);
			pSample_BonusEnd = GetPhantomSample("BonusEnd", true);
			pSample_BonusIntroLoop  = GetPhantomSample("BonusIntroLoop", true);
			pSample_BonusMusic = GetPhantomSample("BonusMusic", true);
			pSample_MYST_FSPIN_AWARDED_SFX = GetPhantomSample("MYST_FSPIN_AWARDED_SFX", true);
			pSample_MYSTERYSYM_GLOWING_WINDOW = GetPhantomSample("MYSTERYSYM_GLOWING_WINDOW", true);
			pSample_MYSTERYSYMBOL_REVEAL = GetPhantomSample("MYSTERYSYMBOL_REVEAL", true);

			// Index i maps to clip NORVATIX(i + 1), e.g. index 0 is NORVATIX1 and index 10 is
			// NORVATIX11.
			for (i = 0; i < 11; i++)
			{
				pSamples_StoryboardMusic[i] = GetPhantomSample("NORVATIX" + (i + 1), true);
			}
		}
	}
}
