/*
 * Holds the HD art one family of games shares, loaded from a single bundle in the two passes the
 * base AssetMap drives. InitAssetConfigs registers every file to load, and InitializeAssets looks
 * each one up by the name it was registered under and fills the public fields. The two eight-frame
 * animations are assembled from numbered frame names. The fonts and particle systems come from
 * their own registered files, and pCoordsHD hands the layout to whatever draws these pieces.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Art of the G+ Deluxe games in high graphics mode, from their HD bundle: the reel frame (core
	/// and sides), the start button, the free spins awarded and more-spins panels, the tally screen,
	/// the big win meter, their fonts and particles, and the layout (pCoordsHD, indexed by
	/// HDHydraGPlusDeluxeMediaController's COORDS_ constants).
	/// </summary>
	public class HydraGPlusDeluxeHDAssetMap : AssetMap
	{
		//*** Textures ***
		public PhantomTexture pTexture_ReelFrameCore;
		public PhantomTexture pTexture_ReelFrameLeft;
		public PhantomTexture pTexture_ReelFrameRight;
		public PhantomTexture pTexture_FreeSpinsAwardedText;
		public PhantomTexture pTexture_MoreSpinsAwarded;
		public PhantomTexture pTexture_StartButtonBottom;
		public PhantomTexture pTexture_StartButtonLeft;
		public PhantomTexture pTexture_StartButtonRight;
		public PhantomTexture pTexture_StartButtonTop;
		public PhantomTexture pTexture_StartButtonOnClickOverlay;
		public PhantomTexture pTexture_TallyScreenCenter;
		public PhantomTexture pTexture_TallyScreenBottom;
		public PhantomTexture pTexture_TallyScreenLeft;
		public PhantomTexture pTexture_TallyScreenRight;
		public PhantomTexture pTexture_BigWinBackground;
		//*** Textures End ***

		//*** Anims ***
		public AnimatingTileMap pAnim_StartButtonCore;
		public AnimatingTileMap pAnim_BigWinMeterCenter;
		//*** Anims End ***

		//*** Fonts ***
		public PhantomFont pFont_BigWin;
		public PhantomFont pFont_Tally;
		//*** Fonts End ***

		//*** Particles ***
		public NewPhantomParticleSystem pParticleSys_1Sparkles;
		public NewPhantomParticleSystem pParticleSys_2Coins;
		public NewPhantomParticleSystem pParticleSys_3Gems;
		public NewPhantomParticleSystem pParticleSys_Fireworks;
		public NewPhantomParticleSystem pParticleSys_MoreFSAwarded;
		public NewPhantomParticleSystem pParticleSys_AnticipationFrameG_Plus5x4;
		//*** Particles End ***

		public CoordLoader pCoordsHD;

		/// <summary>
		/// Frames of the start button's glow and of the big win meter's middle.
		/// </summary>
		private const int START_BUTTON_FRAMES = 8;
		private const int BIG_WIN_METER_FRAMES = 8;

		/// <summary>
		/// Only hands the atlas to AssetMap; every field stays null until InitializeAssets assigns
		/// it.
		/// </summary>
		public HydraGPlusDeluxeHDAssetMap(Atlas atlas)
			: base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// Called before this map's bundle is added, so whatever the base registers stays
			// alongside it.
			base.InitAssetConfigs();

			AssetConfig config = new AssetConfig("HydraGPlusDeluxeHD.unity3d");

			// GetPhantomTextureFromJSON and GetPhantomTileMap are given only entry names, never
			// one of these three files; only the font lookups name a file, GPlusDeluxeHDFonts.
			config.AddFileToLoad(new JsonAssetData("GPlusDeluxeHD1"));
			config.AddFileToLoad(new JsonAssetData("GPlusDeluxeHD2"));
			config.AddFileToLoad(new JsonAssetData("GPlusDeluxeHDFonts"));

			// Each wrapped particle system is registered under the exact name InitializeAssets
			// later passes to GetNewParticleSystem, so the two lists must change together.
			config.AddFileToLoad(new WrappedAssetData("1Sparkles", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("2Coins", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("3Gems", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("Unity_GPlus_Fireworks", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("MoreFSAwarded", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("AnticipationFrameG_Plus5x4", typeof(NewPhantomParticleSystem)));

			// Read by pCoordsHD; its entries follow the COORDS_ order of the HD media controller.
			config.AddFileToLoad(new AssetData("GPlusDeluxeHDCoords", AssetType.Text));

			// Without this Add the config above never joins assetConfigs, and none of its files is
			// listed for loading.
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// Entry names are the field names without the pTexture_ prefix.
			pTexture_ReelFrameCore = GetPhantomTextureFromJSON("ReelFrameCore");
			pTexture_ReelFrameLeft = GetPhantomTextureFromJSON("ReelFrameLeft");
			pTexture_ReelFrameRight = GetPhantomTextureFromJSON("ReelFrameRight");
			pTexture_FreeSpinsAwardedText = GetPhantomTextureFromJSON("FreeSpinsAwardedText");
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");
			pTexture_StartButtonBottom = GetPhantomTextureFromJSON("StartButtonBottom");
			pTexture_StartButtonLeft = GetPhantomTextureFromJSON("StartButtonLeft");
			pTexture_StartButtonRight = GetPhantomTextureFromJSON("StartButtonRight");
			pTexture_StartButtonTop = GetPhantomTextureFromJSON("StartButtonTop");
			pTexture_StartButtonOnClickOverlay = GetPhantomTextureFromJSON("StartButtonOnClickOverlay");
			pTexture_TallyScreenCenter = GetPhantomTextureFromJSON("TallyScreenCenter");
			pTexture_TallyScreenBottom = GetPhantomTextureFromJSON("TallyScreenBottom");
			pTexture_TallyScreenLeft = GetPhantomTextureFromJSON("TallyScreenLeft");
			pTexture_TallyScreenRight = GetPhantomTextureFromJSON("TallyScreenRight");
			pTexture_BigWinBackground = GetPhantomTextureFromJSON("BigWinBackground");

			// The one counter serves both frame-name loops.
			int i;
			// The suffix is i + 1, so the names run "StartButtonCore_1" to "StartButtonCore_8"
			// while the array runs 0 to 7; the constant alone sets how many names are asked for.
			string[] ani_StartButtonCore = new string[START_BUTTON_FRAMES];
			for (i = 0; i < ani_StartButtonCore.Length; i++)
			{
				ani_StartButtonCore[i] = "StartButtonCore_" + (i + 1).ToString();
			}

			string[] ani_BigWinMeterCenter = new string[BIG_WIN_METER_FRAMES];
			for (i = 0; i < ani_BigWinMeterCenter.Length; i++)
			{
				ani_BigWinMeterCenter[i] = "BigWinMeterCenter_" + (i + 1).ToString();
			}

			PhantomTileMap pTileMap_StartButtonCore = GetPhantomTileMap(ani_StartButtonCore);
			PhantomTileMap pTileMap_BigWinMeterCenter = GetPhantomTileMap(ani_BigWinMeterCenter);

			// Both animations get 0 and Length - 1 (0 and 7 for eight frames), the bounds of the
			// name arrays built above, and differ only in 16f against 10f. A change to a frame
			// constant flows through Length without editing these calls.
			pAnim_StartButtonCore = new AnimatingTileMap(pTileMap_StartButtonCore, 0, ani_StartButtonCore.Length - 1, 16f, true, 0f, ani_StartButtonCore.Length - 1, 0);
			pAnim_BigWinMeterCenter = new AnimatingTileMap(pTileMap_BigWinMeterCenter, 0, ani_BigWinMeterCenter.Length - 1, 10f, true, 0f, ani_BigWinMeterCenter.Length - 1, 0);

			// Both fonts read the file registered as GPlusDeluxeHDFonts and differ only by the
			// prefix passed.
			pFont_BigWin = GetPhantomFont("GPlusDeluxeHDFonts", "BigWinFont_");
			pFont_Tally = GetPhantomFont("GPlusDeluxeHDFonts", "TallyFont_");

			pParticleSys_1Sparkles = GetNewParticleSystem("1Sparkles");
			pParticleSys_2Coins = GetNewParticleSystem("2Coins");
			pParticleSys_3Gems = GetNewParticleSystem("3Gems");
			// The field name drops the "Unity_GPlus_" part, but the lookup must still use the full
			// registered name.
			pParticleSys_Fireworks = GetNewParticleSystem("Unity_GPlus_Fireworks");
			pParticleSys_MoreFSAwarded = GetNewParticleSystem("MoreFSAwarded");
			pParticleSys_AnticipationFrameG_Plus5x4 = GetNewParticleSystem("AnticipationFrameG_Plus5x4");

			// Fetched by the name of the text file registered last in InitAssetConfigs; nothing
			// above depends on it.
			pCoordsHD = GetCoordLoader("GPlusDeluxeHDCoords");
		}
	}
}
