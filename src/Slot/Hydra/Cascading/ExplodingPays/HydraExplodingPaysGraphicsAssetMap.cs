/*
 * Loads the exploding pays family's fonts and screen coordinates from one asset bundle and exposes
 * them as public fields. InitAssetConfigs registers the bundle with a font JSON file and a
 * coordinate text file. InitializeAssets reads from those files by name.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// The exploding pays family's own art: its meter, game, free spin and thermometer fonts and
	/// the screen coordinates of its meters and buttons.
	/// </summary>
	public class HydraExplodingPaysGraphicsAssetMap : AssetMap
	{
		public PhantomFont pFont_MeterFont;
		public PhantomFont pFont_GameFont;
		public PhantomFont pFont_FSFont;
		public PhantomFont pFont_ThermometerFont;

		public CoordLoader pCoordLoader_ExplodingPays;

		public HydraExplodingPaysGraphicsAssetMap(Atlas atlas) : base(atlas)
		{ }

		protected override void InitAssetConfigs()
		{
			// Calling the base first keeps whatever configs the base map registers.
			base.InitAssetConfigs();
			AssetConfig pConfig = new AssetConfig("HydraExplodingPays.unity3d");
			// InitializeAssets looks these file names up, so they must match what it asks for.
			pConfig.AddFileToLoad(new JsonAssetData("HydraExplodingPaysFonts"));
			pConfig.AddFileToLoad(new AssetData("HydraExplodingPays_ScreenCoords", AssetType.Text));
			assetConfigs.Add(pConfig);
		}

		protected override void InitializeAssets()
		{
			// All four fonts come from the same JSON file and differ only by name prefix.
			pFont_MeterFont = GetPhantomFont("HydraExplodingPaysFonts", "MeterFont_");
			pFont_GameFont = GetPhantomFont("HydraExplodingPaysFonts", "GameFont_");
			pFont_FSFont = GetPhantomFont("HydraExplodingPaysFonts", "FSFont_");
			pFont_ThermometerFont = GetPhantomFont("HydraExplodingPaysFonts", "ThermometerFont_");
			pCoordLoader_ExplodingPays = GetCoordLoader("HydraExplodingPays_ScreenCoords");
		}
	}
}
