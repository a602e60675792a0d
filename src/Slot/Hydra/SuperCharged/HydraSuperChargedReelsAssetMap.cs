/*
 * Declares the audio samples for the Super Charged Reels feature and binds them to public fields.
 * InitAssetConfigs builds one config for a single bundle, adds one audio entry per sample under a
 * key, and appends it to the inherited assetConfigs list. InitializeAssets then looks up each of
 * those keys with GetPhantomSample and stores the result in the matching field. The keys are the
 * shared contract between the two methods, so a sample that is added, renamed or removed must
 * change in both methods and in the field list.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SuperCharged
{
	public class HydraSuperChargedReelsAssetMap : AssetMap 
	{
		//Assets
		public PhantomSample pSample_Super_Charged_Reels_Activate_SFX = new PhantomSample();
		/// <summary>
		/// Each field starts as an empty PhantomSample so it is never null before InitializeAssets
		/// runs. InitializeAssets reassigns the field rather than filling the existing object, so a
		/// reference taken earlier still points at that initial object.
		/// </summary>
		public PhantomSample pSample_Super_Charged_Reels_Increase_End = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Increase_Loop = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Kill_Animation = new PhantomSample();
		/// <summary>
		/// The five multiplier sounds are separate fields, with no indexed lookup here, so callers
		/// choose the field for a given multiplier level themselves.
		/// </summary>
		public PhantomSample pSample_Super_Charged_Reels_Multiplier_1 = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Multiplier_2 = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Multiplier_3 = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Multiplier_4 = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Multiplier_5 = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Retrigger = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Spin_Hit = new PhantomSample();
		public PhantomSample pSample_Super_Charged_Reels_Spin_SFX = new PhantomSample();

		/// <summary>
		/// Hands the atlas to the base class and adds no setup of its own.
		/// </summary>
		public HydraSuperChargedReelsAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// The base runs first, so any configs it adds come before this bundle in assetConfigs.
			base.InitAssetConfigs();

			//Config
			AssetConfig cBundle = new AssetConfig            ("HydraSuperChargedReels.unity3d");
			
			//Assets
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Activate_SFX", "Super_Charged_Reels_Activate_SFX", AssetType.Audio));
			// Each entry pairs a key carrying the SND_ prefix with the same name without the
			// prefix, typed as audio. The prefixed key is the one InitializeAssets looks up.
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Increase_End", "Super_Charged_Reels_Increase_End", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Increase_Loop", "Super_Charged_Reels_Increase_Loop", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Kill_Animation", "Super_Charged_Reels_Kill_Animation", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Multiplier_1", "Super_Charged_Reels_Multiplier_1", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Multiplier_2", "Super_Charged_Reels_Multiplier_2", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Multiplier_3", "Super_Charged_Reels_Multiplier_3", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Multiplier_4", "Super_Charged_Reels_Multiplier_4", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Multiplier_5", "Super_Charged_Reels_Multiplier_5", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Retrigger", "Super_Charged_Reels_Retrigger", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Spin_Hit", "Super_Charged_Reels_Spin_Hit", AssetType.Audio));
			cBundle.AddFileToLoad(new AssetData              ("SND_Super_Charged_Reels_Spin_SFX", "Super_Charged_Reels_Spin_SFX", AssetType.Audio));

			// Adding the config to assetConfigs is the only place this bundle and its twelve
			// entries are handed on.
			assetConfigs.Add(cBundle);
		}
		
		protected override void InitializeAssets()
		{
			// The base initialization runs before any sample lookup.
			base.InitializeAssets();

			// Each key must exactly match a key registered in InitAssetConfigs, character for
			// character, including the SND_ prefix.
			pSample_Super_Charged_Reels_Activate_SFX = GetPhantomSample("SND_Super_Charged_Reels_Activate_SFX", true);
			pSample_Super_Charged_Reels_Increase_End = GetPhantomSample("SND_Super_Charged_Reels_Increase_End", true);
			pSample_Super_Charged_Reels_Increase_Loop = GetPhantomSample("SND_Super_Charged_Reels_Increase_Loop", true);
			pSample_Super_Charged_Reels_Kill_Animation = GetPhantomSample("SND_Super_Charged_Reels_Kill_Animation", true);
			pSample_Super_Charged_Reels_Multiplier_1 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_1", true);
			pSample_Super_Charged_Reels_Multiplier_2 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_2", true);
			pSample_Super_Charged_Reels_Multiplier_3 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_3", true);
			pSample_Super_Charged_Reels_Multiplier_4 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_4", true);
			pSample_Super_Charged_Reels_Multiplier_5 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_5", true);
			pSample_Super_Charged_Reels_Retrigger = GetPhantomSample("SND_Super_Charged_Reels_Retrigger", true);
			pSample_Super_Charged_Reels_Spin_Hit = GetPhantomSample("SND_Super_Charged_Reels_Spin_Hit", true);
			pSample_Super_Charged_Reels_Spin_SFX = GetPhantomSample("SND_Super_Charged_Reels_Spin_SFX", true);
		}
	}
}
