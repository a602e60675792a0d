/*
 * Loads the sound effects for the HD colossal slot and holds them in public fields.
 * InitAssetConfigs registers one bundle, "HydraColossalHD.unity3d", listing every audio file in
 * it. InitializeAssets fetches each listed name with GetPhantomSample and stores the result. Every
 * name registered in the first method is fetched in the second, so adding a sound means editing
 * both with the same string. The arrays are sets read by position: sixteen bang-up sounds, sixteen
 * stinger slots that reuse four files, eleven exclamation voices and nine norvatix sounds. Fields
 * hold null until InitializeAssets has run, and stinger slot 0 is set to null explicitly.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD {
    public class HydraColossalSoundAssetMapHD : AssetMap {
        /// <summary>
        /// Single samples, each fetched by its own name in InitializeAssets.
        /// </summary>
        public PhantomSample pSample_BigWinStinger;
        public PhantomSample pSample_Anticipation;
        public PhantomSample pSample_MegaWinStinger;
        /// <summary>
        /// The big, mega and super win fields load the "REVISED...wFX" files. The matching stinger
        /// fields load the separate "...Stinger" files.
        /// </summary>
        public PhantomSample pSample_BigWin;
        public PhantomSample pSample_MegaWin;
        public PhantomSample pSample_SuperWin;
        public PhantomSample pSample_StartButton;
        public PhantomSample pSample_SuperWinStinger;
        public PhantomSample pSample_TropyAward;
        public PhantomSample pSample_Fireworks;
        public PhantomSample pSample_BonusTallyScreen;
        public PhantomSample pSample_BonusTransfer;
        public PhantomSample pSample_Heatshield_End;
        public PhantomSample pSample_Heatshield;
        public PhantomSample pSample_SuperWild;
        /// <summary>
        /// Keeps its lowercase prefix as written. It holds the "WILD_SHORT" sample.
        /// </summary>
        public PhantomSample psample_Wild_Short;
        public PhantomSample pSample_GroupReelStop;
        /// <summary>
        /// Nine numbered samples loaded from "norvatix1" to "norvatix9". They can also be read by
        /// index through pSample_NorvaTixSamples.
        /// </summary>
        public PhantomSample pSample_NorvaTix1;
        public PhantomSample pSample_NorvaTix2;
        public PhantomSample pSample_NorvaTix3;
        public PhantomSample pSample_NorvaTix4;
        public PhantomSample pSample_NorvaTix5;
        public PhantomSample pSample_NorvaTix6;
        public PhantomSample pSample_NorvaTix7;
        public PhantomSample pSample_NorvaTix8;
        public PhantomSample pSample_NorvaTix9;
        public CoordLoader coordLoader_HydraColossal;
        /// <summary>
        /// All sixteen slots are filled in order, from "Bangup1" in slot 0 to
        /// "Bangup16_46_561Tempo152" in slot 15.
        /// </summary>
        public PhantomSample[] pSamples_Bangup = new PhantomSample[16];
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[5];
        /// <summary>
        /// Sixteen slots share four files. Slot 0 is null, slots 1 to 9 use "Stinger2to10", slots
        /// 10 to 13 use "Stinger11to14", slot 14 uses "Stinger15" and slot 15 uses "Stinger16". Any
        /// code reading slot 0 gets null.
        /// </summary>
        public PhantomSample[] pSamples_Stinger = new PhantomSample[16];
        /// <summary>
        /// Eleven voice clips in alphabetical order of their names, from "en_US_Amazing" at 0 to
        /// "en_US_Unbelievable" at 10.
        /// </summary>
        public PhantomSample[] pSamples_Exclamations = new PhantomSample[11];
        /// <summary>
        /// Each slot holds the same references as the pSample_NorvaTix1..9 fields, in the same
        /// order, so both forms name the same nine samples.
        /// </summary>
        public PhantomSample[] pSample_NorvaTixSamples = new PhantomSample[9];


        /// <summary>
        /// Adds nothing beyond the base constructor. All registration and fetching happens in the
        /// two overrides below.
        /// </summary>
        public HydraColossalSoundAssetMapHD(Atlas atlas)
            : base(atlas) {

        }

        protected override void InitAssetConfigs() {
            // The base registrations run first, and this map's single bundle config is then
            // appended.
            base.InitAssetConfigs();

            // All audio for this map is attached to this one bundle config.
            AssetConfig rHydraColossalAssetConfig = new AssetConfig("HydraColossalHD.unity3d");
            // Each entry passes the same name twice with AssetType.Audio. InitializeAssets fetches
            // the sample back by that same name.
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("anticipation", "anticipation", AssetType.Audio));
            // Bangup1 to Bangup16 are registered in index order, matching pSamples_Bangup slots 0
            // to 15. From the sixth one on, the file names carry extra suffixes that must be
            // copied exactly in both methods.
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup1", "Bangup1", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup2", "Bangup2", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup3", "Bangup3", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup4", "Bangup4", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup5", "Bangup5", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup6Tempo140", "Bangup6Tempo140", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup7Tempo143", "Bangup7Tempo143", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup8Tempo147", "Bangup8Tempo147", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup9Tempo147", "Bangup9Tempo147", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup10Tempo159", "Bangup10Tempo159", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup11_7_743Tempo155", "Bangup11_7_743Tempo155", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup12_10_838Tempo155", "Bangup12_10_838Tempo155", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup13_15_486Tempo155", "Bangup13_15_486Tempo155", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup14_19_742Tempo155", "Bangup14_19_742Tempo155", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup15_31_561Tempo152", "Bangup15_31_561Tempo152", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Bangup16_46_561Tempo152", "Bangup16_46_561Tempo152", AssetType.Audio));
            // The big and mega win stingers are registered here, and the super win stinger a few
            // lines below.
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("BigWinStinger", "BigWinStinger", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("MegaWinStinger", "MegaWinStinger", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio));
            // Each of the four stinger files is registered once, though InitializeAssets spreads
            // them over fifteen of the sixteen array slots.
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Stinger2to10", "Stinger2to10", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Stinger11to14", "Stinger11to14", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Stinger15", "Stinger15", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("Stinger16", "Stinger16", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("SuperWinStinger", "SuperWinStinger", AssetType.Audio));
            // The eleven exclamation clips are registered in the same order as the
            // pSamples_Exclamations slots they fill.
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Amazing", "en_US_Amazing", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Awesome", "en_US_Awesome", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Excellent", "en_US_Excellent", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Fantastic", "en_US_Fantastic", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Impossible", "en_US_Impossible", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Incredible", "en_US_Incredible", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Magnificent", "en_US_Magnificent", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Outstanding", "en_US_Outstanding", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Terrific", "en_US_Terrific", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("FireworksSequence", "FireworksSequence", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("BONUS_TALLY_SCREEN", "BONUS_TALLY_SCREEN", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("BonusTransfer", "BonusTransfer", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("HEATSHIELD_END", "HEATSHIELD_END", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("HEATSHIELD_GREEN", "HEATSHIELD_GREEN", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("SUPERWILD", "SUPERWILD", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("WILD_SHORT", "WILD_SHORT", AssetType.Audio));
            // The nine norvatix files, fetched into both the numbered fields and the array.
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix1", "norvatix1", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix2", "norvatix2", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix3", "norvatix3", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix4", "norvatix4", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix5", "norvatix5", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix6", "norvatix6", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix7", "norvatix7", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix8", "norvatix8", AssetType.Audio));
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("norvatix9", "norvatix9", AssetType.Audio));            
            rHydraColossalAssetConfig.AddFileToLoad(new AssetData("REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio));
            // Added only after every file is attached, so the config goes in complete.
            assetConfigs.Add(rHydraColossalAssetConfig);
        }

        protected override void InitializeAssets() {
            // Every sample in this method is fetched with the flag set to true. Each bang-up slot
            // is the number after "Bangup" minus one, so slot 5 holds "Bangup6Tempo140" and slot
            // 10 holds "Bangup11_7_743Tempo155".
            pSamples_Bangup[0] = GetPhantomSample("Bangup1", true);
            pSamples_Bangup[1] = GetPhantomSample("Bangup2", true);
            pSamples_Bangup[2] = GetPhantomSample("Bangup3", true);
            pSamples_Bangup[3] = GetPhantomSample("Bangup4", true);
            pSamples_Bangup[4] = GetPhantomSample("Bangup5", true);
            pSamples_Bangup[5] = GetPhantomSample("Bangup6Tempo140", true);
            pSamples_Bangup[6] = GetPhantomSample("Bangup7Tempo143", true);
            pSamples_Bangup[7] = GetPhantomSample("Bangup8Tempo147", true);
            pSamples_Bangup[8] = GetPhantomSample("Bangup9Tempo147", true);
            pSamples_Bangup[9] = GetPhantomSample("Bangup10Tempo159", true);
            pSamples_Bangup[10] = GetPhantomSample("Bangup11_7_743Tempo155", true);
            pSamples_Bangup[11] = GetPhantomSample("Bangup12_10_838Tempo155", true);
            pSamples_Bangup[12] = GetPhantomSample("Bangup13_15_486Tempo155", true);
            pSamples_Bangup[13] = GetPhantomSample("Bangup14_19_742Tempo155", true);
            pSamples_Bangup[14] = GetPhantomSample("Bangup15_31_561Tempo152", true);
            pSamples_Bangup[15] = GetPhantomSample("Bangup16_46_561Tempo152", true);

            // Slot 0 is assigned null, so code that indexes this array must expect null there.
            pSamples_Stinger[0] = null;
            // Slots 1 to 9 each fetch "Stinger2to10", so for example slot 4 and slot 9 are loaded
            // from the same file.
            pSamples_Stinger[1] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[2] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[3] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[4] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[5] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[6] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[7] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[8] = GetPhantomSample("Stinger2to10", true);
            pSamples_Stinger[9] = GetPhantomSample("Stinger2to10", true);
            // Slots 10 to 13 each fetch "Stinger11to14".
            pSamples_Stinger[10] = GetPhantomSample("Stinger11to14", true);
            pSamples_Stinger[11] = GetPhantomSample("Stinger11to14", true);
            pSamples_Stinger[12] = GetPhantomSample("Stinger11to14", true);
            pSamples_Stinger[13] = GetPhantomSample("Stinger11to14", true);
            // The last two slots each get a file of their own.
            pSamples_Stinger[14] = GetPhantomSample("Stinger15", true);
            pSamples_Stinger[15] = GetPhantomSample("Stinger16", true);

            // The slot order follows the registration order in InitAssetConfigs.
            pSamples_Exclamations[0] = GetPhantomSample("en_US_Amazing", true);
            pSamples_Exclamations[1] = GetPhantomSample("en_US_Awesome", true);
            pSamples_Exclamations[2] = GetPhantomSample("en_US_Excellent", true);
            pSamples_Exclamations[3] = GetPhantomSample("en_US_Fantastic", true);
            pSamples_Exclamations[4] = GetPhantomSample("en_US_Impossible", true);
            pSamples_Exclamations[5] = GetPhantomSample("en_US_Inconceivable", true);
            pSamples_Exclamations[6] = GetPhantomSample("en_US_Incredible", true);
            pSamples_Exclamations[7] = GetPhantomSample("en_US_Magnificent", true);
            pSamples_Exclamations[8] = GetPhantomSample("en_US_Outstanding", true);
            pSamples_Exclamations[9] = GetPhantomSample("en_US_Terrific", true);
            pSamples_Exclamations[10] = GetPhantomSample("en_US_Unbelievable", true);

            // The three stinger singles come from their own "...Stinger" files.
            pSample_BigWinStinger = GetPhantomSample("BigWinStinger", true);
            pSample_MegaWinStinger = GetPhantomSample("MegaWinStinger", true);
            // These three load the "REVISED" win files, not the stinger files fetched around them.
            pSample_BigWin = GetPhantomSample("REVISEDBigWinwFX", true);
            pSample_MegaWin = GetPhantomSample("REVISEDMegaWinwFX", true);
            pSample_SuperWin = GetPhantomSample("REVISEDSuperWinwFX", true);
            pSample_SuperWinStinger = GetPhantomSample("SuperWinStinger", true);
            pSample_Fireworks = GetPhantomSample("FireworksSequence", true);
            pSample_BonusTallyScreen = GetPhantomSample("BONUS_TALLY_SCREEN", true);
            pSample_BonusTransfer = GetPhantomSample("BonusTransfer", true);
            // The heatshield pair loads "HEATSHIELD_END" and "HEATSHIELD_GREEN". The field without
            // a suffix holds the green file.
            pSample_Heatshield_End = GetPhantomSample("HEATSHIELD_END", true);
            pSample_Heatshield = GetPhantomSample("HEATSHIELD_GREEN", true);
            pSample_SuperWild = GetPhantomSample("SUPERWILD", true);
            psample_Wild_Short = GetPhantomSample("WILD_SHORT", true);
            // The anticipation sample loads from the lowercase "anticipation" name registered
            // first in InitAssetConfigs.
            pSample_Anticipation = GetPhantomSample("anticipation", true);
            pSample_GroupReelStop = GetPhantomSample("REELSTOP_GRP_REELS", true);

            // Fetched one by one before the array copy below, which reads these fields.
            pSample_NorvaTix1 = GetPhantomSample("norvatix1", true);
            pSample_NorvaTix2 = GetPhantomSample("norvatix2", true);
            pSample_NorvaTix3 = GetPhantomSample("norvatix3", true);
            pSample_NorvaTix4 = GetPhantomSample("norvatix4", true);
            pSample_NorvaTix5 = GetPhantomSample("norvatix5", true);
            pSample_NorvaTix6 = GetPhantomSample("norvatix6", true);
            pSample_NorvaTix7 = GetPhantomSample("norvatix7", true);
            pSample_NorvaTix8 = GetPhantomSample("norvatix8", true);
            pSample_NorvaTix9 = GetPhantomSample("norvatix9", true);

            // Must run after the nine fetches above. If moved before them, every slot would be
            // null.
            pSample_NorvaTixSamples[0] = pSample_NorvaTix1;
            pSample_NorvaTixSamples[1] = pSample_NorvaTix2;
            pSample_NorvaTixSamples[2] = pSample_NorvaTix3;
            pSample_NorvaTixSamples[3] = pSample_NorvaTix4;
            pSample_NorvaTixSamples[4] = pSample_NorvaTix5;
            pSample_NorvaTixSamples[5] = pSample_NorvaTix6;
            pSample_NorvaTixSamples[6] = pSample_NorvaTix7;
            pSample_NorvaTixSamples[7] = pSample_NorvaTix8;
            pSample_NorvaTixSamples[8] = pSample_NorvaTix9;
        }
    }
}
