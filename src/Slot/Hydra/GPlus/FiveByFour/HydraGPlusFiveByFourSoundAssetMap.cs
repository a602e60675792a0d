/*
 * Registers the audio clips for a five-by-four slot game and then binds some of them to sample
 * fields once they are loaded. The constructor flag chooses whether the slim or the full asset
 * bundle is used. InitAssetConfigs lists four anticipation clips, five trigger clips and six named
 * clips in one config. InitializeAssets then looks up the two big win samples and fills the
 * anticipation and trigger arrays using the same names, so the names in the two methods must
 * match.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
    public class HydraGPlusFiveByFourSoundAssetMap : AssetMap
    {
        /// All the phantom samples.
        public PhantomSample pSample_SuperBigWin;
        public PhantomSample pSample_MegaBigWin;
        /// <summary>
        /// Slot i holds the clip registered as Trigger(i+1), so slot 0 is Trigger1 and slot 4 is
        /// Trigger5; every slot stays null until InitializeAssets runs.
        /// </summary>
        public PhantomSample[] pSample_Trigs = new PhantomSample[5];
        public PhantomSample[] pSample_Anticipations = new PhantomSample[4];

        // do we want to use a slimmed asset bundle or a full asset bundle?
        private bool bUseSlimmedBundle = true;

        public HydraGPlusFiveByFourSoundAssetMap(Atlas atlas, bool bUsesSlimmedAssets) : base(atlas)
        {
            bUseSlimmedBundle = bUsesSlimmedAssets;
        }

        protected override void InitAssetConfigs()
        {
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

            // Clip names start at 1, so this loop registers GPLUS5X4Anticipation1 to
            // GPLUS5X4Anticipation4, one for each of the four array slots.
            for (int iIndex = 1; iIndex <= 4; iIndex++)
            {
                assetConfig.AddFileToLoad(new AssetData("GPLUS5X4Anticipation" + iIndex.ToString(), AssetType.Audio));
            }

            for (int iIndex = 1; iIndex <= 5; iIndex++)
            {
                assetConfig.AddFileToLoad(new AssetData("Trigger" + iIndex.ToString(), AssetType.Audio));
            }

            // The denom, button and mouse-over clips are loaded, but no field in this class is
            // bound to them.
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

            // The index shifts by one: slot 0 gets GPLUS5X4Anticipation1 and slot 3 gets
            // GPLUS5X4Anticipation4.
            for (int iIndex = 0; iIndex < 4; iIndex++)
            {
                pSample_Anticipations[iIndex] = GetPhantomSample("GPLUS5X4Anticipation" + (iIndex + 1).ToString(), true);
            }

            for (int iIndex = 0; iIndex < 5; iIndex++)
            {
                pSample_Trigs[iIndex] = GetPhantomSample("Trigger" + (iIndex + 1).ToString(), true);
            }
        }
    }
}
