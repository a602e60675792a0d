/*
 * Registers and then resolves every sprite sheet, font, audio clip, particle system, math table
 * and screen-coordinate file for one slot game, and stores each as a public field that game code
 * reads. InitAssetConfigs builds one AssetConfig for the NemosVoyage.unity3d bundle, lists files
 * in it by name, and appends it to the inherited assetConfigs list. InitializeAssets then looks
 * items up by name and works in a fixed order. It builds frame-name arrays, creates source
 * tilemaps from them, wraps those in AnimatingTileMap instances, and then fills the texture, font,
 * sample, particle and loader fields. Audio, particle and data lookups use the same strings the
 * config registered, so edit the two methods together.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
    /*
     * Class that is used to abstract/centralize all the loading/unloading of the games assets
     */
    public class NemosVoyageAssetMap : AssetMap
    {
        /// <summary>
        /// Full-screen reel backgrounds for the base game and free spins, read from the
        /// BaseBackground and FSBackground sheet entries.
        /// </summary>
        public PhantomTexture pTexture_BaseReelPlate;
        public PhantomTexture pTexture_FSReelPlate;

        /// <summary>
        /// Five pay-table pages, read from the entries Page1 to Page5.
        /// </summary>
        public PhantomTexture pTexture_PayglassPage1;
        public PhantomTexture pTexture_PayglassPage2;
        public PhantomTexture pTexture_PayglassPage3;
        public PhantomTexture pTexture_PayglassPage4;
        public PhantomTexture pTexture_PayglassPage5;

        /// <summary>
        /// Four-slot button-state arrays. InitializeAssets always fills slots 0 and 2. It fills
        /// slot 1 only when NemosVoyageSlotGame.CONFIG_UsePayChartMouseOvers is true, and it never
        /// writes slot 3, so readers must allow null entries.
        /// </summary>
        public PhantomTexture[] pTexture_ChangeButton = new PhantomTexture[4];
        public PhantomTexture[] pTexture_DoNotChangeButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];

        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_FSReelFrame;

        public PhantomTexture pTexture_RightPipes;
        public PhantomTexture pTexture_CreditsMeter;
        public PhantomTexture pTexture_BetMeter;
        public PhantomTexture pTexture_WinMeter;
        public PhantomTexture pTexture_MessageBar;
        public PhantomTexture pTexture_OutroBackground;
        public PhantomTexture pTexture_FSSquid;
        public PhantomTexture pTexture_DeepSeaMuckBackground;
        public PhantomTexture pTexture_FSMeter;
        public PhantomTexture pTexture_AwardScreenPopup;
        public PhantomTexture pTexture_IntroWelcomeToSquid;
        public PhantomTexture pTexture_DepthSub;
        public PhantomTexture pTexture_PressureGuageNeedle;
        public PhantomTexture pTexture_PressureLabel;
        /// <summary>
        /// Five feature pop-ups, allocated in InitializeAssets in this order: resurface,
        /// multiplier, pressurized, stacked and super-stacked wilds. pSample_VoicePopup is filled
        /// in the same index order.
        /// </summary>
        public PhantomTexture[] pTexture_Popups;
        public PhantomTexture pTexture_PressureArrow;
        public PhantomTexture pTexture_PressureArrowHit;
        public PhantomTexture pTexture_ChangeWarning;
        /// <summary>
        /// Paychart navigation button states, four slots each. Slot 0 comes from the _01 entry and
        /// slot 2 from _04. Slot 1 comes from _03 only when mouse-overs are enabled, and slot 3 is
        /// not assigned by this class.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigation_Previous = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigation_ReturnToGame = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigation_Next = new PhantomTexture[4];

        /// <summary>
        /// Source tilemaps, each built from a list of frame names in InitializeAssets. The
        /// AnimatingTileMap fields are constructed on top of these, so these must be assigned
        /// first.
        /// </summary>
        public PhantomTileMap pTilemap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        public PhantomTileMap pTilemap_OversizedMainOuterStaticSymbols;
        public PhantomTileMap pTilemap_OversizedMainInnerStaticSymbols;
        public PhantomTileMap pTilemap_OversizedFreeStaticSymbols;
        public PhantomTileMap pTileMap_OversizedMainSquid;
        public PhantomTileMap pTileMap_OversizedMainDiver;
        public PhantomTileMap pTilemap_OversizedBonusAnim;
        public PhantomTileMap pTileMap_CaptainNemo;
        public PhantomTileMap pTileMap_Logo;
        public PhantomTileMap pTileMap_TentacleOne;
        public PhantomTileMap pTileMap_TentacleTwo;
        public PhantomTileMap pTileMap_FSTentacleWild;
        public PhantomTileMap pTileMap_FSFullReelWild;
        public PhantomTileMap pTileMap_IncreasePressure;
        public PhantomTileMap pTileMap_DecreasePressure;
        public PhantomTileMap pTileMap_PressureGuage;
        public PhantomTileMap pTileMap_NextIncrease;
        public PhantomTileMap pTileMap_Wild2XLanding;
        public PhantomTileMap pTileMap_Wild2XSymbolAnim;
        public PhantomTileMap pTileMap_Wild3XLanding;
        public PhantomTileMap pTileMap_Wild3XSymbolAnim;
        public PhantomTileMap pTileMap_Wild4XLanding;
        public PhantomTileMap pTileMap_Wild4XSymbolAnim;
        public PhantomTileMap pTileMap_PressurizedWildTwo;
        public PhantomTileMap pTileMap_PressurizedWildThree;
        public PhantomTileMap pTileMap_PressurizedWildFour;
        public PhantomTileMap pTileMap_StackedWildAnim;
        public PhantomTileMap pTileMap_SuperStackedWildAnim;

        /// <summary>
        /// One AnimatingTileMap for each of the 31 main symbol names, so an index here is the same
        /// index into that name list. Indices 0 and 21 both name StackedWild.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// Free-spin symbol instances: 47 entries, which is twice the 24 free-spin names minus one.
        /// Entries 24 to 46 reuse frames 1 to 23 of the free static tilemap.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Free;
        public AnimatingTileMap pAnimTilemap_Logo;
        public AnimatingTileMap pAnimTilemap_TentacleOneBack;
        public AnimatingTileMap pAnimTilemap_TentacleOneFront;
        public AnimatingTileMap pAnimTilemap_TentacleTwo;
        public AnimatingTileMap pAnimTilemap_FSFullReelWild;
        public AnimatingTileMap pAnimTilemap_PressureGuage;
        public AnimatingTileMap pAnimTilemap_NextIncrease;

        public PhantomFont pFont_MessageBar;
        public PhantomFont pFont_Meter;
        public PhantomFont pFont_WinMeter;
        public PhantomFont pFont_Nemo;
        public PhantomFont pFont_SpinsRemaining;

        public PhantomSample pSample_Intro;
        public PhantomSample pSample_Storyboard;
        public PhantomSample pSample_StoryboardAmbient;
        public PhantomSample pSample_UnderwaterAmbient;

        public PhantomSample pSample_SymbolCaptain;
        public PhantomSample pSample_SymbolSquid;
        public PhantomSample pSample_SymbolDiver;

        public PhantomSample pSample_Micro;
        public PhantomSample[] pSample_SmallPays;
        public PhantomSample[] pSample_NormalCounterLoops;
        public PhantomSample[] pSample_NormalCounterStingers;
        public PhantomSample pSample_SmallJackLoop;
        public PhantomSample pSample_SmallJackStinger;
        public PhantomSample pSample_LargeJackLoop;
        public PhantomSample pSample_LargeJackStinger;

        public PhantomSample pSample_IncreasePressureTrig;
        public PhantomSample pSample_DecreasePressureTrig;
        public PhantomSample pSample_SteamBlast;
        public PhantomSample pSample_VoicePressureMaximized;
        public PhantomSample pSample_VoiceMaxPressureReached;
        public PhantomSample[] pSample_VoicePopup;

        public PhantomSample[] pSample_VoiceIdles;
        public PhantomSample pSample_RivetPop;
        public PhantomSample pSample_WaterLoop;
        public PhantomSample pSample_AlarmLoop;
        public PhantomSample pSample_DepthAlarm;
        public PhantomSample pSample_RedAlert;
        public PhantomSample pSample_ResurfaceLoop;
        public PhantomSample pSample_WindowCrack;

        public PhantomSample pSample_Bonus;
        public PhantomSample[] pSample_BonusTrigs;

        public PhantomSample pSample_FreeSpinsCounter;
        public PhantomSample pSample_FreeSpinsCounterStinger;
        public PhantomSample pSample_FreeSpinsMusic;
        public PhantomSample pSample_FreeSpinsMusicIntro;
        public PhantomSample pSample_FreeSpinsMusicOutro;

        public PhantomSample[] pSample_TentaclePulls;
        public PhantomSample[] pSample_IncreasePressure;
        public PhantomSample[] pSample_DecreasePressure;

        public PhantomSample[] pSample_PressurizedWildLands;
        /// <summary>
        /// Jagged [5][3] arrays. The outer index is the wild type 0 to 4 and the inner index is one
        /// of three sound variants. For example, [1][2] holds the clip named
        /// NVPressureWildExpand12.
        /// </summary>
        public PhantomSample[][] pSample_PressureWildExpands;
        public PhantomSample[][] pSample_PressureWildLocks;
        public PhantomSample[] pSample_MultiplierWildLands;
        public PhantomSample[] pSample_StackedWildLands;
        public PhantomSample[] pSample_SuperStackedWildLands;

        /// <summary>
        /// Three bubble systems from the separately named Bonus_SymAttrBubbles_1 to _3 entries,
        /// followed by three water-leak systems indexed the same way, Feature3_WaterLeak1 to 3.
        /// </summary>
        public NewPhantomParticleSystem[] pParticle_BonusTrigBubbles;
        public NewPhantomParticleSystem[] pParticle_WaterLeak;
        public NewPhantomParticleSystem pParticle_Steam;
        public NewPhantomParticleSystem pParticle_RedAlertLights2;
        public NewPhantomParticleSystem pParticle_RedAlertLights3;
        public NewPhantomParticleSystem pParticle_PressureSymAttr;
        public NewPhantomParticleSystem pParticle_FSBonusBubbles;

        /// <summary>
        /// The math table comes from the NemosVoyageMathData96Percent text asset and the screen
        /// coordinates come from NemosVoyageUnity_ScreenCoords. Both are registered as
        /// AssetType.Text in InitAssetConfigs.
        /// </summary>
        public MathLoader mathLoader_NemosVoyage96Percent;
        public CoordLoader coordLoader_NemosVoyage;

        /// <summary>
        /// Only forwards the atlas to AssetMap. Apart from the arrays created by field
        /// initializers, every field stays null until InitializeAssets assigns it.
        /// </summary>
        public NemosVoyageAssetMap(Atlas atlas) : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // Runs the base registration first. This override then builds its own config and
            // appends it to the inherited assetConfigs list.
            base.InitAssetConfigs();

            // A single config for the NemosVoyage.unity3d bundle collects every file this game
            // uses, and it is added to assetConfigs only after it is fully populated.
            AssetConfig alphaConfig = new AssetConfig("NemosVoyage.unity3d");
            // One loop covers three numbered families of JSON sheets with different counts.
            // AlphaAssets1 to 11 are added on every pass, NonAlphaAssets1 to 7 while i is at most
            // 7, and ReelPlates1 and 2 on the first two passes, 20 sheets in all.
            for (int i = 1; i <= 11; i++)
            {
                alphaConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + i));
                if (i <= 7) alphaConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i));
                if (i <= 2) alphaConfig.AddFileToLoad(new JsonAssetData("ReelPlates" + i));
            }
            // Fonts1 is the sheet that every GetPhantomFont call in InitializeAssets reads from.
            alphaConfig.AddFileToLoad(new JsonAssetData("Fonts1"));

            // Text assets for the math and coordinate loaders, under the exact names that
            // GetMathLoader and GetCoordLoader request later.
            alphaConfig.AddFileToLoad(new AssetData("NemosVoyageMathData96Percent", AssetType.Text));
            alphaConfig.AddFileToLoad(new AssetData("NemosVoyageUnity_ScreenCoords", AssetType.Text));

            // The three bubble entries have different first names but share Bonus_SymAttrBubbles
            // as their second name, so three distinct keys are registered for one shared name.
            // InitializeAssets fetches them into pParticle_BonusTrigBubbles. The wrapped entries
            // after these pass only one name.
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Bonus_SymAttrBubbles_1",
                "Bonus_SymAttrBubbles",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Bonus_SymAttrBubbles_2",
                "Bonus_SymAttrBubbles",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Bonus_SymAttrBubbles_3",
                "Bonus_SymAttrBubbles",
                typeof(NewPhantomParticleSystem)));
            // Each remaining particle entry is registered under the exact string that
            // GetNewParticleSystem later requests, with the spelling exactly as written here.
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Feature3_RedAlertLights2",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Feature3_RedAlertLights3",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Feature3_WaterLeak1",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Feature3_WaterLeak2",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Feature3_WaterLeak3",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Feature_PressuizedWildSteam",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "FreeGame_WaterCaustics",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "FSBonus_Bubbles",
                typeof(NewPhantomParticleSystem)));
            alphaConfig.AddFileToLoad(new WrappedAssetData(
                "Pressure_SymAttr",
                typeof(NewPhantomParticleSystem)));
        
            //songs and stingers
            alphaConfig.AddFileToLoad(new AssetData("NVIntro", AssetType.Audio));
            // Single-clip songs, stingers and loops. Each name is requested verbatim by
            // GetPhantomSample in InitializeAssets.
            alphaConfig.AddFileToLoad(new AssetData("NVCaptain", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVDiver", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVSquid", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVLargeJackLoop", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVLargeJackStinger", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVSmallJackLoop", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVSmallJackStinger", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVMicroPay", AssetType.Audio));

            // Pop-up voice clips. Their order here does not set array positions, because
            // InitializeAssets assigns each clip to its pSample_VoicePopup index by name.
            alphaConfig.AddFileToLoad(new AssetData("NVAscensionPopUpVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVMultiplierVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVPressurizedVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVStackedVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVSuperStackedVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVStinger", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVStoryboard", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVStoryboardAmb", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVUnderwaterAmb", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVBonus", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVFreeSpinsCounter", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVFreeSpinsCounterStinger", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVFreeSpinsMusic", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVFreeSpinsMusicIntro", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVFreeSpinsMusicOutro", AssetType.Audio));
            
            //sample effects
            alphaConfig.AddFileToLoad(new AssetData("NVIncreasePressureTrig", AssetType.Audio));
            // One-off feature sound effects and loops, each read into its own single-sample field.
            alphaConfig.AddFileToLoad(new AssetData("NVDecreasePressureTrig", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVSteamBlast", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVPressureMaximizedVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVMaxPressureReachedVoice", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVRivetPop", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVWaterLoop", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVAlarmLoop", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVDepthAlarm", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVRedAlert", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVResurfaceLoop", AssetType.Audio));
            alphaConfig.AddFileToLoad(new AssetData("NVWindowCrack", AssetType.Audio));

            // Seven three-variant families numbered from 1. For example, the pass with i = 2
            // registers NVCounterLoop3, NVSmallPay3, NVBonusTrig3 and so on, 21 clips in total.
            for (int i = 0; i < 3; i++)
            {
                alphaConfig.AddFileToLoad(new AssetData("NVCounterLoop" + (i + 1), AssetType.Audio));
                alphaConfig.AddFileToLoad(new AssetData("NVSmallPay" + (i + 1), AssetType.Audio));
                alphaConfig.AddFileToLoad(new AssetData("NVBonusTrig" + (i + 1), AssetType.Audio));
                alphaConfig.AddFileToLoad(new AssetData("NVIdleVoice" + (i + 1), AssetType.Audio));
                alphaConfig.AddFileToLoad(new AssetData("NVTentaclePull" + (i + 1), AssetType.Audio));
                alphaConfig.AddFileToLoad(new AssetData("NVIncreasePressure" + (i + 1), AssetType.Audio));
                alphaConfig.AddFileToLoad(new AssetData("NVDecreasePressure" + (i + 1), AssetType.Audio));
            }

            // Per-wild-type audio for types 0 to 4. Multiplier clips are numbered 1 to 5, and
            // stack clips 1 to 4 exist only while i is below 4. Pressurized-wild clips keep the
            // zero-based i.
            for (int i = 0; i < 5; i++)
            {
                alphaConfig.AddFileToLoad(new AssetData("NVMultWild" + (i + 1), AssetType.Audio));

                if (i < 4)
                {
                    alphaConfig.AddFileToLoad(new AssetData("NVStackTrig" + (i + 1), AssetType.Audio));
                    alphaConfig.AddFileToLoad(new AssetData("NVSuperStackTrig" + (i + 1), AssetType.Audio));
                }

                // The five landing clips share the second name NVPressureWildLand.
                // InitializeAssets looks them up under the keys NVPressureWildLand0 to
                // NVPressureWildLand4.
                alphaConfig.AddFileToLoad(new AssetData("NVPressureWildLand" + i, "NVPressureWildLand", AssetType.Audio));
                
                // Concatenation runs left to right, so i and j are appended as separate digits.
                // For i = 3 and j = 1 this gives NVPressureWildExpand31 and NVPressureWildLock31,
                // and 30 clips are added across all passes.
                for (int j = 0; j < 3; j++)
                {
                    alphaConfig.AddFileToLoad(new AssetData("NVPressureWildExpand" + i + j, "NVPressureWildExpand", AssetType.Audio));
                    alphaConfig.AddFileToLoad(new AssetData("NVPressureWildLock" + i + j, "NVPressureWildLock", AssetType.Audio));
                }
            }

            assetConfigs.Add(alphaConfig);
        }

        /// <summary>
        /// Resolves registered assets into fields in a fixed order: frame-name arrays first, then
        /// source tilemaps built from them, then AnimatingTileMap instances that wrap those
        /// tilemaps, and finally textures, fonts, samples, particles and loaders. Later tilemap
        /// steps read earlier fields and call GetNumFrames on them, so this order must be kept.
        /// </summary>
        protected override void InitializeAssets()
        {
            int i;
            int j;
            // Main-game static symbol frames. Each entry's position is the index the
            // pAnimTilemap_Main loop tests: 1 to 8 are full-reel pieces, 9 is Nemo, 16 is Bonus,
            // 17 to 19 are the multiplier wilds, 0 and 21 are StackedWild and 22 is
            // SuperStackedWild.
            string[] mainTMAnimationNames = new string[]
                {
                    "StackedWild",
                    "FullReelSquidOne",
                    "FullReelSquidTwo",
                    "FullReelSquidThree",
                    "FullReelSquidFour",
                    "FullReelDiverOne",
                    "FullReelDiverTwo",
                    "FullReelDiverThree",
                    "FullReelDiverFour",
                    "Nemo",
                    "AnglerFish",
                    "Whale",
                    "Hammerhead",
                    "Sextant",
                    "Map",
                    "Harpoon",
                    "Bonus",
                    "Wild2X_01",
                    "Wild3X_01",
                    "Wild4X_01",
                    "PressurizedWild",
                    "StackedWild",
                    "SuperStackedWild",
                    "IncreasePressure",
                    "DecreasePressure",
                    "PressurizedWildTopTwo",
                    "PressurizedWildTopThree",
                    "PressurizedWildTopFour",
                    "PressurizedWildMiddleOne",
                    "PressurizedWildMiddleTwo",
                    "PressurizedWildBottom"
                };
            // The four outer and four inner full-reel pieces are split into two tilemaps. Their
            // order in these lists decides which frame, 0 to 3, each main symbol index selects
            // later.
            string[] mainOuterTilemapAnimationNames = new string[]
                {
                    "FullReelSquidOne",
                    "FullReelSquidFour",
                    "FullReelDiverOne",
                    "FullReelDiverFour"
                };
            string[] mainInnerTilemapAnimationNames = new string[]
                {
                    "FullReelSquidTwo",
                    "FullReelSquidThree",
                    "FullReelDiverTwo",
                    "FullReelDiverThree"
                };
            // Free-spin static frames, 24 names. The first two entries both request
            // FSFullReelSquidOne.
            string[] freeTMAnimationNames = new string[]
                {
                    "FSFullReelSquidOne",
                    "FSFullReelSquidOne",
                    "FSFullReelSquidTwo",
                    "FSFullReelSquidThree",
                    "FSFullReelSquidFour",
                    "FSFullReelSquidFive",
                    "FSFullReelSquidSix",
                    "FSFullReelSquidSeven",
                    "FSFullReelSquidEight",
                    "FSFullReelDiverOne",
                    "FSFullReelDiverTwo",
                    "FSFullReelDiverThree",
                    "FSFullReelDiverFour",
                    "FSFullReelDiverFive",
                    "FSFullReelDiverSix",
                    "FSFullReelDiverSeven",
                    "FSFullReelDiverEight",
                    "FSNemo",
                    "FSAnglerFish",
                    "FSWhale",
                    "FSShark",
                    "FSSextant",
                    "FSMap",
                    "FSHarpoon"
                };
            // Oversized free-spin full-reel frames, 16 names, built into
            // pTilemap_OversizedFreeStaticSymbols.
            string[] freeTilemapAnimationNames = new string[]
                {
                    "FSFullReelSquidOne",
                    "FSFullReelSquidTwo",
                    "FSFullReelSquidThree",
                    "FSFullReelSquidFour",
                    "FSFullReelSquidFive",
                    "FSFullReelSquidSix",
                    "FSFullReelSquidSeven",
                    "FSFullReelSquidEight",
                    "FSFullReelDiverOne",
                    "FSFullReelDiverTwo",
                    "FSFullReelDiverThree",
                    "FSFullReelDiverFour",
                    "FSFullReelDiverFive",
                    "FSFullReelDiverSix",
                    "FSFullReelDiverSeven",
                    "FSFullReelDiverEight"
                };
            // Frame names are zero-padded to two digits, so i = 7 gives Nemo_07 and i = 12 gives
            // Nemo_12. The 32 entries run from Nemo_01 to Nemo_32.
            string[] captainNemoTMAnimationNames = new string[32];
            for (i = 1; i <= captainNemoTMAnimationNames.Length; i++)
            {
                if (i < 10)
                {
                    captainNemoTMAnimationNames[i - 1] = "Nemo_0" + i;
                }
                else
                {
                    captainNemoTMAnimationNames[i - 1] = "Nemo_" + i;
                }
            }
            // These three arrays hold nine entries, so every index is a single digit and the fixed
            // _0 prefix always yields names such as Logo_01 to Logo_09.
            string[] logoTMAnimationNames = new string[9];
            string[] tentacleWildTMAnimationNames = new string[9];
            string[] nextIncreaseTMAnimationNames = new string[9];
            for (i = 1; i <= logoTMAnimationNames.Length; i++)
            {
                logoTMAnimationNames[i - 1] = "Logo_0" + i;
                tentacleWildTMAnimationNames[i - 1] = "FSTentacle_0" + i;
                nextIncreaseTMAnimationNames[i - 1] = "NextIncrease_0" + i;
            }
            // Only i = 10 skips the padding, which gives the names PressureGauge_01 to
            // PressureGauge_10.
            string[] guageTMAnimationNames = new string[10];
            for (i = 1; i <= guageTMAnimationNames.Length; i++)
            {
                if (i != 10)
                {
                    guageTMAnimationNames[i - 1] = "PressureGauge_0" + i; 
                }
                else
                {
                    guageTMAnimationNames[i - 1] = "PressureGauge_" + i; 
                }
            }
            // One counter drives three 16-frame lists. Names up to 9 are padded, as in
            // IncreasePressure_09, and names from 10 are not, as in Bonus_16.
            int numArrowSymbolFrames = 16;
            string[] arrowUpTMAnimationNames = new string[numArrowSymbolFrames];
            string[] arrowDownTMAnimationNames = new string[numArrowSymbolFrames];
            string[] bubbleTMAnimationNames = new string[numArrowSymbolFrames];
            for (i = 1; i <= arrowUpTMAnimationNames.Length; i++)
            {
                if (i <= 9)
                {
                    arrowUpTMAnimationNames[i - 1] = "IncreasePressure_0" + i;
                    arrowDownTMAnimationNames[i - 1] = "DecreasePressure_0" + i;
                    bubbleTMAnimationNames[i - 1] = "Bonus_0" + i;
                }
                else
                {
                    arrowUpTMAnimationNames[i - 1] = "IncreasePressure_" + i;
                    arrowDownTMAnimationNames[i - 1] = "DecreasePressure_" + i;
                    bubbleTMAnimationNames[i - 1] = "Bonus_" + i;
                }
            }
            // Fifteen full-reel wild frames, FullReelWild_01 to FullReelWild_15.
            string[] fsWildTMAnimationNames = new string[15];
            for (i = 1; i <= fsWildTMAnimationNames.Length; i++)
            {
                if (i <= 9)
                {
                    fsWildTMAnimationNames[i - 1] = "FullReelWild_0" + i;
                }
                else
                {
                    fsWildTMAnimationNames[i - 1] = "FullReelWild_" + i;
                }
            }
            // The loop runs to the longer 13-frame list. The length guard stops the 12-frame
            // tentacle-one array from being written at i = 13, which would be out of range.
            string[] tentacleOneTMAnimationNames = new string[12];
            string[] tentacleTwoTMAnimationNames = new string[13];
            for (i = 1; i <= tentacleTwoTMAnimationNames.Length; i++)
            {
                if (i < 10)
                {
                    tentacleOneTMAnimationNames[i - 1] = "Tentacle1_0" + i;
                    tentacleTwoTMAnimationNames[i - 1] = "Tentacle2_0" + i;
                }
                else
                {
                    tentacleTwoTMAnimationNames[i - 1] = "Tentacle2_" + i;
                    if (i <= tentacleOneTMAnimationNames.Length)
                    {
                        tentacleOneTMAnimationNames[i - 1] = "Tentacle1_" + i;
                    }
                }
            }

            // The squid and diver full-reel lists are built the same way, 17 frames each:
            // FullReelSquid_01 to FullReelSquid_17 and the matching diver names.
            string[] squidReelTMAnimationNames = new string[17];
            for (i = 1; i <= squidReelTMAnimationNames.Length; i++)
            {
                if (i < 10)
                {
                    squidReelTMAnimationNames[i - 1] = "FullReelSquid_0" + i;
                }
                else
                {
                    squidReelTMAnimationNames[i - 1] = "FullReelSquid_" + i;
                }
            }
            string[] diverReelTMAnimationNames = new string[17];
            for (i = 1; i <= diverReelTMAnimationNames.Length; i++)
            {
                if (i < 10)
                {
                    diverReelTMAnimationNames[i - 1] = "FullReelDiver_0" + i;
                }
                else
                {
                    diverReelTMAnimationNames[i - 1] = "FullReelDiver_" + i;
                }
            }

            // Frame counts: 11 for the multiplier wild loops, 8 for their landings, and 9 for the
            // stacked and super-stacked wilds.
            const int NUMWILDFRAMES1 = 11;
            const int NUMWILDFRAMES2 = 8;
            const int NUMWILDFRAMES3 = 9;

            string[] multiplierTMAnimationNames = new string[NUMWILDFRAMES1];
            string[] multiplier3TMAnimationNames = new string[NUMWILDFRAMES1];
            string[] multiplier4TMAnimationNames = new string[NUMWILDFRAMES1];
            string[] multiplierLandingTMAnimationNames = new string[NUMWILDFRAMES2];
            string[] multiplier3LandingTMAnimationNames = new string[NUMWILDFRAMES2];
            string[] multiplier4LandingTMAnimationNames = new string[NUMWILDFRAMES2];
            string[] stackedTMAnimationNames = new string[NUMWILDFRAMES3];
            string[] superStackedTMAnimationNames = new string[NUMWILDFRAMES3];
            // The loop runs over the 11-frame arrays. The shorter landing and stacked arrays are
            // written only inside the padded branch, which is enough because their lengths of 8
            // and 9 never reach 10. At i = 10 and 11 only the unpadded Wild2X, Wild3X and Wild4X
            // names are written.
            for (i = 1; i <= multiplierTMAnimationNames.Length; i++)
            {
                if (i < 10)
                {
                    multiplierTMAnimationNames[i - 1] = "Wild2X_0" + i;
                    multiplier3TMAnimationNames[i - 1] = "Wild3X_0" + i;
                    multiplier4TMAnimationNames[i - 1] = "Wild4X_0" + i;

                    if (i <= multiplierLandingTMAnimationNames.Length)
                    {
                        multiplierLandingTMAnimationNames[i - 1] = "Wild2XLanding_0" + i;
                        multiplier3LandingTMAnimationNames[i - 1] = "Wild3XLanding_0" + i;
                        multiplier4LandingTMAnimationNames[i - 1] = "Wild4XLanding_0" + i;
                    }

                    if (i <= stackedTMAnimationNames.Length)
                    {
                        stackedTMAnimationNames[i - 1] = "StackedWild_0" + i;
                        superStackedTMAnimationNames[i - 1] = "SuperStackedWild_0" + i;
                    }
                }
                else
                {
                    multiplierTMAnimationNames[i - 1] = "Wild2X_" + i;
                    multiplier3TMAnimationNames[i - 1] = "Wild3X_" + i;
                    multiplier4TMAnimationNames[i - 1] = "Wild4X_" + i;
                }
            }
            // Pressurized wild frames: 11, 17 and 25 names. The loop runs to 25, and from i = 10
            // each write is guarded by its array's length. Below 10 all three arrays are long
            // enough, so they are written without a guard.
            string[] pressurizedWildTwoTMAnimationNames = new string[11];
            string[] pressurizedWildThreeTMAnimationNames = new string[17];
            string[] pressurizedWildFourTMAnimationNames = new string[25];
            for (i = 1; i <= pressurizedWildFourTMAnimationNames.Length; i++) 
            {
                if (i < 10)
                {
                    pressurizedWildTwoTMAnimationNames[i - 1] = "PressurizedWildTwo_0" + i;
                    pressurizedWildThreeTMAnimationNames[i - 1] = "PressurizedWildThree_0" + i;
                    pressurizedWildFourTMAnimationNames[i - 1] = "PressurizedWildFour_0" + i;
                }
                else
                {
                    if (i <= pressurizedWildTwoTMAnimationNames.Length)
                    {
                        pressurizedWildTwoTMAnimationNames[i - 1] = "PressurizedWildTwo_" + i;
                    }
                    if (i <= pressurizedWildThreeTMAnimationNames.Length)
                    {
                        pressurizedWildThreeTMAnimationNames[i - 1] = "PressurizedWildThree_" + i;
                    }
                    if (i <= pressurizedWildFourTMAnimationNames.Length)
                    {
                        pressurizedWildFourTMAnimationNames[i - 1] = "PressurizedWildFour_" + i;
                    }
                }
            }            

            //Our tilemaps are based off our symbol spritesheets, so grab those first
            pTilemap_MainStaticSymbols = GetPhantomTileMap(mainTMAnimationNames);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(freeTMAnimationNames);
            pTilemap_OversizedMainOuterStaticSymbols = GetPhantomTileMap(mainOuterTilemapAnimationNames);
            pTilemap_OversizedMainInnerStaticSymbols = GetPhantomTileMap(mainInnerTilemapAnimationNames);
            pTilemap_OversizedFreeStaticSymbols = GetPhantomTileMap(freeTilemapAnimationNames);
            pTileMap_OversizedMainSquid = GetPhantomTileMap(squidReelTMAnimationNames);
            pTileMap_OversizedMainDiver = GetPhantomTileMap(diverReelTMAnimationNames);
            pTilemap_OversizedBonusAnim = GetPhantomTileMap(bubbleTMAnimationNames);            
            // Custom pTilemaps for standard baseGame/FS symbols            
            pTileMap_CaptainNemo = GetPhantomTileMap(captainNemoTMAnimationNames);
            pTileMap_Logo = GetPhantomTileMap(logoTMAnimationNames);
            pTileMap_TentacleOne = GetPhantomTileMap(tentacleOneTMAnimationNames);
            pTileMap_TentacleTwo = GetPhantomTileMap(tentacleTwoTMAnimationNames);
            pTileMap_FSTentacleWild = GetPhantomTileMap(tentacleWildTMAnimationNames);
            pTileMap_FSFullReelWild = GetPhantomTileMap(fsWildTMAnimationNames);
            pTileMap_IncreasePressure = GetPhantomTileMap(arrowUpTMAnimationNames);
            pTileMap_DecreasePressure = GetPhantomTileMap(arrowDownTMAnimationNames);
            pTileMap_PressureGuage = GetPhantomTileMap(guageTMAnimationNames);
            pTileMap_NextIncrease = GetPhantomTileMap(nextIncreaseTMAnimationNames);

            // Custom pTilemaps for wild/stacked symbol        
            pTileMap_Wild2XLanding = GetPhantomTileMap(multiplierLandingTMAnimationNames);
            pTileMap_Wild3XLanding = GetPhantomTileMap(multiplier3LandingTMAnimationNames);
            pTileMap_Wild4XLanding = GetPhantomTileMap(multiplier4LandingTMAnimationNames);

            pTileMap_Wild2XSymbolAnim = GetPhantomTileMap(multiplierTMAnimationNames);
            pTileMap_Wild3XSymbolAnim = GetPhantomTileMap(multiplier3TMAnimationNames);
            pTileMap_Wild4XSymbolAnim = GetPhantomTileMap(multiplier4TMAnimationNames);

            pTileMap_PressurizedWildTwo = GetPhantomTileMap(pressurizedWildTwoTMAnimationNames);
            pTileMap_PressurizedWildThree = GetPhantomTileMap(pressurizedWildThreeTMAnimationNames);
            pTileMap_PressurizedWildFour = GetPhantomTileMap(pressurizedWildFourTMAnimationNames);
            pTileMap_StackedWildAnim = GetPhantomTileMap(stackedTMAnimationNames);
            pTileMap_SuperStackedWildAnim = GetPhantomTileMap(superStackedTMAnimationNames);

            //Next create instances  from the pTilemaps so we can load/unload and access framedata
            pAnimTilemap_Main = new AnimatingTileMap[mainTMAnimationNames.Length];
            // Each index picks a tilemap and a frame. Indices 1, 4, 5 and 8 map to outer frames 0
            // to 3, and indices 2, 3, 6 and 7 map to inner frames 0 to 3, following the order of
            // the outer and inner name lists. For example, index 6 (FullReelDiverTwo) takes inner
            // frame 2.
            for (i = 0; i < mainTMAnimationNames.Length; i++)
            {
                if (i == 1)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainOuterStaticSymbols, null, 0, 0);
                }
                else if (i == 4)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainOuterStaticSymbols, null, 1, 0);
                }
                else if (i == 5)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainOuterStaticSymbols, null, 2, 0);
                }
                else if (i == 8)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainOuterStaticSymbols, null, 3, 0);
                }

                else if (i == 2)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainInnerStaticSymbols, null, 0, 0);
                }
                else if (i == 3)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainInnerStaticSymbols, null, 1, 0);
                }
                else if (i == 6)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainInnerStaticSymbols, null, 2, 0);
                }
                else if (i == 7)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedMainInnerStaticSymbols, null, 3, 0);
                }

                //Main game nemo symbol
                else if (i == 9)
                {
                    // Nemo pairs its static frame 9 with the 32-frame captain tilemap, and 31 is
                    // that tilemap's last frame index.
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTileMap_CaptainNemo, i, 0, 31);
                }
                //Bonus anim
                else if (i == 16)
                {
                    // The bonus symbol passes the 16-frame bubble tilemap for both tilemap
                    // arguments, starting at frame 0, and 15 is its last index.
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_OversizedBonusAnim, pTilemap_OversizedBonusAnim, 0, 0, 15);
                }
                else if (i == 17)
                {
                    // For animated wilds the last frame comes from GetNumFrames() - 1, so an
                    // 11-frame list gives 10. This value follows any change to the frame-name
                    // arrays without editing this call.
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTileMap_Wild2XSymbolAnim, i, 0, pTileMap_Wild2XSymbolAnim.GetNumFrames() - 1);
                }
                else if (i == 18)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTileMap_Wild3XSymbolAnim, i, 0, pTileMap_Wild3XSymbolAnim.GetNumFrames() - 1);
                }
                else if (i == 19)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTileMap_Wild4XSymbolAnim, i, 0, pTileMap_Wild4XSymbolAnim.GetNumFrames() - 1);
                }
                else if (i == 21 || i == 0)
                {
                    // Indices 0 and 21 both name StackedWild in the main list, and both get
                    // identical stacked-wild instances.
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTileMap_StackedWildAnim, i, 0, pTileMap_StackedWildAnim.GetNumFrames() - 1, 9);
                }
                else if (i == 22)
                {
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, pTileMap_SuperStackedWildAnim, i, 0, pTileMap_SuperStackedWildAnim.GetNumFrames() - 1, 9);
                }
                else
                {
                    // Every other symbol gets a static-only instance whose frame is its own index
                    // in the main list.
                    pAnimTilemap_Main[i] = new AnimatingTileMap(pTilemap_MainStaticSymbols, null, i, 0);
                }
            }

            // Indices 0 to 23 use frame i, and indices 24 to 46 use frame i - 23. So index 24
            // takes frame 1, index 46 takes frame 23, and frame 0 is not repeated.
            pAnimTilemap_Free = new AnimatingTileMap[freeTMAnimationNames.Length * 2 - 1];
            for (i = 0; i < freeTMAnimationNames.Length * 2 - 1; i++)
            {
                if (i < 24)
                {
                    pAnimTilemap_Free[i] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, i, 0);
                }
                else
                {
                    pAnimTilemap_Free[i] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, i - 23, 0);
                }
            }
            // In each of these instances the integers 0 and the next value match the first and
            // last frame indices of the whole tilemap: 0 to 8 for the nine logo frames, 0 to 11
            // for tentacle one, 0 to 12 for tentacle two, 0 to 14 for the full-reel wild, 0 to 9
            // for the gauge and 0 to 8 for the next-increase marker.
            pAnimTilemap_Logo = new AnimatingTileMap(pTileMap_Logo, 0, 8, 9.0f, true, 14000);
            pAnimTilemap_TentacleOneBack = new AnimatingTileMap(pTileMap_TentacleOne, 0, 11, 8.0f);
            // The front and back instances share the tentacle-one tilemap and frame range, and
            // differ only in the float argument: 10.0f here against 8.0f.
            pAnimTilemap_TentacleOneFront = new AnimatingTileMap(pTileMap_TentacleOne, 0, 11, 10.0f);
            pAnimTilemap_TentacleTwo = new AnimatingTileMap(pTileMap_TentacleTwo, 0, 12, 8.0f);
            pAnimTilemap_FSFullReelWild = new AnimatingTileMap(pTileMap_FSFullReelWild, 0, 14, 16.0f);
            pAnimTilemap_PressureGuage = new AnimatingTileMap(pTileMap_PressureGuage, 0, 9, 16.0f);
            pAnimTilemap_NextIncrease = new AnimatingTileMap(pTileMap_NextIncrease, 0, 8, 9.0f);

            // Textures are read by entry name from the JSON sheets registered in InitAssetConfigs.
            pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BaseBackground");
            pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSBackground");
            
            pTexture_ReelFrame =        GetPhantomTextureFromJSON("ReelFrame");
            pTexture_FSReelFrame =      GetPhantomTextureFromJSON("FSReelFrame");

            pTexture_RightPipes =             GetPhantomTextureFromJSON("FSRightPipes");
            pTexture_CreditsMeter =           GetPhantomTextureFromJSON("CreditsMeter");
            pTexture_BetMeter =               GetPhantomTextureFromJSON("BetMeter");
            pTexture_WinMeter =               GetPhantomTextureFromJSON("WinMeter");
            pTexture_MessageBar =             GetPhantomTextureFromJSON("MessageBar");
            pTexture_OutroBackground =        GetPhantomTextureFromJSON("OutroBackground");
            pTexture_FSSquid =                GetPhantomTextureFromJSON("Squid");
            pTexture_DeepSeaMuckBackground =  GetPhantomTextureFromJSON("DeepSeaMuckBackground");
            pTexture_FSMeter =                GetPhantomTextureFromJSON("FSMeter");
            pTexture_AwardScreenPopup =       GetPhantomTextureFromJSON("AwardScreenPopUp");
            pTexture_IntroWelcomeToSquid =    GetPhantomTextureFromJSON("IntroBackground");
            pTexture_DepthSub =               GetPhantomTextureFromJSON("DepthSub");
            pTexture_PressureGuageNeedle =    GetPhantomTextureFromJSON("PressureGaugeNeedle"); 
            pTexture_PressureLabel =          GetPhantomTextureFromJSON("Pressure"); 
            pTexture_PressureArrow =          GetPhantomTextureFromJSON("PressureArrow"); 
            pTexture_PressureArrowHit =       GetPhantomTextureFromJSON("PressureArrowHit"); 
            pTexture_ChangeWarning =          GetPhantomTextureFromJSON("ChangeWarning"); 
            pTexture_Popups =                 new PhantomTexture[5];
            pTexture_Popups[0] = GetPhantomTextureFromJSON("ResurfacePopUp"); 
            pTexture_Popups[1] = GetPhantomTextureFromJSON("MultiplierWildsPopUp"); 
            pTexture_Popups[2] = GetPhantomTextureFromJSON("PressurizedWildsPopUp"); 
            pTexture_Popups[3] = GetPhantomTextureFromJSON("StackedWildsPopUp"); 
            pTexture_Popups[4] = GetPhantomTextureFromJSON("SuperStackedWildsPopUp"); 

            // The slot-1 hover textures are loaded only when pay-chart mouse-overs are enabled.
            // With the flag off, index 1 of these arrays stays null.
            if (NemosVoyageSlotGame.CONFIG_UsePayChartMouseOvers)
            {
                //help button textures
                pTextures_HelpButton[1] = GetPhantomTextureFromJSON("HelpButton_02");

                //change warning button textures
                pTexture_ChangeButton[1] = GetPhantomTextureFromJSON("ChangeButton_02");
                pTexture_DoNotChangeButton[1] = GetPhantomTextureFromJSON("DoNotChangeButton_02");
            }

            //help button textures
            pTextures_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton_01");
            pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButton_03");

            //change warning button textures
            pTexture_ChangeButton[0] = GetPhantomTextureFromJSON("ChangeButton_01");
            pTexture_ChangeButton[2] = GetPhantomTextureFromJSON("ChangeButton_03");
            
            pTexture_DoNotChangeButton[0] = GetPhantomTextureFromJSON("DoNotChangeButton_01");
            pTexture_DoNotChangeButton[2] = GetPhantomTextureFromJSON("DoNotChangeButton_03");
            // Paygrid            
            pTexture_PayglassPage1 = GetPhantomTextureFromJSON("Page1");
            pTexture_PayglassPage2 = GetPhantomTextureFromJSON("Page2");
            pTexture_PayglassPage3 = GetPhantomTextureFromJSON("Page3");
            pTexture_PayglassPage4 = GetPhantomTextureFromJSON("Page4");
            pTexture_PayglassPage5 = GetPhantomTextureFromJSON("Page5");
            
            pTexture_PaychartNavigation_Previous[0] = GetPhantomTextureFromJSON("Back_01");
            pTexture_PaychartNavigation_Previous[2] = GetPhantomTextureFromJSON("Back_04"); //Unity auto generated these wrong, so they don't match with the rest of the textures
            pTexture_PaychartNavigation_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGame_01");
            pTexture_PaychartNavigation_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnToGame_04"); //Unity auto generated these wrong, so they don't match with the rest of the textures
            pTexture_PaychartNavigation_Next[0] = GetPhantomTextureFromJSON("Next_01");
            pTexture_PaychartNavigation_Next[2] = GetPhantomTextureFromJSON("Next_04"); //Unity auto generated these wrong, so they don't match with the rest of the textures

            // Navigation slot 1 follows the same flag rule as the help and change buttons and is
            // taken from the _03 entries.
            if (NemosVoyageSlotGame.CONFIG_UsePayChartMouseOvers)
            {
                pTexture_PaychartNavigation_Previous[1] = GetPhantomTextureFromJSON("Back_03");
                pTexture_PaychartNavigation_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnToGame_03");
                pTexture_PaychartNavigation_Next[1] = GetPhantomTextureFromJSON("Next_03");
            }

            //FONTS
            pFont_MessageBar =			GetPhantomFont("Fonts1", "MessageBarFont_");
            pFont_Meter = 				GetPhantomFont("Fonts1", "MeterFont_");
            pFont_WinMeter = 			GetPhantomFont("Fonts1", "WinMeterFont_");
            pFont_Nemo = 				GetPhantomFont("Fonts1", "NemoFont_");
            pFont_SpinsRemaining =      GetPhantomFont("Fonts1", "SpinsRemainingFont_");

            //SOUND SAMPLES
            pSample_Intro = 		GetPhantomSample("NVIntro", true);
            // Every sample name from here on must match an AssetData name registered as
            // AssetType.Audio in InitAssetConfigs.
            pSample_Storyboard = 	GetPhantomSample("NVStoryboard", true);
            pSample_StoryboardAmbient = GetPhantomSample("NVStoryboardAmb", true);
            pSample_UnderwaterAmbient = GetPhantomSample("NVUnderwaterAmb", true);

            pSample_SymbolCaptain =     GetPhantomSample("NVCaptain", true);
            pSample_SymbolDiver =       GetPhantomSample("NVDiver", true);
            pSample_SymbolSquid =       GetPhantomSample("NVSquid", true);

            pSample_Micro = 			GetPhantomSample("NVMicroPay", true);
            pSample_SmallJackLoop =     GetPhantomSample("NVSmallJackLoop", true); 
            pSample_SmallJackStinger =  GetPhantomSample("NVSmallJackStinger", true); 
            pSample_LargeJackLoop = 	GetPhantomSample("NVLargeJackLoop", true); 
            pSample_LargeJackStinger =  GetPhantomSample("NVLargeJackStinger", true);

            pSample_Bonus =             GetPhantomSample("NVBonus", true);

            pSample_FreeSpinsCounter = GetPhantomSample("NVFreeSpinsCounter", true); 
            pSample_FreeSpinsCounterStinger = GetPhantomSample("NVFreeSpinsCounterStinger", true); 
            pSample_FreeSpinsMusic =		   GetPhantomSample("NVFreeSpinsMusic", true); 
            pSample_FreeSpinsMusicIntro = 	   GetPhantomSample("NVFreeSpinsMusicIntro", true); 
            pSample_FreeSpinsMusicOutro = 	   GetPhantomSample("NVFreeSpinsMusicOutro", true); 

            pSample_IncreasePressureTrig =  GetPhantomSample("NVIncreasePressureTrig", true);
            pSample_DecreasePressureTrig =  GetPhantomSample("NVDecreasePressureTrig", true);
            pSample_SteamBlast =  GetPhantomSample("NVSteamBlast", true);
            pSample_VoicePressureMaximized =  GetPhantomSample("NVPressureMaximizedVoice", true);
            pSample_VoiceMaxPressureReached =  GetPhantomSample("NVMaxPressureReachedVoice", true);

            pSample_RivetPop =  GetPhantomSample("NVRivetPop", true);
            pSample_WaterLoop =  GetPhantomSample("NVWaterLoop", true);
            pSample_AlarmLoop =  GetPhantomSample("NVAlarmLoop", true);
            pSample_DepthAlarm =  GetPhantomSample("NVDepthAlarm", true);
            pSample_RedAlert =  GetPhantomSample("NVRedAlert", true);
            pSample_ResurfaceLoop =  GetPhantomSample("NVResurfaceLoop", true);
            pSample_WindowCrack =  GetPhantomSample("NVWindowCrack", true);

            // Variant arrays are sized by a local count and filled with names numbered from 1, so
            // the bonus triggers are NVBonusTrig1 to NVBonusTrig3. Changing a count here also
            // requires changing the matching loop in InitAssetConfigs.
            int bonusTrigVariance = 3;
            pSample_BonusTrigs =	new PhantomSample[bonusTrigVariance];
            for(i = 0; i < bonusTrigVariance; i++)
            {
                pSample_BonusTrigs[i] = GetPhantomSample("NVBonusTrig" + (i + 1), true); 
            }
            
            int smallPayVariance = 3;
            pSample_SmallPays =	new PhantomSample[smallPayVariance];
            for(i = 0; i < smallPayVariance; i++)
            {
                pSample_SmallPays[i] = GetPhantomSample("NVSmallPay" + (i + 1), true); 
            }

            int counterLoopCount = 3;
            pSample_NormalCounterLoops =	new PhantomSample[counterLoopCount];
            for(i = 0; i < counterLoopCount; i++)
            {
                pSample_NormalCounterLoops[i]	= GetPhantomSample("NVCounterLoop" + (i + 1), true); 
            }

            int tentaclePulls = 3;
            pSample_TentaclePulls = new PhantomSample[tentaclePulls];
            for(i = 0; i < counterLoopCount; i++)
            {
                pSample_TentaclePulls[i] = GetPhantomSample("NVTentaclePull" + (i + 1), true);
            }

            int pressureChangerVariance = 3; 
            pSample_IncreasePressure = new PhantomSample[pressureChangerVariance];
            pSample_DecreasePressure = new PhantomSample[pressureChangerVariance];
            for(i = 0; i < pressureChangerVariance; i++)
            {
                pSample_IncreasePressure[i] = GetPhantomSample("NVIncreasePressure" + (i + 1), true);
                pSample_DecreasePressure[i] = GetPhantomSample("NVDecreasePressure" + (i + 1), true);
            }

            // The stinger array has a single slot holding NVStinger, the only counter stinger clip
            // that is registered.
            int counterStingerCount = 1;
            pSample_NormalCounterStingers	=	new PhantomSample[counterStingerCount];
            for(i = 0; i < counterStingerCount; i++)
            {
                pSample_NormalCounterStingers[i] = GetPhantomSample("NVStinger", true); 
            }

            int idleVariations = 3;
            pSample_VoiceIdles = new PhantomSample[idleVariations];
            for(i = 0; i < idleVariations; i++)
            {
                pSample_VoiceIdles[i] = GetPhantomSample("NVIdleVoice" + (i + 1), true);	
            }

            // wildTypes matches the five passes of the per-wild audio loop in InitAssetConfigs.
            // The stacked and super-stacked arrays hold only four entries because those clips are
            // registered only for i below 4.
            const int wildTypes = 5;
            pSample_PressurizedWildLands = new PhantomSample[wildTypes];
            pSample_PressureWildExpands = new PhantomSample[wildTypes][];
            pSample_PressureWildLocks = new PhantomSample[wildTypes][];
            pSample_MultiplierWildLands = new PhantomSample[wildTypes];
            pSample_StackedWildLands = new PhantomSample[4];
            pSample_SuperStackedWildLands = new PhantomSample[4];

            for (i = 0; i < wildTypes; i++)
            {
                // Pressurized landing names use the zero-based i (NVPressureWildLand0), while
                // multiplier names use i + 1 (NVMultWild1), matching how each was registered.
                pSample_PressurizedWildLands[i] = GetPhantomSample("NVPressureWildLand" + i, true);             
                pSample_MultiplierWildLands[i] = GetPhantomSample("NVMultWild" + (i + 1), true);             

                if (i < 4)
                {
                    pSample_StackedWildLands[i] = GetPhantomSample("NVStackTrig" + (i + 1), true);             
                    pSample_SuperStackedWildLands[i] = GetPhantomSample("NVSuperStackTrig" + (i + 1), true);             
                }

                const int variance = 3;
                pSample_PressureWildExpands[i] = new PhantomSample[variance];
                pSample_PressureWildLocks[i] = new PhantomSample[variance];
                // Each type gets three expand clips and three lock clips. With i = 4 the names run
                // from NVPressureWildExpand40 to NVPressureWildExpand42.
                for (j = 0; j < variance; j++)
                {
                    pSample_PressureWildExpands[i][j] = GetPhantomSample("NVPressureWildExpand" + i + j, true);             
                    pSample_PressureWildLocks[i][j] = GetPhantomSample("NVPressureWildLock" + i + j, true);
                }
            }

            pSample_VoicePopup = new PhantomSample[5];
            pSample_VoicePopup[0] = GetPhantomSample("NVAscensionPopUpVoice", true);             
            pSample_VoicePopup[1] = GetPhantomSample("NVMultiplierVoice", true);             
            pSample_VoicePopup[2] = GetPhantomSample("NVPressurizedVoice", true);             
            pSample_VoicePopup[3] = GetPhantomSample("NVStackedVoice", true);             
            pSample_VoicePopup[4] = GetPhantomSample("NVSuperStackedVoice", true);
            
            // Idle Particles
            pParticle_BonusTrigBubbles = new NewPhantomParticleSystem[ 3 ];
            // These three keys are the distinct names that InitAssetConfigs registered with the
            // shared second name Bonus_SymAttrBubbles.
            pParticle_BonusTrigBubbles[ 0 ]	= GetNewParticleSystem( "Bonus_SymAttrBubbles_1" ); 
            pParticle_BonusTrigBubbles[ 1 ]	= GetNewParticleSystem( "Bonus_SymAttrBubbles_2" ); 
            pParticle_BonusTrigBubbles[ 2 ]	= GetNewParticleSystem( "Bonus_SymAttrBubbles_3" ); 
            
            // Idle Particles
            pParticle_WaterLeak = new NewPhantomParticleSystem[ 3 ];
            pParticle_WaterLeak[ 0 ]	= GetNewParticleSystem( "Feature3_WaterLeak1" ); 
            pParticle_WaterLeak[ 1 ]	= GetNewParticleSystem( "Feature3_WaterLeak2" ); 
            pParticle_WaterLeak[ 2 ]	= GetNewParticleSystem( "Feature3_WaterLeak3" ); 
            pParticle_Steam              = GetNewParticleSystem( "Feature_PressuizedWildSteam" );
            pParticle_RedAlertLights2   = GetNewParticleSystem( "Feature3_RedAlertLights2" ); 
            pParticle_RedAlertLights3   = GetNewParticleSystem( "Feature3_RedAlertLights3" ); 

            // Particles that are parented to the symbol attr's and played in a sequence
            pParticle_PressureSymAttr   = GetNewParticleSystem( "Pressure_SymAttr" );
            // FSBonus_Bubbles is fetched under the name it was registered with as a wrapped
            // particle system in InitAssetConfigs.
            pParticle_FSBonusBubbles    = GetNewParticleSystem( "FSBonus_Bubbles" );
            
            //MATH DATA
            mathLoader_NemosVoyage96Percent = GetMathLoader("NemosVoyageMathData96Percent", false, false);

            //COORD DATA
            coordLoader_NemosVoyage = GetCoordLoader("NemosVoyageUnity_ScreenCoords");
        }
    }
}
