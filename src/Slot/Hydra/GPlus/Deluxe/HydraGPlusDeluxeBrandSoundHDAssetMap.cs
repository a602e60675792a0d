/*
 * Registers the HD bundle's anticipation, bell and five bonus-trigger clips and binds them to
 * sample fields with the same names and keys as HydraGPlusDeluxeBrandAssetMap. InitAssetConfigs
 * chooses the bundle name from CONFIG_UsingBrandedGraphics. InitializeAssets runs the base step
 * first and then fills the fields.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
    public class HydraGPlusDeluxeBrandSoundHDAssetMap : AssetMap
    {

        //*** Samples ***
        public PhantomSample pSample_Anticipation;
        public PhantomSample pSample_Bell;
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[5];
        //*** Samples End ***

        public HydraGPlusDeluxeBrandSoundHDAssetMap(Atlas atlas)
            : base(atlas)
        {
            
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            string bundle_Name;

            if (HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics == true)
            {
                bundle_Name = "HydraGplusDeluxeBrandedHD.unity3d";
            }
            else
            {
                //Should not happen for now anyway.
                bundle_Name = "ERROR";
            }

            // The config takes whichever bundle name the branch above set; the clip entries below
            // are the same in either case.
            AssetConfig config = new AssetConfig(bundle_Name);

            //Anticipation
            config.AddFileToLoad(new AssetData("SND_Anticipation", "Anticipation", AssetType.Audio));

            //Bell
            config.AddFileToLoad(new AssetData("SND_Bell", "Bell", AssetType.Audio));

            //Bonus trigger variations
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
            

            assetConfigs.Add(config);
        }

        protected override void InitializeAssets()
        {

            // The base initialization runs before this map's samples are fetched.
            base.InitializeAssets();

            //Setup Samples

            for (int i = 0; i < pSamples_BonusTrigger.Length; i++)
            {
                // Uses the same key pattern as the brand map: i = 0 gives "SND_BONUS_TRIGGER_1",
                // up to i = 4, which gives "SND_BONUS_TRIGGER_5".
                pSamples_BonusTrigger[i] = GetPhantomSample("SND_BONUS_TRIGGER_" + (i + 1).ToString(), true);
            }

            pSample_Anticipation = GetPhantomSample("SND_Anticipation", true);
            pSample_Bell = GetPhantomSample("SND_Bell", true);
        }
    }

}
