/*
 * Lists the audio for the five-by-four game in either a slim or a full bundle, as chosen at
 * construction, then resolves the big win samples and two sample arrays by name. InitAssetConfigs
 * builds a single config holding the anticipation, trigger and named clips and appends it to
 * assetConfigs. InitializeAssets runs after base initialization and looks up each sample under the
 * name used at registration.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
    public class HydraGPlusFiveByFourSoundAssetMapHD : AssetMap
    {
        /// All the phantom samples.
        public PhantomSample pSample_SuperBigWin;
        public PhantomSample pSample_MegaBigWin;
        /// <summary>
        /// The five trigger samples sit at slots 0–4 and come from the clips named Trigger1 to
        /// Trigger5.
        /// </summary>
        public PhantomSample[] pSample_Trigs = new PhantomSample[5];
        public PhantomSample[] pSample_Anticipations = new PhantomSample[4];

        // do we want to use a slimmed asset bundle or a full asset bundle?
        private bool bUseSlimmedBundle = true;

        public HydraGPlusFiveByFourSoundAssetMapHD(Atlas atlas, bool bUsesSlimmedAssets) : base(atlas)
        {
            bUseSlimmedBundle = bUsesSlimmedAssets;
        }

        protected override void InitAssetConfigs()
        {
            // Base configs are set up first, and this map's config is added after them at the end
            // of the method.
            base.InitAssetConfigs();

            AssetConfig assetConfig;
            if (bUseSlimmedBundle)
            {
                assetConfig = new AssetConfig("HydraGPlusFiveByFourSlim.unity3d");
            }
            else
            {
                assetConfig = new AssetConfig("HydraGPlusFiveByFourFull.unity3d");
            }

            for (int iIndex = 1; iIndex <= 4; iIndex++)
            {
                assetConfig.AddFileToLoad(new AssetData("GPLUS5X4Anticipation" + iIndex.ToString(), AssetType.Audio));
            }

            // Registers Trigger1 to Trigger5. These names have no GPLUS5X4 prefix, unlike the
            // other clips.
            for (int iIndex = 1; iIndex <= 5; iIndex++)
            {
                assetConfig.AddFileToLoad(new AssetData("Trigger" + iIndex.ToString(), AssetType.Audio));
            }

            // Only the two big win clips among these six are bound to fields in InitializeAssets.
            assetConfig.AddFileToLoad(new AssetData("GPLUS5X4denom", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GPLUS5X4GPlusMechSuperBigWin", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GPLUS5X4MEGA_BIG_WIN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GPLUS5X4SlotButtonPress", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GPLUS5X4SlotButtonRelease", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GPLUS5X4MouseOver", AssetType.Audio));

            assetConfigs.Add(assetConfig);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            pSample_SuperBigWin = GetPhantomSample("GPLUS5X4GPlusMechSuperBigWin", true);
            pSample_MegaBigWin = GetPhantomSample("GPLUS5X4MEGA_BIG_WIN", true);

            for (int iIndex = 0; iIndex < 4; iIndex++)
            {
                pSample_Anticipations[iIndex] = GetPhantomSample("GPLUS5X4Anticipation" + (iIndex + 1).ToString(), true);
            }

            // Slot iIndex receives clip number iIndex + 1, for example slot 2 gets Trigger3.
            for (int iIndex = 0; iIndex < 5; iIndex++)
            {
                pSample_Trigs[iIndex] = GetPhantomSample("Trigger" + (iIndex + 1).ToString(), true);
            }
        }
    }
}
