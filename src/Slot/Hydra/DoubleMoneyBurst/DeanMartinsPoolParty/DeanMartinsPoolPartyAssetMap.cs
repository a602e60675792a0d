/*
 * Registers what one Unity asset bundle for a slot game must supply, then reads those resources
 * into public fields and builds animated symbol wrappers from them. InitAssetConfigs only declares
 * keys: three JSON groups given by prefix and count, a list of named audio clips, and two text
 * files. InitializeAssets looks the same keys up, turns ordered lists of frame names into tile
 * maps, and wraps those maps in AnimatingTileMap objects. The main results are two 38-slot arrays
 * indexed by symbol slot, one for the base game and one for free spins. Each tile map must be
 * built before the wrapper that uses it, so the order of steps inside InitializeAssets matters.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
    /// <summary>
    /// Every field below is public and receives its value in InitializeAssets. Before that runs,
    /// single-object fields and the two 38-slot arrays are null, and the four preallocated arrays
    /// hold only nulls.
    /// </summary>
    public class DeanMartinsPoolPartyAssetMap : AssetMap
    {
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
        public PhantomTexture pTexture_BaseReelFrame;
        public PhantomTexture pTexture_BigWinTally;
        public PhantomTexture pTexture_BigWinGraphic;
        public PhantomTexture pTexture_BankRollMeter;
        public PhantomTexture pTexture_BurstLinesBottom;
        public PhantomTexture pTexture_BurstLinesTop;
        public PhantomTexture pTexture_FSCashBankroll;
        public PhantomTexture pTexture_FSCreditsBankroll;
        public PhantomTexture pTexture_FSReelFrame;
        public PhantomTexture pTexture_FSTeethBottom;
        public PhantomTexture pTexture_FSTeethTop;
        public PhantomTexture pTexture_FSSpinsLeft;
        public PhantomTexture pTexture_FSTotalBet;
        public PhantomTexture pTexture_TotalBetMeter;
        public PhantomTexture pTexture_TransitionBackgroundBonus;
        public PhantomTexture pTexture_TeethBottom;
        public PhantomTexture pTexture_TeethTop;
        public PhantomTexture pTexture_Win;
        /// <summary>
        /// InitializeAssets replaces this array with a fresh one of length 8. The loop bound there,
        /// not this initializer, decides how many help pages are loaded.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPages = new PhantomTexture[8];
        /// <summary>
        /// Also reallocated in InitializeAssets. After it runs, the slots hold HelpButton_01, _03,
        /// _02 and _04, because the two middle slots are overwritten after the loop.
        /// </summary>
        public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];

        /// <summary>
        /// Frame order in each symbol tile map is the order of the name array it is built from. For
        /// this map, frame 0 is Wild, 1 is Dean, 2 is Redhead, and so on up to 12 for Bonus.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_BigTopMainStaticSymbols;
        public PhantomTileMap pTileMap_BigBotMainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        public PhantomTileMap pTileMap_BigTopFreeStaticSymbols;
        public PhantomTileMap pTileMap_BigBotFreeStaticSymbols;
        public PhantomTileMap pTileMap_Anticipation;
        public PhantomTileMap pTileMap_BigWinTally;
        public PhantomTileMap pTileMap_BonusAnim;
        public PhantomTileMap pTileMap_BonuHitAnim;
        public PhantomTileMap pTileMap_DeansHeadAnim;
        public PhantomTileMap pTileMap_DeanSymbols;
        public PhantomTileMap pTileMap_Foot;
        public PhantomTileMap pTileMap_Infotext;
        public PhantomTileMap pTileMap_Snap;
        public PhantomTileMap pTileMap_SymbolAnticipation;
        public PhantomTileMap pTileMap_TransitionBackground;
        public PhantomTileMap pTileMap_WildAnim;
        /// <summary>
        /// Filled by slot: 0 is the animated wild, 1 is Dean, and 2 to 11 are static symbols. Slots
        /// 12 to 23 are BigTop frames 0 to 11 and 24 to 35 are BigBot frames 0 to 11. Slot 36 is
        /// the bonus animation and 37 is a still wild frame.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// Uses the same slot layout as pAnimTilemap_Main but is built from the free-spin maps.
        /// Slot 0 here differs: it gets no second tile map and ends at 0 instead of 18.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Free;
        public AnimatingTileMap pAnimTilemap_BigWinTally;
        public AnimatingTileMap pAnimTilemap_DeansHead;
        public AnimatingTileMap pAnimTilemap_Foot;
        public AnimatingTileMap pAnimTilemap_Snap;

        public PhantomFont pFont_MessageBarFont;
        public PhantomFont pFont_MessageFont;
        public PhantomFont pFont_MeterFont;
        public PhantomFont pFont_WinFont;

        /// <summary>
        /// Holds 17 entries that InitializeAssets writes by index without reallocating. This length
        /// must therefore cover the highest index written there, which is 16.
        /// </summary>
        public PhantomSample[] pSample_BaseSpinStingers = new PhantomSample[17];
        /// <summary>
        /// Holds 19 entries, indices 0 to 18, also written in place. Many entries share one of
        /// three sample keys.
        /// </summary>
        public PhantomSample[] pSample_FreeSpinStingers = new PhantomSample[19];
        public PhantomSample pSample_BBDBangupLoop;
        public PhantomSample pSample_BBDBangupStingerAb;
        public PhantomSample pSample_BBDBangupStingerBb;
        public PhantomSample pSample_BBDBangupStingerEb;
        public PhantomSample pSample_BBDLoop;
        public PhantomSample pSample_Pool_Party_Anticipation;
        public PhantomSample pSample_Pool_Party_Bonus_Trigger;
        public PhantomSample pSample_Pool_Party_Bonus_Trigger3;
        public PhantomSample pSample_Pool_Party1;
        public PhantomSample pSample_Pool_Party1_Bangups;

        /// <summary>
        /// Built from the text resource registered under DeanMartinsPoolParty96Percent.
        /// </summary>
        public MathLoader ml_DeanMartinsPoolParty;
        /// <summary>
        /// Built from the text resource registered under DeanMartinPoolPartyUnityScreenCoords. That
        /// name is spelled without the "s" that the math file name has, and lookups must match it
        /// exactly.
        /// </summary>
        public CoordLoader cl_DeanMartinsPoolParty;



        /// <summary>
        /// Hands the atlas to the base class as an ILoader. All registration and lookup happen in
        /// the two overrides below, not in the constructor.
        /// </summary>
        public DeanMartinsPoolPartyAssetMap(Atlas atlas) : base((ILoader)atlas)
        {
        }

        /// <summary>
        /// Reads no data itself; it only records which keys the bundle must provide.
        /// InitializeAssets later asks for these same keys, so renaming an audio or text key here
        /// means renaming it there as well.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Calls the base version first, so any configs it adds come before this game's config
            // in assetConfigs.
            base.InitAssetConfigs();

            // All registrations for this game go into one config tied to this bundle file name.
            AssetConfig assetConfig = new AssetConfig("DeanMartinsPoolParty.unity3d");
            // The helper receives a prefix and a count for each group (Alpha 5, NonAlpha 10, Fonts
            // 1). Every texture, tile-frame and font name read in InitializeAssets has to exist
            // somewhere in these JSON files.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 5);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 10);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
            // Each audio entry pairs a lookup key with the SND_ prefix and the asset name inside
            // the bundle. InitializeAssets reads samples only through the key.
            assetConfig.AddFileToLoad(new AssetData("SND_BBDBangupLoop", "BBDBangupLoop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BBDBangupStingerAb", "BBDBangupStingerAb", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BBDBangupStingerBb", "BBDBangupStingerBb", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BBDBangupStingerEb", "BBDBangupStingerEb", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BBDLoop", "BBDLoop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party_Anticipation", "Pool_Party_Anticipation", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party_Bonus_Trigger", "Pool_Party_Bonus_Trigger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party_Bonus_Trigger3", "Pool_Party_Bonus_Trigger3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party1", "Pool_Party1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party1_Bangups", "Pool_Party1_Bangups", AssetType.Audio));
            // The key spells the sharp as "CSharp", while the bundle asset name keeps the '#'
            // character. Code elsewhere in this class uses only the key form; the same applies to
            // DSharp two lines below.
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party1_Bangups_End_CSharp", "Pool_Party1_Bangups_End_C#", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party1_Bangups_End_C", "Pool_Party1_Bangups_End_C", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Pool_Party1_Bangups_End_DSharp", "Pool_Party1_Bangups_End_D#", AssetType.Audio));
            // Text assets are registered under a single name. The same names are passed to
            // GetMathLoader and GetCoordLoader at the end of InitializeAssets.
            assetConfig.AddFileToLoad(new AssetData("DeanMartinsPoolParty96Percent", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("DeanMartinPoolPartyUnityScreenCoords", AssetType.Text));
            // Adding the config to the inherited assetConfigs list is the only step here that
            // hands it to the base class.
            this.assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Fills every field in a fixed sequence: textures, lists of frame names, tile maps,
        /// animated wrappers, fonts, samples, and finally the math and coordinate loaders. Wrappers
        /// read tile maps assigned earlier in this method, and the bonus slots call GetNumFrames on
        /// one of them, so moving a tile-map assignment below its wrapper would leave that wrapper
        /// with a null map.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Replaces the array made by the field initializer. The length here must equal the
            // loop bound below.
            this.pTextures_HelpPages = new PhantomTexture[8];
            for (int i = 0; i < 8; i++)
            {
                // Page names come from the helper for i = 0 to 7. Changing the count means
                // changing both the array length and the loop bound.
                this.pTextures_HelpPages[i] = base.GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("Page", i));
            }
            this.pTextures_HelpButton = new PhantomTexture[4];
            for (int j = 0; j < 4; j++)
            {
                // Builds "HelpButton_0" followed by j+1, giving HelpButton_01 to HelpButton_04.
                // The single leading zero only yields two-digit names while the count stays at 9
                // or below.
                this.pTextures_HelpButton[j] = base.GetPhantomTextureFromJSON("HelpButton_0" + (j + 1).ToString());
            }

            // Runs after the loop, so slot 1 ends up with HelpButton_03 and slot 2 with
            // HelpButton_02. The loop's loads for these two slots are replaced.
            this.pTextures_HelpButton[1] = base.GetPhantomTextureFromJSON("HelpButton_03");
            this.pTextures_HelpButton[2] = base.GetPhantomTextureFromJSON("HelpButton_02");
            this.pTexture_ReelPlateDrawable = base.GetPhantomTextureFromJSON("ReelPlate");
            this.pTexture_FreeSpinReelPlateDrawable = base.GetPhantomTextureFromJSON("FSReelPlate");
            this.pTexture_BaseReelFrame = base.GetPhantomTextureFromJSON("BaseReelFrame");
            this.pTexture_BigWinTally = base.GetPhantomTextureFromJSON("BigWinTally");
            this.pTexture_BigWinGraphic = base.GetPhantomTextureFromJSON("BigWinGraphic");
            this.pTexture_BankRollMeter = base.GetPhantomTextureFromJSON("BankRollMeter");
            this.pTexture_BurstLinesBottom = base.GetPhantomTextureFromJSON("BurstLinesBottom");
            this.pTexture_BurstLinesTop = base.GetPhantomTextureFromJSON("BurstLinesTop");
            this.pTexture_FSCashBankroll = base.GetPhantomTextureFromJSON("FSCashBankroll");
            this.pTexture_FSCreditsBankroll = base.GetPhantomTextureFromJSON("FSCreditsBankroll");
            this.pTexture_FSReelFrame = base.GetPhantomTextureFromJSON("FSReelFrame");
            // The asset key differs from the field name. The free-spin bottom teeth come from
            // "FSTeeth", the top from "FSTeethTop", and the base-game bottom below from "BSTeeth".
            this.pTexture_FSTeethBottom = base.GetPhantomTextureFromJSON("FSTeeth");
            this.pTexture_FSTeethTop = base.GetPhantomTextureFromJSON("FSTeethTop");
            this.pTexture_FSSpinsLeft = base.GetPhantomTextureFromJSON("FSSpinsLeft");
            this.pTexture_FSTotalBet = base.GetPhantomTextureFromJSON("FSTotalBet");
            this.pTexture_TotalBetMeter = base.GetPhantomTextureFromJSON("TotalBetMeter");
            this.pTexture_TransitionBackgroundBonus = base.GetPhantomTextureFromJSON("TransitionBackgroundBonus");
            this.pTexture_TeethBottom = base.GetPhantomTextureFromJSON("BSTeeth");
            this.pTexture_TeethTop = base.GetPhantomTextureFromJSON("TeethTop");
            this.pTexture_Win = base.GetPhantomTextureFromJSON("Win");
          
            // A two-frame map: frame 0 is Dean and frame 1 is FSDean. Slot 1 of the main array
            // picks frame 0, and slot 1 of the free array picks frame 1.
            string[] textures = new string[]
			    {
                    "Dean",
				    "FSDean"
			    };
            // A frame's index is its position in this list: Wild 0 through Jack 11, then Bonus 12.
            // Main slots 2 to 11 use these same numbers, so slot n shows frame n. Frames 1 and 12
            // exist in the map, but no Main slot is built from them.
            string[] textures2 = new string[]
            {
                "Wild",
                "Dean",
                "Redhead",
                "Brunette",
                "Blonde",
                "Champagne",
                "Sunglasses",
                "Duck",
                "Ace",
                "King",
                "Queen",
                "Jack",
                "Bonus"
            };
            // Uses the same 13 positions for the free-spin map. Position, not spelling, decides
            // which slot a frame lands in, and each string must match a key in the loaded JSON
            // exactly.
            string[] textures3 = new string[]
            {
                "Wild",
                "FSDean",
                "FSRedhead",
                "FSBrunette",
                "FSBlond",
                "FSChampagne",
                "FSGlasses",
                "FSSwan",
                "FSAce",
                "FSKing",
                "FSQueen",
                "FSJack",
                "Bonus"
            };
            // Holds 13 positions, with a wild at 0 and Bonus at 12. Main slot 12+k uses frame k
            // for k = 0 to 11, so position 12 is never reached from those slots.
            string[] textures4 = new string[]
            {
                "JumboWildA",
                "FSJumboDeanA",
                "FSJumboRedheadA",
                "FSJumboBrunetteA",
                "FSJumboBlondeA",
                "FSJumboChampagneA",
                "FSJumboSunglassesA",
                "FSJumboDuckA",
                "FSJumboAceA",
                "FSJumboKingA",
                "FSJumboQueenA",
                "FSJumboJackA",
                "Bonus"
            };
            // The counterpart list read by the bottom slots. Main slot 24+k uses frame k.
            string[] textures5 = new string[]
            {
                "JumboWildB",
                "FSJumboDeanB",
                "FSJumboRedheadB",
                "FSJumboBrunetteB",
                "FSJumboBlondB",
                "FSJumboChampagneB",
                "FSJumboSunglassesB",
                "FSJumboDuckB",
                "FSJumboAceB",
                "FSJumboKingB",
                "FSJumboQueenB",
                "FSJumboJackB",
                "Bonus"
            };
            // This list and textures7 repeat textures4 and textures5 entry for entry. As a result,
            // the free-spin BigTop and BigBot maps are built from the same frame names as the main
            // ones.
            string[] textures6 = new string[]
            {
                "JumboWildA",
                "FSJumboDeanA",
                "FSJumboRedheadA",
                "FSJumboBrunetteA",
                "FSJumboBlondeA",
                "FSJumboChampagneA",
                "FSJumboSunglassesA",
                "FSJumboDuckA",
                "FSJumboAceA",
                "FSJumboKingA",
                "FSJumboQueenA",
                "FSJumboJackA",
                "Bonus"
            };
            string[] textures7 = new string[]
            {
                "JumboWildB",
                "FSJumboDeanB",
                "FSJumboRedheadB",
                "FSJumboBrunetteB",
                "FSJumboBlondB",
                "FSJumboChampagneB",
                "FSJumboSunglassesB",
                "FSJumboDuckB",
                "FSJumboAceB",
                "FSJumboKingB",
                "FSJumboQueenB",
                "FSJumboJackB",
                "Bonus"
            };
            // Snap_01 fills positions 0 to 2 and Snap_02 fills position 3. Repeating a name makes
            // that image occupy several consecutive frames, and pAnimTilemap_Snap is created with
            // 0 and 3 over these four positions.
            string[] textures8 = new string[]
            {
                "Snap_01",
                "Snap_01",
                "Snap_01",
                "Snap_02"
            };
            // Foot_01 sits at positions 0 and 1 and Foot_03 at 2 and 3. pAnimTilemap_Foot is
            // created with 0 and 3 over them.
            string[] textures9 = new string[]
            {
                "Foot_01",
                "Foot_01",
                "Foot_03",
                "Foot_03"
            };
            // Lists 28 entries: _01 at positions 0 to 7, _02 at 8, _03 at 9 to 16, _04 at 17 to 26
            // and _05 at 27. The 0 and 14 passed to pAnimTilemap_DeansHead fall on _01, _02 and
            // the first six _03 positions.
            string[] textures10 = new string[]
            {
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_01",
                "DeansHeadAnim_02",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_03",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_04",
                "DeansHeadAnim_05"
            };
            // Each map is created from its name array in order, before any AnimatingTileMap below
            // refers to it.
            this.pTileMap_MainStaticSymbols = base.GetPhantomTileMap(textures2);
            this.pTileMap_FreeStaticSymbols = base.GetPhantomTileMap(textures3);
            // The A lists feed the BigTop maps and the B lists feed the BigBot maps, for both the
            // main and the free-spin pairs.
            this.pTileMap_BigTopMainStaticSymbols = base.GetPhantomTileMap(textures4);
            this.pTileMap_BigBotMainStaticSymbols = base.GetPhantomTileMap(textures5);
            this.pTileMap_BigTopFreeStaticSymbols = base.GetPhantomTileMap(textures6);
            this.pTileMap_BigBotFreeStaticSymbols = base.GetPhantomTileMap(textures7);
            // DeanSymbols is kept apart from the static maps because slot 1 of each array takes
            // its image from here rather than from frame 1 of textures2 or textures3.
            this.pTileMap_DeanSymbols = base.GetPhantomTileMap(textures);
            // These maps get their names from the helper, using a prefix and a count per sequence
            // (9, 13, 17, 11, 5, 19, 12, 6). Changing a count changes how many names are requested
            // from the atlas.
            this.pTileMap_Anticipation = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Anticipation_", 9));
            this.pTileMap_BigWinTally = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BigWinTallyAnim_", 13));
            this.pTileMap_BonusAnim = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusAnim_", 17));
            this.pTileMap_BonuHitAnim = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusHitAnim_", 11));
            this.pTileMap_DeansHeadAnim = base.GetPhantomTileMap(textures10);
            this.pTileMap_Foot = base.GetPhantomTileMap(textures9);
            this.pTileMap_Infotext = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Infotext_", 5));
            this.pTileMap_WildAnim = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildAnim_", 19));
            this.pTileMap_Snap = base.GetPhantomTileMap(textures8);
            this.pTileMap_SymbolAnticipation = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SymbolAnticipation_", 12));
            this.pTileMap_TransitionBackground = base.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TransitionBackground_", 6));
            // The 13 names requested for pTileMap_BigWinTally are wrapped with 0 and 9, a 16f
            // value matching the symbol slots, and a trailing false that the three wrappers below
            // omit.
            this.pAnimTilemap_BigWinTally = new AnimatingTileMap(this.pTileMap_BigWinTally, 0, 9, 16f, false);
            // DeansHead, Snap and Foot all start at 0 and pass 2f, 2f and 4f as their last
            // argument.
            this.pAnimTilemap_DeansHead = new AnimatingTileMap(this.pTileMap_DeansHeadAnim, 0, 14, 2f);
            this.pAnimTilemap_Snap = new AnimatingTileMap(this.pTileMap_Snap, 0, 3, 2f);
            this.pAnimTilemap_Foot = new AnimatingTileMap(this.pTileMap_Foot, 0, 3, 4f);
            // The length of 38 covers slots 0 to 37. Slots are assigned out of order, with 0, 37
            // and 36 last, but all 38 are set before fonts are loaded.
            this.pAnimTilemap_Main = new AnimatingTileMap[38];
            // Slot 1 takes DeanSymbols frame 0, which is Dean.
            this.pAnimTilemap_Main[1] = new AnimatingTileMap(this.pTileMap_DeanSymbols, null, 0, 0, 0, 16f);
            // Slots 2 to 11 pass their own slot number as the frame index into the main static
            // map. For example, slot 5 shows frame 5, which is Champagne.
            this.pAnimTilemap_Main[2] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Main[3] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Main[4] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Main[5] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Main[6] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[7] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[8] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[9] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[10] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[11] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f);
            // Here the slot equals 12 plus the frame. Slot 17 therefore shows BigTop frame 5,
            // which is FSJumboChampagneA.
            this.pAnimTilemap_Main[12] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Main[13] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Main[14] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Main[15] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Main[16] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Main[17] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Main[18] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[19] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[20] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[21] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[22] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[23] = new AnimatingTileMap(this.pTileMap_BigTopMainStaticSymbols, null, 11, 0, 0, 16f);
            // Here the slot equals 24 plus the frame. Slot 29 shows BigBot frame 5,
            // FSJumboChampagneB, so jumbo symbol k uses slots 12+k and 24+k.
            this.pAnimTilemap_Main[24] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Main[25] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Main[26] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Main[27] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Main[28] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Main[29] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Main[30] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[31] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[32] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[33] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[34] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[35] = new AnimatingTileMap(this.pTileMap_BigBotMainStaticSymbols, null, 11, 0, 0, 16f);
            // The wild map is passed in both map positions, and 18 is the last index of the 19
            // names requested for pTileMap_WildAnim.
            this.pAnimTilemap_Main[0] = new AnimatingTileMap(this.pTileMap_WildAnim, this.pTileMap_WildAnim, 0, 0, 18, 16f);
            // Slot 37 reuses frame 0 (Wild) of the main static map as a still image, separate from
            // the animated slot 0.
            this.pAnimTilemap_Main[37] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 0, 0, 0, 16f);
            // GetNumFrames is read at this point, so pTileMap_BonusAnim must already be built. Its
            // result minus one is the last valid frame index; for example, 17 frames give 16.
            this.pAnimTilemap_Main[36] = new AnimatingTileMap(this.pTileMap_BonusAnim, this.pTileMap_BonusAnim, 0, 0, this.pTileMap_BonusAnim.GetNumFrames() - 1, 16f);
            // A fresh 38-slot array with the same layout, filled from the free-spin maps.
            this.pAnimTilemap_Free = new AnimatingTileMap[38];
            // Takes DeanSymbols frame 1, which is FSDean, where the main array used frame 0.
            this.pAnimTilemap_Free[1] = new AnimatingTileMap(this.pTileMap_DeanSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Free[2] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Free[3] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Free[4] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Free[5] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Free[6] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Free[7] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Free[8] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Free[9] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Free[10] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Free[11] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Free[12] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Free[13] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Free[14] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Free[15] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Free[16] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Free[17] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Free[18] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Free[19] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Free[20] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Free[21] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Free[22] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Free[23] = new AnimatingTileMap(this.pTileMap_BigTopFreeStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Free[24] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Free[25] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Free[26] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Free[27] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Free[28] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Free[29] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Free[30] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Free[31] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Free[32] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Free[33] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Free[34] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Free[35] = new AnimatingTileMap(this.pTileMap_BigBotFreeStaticSymbols, null, 11, 0, 0, 16f);
            // Unlike Main slot 0, this gets no second map and passes 0 as its last frame value.
            this.pAnimTilemap_Free[0] = new AnimatingTileMap(this.pTileMap_WildAnim, null, 0, 0, 0, 16f);
            this.pAnimTilemap_Free[37] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, 0, 0, 0, 16f);
            // Built the same way as Main slot 36, from the same bonus map and its last frame
            // index.
            this.pAnimTilemap_Free[36] = new AnimatingTileMap(this.pTileMap_BonusAnim, this.pTileMap_BonusAnim, 0, 0, this.pTileMap_BonusAnim.GetNumFrames() - 1, 16f);
            // All four fonts come from the same "Fonts1" source and differ only in the name prefix
            // passed.
            this.pFont_MessageBarFont = base.GetPhantomFont("Fonts1", "MessageBarFont_");
            this.pFont_MessageFont = base.GetPhantomFont("Fonts1", "MessageFont_");
            this.pFont_MeterFont = base.GetPhantomFont("Fonts1", "MeterFont_");
            this.pFont_WinFont = base.GetPhantomFont("Fonts1", "WinFont_");
            // Indices 0 to 12 cycle through C, DSharp and CSharp, and indices 13 to 16 alternate
            // CSharp and C. Only the index tells apart entries that share a key.
            this.pSample_BaseSpinStingers[0] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            this.pSample_BaseSpinStingers[1] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp", true);
            this.pSample_BaseSpinStingers[2] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp", true);
            this.pSample_BaseSpinStingers[3] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            this.pSample_BaseSpinStingers[4] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp", true);
            this.pSample_BaseSpinStingers[5] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp", true);
            this.pSample_BaseSpinStingers[6] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            this.pSample_BaseSpinStingers[7] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp", true);
            this.pSample_BaseSpinStingers[8] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp", true);
            this.pSample_BaseSpinStingers[9] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            this.pSample_BaseSpinStingers[10] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp", true);
            this.pSample_BaseSpinStingers[11] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp", true);
            this.pSample_BaseSpinStingers[12] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            this.pSample_BaseSpinStingers[13] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp", true);
            this.pSample_BaseSpinStingers[14] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            this.pSample_BaseSpinStingers[15] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp", true);
            this.pSample_BaseSpinStingers[16] = this.GetPhantomSample("SND_Pool_Party1_Bangups_End_C", true);
            // Index 0 and index 18 are both Eb. Eb also appears at indices 3, 6, 8, 10, 12 and 15,
            // and Ab and Bb fill the rest.
            this.pSample_FreeSpinStingers[0] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[1] = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_FreeSpinStingers[2] = this.GetPhantomSample("SND_BBDBangupStingerBb", true);
            this.pSample_FreeSpinStingers[3] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[4] = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_FreeSpinStingers[5] = this.GetPhantomSample("SND_BBDBangupStingerBb", true);
            this.pSample_FreeSpinStingers[6] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[7] = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_FreeSpinStingers[8] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[9] = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_FreeSpinStingers[10] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[11] = this.GetPhantomSample("SND_BBDBangupStingerBb", true);
            this.pSample_FreeSpinStingers[12] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[13] = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_FreeSpinStingers[14] = this.GetPhantomSample("SND_BBDBangupStingerBb", true);
            this.pSample_FreeSpinStingers[15] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_FreeSpinStingers[16] = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_FreeSpinStingers[17] = this.GetPhantomSample("SND_BBDBangupStingerBb", true);
            this.pSample_FreeSpinStingers[18] = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            // The three StingerXb fields use keys already read into pSample_FreeSpinStingers, but
            // each field gets its own GetPhantomSample call.
            this.pSample_BBDBangupLoop = this.GetPhantomSample("SND_BBDBangupLoop", true);
            this.pSample_BBDBangupStingerAb = this.GetPhantomSample("SND_BBDBangupStingerAb", true);
            this.pSample_BBDBangupStingerBb = this.GetPhantomSample("SND_BBDBangupStingerBb", true);
            this.pSample_BBDBangupStingerEb = this.GetPhantomSample("SND_BBDBangupStingerEb", true);
            this.pSample_BBDLoop = this.GetPhantomSample("SND_BBDLoop", true);
            this.pSample_Pool_Party_Anticipation = this.GetPhantomSample("SND_Pool_Party_Anticipation", true);
            this.pSample_Pool_Party_Bonus_Trigger = this.GetPhantomSample("SND_Pool_Party_Bonus_Trigger", true);
            this.pSample_Pool_Party_Bonus_Trigger3 = this.GetPhantomSample("SND_Pool_Party_Bonus_Trigger3", true);
            this.pSample_Pool_Party1 = this.GetPhantomSample("SND_Pool_Party1", true);
            this.pSample_Pool_Party1_Bangups = this.GetPhantomSample("SND_Pool_Party1_Bangups", true);
            // The loaders come last and use the text names registered in InitAssetConfigs
            // unchanged. The two false arguments are the only options given to the math loader.
            this.ml_DeanMartinsPoolParty = base.GetMathLoader("DeanMartinsPoolParty96Percent", false, false);
            this.cl_DeanMartinsPoolParty = base.GetCoordLoader("DeanMartinPoolPartyUnityScreenCoords");
        }
    }
}
