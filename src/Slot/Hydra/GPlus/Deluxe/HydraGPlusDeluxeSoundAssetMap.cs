/*
 * Registers the deluxe game's audio clips under one bundle and then exposes them as ready-made
 * sample fields and arrays for other code to play. InitAssetConfigs must run first: it lists each
 * clip with a lookup key and a file name in a single AssetConfig. InitializeAssets then fetches
 * every clip by that key and places it in a named field or in an indexed array. The arrays let
 * callers choose a sound by a level number instead of by name. The key strings in the two methods
 * must match exactly, so renaming a clip means changing both lists.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	public class HydraGPlusDeluxeSoundAssetMap : AssetMap
	{
		/// <summary>
		/// Only stores the bundle name here; InitAssetConfigs reads it later to build the config,
		/// so it has to be set before that method runs.
		/// </summary>
		public HydraGPlusDeluxeSoundAssetMap( Atlas _atlas, string _sBundleName ):
			base(_atlas)
		{
			sBundleName = _sBundleName;
		}
		
		/// <summary>
		/// Builds one AssetConfig for the bundle and adds it to assetConfigs after the base
		/// entries. Each AssetData takes the key used later by GetPhantomSample, the file name
		/// inside the bundle, and the type Audio. The order is alphabetical by key, not numeric, so
		/// Bangup10 comes before Bangup2 here; the numeric order is set only in InitializeAssets.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs ();
			
			AssetConfig config = new AssetConfig ( sBundleName );;
			
			config.AddFileToLoad( new AssetData( "SND_Anticipation_Landing", "Anticipation_Landing", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Anticipationv2", "Anticipationv2", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup1", "Bangup1", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup10Tempo159", "Bangup10Tempo159", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup11_7_743Tempo155", "Bangup11_7_743Tempo155", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup12_10_838Tempo155", "Bangup12_10_838Tempo155", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup13_15_486Tempo155", "Bangup13_15_486Tempo155", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup14_19_742Tempo155", "Bangup14_19_742Tempo155", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup15_31_561Tempo152", "Bangup15_31_561Tempo152", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup16_46_561Tempo152", "Bangup16_46_561Tempo152", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup2", "Bangup2", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup3", "Bangup3", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup4", "Bangup4", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup5", "Bangup5", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup6Tempo140", "Bangup6Tempo140", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup7Tempo143", "Bangup7Tempo143", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup8Tempo147", "Bangup8Tempo147", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Bangup9Tempo147", "Bangup9Tempo147", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_BigWinStinger", "BigWinStinger", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Amazing", "en_US_Amazing", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Awesome", "en_US_Awesome", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Excellent", "en_US_Excellent", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Fantastic", "en_US_Fantastic", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Impossible", "en_US_Impossible", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Incredible", "en_US_Incredible", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Magnificent", "en_US_Magnificent", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Outstanding", "en_US_Outstanding", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Terrific", "en_US_Terrific", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_FireworksSequence", "FireworksSequence", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_GPlus2ProgressiveHit", "GPlus2ProgressiveHit", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_MegaWinStinger", "MegaWinStinger", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_StartButton", "StartButton", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Stinger11to14", "Stinger11to14", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Stinger15", "Stinger15", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Stinger16", "Stinger16", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_Stinger2to10", "Stinger2to10", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_SuperWinStinger", "SuperWinStinger", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData( "SND_TrophyAward1", "TrophyAward1", AssetType.Audio ) );			
			// The config is added only after all files are queued, so it always holds the full
			// list.
			assetConfigs.Add( config );

				
		}
		
		/// <summary>
		/// Runs after loading and turns each registered key into a sample. It calls the base method
		/// first and then fills the arrays and single fields. Each string passed here must be one
		/// of the keys registered in InitAssetConfigs.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			// Index i holds the clip numbered i + 1, in numeric order. For example, index 9 holds
			// Bangup10Tempo159 and index 15 holds Bangup16. The 16 assignments fill the 16-slot
			// array exactly.
			pSamples_Bangup[ 0 ] = GetPhantomSample( "SND_Bangup1", true );
			pSamples_Bangup[ 1 ] = GetPhantomSample( "SND_Bangup2", true );
			pSamples_Bangup[ 2 ] = GetPhantomSample( "SND_Bangup3", true );
			pSamples_Bangup[ 3 ] = GetPhantomSample( "SND_Bangup4", true );
			pSamples_Bangup[ 4 ] = GetPhantomSample( "SND_Bangup5", true );
			pSamples_Bangup[ 5 ] = GetPhantomSample( "SND_Bangup6Tempo140", true );
			pSamples_Bangup[ 6 ] = GetPhantomSample( "SND_Bangup7Tempo143", true );
			pSamples_Bangup[ 7 ] = GetPhantomSample( "SND_Bangup8Tempo147", true );
			pSamples_Bangup[ 8 ] = GetPhantomSample( "SND_Bangup9Tempo147", true );
			pSamples_Bangup[ 9 ] = GetPhantomSample( "SND_Bangup10Tempo159", true );
			pSamples_Bangup[ 10 ] = GetPhantomSample( "SND_Bangup11_7_743Tempo155", true );
			pSamples_Bangup[ 11 ] = GetPhantomSample( "SND_Bangup12_10_838Tempo155", true );
			pSamples_Bangup[ 12 ] = GetPhantomSample( "SND_Bangup13_15_486Tempo155", true );
			pSamples_Bangup[ 13 ] = GetPhantomSample( "SND_Bangup14_19_742Tempo155", true );
			pSamples_Bangup[ 14 ] = GetPhantomSample( "SND_Bangup15_31_561Tempo152", true );
			pSamples_Bangup[ 15 ] = GetPhantomSample( "SND_Bangup16_46_561Tempo152", true );
			
			// Index 0 is left null, so a caller that reads slot 0 gets no sample. Slot i serves
			// level i + 1 and shares clips across ranges. Slots 1–9 (levels 2–10) use
			// Stinger2to10, slots 10–13 (levels 11–14) use Stinger11to14, slot 14 uses Stinger15
			// and slot 15 uses Stinger16. For example, slot 12 is level 13, which gets
			// Stinger11to14.
			pSamples_Stinger[ 0 ] = null;
			pSamples_Stinger[ 1 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 2 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 3 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 4 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 5 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 6 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 7 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 8 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 9 ] = GetPhantomSample( "SND_Stinger2to10", true );
			pSamples_Stinger[ 10 ] = GetPhantomSample( "SND_Stinger11to14", true );
			pSamples_Stinger[ 11 ] = GetPhantomSample( "SND_Stinger11to14", true );
			pSamples_Stinger[ 12 ] = GetPhantomSample( "SND_Stinger11to14", true );
			pSamples_Stinger[ 13 ] = GetPhantomSample( "SND_Stinger11to14", true );
			pSamples_Stinger[ 14 ] = GetPhantomSample( "SND_Stinger15", true );
			pSamples_Stinger[ 15 ] = GetPhantomSample( "SND_Stinger16", true );
			
			
			// Eleven spoken exclamations fill indices 0–10 of the 11-slot array, in alphabetical
			// order.
			pSamples_Exclamations[ 0 ] = GetPhantomSample( "SND_en_US_Amazing", true );
			pSamples_Exclamations[ 1 ] = GetPhantomSample( "SND_en_US_Awesome", true );
			pSamples_Exclamations[ 2 ] = GetPhantomSample( "SND_en_US_Excellent", true );
			pSamples_Exclamations[ 3 ] = GetPhantomSample( "SND_en_US_Fantastic", true );
			pSamples_Exclamations[ 4 ] = GetPhantomSample( "SND_en_US_Impossible", true );
			pSamples_Exclamations[ 5 ] = GetPhantomSample( "SND_en_US_Inconceivable", true );
			pSamples_Exclamations[ 6 ] = GetPhantomSample( "SND_en_US_Incredible", true );
			pSamples_Exclamations[ 7 ] = GetPhantomSample( "SND_en_US_Magnificent", true );
			pSamples_Exclamations[ 8 ] = GetPhantomSample( "SND_en_US_Outstanding", true );
			pSamples_Exclamations[ 9 ] = GetPhantomSample( "SND_en_US_Terrific", true );
			pSamples_Exclamations[ 10 ] = GetPhantomSample( "SND_en_US_Unbelievable", true );
			
			
			pSample_BigWinStinger = GetPhantomSample( "SND_BigWinStinger" , true );
			pSample_AnticipationTwo = GetPhantomSample( "SND_Anticipationv2" , true );
			pSample_AnticipationLanding = GetPhantomSample( "SND_Anticipation_Landing" , true );
			pSample_ProgressiveHit = GetPhantomSample( "SND_GPlus2ProgressiveHit" , true );
			pSample_MegaWinStinger = GetPhantomSample( "SND_MegaWinStinger" , true ); 
			// These three fields take the REVISED…wFX clips; the plain stinger fields above and
			// below hold the separate stinger clips.
			pSample_BigWin = GetPhantomSample( "SND_REVISEDBigWinwFX" , true );
			pSample_MegaWin = GetPhantomSample( "SND_REVISEDMegaWinwFX" , true );
			pSample_SuperWin = GetPhantomSample( "SND_REVISEDSuperWinwFX" , true );
			pSample_StartButton = GetPhantomSample( "SND_StartButton" , true );
			pSample_SuperWinStinger = GetPhantomSample( "SND_SuperWinStinger" , true );
			pSample_TrophyAward = GetPhantomSample( "SND_TrophyAward1" , true );
			pSample_Fireworks = GetPhantomSample( "SND_FireworksSequence" , true );
		}
		
		public PhantomSample pSample_BigWinStinger;
		public PhantomSample pSample_AnticipationTwo;
		public PhantomSample pSample_AnticipationLanding;
		public PhantomSample pSample_ProgressiveHit;
		public PhantomSample pSample_MegaWinStinger;
		public PhantomSample pSample_BigWin;
		public PhantomSample pSample_MegaWin;
		public PhantomSample pSample_SuperWin;
		public PhantomSample pSample_StartButton;
		public PhantomSample pSample_SuperWinStinger;
		public PhantomSample pSample_TrophyAward;

		public PhantomSample pSample_Fireworks;
				
		/// <summary>
		/// The array sizes must match the highest index assigned in InitializeAssets plus one.
		/// Adding a clip without enlarging its array throws IndexOutOfRangeException.
		/// </summary>
		public PhantomSample[] pSamples_Bangup = new PhantomSample[16];
		public PhantomSample[] pSamples_Stinger = new PhantomSample[16];
		public PhantomSample[] pSamples_Exclamations = new PhantomSample[11];
		
		/// <summary>
		/// Name of the bundle passed to the constructor and used only when building the config.
		/// </summary>
		private string sBundleName;
	}
}
