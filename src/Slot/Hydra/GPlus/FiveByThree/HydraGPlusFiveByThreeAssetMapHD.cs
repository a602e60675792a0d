namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	/// <summary>
	/// Asset map of the shared five-by-three G+ HD art: the touch-to-start particles and their exit,
	/// the five-of-a-kind particles, the retrigger banner, the reel frame, the big win tiles and the
	/// anticipation sound. InitAssetConfigs registers them in the HydraGPlusFiveByThreeHD bundle and
	/// InitializeAssets fetches them by the same keys.
	/// </summary>
	public class HydraGPlusFiveByThreeAssetMapHD : AssetMap
	{
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_Retrigger;

		public PhantomTileMap pTileMap_BigWin;
		public PhantomTileMap pTileMap_BigWinText;

		public NewPhantomParticleSystem pParticleSystem_TouchToStart;
		public NewPhantomParticleSystem pParticleSystem_TouchToStartExits;
		public NewPhantomParticleSystem pParticleSystem_5ofaKindAnim;

		public PhantomSample pSample_anticipation;

		public HydraGPlusFiveByThreeAssetMapHD(Atlas atlas) : base(atlas) {}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("HydraGPlusFiveByThreeHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "AlphaAssets", 1);

			assetConfig.AddFileToLoad(new WrappedAssetData("TouchToStart", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("TouchToStartExits", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindAnim", typeof(NewPhantomParticleSystem)));

			// The same clip the HD sound map registers; this map hands it to the games.
			assetConfig.AddFileToLoad(new AssetData("anticipation", AssetType.Audio));

			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// The keys must match those registered in InitAssetConfigs or the frame names in the
		/// bundle's JSON.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");

			pTileMap_BigWin = GetPhantomTileMap("BigWin");
			pTileMap_BigWinText = GetPhantomTileMap("BigWinText");

			pParticleSystem_TouchToStart = GetNewParticleSystem("TouchToStart");
			pParticleSystem_TouchToStart.ActivateNewStyleClipping();
			pParticleSystem_TouchToStartExits = GetNewParticleSystem("TouchToStartExits");
			pParticleSystem_TouchToStartExits.ActivateNewStyleClipping();
			pParticleSystem_5ofaKindAnim = GetNewParticleSystem("5ofaKindAnim");
			pParticleSystem_5ofaKindAnim.ActivateNewStyleClipping();

			pSample_anticipation = GetPhantomSample("anticipation", true);
		}
	}
}
