/*
 * Declares the GPlus HD game's audio clips and loads them in two passes. InitAssetConfigs first
 * runs the base setup, then lists every clip under one config for the HydraGPlus.unity3d bundle
 * and appends that config to assetConfigs. InitializeAssets first runs the base setup, then
 * fetches each clip into the public sample fields and arrays. It looks each clip up by the exact
 * name registered earlier, so the two lists must change together.
 */
using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using UnityEngine.UI;



namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD
{
	public class HydraGPlusSoundAssetMapHD : AssetMap
	{

		//Sound sound
		public PhantomSample pSample_GPLUSBigWin;
		public PhantomSample pSample_GPLUSRB_BELLS3a;
		public PhantomSample pSample_GPLUSSymbolTransition;
		public PhantomSample pSample_GPLUSCymbalRoll;

		/// <summary>
		/// Slot i holds clip number i + 1, so the 19 slots of each array cover clips 1 to 19; for
		/// example, pSample_BangUps[0] is bang1.
		/// </summary>
		public PhantomSample[] pSample_BangUps = new PhantomSample[19];
		public PhantomSample[] pSample_Stingers = new PhantomSample[19];



		/// <summary>
		/// Filled from the "norvatix" clips, with norvatix1 at index 0.
		/// </summary>
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[9];

		public HydraGPlusSoundAssetMapHD(Atlas atlas) : base(atlas)
		{

		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig hydraGPlusAssetConfig = new AssetConfig("HydraGPlus" + ".unity3d");
			for (int i = 1; i <= 19; i++)
			{
				hydraGPlusAssetConfig.AddFileToLoad(new AssetData("bang" + i, "bang" + i, AssetType.Audio));
				// Every bang from 1 to 19 is registered, but stingers start at 4, so only stinger4
				// to stinger19 are listed, 16 clips in all.
				if (i >= 4)
				{
					hydraGPlusAssetConfig.AddFileToLoad(new AssetData("stinger" + (i), "stinger" + (i), AssetType.Audio));
				}
			}

			for (int i = 1; i <= 9; i++)
			{
				hydraGPlusAssetConfig.AddFileToLoad(new AssetData("norvatix" + i, "norvatix" + i, AssetType.Audio));
			}

			hydraGPlusAssetConfig.AddFileToLoad(new AssetData("BigWin2", "BigWin2", AssetType.Audio));
			hydraGPlusAssetConfig.AddFileToLoad(new AssetData("RB_BELLS3a", "RB_BELLS3a", AssetType.Audio));
			hydraGPlusAssetConfig.AddFileToLoad(new AssetData("SymbolTransition", "SymbolTransition", AssetType.Audio));
			hydraGPlusAssetConfig.AddFileToLoad(new AssetData("CymbalRoll", "CymbalRoll", AssetType.Audio));


			assetConfigs.Add(hydraGPlusAssetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			for (int i = 0; i < 19; i++)
			{
				pSample_BangUps[i] = GetPhantomSample("bang" + (i + 1), true);
				// Index 3 maps to stinger4, the first stinger registered, so slots 0 to 2 of
				// pSample_Stingers keep their default null.
				if (i >= 3)
				{
					pSample_Stingers[i] = GetPhantomSample("stinger" + (i + 1), true);
				}
			}

			for (int i = 0; i < 9; i++)
			{
				pSamples_StoryboardMusic[i] = GetPhantomSample("norvatix" + (i + 1), true);
			}

			pSample_GPLUSBigWin = GetPhantomSample("BigWin2", true);
			pSample_GPLUSRB_BELLS3a = GetPhantomSample("RB_BELLS3a", true);
			pSample_GPLUSSymbolTransition = GetPhantomSample("SymbolTransition", true);
			pSample_GPLUSCymbalRoll = GetPhantomSample("CymbalRoll", true);
		}

	}

}
