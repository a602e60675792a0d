/*
 * Loads the sound samples for the TORVOVAN version of the three-reel mechanical game from its own
 * audio bundle. InitAssetConfigs registers SND_-prefixed keys, and InitializeAssets reads them
 * back after the base class has run. The single-sample fields stay null until then. The two
 * three-entry arrays exist from construction, but their entries are also null until filled.
 */
namespace RENNOTIA.Foundation.Slot.Hydra {
	/// <summary>
	/// Asset map for audio used by the base Mech3Reel game, TORVOVAN16
	/// </summary>
	public class ThreeReelMechTORVOVANAssetMap : AssetMap {

		// Samples
		public PhantomSample pSample_Bangup_Loop_Fast;
		public PhantomSample pSample_Bangup_Loop_Slow;
		public PhantomSample pSample_BigWin;
		public PhantomSample pSample_CoinDrop;
		/// <summary>
		/// Fixed at three entries, filled from NorvaTix1 to NorvaTix3 at indices 0 to 2; here these
		/// are separate clips, not the reel-spin sounds.
		/// </summary>
		public PhantomSample[] pSamples_NorvaTix = new PhantomSample[3];
		public PhantomSample pSample_MECH_SLOT_INTRO;
		public PhantomSample pSample_REEL_STOP_01;
		public PhantomSample pSample_SmallPay;
		public PhantomSample pSample_Stinger;
		public PhantomSample[] pSample_RODTriggers = new PhantomSample[3];

		// CTOR
		public ThreeReelMechTORVOVANAssetMap(Atlas atlas) : base(atlas) {}
		
		// Init Methods
		protected override void InitAssetConfigs() {
			base.InitAssetConfigs();
			
			AssetConfig assetConfigListTwo  = new AssetConfig("ThreeReelMechBaseTORVOVAN.unity3d");
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_Bangup_Loop_Fast","Bangup_Loop_Fast", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_Bangup_Loop_Slow","Bangup_Loop_Slow", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_BigWin","BigWin", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_CoinDrop","CoinDrop", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_MECH_SLOT_INTRO","MECH_SLOT_INTRO", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_STOP_01","REEL_STOP_01", AssetType.Audio));
			// The number in each key is one more than the array index it fills in
			// InitializeAssets, so SND_NorvaTix1 goes to index 0.
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_NorvaTix1","NorvaTix1", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_NorvaTix2","NorvaTix2", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_NorvaTix3","NorvaTix3", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_SmallPay","SmallPay", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_Stinger","Stinger", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_RODtrigger1","RODtrigger1", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_RODtrigger2","RODtrigger2", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_RODtrigger3","RODtrigger3", AssetType.Audio));
			
			assetConfigs.Add(assetConfigListTwo);

		}
		

		/// <summary>
		/// Initializes the audio assets from the asset bundle.
		/// </summary>
		protected override void InitializeAssets(){
			base.InitializeAssets();
			
			pSample_Bangup_Loop_Fast = GetPhantomSample("SND_Bangup_Loop_Fast", true);
			pSample_Bangup_Loop_Slow = GetPhantomSample("SND_Bangup_Loop_Slow", true);
			pSample_BigWin = GetPhantomSample("SND_BigWin", true);
			pSample_CoinDrop = GetPhantomSample("SND_CoinDrop", true);
			pSample_MECH_SLOT_INTRO = GetPhantomSample("SND_MECH_SLOT_INTRO", true);
			pSample_REEL_STOP_01 = GetPhantomSample("SND_REEL_STOP_01", true);
			pSample_SmallPay = GetPhantomSample("SND_SmallPay", true);
			pSample_Stinger = GetPhantomSample("SND_Stinger", true);
			// Indices are zero-based while the key numbers start at 1. Adding a fourth clip needs
			// a larger array, since both arrays are fixed at three.
			pSamples_NorvaTix[0] = GetPhantomSample("SND_NorvaTix1", true);
			pSamples_NorvaTix[1] = GetPhantomSample("SND_NorvaTix2", true);
			pSamples_NorvaTix[2] = GetPhantomSample("SND_NorvaTix3", true);
			pSample_RODTriggers[0] = GetPhantomSample("SND_RODtrigger1", true);
			pSample_RODTriggers[1] = GetPhantomSample("SND_RODtrigger2", true);
			pSample_RODTriggers[2] = GetPhantomSample("SND_RODtrigger3", true);
			
		}
		
	}
}
