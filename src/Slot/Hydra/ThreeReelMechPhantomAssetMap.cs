/*
 * Loads the sound samples for the three-reel mechanical game from one audio bundle.
 * InitAssetConfigs registers each clip under an SND_-prefixed key paired with its name in the
 * bundle. InitializeAssets, after the base class, fetches each key back into its public field. The
 * single-sample fields start as default-constructed PhantomSample objects, so they are not null
 * before InitializeAssets replaces them, and the spin array is built last from the loaded fields.
 */
namespace RENNOTIA.Foundation.Slot.Hydra {
	/// <summary>
	/// Asset map for audio used by the base Mech3Reel game, Phantom10
	/// </summary>
	public class ThreeReelMechPhantomAssetMap : AssetMap {

		// Samples
		public PhantomSample pSample_ATTRACT_INTRO = new PhantomSample();
		public PhantomSample pSample_BANGUP_END = new PhantomSample();
		public PhantomSample pSample_BANGUP_LOOP = new PhantomSample();
		public PhantomSample pSample_HelpButton = new PhantomSample();
		public PhantomSample pSample_REEL_SHIFT_1 = new PhantomSample();
		public PhantomSample pSample_REEL_SHIFT_2 = new PhantomSample();
		public PhantomSample pSample_REEL_SHIFT_3 = new PhantomSample();
		public PhantomSample pSample_REEL_SPIN_1 = new PhantomSample();
		public PhantomSample pSample_REEL_SPIN_2 = new PhantomSample();
		public PhantomSample pSample_REEL_SPIN_3 = new PhantomSample();
		public PhantomSample pSample_REEL_SPIN_4 = new PhantomSample();
		public PhantomSample pSample_REEL_SPIN_5 = new PhantomSample();
		public PhantomSample pSample_REEL_SPIN_6 = new PhantomSample();
		/// <summary>
		/// Unlike the other fields, this one starts null and is only built at the end of
		/// InitializeAssets.
		/// </summary>
		public PhantomSample[] pSamples_NorvaTix;
		public PhantomSample pSample_ReelStop = new PhantomSample();
		public PhantomSample pSample_TRIG_1 = new PhantomSample();
		public PhantomSample pSample_TRIG_2 = new PhantomSample();
		public PhantomSample pSample_TRIG_3 = new PhantomSample();

		// CTOR
		public ThreeReelMechPhantomAssetMap(Atlas atlas) : base(atlas) {}
		
		// Init Methods
		protected override void InitAssetConfigs() {
			base.InitAssetConfigs();
			
			AssetConfig assetConfigListTwo  = new AssetConfig("ThreeReelMechBasePhantom.unity3d");
			// The first argument is the key later passed to GetPhantomSample and the second is the
			// clip's name in the bundle. Each key here must match its lookup exactly.
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_ATTRACT_INTRO","ATTRACT_INTRO", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_BANGUP_END","BANGUP_END", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_BANGUP_LOOP","BANGUP_LOOP", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_HelpButton","HelpButton", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SHIFT_1","REEL_SHIFT_1", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SHIFT_2","REEL_SHIFT_2", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SHIFT_3","REEL_SHIFT_3", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SPIN_1","REEL_SPIN_1", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SPIN_2","REEL_SPIN_2", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SPIN_3","REEL_SPIN_3", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SPIN_4","REEL_SPIN_4", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SPIN_5","REEL_SPIN_5", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_REEL_SPIN_6","REEL_SPIN_6", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_ReelStop","ReelStop", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_TRIG_1","TRIG_1", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_TRIG_2","TRIG_2", AssetType.Audio));
			assetConfigListTwo.AddFileToLoad(new AssetData("SND_TRIG_3","TRIG_3", AssetType.Audio));
			
			
			// The bundle is appended after the entries the base class added, so those keep their
			// place.
			assetConfigs.Add(assetConfigListTwo);
			
		}
		
		
		/// <summary>
		/// Initializes the audio assets from the asset bundle.
		/// </summary>
		protected override void InitializeAssets(){
			base.InitializeAssets();
			
			// Each assignment replaces the object created at the field, so any reference taken
			// before this point still points to the old object.
			pSample_ATTRACT_INTRO = GetPhantomSample("SND_ATTRACT_INTRO", true);
			pSample_BANGUP_END = GetPhantomSample("SND_BANGUP_END", true);
			pSample_BANGUP_LOOP = GetPhantomSample("SND_BANGUP_LOOP", true);
			pSample_HelpButton = GetPhantomSample("SND_HelpButton", true);
			pSample_REEL_SHIFT_1 = GetPhantomSample("SND_REEL_SHIFT_1", true);
			pSample_REEL_SHIFT_2 = GetPhantomSample("SND_REEL_SHIFT_2", true);
			pSample_REEL_SHIFT_3 = GetPhantomSample("SND_REEL_SHIFT_3", true);
			pSample_REEL_SPIN_1 = GetPhantomSample("SND_REEL_SPIN_1", true);
			pSample_REEL_SPIN_2 = GetPhantomSample("SND_REEL_SPIN_2", true);
			pSample_REEL_SPIN_3 = GetPhantomSample("SND_REEL_SPIN_3", true);
			pSample_REEL_SPIN_4 = GetPhantomSample("SND_REEL_SPIN_4", true);
			pSample_REEL_SPIN_5 = GetPhantomSample("SND_REEL_SPIN_5", true);
			pSample_REEL_SPIN_6 = GetPhantomSample("SND_REEL_SPIN_6", true);
			pSample_ReelStop = GetPhantomSample("SND_ReelStop", true);
			pSample_TRIG_1 = GetPhantomSample("SND_TRIG_1", true);
			pSample_TRIG_2 = GetPhantomSample("SND_TRIG_2", true);
			pSample_TRIG_3 = GetPhantomSample("SND_TRIG_3", true);
			
			// Holds the six reel-spin samples in order, with index 0 being REEL_SPIN_1. It must be
			// built after those fields are loaded, or it would hold the objects created at
			// declaration.
			pSamples_NorvaTix = new PhantomSample[]{pSample_REEL_SPIN_1,pSample_REEL_SPIN_2,pSample_REEL_SPIN_3,pSample_REEL_SPIN_4,pSample_REEL_SPIN_5,pSample_REEL_SPIN_6};
		}
		
	}
}
