/*
 * Declares and loads the assets for the HD money-burst game from the HydraMoneyBurstHD.unity3d
 * bundle. InitAssetConfigs registers every file to load and appends that config to the base list.
 * The files include texture sheets, fonts, animated compositions, a coordinate text file, particle
 * systems and audio clips. InitializeAssets reads each loaded asset by name into public fields
 * that other code reads directly. Each lookup name must match a name registered in the config.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD
{
	public class HydraMoneyBurstAssetMapHD : AssetMap
	{
		/// <summary>
		/// Passes the atlas to AssetMap; all loading work happens in the two overrides.
		/// </summary>
		public HydraMoneyBurstAssetMapHD(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// The base configs are kept, and one more config for this game's bundle is appended to
		/// base.assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			int i;
			AssetConfig assetConfig = new AssetConfig("HydraMoneyBurstHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts"));
			// Each composition is wrapped together with its target type and the map's view width
			// and height.
			assetConfig.AddFileToLoad(new WrappedAssetData("DMBTransitionAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("DMBTallyAECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Unity_BigWin_Intro_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Unity_BigWin_Loop_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			// A plain text file; InitializeAssets passes it to GetCoordLoader to build
			// cl_HydraMoneyBurstHD.
			assetConfig.AddFileToLoad(new AssetData("MoneyBurstHD_Coords", AssetType.Text));
			assetConfig.AddFileToLoad(new WrappedAssetData("CoinBurst", typeof(PhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("AnticipationReel", typeof(PhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("AnticipationSymbol", typeof(PhantomParticleSystem)));
			// Registers JW2_BONUS_WINLINE_1 through _16: i runs 0 to 15 and the name uses i + 1,
			// giving 16 clips for the 16-slot pSample_BonusWinLine array.
			for (i = 0; i < 16; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("JW2_BONUS_WINLINE_" + (i + 1), "JW2_BONUS_WINLINE_" + (i + 1), AssetType.Audio));
			}
			assetConfig.AddFileToLoad(new AssetData("BIG_WIN", "BIG_WIN", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("CHUNKREELSTOP", "CHUNKREELSTOP", AssetType.Audio));
			// Names must match the GetPhantomSample lookups exactly, down to case, as with the
			// lower-case v in MONEYBURST_TRANS_CLOSE_v4.
			assetConfig.AddFileToLoad(new AssetData("MONEYBURST_TRANS_CLOSE_v4", "MONEYBURST_TRANS_CLOSE_v4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("MONEYBURST_TRANSITION_OPEN", "MONEYBURST_TRANSITION_OPEN", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("REELSTOP", "REELSTOP", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("BACK", "BACK", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("FORWARD", "FORWARD", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("HELP_PAY_IN", "HELP_PAY_IN", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("HELP_PAY_OUT", "HELP_PAY_OUT", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("launchSparkle", "launchSparkle", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ExplosionGlitter", "ExplosionGlitter", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ExplosionGlitter2", "ExplosionGlitter2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ExplosionCoinsGlitter", "ExplosionCoinsGlitter", AssetType.Audio));
			// This add is the only place the config built above reaches the base class.
			base.assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Calls the base first, then fills the fields from assets registered in InitAssetConfigs;
		/// a lookup name missing from the config has no file behind it.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			this.pTexture_PLT_BG_ReelFrame_NonAlpha_A = base.GetPhantomTextureFromJSON("PLT_BG_ReelFrame_NonAlpha_A");
			this.pTexture_PLT_BG_ReelFrame_NonAlpha_B = base.GetPhantomTextureFromJSON("PLT_BG_ReelFrame_NonAlpha_B");
			this.pTexture_PLT_BG_ReelFrame_Alpha_A = base.GetPhantomTextureFromJSON("PLT_BG_ReelFrame_Alpha_A");
			this.pTexture_PLT_BG_ReelFrame_Alpha_B = base.GetPhantomTextureFromJSON("PLT_BG_ReelFrame_Alpha_B");
			this.pTexture_PLT_BG_ReelFrame_Alpha_C = base.GetPhantomTextureFromJSON("PLT_BG_ReelFrame_Alpha_C");
			this.pTexture_PLT_BG_ReelFrame_Alpha_D = base.GetPhantomTextureFromJSON("PLT_BG_ReelFrame_Alpha_D");
			this.pTexture_PLT_FS_ReelFrame_NonAlpha_A = base.GetPhantomTextureFromJSON("PLT_FS_ReelFrame_NonAlpha_A");
			this.pTexture_PLT_FS_ReelFrame_NonAlpha_B = base.GetPhantomTextureFromJSON("PLT_FS_ReelFrame_NonAlpha_B");
			this.pTexture_PLT_FS_ReelFrame_Alpha_A = base.GetPhantomTextureFromJSON("PLT_FS_ReelFrame_Alpha_A");
			this.pTexture_PLT_FS_ReelFrame_Alpha_B = base.GetPhantomTextureFromJSON("PLT_FS_ReelFrame_Alpha_B");
			this.pTexture_PLT_FS_ReelFrame_Alpha_C = base.GetPhantomTextureFromJSON("PLT_FS_ReelFrame_Alpha_C");
			this.pTexture_PLT_FS_ReelFrame_Alpha_D = base.GetPhantomTextureFromJSON("PLT_FS_ReelFrame_Alpha_D");
			this.pTexture_FRM_BG_Teeth_L1 = base.GetPhantomTextureFromJSON("FRM_BG_Teeth_L1");
			this.pTexture_INF_XX_BonusReelsInPlay = base.GetPhantomTextureFromJSON("INF_XX_BonusReelsInPlay");
			this.pTexture_FRM_XX_BurstBars_L0 = base.GetPhantomTextureFromJSON("FRM_XX_BurstBars_L0");
			this.pTexture_FRM_FS_Teeth_L1 = base.GetPhantomTextureFromJSON("FRM_FS_Teeth_L1");
			this.pTexture_INF_XX_LogoWhite = base.GetPhantomTextureFromJSON("INF_XX_LogoWhite");
			this.pTexture_INF_XX_LogoRed = base.GetPhantomTextureFromJSON("INF_XX_LogoRed");
			// Compositions are fetched under the same names they were registered with.
			this.ae_Tally = base.GetAeComposition("DMBTallyAECompData");
			this.ae_Transition = base.GetAeComposition("DMBTransitionAECompData");
			this.ae_BigWin_Intro = base.GetAeComposition("Unity_BigWin_Intro_AECompData");
			this.ae_BigWin_Loop = base.GetAeComposition("Unity_BigWin_Loop_AECompData");
			// Tiles follow array order: LogoRed becomes tile 0 and LogoWhite tile 1.
			string[] textureNames = new string[]
			{
				"INF_XX_LogoRed",
				"INF_XX_LogoWhite"
			};
			this.pTileMap_INF_XX_Logos = base.GetPhantomTileMap(textureNames);
			string[] textureNames2 = new string[]
			{
				"TransparentRectangle",
				"WhiteRectangle"
			};
			// A two-tile map, with TransparentRectangle as tile 0 and WhiteRectangle as tile 1,
			// wrapped so it animates across tiles 0 to 1 at a rate of 8.
			this.animTileMap_WhiteRectangle = new AnimatingTileMap(base.GetPhantomTileMap(textureNames2), 0, 1, 8f);
			// Every font comes from the one Fonts JSON file, picked out by a name prefix.
			this.pFont_BigWinAndTally = base.GetPhantomFont("Fonts", "BigWinAndTallyFont_");
			this.pFont_BigWinNarrow = base.GetPhantomFont("Fonts", "BigWinTallyFontNarrow_");
			this.pFont_BurstLines = base.GetPhantomFont("Fonts", "BurstLinesFont_");
			this.pFont_MessageBar = base.GetPhantomFont("Fonts", "MessageBarFont_");
			this.pFont_SmallMeter = base.GetPhantomFont("Fonts", "SmallMeterFont_");
			this.pFont_WinMeter = base.GetPhantomFont("Fonts", "WinMeterFont_");
			this.pFont_WinMeterNarrow = base.GetPhantomFont("Fonts", "WinMeterFontNarrow_");
			this.pParticle_CoinBurst = base.GetParticleSystem("CoinBurst");
			this.pParticle_AnticipationReel = base.GetParticleSystem("AnticipationReel");
			this.pParticle_AnticipationSymbol = base.GetParticleSystem("AnticipationSymbol");
			// Array slots do not follow the clip numbers: slot 0 holds clip 5, slot 12 holds clip
			// 1 and slot 15 holds clip 2. Callers index by slot, so the clip heard depends on this
			// table.
			this.pSample_BonusWinLine[0] = base.GetPhantomSample("JW2_BONUS_WINLINE_5", true);
			this.pSample_BonusWinLine[1] = base.GetPhantomSample("JW2_BONUS_WINLINE_7", true);
			this.pSample_BonusWinLine[2] = base.GetPhantomSample("JW2_BONUS_WINLINE_8", true);
			this.pSample_BonusWinLine[3] = base.GetPhantomSample("JW2_BONUS_WINLINE_6", true);
			this.pSample_BonusWinLine[4] = base.GetPhantomSample("JW2_BONUS_WINLINE_9", true);
			this.pSample_BonusWinLine[5] = base.GetPhantomSample("JW2_BONUS_WINLINE_11", true);
			this.pSample_BonusWinLine[6] = base.GetPhantomSample("JW2_BONUS_WINLINE_12", true);
			this.pSample_BonusWinLine[7] = base.GetPhantomSample("JW2_BONUS_WINLINE_10", true);
			this.pSample_BonusWinLine[8] = base.GetPhantomSample("JW2_BONUS_WINLINE_13", true);
			this.pSample_BonusWinLine[9] = base.GetPhantomSample("JW2_BONUS_WINLINE_15", true);
			this.pSample_BonusWinLine[10] = base.GetPhantomSample("JW2_BONUS_WINLINE_16", true);
			this.pSample_BonusWinLine[11] = base.GetPhantomSample("JW2_BONUS_WINLINE_14", true);
			this.pSample_BonusWinLine[12] = base.GetPhantomSample("JW2_BONUS_WINLINE_1", true);
			this.pSample_BonusWinLine[13] = base.GetPhantomSample("JW2_BONUS_WINLINE_3", true);
			this.pSample_BonusWinLine[14] = base.GetPhantomSample("JW2_BONUS_WINLINE_4", true);
			this.pSample_BonusWinLine[15] = base.GetPhantomSample("JW2_BONUS_WINLINE_2", true);
			this.pSample_BigWin = base.GetPhantomSample("BIG_WIN", true);
			this.pSample_ChunkReelStop = base.GetPhantomSample("CHUNKREELSTOP", true);
			this.pSample_MoneyBurstTransCloseV4 = base.GetPhantomSample("MONEYBURST_TRANS_CLOSE_v4", true);
			this.pSample_MoneyBurstTransitionOpen = base.GetPhantomSample("MONEYBURST_TRANSITION_OPEN", true);
			this.pSample_ReelStop = base.GetPhantomSample("REELSTOP", true);
			// The help fields cross the file names: pSample_help loads HELP_PAY_IN, helpPrevious
			// loads BACK, helpReturnToGame loads HELP_PAY_OUT and helpNext loads FORWARD.
			this.pSample_help = base.GetPhantomSample("HELP_PAY_IN", true);
			this.pSample_helpPrevious = base.GetPhantomSample("BACK", true);
			this.pSample_helpReturnToGame = base.GetPhantomSample("HELP_PAY_OUT", true);
			this.pSample_helpNext = base.GetPhantomSample("FORWARD", true);
			// RocketLaunch loads launchSparkle, and Explosion1 to Explosion3 load the three
			// glitter clips in the order they were registered.
			this.pSample_RocketLaunch = base.GetPhantomSample("launchSparkle", true);
			this.pSample_Explosion1 = base.GetPhantomSample("ExplosionGlitter", true);
			this.pSample_Explosion2 = base.GetPhantomSample("ExplosionGlitter2", true);
			this.pSample_Explosion3 = base.GetPhantomSample("ExplosionCoinsGlitter", true);
			// Builds the coordinate loader from the MoneyBurstHD_Coords text asset registered in
			// InitAssetConfigs.
			this.cl_HydraMoneyBurstHD = base.GetCoordLoader("MoneyBurstHD_Coords");
		}

		public PhantomTexture pTexture_PLT_BG_ReelFrame_NonAlpha_A;

		public PhantomTexture pTexture_PLT_BG_ReelFrame_NonAlpha_B;

		public PhantomTexture pTexture_PLT_BG_ReelFrame_Alpha_A;

		public PhantomTexture pTexture_PLT_BG_ReelFrame_Alpha_B;

		public PhantomTexture pTexture_PLT_BG_ReelFrame_Alpha_C;

		public PhantomTexture pTexture_PLT_BG_ReelFrame_Alpha_D;

		public PhantomTexture pTexture_PLT_FS_ReelFrame_NonAlpha_A;

		public PhantomTexture pTexture_PLT_FS_ReelFrame_NonAlpha_B;

		public PhantomTexture pTexture_PLT_FS_ReelFrame_Alpha_A;

		public PhantomTexture pTexture_PLT_FS_ReelFrame_Alpha_B;

		public PhantomTexture pTexture_PLT_FS_ReelFrame_Alpha_C;

		public PhantomTexture pTexture_PLT_FS_ReelFrame_Alpha_D;

		public PhantomTexture pTexture_FRM_BG_Teeth_L1;

		public PhantomTexture pTexture_INF_XX_BonusReelsInPlay;

		public PhantomTexture pTexture_FRM_XX_BurstBars_L0;

		public PhantomTexture pTexture_FRM_FS_Teeth_L1;

		public PhantomTexture pTexture_INF_XX_LogoWhite;

		public PhantomTexture pTexture_INF_XX_LogoRed;

		public AnimatingAEComposition ae_Tally;

		public AnimatingAEComposition ae_BigWin_Intro;

		public AnimatingAEComposition ae_BigWin_Loop;

		public AnimatingAEComposition ae_Transition;

		public PhantomTileMap pTileMap_BigWin;

		public PhantomTileMap pTileMap_AnticipationLarge;

		public PhantomTileMap pTileMap_AnticipationSmall;

		public PhantomTileMap pTileMap_Fireworks;

		public PhantomTileMap pTileMap_INF_XX_Logos;

		/// <summary>
		/// Built in InitializeAssets from the two-rectangle tile map, with the white rectangle as
		/// tile 1.
		/// </summary>
		public AnimatingTileMap animTileMap_WhiteRectangle;

		public PhantomFont pFont_BigWinAndTally;

		public PhantomFont pFont_BigWinNarrow;

		public PhantomFont pFont_BurstLines;

		public PhantomFont pFont_MessageBar;

		public PhantomFont pFont_SmallMeter;

		public PhantomFont pFont_WinMeter;

		public PhantomFont pFont_WinMeterNarrow;

		public PhantomParticleSystem pParticle_CoinBurst;

		public PhantomParticleSystem pParticle_AnticipationReel;

		public PhantomParticleSystem pParticle_AnticipationSymbol;

		/// <summary>
		/// Sized to 16 here to match the sixteen registered clips; InitializeAssets fills every
		/// slot.
		/// </summary>
		public PhantomSample[] pSample_BonusWinLine = new PhantomSample[16];

		public PhantomSample pSample_BigWin;

		public PhantomSample pSample_ChunkReelStop;

		public PhantomSample pSample_MoneyBurstTransCloseV4;

		public PhantomSample pSample_MoneyBurstTransitionOpen;

		public PhantomSample pSample_ReelStop;

		public PhantomSample pSample_helpPrevious;

		public PhantomSample pSample_helpReturnToGame;

		public PhantomSample pSample_helpNext;

		public PhantomSample pSample_help;

		public PhantomSample pSample_RocketLaunch;

		public PhantomSample pSample_Explosion1;

		public PhantomSample pSample_Explosion2;

		public PhantomSample pSample_Explosion3;

		public CoordLoader cl_HydraMoneyBurstHD;
	}
}
