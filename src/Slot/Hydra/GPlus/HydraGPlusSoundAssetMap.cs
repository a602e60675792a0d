/*
 * Loads the sound samples for the "HydraGPlus.unity3d" bundle. InitAssetConfigs registers each
 * audio file under a name, and InitializeAssets later fetches each sample by that same name into
 * the fields. Numbered bang, stinger and music files go into arrays, and four single samples go
 * into their own fields. Renaming a file on one side without the other leaves its field
 * unresolved.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	public class HydraGPlusSoundAssetMap : AssetMap
	{
		public PhantomSample pSample_GPLUSBigWin;
		public PhantomSample pSample_GPLUSRB_BELLS3a;
		public PhantomSample pSample_GPLUSSymbolTransition;
		public PhantomSample pSample_GPLUSCymbalRoll;
		public PhantomSample[] pSample_BangUps = new PhantomSample[19];
		public PhantomSample[] pSample_Stingers = new PhantomSample[19];
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[9];

		public HydraGPlusSoundAssetMap(Atlas atlas) : base(atlas) {}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig gplus = new AssetConfig("HydraGPlus.unity3d");
			for(int i = 1; i <= 19 ; i++)
			{
				gplus.AddFileToLoad(new AssetData("bang"+i, "bang"+i, AssetType.Audio));
				// Stingers exist only for numbers 4 to 19, which makes 16 files. Bangs cover all
				// 19.
				if(i >= 4)
				{
					gplus.AddFileToLoad(new AssetData("stinger"+i, "stinger"+i, AssetType.Audio));
				}
			}

			for(int i = 1; i <= 9; i++)
			{
				gplus.AddFileToLoad(new AssetData("norvatix"+i, "norvatix"+i, AssetType.Audio));
			}
			gplus.AddFileToLoad(new AssetData("BigWin2", "BigWin2", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("RB_BELLS3a", "RB_BELLS3a", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("SymbolTransition", "SymbolTransition", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("CymbalRoll", "CymbalRoll", AssetType.Audio));

			assetConfigs.Add(gplus);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			for(int i = 0; i < 19; i++)
			{
				// Array index is the file number minus one, so "bang1" lands at index 0.
				pSample_BangUps[i] = GetPhantomSample("bang"+(i+1));
				// Stinger slots 0 to 2 stay null. For example, i = 3 loads "stinger4".
				if(i >= 3)
				{
					pSample_Stingers[i] = GetPhantomSample("stinger"+(i+1));
				}
			}
			// The nine norvatix samples fill pSamples_StoryboardMusic in order, "norvatix1"
			// landing at index 0.
			for(int i = 0; i < 9; i++) 
			{
				pSamples_StoryboardMusic[i] = GetPhantomSample("norvatix"+(i+1));
			}

			pSample_GPLUSBigWin = GetPhantomSample("BigWin2");
			pSample_GPLUSRB_BELLS3a = GetPhantomSample("RB_BELLS3a");
			pSample_GPLUSSymbolTransition = GetPhantomSample("SymbolTransition");
			pSample_GPLUSCymbalRoll = GetPhantomSample("CymbalRoll");
		}
	}
}
