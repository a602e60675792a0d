/*
 * Declares the Emerald Falls HD asset bundle, then turns its loaded contents into fields the game
 * can use. InitAssetConfigs registers every file by name in one AssetConfig for
 * "EmeraldFallsHD.unity3d": JSON atlases, the math and coordinate text, After Effects compositions
 * and audio. InitializeAssets runs after loading. It builds the coordinate and math loaders, then
 * calls four helpers that look up those same names and store the results in public fields for
 * other game code. A name used in a helper must be registered in InitAssetConfigs with the same
 * spelling or it will not resolve, so both lists have to change together.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD
{
    public class EmeraldFallsHDAssetMap : AssetMap
    {
        //Class variables

        public MathLoader ml_EmeraldFalls;
        /// <summary>
        /// Together with ml_EmeraldFalls above, this stays null until InitializeAssets builds them
        /// from the "EmeraldFalls_Coords" and "EmeraldFalls96" text assets registered in
        /// InitAssetConfigs.
        /// </summary>
        public CoordLoader cl_EmeraldFalls;

        //Misc variables
        private const float _STANDARD_FPS = 16f;

        /// <summary>
        /// Passes the atlas straight to AssetMap; file registration and lookup happen in the two
        /// overridden methods, not here.
        /// </summary>
        public EmeraldFallsHDAssetMap(Atlas atlas)
                        : base(atlas)
        { }

        /// <summary>
        /// Registers everything the bundle must deliver before InitializeAssets can look it up. It
        /// calls the base version first, then builds one config and appends it to assetConfigs only
        /// after every file has been added to it.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig configOne = new AssetConfig("EmeraldFallsHD.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(configOne, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(configOne, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(configOne, "Fonts", 1);

            // One-Shot Files
            configOne.AddFileToLoad(new AssetData("EmeraldFalls96", AssetType.Text));
            // The math and coordinate data are plain text, and InitializeAssets reads them back by
            // these exact names through GetMathLoader and GetCoordLoader.
            configOne.AddFileToLoad(new AssetData("EmeraldFalls_Coords", AssetType.Text));
            // Compositions are wrapped with the map's viewWidth and viewHeight, and InitTextures
            // and InitPaycharts fetch them by these names through GetAeComposition.
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_BONUSSCREEN_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_MAINSCREEN_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_FG1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_FG2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_FG3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_FG4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_PICK_ONE_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_BONUS_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_BONUS_to_PONE_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_PONE_to_CREDITS_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_PONE_to_CREDITS_BW_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_Transition_Congrats_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_Transition_RegToBonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_FiveOfaKind_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_SYM_WILD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // InitPaycharts reads the five pay page compositions back in this numeric order,
            // PAY_01 into index 0 through PAY_05 into index 4.
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_PAY_01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_PAY_02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_PAY_03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_PAY_04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_PAY_05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_OverBonusScreen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            configOne.AddFileToLoad(new WrappedAssetData("EmeraldFalls_OverMainScreen_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // One-Shot Music Files
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_01b", "Frenzy_01b", AssetType.Audio));
            // Each audio entry pairs the key that InitSounds passes to GetPhantomSample, always
            // the SND_ prefixed name, with the same name minus that prefix.
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_02b", "Frenzy_02b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_03b", "Frenzy_03b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_04b", "Frenzy_04b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_05b", "Frenzy_05b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_06b", "Frenzy_06b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_07b", "Frenzy_07b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_08b", "Frenzy_08b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_09b", "Frenzy_09b", AssetType.Audio));
            // The tenth frenzy track has a two-digit number, which is why InitSounds loads it
            // outside its loop.
            configOne.AddFileToLoad(new AssetData("SND_Frenzy_10b", "Frenzy_10b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_24TM_WildsFullStack_05", "24TM_WildsFullStack_05", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_GB_BagRags_Intro", "GB_BagRags_Intro", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_GB_BagRags_Outro", "GB_BagRags_Outro", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_JadeIntro", "JadeIntro", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_JadeOutro", "JadeOutro", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_JadePick", "JadePick", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_JadeWait", "JadeWait", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_01", "Mustang_Anticipation_01", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_02", "Mustang_Anticipation_02", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_03", "Mustang_Anticipation_03", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_QH_FG_Anticipation_1b", "QH_FG_Anticipation_1b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_QH_FG_Anticipation_2b", "QH_FG_Anticipation_2b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_QH_FG_Anticipation_3b", "QH_FG_Anticipation_3b", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_1", "Rack_1", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_2", "Rack_2", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_3", "Rack_3", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_4", "Rack_4", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_5", "Rack_5", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_6", "Rack_6", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_7", "Rack_7", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_8", "Rack_8", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_Rack_9", "Rack_9", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_norvatixStart", "norvatixStart", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_SJSFGRack", "SJSFGRack", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_SJSFGRackEnd", "SJSFGRackEnd", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_WoHo", "WoHo", AssetType.Audio));
            configOne.AddFileToLoad(new AssetData("SND_EF_SLOT_INTRO", "EF_SLOT_INTRO", AssetType.Audio));

            assetConfigs.Add(configOne);
        }
        #region Phantom Emerald Falls

        /// <summary>
        /// Runs once the registered files are available. The base call comes first, then the two
        /// loaders, then the helpers. Each helper only writes its own fields, so their order among
        /// themselves does not matter for the code shown.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // Initialize the coord and math loaders.
            cl_EmeraldFalls = GetCoordLoader("EmeraldFalls_Coords");
            ml_EmeraldFalls = GetMathLoader("EmeraldFalls96", false, false);

            // Initialize all the non PSA assets.
            InitSounds();
            InitTextures();
            InitPaycharts();
            InitSymbols();
        }


        //Textures

        public PhantomTexture[] pTextures_PLT_BG_Back;
        public PhantomTexture[] pTextures_PLT_FS_Back;

        // Animations

        public AnimatingAEComposition[] pAEComp_PayPages;
        /// <summary>
        /// These pick feature compositions are all filled in InitTextures, where PickemWait is also
        /// set to loop.
        /// </summary>
        public AnimatingAEComposition pAEComp_PickemIntro;
        public AnimatingAEComposition pAEComp_PickemWait;
        public AnimatingAEComposition pAEComp_PickemReveal;
        public AnimatingAEComposition pAEComp_PickemUnpicked;
        public AnimatingAEComposition pAEComp_MainReelScreen;
        public AnimatingAEComposition pAEComp_BonusReelScreen;

        /// <summary>
        /// Coloured and plain versions of the pick prize image, loaded from the JSON atlas in
        /// InitTextures.
        /// </summary>
        public PhantomTexture pTexture_PickemPrize;
        public PhantomTexture pTexture_PickemUnpicked;

        /// <summary>
        /// All three fonts come from the "Fonts1" source and differ only by the second argument
        /// passed to GetPhantomFont.
        /// </summary>
        public PhantomFont pFont_Color;
        public PhantomFont pFont_BlackWhite;
        public PhantomFont pFont_GreenTally;

        // Tile Maps

        public AnimatingTileMap[] pAnims_BaseSymbols;
        /// <summary>
        /// Along with pAnims_BaseSymbols, this is filled in InitSymbols. The two arrays hold 12 and
        /// 11 entries, and some indices are left null.
        /// </summary>
        public AnimatingTileMap[] pAnims_FreeSymbols;

        public AnimatingAEComposition pAEComp_Bonus;
        public AnimatingAEComposition pAEComp_Wild;
        public AnimatingAEComposition pAEComp_5ofakind;
        public AnimatingAEComposition pAEComp_FreeGames;
        public AnimatingAEComposition pAEComp_FreeGamesLanding;
        public AnimatingAEComposition pAEComp_Retrigger;

        public AnimatingAEComposition pAEComp_InfoBanner1;
        public AnimatingAEComposition pAEComp_InfoBanner2;
        public AnimatingAEComposition pAEComp_InfoBanner3;

        public AnimatingAEComposition pAEComp_TransIn;
        public AnimatingAEComposition pAEComp_TransOut_Waterfall;

        // Sounds

        public PhantomSample pSample_Game_Intro;
        /// <summary>
        /// Each array holds three trigger samples, filled by the index-shifted loops in InitSounds
        /// from the Mustang _01 to _03 files and the anticipation 1b to 3b files.
        /// </summary>
        public PhantomSample[] pSamples_FreeGames_Trigger = new PhantomSample[3];
        public PhantomSample[] pSamples_Bonus_Trigger = new PhantomSample[3];
        public PhantomSample pSample_WildStack;
        public PhantomSample pSample_Bonus_Intro;
        public PhantomSample pSample_Bonus_Outro;
        public PhantomSample pSample_JadeIntro;
        public PhantomSample pSample_JadeOutro;
        public PhantomSample pSample_JadePick;
        public PhantomSample pSample_JadeWait;
        public PhantomSample pSample_NorvaTix;
        public PhantomSample pSample_ReelStop;
        /// <summary>
        /// Holds ten frenzy tracks, with index 9 holding Frenzy_10b.
        /// InitFreeSpinSamplesWithFSMusics in the celebrations class starts from index 9 of the
        /// array it is given, so a music array passed there needs all ten entries.
        /// </summary>
        public PhantomSample[] pSamples_Frenzy = new PhantomSample[10];
        /// <summary>
        /// Nine counter sounds, SND_Rack_1 in index 0 through SND_Rack_9 in index 8.
        /// </summary>
        public PhantomSample[] pSamples_Bangup = new PhantomSample[9];
        public PhantomSample pSample_Bonus_Bangup;
        public PhantomSample pSample_Bonus_Stinger;
        public PhantomSample pSample_FiveOfAKind;


        //Helper init methods

        private void InitTextures()
        {
            // Textures come from the JSON atlases by image name; the rest of this method reads
            // compositions registered as AE data in InitAssetConfigs.
            pTexture_PickemPrize = GetPhantomTextureFromJSON("SYM_XX_PickOne_Credits_Colour");
            pTexture_PickemUnpicked = GetPhantomTextureFromJSON("SYM_XX_PickOne_Credits");

            pAEComp_PickemIntro = GetAeComposition("EmeraldFalls_SYM_BONUS_to_PONE_AECompData");
            pAEComp_PickemWait = GetAeComposition("EmeraldFalls_SYM_PICK_ONE_AECompData");
            // Only the waiting composition is set to loop here.
            pAEComp_PickemWait.SetLoopFlag(true);
            pAEComp_PickemReveal = GetAeComposition("EmeraldFalls_SYM_PONE_to_CREDITS_AECompData");
            pAEComp_PickemUnpicked = GetAeComposition("EmeraldFalls_SYM_PONE_to_CREDITS_BW_AECompData");

            //scatter anims (for paytable)
            pAEComp_Bonus = GetAeComposition("EmeraldFalls_SYM_BONUS_AECompData");
            pAEComp_Wild = GetAeComposition("EmeraldFalls_SYM_WILD_AECompData");
            pAEComp_FreeGames = GetAeComposition("EmeraldFalls_SYM_FG1_AECompData");
            pAEComp_FreeGamesLanding = GetAeComposition("EmeraldFalls_SYM_FG2_AECompData");
            pAEComp_Retrigger = GetAeComposition("EmeraldFalls_SYM_FG4_AECompData");
            // Clears the loop flag on the retrigger composition, the opposite of PickemWait above.
            pAEComp_Retrigger.SetLoopFlag(false);

            //backgrounds
            pAEComp_MainReelScreen = GetAeComposition("EmeraldFalls_MAINSCREEN_AECompData");
            pAEComp_BonusReelScreen = GetAeComposition("EmeraldFalls_BONUSSCREEN_AECompData");

            //feature transitions
            pAEComp_TransIn = GetAeComposition("EmeraldFalls_Transition_RegToBonus_AECompData");
            pAEComp_TransOut_Waterfall = GetAeComposition("EmeraldFalls_Transition_Congrats_AECompData");

            //misc anims
            pAEComp_5ofakind = GetAeComposition("EmeraldFalls_FiveOfaKind_AECompData");

            //info banner
            pAEComp_InfoBanner1 = GetAeComposition("EmeraldFalls_OverMainScreen_AECompData");
            pAEComp_InfoBanner3 = GetAeComposition("EmeraldFalls_OverBonusScreen_AECompData");

            //font
            pFont_Color = GetPhantomFont("Fonts1", "Font_colour_");
            pFont_BlackWhite = GetPhantomFont("Fonts1", "Fonts_bw_");
            pFont_GreenTally = GetPhantomFont("Fonts1", "Credits_");
        }
        /// <summary>
        /// Each loop builds a key from a counter and stores the sample at counter minus one, so key
        /// number 1 lands in index 0. For example, at i = 2 the first loop asks for
        /// "SND_Mustang_Anticipation_02" and stores it in pSamples_FreeGames_Trigger[1].
        /// </summary>
        private void InitSounds()
        {
            for (int i = 1; i < 4; i++)
            {
                pSamples_FreeGames_Trigger[i - 1] = GetPhantomSample("SND_Mustang_Anticipation_0" + i, true);
            }

            for (int i = 1; i < 4; i++)
            {
                pSamples_Bonus_Trigger[i - 1] = GetPhantomSample("SND_QH_FG_Anticipation_" + i + "b", true);
            }

            // Stopping at 9 keeps the "0" prefix valid: i = 9 gives "SND_Frenzy_09b", while i = 10
            // would give "SND_Frenzy_010b", which is not registered.
            for (int i = 1; i < 10; i++)
            {
                pSamples_Frenzy[i - 1] = GetPhantomSample("SND_Frenzy_0" + i + "b", true);
            }
            // The tenth track is loaded by its full name into the last slot.
            pSamples_Frenzy[9] = GetPhantomSample("SND_Frenzy_10b", true);

            // Rack keys have no zero padding, so this loop covers "SND_Rack_1" to "SND_Rack_9" and
            // fills all nine slots of pSamples_Bangup.
            for (int i = 1; i < 10; i++)
            {
                pSamples_Bangup[i - 1] = GetPhantomSample("SND_Rack_" + i, true);
            }

            pSample_Game_Intro = GetPhantomSample("SND_EF_SLOT_INTRO", true);
            pSample_WildStack = GetPhantomSample("SND_24TM_WildsFullStack_05", true);
            pSample_Bonus_Intro = GetPhantomSample("SND_GB_BagRags_Intro", true);
            pSample_Bonus_Outro = GetPhantomSample("SND_GB_BagRags_Outro", true);
            pSample_JadeIntro = GetPhantomSample("SND_JadeIntro", true);
            pSample_JadeOutro = GetPhantomSample("SND_JadeOutro", true);
            pSample_JadePick = GetPhantomSample("SND_JadePick", true);
            pSample_JadeWait = GetPhantomSample("SND_JadeWait", true);
            pSample_NorvaTix = GetPhantomSample("SND_norvatixStart", true);
            pSample_ReelStop = GetPhantomSample("SND_reelstop", true);
            pSample_Bonus_Bangup = GetPhantomSample("SND_SJSFGRack", true);
            pSample_Bonus_Stinger = GetPhantomSample("SND_SJSFGRackEnd", true);
            pSample_FiveOfAKind = GetPhantomSample("SND_WoHo", true);
        }

        /// <summary>
        /// Builds the five-element pay page array, where index n holds the PAY_0(n+1) composition.
        /// </summary>
        private void InitPaycharts()
        {
            pAEComp_PayPages = new AnimatingAEComposition[5];
            pAEComp_PayPages[0] = GetAeComposition("EmeraldFalls_PAY_01_AECompData");
            pAEComp_PayPages[1] = GetAeComposition("EmeraldFalls_PAY_02_AECompData");
            pAEComp_PayPages[2] = GetAeComposition("EmeraldFalls_PAY_03_AECompData");
            pAEComp_PayPages[3] = GetAeComposition("EmeraldFalls_PAY_04_AECompData");
            pAEComp_PayPages[4] = GetAeComposition("EmeraldFalls_PAY_05_AECompData");
        }

        private string[] CreateZeroBaseStringArrayForAsset(string sBaseAssetName, int iLastFrameNumber)
        {
            string[] result = new string[iLastFrameNumber];
            for (int i = 0; i < iLastFrameNumber; i++)
            {
                result[i] = AssetMapHelper.CreateAssetString(sBaseAssetName, i - 1);
            }
            return result;
        }

        /// <summary>
        /// Loads one single-image tile map per symbol for the base set (SYM_XX_) and the free-spin
        /// set (SYM_FS_). Each is wrapped in an AnimatingTileMap with identical arguments and
        /// _STANDARD_FPS of 16, then stored by index. The index on the left sets a symbol's slot,
        /// not the local variable name or the statement order: the map loaded from "SYM_XX_a" goes
        /// into pAnims_BaseSymbols[4] and "SYM_XX_9" into index 9.
        /// </summary>
        private void InitSymbols()
        {
            PhantomTileMap MAIN_SYM_a = GetPhantomTileMap(new string[] { "SYM_XX_9" });
            PhantomTileMap MAIN_SYM_k = GetPhantomTileMap(new string[] { "SYM_XX_10" });
            PhantomTileMap MAIN_SYM_q = GetPhantomTileMap(new string[] { "SYM_XX_j" });
            PhantomTileMap MAIN_SYM_j = GetPhantomTileMap(new string[] { "SYM_XX_q" });
            PhantomTileMap MAIN_SYM_10 = GetPhantomTileMap(new string[] { "SYM_XX_k" });
            PhantomTileMap MAIN_SYM_9 = GetPhantomTileMap(new string[] { "SYM_XX_a" });
            PhantomTileMap MAIN_SYM_gem = GetPhantomTileMap(new string[] { "SYM_XX_Gem" });
            PhantomTileMap MAIN_SYM_castle = GetPhantomTileMap(new string[] { "SYM_XX_Falls" });
            PhantomTileMap MAIN_SYM_logo = GetPhantomTileMap(new string[] { "SYM_XX_RainbowLogo" });

            PhantomTileMap FREE_SYM_10 = GetPhantomTileMap(new string[] { "SYM_FS_9" });
            PhantomTileMap FREE_SYM_j = GetPhantomTileMap(new string[] { "SYM_FS_10" });
            PhantomTileMap FREE_SYM_q = GetPhantomTileMap(new string[] { "SYM_FS_j" });
            PhantomTileMap FREE_SYM_k = GetPhantomTileMap(new string[] { "SYM_FS_q" });
            PhantomTileMap FREE_SYM_a = GetPhantomTileMap(new string[] { "SYM_FS_k" });
            PhantomTileMap FREE_SYM_9 = GetPhantomTileMap(new string[] { "SYM_FS_a" });
            PhantomTileMap FREE_SYM_gem = GetPhantomTileMap(new string[] { "SYM_FS_Gem" });
            PhantomTileMap FREE_SYM_castle = GetPhantomTileMap(new string[] { "SYM_FS_Falls" });
            PhantomTileMap FREE_SYM_logo = GetPhantomTileMap(new string[] { "SYM_FS_RainbowLogo" });

            // Base reels hold 12 entries and free-spin reels 11. Indices 0, 10 and 11 in the base
            // array, and 0 and 10 in the free array, are set to null explicitly.
            pAnims_BaseSymbols = new AnimatingTileMap[12];
            pAnims_FreeSymbols = new AnimatingTileMap[11];

            // Order is important here. The order of these (and FreeGame reels) will be what order the images are displayed.
            pAnims_BaseSymbols[0] = null;
            pAnims_BaseSymbols[9] = new AnimatingTileMap(MAIN_SYM_a, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[8] = new AnimatingTileMap(MAIN_SYM_k, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[7] = new AnimatingTileMap(MAIN_SYM_q, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[6] = new AnimatingTileMap(MAIN_SYM_j, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[5] = new AnimatingTileMap(MAIN_SYM_10, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[4] = new AnimatingTileMap(MAIN_SYM_9, null, 0, 0, 0, _STANDARD_FPS);
            // Gem goes to index 2 and the castle (loaded from the Falls image) to index 3; these
            // are written out of index order, and only the index matters.
            pAnims_BaseSymbols[2] = new AnimatingTileMap(MAIN_SYM_gem, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[3] = new AnimatingTileMap(MAIN_SYM_castle, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[10] = null;
            // The logo symbol takes index 1, the lowest filled slot.
            pAnims_BaseSymbols[1] = new AnimatingTileMap(MAIN_SYM_logo, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_BaseSymbols[11] = null;

            pAnims_FreeSymbols[0] = null;
            // The free-spin array uses the same index layout as the base array, apart from having
            // no index 11. Here too the local names differ from the images: FREE_SYM_10 holds
            // "SYM_FS_9" at index 9.
            pAnims_FreeSymbols[9] = new AnimatingTileMap(FREE_SYM_10, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[8] = new AnimatingTileMap(FREE_SYM_j, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[7] = new AnimatingTileMap(FREE_SYM_q, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[6] = new AnimatingTileMap(FREE_SYM_k, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[5] = new AnimatingTileMap(FREE_SYM_a, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[4] = new AnimatingTileMap(FREE_SYM_9, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[2] = new AnimatingTileMap(FREE_SYM_gem, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[3] = new AnimatingTileMap(FREE_SYM_castle, null, 0, 0, 0, _STANDARD_FPS);
            pAnims_FreeSymbols[10] = null;
            pAnims_FreeSymbols[1] = new AnimatingTileMap(FREE_SYM_logo, null, 0, 0, 0, _STANDARD_FPS);
        }

        #endregion
    }
}
