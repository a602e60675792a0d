/*
 * Declares and fills the Empire slot game's asset references: textures, tile maps, a font,
 * particle systems, compositions, audio samples, a math loader and a coordinate loader.
 * InitAssetConfigs builds one AssetConfig for the Empire.unity3d bundle, lists the files to load
 * under lookup keys, and appends that config after the base class's configs. InitializeAssets then
 * resolves those keys through the base class getters and stores the results in public fields for
 * other code to read. The two methods share only the key strings, so a key renamed in one must be
 * renamed in the other.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
    /// <summary>
    /// Subclass of AssetMap that holds Empire asset references as public fields; they keep their
    /// declared defaults until InitializeAssets assigns them.
    /// </summary>
    public class EmpireAssetMap : AssetMap
    {
        /// <summary>
        /// Built in InitializeAssets from the Empire_MasterCoords and Empire96 text assets
        /// registered in InitAssetConfigs.
        /// </summary>
        public CoordLoader coords_Empire;
        public MathLoader mathLoader_Empire;
        /// <summary>
        /// Array fields with no initializer stay null until InitializeAssets creates them; the
        /// fixed-size arrays further down are allocated at construction, and only their slots are
        /// filled later.
        /// </summary>
        public PhantomTexture[] pTextures_PayglassPages;
        public PhantomTexture[] pTextures_PayglassToppers;
        public PhantomTexture pTexture_PayglassCopyright;
        public PhantomTexture pTexture_PayglassLogo;
        public PhantomTexture[] pTextures_BaseReelPlates;
        public PhantomTexture[] pTextures_FreeReelPlates;
        public PhantomTexture pTexture_ReelFrameTop;
        public PhantomTexture pTexture_ReelFrameBottom;
        public PhantomTexture pTexture_ReelFrameRight;
        public PhantomTexture pTexture_ReelFrameLeft;
        public PhantomTexture pTexture_ReelFrameDivides;
        /// <summary>
        /// Four corner slots, indexes 0 to 3, filled one by one in InitializeAssets.
        /// </summary>
        public PhantomTexture[] pTexture_ReelFrameCornerDiamond = new PhantomTexture[4];
        public PhantomTexture pTexture_FrameDots;
        /// <summary>
        /// Created with 16 entries in InitializeAssets, each wrapping the static tile map at the
        /// same index.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemaps_Main;
        /// <summary>
        /// Sixteen slots, one per name in the symbol list in InitializeAssets; that list must not
        /// grow past this size.
        /// </summary>
        public PhantomTileMap[] pTilemaps_MainStaticSymbols = new PhantomTileMap[16];
        public PhantomFont pFont_Tally;
        /// <summary>
        /// Single particle systems resolved by key in InitializeAssets; field names and key names
        /// differ, so check the mapping there before renaming either.
        /// </summary>
        public NewPhantomParticleSystem pPart_BGAmbientLights;
        public NewPhantomParticleSystem pPart_FGAmbientLights;
        public NewPhantomParticleSystem pPart_AmbientReelSparkles;
        public NewPhantomParticleSystem pPart_PreTransition;
        public NewPhantomParticleSystem pPart_TallyFontEffect;
        public NewPhantomParticleSystem pPart_WaveformBase;
        public NewPhantomParticleSystem pPart_WaveformSpin;
        public NewPhantomParticleSystem pPart_WaveformFreeSpins;
        /// <summary>
        /// The length-5 arrays below are filled at indexes 0 to 4 by one loop in InitializeAssets;
        /// the landing arrays take slot i from a source whose name ends in Reel(i + 1).
        /// </summary>
        public NewPhantomParticleSystem[] pParts_LuciousOneTallLand = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousTwoTallLand = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousThreeTallLand = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieOneTallLand = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieTwoTallLand = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieThreeTallLand = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieOneTallBonusTrig = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieTwoTallBonusTrig = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieThreeTallBonusTrig = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousOneTallBonusTrig = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousTwoTallBonusTrig = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousThreeTallBonusTrig = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieOneTallPay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieTwoTallPay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_CookieThreeTallPay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousOneTallPay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousTwoTallPay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_LuciousThreeTallPay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[] pParts_Anticipation = new NewPhantomParticleSystem[5];
        /// <summary>
        /// Compositions resolved by key with GetAeComposition in InitializeAssets.
        /// </summary>
        public AnimatingAEComposition ae_TransStart;
        public AnimatingAEComposition ae_TransEnd;
        public AnimatingAEComposition ae_TransAmbiance;
        public AnimatingAEComposition ae_FreeSpinOutroStart;
        public AnimatingAEComposition ae_FreeSpinOutroEnd;
        /// <summary>
        /// One composition per index 0 to 4, each from its own BonusOverlay_AECompData key.
        /// </summary>
        public AnimatingAEComposition[] ae_BonusTrigger = new AnimatingAEComposition[5];
        public AnimatingAEComposition ae_FiveFreeSpinsPrompt;
        public AnimatingAEComposition ae_TenFreeSpinsPrompt;
        public AnimatingAEComposition ae_TwentyFreeSpinsPrompt;
        public AnimatingAEComposition ae_FiftyFreeSpinsPrompt;
        public AnimatingAEComposition ae_FiveFreeSpinsRetrigger;
        public AnimatingAEComposition ae_TenFreeSpinsRetrigger;
        public AnimatingAEComposition ae_TwentyFreeSpinsRetrigger;
        public AnimatingAEComposition ae_FiftyFreeSpinsRetrigger;
        public AnimatingAEComposition ae_FiveFreeSpinsPromptEnd;
        public AnimatingAEComposition ae_TenFreeSpinsPromptEnd;
        public AnimatingAEComposition ae_TwentyFreeSpinsPromptEnd;
        public AnimatingAEComposition ae_FiftyFreeSpinsPromptEnd;
        public PhantomSample pSample_AmbientLoop;
        public PhantomSample pSample_BonusTrigger;
        public PhantomSample pSample_BonusBangup;
        public PhantomSample pSample_BonusStinger;
        public PhantomSample pSample_BonusIntro;
        public PhantomSample pSample_BonusLoop;
        public PhantomSample pSample_BonusOutro;
        public PhantomSample pSample_BothPay;
        public PhantomSample pSample_Intro;
        public PhantomSample pSample_LargeJackLoop;
        public PhantomSample pSample_LargeJackStinger;
        public PhantomSample pSample_MicroPay;
        public PhantomSample pSample_SmallJackLoop;
        public PhantomSample pSample_SmallJackStinger;
        public PhantomSample pSample_Stinger;
        public PhantomSample pSample_StoryboardMusic;
        public PhantomSample pSample_StoryboardAmbient;
        public PhantomSample pSample_Transition;
        /// <summary>
        /// The pay arrays' lengths, 9 and 4, drive their loops directly, while the 5- and 3-slot
        /// arrays are filled by loops with hard-coded bounds.
        /// </summary>
        public PhantomSample[] pSamples_CookiePay = new PhantomSample[9];
        public PhantomSample[] pSamples_LuciousPay = new PhantomSample[4];
        public PhantomSample[] pSamples_CookieTrigs = new PhantomSample[5];
        public PhantomSample[] pSamples_LuciousTrigs = new PhantomSample[5];
        public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
        public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
        public PhantomSample[] pSamples_Anticipation = new PhantomSample[3];

        /// <summary>
        /// Passes the atlas to AssetMap; apart from the field initializers, nothing Empire-specific
        /// happens at construction.
        /// </summary>
        public EmpireAssetMap(Atlas atlas) 
            : base(atlas)
        {

        }

        /// <summary>
        /// Registers the Empire files to load, each under the key that InitializeAssets later uses
        /// to fetch it.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Base registrations come first, so the base configs stay in the list ahead of the
            // Empire one.
            base.InitAssetConfigs();
            // All Empire files go into a single config for the Empire.unity3d bundle; the config
            // only counts once it is added to assetConfigs at the end of the method.
            AssetConfig empireConfig = new AssetConfig("Empire.unity3d");
            // The upper bound is inclusive, so i runs 1, 2, 3 and registers EMPIRE_NonAlpha1
            // through EMPIRE_NonAlpha3; a fourth sheet needs the bound raised to 4.
            for (int i = 1; i <= 3; ++i)
                empireConfig.AddFileToLoad(new JsonAssetData("EMPIRE_NonAlpha" + i.ToString()));
            // An inclusive bound of 1 makes this a single pass that registers only Empire_Alpha1.
            for (int i = 1; i <= 1; ++i)
                empireConfig.AddFileToLoad(new JsonAssetData("Empire_Alpha" + i.ToString()));
            // WrappedAssetData takes the lookup key first and the source name second;
            // InitializeAssets asks GetAeComposition for FG_5FreeSpinsPrompt, not for
            // TransIntro05_In_AECompData. Every wrapped entry in this method passes the same 2048,
            // 1152 pair.
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_5FreeSpinsPrompt", "TransIntro05_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_10FreeSpinsPrompt", "TransIntro10_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_20FreeSpinsPrompt", "TransIntro20_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_50FreeSpinsPrompt", "TransIntro50_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));

            // These keys end in Out, and InitializeAssets reads them into the PromptEnd fields,
            // separate from the prompt fields above.
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_5FreeSpinsPromptOut", "TransIntro05_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_10FreeSpinsPromptOut", "TransIntro10_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_20FreeSpinsPromptOut", "TransIntro20_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_50FreeSpinsPromptOut", "TransIntro50_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            // For retrigger entries the key and the source name are the same string, and that
            // string is what GetAeComposition receives.
            empireConfig.AddFileToLoad(new WrappedAssetData("Retrigger05_AECompData", "Retrigger05_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("Retrigger10_AECompData", "Retrigger10_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("Retrigger20_AECompData", "Retrigger20_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("Retrigger50_AECompData", "Retrigger50_AECompData", typeof(AnimatingAEComposition), 2048, 1152));

            // The keys here differ from their sources; for example, FG_TransCoverUp_Enter wraps
            // TransBG_In_AECompData, and only the key appears in InitializeAssets.
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_TransCoverUp_Enter", "TransBG_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_TransCoverUp_Exit", "TransBG_Out_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("Trans_Ambient_AECompData", "Trans_Ambient_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("TransOutro_AnimAECompDataS", "TransOutro_In_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("TransOutro_AnimAECompDataE", "TransOutro_Out_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
            // Entries registered with typeof(NewPhantomParticleSystem) are read back with
            // GetNewParticleSystem rather than GetAeComposition.
            empireConfig.AddFileToLoad(new WrappedAssetData("BG_AmbientLights", "Ambient_Reelplate", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("FG_AmbientLights", "Ambient_ReelplateFS", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("AmbientFrameSparkles", "Ambient_GemReels", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("Transition_Wipe", "Transition_Wipe", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("Trans_FinalWin", "Trans_FinalWin", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("EmpireWaveformStoryboardAmb", "EmpireWaveformStoryboardAmb", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("EmpireWaveformStoryboard", "EmpireWaveformStoryboard", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("EmpireWaveformBonus", "EmpireWaveformBonus", typeof(NewPhantomParticleSystem), 2048, 1152));

            // Five passes for indexes 0 to 4, each registering 19 entries (six landings, six pays,
            // one overlay composition, six triggers), 95 in all; the same index range fills the
            // length-5 arrays in InitializeAssets.
            for (int i = 0; i < 5; ++i)
            {
                // The key suffix is zero-based and the source suffix is one-based: for i = 0 the
                // key BG_1Tall_CookieLanding0 wraps CookieLand_1Tall_Reel1, and for i = 4 Landing4
                // wraps Reel5.
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_1Tall_CookieLanding" + i.ToString(), "CookieLand_1Tall_Reel" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_2Tall_CookieLanding" + i.ToString(), "CookieLand_2Tall_Reel" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_3Tall_CookieLanding" + i.ToString(), "CookieLand_3Tall_Reel" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_1Tall_LuciousLanding" + i.ToString(), "LuciousLand_1Tall_Reel" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_2Tall_LuciousLanding" + i.ToString(), "LuciousLand_2Tall_Reel" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_3Tall_LuciousLanding" + i.ToString(), "LuciousLand_3Tall_Reel" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));

                // Pay keys differ by height and index, but all Cookie ones wrap CookiePay3Tall and
                // all Lucious ones wrap LuciousPay3Tall; each key is fetched into its own array
                // slot.
                empireConfig.AddFileToLoad(new WrappedAssetData("F1_1TallWild_Cookie" + i.ToString(), "CookiePay3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("F1_2TallWild_Cookie" + i.ToString(), "CookiePay3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("F1_3TallWild_Cookie" + i.ToString(), "CookiePay3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("F1_1TallWild_Luc" + i.ToString(), "LuciousPay3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("F1_2TallWild_Luc" + i.ToString(), "LuciousPay3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("F1_3TallWild_Luc" + i.ToString(), "LuciousPay3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));

                // Five keys, BonusOverlay_AECompData0 to 4, wrap one source, so ae_BonusTrigger
                // can hold one entry per index.
                empireConfig.AddFileToLoad(new WrappedAssetData("BonusOverlay_AECompData" + i.ToString(), "BonusOverlay_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
                // Cookie and Lucious triggers of the same height share a source; for example,
                // BG_Cookie1TallBonusTrig2 and BG_Lucious1TallBonusTrig2 both wrap
                // WildTrigger_1Tall.
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_Cookie1TallBonusTrig" + i.ToString(), "WildTrigger_1Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_Cookie2TallBonusTrig" + i.ToString(), "WildTrigger_2Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_Cookie3TallBonusTrig" + i.ToString(), "WildTrigger_3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_Lucious1TallBonusTrig" + i.ToString(), "WildTrigger_1Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_Lucious2TallBonusTrig" + i.ToString(), "WildTrigger_2Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
                empireConfig.AddFileToLoad(new WrappedAssetData("BG_Lucious3TallBonusTrig" + i.ToString(), "WildTrigger_3Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
            }
            // Written out rather than looped: five keys, BG_5thReelAnticipation0 to 4, all wrap
            // Anticipate3 and match the index range of pParts_Anticipation.
            empireConfig.AddFileToLoad(new WrappedAssetData("BG_5thReelAnticipation0", "Anticipate3", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("BG_5thReelAnticipation1", "Anticipate3", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("BG_5thReelAnticipation2", "Anticipate3", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("BG_5thReelAnticipation3", "Anticipate3", typeof(NewPhantomParticleSystem), 2048, 1152));
            empireConfig.AddFileToLoad(new WrappedAssetData("BG_5thReelAnticipation4", "Anticipate3", typeof(NewPhantomParticleSystem), 2048, 1152));
            // A font sheet; InitializeAssets pulls Font_BonusWin from it through GetPhantomFont.
            empireConfig.AddFileToLoad(new JsonAssetData("EMPIRE_GameFonts1"));
            // A plain text asset that GetMathLoader reads by the key Empire96.
            empireConfig.AddFileToLoad(new AssetData("Empire96", AssetType.Text));
            // A text asset that GetCoordLoader reads into coords_Empire.
            empireConfig.AddFileToLoad(new AssetData("Empire_MasterCoords", AssetType.Text));
            // Audio entries use one string as both key and source. Numbered groups such as
            // EMCookiePay1 to EMCookiePay9 must stay contiguous from 1, because the loops in
            // InitializeAssets build the names as a prefix plus (i + 1).
            empireConfig.AddFileToLoad(new AssetData("EMAnticipation1", "EMAnticipation1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMAnticipation2", "EMAnticipation2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMAnticipation3", "EMAnticipation3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBonus", "EMBonus", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBonusCounterLoop", "EMBonusCounterLoop", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBonusCounterStinger", "EMBonusCounterStinger", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBonusIntro", "EMBonusIntro", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBonusLoop", "EMBonusLoop", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBonusOutro", "EMBonusOutro", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMBothStacksPay", "EMBothStacksPay", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay1", "EMCookiePay1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay2", "EMCookiePay2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay3", "EMCookiePay3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay4", "EMCookiePay4", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay5", "EMCookiePay5", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay6", "EMCookiePay6", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay7", "EMCookiePay7", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay8", "EMCookiePay8", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookiePay9", "EMCookiePay9", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookieTrig1", "EMCookieTrig1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookieTrig2", "EMCookieTrig2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookieTrig3", "EMCookieTrig3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookieTrig4", "EMCookieTrig4", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCookieTrig5", "EMCookieTrig5", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCounterLoop1", "EMCounterLoop1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCounterLoop2", "EMCounterLoop2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMCounterLoop3", "EMCounterLoop3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMIntro", "EMIntro", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLargeJackLoop", "EMLargeJackLoop", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLargeJackStinger", "EMLargeJackStinger", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousPay1", "EMLuciousPay1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousPay2", "EMLuciousPay2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousPay3", "EMLuciousPay3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousPay4", "EMLuciousPay4", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousBonusTrig1", "EMLuciousBonusTrig1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousBonusTrig2", "EMLuciousBonusTrig2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousBonusTrig3", "EMLuciousBonusTrig3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousBonusTrig4", "EMLuciousBonusTrig4", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMLuciousBonusTrig5", "EMLuciousBonusTrig5", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMMicroPay", "EMMicroPay", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMSmallJackLoop", "EMSmallJackLoop", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMSmallJackStinger", "EMSmallJackStinger", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMSmallPay1", "EMSmallPay1", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMSmallPay2", "EMSmallPay2", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMSmallPay3", "EMSmallPay3", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMStinger", "EMStinger", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMStoryboard", "EMStoryboard", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMStoryboardAmb", "EMStoryboardAmb", AssetType.Audio));
            empireConfig.AddFileToLoad(new AssetData("EMTransition", "EMTransition", AssetType.Audio));

            // Appended after whatever base.InitAssetConfigs added, so the Empire config comes last
            // in the list.
            this.assetConfigs.Add(empireConfig);
        }

        /// <summary>
        /// Resolves keys through the base getters and stores the results in the public fields; the
        /// particle, composition, font, math, coordinate and sample lookups use keys registered in
        /// InitAssetConfigs and must match them exactly.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Three entries built from one texture name, indexed 0 to 2 like
            // pTextures_PayglassToppers below.
            pTextures_PayglassPages = new PhantomTexture[]
            {
                GetPhantomTextureFromJSON("ReelplateFS_BKG", 2048, 1152),
                GetPhantomTextureFromJSON("ReelplateFS_BKG", 2048, 1152),
                GetPhantomTextureFromJSON("ReelplateFS_BKG", 2048, 1152),
            };
            // Payglass1 to Payglass3 fill indexes 0 to 2, so index n holds Payglass(n + 1).
            pTextures_PayglassToppers = new PhantomTexture[]
            {
                GetPhantomTextureFromJSON("Payglass1", 2048, 1152),
                GetPhantomTextureFromJSON("Payglass2", 2048, 1152),
                GetPhantomTextureFromJSON("Payglass3", 2048, 1152),
            };
            pTexture_PayglassCopyright = GetPhantomTextureFromJSON("Payglass_Copyright", 2048, 1152);
            pTexture_PayglassLogo = GetPhantomTextureFromJSON("Payglass_Logo", 2048, 1152);

            // This order fixes the symbol indexes: 0 to 2 are SymLucious1 to 3, 3 to 5 are
            // SymCookie1 to 3, and 6 to 15 are SymA to SymJ; pAnimTilemaps_Main uses the same
            // indexes.
            string[] mainTileNames = new string[]
            {
                "SymLucious1", "SymLucious2", "SymLucious3", "SymCookie1", "SymCookie2", "SymCookie3", "SymA", "SymB", "SymC", "SymD", "SymE", "SymF", "SymG", "SymH", "SymI", "SymJ"
            };
            // The bound comes from the name list, but the target array was allocated with 16
            // slots, so a 17th name would throw IndexOutOfRangeException.
            for (int i = 0; i < mainTileNames.Length; ++i)
            {
                // Each tile map is built from a one-element name array, giving one static tile map
                // per symbol.
                pTilemaps_MainStaticSymbols[i] = GetPhantomTileMap(new string[] { mainTileNames[i] });
            }


           
            // Must run after the loop above, because each entry wraps the static tile map at the
            // same index, and those slots are null until that loop fills them.
            pAnimTilemaps_Main = new AnimatingTileMap[16];
            // All entries pass the same null, 0, 0, 0, 16 arguments and differ only in the wrapped
            // tile map; for example, entry 3 wraps the map for SymCookie1.
            pAnimTilemaps_Main[0] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[0], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[1] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[1], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[2] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[2], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[3] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[3], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[4] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[4], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[5] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[5], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[6] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[6], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[7] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[7], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[8] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[8], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[9] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[9], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[10] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[10], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[11] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[11], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[12] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[12], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[13] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[13], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[14] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[14], null, 0, 0, 0, 16);
            pAnimTilemaps_Main[15] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[15], null, 0, 0, 0, 16);

            // One-entry arrays: index 0 holds the base plate from Reelplate_BKG here and the free
            // plate from ReelplateFS_BKG below.
            pTextures_BaseReelPlates = new PhantomTexture[]
            {
                GetPhantomTextureFromJSON("Reelplate_BKG", 2044, 1152),
            };

            pTextures_FreeReelPlates = new PhantomTexture[]
            {
                GetPhantomTextureFromJSON("ReelplateFS_BKG", 2044, 1152),
            };

            // The frame is loaded as separate textures, one per side, plus the dividers and the
            // grid.
            pTexture_ReelFrameTop = GetPhantomTextureFromJSON("Reels_FrameTop", 2048, 1152);
            pTexture_ReelFrameBottom = GetPhantomTextureFromJSON("Reels_FrameBottom", 2048, 1152);
            pTexture_ReelFrameRight = GetPhantomTextureFromJSON("Reels_FrameRight", 2048, 1152);
            pTexture_ReelFrameLeft = GetPhantomTextureFromJSON("Reels_FrameLeft", 2048, 1152);
            pTexture_ReelFrameDivides = GetPhantomTextureFromJSON("Reels_Dividers", 2048, 1152);
            // Indexes 0 to 3 take Reels_CornerTL, TR, BL and BR in that order, filling the four
            // slots allocated at the declaration.
            pTexture_ReelFrameCornerDiamond[0] = GetPhantomTextureFromJSON("Reels_CornerTL", 2048, 1152);
            pTexture_ReelFrameCornerDiamond[1] = GetPhantomTextureFromJSON("Reels_CornerTR", 2048, 1152);
            pTexture_ReelFrameCornerDiamond[2] = GetPhantomTextureFromJSON("Reels_CornerBL", 2048, 1152);
            pTexture_ReelFrameCornerDiamond[3] = GetPhantomTextureFromJSON("Reels_CornerBR", 2048, 1152);
            pTexture_FrameDots = GetPhantomTextureFromJSON("Reels_Grid", 2048, 1152);

            // Font_BonusWin is read from the EMPIRE_GameFonts1 entry registered in
            // InitAssetConfigs.
            pFont_Tally = GetPhantomFont("EMPIRE_GameFonts1", "Font_BonusWin");

            // Resolved by key; for example, ae_TransStart reads FG_TransCoverUp_Enter, which wraps
            // TransBG_In_AECompData.
            ae_TransStart = GetAeComposition("FG_TransCoverUp_Enter");
            ae_TransEnd = GetAeComposition("FG_TransCoverUp_Exit");
            ae_TransAmbiance = GetAeComposition("Trans_Ambient_AECompData");
            ae_FreeSpinOutroStart = GetAeComposition("TransOutro_AnimAECompDataS");
            ae_FreeSpinOutroEnd = GetAeComposition("TransOutro_AnimAECompDataE");

            // The spin counts in the field names, 5, 10, 20 and 50, map to the FG_5 to FG_50
            // prompt keys.
            ae_FiveFreeSpinsPrompt = GetAeComposition("FG_5FreeSpinsPrompt");
            ae_TenFreeSpinsPrompt = GetAeComposition("FG_10FreeSpinsPrompt");
            ae_TwentyFreeSpinsPrompt = GetAeComposition("FG_20FreeSpinsPrompt");
            ae_FiftyFreeSpinsPrompt = GetAeComposition("FG_50FreeSpinsPrompt");

            // The PromptEnd fields read the keys that end in Out.
            ae_FiveFreeSpinsPromptEnd = GetAeComposition("FG_5FreeSpinsPromptOut");
            ae_TenFreeSpinsPromptEnd = GetAeComposition("FG_10FreeSpinsPromptOut");
            ae_TwentyFreeSpinsPromptEnd = GetAeComposition("FG_20FreeSpinsPromptOut");
            ae_FiftyFreeSpinsPromptEnd = GetAeComposition("FG_50FreeSpinsPromptOut");

            // Retrigger keys are the composition data names themselves, numbered 05, 10, 20 and
            // 50.
            ae_FiveFreeSpinsRetrigger = GetAeComposition("Retrigger05_AECompData");
            ae_TenFreeSpinsRetrigger = GetAeComposition("Retrigger10_AECompData");
            ae_TwentyFreeSpinsRetrigger = GetAeComposition("Retrigger20_AECompData");
            ae_FiftyFreeSpinsRetrigger = GetAeComposition("Retrigger50_AECompData");

            // Fills each length-5 particle and composition array at the same index i, mirroring
            // the key loop in InitAssetConfigs; keys here are suffixed with i, not i + 1.
            for (int i = 0; i < 5; ++i)
            {
                // Slot i holds the effect whose source ends in Reel(i + 1); for example, slot 0 of
                // pParts_LuciousOneTallLand comes from LuciousLand_1Tall_Reel1.
                pParts_LuciousOneTallLand[i] = GetNewParticleSystem("BG_1Tall_LuciousLanding" + i.ToString());
                pParts_LuciousTwoTallLand[i] = GetNewParticleSystem("BG_2Tall_LuciousLanding" + i.ToString());
                pParts_LuciousThreeTallLand[i] = GetNewParticleSystem("BG_3Tall_LuciousLanding" + i.ToString());
                pParts_CookieOneTallLand[i] = GetNewParticleSystem("BG_1Tall_CookieLanding" + i.ToString());
                pParts_CookieTwoTallLand[i] = GetNewParticleSystem("BG_2Tall_CookieLanding" + i.ToString());
                pParts_CookieThreeTallLand[i] = GetNewParticleSystem("BG_3Tall_CookieLanding" + i.ToString());

                // F1_ keys feed the Pay arrays; keys ending in Wild_Luc go to the Lucious arrays
                // and keys ending in Wild_Cookie go to the Cookie arrays.
                pParts_CookieOneTallPay[i] = GetNewParticleSystem("F1_1TallWild_Cookie" + i.ToString());
                pParts_CookieTwoTallPay[i] = GetNewParticleSystem("F1_2TallWild_Cookie" + i.ToString());
                pParts_CookieThreeTallPay[i] = GetNewParticleSystem("F1_3TallWild_Cookie" + i.ToString());
                pParts_LuciousOneTallPay[i] = GetNewParticleSystem("F1_1TallWild_Luc" + i.ToString());
                pParts_LuciousTwoTallPay[i] = GetNewParticleSystem("F1_2TallWild_Luc" + i.ToString());
                pParts_LuciousThreeTallPay[i] = GetNewParticleSystem("F1_3TallWild_Luc" + i.ToString());

                // ae_BonusTrigger[i] comes from BonusOverlay_AECompData plus i, one composition
                // per index beside the six trigger particle systems.
                ae_BonusTrigger[i] = GetAeComposition("BonusOverlay_AECompData" + i.ToString());
                pParts_CookieOneTallBonusTrig[i] = GetNewParticleSystem("BG_Cookie1TallBonusTrig" + i.ToString());
                pParts_CookieTwoTallBonusTrig[i] = GetNewParticleSystem("BG_Cookie2TallBonusTrig" + i.ToString());
                pParts_CookieThreeTallBonusTrig[i] = GetNewParticleSystem("BG_Cookie3TallBonusTrig" + i.ToString());
                pParts_LuciousOneTallBonusTrig[i] = GetNewParticleSystem("BG_Lucious1TallBonusTrig" + i.ToString());
                pParts_LuciousTwoTallBonusTrig[i] = GetNewParticleSystem("BG_Lucious2TallBonusTrig" + i.ToString());
                pParts_LuciousThreeTallBonusTrig[i] = GetNewParticleSystem("BG_Lucious3TallBonusTrig" + i.ToString());

                // Slot i reads BG_5thReelAnticipation plus i; those five keys are written out by
                // hand in InitAssetConfigs, so this loop bound and that list must agree.
                pParts_Anticipation[i] = GetNewParticleSystem("BG_5thReelAnticipation" + i.ToString());
            }

            // Field names differ from the keys; for example, pPart_TallyFontEffect reads
            // Trans_FinalWin and pPart_WaveformSpin reads EmpireWaveformStoryboard.
            pPart_BGAmbientLights = GetNewParticleSystem("BG_AmbientLights");
            pPart_FGAmbientLights = GetNewParticleSystem("FG_AmbientLights");
            pPart_AmbientReelSparkles = GetNewParticleSystem("AmbientFrameSparkles");
            pPart_PreTransition = GetNewParticleSystem("Transition_Wipe");
            pPart_TallyFontEffect = GetNewParticleSystem("Trans_FinalWin");
            pPart_WaveformBase = GetNewParticleSystem("EmpireWaveformStoryboardAmb");
            pPart_WaveformSpin = GetNewParticleSystem("EmpireWaveformStoryboard");
            pPart_WaveformFreeSpins = GetNewParticleSystem("EmpireWaveformBonus");

            // Math data comes from the Empire96 text asset; both false flags are passed straight
            // to the base GetMathLoader.
            mathLoader_Empire = GetMathLoader("Empire96", false, false);
            // Coordinates come from the Empire_MasterCoords text asset.
            coords_Empire = GetCoordLoader("Empire_MasterCoords");

            // Each GetPhantomSample call in this method passes true as the second argument; field
            // names and keys differ, for example pSample_BonusTrigger reads EMBonus.
            pSample_Intro = GetPhantomSample("EMIntro", true);
            pSample_BonusTrigger = GetPhantomSample("EMBonus", true);
            pSample_StoryboardMusic = GetPhantomSample("EMStoryboard", true);
            pSample_StoryboardAmbient = GetPhantomSample("EMStoryboardAmb", true);

            pSamples_Anticipation[0] = GetPhantomSample("EMAnticipation3", true);
            pSamples_Anticipation[1] = GetPhantomSample("EMAnticipation3", true);
            pSamples_Anticipation[2] = GetPhantomSample("EMAnticipation3", true);

            // pSample_BonusBangup reads EMBonusCounterLoop, and pSample_BonusStinger reads
            // EMBonusCounterStinger.
            pSample_BonusBangup = GetPhantomSample("EMBonusCounterLoop", true);
            pSample_BonusStinger = GetPhantomSample("EMBonusCounterStinger", true);
            pSample_BonusIntro = GetPhantomSample("EMBonusIntro", true);
            pSample_BonusLoop = GetPhantomSample("EMBonusLoop", true);
            pSample_BonusOutro = GetPhantomSample("EMBonusOutro", true);
            // The bound is the array length, 9, so the names run from EMCookiePay1 to
            // EMCookiePay9; a longer array also needs matching audio keys registered in
            // InitAssetConfigs.
            for (int i = 0; i < pSamples_CookiePay.Length; ++i)
            {
                pSamples_CookiePay[i] = GetPhantomSample("EMCookiePay" + (i + 1).ToString(), true);
            }
            // Same pattern with length 4, reading EMLuciousPay1 to EMLuciousPay4.
            for (int i = 0; i < pSamples_LuciousPay.Length; ++i)
            {
                pSamples_LuciousPay[i] = GetPhantomSample("EMLuciousPay" + (i + 1).ToString(), true);
            }
            pSample_BothPay = GetPhantomSample("EMBothStacksPay", true);
            pSample_MicroPay = GetPhantomSample("EMMicroPay", true);
            pSample_Stinger = GetPhantomSample("EMStinger", true);
            pSample_SmallJackLoop = GetPhantomSample("EMSmallJackLoop", true);
            pSample_SmallJackStinger = GetPhantomSample("EMSmallJackStinger", true);
            pSample_LargeJackLoop = GetPhantomSample("EMLargeJackLoop", true);
            pSample_LargeJackStinger = GetPhantomSample("EMLargeJackStinger", true);

            // One loop fills both three-slot arrays, slot i getting EMSmallPay(i + 1) and
            // EMCounterLoop(i + 1); the bound is a literal 3, so both arrays must keep at least
            // three slots.
            for(int i = 0; i < 3; ++i)
            {
                pSamples_SmallPays[i] = GetPhantomSample("EMSmallPay" + (i + 1).ToString(), true);
                pSamples_CounterLoops[i] = GetPhantomSample("EMCounterLoop" + (i + 1).ToString(), true);
            }

            // Fills five trigger samples each for Cookie and Lucious; the Lucious names include
            // BonusTrig, so slot 0 reads EMLuciousBonusTrig1 while the Cookie slot 0 reads
            // EMCookieTrig1.
            for (int i = 0; i < 5; ++i)
            {
                pSamples_CookieTrigs[i] = GetPhantomSample("EMCookieTrig" + (i + 1).ToString(), true);
                pSamples_LuciousTrigs[i] = GetPhantomSample("EMLuciousBonusTrig" + (i + 1).ToString(), true);
            }
        }
    }
}
