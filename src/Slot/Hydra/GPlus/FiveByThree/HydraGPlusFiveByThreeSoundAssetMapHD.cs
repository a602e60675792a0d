
/*
 * Queues the "anticipation" audio file from the single HD five-by-three bundle; unlike the non-HD
 * map, InitializeAssets assigns no field, so no sample is exposed here.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public class HydraGPlusFiveByThreeSoundAssetMapHD : AssetMap
	{

		public HydraGPlusFiveByThreeSoundAssetMapHD(Atlas atlas, bool bUsesSlimmedAssets)
			: base(atlas)
		{
		}
		
		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs ();

			AssetConfig assetConfig;

			assetConfig = new AssetConfig ("HydraGPlusFiveByThreeHD.unity3d");
			
			assetConfig.AddFileToLoad (new AssetData("anticipation", AssetType.Audio));	
			assetConfigs.Add (assetConfig);

		}
		
		protected override void InitializeAssets ()
		{
			base.InitializeAssets ();
		}
		
	}


}
