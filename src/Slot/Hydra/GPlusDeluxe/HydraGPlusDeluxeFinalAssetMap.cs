/*
 * Registers the files for one asset bundle and then turns the loaded data into ready-to-use
 * big-win graphics, AE compositions, particle systems, sounds and reel geometry for a slot game's
 * overlay. InitAssetConfigs lists every file by name. InitializeAssets later fetches each one by
 * the same name into the public fields. It then builds two overlay sprites and a rectangle
 * covering all reels, using rects read from a coordinate file. Reel anticipation effects are
 * particle sprites created per reel on first use and kept in an index-aligned list. The update and
 * render methods drive these sprites, so InitializeAssets must have run before any of them is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
    public class HydraGPlusDeluxeFinalAssetMap : AssetMap, IHydraGPlusDeluxeCommonSprites, IHydraGPlusDeluxeSprites
    {
        /// <summary>
        /// Filled at indices 0 to 10 in alphabetical word order. This is the same order as
        /// pSamples_Exclamations, so index 3 holds both the Fantastic texture and the Fantastic
        /// voice sample.
        /// </summary>
        public PhantomTexture[] pTexture_DescriptiveText = new PhantomTexture[11];           //The Amazing, The Awesome, The Excellent - Words that describe "Big Win"
        /// <summary>
        /// Only indices 1, 2 and 3 are assigned (BigWin, SuperBigWin, MegaBigWin), so every other
        /// slot stays null.
        /// </summary>
        public PhantomTexture[] pTextures_BigWinText = new PhantomTexture[10];

        /// <summary>
        /// Only indices 1 to 3 are filled, matching the three MeterLights compositions. All three
        /// are set to loop.
        /// </summary>
        public AnimatingAEComposition[] ae_BigWinMeterLights = new AnimatingAEComposition[10];                                  //How well you area doing celebratory lights
        /// <summary>
        /// The two inner arrays are null until InitializeAssets allocates them with 10 slots each.
        /// Only slots 1 to 3 of each side are then filled.
        /// </summary>
        public AnimatingAEComposition[][] ae_BigWinChasingLights = new AnimatingAEComposition[2][];                             //Chasing lights for left and right sides
        /// <summary>
        /// Taken from the Fonts1 JSON with the TallyFont_ prefix. It must be set before
        /// InitializeSprites builds the tally text sprite from it.
        /// </summary>
        public PhantomFont pFont_Tally;
        public AnimatingAEComposition ae_BigWinMeterMovement;
        public AnimatingAEComposition ae_BigWinTextMovement;
        public AnimatingAEComposition ae_BigWinDescriptiveText;
        public AnimatingAEComposition ae_BigWinLayout;
        public AnimatingAEComposition ae_BigWinSearchLights;

        public NewPhantomParticleSystem pParticle_TitleGlow;
        public NewPhantomParticleSystem pParticle_Anticipation;
        /// <summary>
        /// Its offset and clipping options are switched on in InitializeAssets. This happens before
        /// InitializeSprites clones it for the retrigger sparkle sprite.
        /// </summary>
        public NewPhantomParticleSystem pParticle_MoreSpinsAwardedSparkle;
        public NewPhantomParticleSystem pParticle_Sparkles;
        public NewPhantomParticleSystem pParticle_Coins;
        public NewPhantomParticleSystem pParticle_Gems;
        public NewPhantomParticleSystem pParticle_Fireworks;

        public PhantomSample pSample_BigWinStinger;
        public PhantomSample pSample_AnticipationTwo;
        public PhantomSample pSample_AnticipationLanding;
        public PhantomSample pSample_MegaWinStinger;
        public PhantomSample pSample_BigWin;
        public PhantomSample pSample_MegaWin;
        public PhantomSample pSample_SuperWin;
        public PhantomSample pSample_StartButton;
        public PhantomSample pSample_SuperWinStinger;
        public PhantomSample pSample_Fireworks;

        /// <summary>
        /// Holds norvatix1 to norvatix9 at indices 0 to 8.
        /// </summary>
        public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[9];

        /// <summary>
        /// Index i holds the sound named Bangup(i+1), so index 9 is Bangup10Tempo159 and index 15
        /// is Bangup16.
        /// </summary>
        public PhantomSample[] pSamples_Bangup = new PhantomSample[16];
        /// <summary>
        /// Same index scheme as pSamples_Bangup, but several indices share one file. Index 0 is
        /// null, indices 1 to 9 use Stinger2to10, 10 to 13 use Stinger11to14, 14 uses Stinger15 and
        /// 15 uses Stinger16.
        /// </summary>
        public PhantomSample[] pSamples_Stinger = new PhantomSample[16];
        public PhantomSample[] pSamples_Exclamations = new PhantomSample[11];

        /// <summary>
        /// Built once in InitializeSprites from a clone of pParticle_MoreSpinsAwardedSparkle. It is
        /// drawn on the game overlay and started by PlayRetrigger.
        /// </summary>
        private PhantomSprite pSprite_MoreSpinsAwardedSparkle;
        /// <summary>
        /// Starts with empty text and fade level 0. Callers reach it through GetTallyFontSprite,
        /// and this class updates and draws it on the game overlay.
        /// </summary>
        private PhantomSprite pSprite_TallyFont;
        /// <summary>
        /// Indexed by reel ID and grown on demand by StartReelAnticipation, padding with null. Any
        /// slot for a reel that never ran an anticipation stays null, which is why every loop over
        /// the list checks for null.
        /// </summary>
        private List<PhantomSprite> pList_AnticipationSprites = new List<PhantomSprite>();

        /// <summary>
        /// Rect indices used here are 1 for the reel frame, 3 to 7 for reels 0 to 4, and 13 for the
        /// tally text width.
        /// </summary>
        public CoordLoader pCoords;
        /// <summary>
        /// Set once by InitializeRectForAllReels at the end of InitializeAssets. It is read only
        /// through GetRectForAllReels.
        /// </summary>
        private PhantomRect pRectForAllReels;

        /// <summary>
        /// Only hands the atlas to AssetMap. All loading happens in the two overridden init
        /// methods.
        /// </summary>
        public HydraGPlusDeluxeFinalAssetMap(Atlas atlas) : base(atlas)
        {

        }

        /// <summary>
        /// Runs before InitializeAssets. Every name added here must match the name later passed to
        /// the matching Get call, or that lookup finds nothing to return.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // The base call runs first, so any configs the base class adds come before this game's
            // bundle in assetConfigs.
            base.InitAssetConfigs();
            // A single config covers the whole bundle. Textures, fonts, compositions, particles,
            // sounds and the coordinate text all come from this one file.
            AssetConfig common = new AssetConfig("HydraGPlusDeluxeHDCommon.unity3d");
            common.AddJsonFilesToAssetConfig("Alpha", 1);
            common.AddJsonFilesToAssetConfig("NonAlpha", 1);
            common.AddFileToLoad(new JsonAssetData("Fonts1"));
            // Each AE composition is registered with the view width and height inherited from the
            // base class.
            common.AddFileToLoad(new WrappedAssetData("BigWin_BigWinMeterLights1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_BigWinMeterLights2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_BigWinMeterLights3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_BigWinMeterMovement_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_BigWinTextMovement_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_ChasingLights1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_ChasingLights2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_ChasingLights3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_DescriptiveText_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_Layout_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            common.AddFileToLoad(new WrappedAssetData("BigWin_SearchLightsAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Particle systems are registered by type alone, with no view size.
            common.AddFileToLoad(new WrappedAssetData("TitleGlow", typeof(NewPhantomParticleSystem)));
            common.AddFileToLoad(new WrappedAssetData("GPlusDeluxeAnticipation", typeof(NewPhantomParticleSystem)));
            common.AddFileToLoad(new WrappedAssetData("MoreFSAwarded", typeof(NewPhantomParticleSystem)));
            common.AddFileToLoad(new WrappedAssetData("BWSparkles", typeof(NewPhantomParticleSystem)));
            common.AddFileToLoad(new WrappedAssetData("BWCoins", typeof(NewPhantomParticleSystem)));
            common.AddFileToLoad(new WrappedAssetData("BWGems", typeof(NewPhantomParticleSystem)));
            common.AddFileToLoad(new WrappedAssetData("Unity_GPlus_Fireworks", typeof(NewPhantomParticleSystem)));

            // The sounds go into the same bundle config before the config is added to
            // assetConfigs.
            LoadSoundsIntoAssetConfig(common);

            // The coordinate text read by GetCoordLoader in InitializeAssets. Every reel and frame
            // rect comes from it.
            common.AddFileToLoad(new AssetData("GPlusDeluxeCommonBaseHDNewCoords", AssetType.Text));

            assetConfigs.Add(common);
        }

        /// <summary>
        /// Each sound gets an SND_-prefixed first name and a plain second name. InitializeSamples
        /// looks the sounds up by the SND_ name, so renaming one side alone breaks that lookup.
        /// </summary>
        private void LoadSoundsIntoAssetConfig(AssetConfig assetConfigFromBundle)
        {
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Anticipation_Landing", "Anticipation_Landing", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Anticipationv2", "Anticipationv2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup1", "Bangup1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup10Tempo159", "Bangup10Tempo159", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup11_7_743Tempo155", "Bangup11_7_743Tempo155", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup12_10_838Tempo155", "Bangup12_10_838Tempo155", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup13_15_486Tempo155", "Bangup13_15_486Tempo155", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup14_19_742Tempo155", "Bangup14_19_742Tempo155", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup15_31_561Tempo152", "Bangup15_31_561Tempo152", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup16_46_561Tempo152", "Bangup16_46_561Tempo152", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup2", "Bangup2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup3", "Bangup3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup4", "Bangup4", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup5", "Bangup5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup6Tempo140", "Bangup6Tempo140", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup7Tempo143", "Bangup7Tempo143", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup8Tempo147", "Bangup8Tempo147", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Bangup9Tempo147", "Bangup9Tempo147", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BigWinStinger", "BigWinStinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Amazing", "en_US_Amazing", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Awesome", "en_US_Awesome", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Excellent", "en_US_Excellent", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Fantastic", "en_US_Fantastic", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Impossible", "en_US_Impossible", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Inconceivable", "en_US_Inconceivable", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Incredible", "en_US_Incredible", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Magnificent", "en_US_Magnificent", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Outstanding", "en_US_Outstanding", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Terrific", "en_US_Terrific", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_en_US_Unbelievable", "en_US_Unbelievable", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_FireworksSequence", "FireworksSequence", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MegaWinStinger", "MegaWinStinger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_REVISEDBigWinwFX", "REVISEDBigWinwFX", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_REVISEDMegaWinwFX", "REVISEDMegaWinwFX", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_REVISEDSuperWinwFX", "REVISEDSuperWinwFX", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_StartButton", "StartButton", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Stinger11to14", "Stinger11to14", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Stinger15", "Stinger15", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Stinger16", "Stinger16", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Stinger2to10", "Stinger2to10", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SuperWinStinger", "SuperWinStinger", AssetType.Audio));            
            // Loads norvatix1 through norvatix9. The bound 10 is exclusive and must match the 9
            // entries of pSamples_StoryboardMusic.
            for (int i = 1; i < 10; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData("norvatix"+i, "norvatix"+i, AssetType.Audio));
            }
        }

        /// <summary>
        /// Order matters here. The font, coordinates and sparkle particle system must be assigned
        /// before InitializeSprites uses them, and pCoords must exist before
        /// InitializeRectForAllReels reads reel rects.
        /// </summary>
        protected override void InitializeAssets()
        {
            // These 11 names line up with the exclamation samples and with the 11 slots of
            // pTexture_DescriptiveText. The loop bound of 11 must stay equal to this array's
            // length.
            string[] words = { "AmazingText", "AwesomeText", "ExcellentText", "FantasticText", "ImpossibleText", "InconceivableText", "IncredibleText", "MagnificentText", "OutstandingText", "TerrificText", "UnbelievableText" };
            for (int i = 0; i < 11; i++)
            {
                pTexture_DescriptiveText[i] = GetPhantomTextureFromJSON(words[i]);
            }

            pTextures_BigWinText[1] = GetPhantomTextureFromJSON("BigWinText");
            pTextures_BigWinText[2] = GetPhantomTextureFromJSON("SuperBigWinText");
            pTextures_BigWinText[3] = GetPhantomTextureFromJSON("MegaBigWinText");

            pFont_Tally = GetPhantomFont("Fonts1", "TallyFont_");

            // The inner arrays must be allocated before the indexed assignments below, or those
            // assignments throw.
            ae_BigWinChasingLights[0] = new AnimatingAEComposition[10];
            ae_BigWinChasingLights[1] = new AnimatingAEComposition[10];

            ae_BigWinMeterLights[1] = GetAeComposition("BigWin_BigWinMeterLights1_AECompData");
            // The meter lights, chasing lights and search lights are set to loop. The meter
            // movement, text movement, descriptive text and layout compositions are left at their
            // default.
            ae_BigWinMeterLights[1].SetLoopFlag(true);
            ae_BigWinMeterLights[2] = GetAeComposition("BigWin_BigWinMeterLights2_AECompData");
            ae_BigWinMeterLights[2].SetLoopFlag(true);
            ae_BigWinMeterLights[3] = GetAeComposition("BigWin_BigWinMeterLights3_AECompData");
            ae_BigWinMeterLights[3].SetLoopFlag(true);
            ae_BigWinMeterMovement = GetAeComposition("BigWin_BigWinMeterMovement_AECompData");
            ae_BigWinTextMovement = GetAeComposition("BigWin_BigWinTextMovement_AECompData");

            // Both sides load the same three data names through separate GetAeComposition calls
            // into matching slots 1 to 3.
            ae_BigWinChasingLights[0][1] = GetAeComposition("BigWin_ChasingLights1_AECompData");
            ae_BigWinChasingLights[0][1].SetLoopFlag(true);
            ae_BigWinChasingLights[0][2] = GetAeComposition("BigWin_ChasingLights2_AECompData");
            ae_BigWinChasingLights[0][2].SetLoopFlag(true);
            ae_BigWinChasingLights[0][3] = GetAeComposition("BigWin_ChasingLights3_AECompData");
            ae_BigWinChasingLights[0][3].SetLoopFlag(true);
            ae_BigWinChasingLights[1][1] = GetAeComposition("BigWin_ChasingLights1_AECompData");
            ae_BigWinChasingLights[1][1].SetLoopFlag(true);
            ae_BigWinChasingLights[1][2] = GetAeComposition("BigWin_ChasingLights2_AECompData");
            ae_BigWinChasingLights[1][2].SetLoopFlag(true);
            ae_BigWinChasingLights[1][3] = GetAeComposition("BigWin_ChasingLights3_AECompData");
            ae_BigWinChasingLights[1][3].SetLoopFlag(true);

            ae_BigWinDescriptiveText = GetAeComposition("BigWin_DescriptiveText_AECompData");

            ae_BigWinLayout = GetAeComposition("BigWin_Layout_AECompData");
            ae_BigWinSearchLights = GetAeComposition("BigWin_SearchLightsAnim_AECompData");
            ae_BigWinSearchLights.SetLoopFlag(true);

            pParticle_TitleGlow = GetNewParticleSystem("TitleGlow");
            pParticle_Anticipation = GetNewParticleSystem("GPlusDeluxeAnticipation");
            pParticle_MoreSpinsAwardedSparkle = GetNewParticleSystem("MoreFSAwarded");

            pParticle_Sparkles = GetNewParticleSystem("BWSparkles");
            pParticle_Coins = GetNewParticleSystem("BWCoins");
            pParticle_Gems = GetNewParticleSystem("BWGems");
            pParticle_Fireworks = GetNewParticleSystem("Unity_GPlus_Fireworks");

            // Both options are set on the loaded system before InitializeSprites takes its clone
            // of it.
            pParticle_MoreSpinsAwardedSparkle.ActivateFullOffset(true);
            pParticle_MoreSpinsAwardedSparkle.ActivateNewStyleClipping();

            // Must come before InitializeSprites and InitializeRectForAllReels, since both read
            // rects from pCoords.
            pCoords = GetCoordLoader("GPlusDeluxeCommonBaseHDNewCoords");

            InitializeSamples();
            InitializeSprites();
            // Passes 5 because GetRectForReel only maps reel IDs 0 to 4 to coordinate rects.
            InitializeRectForAllReels(5);
        }

        /// <summary>
        /// Fills the sample arrays and single samples by their SND_ names or norvatix names. All of
        /// these names were registered in LoadSoundsIntoAssetConfig.
        /// </summary>
        private void InitializeSamples()
        {
            pSamples_Bangup[0] = GetPhantomSample("SND_Bangup1", true);
            pSamples_Bangup[1] = GetPhantomSample("SND_Bangup2", true);
            pSamples_Bangup[2] = GetPhantomSample("SND_Bangup3", true);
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

            // Slot 0 is left null on purpose in the mapping. A caller indexing this array with 0
            // gets no sound.
            pSamples_Stinger[0] = null;
            pSamples_Stinger[1] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[2] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[3] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[4] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[5] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[6] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[7] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[8] = GetPhantomSample("SND_Stinger2to10", true);
            pSamples_Stinger[9] = GetPhantomSample("SND_Stinger2to10", true);
            // Four consecutive indices (10 to 13) share the Stinger11to14 file, matching the 11 to
            // 14 range in its name under the index+1 scheme.
            pSamples_Stinger[10] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[11] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[12] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[13] = GetPhantomSample("SND_Stinger11to14", true);
            pSamples_Stinger[14] = GetPhantomSample("SND_Stinger15", true);
            pSamples_Stinger[15] = GetPhantomSample("SND_Stinger16", true);

            pSamples_Exclamations[0] = GetPhantomSample("SND_en_US_Amazing", true);
            pSamples_Exclamations[1] = GetPhantomSample("SND_en_US_Awesome", true);
            pSamples_Exclamations[2] = GetPhantomSample("SND_en_US_Excellent", true);
            pSamples_Exclamations[3] = GetPhantomSample("SND_en_US_Fantastic", true);
            pSamples_Exclamations[4] = GetPhantomSample("SND_en_US_Impossible", true);
            pSamples_Exclamations[5] = GetPhantomSample("SND_en_US_Inconceivable", true);
            pSamples_Exclamations[6] = GetPhantomSample("SND_en_US_Incredible", true);
            pSamples_Exclamations[7] = GetPhantomSample("SND_en_US_Magnificent", true);
            pSamples_Exclamations[8] = GetPhantomSample("SND_en_US_Outstanding", true);
            pSamples_Exclamations[9] = GetPhantomSample("SND_en_US_Terrific", true);
            pSamples_Exclamations[10] = GetPhantomSample("SND_en_US_Unbelievable", true);

            pSample_BigWinStinger = GetPhantomSample("SND_BigWinStinger", true);
            pSample_AnticipationTwo = GetPhantomSample("SND_Anticipationv2", true);
            pSample_AnticipationLanding = GetPhantomSample("SND_Anticipation_Landing", true);
            pSample_MegaWinStinger = GetPhantomSample("SND_MegaWinStinger", true);
            pSample_BigWin = GetPhantomSample("SND_REVISEDBigWinwFX", true);
            pSample_MegaWin = GetPhantomSample("SND_REVISEDMegaWinwFX", true);
            pSample_SuperWin = GetPhantomSample("SND_REVISEDSuperWinwFX", true);
            pSample_StartButton = GetPhantomSample("SND_StartButton", true);
            pSample_SuperWinStinger = GetPhantomSample("SND_SuperWinStinger", true);
            pSample_Fireworks = GetPhantomSample("SND_FireworksSequence", true);

            // Names are 1-based (norvatix1 to norvatix9) while the array is 0-based, which matches
            // the load loop in LoadSoundsIntoAssetConfig.
            for (int i = 0; i < 9; i++)
            {
                pSamples_StoryboardMusic[i] = GetPhantomSample("norvatix" + (i+1), true);
            }
        }

        /// <summary>
        /// Called from InitializeAssets after the font, particle systems and coordinates are
        /// loaded, since both sprites depend on them.
        /// </summary>
        private void InitializeSprites()
        {
            pSprite_MoreSpinsAwardedSparkle = new PhantomSprite();
            // The sprite is built from Clone() of the loaded particle system rather than from the
            // field itself.
            pSprite_MoreSpinsAwardedSparkle.CreateFromParticleSystem(pParticle_MoreSpinsAwardedSparkle.Clone());
            // Uses a mid position of 0.5, 0.5 rather than a coordinate-file rect.
            pSprite_MoreSpinsAwardedSparkle.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			
			pSprite_TallyFont = new PhantomSprite();
            pSprite_TallyFont.CreateFromText(string.Empty, pFont_Tally);
            // Limits the tally text to the width of coordinate rect 13.
            pSprite_TallyFont.SetDrawWithinWidth(pCoords.GetRect(13).w);
            // Fade level 0 at creation. Whatever sets the text through GetTallyFontSprite also has
            // to raise the fade for it to show.
            pSprite_TallyFont.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Reel IDs 0 to 4 map to coordinate rects 3 to 7, so reel 2 uses rect 5. Any other ID,
        /// including negatives, returns the rect (0, 0, 1, 1) instead of failing.
        /// </summary>
        public PhantomRect GetRectForReel(int iReelID)
        {
            switch (iReelID)
            {
                case 0: return pCoords.GetNewRect(3);
                case 1: return pCoords.GetNewRect(4);
                case 2: return pCoords.GetNewRect(5);
                case 3: return pCoords.GetNewRect(6);
                case 4: return pCoords.GetNewRect(7);

                default: return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
            }
        }

        /// <summary>
        /// Returns a Clone() of the rect that InitializeRectForAllReels stored, not the stored
        /// field.
        /// </summary>
        public virtual PhantomRect GetRectForAllReels()
        {
            return pRectForAllReels.Clone();
        }

        /// <summary>
        /// Builds one rect spanning from the x, y of reel 0 to the x + w, y + h corner of the last
        /// reel. For example, reel 0 at (0.1, 0.2) and reel 4 at x 0.7, w 0.15, y 0.2, h 0.5 give
        /// (0.1, 0.2, 0.75, 0.5). A count above 5 makes the last reel resolve to GetRectForReel's
        /// default rect.
        /// </summary>
        private void InitializeRectForAllReels(int iNumberOfReels)
        {
            PhantomPoint pFirstPoint = new PhantomPoint(GetRectForReel(0).x, GetRectForReel(0).y);
            PhantomPoint pLastPoint = new PhantomPoint(GetRectForReel(iNumberOfReels - 1).x + GetRectForReel(iNumberOfReels - 1).w, GetRectForReel(iNumberOfReels - 1).y + GetRectForReel(iNumberOfReels - 1).h);

            pRectForAllReels = new PhantomRect(pFirstPoint.x, pFirstPoint.y, pLastPoint.x - pFirstPoint.x, pLastPoint.y - pFirstPoint.y);
        }

        /// <summary>
        /// Takes frame rect 1 and returns the point at its horizontal middle on its y + h edge. A
        /// frame of (0.1, 0.05, 0.8, 0.9) gives (0.5, 0.95).
        /// </summary>
        public PhantomPoint GetMinimumReelFramePosition()
        {
            PhantomRect pFrameRect = pCoords.GetNewRect(1);

            float fTouchX = pFrameRect.x + (pFrameRect.w / 2);
            float fTouchY = pFrameRect.y + (pFrameRect.h);
            return new PhantomPoint(fTouchX, fTouchY).Clone();
        }

        public PhantomRect GetRectForReelFrame()
        {
            return pCoords.GetNewRect(1);
        }

        /// <summary>
        /// Creates the reel's anticipation sprite only on first use, then queues its start at
        /// fTime. Later calls for the same reel reuse that sprite. iReelID must be non-negative,
        /// since the list indexer rejects negative indexes.
        /// </summary>
        public void StartReelAnticipation(int iReelID, float fTime)
        {
            // Pads with nulls up to and including iReelID. With Count 2 and iReelID 4, nulls are
            // added at 2, 3 and 4, leaving Count 5.
            if (pList_AnticipationSprites.Count < iReelID + 1)
            {
                for (int i = pList_AnticipationSprites.Count; i <= iReelID; i++)
                {
                    pList_AnticipationSprites.Add(null);
                }
            }

            if (pList_AnticipationSprites[iReelID] == null)
            {
                pList_AnticipationSprites[iReelID] = new PhantomSprite();
                // Each reel's sprite gets its own Clone() of the anticipation particle system and
                // is centred on that reel's rect. An ID above 4 centres on the default rect.
                pList_AnticipationSprites[iReelID].CreateFromParticleSystem(pParticle_Anticipation.Clone());
                pList_AnticipationSprites[iReelID].SetMidPosition(GetRectForReel(iReelID).Center());
            }

            pList_AnticipationSprites[iReelID].QueueStartAnimation(fTime);
        }

        /// <summary>
        /// Does nothing for a reel whose anticipation never started or whose index is past the end
        /// of the list. The sprite stays in the list, so a later StartReelAnticipation reuses it.
        /// </summary>
        public void StopReelAnticipation(int iReelID, float fTime)
        {
            if (pList_AnticipationSprites != null && pList_AnticipationSprites.Count > iReelID && pList_AnticipationSprites[iReelID] != null)
            {
                // Clearing the queue first drops any start that StartReelAnticipation queued but
                // that has not run yet, before the particle kill is queued at fTime.
                pList_AnticipationSprites[iReelID].ClearActionsQueue();
                pList_AnticipationSprites[iReelID].QueueKillParticles(fTime);
            }
        }

        /// <summary>
        /// Visits every slot, including null ones. StopReelAnticipation's null check skips those.
        /// </summary>
        public void StopAllAnticipations(float fTime)
        {
            for (int i = 0; i < pList_AnticipationSprites.Count; i++)
                StopReelAnticipation(i, fTime);
        }

        /// <summary>
        /// Retriggers always reuse the single sparkle sprite built in InitializeSprites.
        /// </summary>
        public void PlayRetrigger(float fTime)
        {
            pSprite_MoreSpinsAwardedSparkle.QueueStartAnimation(fTime);
        }

        public void ResetSpinBasedVariables()
        {

        }

        /// <summary>
        /// Has to run for each frame that RenderGameOverlay draws, so the queued sparkle actions
        /// and the tally sprite advance.
        /// </summary>
        public void UpdateGameOverlayLayer()
        {
            pSprite_MoreSpinsAwardedSparkle.Update();
            pSprite_TallyFont.Update();
        }

        public void RenderGameOverlay()
        {
            // The sparkle is drawn before the tally text on each call.
            pSprite_MoreSpinsAwardedSparkle.Draw();
            pSprite_TallyFont.Draw();
        }

        /// <summary>
        /// Updates only reels that have an anticipation sprite, in ascending reel order.
        /// </summary>
        public void UpdateSymbolOverlayLayer()
        {
            for (int i = 0; i < pList_AnticipationSprites.Count; i++)
            {
                if (pList_AnticipationSprites[i] != null)
                {
                    pList_AnticipationSprites[i].Update();
                }
            }
        }

        /// <summary>
        /// Draws the anticipation sprites in reel index order and skips null slots.
        /// </summary>
        public void RenderSymbolOverlayLayer(PhantomRect pReelsClipRect)
        {
            for (int i = 0; i < pList_AnticipationSprites.Count; i++)
            {
                if (pList_AnticipationSprites[i] != null)
                {
                    pList_AnticipationSprites[i].Draw();
                }
            }
        }

        public void DoControlSpriteDependentUpdates(float xScale, float yScale, float globalScale, PhantomPoint pPoint_RelativeMid)
        {

        }

        /// <summary>
        /// Returns the same instance this class updates and draws. Text or fade changes made
        /// through it appear in RenderGameOverlay.
        /// </summary>
        public PhantomSprite GetTallyFontSprite()
        {
            return pSprite_TallyFont;
        }
    }
}
