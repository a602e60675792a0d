/*
 * Declares which assets the shared Deluxe bundle supplies, then binds each loaded asset to a
 * public field that game code reads. InitAssetConfigs builds one AssetConfig for
 * "HydraGPlusDeluxe.unity3d", lists its JSON sheets, wrapped particle systems, audio clips and a
 * coordinate text file, and appends that config to the inherited assetConfigs list.
 * InitializeAssets then fetches textures, tile maps, fonts, particle systems, samples and
 * coordinates using the same names given at registration, so every lookup key must match a
 * registered entry. Frame-name lists for the tile maps are generated in loops, and the three win
 * tiers share two tile maps through separate AnimatingTileMap instances.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
    /// <summary>
    /// The public asset fields start unset and are filled by InitializeAssets. The sample arrays
    /// are allocated here with fixed lengths of 16, 16 and 11, and the index-by-index assignments
    /// below rely on those lengths.
    /// </summary>
    public class HydraGPlusDeluxeAssetMap : AssetMap
    {

        //*** Textures ***
        public PhantomTexture pTexture_SearchlightBase;
        public PhantomTexture pTexture_MoreSpinsFX;
        public PhantomTexture pTexture_AnticipationHit;
        public PhantomTexture pTexture_SearchlightBeam;
        public PhantomTexture pTexture_BigWinBackground;

        //*** Textures End ***

        //*** Tilemaps ***
        public PhantomTileMap pTileMap_AnticipationLoop;
        public PhantomTileMap pTileMap_ExclamationFX;
        public PhantomTileMap pTileMap_GoldBox;
        public PhantomTileMap pTileMap_BigWinMeter;
        public PhantomTileMap pTileMap_BigWinTitle;
        public PhantomTileMap pTileMap_BigWinChaseLights;
        public PhantomTileMap pTileMap_Exclamations;
        public PhantomTileMap pTileMap_SymbolTracer;

        //*** Tilemaps End ***

        //*** Anims ****
        public AnimatingTileMap pAnim_AnticipationLoop;
        public AnimatingTileMap pAnim_GoldBox;
        public AnimatingTileMap pAnim_SymbolTracer;

        /// <summary>
        /// There is one chase-light animation and one meter animation per win tier. All three tiers
        /// reuse pTileMap_BigWinChaseLights and pTileMap_BigWinMeter and differ only in the float
        /// passed at construction: 6 for big, 10 for super and 16 for mega.
        /// </summary>
        public AnimatingTileMap pAnim_BigWinChaseLightsBigWin;
        public AnimatingTileMap pAnim_BigWinMeterBigWin;

        public AnimatingTileMap pAnim_BigWinChaseLightsSuperWin;
        public AnimatingTileMap pAnim_BigWinMeterSuperWin;

        public AnimatingTileMap pAnim_BigWinChaseLightsMegaWin;
        public AnimatingTileMap pAnim_BigWinMeterMegaWin;
        
        //*** Anims End ***

        //*** Fonts ***

        public PhantomFont pFont_GPlusDeluxeCreditsBetFont;
        public PhantomFont pFont_GPlusDeluxeMessageFont;
        public PhantomFont pFont_GPlusDeluxeTallyFont;
        public PhantomFont pFont_GPlusDeluxeWinMeterFont;

        //*** Fonts End  ***

        //*** Particles ***

        public NewPhantomParticleSystem pParticle_BigWin;
        public NewPhantomParticleSystem pParticle_SuperBigWin;
        public NewPhantomParticleSystem pParticle_MegaBigWin;
        public NewPhantomParticleSystem pParticle_Fireworks;

        //*** Particles End ***

        //*** Samples ***

        public PhantomSample pSample_BigWinStinger;

        public PhantomSample pSample_AnticipationTwo;
        public PhantomSample pSample_AnticipationLanding;

        public PhantomSample pSample_ProgressiveHit;

        public PhantomSample pSample_MegaWinStinger;

        /// <summary>
        /// Index i holds the clip for bang-up number i + 1, so index 0 is SND_Bangup1 and index 15
        /// is SND_Bangup16_46_561Tempo152.
        /// </summary>
        public PhantomSample[] pSamples_Bangup = new PhantomSample[16];
        /// <summary>
        /// Index 0 is left null. Index i holds the stinger for level i + 1, and several indices
        /// share one clip, so a caller that indexes by level minus one reaches null at level 1.
        /// </summary>
        public PhantomSample[] pSamples_Stinger = new PhantomSample[16];

        public PhantomSample pSample_BigWin;
        public PhantomSample pSample_MegaWin;
        public PhantomSample pSample_SuperWin;
        public PhantomSample pSample_StartButton;
        public PhantomSample pSample_SuperWinStinger;

        public PhantomSample pSample_TrophyAward;

        public PhantomSample pSample_Fireworks;

        /// <summary>
        /// The 11 spoken exclamations match the 11 frame names generated for pTileMap_Exclamations
        /// in InitializeAssets.
        /// </summary>
        public PhantomSample[] pSamples_Exclamations = new PhantomSample[11];

        //*** Samples End ***

        public CoordLoader cl_GPlusDeluxeCoords = new CoordLoader();

        /// <summary>
        /// Only forwards the atlas to the base. Nothing is registered or looked up here, so every
        /// asset field except the preallocated arrays and the default CoordLoader stays unset until
        /// InitializeAssets runs.
        /// </summary>
        public HydraGPlusDeluxeAssetMap(Atlas atlas)
            : base(atlas)
        {
            
        }

        /// <summary>
        /// Builds the single config for this bundle. Every name added here is the key a lookup in
        /// InitializeAssets depends on, so a key removed here leaves the matching lookup with
        /// nothing to find.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // The base registration runs before this bundle's config is built and appended.
            base.InitAssetConfigs();

            AssetConfig config = new AssetConfig("HydraGPlusDeluxe.unity3d");

            // Registers six JSON sheets: i = 0 gives "GPlusDeluxeCommon1" and i = 5 gives
            // "GPlusDeluxeCommon6". The texture and tile-map frame names fetched by name in
            // InitializeAssets are expected to come from these loaded sheets.
            for (int i = 0; i < 6; i++)
            {
                config.AddFileToLoad(new JsonAssetData("GPlusDeluxeCommon" + (i + 1).ToString()));
            }

            // This sheet's name is the first argument to every GetPhantomFont call in
            // InitializeAssets.
            config.AddFileToLoad(new JsonAssetData("GPlusDeluxeCommonFonts"));

            // Particle prefabs are registered with the type NewPhantomParticleSystem, and the same
            // names are passed to GetNewParticleSystem later: 1Sparkles, 2Coins, 3Gems and
            // Unity_GPlus_Fireworks.
            config.AddFileToLoad(new WrappedAssetData("1Sparkles", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("2Coins", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("3Gems", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("Unity_GPlus_Fireworks", typeof(NewPhantomParticleSystem)));
            
            // This is a separate JSON sheet alongside the six common sheets.
            config.AddFileToLoad(new JsonAssetData("BigWinBG"));

            //Anticipation Landing
            config.AddFileToLoad(new AssetData("SND_Anticipation_Landing", "Anticipation_Landing", AssetType.Audio));
            //Anticipation v2
            config.AddFileToLoad(new AssetData("SND_Anticipationv2", "Anticipationv2", AssetType.Audio));

            // Each audio entry pairs an SND_-prefixed key with a second name. InitializeAssets
            // passes only the SND_ key to GetPhantomSample, so renaming a key here means renaming
            // it there too. The bang-up clips are listed in alphabetical order, and the index
            // order is set in InitializeAssets.
            config.AddFileToLoad(new AssetData("SND_Bangup1", "Bangup1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup10Tempo159", "Bangup10Tempo159", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup11_7_743Tempo155", "Bangup11_7_743Tempo155", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup12_10_838Tempo155", "Bangup12_10_838Tempo155", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup13_15_486Tempo155", "Bangup13_15_486Tempo155", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup14_19_742Tempo155", "Bangup14_19_742Tempo155", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup15_31_561Tempo152", "Bangup15_31_561Tempo152", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup16_46_561Tempo152", "Bangup16_46_561Tempo152", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup2", "Bangup2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup3", "Bangup3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup4", "Bangup4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup5", "Bangup5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup6Tempo140", "Bangup6Tempo140", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup7Tempo143", "Bangup7Tempo143", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup8Tempo147", "Bangup8Tempo147", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup9Tempo147", "Bangup9Tempo147", AssetType.Audio));

            //Big Win Stinger
            config.AddFileToLoad(new AssetData("SND_BigWinStinger", "BigWinStinger", AssetType.Audio));

            // The eleven exclamation clips are registered in the same alphabetical order that
            // pSamples_Exclamations uses, from index 0 (Amazing) to index 10 (Unbelievable).
            config.AddFileToLoad(new AssetData("SND_en_US_Amazing", "en_US_Amazing", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Awesome", "en_US_Awesome", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Excellent", "en_US_Excellent", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Fantastic", "en_US_Fantastic", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Impossible", "en_US_Impossible", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Incredible", "en_US_Incredible", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Magnificent", "en_US_Magnificent", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Outstanding", "en_US_Outstanding", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Terrific", "en_US_Terrific", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio));

            //Fireworks Sequence
            config.AddFileToLoad(new AssetData("SND_FireworksSequence", "FireworksSequence", AssetType.Audio));

            config.AddFileToLoad(new AssetData("SND_GPlus2ProgressiveHit", "GPlus2ProgressiveHit", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MegaWinStinger", "MegaWinStinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_StartButton", "StartButton", AssetType.Audio));

            //Stingers
            config.AddFileToLoad(new AssetData("SND_Stinger11to14", "Stinger11to14", AssetType.Audio));
            // The four stinger clips cover 15 used slots of pSamples_Stinger; the mapping is done
            // in InitializeAssets.
            config.AddFileToLoad(new AssetData("SND_Stinger15", "Stinger15", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Stinger16", "Stinger16", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Stinger2to10", "Stinger2to10", AssetType.Audio));

            config.AddFileToLoad(new AssetData("SND_SuperWinStinger", "SuperWinStinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TrophyAward1", "TrophyAward1", AssetType.Audio));

            // This entry is registered as text, not audio, and is read through GetCoordLoader to
            // replace the default cl_GPlusDeluxeCoords.
            config.AddFileToLoad(new AssetData("GPlusDeluxe_UNITY", AssetType.Text));

            // The config is appended only after every file has been listed on it.
            assetConfigs.Add(config);
        }

        /// <summary>
        /// Binds every registered asset to its field by name. Frame-name arrays are built first
        /// because each tile map and animation needs its array, and the animation bounds are taken
        /// from the array lengths.
        /// </summary>
        protected override void InitializeAssets()
        {
            //Setup Textures
            pTexture_SearchlightBase = GetPhantomTextureFromJSON("SearchlightBase");
            pTexture_MoreSpinsFX = GetPhantomTextureFromJSON("MoreSpinsFX");
            pTexture_AnticipationHit = GetPhantomTextureFromJSON("AnticipationHit");
            pTexture_SearchlightBeam = GetPhantomTextureFromJSON("SearchlightBeam");
            pTexture_BigWinBackground = GetPhantomTextureFromJSON("BigWinBackground");

            // The single counter i is reused by every frame-name loop below, and each loop resets
            // it to 0.
            int i;
            string[] ani_AnticipationLoop = new string[24];

            for (i = 0; i < ani_AnticipationLoop.Length; i++)
            {
                // Zero-pads one-digit frame numbers. The test is i < 9 because the name uses i +
                // 1: i = 0 gives "AnticipationLoop_01", i = 8 gives "_09", i = 9 gives "_10" and i
                // = 23 gives "AnticipationLoop_24".
                if (i < 9)
                {
                    ani_AnticipationLoop[i] = "AnticipationLoop_0" + (i + 1).ToString();
                }
                else
                {
                    ani_AnticipationLoop[i] = "AnticipationLoop_" + (i + 1).ToString();
                }
            }

            // Builds ten padded names, "ExclamationFX_01" through "ExclamationFX_10", using the
            // same i < 9 rule.
            string[] ani_ExclamationFX = new string[10];

            for (i = 0; i < ani_ExclamationFX.Length; i++)
            {
                if (i < 9)
                {
                    ani_ExclamationFX[i] = "ExclamationFX_0" + (i + 1).ToString();
                }
                else
                {
                    ani_ExclamationFX[i] = "ExclamationFX_" + (i + 1).ToString();
                }
            }

            string[] ani_GoldBox = new string[7];

            for (i = 0; i < ani_GoldBox.Length; i++)
            {
                // GoldBox names are not padded, giving "GoldBox_1" through "GoldBox_7".
                ani_GoldBox[i] = "GoldBox_" + (i + 1).ToString();
            }

            // The meter, title and chase-light lists each have three unpadded names, for example
            // "BigWinMeter_1" to "BigWinMeter_3".
            string[] ani_BigWinMeter = new string[3];

            for (i = 0; i < ani_BigWinMeter.Length; i++)
            {
                ani_BigWinMeter[i] = "BigWinMeter_" + (i + 1).ToString();
            }

            string[] ani_BigWinTitle = new string[3];

            for (i = 0; i < ani_BigWinTitle.Length; i++)
            {
                ani_BigWinTitle[i] = "BigWinTitle_" + (i + 1).ToString();
            }

            string[] ani_BigWinChaseLights = new string[3];

            for (i = 0; i < ani_BigWinChaseLights.Length; i++)
            {
                ani_BigWinChaseLights[i] = "BigWinChaseLights_" + (i + 1).ToString();
            }

            // Builds eleven padded names, from "Exclamations_01" to "Exclamations_11"; i = 9 and i
            // = 10 take the unpadded branch.
            string[] ani_Exclamations = new string[11];

            for (i = 0; i < ani_Exclamations.Length; i++)
            {
                if (i < 9)
                {
                    ani_Exclamations[i] = "Exclamations_0" + (i + 1).ToString();
                }
                else
                {
                    ani_Exclamations[i] = "Exclamations_" + (i + 1).ToString();
                }
            }

            // Builds ten padded names, from "SymbolTracer_01" to "SymbolTracer_10".
            string[] ani_SymbolTracer = new string[10];

            for (i = 0; i < ani_SymbolTracer.Length; i++)
            {
                if (i < 9)
                {
                    ani_SymbolTracer[i] = "SymbolTracer_0" + (i + 1).ToString();
                }
                else
                {
                    ani_SymbolTracer[i] = "SymbolTracer_" + (i + 1).ToString();
                }
            }

            //Setup TileMaps

            pTileMap_AnticipationLoop = GetPhantomTileMap(ani_AnticipationLoop);
            // Each tile map receives its whole generated name array. ExclamationFX, BigWinTitle
            // and Exclamations get tile maps but no AnimatingTileMap in this method.
            pTileMap_ExclamationFX = GetPhantomTileMap(ani_ExclamationFX);
            pTileMap_GoldBox = GetPhantomTileMap(ani_GoldBox);
            pTileMap_BigWinMeter = GetPhantomTileMap(ani_BigWinMeter);
            pTileMap_BigWinTitle = GetPhantomTileMap(ani_BigWinTitle);
            pTileMap_BigWinChaseLights = GetPhantomTileMap(ani_BigWinChaseLights);
            pTileMap_Exclamations = GetPhantomTileMap(ani_Exclamations);
            pTileMap_SymbolTracer = GetPhantomTileMap(ani_SymbolTracer);

            //Setup Anims
            pAnim_AnticipationLoop = new AnimatingTileMap(pTileMap_AnticipationLoop, 0, ani_AnticipationLoop.Length - 1, 16f, true, 0f, ani_AnticipationLoop.Length - 1, 0);
            // The second and seventh arguments are Length - 1, the last frame index. That gives 6
            // for the seven GoldBox frames, 9 for SymbolTracer and 23 for AnticipationLoop, and
            // the float is 10 for GoldBox and SymbolTracer and 16 for AnticipationLoop.
            pAnim_GoldBox = new AnimatingTileMap(pTileMap_GoldBox, 0, ani_GoldBox.Length - 1, 10f, true, 0f, ani_GoldBox.Length - 1, 0);
            pAnim_SymbolTracer = new AnimatingTileMap(pTileMap_SymbolTracer, 0, ani_SymbolTracer.Length - 1, 10f, true, 0f, ani_SymbolTracer.Length - 1, 0);

            // The win tiers build distinct instances over shared tile maps, with last index 2 for
            // three frames. Only the float changes between tiers: 6 here, 10 for super win and 16
            // for mega win.
            pAnim_BigWinChaseLightsBigWin = new AnimatingTileMap(pTileMap_BigWinChaseLights, 0, ani_BigWinChaseLights.Length - 1, 6f, true, 0f, ani_BigWinChaseLights.Length - 1, 0);
            pAnim_BigWinMeterBigWin = new AnimatingTileMap(pTileMap_BigWinMeter, 0, ani_BigWinMeter.Length - 1, 6f, true, 0f, ani_BigWinMeter.Length - 1, 0);

            pAnim_BigWinChaseLightsSuperWin = new AnimatingTileMap(pTileMap_BigWinChaseLights, 0, ani_BigWinChaseLights.Length - 1, 10f, true, 0f, ani_BigWinChaseLights.Length - 1, 0);
            pAnim_BigWinMeterSuperWin = new AnimatingTileMap(pTileMap_BigWinMeter, 0, ani_BigWinMeter.Length - 1, 10f, true, 0f, ani_BigWinMeter.Length - 1, 0);

            pAnim_BigWinChaseLightsMegaWin = new AnimatingTileMap(pTileMap_BigWinChaseLights, 0, ani_BigWinChaseLights.Length - 1, 16f, true, 0f, ani_BigWinChaseLights.Length - 1, 0);
            pAnim_BigWinMeterMegaWin = new AnimatingTileMap(pTileMap_BigWinMeter, 0, ani_BigWinMeter.Length - 1, 16f, true, 0f, ani_BigWinMeter.Length - 1, 0);

            //Set Up Particle Systems
            pParticle_BigWin = GetNewParticleSystem("1Sparkles");
            // The tiers map to particle names as follows: big win takes 1Sparkles, super takes
            // 2Coins and mega takes 3Gems. Each name must match a WrappedAssetData entry
            // registered above.
            pParticle_SuperBigWin = GetNewParticleSystem("2Coins");
            pParticle_MegaBigWin = GetNewParticleSystem("3Gems");

            pParticle_Fireworks = GetNewParticleSystem("Unity_GPlus_Fireworks");

            //Set Up Fonts
            pFont_GPlusDeluxeCreditsBetFont = GetPhantomFont("GPlusDeluxeCommonFonts", "CreditsBetFont_");
            // All four fonts come from the one GPlusDeluxeCommonFonts sheet and differ only by the
            // name prefix passed as the second argument.
            pFont_GPlusDeluxeMessageFont = GetPhantomFont("GPlusDeluxeCommonFonts", "MessageFont_");
            pFont_GPlusDeluxeTallyFont = GetPhantomFont("GPlusDeluxeCommonFonts", "TallyFont_");
            pFont_GPlusDeluxeWinMeterFont = GetPhantomFont("GPlusDeluxeCommonFonts", "WinMeterFont_");

            //Set Up Samples

            pSamples_Bangup[0] = GetPhantomSample("SND_Bangup1", true);
            // The index follows the bang-up number, not the alphabetical registration order, so
            // index 9 is SND_Bangup10Tempo159 even though it was registered second.
            pSamples_Bangup[1] = GetPhantomSample("SND_Bangup2", true);
            pSamples_Bangup[2] =  GetPhantomSample("SND_Bangup3", true);
            pSamples_Bangup[3] = GetPhantomSample("SND_Bangup4", true);
            pSamples_Bangup[4] = GetPhantomSample("SND_Bangup5", true);
            pSamples_Bangup[5] = GetPhantomSample("SND_Bangup6Tempo140", true);
            pSamples_Bangup[6] = GetPhantomSample("SND_Bangup7Tempo143", true);
            pSamples_Bangup[7] = GetPhantomSample("SND_Bangup8Tempo147", true);
            pSamples_Bangup[8] = GetPhantomSample("SND_Bangup9Tempo147", true);
            pSamples_Bangup[9] = GetPhantomSample("SND_Bangup10Tempo159", true);
            pSamples_Bangup[10] = GetPhantomSample("SND_Bangup11_7_743Tempo155", true);
            pSamples_Bangup[11] = GetPhantomSample("SND_Bangup12_10_838Tempo155", true);
            pSamples_Bangup[12] = GetPhantomSample("SND_Bangup13_15_486Tempo155", true);
            pSamples_Bangup[13] = GetPhantomSample("SND_Bangup14_19_742Tempo155", true);
            pSamples_Bangup[14] = GetPhantomSample("SND_Bangup15_31_561Tempo152", true);
            pSamples_Bangup[15] = GetPhantomSample("SND_Bangup16_46_561Tempo152", true);

            pSamples_Stinger[0] = null;
            // Level n uses index n - 1. Levels 2 to 10 share SND_Stinger2to10, and level 12
            // reaches index 11 and SND_Stinger11to14. Levels 15 and 16 have their own clips at
            // indices 14 and 15.
            pSamples_Stinger[1] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[2] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[3] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[4] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[5] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[6] =GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[7] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[8] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[9] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[10] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[11] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[12] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[13] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[14] = GetPhantomSample("SND_Stinger15", true);
            pSamples_Stinger[15] = GetPhantomSample("SND_Stinger16", true);


            // These eleven keys match the eleven en_US entries registered above, in the same
            // alphabetical order.
            pSamples_Exclamations[0] = GetPhantomSample("SND_en_US_Amazing", true);
            pSamples_Exclamations[1] =  GetPhantomSample("SND_en_US_Awesome", true);
            pSamples_Exclamations[2] = GetPhantomSample("SND_en_US_Excellent", true);
            pSamples_Exclamations[3] =GetPhantomSample("SND_en_US_Fantastic", true);
            pSamples_Exclamations[4] =GetPhantomSample("SND_en_US_Impossible", true);
            pSamples_Exclamations[5] =GetPhantomSample("SND_en_US_Inconceivable", true);
            pSamples_Exclamations[6] =GetPhantomSample("SND_en_US_Incredible", true);
            pSamples_Exclamations[7] =GetPhantomSample("SND_en_US_Magnificent", true);
            pSamples_Exclamations[8] = GetPhantomSample("SND_en_US_Outstanding", true);
            pSamples_Exclamations[9] =GetPhantomSample("SND_en_US_Terrific", true);
            pSamples_Exclamations[10] =GetPhantomSample("SND_en_US_Unbelievable", true);

            // Some keys differ from their field names. pSample_AnticipationTwo reads
            // SND_Anticipationv2, pSample_ProgressiveHit reads SND_GPlus2ProgressiveHit, and the
            // BigWin, MegaWin and SuperWin fields read the REVISED...wFX clips.
            pSample_BigWinStinger = GetPhantomSample("SND_BigWinStinger", true);
            pSample_AnticipationTwo = GetPhantomSample("SND_Anticipationv2", true);
            pSample_AnticipationLanding = GetPhantomSample("SND_Anticipation_Landing", true);
            pSample_ProgressiveHit = GetPhantomSample("SND_GPlus2ProgressiveHit", true);
            pSample_MegaWinStinger = GetPhantomSample("SND_MegaWinStinger", true);
            pSample_BigWin = GetPhantomSample("SND_REVISEDBigWinwFX", true);
            pSample_MegaWin = GetPhantomSample("SND_REVISEDMegaWinwFX", true);
            pSample_SuperWin = GetPhantomSample("SND_REVISEDSuperWinwFX", true);
            pSample_StartButton = GetPhantomSample("SND_StartButton", true);
            pSample_SuperWinStinger = GetPhantomSample("SND_SuperWinStinger", true);
            pSample_TrophyAward = GetPhantomSample("SND_TrophyAward1", true);

            // The fireworks sound is bound here, next to the Unity_GPlus_Fireworks particle system
            // fetched earlier.
            pSample_Fireworks = GetPhantomSample("SND_FireworksSequence", true);

            //Setup Coords
            cl_GPlusDeluxeCoords = GetCoordLoader("GPlusDeluxe_UNITY");
            
        }
    }
}
