/*
 * Declares sound handles for the jackpot feature and fills them from one asset bundle in two
 * steps. InitAssetConfigs registers every audio entry under a key, and InitializeAssets looks each
 * key up with GetPhantomSample and stores the result in a field or in the nine-slot array. The
 * keys in the two methods are paired by hand, so a key added, renamed or removed in one method
 * needs the same change in the other. Most fields start as empty PhantomSample objects that
 * InitializeAssets replaces, but the first two start null.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD {
public class HydraColossalJackpotsSoundAssetMapHD : AssetMap {
	/// <summary>
	/// Null until InitializeAssets assigns it, so reading it earlier gives null rather than an
	/// empty sample; the same holds for the next field.
	/// </summary>
	public PhantomSample pSample_BonusTransfer;
	public PhantomSample pSample_GroupReelStop;
	/// <summary>
	/// Filled from the key SND_colossal_reels_reel_spins_loop, whose wording differs from the field
	/// name.
	/// </summary>
	public PhantomSample pSample_colossal_reels_reel_loop = new PhantomSample ();
	public PhantomSample pSample_HeatMeter = new PhantomSample ();
	public PhantomSample pSample_HeatMeter_bell_end = new PhantomSample ();
	public PhantomSample pSample_HeatMeter_end = new PhantomSample ();
	public PhantomSample pSample_LAP_Anticipation = new PhantomSample ();
	public PhantomSample pSample_LAP_Anticipation2 = new PhantomSample ();
	public PhantomSample pSample_LAP_level_awarded = new PhantomSample ();
	public PhantomSample pSample_LAP_Trigger1 = new PhantomSample ();
	public PhantomSample pSample_LAP_Trigger2 = new PhantomSample ();
	public PhantomSample pSample_LAP_Trigger3 = new PhantomSample ();
	public PhantomSample pSample_Moth_Flap = new PhantomSample ();
	public PhantomSample pSample_Moth_Flight_Ambience_Sparkle = new PhantomSample ();
	public PhantomSample pSample_Moth_Land = new PhantomSample ();
	/// <summary>
	/// Nine slots, filled from norvatix1 to norvatix9 at indexes 0 to 8; a tenth clip would need a
	/// larger array as well as a new load entry.
	/// </summary>
	public PhantomSample[] pSample_NorvaTixSamples = new PhantomSample[9];
			
	/// <summary>
	/// Only passes the atlas on to AssetMap; all loading is set up in the two overrides below.
	/// </summary>
	public HydraColossalJackpotsSoundAssetMapHD( Atlas atlas ) : base( atlas ) {
		
	}
	
	/// <summary>
	/// Builds one AssetConfig with 24 audio entries and appends it to assetConfigs; the first 13
	/// keys are the asset names with an SND_ prefix, and the rest are identical to their asset
	/// names.
	/// </summary>
	protected override void InitAssetConfigs () {
		// Runs the base setup first, so anything the base adds to assetConfigs comes before this
		// config.
		base.InitAssetConfigs ();
		
		// Every entry registered below is loaded from this single bundle file.
		AssetConfig config = new AssetConfig ( "HydraColossalJackpotsHD.unity3d" );
		config.AddFileToLoad ( new AssetData ( "SND_colossal_reels_reel_spins_loop", "colossal_reels_reel_spins_loop",AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_HeatMeter", "HeatMeter", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_HeatMeter_bell_end", "HeatMeter_bell_end", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_HeatMeter_end", "HeatMeter_end", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_LAP_Anticipation", "LAP_Anticipation", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_LAP_Anticipation2", "LAP_Anticipation2", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_LAP_level_awarded", "LAP_level_awarded", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_LAP_Trigger1", "LAP_Trigger1", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_LAP_Trigger2", "LAP_Trigger2", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_LAP_Trigger3", "LAP_Trigger3", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_Moth_Flap", "Moth_Flap", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_Moth_Flight_Ambience_Sparkle", "Moth_Flight_Ambience_Sparkle", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "SND_Moth_Land", "Moth_Land", AssetType.Audio ) );
		// These two keys and the norvatix keys carry no SND_ prefix, so their lookups in
		// InitializeAssets use the bare names.
		config.AddFileToLoad ( new AssetData ( "BonusTransfer", "BonusTransfer", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix1", "norvatix1", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix2", "norvatix2", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix3", "norvatix3", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix4", "norvatix4", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix5", "norvatix5", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix6", "norvatix6", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix7", "norvatix7", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix8", "norvatix8", AssetType.Audio ) );
		config.AddFileToLoad ( new AssetData ( "norvatix9", "norvatix9", AssetType.Audio ) );

		
		// Added only after all entries are registered, as one config for the whole bundle.
		assetConfigs.Add ( config );
	}

	/// <summary>
	/// Resolves each key registered in InitAssetConfigs into its field; each string passed here
	/// matches the first argument of an AssetData entry, prefix included, and every field declared
	/// above is assigned.
	/// </summary>
	protected override void InitializeAssets () {	
		pSample_colossal_reels_reel_loop = GetPhantomSample ( "SND_colossal_reels_reel_spins_loop", true );
		pSample_HeatMeter = GetPhantomSample ( "SND_HeatMeter", true );
		pSample_HeatMeter_bell_end = GetPhantomSample ( "SND_HeatMeter_bell_end", true );
		pSample_HeatMeter_end = GetPhantomSample ( "SND_HeatMeter_end", true );
		pSample_LAP_Anticipation = GetPhantomSample ( "SND_LAP_Anticipation", true );
		pSample_LAP_Anticipation2 = GetPhantomSample ( "SND_LAP_Anticipation2", true );
		pSample_LAP_level_awarded = GetPhantomSample ( "SND_LAP_level_awarded", true );
		pSample_LAP_Trigger1 = GetPhantomSample ( "SND_LAP_Trigger1", true );
		pSample_LAP_Trigger2 = GetPhantomSample ( "SND_LAP_Trigger2", true );
		pSample_LAP_Trigger3 = GetPhantomSample ( "SND_LAP_Trigger3", true );
		pSample_Moth_Flap = GetPhantomSample ( "SND_Moth_Flap", true );
		pSample_Moth_Flight_Ambience_Sparkle = GetPhantomSample ( "SND_Moth_Flight_Ambience_Sparkle", true );
		pSample_Moth_Land = GetPhantomSample ( "SND_Moth_Land", true );
		// The field name and the key differ here: pSample_GroupReelStop is read from
		// REELSTOP_GRP_REELS.
		pSample_GroupReelStop = GetPhantomSample ( "REELSTOP_GRP_REELS", true );
		pSample_BonusTransfer = GetPhantomSample ( "BonusTransfer", true );
		// Clip norvatixN goes to index N minus 1.
		pSample_NorvaTixSamples [ 0 ] = GetPhantomSample ( "norvatix1", true );
		pSample_NorvaTixSamples [ 1 ] = GetPhantomSample ( "norvatix2", true );
		pSample_NorvaTixSamples [ 2 ] = GetPhantomSample ( "norvatix3", true );
		pSample_NorvaTixSamples [ 3 ] = GetPhantomSample ( "norvatix4", true );
		pSample_NorvaTixSamples [ 4 ] = GetPhantomSample ( "norvatix5", true );
		pSample_NorvaTixSamples [ 5 ] = GetPhantomSample ( "norvatix6", true );
		pSample_NorvaTixSamples [ 6 ] = GetPhantomSample ( "norvatix7", true );
		pSample_NorvaTixSamples [ 7 ] = GetPhantomSample ( "norvatix8", true );
		pSample_NorvaTixSamples [ 8 ] = GetPhantomSample ( "norvatix9", true );
	}
}
}
