
/*
 * Registers one audio file, "anticipation", from either a slimmed or a full five-by-three bundle,
 * picked by the constructor flag, and after loading exposes it as pSample_Anticipation;
 * InitializeAssets fetches it by the same name InitAssetConfigs queued.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public class HydraGPlusFiveByThreeSoundAssetMap : AssetMap
	{

		// GPlus Specific Sounds - Sprites
		public PhantomSample pSample_Anticipation;

		private bool bUseSlimmedBundle = true;
		public HydraGPlusFiveByThreeSoundAssetMap(Atlas atlas, bool bUsesSlimmedAssets)
			: base(atlas)
		{
			bUseSlimmedBundle = bUsesSlimmedAssets;
		}
		
		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs ();

			AssetConfig assetConfig;
			if(bUseSlimmedBundle)
			{
				assetConfig = new AssetConfig ("HydraGPlusFiveByThreeSlim.unity3d");
			}
			else
			{
				assetConfig = new AssetConfig ("HydraGPlusFiveByThreeFull.unity3d");
			}
			assetConfig.AddFileToLoad (new AssetData("anticipation", AssetType.Audio));	
			assetConfigs.Add (assetConfig);

		}
		
		protected override void InitializeAssets ()
		{
			base.InitializeAssets ();
			pSample_Anticipation = GetPhantomSample("anticipation", true);
		}

	}


}
