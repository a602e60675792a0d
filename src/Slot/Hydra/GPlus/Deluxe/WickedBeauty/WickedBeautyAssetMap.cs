namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	/// <summary>
	/// The game's bundle: help screens, reel plate, symbol animations, music, math and
	/// coordinates; the fields are filled once InitializeAssets has run.
	/// </summary>
	public class WickedBeautyAssetMap : AssetMap
	{
		public PhantomTexture[] pTextures_HelpScreen = new PhantomTexture[5];
		public PhantomTexture pTexture_Reelplate;

		/// <summary>
		/// Indexed by the symbol IDs of WickedBeautySlotEnums.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;
		public AnimatingTileMap[] pAnims_Free;

		public PhantomSample pSample_WICKED_BEAUTY_MUSIC;
		public PhantomSample pSample_WICKED_BEAUTY_MUSIC_INTRO;
		public PhantomSample pSample_WICKED_BEAUTY_MUSIC_END;
		public PhantomSample pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL;

		public MathLoader ml_WickedBeauty;
		public CoordLoader cl_WickedBeauty;

		public WickedBeautyAssetMap(Atlas atlas) : base(atlas) {}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config = new AssetConfig("WickedBeauty.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 5);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 3);

			// The first name is the key GetPhantomSample reads below.
			config.AddFileToLoad(new AssetData("SND_WICKED_BEAUTY_MUSIC", "WICKED_BEAUTY_MUSIC", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_WICKED_BEAUTY_MUSIC_INTRO", "WICKED_BEAUTY_MUSIC_INTRO", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_WICKED_BEAUTY_MUSIC_END", "WICKED_BEAUTY_MUSIC_END", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_PIRATESHIP_MUSIC_INTRO_CYMBAL", "PIRATESHIP_MUSIC_INTRO_CYMBAL", AssetType.Audio));

			config.AddFileToLoad(new AssetData("WickedBeauty96Percent", AssetType.Text));
			config.AddFileToLoad(new AssetData("WickedBeautyCoords", AssetType.Text));

			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			for (int i = 0; i < pTextures_HelpScreen.Length; i++)
			{
				pTextures_HelpScreen[i] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("HelpScreen_", i));
			}

			pTexture_Reelplate = GetPhantomTextureFromJSON("Reelplate");

			// In the order of the symbol IDs; the mystery symbol shows its own art until the reels
			// replace it.
			string[] strSymbols = { "Wild", "Cauldron", "Owl", "Cat", "Book", "Hat", "Feather", "Ace", "King", "Queen", "Jack", "Mystery", "Bonus" };

			// The wild and the bonus animate (24 frames each, as "Wild_01"); the others are one
			// still frame. The free spins use the same art.
			PhantomTileMap pWildAnimation = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Wild_", 24));
			PhantomTileMap pBonusAnimation = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Bonus_", 24));

			pAnims_Main = new AnimatingTileMap[WickedBeautySlotEnums.SYMBOL_COUNT];
			pAnims_Free = new AnimatingTileMap[WickedBeautySlotEnums.SYMBOL_COUNT];

			for (int i = 0; i < WickedBeautySlotEnums.SYMBOL_COUNT; i++)
			{
				PhantomTileMap pStill = GetPhantomTileMap(new string[] { strSymbols[i] + "Symbol" });
				PhantomTileMap pAnimation = (i == WickedBeautySlotEnums.SYMBOL_WILD) ? pWildAnimation : ((i == WickedBeautySlotEnums.SYMBOL_BONUS) ? pBonusAnimation : null);
				int iLastFrame = (pAnimation != null) ? pAnimation.GetNumFrames() - 1 : 0;

				pAnims_Main[i] = new AnimatingTileMap(pStill, pAnimation, 0, 0, iLastFrame, 16.0f, false);
				pAnims_Free[i] = new AnimatingTileMap(pStill, pAnimation, 0, 0, iLastFrame, 16.0f, false);
			}

			pSample_WICKED_BEAUTY_MUSIC = GetPhantomSample("SND_WICKED_BEAUTY_MUSIC", true);
			pSample_WICKED_BEAUTY_MUSIC_INTRO = GetPhantomSample("SND_WICKED_BEAUTY_MUSIC_INTRO", true);
			pSample_WICKED_BEAUTY_MUSIC_END = GetPhantomSample("SND_WICKED_BEAUTY_MUSIC_END", true);
			pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL = GetPhantomSample("SND_PIRATESHIP_MUSIC_INTRO_CYMBAL", true);

			ml_WickedBeauty = GetMathLoader("WickedBeauty96Percent", false, false);
			cl_WickedBeauty = GetCoordLoader("WickedBeautyCoords");
		}
	}
}
