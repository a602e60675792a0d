/*
 * Loads and holds every asset this slot game uses from one asset bundle. The work runs in two
 * passes. InitAssetConfigs queues files by name: texture and font JSON, two text files, forty
 * composition data files and the audio clips. InitializeAssets then fetches each queued asset by
 * the same name into the public fields that the rest of the game reads. The two passes share
 * aeComptTextFileNames: LoadAeCompTextFiles fills it while queuing, and SetupAeCompAnimations
 * indexes into it later, so the config pass must run on this instance before the setup pass.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    /// <summary>
    /// Extends AssetMap and adds one field per asset. Each field stays null from construction until
    /// InitializeAssets assigns it.
    /// </summary>
    public class TigerTreasuresHDAssetMap : AssetMap
    {
        /// <summary>
        /// Passed as the last argument of every symbol AnimatingTileMap that SetupAnimatedTileMap
        /// builds, so all reel symbols share this one rate.
        /// </summary>
        const float _STANDARD_FPS = 16.0f;

        // Textures
        public PhantomTexture pTexture_PLT_XX_Back_L0;
        /// <summary>
        /// The plain L0 back plate is assigned separately in SetupTextures, and the same asset name
        /// is also reused as the fifth bonus reel plate.
        /// </summary>
        public PhantomTexture pTexture_PLT_XX_Back_L2_Texture;
        public PhantomTexture pTexture_PLT_FS_Back_L1_Gradient;
        public PhantomTexture pTexture_FRM_XX_Reel_L8;
        public PhantomTexture pTexture_FRM_BG_Brdr_L7_Logo;
        public PhantomTexture pTexture_FRM_FS_Back_L3_Treasure;
        public PhantomTexture pTexture_FRM_FS_Back_L4_ScrollGraphic;
        public PhantomTexture pTexture_FRM_FS_Over_L7_Feature;
        public PhantomTexture pTexture_FRM_FS_Over_L7_Logo;
        public PhantomTexture pTexture_FRM_FS_Over_L7_PickYour;
        public PhantomTexture pTexture_FRM_FS_Tally_L8_BottomGraphic;
        public PhantomTexture pTexture_FRM_FS_Tally_L8_CongratsText;
        public PhantomTexture pTexture_FRM_FS_Tally_L8_Credits;
        public PhantomTexture pTexture_FRM_FS_Tally_L8_Graphic;
        public PhantomTexture pTexture_FRM_FS_Tally_L8_YouWon;
        public PhantomTexture pTexture_FRM_FS_Tally_L8;
        public PhantomTexture pTexture_FRM_XX_Brdr_L5_LeftRight;
        public PhantomTexture pTexture_FRM_XX_Brdr_L5_TopBottom;
        public PhantomTexture pTexture_FRM_XX_Brdr_L6_Corner_01;
        public PhantomTexture pTexture_FRM_XX_Brdr_L6_Corner_02;
        public PhantomTexture pTexture_FRM_XX_Brdr_L6_Corner_03;
        public PhantomTexture pTexture_FRM_XX_Brdr_L6_Corner_04;
        public PhantomTexture pTexture_FRM_XX_Text_L7_243Ways;
        public PhantomTexture pTexture_PAY_P1;
        public PhantomTexture pTexture_PAY_P2;
        public PhantomTexture pTexture_PAY_P3;
        public PhantomTexture pTexture_PAY_P4;

        /// <summary>
        /// Five plates indexed by colour: Green, Purple, Blue and Red at 0 to 3, then the base-game
        /// back plate at 4 instead of a fifth colour.
        /// </summary>
        public PhantomTexture[] pTextures_BonusReelPlates;
        /// <summary>
        /// Greyed card overlays in the order Green, Purple, Blue, Red, Yellow. This is the same
        /// index order as the three colour arrays of compositions below, so index i names the same
        /// colour in each of them.
        /// </summary>
        public PhantomTexture[] pTextures_CardsBW;
        /// <summary>
        /// Indexed by TigerTreasuresHDSymbolID and sized by its NUM_REEL_SYMBOLS. An ID that
        /// SetupSymbols never assigns stays null.
        /// </summary>
        public AnimatingTileMap[] pAnims_Symbols;
        public AnimatingTileMap[] pAnims_Cards;
        // Animations
        public string[] aeComptTextFileNames;
        /// <summary>
        /// Holds the compositions built from the first 25 names of aeComptTextFileNames, by the
        /// same index.
        /// </summary>
        public AnimatingAEComposition[] aeCompAnimations;

        /// <summary>
        /// One composition per colour, in the Green, Purple, Blue, Red, Yellow order. Unlike the
        /// two tiger arrays below, these are not set to loop.
        /// </summary>
        public AnimatingAEComposition[] aeCompFS_Pick_BG;
        public AnimatingAEComposition[] aeCompFS_Pick_Tiger;
        public AnimatingAEComposition[] aeCompFS_Pulse_Tiger;

        //Fonts
        public PhantomFont pFont_Meter;
        public PhantomFont pFont_Number;
        public PhantomFont pFont_Tally;

        // Misc
        public CoordLoader coordLoader;
        public MathLoader mathLoader;

        // Sounds
        public PhantomSample pSample_CoinBurst;
        public PhantomSample pSample_JadeIntro;
        public PhantomSample pSample_JadeOutro;
        public PhantomSample pSample_JadePick;
        public PhantomSample pSample_JadeWait;
        public PhantomSample pSample_newant1;
        public PhantomSample pSample_newant2;
        public PhantomSample pSample_newant3;
        public PhantomSample pSample_ProgressiveAlarm_5Sec;
        public PhantomSample pSample_norvatixStart;
        public PhantomSample pSample_reelstop;
        public PhantomSample pSample_SJSFGRack;
        public PhantomSample pSample_SJSFGRackEnd;
        public PhantomSample pSample_Swoosh;
        public PhantomSample pSample_TigerGrowl;
        public PhantomSample pSample_wildhit;
        public PhantomSample pSample_WoHo;
        public PhantomSample pSample_TT_SLOT_INTRO;

        /// <summary>
        /// The three music arrays are sized by constants on TigerTreasuresHDSoundEvents and filled
        /// by the matching enum indices.
        /// </summary>
        public PhantomSample[] pSamples_FreeSpinMusic;
        public PhantomSample[] pSamples_CelebrationMusic;
        public PhantomSample[] pSamples_StoryboardMusic;



        /// <summary>
        /// Only forwards the atlas to AssetMap. No asset is fetched here; that happens in
        /// InitializeAssets.
        /// </summary>
        public TigerTreasuresHDAssetMap(Atlas atlas) : base(atlas)
        {}


        /// <summary>
        /// Builds the load list for the single bundle. Every name added here must match the key
        /// that a getter in InitializeAssets later asks for.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs the inherited config setup first. The bundle config is then appended to the
            // inherited assetConfigs list, after whatever the base adds.
            base.InitAssetConfigs();
            AssetConfig assetConfigFromBundle = new AssetConfig("TigerTreasuresHD.unity3d");
            // Queues the JSON sheet data under the Alpha, NonAlpha and Font prefixes, passing the
            // count straight to the helper. SetupFonts later asks for its fonts under the name
            // Font1.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Font", 1);
            // Both text assets are read back by these exact names in SetupLoaders, as math data
            // and as coordinate data.
            assetConfigFromBundle.AddFileToLoad(new AssetData("TigerTreasures96", AssetType.Text));
            assetConfigFromBundle.AddFileToLoad(new AssetData("TT_BG_CoordFile", AssetType.Text));
            // Must run during the config pass. Besides queuing the files, it assigns
            // aeComptTextFileNames, which SetupAeCompAnimations indexes later.
            LoadAeCompTextFiles(assetConfigFromBundle);

            // Queues the audio under the SND_ keys that SetupSounds uses.
            AddSoundsToConfig(assetConfigFromBundle);

            assetConfigs.Add(assetConfigFromBundle);
        }
        //____________________________________________________________________________________________________________

        protected override void InitializeAssets()
        {
            // Lets the base class initialise its own assets before this map fetches anything. Each
            // Setup call below then fills its own group of fields.
            base.InitializeAssets();
            SetupTextures();
            SetupSymbols();
            SetupAeCompAnimations();
            SetupFonts();
            SetupSounds();
            SetupLoaders();
        }
        //____________________________________________________________________________________________________________

        private void SetupLoaders()
        {
            // Fetches by the same name that InitAssetConfigs queued as text. The two boolean flags
            // go straight to the base getter.
            mathLoader = GetMathLoader("TigerTreasures96", false, false);
            // Reads the coordinate text file that InitAssetConfigs queued under this name.
            coordLoader = GetCoordLoader("TT_BG_CoordFile");
        }
        //____________________________________________________________________________________________________________

        private void SetupTextures()
        {
            // Fetches a texture by the name it has in the JSON sheet data queued in
            // InitAssetConfigs.
            pTexture_PLT_XX_Back_L0 = GetPhantomTextureFromJSON("PLT_XX_Back_L0");

            // Fixed size of five. The order of colours here must line up with the colour-indexed
            // arrays elsewhere in this class.
            pTextures_BonusReelPlates = new PhantomTexture[5];
            pTextures_BonusReelPlates[0] = GetPhantomTextureFromJSON("PLT_FS_Back_L0_Green");
            pTextures_BonusReelPlates[1] = GetPhantomTextureFromJSON("PLT_FS_Back_L0_Purple");
            pTextures_BonusReelPlates[2] = GetPhantomTextureFromJSON("PLT_FS_Back_L0_Blue");
            pTextures_BonusReelPlates[3] = GetPhantomTextureFromJSON("PLT_FS_Back_L0_Red");
            // Index 4 reuses the base-game plate name instead of a yellow plate, so the last slot
            // shows the normal background.
            pTextures_BonusReelPlates[4] = GetPhantomTextureFromJSON("PLT_XX_Back_L0");

            pTexture_PLT_XX_Back_L2_Texture = GetPhantomTextureFromJSON("PLT_XX_Back_L2_Texture");
            pTexture_PLT_FS_Back_L1_Gradient = GetPhantomTextureFromJSON("PLT_FS_Back_L1_Gradient");
            pTexture_FRM_XX_Reel_L8 = GetPhantomTextureFromJSON("FRM_XX_Reel_L8");
            pTexture_FRM_BG_Brdr_L7_Logo = GetPhantomTextureFromJSON("FRM_BG_Brdr_L7_Logo");
            pTexture_FRM_FS_Back_L3_Treasure = GetPhantomTextureFromJSON("FRM_FS_Back_L3_Treasure");
            pTexture_FRM_FS_Back_L4_ScrollGraphic = GetPhantomTextureFromJSON("FRM_FS_Back_L4_ScrollGraphic");
            pTexture_FRM_FS_Over_L7_Feature = GetPhantomTextureFromJSON("FRM_FS_Over_L7_Feature");
            pTexture_FRM_FS_Over_L7_Logo = GetPhantomTextureFromJSON("FRM_FS_Over_L7_Logo");
            pTexture_FRM_FS_Over_L7_PickYour = GetPhantomTextureFromJSON("FRM_FS_Over_L7_PickYour");
            pTexture_FRM_FS_Tally_L8_BottomGraphic = GetPhantomTextureFromJSON("FRM_FS_Tally_L8_BottomGraphic");
            pTexture_FRM_FS_Tally_L8_CongratsText = GetPhantomTextureFromJSON("FRM_FS_Tally_L8_CongratsText");
            pTexture_FRM_FS_Tally_L8_Credits = GetPhantomTextureFromJSON("FRM_FS_Tally_L8_Credits");
            pTexture_FRM_FS_Tally_L8_Graphic = GetPhantomTextureFromJSON("FRM_FS_Tally_L8_Graphic");
            pTexture_FRM_FS_Tally_L8_YouWon = GetPhantomTextureFromJSON("FRM_FS_Tally_L8_YouWon");
            pTexture_FRM_FS_Tally_L8 = GetPhantomTextureFromJSON("FRM_FS_Tally_L8");
            pTexture_FRM_XX_Brdr_L5_LeftRight = GetPhantomTextureFromJSON("FRM_XX_Brdr_L5_LeftRight");
            pTexture_FRM_XX_Brdr_L5_TopBottom = GetPhantomTextureFromJSON("FRM_XX_Brdr_L5_TopBottom");
            pTexture_FRM_XX_Brdr_L6_Corner_01 = GetPhantomTextureFromJSON("FRM_XX_Brdr_L6_Corner_01");
            pTexture_FRM_XX_Brdr_L6_Corner_02 = GetPhantomTextureFromJSON("FRM_XX_Brdr_L6_Corner_02");
            pTexture_FRM_XX_Brdr_L6_Corner_03 = GetPhantomTextureFromJSON("FRM_XX_Brdr_L6_Corner_03");
            pTexture_FRM_XX_Brdr_L6_Corner_04 = GetPhantomTextureFromJSON("FRM_XX_Brdr_L6_Corner_04");
            pTexture_FRM_XX_Text_L7_243Ways = GetPhantomTextureFromJSON("FRM_XX_Text_L7_243Ways");
            pTexture_PAY_P1 = GetPhantomTextureFromJSON("PAY_P1");
            pTexture_PAY_P2 = GetPhantomTextureFromJSON("PAY_P2");
            pTexture_PAY_P3 = GetPhantomTextureFromJSON("PAY_P3");
            pTexture_PAY_P4 = GetPhantomTextureFromJSON("PAY_P4");

            // Same five-slot colour order as the pick and pulse arrays, ending with Yellow at
            // index 4.
            pTextures_CardsBW = new PhantomTexture[5];
            pTextures_CardsBW[0] = GetPhantomTextureFromJSON("FRM_FS_Over_L9_Green_Grey");
            pTextures_CardsBW[1] = GetPhantomTextureFromJSON("FRM_FS_Over_L9_Purple_Grey");
            pTextures_CardsBW[2] = GetPhantomTextureFromJSON("FRM_FS_Over_L9_Blue_Grey");
            pTextures_CardsBW[3] = GetPhantomTextureFromJSON("FRM_FS_Over_L9_Red_Grey");
            pTextures_CardsBW[4] = GetPhantomTextureFromJSON("FRM_FS_Over_L9_Yellow_Grey");
        }
        //____________________________________________________________________________________________________________

        private void SetupAeCompAnimations()
        {
            // The size of 25 is tied to the loop bound below. The names at positions 25 to 39 are
            // not stored here; they are reached only through the enum-indexed arrays further down.
            aeCompAnimations = new AnimatingAEComposition[25];

            // Needs at least 25 entries in aeComptTextFileNames; LoadAeCompTextFiles supplies 40.
            // Index i takes the composition for name i, so position 0 is the 5Kind celebration, 3
            // to 17 are the colour multipliers, and 20 to 24 are the coloured wilds.
            for(int i = 0; i < 25; ++i)
            {
                // Each call passes the same name that LoadAeCompTextFiles queued as a
                // WrappedAssetData of AnimatingAEComposition.
                aeCompAnimations[i] = GetAeComposition(aeComptTextFileNames[i]);
            }
            // Index 18 is BNS_FS_Back_Pulse_AECompData in the name list. It is the only entry of
            // this array set to loop, so inserting or removing a name before it moves this flag
            // onto a different composition.
            aeCompAnimations[18].SetLoopFlag(true);

            // The enum values from TigerTreasuresHDSoundEvents.AeCompositions index straight into
            // aeComptTextFileNames. Each enum member must therefore equal the position of its name
            // in the list.
            aeCompFS_Pick_BG = new AnimatingAEComposition[5];
            aeCompFS_Pick_BG[0] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Select_Green]);
            aeCompFS_Pick_BG[1] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Select_Purple]);
            aeCompFS_Pick_BG[2] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Select_Blue]);
            aeCompFS_Pick_BG[3] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Select_Red]);
            aeCompFS_Pick_BG[4] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Select_Yellow]);

            // Filled by its own GetAeComposition calls, separate from the calls that filled
            // aeCompAnimations.
            aeCompFS_Pick_Tiger = new AnimatingAEComposition[5];
            aeCompFS_Pick_Tiger[0] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pick_Green]);
            aeCompFS_Pick_Tiger[1] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pick_Purple]);
            aeCompFS_Pick_Tiger[2] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pick_Blue]);
            aeCompFS_Pick_Tiger[3] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pick_Red]);
            aeCompFS_Pick_Tiger[4] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pick_Yellow]);

            aeCompFS_Pulse_Tiger = new AnimatingAEComposition[5];
            aeCompFS_Pulse_Tiger[0] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pulse_Green]);
            aeCompFS_Pulse_Tiger[1] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pulse_Purple]);
            aeCompFS_Pulse_Tiger[2] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pulse_Blue]);
            aeCompFS_Pulse_Tiger[3] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pulse_Red]);
            aeCompFS_Pulse_Tiger[4] = GetAeComposition(aeComptTextFileNames[(int)TigerTreasuresHDSoundEvents.AeCompositions.Pulse_Yellow]);

            // Only the pick and pulse tiger compositions loop. The select backgrounds in
            // aeCompFS_Pick_BG keep the default flag.
            for(int i = 0; i < 5; ++i)
            {
                aeCompFS_Pick_Tiger[i].SetLoopFlag(true);
                aeCompFS_Pulse_Tiger[i].SetLoopFlag(true);
            }
        }
        //____________________________________________________________________________________________________________

        private void SetupSymbols()
        {
            // Each static symbol is a tile map built from a single frame name.
            PhantomTileMap SYM_BG_Wild_Static = GetPhantomTileMap(new string[] { "SYM_BG_Wild_Static" });
            PhantomTileMap SYM_XX_Elephant_Static = GetPhantomTileMap(new string[] { "SYM_XX_Elephant_Static" });
            PhantomTileMap SYM_XX_Camel_Static = GetPhantomTileMap(new string[] { "SYM_XX_Camel_Static" });
            PhantomTileMap SYM_XX_Treasure_Static = GetPhantomTileMap(new string[] { "SYM_XX_Treasure_Static" });
            PhantomTileMap SYM_XX_Lotus_Static = GetPhantomTileMap(new string[] { "SYM_XX_Lotus_Static" });
            PhantomTileMap SYM_XX_Peacock_Static = GetPhantomTileMap(new string[] { "SYM_XX_Peacock_Static" });
            PhantomTileMap SYM_BG_Ace_Static = GetPhantomTileMap(new string[] { "SYM_BG_Ace_Static" });
            PhantomTileMap SYM_BG_King_Static = GetPhantomTileMap(new string[] { "SYM_BG_King_Static" });
            PhantomTileMap SYM_BG_Queen_Static = GetPhantomTileMap(new string[] { "SYM_BG_Queen_Static" });
            PhantomTileMap SYM_BG_Jack_Static = GetPhantomTileMap(new string[] { "SYM_BG_Jack_Static" });
            PhantomTileMap SYM_BG_Ten_Static = GetPhantomTileMap(new string[] { "SYM_BG_Ten_Static" });
            PhantomTileMap SYM_BG_Nine_Static = GetPhantomTileMap(new string[] { "SYM_BG_Nine_Static" });
            PhantomTileMap SYM_XX_Bonus_Static = GetPhantomTileMap(new string[] { "SYM_XX_Bonus_Static" });
            
            // The coloured free-spin wilds come first, then free-spin card ranks. Only the ranks
            // are reused below, as the Ace to Nine mystery symbols.
            PhantomTileMap SYM_FS_Wild_Static_Green = GetPhantomTileMap(new string[] { "SYM_FS_Wild_Static_Green" });
            PhantomTileMap SYM_FS_Wild_Static_Purple = GetPhantomTileMap(new string[] { "SYM_FS_Wild_Static_Purple" });
            PhantomTileMap SYM_FS_Wild_Static_Blue = GetPhantomTileMap(new string[] { "SYM_FS_Wild_Static_Blue" });
            PhantomTileMap SYM_FS_Wild_Static_Red = GetPhantomTileMap(new string[] { "SYM_FS_Wild_Static_Red" });
            PhantomTileMap SYM_FS_Wild_Static_Yellow = GetPhantomTileMap(new string[] { "SYM_FS_Wild_Static_Yellow" });
            PhantomTileMap SYM_FS_Ace_Static = GetPhantomTileMap(new string[] { "SYM_FS_Ace_Static" });
            PhantomTileMap SYM_FS_King_Static = GetPhantomTileMap(new string[] { "SYM_FS_King_Static" });
            PhantomTileMap SYM_FS_Queen_Static = GetPhantomTileMap(new string[] { "SYM_FS_Queen_Static" });
            PhantomTileMap SYM_FS_Jack_Static = GetPhantomTileMap(new string[] { "SYM_FS_Jack_Static" });
            PhantomTileMap SYM_FS_Ten_Static = GetPhantomTileMap(new string[] { "SYM_FS_Ten_Static" });
            PhantomTileMap SYM_FS_Nine_Static = GetPhantomTileMap(new string[] { "SYM_FS_Nine_Static" });
            
            // The delegate writes into the pAnims_Symbols field when it is called, not when it is
            // created. That works because the array is allocated just before the first call.
            SetupSymbolDelegate SetupAnimatedTileMap = delegate(PhantomTileMap symbolTilemap, int symbolID) 
            {
                // The last argument is _STANDARD_FPS; the other arguments are the same fixed
                // values for every symbol.
                pAnims_Symbols[symbolID] = new AnimatingTileMap(symbolTilemap, null, 0, 0, 0, _STANDARD_FPS);
            };
            //____________________________________________________________________________________________________________

            pAnims_Symbols = new AnimatingTileMap [ (int)TigerTreasuresHDSymbolID.NUM_REEL_SYMBOLS ];
            // Each call puts a new AnimatingTileMap at the given symbol ID. Calling it twice for
            // the same ID replaces the earlier one.
            SetupAnimatedTileMap(SYM_XX_Bonus_Static, (int)TigerTreasuresHDSymbolID.BONUS_1);
            SetupAnimatedTileMap(SYM_BG_Wild_Static, (int)TigerTreasuresHDSymbolID.WILD);

            SetupAnimatedTileMap(SYM_XX_Elephant_Static, (int)TigerTreasuresHDSymbolID.ELEPHANT);
            SetupAnimatedTileMap(SYM_XX_Camel_Static, (int)TigerTreasuresHDSymbolID.CAMEL);
            SetupAnimatedTileMap(SYM_XX_Treasure_Static, (int)TigerTreasuresHDSymbolID.TREASURE);
            SetupAnimatedTileMap(SYM_XX_Lotus_Static, (int)TigerTreasuresHDSymbolID.LOTUS);
            SetupAnimatedTileMap(SYM_XX_Peacock_Static, (int)TigerTreasuresHDSymbolID.PEACOCK);

            SetupAnimatedTileMap(SYM_BG_Ace_Static, (int)TigerTreasuresHDSymbolID.ACE);
            SetupAnimatedTileMap(SYM_BG_King_Static, (int)TigerTreasuresHDSymbolID.KING);
            SetupAnimatedTileMap(SYM_BG_Queen_Static, (int)TigerTreasuresHDSymbolID.QUEEN);
            SetupAnimatedTileMap(SYM_BG_Jack_Static, (int)TigerTreasuresHDSymbolID.JACK);
            SetupAnimatedTileMap(SYM_BG_Ten_Static, (int)TigerTreasuresHDSymbolID.TEN);
            SetupAnimatedTileMap(SYM_BG_Nine_Static, (int)TigerTreasuresHDSymbolID.NINE);

            // These X1 entries must be set before the clone block that follows, because that block
            // reads them.
            SetupAnimatedTileMap(SYM_FS_Wild_Static_Green, (int)TigerTreasuresHDSymbolID.WILD_GREEN_X1);
            SetupAnimatedTileMap(SYM_FS_Wild_Static_Purple, (int)TigerTreasuresHDSymbolID.WILD_PURPLE_X1);
            SetupAnimatedTileMap(SYM_FS_Wild_Static_Blue, (int)TigerTreasuresHDSymbolID.WILD_BLUE_X1);
            SetupAnimatedTileMap(SYM_FS_Wild_Static_Red, (int)TigerTreasuresHDSymbolID.WILD_RED_X1);
            SetupAnimatedTileMap(SYM_FS_Wild_Static_Yellow, (int)TigerTreasuresHDSymbolID.WILD_YELLOW_X1);

            // The slot right after each X1 ID, and the X3 and X5 slots, are all filled with
            // Clone() of that colour's X1 entry. Every multiplier of a colour therefore starts
            // from the same tile map, and each slot gets its own Clone() result.
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_GREEN_X1 + 1] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_GREEN_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_GREEN_X3] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_GREEN_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_GREEN_X5] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_GREEN_X1].Clone();

            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_PURPLE_X1 + 1] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_PURPLE_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_PURPLE_X3] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_PURPLE_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_PURPLE_X5] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_PURPLE_X1].Clone();

            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_BLUE_X1 + 1] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_BLUE_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_BLUE_X3] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_BLUE_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_BLUE_X5] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_BLUE_X1].Clone();

            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_RED_X1 + 1] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_RED_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_RED_X3] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_RED_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_RED_X5] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_RED_X1].Clone();

            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_YELLOW_X1 + 1] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_YELLOW_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_YELLOW_X3] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_YELLOW_X1].Clone();
            pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_YELLOW_X5] = pAnims_Symbols[(int)TigerTreasuresHDSymbolID.WILD_YELLOW_X1].Clone();

            // Mystery IDs get new AnimatingTileMaps built over the same static tile maps used
            // above. Elephant to Peacock reuse the base-game tile maps.
            SetupAnimatedTileMap(SYM_XX_Elephant_Static, (int)TigerTreasuresHDSymbolID.ELEPHANT_1_MYSTERY);
            SetupAnimatedTileMap(SYM_XX_Camel_Static, (int)TigerTreasuresHDSymbolID.CAMEL_2_MYSTERY);
            SetupAnimatedTileMap(SYM_XX_Treasure_Static, (int)TigerTreasuresHDSymbolID.TREASURE_3_MYSTERY);
            SetupAnimatedTileMap(SYM_XX_Lotus_Static, (int)TigerTreasuresHDSymbolID.LOTUS_4_MYSTERY);
            SetupAnimatedTileMap(SYM_XX_Peacock_Static, (int)TigerTreasuresHDSymbolID.PEACOCK_5_MYSTERY);
            // Ace to Nine mysteries use the free-spin card tile maps, not the base-game ones
            // assigned earlier.
            SetupAnimatedTileMap(SYM_FS_Ace_Static, (int)TigerTreasuresHDSymbolID.ACE_6_MYSTERY);
            SetupAnimatedTileMap(SYM_FS_King_Static, (int)TigerTreasuresHDSymbolID.KING_7_MYSTERY);
            SetupAnimatedTileMap(SYM_FS_Queen_Static, (int)TigerTreasuresHDSymbolID.QUEEN_8_MYSTERY);
            SetupAnimatedTileMap(SYM_FS_Jack_Static, (int)TigerTreasuresHDSymbolID.JACK_9_MYSTERY);
            SetupAnimatedTileMap(SYM_FS_Ten_Static, (int)TigerTreasuresHDSymbolID.TEN_10_MYSTERY);
            SetupAnimatedTileMap(SYM_FS_Nine_Static, (int)TigerTreasuresHDSymbolID.NINE_11_MYSTERY);
        }
        //____________________________________________________________________________________________________________

        private void SetupSounds()
        {
            // Each key must match the first argument of an AssetData queued in AddSoundsToConfig.
            pSample_CoinBurst = GetPhantomSample("SND_CoinBurst");
            pSample_JadeIntro = GetPhantomSample("SND_JadeIntro");
            pSample_JadeOutro = GetPhantomSample("SND_JadeOutro");
            pSample_JadePick = GetPhantomSample("SND_JadePick");
            pSample_JadeWait = GetPhantomSample("SND_JadeWait");
            pSample_newant1 = GetPhantomSample("SND_newant1");
            pSample_newant2 = GetPhantomSample("SND_newant2");
            pSample_newant3 = GetPhantomSample("SND_newant3");
            pSample_ProgressiveAlarm_5Sec = GetPhantomSample("SND_ProgressiveAlarm_5Sec");
            pSample_norvatixStart = GetPhantomSample("SND_norvatixStart");
            pSample_reelstop = GetPhantomSample("SND_reelstop");
            pSample_SJSFGRack = GetPhantomSample("SND_SJSFGRack");
            pSample_SJSFGRackEnd = GetPhantomSample("SND_SJSFGRackEnd");
            pSample_Swoosh = GetPhantomSample("SND_Swoosh");
            pSample_TigerGrowl = GetPhantomSample("SND_TigerGrowl");
            pSample_wildhit = GetPhantomSample("SND_wildhit");
            pSample_WoHo = GetPhantomSample("SND_WoHo");
            pSample_TT_SLOT_INTRO = GetPhantomSample("SND_TT_SLOT_INTRO");

            // Slots are placed by FreeSpinsSongType. If FREE_SPINS_SONG_TYPES is larger than the
            // ten members assigned here, the extra slots stay null.
            pSamples_FreeSpinMusic = new PhantomSample[TigerTreasuresHDSoundEvents.FREE_SPINS_SONG_TYPES];
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_01b] = GetPhantomSample("SND_Frenzy_01b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_02b] = GetPhantomSample("SND_Frenzy_02b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_03b] = GetPhantomSample("SND_Frenzy_03b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_04b] = GetPhantomSample("SND_Frenzy_04b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_05b] = GetPhantomSample("SND_Frenzy_05b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_06b] = GetPhantomSample("SND_Frenzy_06b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_07b] = GetPhantomSample("SND_Frenzy_07b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_08b] = GetPhantomSample("SND_Frenzy_08b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_09b] = GetPhantomSample("SND_Frenzy_09b");
            pSamples_FreeSpinMusic[(int)TigerTreasuresHDSoundEvents.FreeSpinsSongType.Frenzy_10b] = GetPhantomSample("SND_Frenzy_10b");

            // Filled by SlotGameStartSongType in the same way, with the ten S_NorvaTix clips.
            pSamples_StoryboardMusic = new PhantomSample[TigerTreasuresHDSoundEvents.SLOT_GAME_START_SONG_TYPES];
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_01] = GetPhantomSample("SND_S_NorvaTix_01");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_02] = GetPhantomSample("SND_S_NorvaTix_02");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_03] = GetPhantomSample("SND_S_NorvaTix_03");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_04] = GetPhantomSample("SND_S_NorvaTix_04");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_05] = GetPhantomSample("SND_S_NorvaTix_05");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_06] = GetPhantomSample("SND_S_NorvaTix_06");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_07] = GetPhantomSample("SND_S_NorvaTix_07");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_08] = GetPhantomSample("SND_S_NorvaTix_08");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_09] = GetPhantomSample("SND_S_NorvaTix_09");
            pSamples_StoryboardMusic[(int)TigerTreasuresHDSoundEvents.SlotGameStartSongType.S_NorvaTix_10] = GetPhantomSample("SND_S_NorvaTix_10");

            // Nine Rack clips, placed by BonusEndSongType, in an array sized by
            // BONUS_END_SONG_TYPES.
            pSamples_CelebrationMusic = new PhantomSample[TigerTreasuresHDSoundEvents.BONUS_END_SONG_TYPES];
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_1] = GetPhantomSample("SND_Rack_1");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_2] = GetPhantomSample("SND_Rack_2");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_3] = GetPhantomSample("SND_Rack_3");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_4] = GetPhantomSample("SND_Rack_4");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_5] = GetPhantomSample("SND_Rack_5");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_6] = GetPhantomSample("SND_Rack_6");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_7] = GetPhantomSample("SND_Rack_7");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_8] = GetPhantomSample("SND_Rack_8");
            pSamples_CelebrationMusic[(int)TigerTreasuresHDSoundEvents.BonusEndSongType.Rack_9] = GetPhantomSample("SND_Rack_9");
        }
        //____________________________________________________________________________________________________________
        private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            // The first argument is the key that GetPhantomSample asks for, and the second is the
            // clip's name in the bundle. The two can differ, as with newant1 loading newant1-02.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CoinBurst", "CoinBurst", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_01b", "Frenzy_01b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_02b", "Frenzy_02b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_03b", "Frenzy_03b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_04b", "Frenzy_04b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_05b", "Frenzy_05b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_06b", "Frenzy_06b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_07b", "Frenzy_07b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_08b", "Frenzy_08b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_09b", "Frenzy_09b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Frenzy_10b", "Frenzy_10b", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_JadeIntro", "JadeIntro", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_JadeOutro", "JadeOutro", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_JadePick", "JadePick", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_JadeWait", "JadeWait", AssetType.Audio));
            // Here the bundle names carry a -02 suffix that the keys do not, so pSample_newant1 to
            // 3 are looked up without it.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_newant1", "newant1-02", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_newant2", "newant2-02", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_newant3", "newant3-02", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ProgressiveAlarm_5Sec", "ProgressiveAlarm_5Sec", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_1", "Rack_1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_2", "Rack_2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_3", "Rack_3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_4", "Rack_4", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_5", "Rack_5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_6", "Rack_6", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_7", "Rack_7", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_8", "Rack_8", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Rack_9", "Rack_9", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_norvatixStart", "norvatixStart", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SJSFGRack", "SJSFGRack", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SJSFGRackEnd", "SJSFGRackEnd", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Swoosh", "Swoosh", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_01", "S_NorvaTix_01", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_02", "S_NorvaTix_02", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_03", "S_NorvaTix_03", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_04", "S_NorvaTix_04", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_05", "S_NorvaTix_05", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_06", "S_NorvaTix_06", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_07", "S_NorvaTix_07", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_08", "S_NorvaTix_08", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_09", "S_NorvaTix_09", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_S_NorvaTix_10", "S_NorvaTix_10", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_TigerGrowl", "TigerGrowl", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_wildhit", "wildhit", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WoHo", "WoHo", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_TT_SLOT_INTRO", "TT_SLOT_INTRO", AssetType.Audio));
        }
        //____________________________________________________________________________________________________________

        private void SetupFonts()
        {
            // All three fonts come from the single Font1 data and are chosen by font name.
            pFont_Meter = GetPhantomFont("Font1", "MeterFont");
            pFont_Number = GetPhantomFont("Font1", "NumberFont");
            pFont_Tally = GetPhantomFont("Font1", "TallyFont");
        }
        //____________________________________________________________________________________________________________

        private AnimatingTileMap GetAnimatingTileMap(string assetName, int size, float animSpeed)
        {
            // Builds size frame names from the asset name plus an underscore, in the helper's
            // format. The animation then runs from frame 0 to size - 1; for example, size 12 gives
            // frames 0 to 11.
            string[] allFrames = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);
            PhantomTileMap tileMap = GetPhantomTileMap(allFrames);
            return new AnimatingTileMap(tileMap, 0, size - 1, animSpeed);
        }
        //___________________________________________________________________________________________________________
        private PhantomTileMap SetupPhantomTileMap(string assetName, int size)
        {
            // Same frame-name building as GetAnimatingTileMap, but returns the plain tile map
            // without an animation wrapper.
            string[] allFrames = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);
            return GetPhantomTileMap(allFrames);
        }
        //____________________________________________________________________________________________________________

        public void LoadAeCompTextFiles(AssetConfig assetConfigFromBundle)
        {
            // The position of every name matters. The first 25 map one to one onto
            // aeCompAnimations, with index 18 set to loop, and the rest are reached through
            // AeCompositions enum values. Reordering this list shifts all of them.
            aeComptTextFileNames = new string[]
                {
                    "CEL_XX_Over_5Kind_AECompData",
                    "SYM_FS_Wild_Text_Wild_AECompData",
                    "TRN_FS_Back_TigerSkin_AECompData",

                    "SYM_FS_Mult_Green_2x_AECompData",
                    "SYM_FS_Mult_Green_3x_AECompData",
                    "SYM_FS_Mult_Green_5x_AECompData",

                    "SYM_FS_Mult_Purple_3x_AECompData",
                    "SYM_FS_Mult_Purple_5x_AECompData",
                    "SYM_FS_Mult_Purple_8x_AECompData",

                    "SYM_FS_Mult_Blue_5x_AECompData",
                    "SYM_FS_Mult_Blue_8x_AECompData",
                    "SYM_FS_Mult_Blue_10x_AECompData",

                    "SYM_FS_Mult_Red_8x_AECompData",
                    "SYM_FS_Mult_Red_10x_AECompData",
                    "SYM_FS_Mult_Red_15x_AECompData",

                    "SYM_FS_Mult_Yellow_10x_AECompData",
                    "SYM_FS_Mult_Yellow_15x_AECompData",
                    "SYM_FS_Mult_Yellow_30x_AECompData",

                    "BNS_FS_Back_Pulse_AECompData",

                    "SYM_BG_Bonus_AECompData",

                    "SYM_FS_Wild_Green_AECompData",
                    "SYM_FS_Wild_Purple_AECompData",
                    "SYM_FS_Wild_Blue_AECompData",
                    "SYM_FS_Wild_Red_AECompData",
                    "SYM_FS_Wild_Yellow_AECompData",

                    "SYM_FS_Pick_Green_AECompData",
                    "SYM_FS_Pick_Purple_AECompData",
                    "SYM_FS_Pick_Blue_AECompData",
                    "SYM_FS_Pick_Red_AECompData",
                    "SYM_FS_Pick_Yellow_AECompData",

                    "SYM_FS_Pulse_Green_AECompData",
                    "SYM_FS_Pulse_Purple_AECompData",
                    "SYM_FS_Pulse_Blue_AECompData",
                    "SYM_FS_Pulse_Red_AECompData",
                    "SYM_FS_Pulse_Yellow_AECompData",

                    "BNS_FS_Select_Green_AECompData",
                    "BNS_FS_Select_Purple_AECompData",
                    "BNS_FS_Select_Blue_AECompData",
                    "BNS_FS_Select_Red_AECompData",
                    "BNS_FS_Select_Yellow_AECompData"
                };

            // Every name is queued, including those used only through the enum-indexed arrays, so
            // all 40 are loaded from the bundle.
            foreach (string aeCompName in aeComptTextFileNames)
            {
                // Each composition is queued as AnimatingAEComposition and given the inherited
                // viewWidth and viewHeight.
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(aeCompName, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }
        }

        //____________________________________________________________________________________________________________

        delegate void SetupSymbolDelegate(PhantomTileMap symbolTilemap, int symbolID);
    }
}
