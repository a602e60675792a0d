/*
 * Registers the exploding pays sounds for loading from the one bundle HydraExplodingPays.unity3d,
 * then binds each loaded clip to a public sample field that game code plays. InitAssetConfigs
 * lists the thirteen audio entries. InitializeAssets looks up each entry by the same name and
 * replaces that field's placeholder. A clip added here needs its entry, its field and its lookup
 * to share one name.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// The exploding pays family's own sounds: the wild combos' effects and the bonus call.
	/// </summary>
	public class HydraExplodingPaysSoundAssetMap : AssetMap
	{
		/// <summary>
		/// Each field starts as an empty PhantomSample, so it is never null before InitializeAssets
		/// swaps in the loaded sample. Code that plays a field before then gets this placeholder.
		/// </summary>
		public PhantomSample pSample_BlastingCombo = new PhantomSample();
		public PhantomSample pSample_BlastingConnectionFXwVerb = new PhantomSample();
		public PhantomSample pSample_BlastingWildFXHeartbeatNoLoop = new PhantomSample();
		public PhantomSample pSample_ComboBurbleWNoCrackle1_LoopWVerbLoShelf = new PhantomSample();
		public PhantomSample pSample_ComboElectricalFX2_8va = new PhantomSample();
		public PhantomSample pSample_ComboLoOscillatorWarble1 = new PhantomSample();
		public PhantomSample pSample_ExplodingComboConnectionFXwVerb = new PhantomSample();
		public PhantomSample pSample_LockingSymbolFX = new PhantomSample();
		public PhantomSample pSample_ShockingSymbolFXwVerb = new PhantomSample();
		public PhantomSample pSample__BellExplosionShortTail = new PhantomSample();
		public PhantomSample pSample__BellFlourish3 = new PhantomSample();
		public PhantomSample pSample__ChordalBend = new PhantomSample();
		public PhantomSample pSample_en_US_Bonus1 = new PhantomSample();

		public HydraExplodingPaysSoundAssetMap(Atlas atlas) : base(atlas)
		{ }

		protected override void InitAssetConfigs()
		{
			// The base configs are kept, and this bundle's config is appended after them.
			base.InitAssetConfigs();
			// All thirteen clips come from this one bundle and are registered as audio. Each entry
			// passes the clip name twice.
			AssetConfig pConfig = new AssetConfig("HydraExplodingPays.unity3d");
			pConfig.AddFileToLoad(new AssetData("BlastingCombo", "BlastingCombo", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("BlastingConnectionFXwVerb", "BlastingConnectionFXwVerb", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("BlastingWildFXHeartbeatNoLoop", "BlastingWildFXHeartbeatNoLoop", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("ComboBurbleWNoCrackle1_LoopWVerbLoShelf", "ComboBurbleWNoCrackle1_LoopWVerbLoShelf", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("ComboElectricalFX2_8va", "ComboElectricalFX2_8va", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("ComboLoOscillatorWarble1", "ComboLoOscillatorWarble1", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("ExplodingComboConnectionFXwVerb", "ExplodingComboConnectionFXwVerb", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("LockingSymbolFX", "LockingSymbolFX", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("ShockingSymbolFXwVerb", "ShockingSymbolFXwVerb", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("_BellExplosionShortTail", "_BellExplosionShortTail", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("_BellFlourish3", "_BellFlourish3", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("_ChordalBend", "_ChordalBend", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("en_US_Bonus1", "en_US_Bonus1", AssetType.Audio));
			assetConfigs.Add(pConfig);
		}

		/// <summary>
		/// Every name looked up here must match an entry added in InitAssetConfigs exactly,
		/// including the leading underscores of the bell and chord clips.
		/// </summary>
		protected override void InitializeAssets()
		{
			pSample_BlastingCombo = GetPhantomSample("BlastingCombo");
			pSample_BlastingConnectionFXwVerb = GetPhantomSample("BlastingConnectionFXwVerb");
			pSample_BlastingWildFXHeartbeatNoLoop = GetPhantomSample("BlastingWildFXHeartbeatNoLoop");
			pSample_ComboBurbleWNoCrackle1_LoopWVerbLoShelf = GetPhantomSample("ComboBurbleWNoCrackle1_LoopWVerbLoShelf");
			pSample_ComboElectricalFX2_8va = GetPhantomSample("ComboElectricalFX2_8va");
			pSample_ComboLoOscillatorWarble1 = GetPhantomSample("ComboLoOscillatorWarble1");
			pSample_ExplodingComboConnectionFXwVerb = GetPhantomSample("ExplodingComboConnectionFXwVerb");
			pSample_LockingSymbolFX = GetPhantomSample("LockingSymbolFX");
			pSample_ShockingSymbolFXwVerb = GetPhantomSample("ShockingSymbolFXwVerb");
			pSample__BellExplosionShortTail = GetPhantomSample("_BellExplosionShortTail");
			pSample__BellFlourish3 = GetPhantomSample("_BellFlourish3");
			pSample__ChordalBend = GetPhantomSample("_ChordalBend");
			pSample_en_US_Bonus1 = GetPhantomSample("en_US_Bonus1");
		}
	}
}
