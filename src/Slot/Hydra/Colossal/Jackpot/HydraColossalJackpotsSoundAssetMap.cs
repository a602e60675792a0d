/*
 * Declares the colossal jackpot game's audio clips and binds them to one asset bundle.
 * InitAssetConfigs registers fifteen audio files from "HydraColossalJackpots.unity3d", each under
 * an "SND_" key. After loading, InitializeAssets looks up each key and stores the resulting
 * PhantomSample in a public field for game code to play. The keys in the two methods must match
 * one for one: a key added on only one side leaves its field unbound or loads its file for
 * nothing.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot {
	public class HydraColossalJackpotsSoundAssetMap : AssetMap {	
		/// <summary>
		/// Each field starts as an empty PhantomSample, so callers hold a non-null object before
		/// InitializeAssets replaces it with the loaded sample.
		/// </summary>
		public PhantomSample pSample_colossal_reels_reel_spins	= new PhantomSample();
		/// <summary>
		/// This field is bound to the key "SND_colossal_reels_reel_spins_loop", not to a key
		/// spelled like the field.
		/// </summary>
		public PhantomSample pSample_colossal_reels_reel_loop	= new PhantomSample();
		public PhantomSample pSample_HeatMeter	= new PhantomSample();
		public PhantomSample pSample_HeatMeter_bell_end	= new PhantomSample();
		public PhantomSample pSample_HeatMeter_end	= new PhantomSample();
		public PhantomSample pSample_LAP_Anticipation	= new PhantomSample();
		public PhantomSample pSample_LAP_Anticipation2	= new PhantomSample();
		public PhantomSample pSample_LAP_level_awarded	= new PhantomSample();
		public PhantomSample pSample_LAP_Trigger1	= new PhantomSample();
		public PhantomSample pSample_LAP_Trigger2	= new PhantomSample();
		public PhantomSample pSample_LAP_Trigger3	= new PhantomSample();
		public PhantomSample pSample_Moth_Flap	= new PhantomSample();
		public PhantomSample pSample_Moth_Flight_Ambience_Pad	= new PhantomSample();
		public PhantomSample pSample_Moth_Flight_Ambience_Sparkle	= new PhantomSample();
		public PhantomSample pSample_Moth_Land	= new PhantomSample();
		


		/// <summary>
		/// Passes the atlas straight to AssetMap; all loading work for this map happens in the two
		/// overrides below.
		/// </summary>
		public HydraColossalJackpotsSoundAssetMap(Atlas atlas) : base(atlas)
		{
		}


		protected override void InitAssetConfigs()
		{
		
			// The base configs are set up before this map's bundle config is appended to
			// assetConfigs.
			base.InitAssetConfigs();
			AssetConfig pAssetConfig = new AssetConfig("HydraColossalJackpots.unity3d");
		
		
			// Each AssetData pairs the lookup key used later in InitializeAssets with the asset's
			// name inside the bundle, and marks the asset as audio.
			pAssetConfig.AddFileToLoad(new AssetData("SND_colossal_reels_reel_spins", "colossal_reels_reel_spins", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_colossal_reels_reel_spins_loop", "colossal_reels_reel_spins_loop", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_HeatMeter", "HeatMeter", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_HeatMeter_bell_end", "HeatMeter_bell_end", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_HeatMeter_end", "HeatMeter_end", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_LAP_Anticipation", "LAP_Anticipation", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_LAP_Anticipation2", "LAP_Anticipation2", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_LAP_level_awarded", "LAP_level_awarded", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_LAP_Trigger1", "LAP_Trigger1", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_LAP_Trigger2", "LAP_Trigger2", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_LAP_Trigger3", "LAP_Trigger3", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_Moth_Flap", "Moth_Flap", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_Moth_Flight_Ambience_Pad", "Moth_Flight_Ambience_Pad", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_Moth_Flight_Ambience_Sparkle", "Moth_Flight_Ambience_Sparkle", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("SND_Moth_Land", "Moth_Land", AssetType.Audio));
			
			// Only one config is added, so every sound in this map comes from the single bundle
			// named above.
			this.assetConfigs.Add(pAssetConfig);
		}
		
		
		protected override void InitializeAssets()
		{
		  	// Each lookup uses an "SND_" key registered in InitAssetConfigs, so renaming a sound
		  	// means changing both places.
		  	pSample_colossal_reels_reel_spins	= GetPhantomSample("SND_colossal_reels_reel_spins", true);
			pSample_colossal_reels_reel_loop	= GetPhantomSample("SND_colossal_reels_reel_spins_loop", true);
			pSample_HeatMeter	= GetPhantomSample("SND_HeatMeter", true);
			pSample_HeatMeter_bell_end	= GetPhantomSample("SND_HeatMeter_bell_end", true);
			pSample_HeatMeter_end	= GetPhantomSample("SND_HeatMeter_end", true);
			pSample_LAP_Anticipation	= GetPhantomSample("SND_LAP_Anticipation", true);
			pSample_LAP_Anticipation2	= GetPhantomSample("SND_LAP_Anticipation2", true);
			pSample_LAP_level_awarded	= GetPhantomSample("SND_LAP_level_awarded", true);
			pSample_LAP_Trigger1	= GetPhantomSample("SND_LAP_Trigger1", true);
			pSample_LAP_Trigger2	= GetPhantomSample("SND_LAP_Trigger2", true);
			pSample_LAP_Trigger3	= GetPhantomSample("SND_LAP_Trigger3", true);
			pSample_Moth_Flap	= GetPhantomSample("SND_Moth_Flap", true);
			pSample_Moth_Flight_Ambience_Pad	= GetPhantomSample("SND_Moth_Flight_Ambience_Pad", true);
			pSample_Moth_Flight_Ambience_Sparkle	= GetPhantomSample("SND_Moth_Flight_Ambience_Sparkle", true);
			pSample_Moth_Land	= GetPhantomSample("SND_Moth_Land", true);
			
		}
	}
}
