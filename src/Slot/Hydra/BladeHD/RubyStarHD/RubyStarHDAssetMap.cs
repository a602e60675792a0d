
/*
 * Lists the files the RubyStarHD game needs from one bundle, then looks each one up by name into
 * public fields that the rest of the game reads. InitAssetConfigs runs first and registers every
 * file on a single AssetConfig. InitializeAssets then uses the same names to fetch coord and math
 * data, AE compositions, textures, symbol tile maps and samples. A name used in a lookup must
 * match a registered file or a JSON-described texture, so renaming an asset means changing both
 * places. The coord loader is read while the compositions are set up, so it is fetched before
 * them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
	/// <summary>
	/// Every public field here is assigned in InitializeAssets or in one of the helpers it calls.
	/// </summary>
	public class RubyStarHDAssetMap : AssetMap
	{
		/// <summary>
		/// Coordinate data from the "RS_BG_Coodfile" text asset; rect 40 from it sets the clip area
		/// of the two bonus-symbol compositions.
		/// </summary>
		public CoordLoader cl_RS;
		/// <summary>
		/// Math data read from the "RubyStar96" text asset registered in InitAssetConfigs.
		/// </summary>
		public MathLoader ml_RS;

		//Animating Symbols
		public AnimatingTileMap[] pAnim_MainSymbols;
		/// <summary>
		/// Uses the same 13-entry layout as pAnim_MainSymbols, built from the "SYM_WS_" version of
		/// each symbol in the same index order.
		/// </summary>
		public AnimatingTileMap[] pAnim_MiniSymbols;
		
		// Audio
		public PhantomSample pSample_RS_BONUS_INTRO_V4;
		public PhantomSample pSample_RS_BONUS_OUTRO_V4;
		public PhantomSample pSample_RubyStar_GameIntro;
		/// <summary>
		/// Filled from the "BoxingBell" audio file, not from a file with its own name.
		/// </summary>
		public PhantomSample pSample_BonusGuarantee;

		// Textures
		public PhantomTexture[] pTextures_Info;

		/// <summary>
		/// Three-entry tile map whose first and third entries use the same "INF_WS_Text_Bonus"
		/// texture.
		/// </summary>
		public PhantomTileMap pTilemap_miniReelTextTextures;

		public PhantomTexture pTexture_MiniReelFrame;

		public PhantomTexture pTexture_INF_FS_Text_Tally_Pays;

		public PhantomTexture pTexture_INF_BG_Text_BonusTrigger;

		public PhantomTexture pTexture_INF_FS_Text_FreeSpins;

		public PhantomTexture pTexture_INF_FS_Text_Touch2Start;

		public PhantomTexture pTexture_SYM_XX_Shadow;
		public PhantomTexture pTexture_SYM_XX_Girl_Full;
		public PhantomTexture pTexture_SYM_XX_Reel_Back;

		// AECompData Assets
		public AnimatingAEComposition CEL_FS_Over_8_AECompData;
		public AnimatingAEComposition CEL_FS_Over_15_AECompData;
		/// <summary>
		/// Six paychart compositions; entry i holds "PAY_P(i+1)_AECompData".
		/// </summary>
		public AnimatingAEComposition[] ae_Paycharts;
		public AnimatingAEComposition PLT_BG_AECompData;
		public AnimatingAEComposition SYM_XX_Wild_AECompData;
		public AnimatingAEComposition SYM_XX_Bonus_Hit_AECompData;
		public AnimatingAEComposition SYM_XX_Bonus_Trigger_AECompData;

		/// <summary>
		/// The constructor only passes the atlas to the base; asset loading is driven by the two
		/// overrides below.
		/// </summary>
		public RubyStarHDAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			// Base configs are kept, and this game's bundle is appended to assetConfigs after
			// them.
			base.InitAssetConfigs();

			// Bundle01
			AssetConfig bundleConfig01 = new AssetConfig("RubyStarHD.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig(bundleConfig01, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(bundleConfig01, "Alpha", 1);

			// Text assets read back in InitializeAssets by GetCoordLoader and GetMathLoader under
			// these exact names.
			bundleConfig01.AddFileToLoad(new AssetData("RS_BG_Coodfile", AssetType.Text));
			bundleConfig01.AddFileToLoad(new AssetData("RubyStar96", AssetType.Text));

			// Each audio entry passes its name twice; InitPhantomSamples fetches them by that same
			// name.
			bundleConfig01.AddFileToLoad(new AssetData("RS_BONUS_INTRO_V4", "RS_BONUS_INTRO_V4", AssetType.Audio));
			bundleConfig01.AddFileToLoad(new AssetData("RS_BONUS_OUTRO_V4", "RS_BONUS_OUTRO_V4", AssetType.Audio));
			bundleConfig01.AddFileToLoad(new AssetData("RubyStar_GameIntro", "RubyStar_GameIntro", AssetType.Audio));
			bundleConfig01.AddFileToLoad(new AssetData("BoxingBell", "BoxingBell", AssetType.Audio));

			// Each composition entry carries viewWidth and viewHeight as they are when this method
			// runs.
			bundleConfig01.AddFileToLoad(new WrappedAssetData("CEL_FS_Over_8_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("CEL_FS_Over_15_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			// The six paychart names must stay consecutive from P1 to P6, because
			// InitAEComposition builds them from a loop index instead of listing them.
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PAY_P1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PAY_P2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PAY_P3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PAY_P4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PAY_P5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PAY_P6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			bundleConfig01.AddFileToLoad(new WrappedAssetData("PLT_BG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("SYM_XX_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("SYM_XX_Bonus_Hit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			bundleConfig01.AddFileToLoad(new WrappedAssetData("SYM_XX_Bonus_Trigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// The bundle appears in assetConfigs only after this add.
			assetConfigs.Add(bundleConfig01);
		}

		protected override void InitializeAssets()
		{
			// Base assets are initialized before this game's own lookups.
			base.InitializeAssets();

			// Bundle01
			cl_RS = GetCoordLoader("RS_BG_Coodfile");
			ml_RS = GetMathLoader("RubyStar96", true, false);

			// InitAEComposition calls cl_RS.GetRect, so cl_RS must be assigned before this call.
			InitAEComposition();
			InitPhantomTextures();
			InitSymbolTextures();

			InitPhantomSamples();
		}

		private void InitAEComposition()
		{
			CEL_FS_Over_8_AECompData = GetAeComposition("CEL_FS_Over_8_AECompData");
			CEL_FS_Over_15_AECompData = GetAeComposition("CEL_FS_Over_15_AECompData");

			PLT_BG_AECompData = GetAeComposition("PLT_BG_AECompData");

			// The fixed size of 6 matches PAY_P1 to PAY_P6 registered in InitAssetConfigs; a
			// larger size would look up names that were never added.
			ae_Paycharts = new AnimatingAEComposition[6];

			for (int i = 0; i < ae_Paycharts.Length; i++)
			{
				// Index 0 gives "PAY_P1_AECompData" and index 5 gives "PAY_P6_AECompData".
				ae_Paycharts[i] = GetAeComposition("PAY_P" + (i + 1) + "_AECompData");
			}

			SYM_XX_Wild_AECompData = GetAeComposition("SYM_XX_Wild_AECompData");
			SYM_XX_Bonus_Hit_AECompData = GetAeComposition("SYM_XX_Bonus_Hit_AECompData");
			// Both bonus compositions get a clip rect built from the same coord entry, rect 40 of
			// cl_RS.
			SYM_XX_Bonus_Hit_AECompData.CreateRelativeClipRect(cl_RS.GetRect(40));
			SYM_XX_Bonus_Trigger_AECompData = GetAeComposition("SYM_XX_Bonus_Trigger_AECompData");
			SYM_XX_Bonus_Trigger_AECompData.CreateRelativeClipRect(cl_RS.GetRect(40));
		}

		private void InitPhantomTextures()
		{
			pTexture_SYM_XX_Shadow = GetPhantomTextureFromJSON("SYM_XX_Shadow");

			// Names are passed in order, so the bonus text sits at positions 0 and 2 and the line
			// text at position 1.
			pTilemap_miniReelTextTextures = GetPhantomTileMap(new string[] { "INF_WS_Text_Bonus", "INF_WS_Text_Line", "INF_WS_Text_Bonus" });
			
			pTexture_MiniReelFrame = GetPhantomTextureFromJSON("INF_FS_WS_WinLine_Back");

			pTexture_INF_FS_Text_Tally_Pays = GetPhantomTextureFromJSON("INF_FS_Text_Tally_Pays");

			pTexture_INF_BG_Text_BonusTrigger = GetPhantomTextureFromJSON("INF_BG_Text_BonusTrigger");

			pTexture_INF_FS_Text_FreeSpins = GetPhantomTextureFromJSON("INF_FS_Text_FreeSpins");

			pTexture_INF_FS_Text_Touch2Start = GetPhantomTextureFromJSON("INF_FS_Text_Touch2Start");

			// Fixed order: index 0 is the logo, 1 the ruby wild, 2 the two-reels-wild texture and
			// 3 the three-reels-wild texture.
			pTextures_Info = new PhantomTexture[] {
				GetPhantomTextureFromJSON("INF_BG_Logo_RubyStar"),
				GetPhantomTextureFromJSON("INF_BG_RubyWild"),
				GetPhantomTextureFromJSON("INF_FS_2ReelsWild"),
				GetPhantomTextureFromJSON("INF_FS_3ReelsWild")
			};

			pTexture_SYM_XX_Girl_Full = GetPhantomTextureFromJSON("SYM_XX_Girl_Full");

			pTexture_SYM_XX_Reel_Back = GetPhantomTextureFromJSON("SYM_XX_Reel_Back");
		}

		private void InitPhantomSamples()
		{
			pSample_RS_BONUS_INTRO_V4 = GetPhantomSample("RS_BONUS_INTRO_V4", true);
			pSample_RS_BONUS_OUTRO_V4 = GetPhantomSample("RS_BONUS_OUTRO_V4", true);
			pSample_RubyStar_GameIntro = GetPhantomSample("RubyStar_GameIntro", true);
			// The guarantee sample comes from "BoxingBell", which is registered with the other
			// audio in InitAssetConfigs.
			pSample_BonusGuarantee = GetPhantomSample("BoxingBell", true);
		}

		private void InitSymbolTextures()
		{
			// The index order matches pAnim_MiniSymbols, so entry i names the same symbol in both
			// arrays; for example, 3 is the Cat and 12 the Star Bonus.
			pAnim_MainSymbols = new AnimatingTileMap[13];

			pAnim_MainSymbols[0] = CreateAnimatingTileMapForSymbol("SYM_XX_Ruby_Wild");
			pAnim_MainSymbols[1] = CreateAnimatingTileMapForSymbol("SYM_XX_Girl_Top");
			pAnim_MainSymbols[2] = CreateAnimatingTileMapForSymbol("SYM_XX_Girl_Bot");
			pAnim_MainSymbols[3] = CreateAnimatingTileMapForSymbol("SYM_XX_Cat");
			pAnim_MainSymbols[4] = CreateAnimatingTileMapForSymbol("SYM_XX_Ring");
			pAnim_MainSymbols[5] = CreateAnimatingTileMapForSymbol("SYM_XX_Perfume");
			pAnim_MainSymbols[6] = CreateAnimatingTileMapForSymbol("SYM_XX_Ace");
			pAnim_MainSymbols[7] = CreateAnimatingTileMapForSymbol("SYM_XX_King");
			pAnim_MainSymbols[8] = CreateAnimatingTileMapForSymbol("SYM_XX_Queen");
			pAnim_MainSymbols[9] = CreateAnimatingTileMapForSymbol("SYM_XX_Jack");
			pAnim_MainSymbols[10] = CreateAnimatingTileMapForSymbol("SYM_XX_10");
			pAnim_MainSymbols[11] = CreateAnimatingTileMapForSymbol("SYM_XX_9");
			pAnim_MainSymbols[12] = CreateAnimatingTileMapForSymbol("SYM_WS_Star_Bonus");

			pAnim_MiniSymbols = new AnimatingTileMap[13];

			pAnim_MiniSymbols[0] = CreateAnimatingTileMapForSymbol("SYM_WS_Ruby_Wild");
			pAnim_MiniSymbols[1] = CreateAnimatingTileMapForSymbol("SYM_WS_Girl_Top");
			pAnim_MiniSymbols[2] = CreateAnimatingTileMapForSymbol("SYM_WS_Girl_Bot");
			pAnim_MiniSymbols[3] = CreateAnimatingTileMapForSymbol("SYM_WS_Cat");
			pAnim_MiniSymbols[4] = CreateAnimatingTileMapForSymbol("SYM_WS_Ring");
			pAnim_MiniSymbols[5] = CreateAnimatingTileMapForSymbol("SYM_WS_Perfume");
			pAnim_MiniSymbols[6] = CreateAnimatingTileMapForSymbol("SYM_WS_Ace");
			pAnim_MiniSymbols[7] = CreateAnimatingTileMapForSymbol("SYM_WS_King");
			pAnim_MiniSymbols[8] = CreateAnimatingTileMapForSymbol("SYM_WS_Queen");
			pAnim_MiniSymbols[9] = CreateAnimatingTileMapForSymbol("SYM_WS_Jack");
			pAnim_MiniSymbols[10] = CreateAnimatingTileMapForSymbol("SYM_WS_10");
			pAnim_MiniSymbols[11] = CreateAnimatingTileMapForSymbol("SYM_WS_9");
			pAnim_MiniSymbols[12] = CreateAnimatingTileMapForSymbol("SYM_WS_Star_Bonus");
		}

		/// <summary>
		/// Wraps a one-entry tile map for the given name in an AnimatingTileMap; all 26 main and
		/// mini symbols are built here with identical settings, so a change here affects every one
		/// of them.
		/// </summary>
		private AnimatingTileMap CreateAnimatingTileMapForSymbol(string symbolName)
		{
			PhantomTileMap tilemap = GetPhantomTileMap(new string[] { symbolName });
			return new AnimatingTileMap(tilemap, null, 0, 0, 0, 16f, false, 0f, 0, 0);
		}
	}
}
