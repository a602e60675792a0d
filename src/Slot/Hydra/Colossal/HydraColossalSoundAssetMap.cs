/*
 * Declares which audio clips a slot game's sound setup loads from one asset bundle, then binds the
 * loaded clips to the public fields and array slots that other code reads. InitAssetConfigs builds
 * a single AssetConfig and lists every clip by name. InitializeAssets then fetches samples through
 * GetPhantomSample using those same names and stores them. Each name listed in the first method is
 * requested in the second and the reverse, so adding, removing or renaming a clip means editing
 * both methods together. Several arrays are indexed so that slot n holds the clip whose name
 * carries the number n+1.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Extends AssetMap by overriding its two setup hooks. The constructor below forwards the Atlas
	/// to the base and does nothing else.
	/// </summary>
	public class HydraColossalSoundAssetMap : AssetMap
	{
		/// <summary>
		/// Holds sixteen slots that start as null when the field initializer runs and are filled
		/// only in InitializeAssets. Slot n holds Bangup(n+1): index 0 is Bangup1, index 5 is
		/// Bangup6Tempo140 and index 15 is Bangup16_46_561Tempo152.
		/// </summary>
		public PhantomSample[] pSamples_Bangup = new PhantomSample[16];
		public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[5];
		public PhantomSample pSample_BigWinStinger, pSample_Anticipation, pSample_MegaWinStinger,
        pSample_BigWin, pSample_MegaWin, pSample_SuperWin, pSample_StartButton, pSample_SuperWinStinger, pSample_TropyAward,
        pSample_Fireworks, pSample_BonusTallyScreen, pSample_BonusTransfer, pSample_Heatshield_End, pSample_Heatshield,
        pSample_SuperWild, psample_Wild_Short,
            pSample_GroupReelStop;

        /// <summary>
        /// The index follows the numbers in the stinger clip names shifted by one. Slots 1 to 9 all
        /// get Stinger2to10, so index 1 stands for 2 and index 9 for 10. Slots 10 to 13 get
        /// Stinger11to14, slot 14 gets Stinger15 and slot 15 gets Stinger16.
        /// </summary>
        public PhantomSample[] pSamples_Stinger = new PhantomSample[16];
        /// <summary>
        /// The eleven slots follow the alphabetical order of the clip names, from en_US_Amazing at
        /// index 0 to en_US_Unbelievable at index 10. Reordering the assignments in
        /// InitializeAssets changes which word any index plays.
        /// </summary>
        public PhantomSample[] pSamples_Exclamations = new PhantomSample[11];
        public PhantomSample pSample_NorvaTix1, pSample_NorvaTix2, pSample_NorvaTix3, pSample_NorvaTix4, pSample_NorvaTix5, pSample_NorvaTix6, pSample_NorvaTix7, pSample_NorvaTix8, pSample_NorvaTix9;
        /// <summary>
        /// The nine entries are the same samples as the pSample_NorvaTix1 to pSample_NorvaTix9
        /// fields, reachable by zero-based reel index.
        /// </summary>
        public PhantomSample[] pSample_NorvaTixSamples = new PhantomSample[9];

        /// <summary>
        /// Runs the base setup first and then appends one config for this game's bundle to
        /// assetConfigs.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            // Every clip below is drawn from this one bundle. Each AssetData is given the same
            // string for both of its name arguments, and that string is the key InitializeAssets
            // later passes to GetPhantomSample.
            AssetConfig assetConfig = new AssetConfig("HydraColossal.unity3d");
            assetConfig.AddFileToLoad(new AssetData("anticipation", "anticipation", AssetType.Audio));
            // These sixteen entries back the sixteen slots of pSamples_Bangup. A seventeenth clip
            // would also need its own line in InitializeAssets, and pSamples_Bangup would have to
            // grow past sixteen slots.
            assetConfig.AddFileToLoad(new AssetData("Bangup1", "Bangup1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup2", "Bangup2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup3", "Bangup3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup4", "Bangup4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup5", "Bangup5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup6Tempo140", "Bangup6Tempo140", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup7Tempo143", "Bangup7Tempo143", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup8Tempo147", "Bangup8Tempo147", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup9Tempo147", "Bangup9Tempo147", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup10Tempo159", "Bangup10Tempo159", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup11_7_743Tempo155", "Bangup11_7_743Tempo155", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup12_10_838Tempo155", "Bangup12_10_838Tempo155", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup13_15_486Tempo155", "Bangup13_15_486Tempo155", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup14_19_742Tempo155", "Bangup14_19_742Tempo155", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup15_31_561Tempo152", "Bangup15_31_561Tempo152", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Bangup16_46_561Tempo152", "Bangup16_46_561Tempo152", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("BigWinStinger", "BigWinStinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MegaWinStinger", "MegaWinStinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio));
            // Only four stinger clips are loaded, even though pSamples_Stinger has sixteen slots.
            // InitializeAssets reuses the first two across ranges of slots instead of loading one
            // clip per slot.
            assetConfig.AddFileToLoad(new AssetData("Stinger2to10", "Stinger2to10", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Stinger11to14", "Stinger11to14", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Stinger15", "Stinger15", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Stinger16", "Stinger16", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SuperWinStinger", "SuperWinStinger", AssetType.Audio));
            // These eleven voice clips are listed in the same alphabetical order as the
            // pSamples_Exclamations slots they fill.
            assetConfig.AddFileToLoad(new AssetData("en_US_Amazing", "en_US_Amazing", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Awesome", "en_US_Awesome", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Excellent", "en_US_Excellent", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Fantastic", "en_US_Fantastic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Impossible", "en_US_Impossible", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Incredible", "en_US_Incredible", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Magnificent", "en_US_Magnificent", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Outstanding", "en_US_Outstanding", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Terrific", "en_US_Terrific", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("FireworksSequence", "FireworksSequence", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("BONUS_TALLY_SCREEN", "BONUS_TALLY_SCREEN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("BonusTransfer", "BonusTransfer", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("HEATSHIELD_END", "HEATSHIELD_END", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("HEATSHIELD_GREEN", "HEATSHIELD_GREEN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SUPERWILD", "SUPERWILD", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("WILD_SHORT", "WILD_SHORT", AssetType.Audio));
            // The nine clips listed from here feed the pSample_NorvaTix1 to pSample_NorvaTix9
            // fields, and through them the pSample_NorvaTixSamples array.
            assetConfig.AddFileToLoad(new AssetData("norvatix1", "norvatix1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix2", "norvatix2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix3", "norvatix3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix4", "norvatix4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix5", "norvatix5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix6", "norvatix6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix7", "norvatix7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix8", "norvatix8", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("norvatix9", "norvatix9", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio));

            // assetConfig is a local variable, so without this Add the config built above would be
            // dropped when the method returns, and none of the listed clips would appear in
            // assetConfigs.
            assetConfigs.Add(assetConfig);
    }

    /// <summary>
    /// Assigns array slots by fixed index, so the sizes set in the field initializers (16, 16, 11
    /// and 9) must cover the highest index used here. A smaller array would make the first
    /// out-of-range assignment throw IndexOutOfRangeException. The text of each name must also
    /// match its entry in InitAssetConfigs character for character.
    /// </summary>
    protected override void InitializeAssets()
        {
            // The slots are filled in ascending order with no gaps. After this block, any index
            // from 0 to 15 reads a sample that came from GetPhantomSample.
            this.pSamples_Bangup[0] = this.GetPhantomSample("Bangup1", true);
            this.pSamples_Bangup[1] = this.GetPhantomSample("Bangup2", true);
            this.pSamples_Bangup[2] = this.GetPhantomSample("Bangup3", true);
            this.pSamples_Bangup[3] = this.GetPhantomSample("Bangup4", true);
            this.pSamples_Bangup[4] = this.GetPhantomSample("Bangup5", true);
            this.pSamples_Bangup[5] = this.GetPhantomSample("Bangup6Tempo140", true);
            this.pSamples_Bangup[6] = this.GetPhantomSample("Bangup7Tempo143", true);
            this.pSamples_Bangup[7] = this.GetPhantomSample("Bangup8Tempo147", true);
            this.pSamples_Bangup[8] = this.GetPhantomSample("Bangup9Tempo147", true);
            this.pSamples_Bangup[9] = this.GetPhantomSample("Bangup10Tempo159", true);
            this.pSamples_Bangup[10] = this.GetPhantomSample("Bangup11_7_743Tempo155", true);
            this.pSamples_Bangup[11] = this.GetPhantomSample("Bangup12_10_838Tempo155", true);
            this.pSamples_Bangup[12] = this.GetPhantomSample("Bangup13_15_486Tempo155", true);
            this.pSamples_Bangup[13] = this.GetPhantomSample("Bangup14_19_742Tempo155", true);
            this.pSamples_Bangup[14] = this.GetPhantomSample("Bangup15_31_561Tempo152", true);
            this.pSamples_Bangup[15] = this.GetPhantomSample("Bangup16_46_561Tempo152", true);

            // Slot 0 is set to null on purpose and has no matching clip. Code that indexes
            // pSamples_Stinger has to allow for a null at index 0, which matches the names
            // starting their numbering at 2.
            this.pSamples_Stinger[0] = null;
            // Nine separate calls with the same name fill slots 1 to 9. Changing the clip for one
            // slot in this range means changing only that line, not the shared name in
            // InitAssetConfigs.
            this.pSamples_Stinger[1] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[2] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[3] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[4] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[5] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[6] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[7] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[8] = this.GetPhantomSample("Stinger2to10", true);
            this.pSamples_Stinger[9] = this.GetPhantomSample("Stinger2to10", true);
            // Slots 10 to 13 are where the names switch from the 2-to-10 clip to the 11-to-14
            // clip. For example, index 10 stands for 11 and so reads Stinger11to14.
            this.pSamples_Stinger[10] = this.GetPhantomSample("Stinger11to14", true);
            this.pSamples_Stinger[11] = this.GetPhantomSample("Stinger11to14", true);
            this.pSamples_Stinger[12] = this.GetPhantomSample("Stinger11to14", true);
            this.pSamples_Stinger[13] = this.GetPhantomSample("Stinger11to14", true);
            this.pSamples_Stinger[14] = this.GetPhantomSample("Stinger15", true);
            this.pSamples_Stinger[15] = this.GetPhantomSample("Stinger16", true);

            // The index of each word here must stay in step with the order of
            // pSamples_Exclamations described on its declaration.
            this.pSamples_Exclamations[0] = this.GetPhantomSample("en_US_Amazing", true);
            this.pSamples_Exclamations[1] = this.GetPhantomSample("en_US_Awesome", true);
            this.pSamples_Exclamations[2] = this.GetPhantomSample("en_US_Excellent", true);
            this.pSamples_Exclamations[3] = this.GetPhantomSample("en_US_Fantastic", true);
            this.pSamples_Exclamations[4] = this.GetPhantomSample("en_US_Impossible", true);
            this.pSamples_Exclamations[5] = this.GetPhantomSample("en_US_Inconceivable", true);
            this.pSamples_Exclamations[6] = this.GetPhantomSample("en_US_Incredible", true);
            this.pSamples_Exclamations[7] = this.GetPhantomSample("en_US_Magnificent", true);
            this.pSamples_Exclamations[8] = this.GetPhantomSample("en_US_Outstanding", true);
            this.pSamples_Exclamations[9] = this.GetPhantomSample("en_US_Terrific", true);
            this.pSamples_Exclamations[10] = this.GetPhantomSample("en_US_Unbelievable", true);

            // The stinger fields read plainly named clips, while pSample_BigWin, pSample_MegaWin
            // and pSample_SuperWin below read the REVISED-prefixed clips. A big win therefore has
            // two distinct samples, BigWinStinger and REVISEDBigWinwFX.
            this.pSample_BigWinStinger = this.GetPhantomSample("BigWinStinger", true);
            this.pSample_MegaWinStinger = this.GetPhantomSample("MegaWinStinger", true);
            this.pSample_BigWin = this.GetPhantomSample("REVISEDBigWinwFX", true);
            this.pSample_MegaWin = this.GetPhantomSample("REVISEDMegaWinwFX", true);
            this.pSample_SuperWin = this.GetPhantomSample("REVISEDSuperWinwFX", true);
            this.pSample_SuperWinStinger = this.GetPhantomSample("SuperWinStinger", true);
            this.pSample_Fireworks = this.GetPhantomSample("FireworksSequence", true);
            this.pSample_BonusTallyScreen = this.GetPhantomSample("BONUS_TALLY_SCREEN", true);
            this.pSample_BonusTransfer = this.GetPhantomSample("BonusTransfer", true);
            this.pSample_Heatshield_End = this.GetPhantomSample("HEATSHIELD_END", true);
            // The field name and the clip name differ here: pSample_Heatshield is bound to
            // HEATSHIELD_GREEN. A search for a clip called HEATSHIELD alone will not find this
            // binding.
            this.pSample_Heatshield = this.GetPhantomSample("HEATSHIELD_GREEN", true);
            this.pSample_SuperWild = this.GetPhantomSample("SUPERWILD", true);
            this.psample_Wild_Short = this.GetPhantomSample("WILD_SHORT", true);
            this.pSample_Anticipation = this.GetPhantomSample("anticipation", true);

            // No assignment in this method reads another field except the array copy at the end.
            // Lines before that copy can therefore be reordered, but the nine norvatix fields must
            // be set before they are copied.
            this.pSample_GroupReelStop = this.GetPhantomSample("REELSTOP_GRP_REELS", true);
            this.pSample_NorvaTix1 = this.GetPhantomSample("norvatix1", true);
            this.pSample_NorvaTix2 = this.GetPhantomSample("norvatix2", true);
            this.pSample_NorvaTix3 = this.GetPhantomSample("norvatix3", true);
            this.pSample_NorvaTix4 = this.GetPhantomSample("norvatix4", true);
            this.pSample_NorvaTix5 = this.GetPhantomSample("norvatix5", true);
            this.pSample_NorvaTix6 = this.GetPhantomSample("norvatix6", true);
            this.pSample_NorvaTix7 = this.GetPhantomSample("norvatix7", true);
            this.pSample_NorvaTix8 = this.GetPhantomSample("norvatix8", true);
            this.pSample_NorvaTix9 = this.GetPhantomSample("norvatix9", true);
            // The spin array is filled from the single fields after they are set, so its entries
            // only mirror the fields at this moment. If a field is reassigned later, the array
            // keeps the old sample. Entry n holds norvatix(n+1); for example, index 0 is norvatix1
            // and index 8 is norvatix9.
            pSample_NorvaTixSamples[0] = this.pSample_NorvaTix1;
            pSample_NorvaTixSamples[1] = this.pSample_NorvaTix2;
            pSample_NorvaTixSamples[2] = this.pSample_NorvaTix3;
            pSample_NorvaTixSamples[3] = this.pSample_NorvaTix4;
            pSample_NorvaTixSamples[4] = this.pSample_NorvaTix5;
            pSample_NorvaTixSamples[5] = this.pSample_NorvaTix6;
            pSample_NorvaTixSamples[6] = this.pSample_NorvaTix7;
            pSample_NorvaTixSamples[7] = this.pSample_NorvaTix8;
            pSample_NorvaTixSamples[8] = this.pSample_NorvaTix9;
        }

        public CoordLoader coordLoader_HydraColossal;

		/// <summary>
		/// Passes the atlas straight to AssetMap and adds no setup of its own. All clip lists and
		/// field bindings live in the two overrides above.
		/// </summary>
		public HydraColossalSoundAssetMap( Atlas atlas ) : base( atlas )
		{
		}
	}
}
