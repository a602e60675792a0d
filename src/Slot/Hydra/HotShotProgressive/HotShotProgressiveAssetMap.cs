/*
 * Declares and fills the textures, tile maps, animations, fonts, sound samples and data loaders
 * that the Hot Shot Progressive game reads through public fields. InitAssetConfigs runs first and
 * registers every file to load from the HotShotProgressive.unity3d bundle under a string key.
 * InitializeAssets then looks each asset up by those same keys and stores the result, so a key
 * renamed in one method must be renamed in the other. Several five-slot arrays share one index
 * order: 0 Blazing, 1 Diamond, 2 Double, 3 Triple, 4 BlazingSeven.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
    /// <summary>
    /// Every field stays empty, or holds only its initializer value, until InitializeAssets has
    /// run.
    /// </summary>
    public class HotShotProgressiveAssetMap : AssetMap
    {
        //====================================================================================================================
        // Texture them up
        //====================================================================================================================
        public PhantomTexture[] pTextures_BackButton = new PhantomTexture[4];
        /// <summary>
        /// Each four-slot button array is filled the same way in InitializeAssets: slots 0 and 3
        /// get the _1 image, slot 2 gets the _2 image, and slot 1 gets _2 only when mouse-overs are
        /// enabled and is null otherwise.
        /// </summary>
        public PhantomTexture[] pTextures_ExitButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4];

        public PhantomTexture pTexture_BonusWinMeter;
        public PhantomTexture pTexture_DoubleProMeter;
        public PhantomTexture pTexture_LinePayline;
        public PhantomTexture pTexture_DiamondPayline;
        public PhantomTexture pTexture_ProgressiveMeter;

        /// <summary>
        /// The length of this array sets how many help pages InitializeAssets loads, because its
        /// loop runs to pTextures_HelpScreen.Length.
        /// </summary>
        public PhantomTexture[] pTextures_HelpScreen = new PhantomTexture[4];
        public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
        /// <summary>
        /// Indices 0 to 2 hold the level one, two and three meters, the same order used by
        /// pTileMaps_LevelMeter.
        /// </summary>
        public PhantomTexture[] pTextures_LevelMeter = new PhantomTexture[3];
        /// <summary>
        /// Uses the shared five-slot order, so index i here, in pTextures_ProgressiveMeter, in
        /// pTileMaps_GIGReels and in pSamples_GIGTriggerSounds all refer to the same game.
        /// </summary>
        public PhantomTexture[] pTextures_MiniPay = new PhantomTexture[5];
        public PhantomTexture[] pTextures_ProgressiveMeter = new PhantomTexture[5];

        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_Dash;

        //====================================================================================================================
        // Animate them up
        //==================================================================================================================== 
        public PhantomTileMap[] pTileMaps_Main = new PhantomTileMap[12];
        /// <summary>
        /// Indices 0 to 2 hold the three-, four- and five-seven award sequences, each 53 frames
        /// long.
        /// </summary>
        public PhantomTileMap[] pTileMaps_SevenAward = new PhantomTileMap[3];
        public PhantomTileMap[] pTileMaps_LevelMeter = new PhantomTileMap[3];
        /// <summary>
        /// Only the outer array of five is created here; InitializeAssets gives each slot its own
        /// three-entry array, one each for the left, centre and right reel, before assigning into
        /// it.
        /// </summary>
        public PhantomTileMap[][] pTileMaps_GIGReels = new PhantomTileMap[5][];

        public PhantomTileMap pTileMap_AnotherChance;
        public PhantomTileMap pTileMap_WinningFire;
        public PhantomTileMap pTileMap_FireBox;
        public PhantomTileMap pTileMap_SevenFlame;

        /// <summary>
        /// Parallel to pTileMaps_Main: InitializeAssets builds entry i from tile map i, so the two
        /// arrays must keep the same length.
        /// </summary>
        public AnimatingTileMap[] pAnims_Main = new AnimatingTileMap[12];
        public AnimatingTileMap pAnim_FireBox;
        public AnimatingTileMap pAnim_WinningFire;
        public AnimatingTileMap pAnim_SevenFlame;

        //====================================================================================================================
        // SOUND!
        //====================================================================================================================
        public PhantomSample[] pSamples_rs = new PhantomSample[7];
        public PhantomSample[] pSamples_Sevens_hit = new PhantomSample[5];
        public PhantomSample[] pSamples_scat = new PhantomSample[5];
        public PhantomSample[] pSamples_gig_ant = new PhantomSample[3];
        public PhantomSample[] pSamples_rollup = new PhantomSample[1];
        public PhantomSample[] pSamples_rollupSnap = new PhantomSample[1];
        /// <summary>
        /// Filled in the shared five-slot order: 0 Blazing_7s_2, 1 Diamond_Line_2, 2
        /// Double_Jackpot_2, 3 Triple_Jackpot, 4 SevenxPay.
        /// </summary>
        public PhantomSample[] pSamples_GIGTriggerSounds = new PhantomSample[5];
        public PhantomSample[] pSamples_progressive_winbell = new PhantomSample[6];
        /// <summary>
        /// Each single sample starts as a new PhantomSample, and InitializeAssets replaces it with
        /// the sample loaded under its SND_ key.
        /// </summary>
        public PhantomSample pSample_Bell = new PhantomSample();
        public PhantomSample pSample_bonus_trigger_hot_shot = new PhantomSample();
        public PhantomSample pSample_explosion = new PhantomSample();
        public PhantomSample pSample_explosion_sfx = new PhantomSample();
        public PhantomSample pSample_gig_norvatix = new PhantomSample();
        public PhantomSample pSample_gig_stop = new PhantomSample();
        public PhantomSample pSample_paytable_up5 = new PhantomSample();
        public PhantomSample pSample_ReelStop = new PhantomSample();
        public PhantomSample pSample_another_chance_vox = new PhantomSample();
        public PhantomSample pSample_wind_up_7sec = new PhantomSample();
        public PhantomSample pSample_introj = new PhantomSample();
        public PhantomSample pSample_loopj = new PhantomSample();
        public PhantomSample pSample_outro = new PhantomSample();
        public PhantomSample pSample_HSP_SLOT_INTRO = new PhantomSample();

        //====================================================================================================================
        // FONTY
        //====================================================================================================================
        public PhantomFont pFont_BonusMeter;
        public PhantomFont pFont_Meter;
        public PhantomFont pFont_MeterNumber;
        public PhantomFont pFont_Tally;
        public PhantomFont pFont_Win;
        public PhantomFont pFont_MiniPay;

        /// <summary>
        /// Reads the HotShotProgressiveCoords text asset, which is registered in InitAssetConfigs.
        /// </summary>
        public CoordLoader cl_HSP;
        /// <summary>
        /// Reads the HotShotProgressive15Reels96Percent text asset, which is registered in
        /// InitAssetConfigs.
        /// </summary>
        public MathLoader ml_HSP;

        //====================================================================================================================
        // CONTSTRUCTAWHAT?
        //====================================================================================================================
        public HotShotProgressiveAssetMap(Atlas atlas)
            : base((ILoader)atlas)
        {

        }

        /// <summary>
        /// Builds one AssetConfig for the game bundle, lists every JSON sheet, text file and audio
        /// clip in it, and appends it to the inherited assetConfigs list. InitializeAssets can only
        /// resolve names that are registered here.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs first, so any configs the base adds come before this game's bundle in
            // assetConfigs.
            base.InitAssetConfigs();

            // Every file added below is loaded from this single bundle.
            AssetConfig assetConfig1 = new AssetConfig("HotShotProgressive.unity3d");
            // Registers the NonAlpha sheets with a count of 8 and the Alpha sheets with a count of
            // 15. Texture and tile-map names requested later through GetPhantomTextureFromJSON and
            // GetPhantomTileMap are looked up among the registered assets.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig1, "NonAlpha", 8);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig1, "Alpha", 15);
            // Font1 is the source passed to every GetPhantomFont call in InitializeAssets.
            assetConfig1.AddFileToLoad(new JsonAssetData("Font1"));
            // These two text files are read at the end of InitializeAssets: this one by
            // GetCoordLoader, and the next one by GetMathLoader.
            assetConfig1.AddFileToLoad(new AssetData("HotShotProgressiveCoords", AssetType.Text));
            assetConfig1.AddFileToLoad(new AssetData("HotShotProgressive15Reels96Percent", AssetType.Text));

            // In each audio entry, the first argument is the key that GetPhantomSample uses in
            // InitializeAssets. For example, "SND_Bell" here must match
            // GetPhantomSample("SND_Bell", true) there.
            assetConfig1.AddFileToLoad(new AssetData("SND_another_chance_vox", "another_chance_vox", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Bell", "Bell", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Blazing_7s_2", "Blazing_7s_2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_bonus_trigger_hot_shot", "bonus_trigger_hot_shot", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Diamond_Line_2", "Diamond_Line_2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Double_Jackpot_2", "Double_Jackpot_2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_explosion", "explosion", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_explosion_sfx", "explosion_sfx", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_gig_ant1", "gig_ant1", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_gig_ant2", "gig_ant2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_gig_ant3", "gig_ant3", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_gig_norvatix", "gig_norvatix", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_gig_stop", "gig_stop", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_introj", "introj", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_loopj", "loopj", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_outro", "outro", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_HSP_SLOT_INTRO", "HSP_SLOT_INTRO", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_paytable_up5", "paytable_up5", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_progressive_winbell_1", "progressive_winbell_1", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_progressive_winbell_2", "progressive_winbell_2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_progressive_winbell_3", "progressive_winbell_3", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_progressive_winbell_4", "progressive_winbell_4", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_progressive_winbell_5", "progressive_winbell_5", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_progressive_winbell_6", "progressive_winbell_6", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_REELSTOP", "REELSTOP", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rollup", "rollup", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rollupSnap", "rollupSnap", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs1", "rs1", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs2", "rs2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs3", "rs3", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs4", "rs4", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs5", "rs5", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs6", "rs6", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_rs7", "rs7", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_scat1", "scat1", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_scat2", "scat2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_scat3", "scat3", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_scat4", "scat4", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_scat5", "scat5", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Sevens_hit1", "Sevens_hit1", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Sevens_hit2", "Sevens_hit2", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Sevens_hit3", "Sevens_hit3", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Sevens_hit4", "Sevens_hit4", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Sevens_hit5", "Sevens_hit5", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_SevenxPay", "SevenxPay", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_Triple_Jackpot", "Triple_Jackpot", AssetType.Audio));
            assetConfig1.AddFileToLoad(new AssetData("SND_wind_up_7sec", "wind_up_7sec", AssetType.Audio));

            // The config takes effect only once it is in assetConfigs, so every AddFileToLoad call
            // has to come before this line.
            assetConfigs.Add(assetConfig1);

        }

        /// <summary>
        /// Turns the registered files into usable objects and stores them in the public fields.
        /// Tile maps are created before the AnimatingTileMaps that wrap them, and the jagged GIG
        /// array gets its inner arrays before it is indexed.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Runs first so the base setup is complete before any lookup below.
            base.InitializeAssets();

            //====================================================================================================================
            // TEXTURES
            //====================================================================================================================
            pTextures_BackButton[0] = GetPhantomTextureFromJSON("BackButton_1");
            pTextures_BackButton[3] = GetPhantomTextureFromJSON("BackButton_1");
            // When mouse-overs are off, slot 1 is deliberately left null rather than given a
            // texture.
            pTextures_BackButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("BackButton_2") : null;
            pTextures_BackButton[2] = GetPhantomTextureFromJSON("BackButton_2");

            pTextures_ExitButton[0] = GetPhantomTextureFromJSON("ExitButton_1");
            pTextures_ExitButton[3] = GetPhantomTextureFromJSON("ExitButton_1");
            pTextures_ExitButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("ExitButton_2") : null;
            pTextures_ExitButton[2] = GetPhantomTextureFromJSON("ExitButton_2");

            pTextures_NextButton[0] = GetPhantomTextureFromJSON("NextButton_1");
            pTextures_NextButton[3] = GetPhantomTextureFromJSON("NextButton_1");
            pTextures_NextButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("NextButton_2") : null;
            pTextures_NextButton[2] = GetPhantomTextureFromJSON("NextButton_2");

            // Unlike the other buttons, slot 0 gets GameInfo_2 and slot 3 gets GameInfo_1; slots 1
            // and 2 follow the usual pattern with GameInfo_2.
            pTextures_HelpButton[0] = GetPhantomTextureFromJSON("GameInfo_2");
            pTextures_HelpButton[3] = GetPhantomTextureFromJSON("GameInfo_1");
            pTextures_HelpButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("GameInfo_2") : null;
            pTextures_HelpButton[2] = GetPhantomTextureFromJSON("GameInfo_2");

            pTextures_LevelMeter[0] = GetPhantomTextureFromJSON("LevelOneMeter");
            pTextures_LevelMeter[1] = GetPhantomTextureFromJSON("LevelTwoMeter");
            pTextures_LevelMeter[2] = GetPhantomTextureFromJSON("LevelThreeMeter");

            // Builds page names from a 1-based number after a literal 0: with length 4 the loop
            // requests HelpScreen_01 through HelpScreen_04. A tenth page would be requested as
            // HelpScreen_010.
            for (int i = 0; i < pTextures_HelpScreen.Length; ++i)
            {
                pTextures_HelpScreen[i] = GetPhantomTextureFromJSON("HelpScreen_0" + (i + 1));
            }

            // Filled out of order, but the result follows the shared five-slot order, with
            // BlazingSeven at index 4.
            pTextures_MiniPay[0] = GetPhantomTextureFromJSON("BlazingMinPay");
            pTextures_MiniPay[4] = GetPhantomTextureFromJSON("BlazingSevenMiniPay");
            pTextures_MiniPay[1] = GetPhantomTextureFromJSON("DiamondMinPay");
            pTextures_MiniPay[2] = GetPhantomTextureFromJSON("DoubleMiniPay");
            pTextures_MiniPay[3] = GetPhantomTextureFromJSON("TripleMiniPay");

            pTextures_ProgressiveMeter[0] = GetPhantomTextureFromJSON("BlazingMeter");
            pTextures_ProgressiveMeter[4] = GetPhantomTextureFromJSON("BlazingSevenMeter");
            pTextures_ProgressiveMeter[1] = GetPhantomTextureFromJSON("DiamondMeter");
            pTextures_ProgressiveMeter[2] = GetPhantomTextureFromJSON("DoubleMeter");
            pTextures_ProgressiveMeter[3] = GetPhantomTextureFromJSON("TripleMeter");

            pTexture_BonusWinMeter = GetPhantomTextureFromJSON("BonusWinMeter");
            pTexture_Dash = GetPhantomTextureFromJSON("DashBoard");
            pTexture_DiamondPayline = GetPhantomTextureFromJSON("DiamondPayLine");
            pTexture_DoubleProMeter = GetPhantomTextureFromJSON("DoubleProMeter");
            pTexture_LinePayline = GetPhantomTextureFromJSON("LinePayline");
            pTexture_ProgressiveMeter = GetPhantomTextureFromJSON("ProgressiveMeter");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("Reel");
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");

            //====================================================================================================================
            // Animations
            //====================================================================================================================
            //Main reels
            string[] baseFilenamesMainReel = new string[12]
            {
                "TripleSevenSymbol",
                "SevensSymbol",
                "TripleBarSymbol",
                "DoubleBarSymbol",
                "BellSymbol",
                "DollarSymbol",
                "BarSymbol",
                "BlazingSymbol",
                "DiamondSymbol",
                "DoubleSymbol",
                "TripleSymbol",
                "BlazingSevenSymbol"
            };
            // Indexes baseFilenamesMainReel with the bounds of pTileMaps_Main, so both must have
            // 12 entries. If the tile-map array grew longer, this loop would throw
            // IndexOutOfRangeException. The loop gives every symbol a tile map made from one still
            // image.
            for (int i = 0; i < pTileMaps_Main.Length; ++i)
            {
                pTileMaps_Main[i] = GetPhantomTileMap(new string[]{baseFilenamesMainReel[i]});
            }

            // Replaces three of the still images with multi-frame sequences: entries 0 and 1 get
            // 23 frames each, and entry 4 gets 45. The loop above must run first so that the other
            // nine entries are not left null.
            pTileMaps_Main[0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleSeven_", 23));
            pTileMaps_Main[1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Sevens_", 23));
            pTileMaps_Main[4] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Bell_", 45));

            //Level Meter
            pTileMaps_LevelMeter[0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("LevelOneMeter_", 20));
            pTileMaps_LevelMeter[1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("LevelTwoMeter_", 20));
            pTileMaps_LevelMeter[2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("LevelThreeMeter_", 20));

            //Seven Award
            pTileMaps_SevenAward[0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ThreeSevenAward_", 53));
            pTileMaps_SevenAward[1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FourSevenAward_", 53));
            pTileMaps_SevenAward[2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FiveSevenAward_", 53));

            //Win Gig
            for (int i = 0; i < pTileMaps_GIGReels.Length; ++i)
            {
                // Without this allocation the inner indexing below would throw
                // NullReferenceException, because the field only creates the outer array.
                pTileMaps_GIGReels[i] = new PhantomTileMap[3];
            }
            // Inner index 0 is the left reel, 1 the centre and 2 the right, for each game; every
            // sequence has 34 frames.
            pTileMaps_GIGReels[0][0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingLeftReel_", 34));
            pTileMaps_GIGReels[0][1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingCenterReel_", 34));
            pTileMaps_GIGReels[0][2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingRightReel_", 34));
          
            // BlazingSeven goes into outer slot 4 even though it is filled second, which keeps the
            // shared five-slot order.
            pTileMaps_GIGReels[4][0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingSevenLeftReel_", 34));
            pTileMaps_GIGReels[4][1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingSevenCenterReel_", 34));
            pTileMaps_GIGReels[4][2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingSevenRightReel_", 34));

            pTileMaps_GIGReels[1][0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DiamondLeftReel_", 34));
            pTileMaps_GIGReels[1][1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DiamondCenterReel_", 34));
            pTileMaps_GIGReels[1][2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DiamondRightReel_", 34));
            pTileMaps_GIGReels[2][0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DoubleLeftReel_", 34));
            pTileMaps_GIGReels[2][1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DoubleCenterReel_", 34));
            pTileMaps_GIGReels[2][2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DoubleRightReel_", 34));
            pTileMaps_GIGReels[3][0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleLeftReel_", 34));
            pTileMaps_GIGReels[3][1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleCenterReel_", 34));
            pTileMaps_GIGReels[3][2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleRightReel_", 34));

            // These four standalone sequences have 20, 20, 49 and 36 frames. Three of them,
            // FireBox, SevenFlame and WinningFire, are wrapped in animations further down.
            pTileMap_AnotherChance = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("AnotherChance_", 20));
            pTileMap_FireBox = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FireBox_", 20));
            pTileMap_SevenFlame = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SevenFlame_", 49));
            pTileMap_WinningFire = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WiinningFire_", 36));

            //Main Reels
            pAnims_Main[0] = new AnimatingTileMap(pTileMaps_Main[0], pTileMaps_Main[0], 0, 0, pTileMaps_Main[0].GetNumFrames() - 1, 10.0f);
            // Every main entry passes its own tile map twice and uses GetNumFrames() - 1, the last
            // frame index, at rate 10.0f. Entries 0 and 1 (23 frames) therefore get 22, entry 4
            // (45 frames) gets 44, and the single-image symbols get 0.
            pAnims_Main[1] = new AnimatingTileMap(pTileMaps_Main[1], pTileMaps_Main[1], 0, 0, pTileMaps_Main[1].GetNumFrames() - 1, 10.0f);
            pAnims_Main[2] = new AnimatingTileMap(pTileMaps_Main[2], pTileMaps_Main[2], 0, 0, pTileMaps_Main[2].GetNumFrames() - 1, 10.0f);
            pAnims_Main[3] = new AnimatingTileMap(pTileMaps_Main[3], pTileMaps_Main[3], 0, 0, pTileMaps_Main[3].GetNumFrames() - 1, 10.0f);
            pAnims_Main[4] = new AnimatingTileMap(pTileMaps_Main[4], pTileMaps_Main[4], 0, 0, pTileMaps_Main[4].GetNumFrames() - 1, 10.0f);
            pAnims_Main[5] = new AnimatingTileMap(pTileMaps_Main[5], pTileMaps_Main[5], 0, 0, pTileMaps_Main[5].GetNumFrames() - 1, 10.0f);
            pAnims_Main[6] = new AnimatingTileMap(pTileMaps_Main[6], pTileMaps_Main[6], 0, 0, pTileMaps_Main[6].GetNumFrames() - 1, 10.0f);
            pAnims_Main[7] = new AnimatingTileMap(pTileMaps_Main[7], pTileMaps_Main[7], 0, 0, pTileMaps_Main[7].GetNumFrames() - 1, 10.0f);
            pAnims_Main[8] = new AnimatingTileMap(pTileMaps_Main[8], pTileMaps_Main[8], 0, 0, pTileMaps_Main[8].GetNumFrames() - 1, 10.0f);
            pAnims_Main[9] = new AnimatingTileMap(pTileMaps_Main[9], pTileMaps_Main[9], 0, 0, pTileMaps_Main[9].GetNumFrames() - 1, 10.0f);
            pAnims_Main[10] = new AnimatingTileMap(pTileMaps_Main[10], pTileMaps_Main[10], 0, 0, pTileMaps_Main[10].GetNumFrames() - 1, 10.0f);
            pAnims_Main[11] = new AnimatingTileMap(pTileMaps_Main[11], pTileMaps_Main[11], 0, 0, pTileMaps_Main[11].GetNumFrames() - 1, 10.0f);

            //Extra animations
            pAnim_FireBox = new AnimatingTileMap(pTileMap_FireBox, pTileMap_FireBox, 0, 0, pTileMap_FireBox.GetNumFrames() - 1, 10.0f);
            // Same pattern as the main reels, with different rates: FireBox 10.0f, WinningFire
            // 12.0f and SevenFlame 16.0f. With 36 and 49 frames, their last indices are 35 and 48.
            pAnim_WinningFire = new AnimatingTileMap(pTileMap_WinningFire, pTileMap_WinningFire, 0, 0, pTileMap_WinningFire.GetNumFrames() - 1, 12.0f);
            pAnim_SevenFlame = new AnimatingTileMap(pTileMap_SevenFlame, pTileMap_SevenFlame, 0, 0, pTileMap_SevenFlame.GetNumFrames() - 1, 16.0f);

            //====================================================================================================================
            // FONTS
            //====================================================================================================================
            pFont_BonusMeter = GetPhantomFont("Font1", "BonusMeterFont_");
            // All fonts come from the Font1 asset and differ only by name prefix, so a new font
            // needs only a new prefix, not a new registration.
            pFont_Meter = GetPhantomFont("Font1", "MeterFont_");
            pFont_MeterNumber = GetPhantomFont("Font1", "MeterNumberFont_");
            pFont_Tally = GetPhantomFont("Font1", "TallyFont_");
            pFont_Win = GetPhantomFont("Font1", "WinFont_");
            pFont_MiniPay = GetPhantomFont("Font1", "MiniPayFont_");

            //====================================================================================================================
            // SOUNDS
            //====================================================================================================================
            pSample_another_chance_vox = GetPhantomSample("SND_another_chance_vox", true);
            pSample_Bell = GetPhantomSample("SND_Bell", true);
            // pSamples_GIGTriggerSounds slots 0 to 2 are set here in order. Slots 4 and 3 are set
            // near the end of this list, from SevenxPay and Triple_Jackpot.
            pSamples_GIGTriggerSounds[0] = GetPhantomSample("SND_Blazing_7s_2", true);
            pSample_bonus_trigger_hot_shot = GetPhantomSample("SND_bonus_trigger_hot_shot", true);
            pSamples_GIGTriggerSounds[1] = GetPhantomSample("SND_Diamond_Line_2", true);
            pSamples_GIGTriggerSounds[2] = GetPhantomSample("SND_Double_Jackpot_2", true);
            pSample_explosion = GetPhantomSample("SND_explosion", true);
            pSample_explosion_sfx = GetPhantomSample("SND_explosion_sfx", true);
            pSamples_gig_ant[0] = GetPhantomSample("SND_gig_ant1", true);
            pSamples_gig_ant[1] = GetPhantomSample("SND_gig_ant2", true);
            pSamples_gig_ant[2] = GetPhantomSample("SND_gig_ant3", true);
            pSample_gig_norvatix = GetPhantomSample("SND_gig_norvatix", true);
            pSample_gig_stop = GetPhantomSample("SND_gig_stop", true);
            pSample_paytable_up5 = GetPhantomSample("SND_paytable_up5", true);
            pSamples_progressive_winbell[0] = GetPhantomSample("SND_progressive_winbell_1", true);
            pSamples_progressive_winbell[1] = GetPhantomSample("SND_progressive_winbell_2", true);
            pSamples_progressive_winbell[2] = GetPhantomSample("SND_progressive_winbell_3", true);
            pSamples_progressive_winbell[3] = GetPhantomSample("SND_progressive_winbell_4", true);
            pSamples_progressive_winbell[4] = GetPhantomSample("SND_progressive_winbell_5", true);
            pSamples_progressive_winbell[5] = GetPhantomSample("SND_progressive_winbell_6", true);
            pSample_ReelStop = GetPhantomSample("SND_REELSTOP", true);
            pSamples_rollup[0] = GetPhantomSample("SND_rollup", true);
            pSamples_rollupSnap[0] = GetPhantomSample("SND_rollupSnap", true);
            pSamples_rs[0] = GetPhantomSample("SND_rs1", true);
            pSamples_rs[1] = GetPhantomSample("SND_rs2", true);
            pSamples_rs[2] = GetPhantomSample("SND_rs3", true);
            pSamples_rs[3] = GetPhantomSample("SND_rs4", true);
            pSamples_rs[4] = GetPhantomSample("SND_rs5", true);
            pSamples_rs[5] = GetPhantomSample("SND_rs6", true);
            pSamples_rs[6] = GetPhantomSample("SND_rs7", true);
            pSamples_scat[0] = GetPhantomSample("SND_scat1", true);
            pSamples_scat[1] = GetPhantomSample("SND_scat2", true);
            pSamples_scat[2] = GetPhantomSample("SND_scat3", true);
            pSamples_scat[3] = GetPhantomSample("SND_scat4", true);
            pSamples_scat[4] = GetPhantomSample("SND_scat5", true);
            pSamples_Sevens_hit[0] = GetPhantomSample("SND_Sevens_hit1", true);
            pSamples_Sevens_hit[1] = GetPhantomSample("SND_Sevens_hit2", true);
            pSamples_Sevens_hit[2] = GetPhantomSample("SND_Sevens_hit3", true);
            pSamples_Sevens_hit[3] = GetPhantomSample("SND_Sevens_hit4", true);
            pSamples_Sevens_hit[4] = GetPhantomSample("SND_Sevens_hit5", true);
            pSamples_GIGTriggerSounds[4] = GetPhantomSample("SND_SevenxPay", true);
            pSamples_GIGTriggerSounds[3] = GetPhantomSample("SND_Triple_Jackpot", true);
            pSample_wind_up_7sec = GetPhantomSample("SND_wind_up_7sec", true);
            pSample_introj = GetPhantomSample("SND_introj", true);
            pSample_loopj = GetPhantomSample("SND_loopj", true);
            pSample_outro = GetPhantomSample("SND_outro", true);
            pSample_HSP_SLOT_INTRO = GetPhantomSample("SND_HSP_SLOT_INTRO", true);

            // Both names match the text assets registered in InitAssetConfigs, so these loaders
            // depend on those two registrations.
            cl_HSP = GetCoordLoader("HotShotProgressiveCoords");
            // The math data comes from the 15-reel, 96-percent file; the two false flags are
            // passed as they stand.
            ml_HSP = GetMathLoader("HotShotProgressive15Reels96Percent", false, false);
        }

    }
}
