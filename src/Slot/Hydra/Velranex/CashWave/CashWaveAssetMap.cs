
/*
 * Declares the art, sound and text-data assets the Cash Wave slot reads from the CashWave.unity3d
 * bundle, and builds them into public fields that game code reads. InitAssetConfigs lists what to
 * load: three groups of JSON sheets, the math and screen-coordinate text documents, and the audio
 * clips. InitializeAssets then fetches each asset by name into a field, building the symbol and
 * effect animations from those sheets. The setup calls run in a fixed order because SetupSymbols
 * builds its animations from tile maps that SetupTileMaps creates. Names used to fetch assets must
 * match the names registered in InitAssetConfigs, so a sound or document added in one place needs
 * its partner in the other.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWave
{
    public class CashWaveAssetMap : AssetMap
    {
        public PhantomTexture pTexture_FreePlate;
        public PhantomTexture pTexture_MainPlate;
        public PhantomTexture pTexture_MainReelFrame;
        public PhantomTexture pTexture_FreeReelFrame;

        public PhantomTexture pTexture_TransInScreen;
        public PhantomTexture pTexture_TransOutScreen;
        public PhantomTexture pTexture_BSDashUnderlay;
        public PhantomTexture pTexture_FSDashUnderlay;
        public PhantomTexture pTexture_ClickToContinue;
        public PhantomTexture pTexture_FGBlankSymbol;
        /// <summary>
        /// Five help pages, index 0 holding Page01.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPages;
        public PhantomTexture[] pTextures_ReelplateBorders;
        public AnimatingTileMap pAnim_WaveAnim;
        public AnimatingTileMap pAnim_ExpandingWildOverlay;
        public AnimatingTileMap pAnim_MainBonusSymbolHitAnim;
        /// <summary>
        /// Both symbol arrays are indexed by symbol ID from CashWaveSlotEnums, 0 for the wild up to
        /// 11 for the bonus, and SetupSymbols fills all twelve slots of each.
        /// </summary>
        public AnimatingTileMap[] pAnims_MainSymbols;
        public AnimatingTileMap[] pAnims_FreeSymbols;
        public PhantomTileMap pTileMap_MainWildSymbolAnim;
        public PhantomTileMap pTileMap_MainGirlSymbolAnim;
        public PhantomTileMap pTileMap_MainBonusSymbolAnim;
        public PhantomTileMap pTileMap_FreeWildSymbolAnim;
        public PhantomTileMap pTileMap_FreeGirlSymbolAnim;
        /// <summary>
        /// Twelve-tile sheets of symbol images, one tile per symbol ID, in the order of
        /// GetMainSymbolString and GetFreeSymbolString.
        /// </summary>
        public PhantomTileMap pTileMap_MainSymbolSet;
        public PhantomTileMap pTileMap_FreeSymbolSet;

        /// <summary>
        /// A six-frame sheet; unlike the other sheets, its frame count is a literal in
        /// SetupTileMaps rather than a named constant.
        /// </summary>
        public PhantomTileMap pTile_5ofAKindAnim;

        public PhantomSample pSample_FSCreditStop;
        public PhantomSample pSample_FSCreditSync;
        public PhantomSample pSample_FSMusic;
        public PhantomSample pSample_CW_Outro;
        public PhantomSample pSample_CW_SlotIntro;
        public PhantomSample pSample_CW_Wait;
        public PhantomSample pSample_CW_Wave;
        public PhantomSample pSample_MERC_Ant_01;
        public PhantomSample pSample_MERC_Ant_02;
        public PhantomSample pSample_MERC_Ant_03;
        public PhantomSample pSample_MERC_Ant_SKILL;
        public PhantomSample pSample_CoinBurst;
        public PhantomSample pSample_norvatixStart;
        public PhantomSample pSample_reelstop;
        public PhantomSample pSample_WinAlarm_2SecLoop;
        public PhantomSample pSample_WoHo;

        public PhantomSample[] pSamples_CelebrationMusic;
        public PhantomSample[] pSamples_StoryboardMusic;

        public CoordLoader coordLoader;
        public MathLoader mathLoader;
        public PhantomFont pFont_Tally;

        /// <summary>
        /// Each document name is used twice: to register the text file in InitAssetConfigs and to
        /// build its loader in SetupLoaders, so both places use the same key.
        /// </summary>
        private const string _DOC_MATH = "CashWave96";
        private const string _DOC_COORDS = "CashWaveUNITYScreenCoords";
        /// <summary>
        /// The playback speed given to each AnimatingTileMap created in this class.
        /// </summary>
        private const float _STANDARD_FRAMERATE = 16;

        /// <summary>
        /// Frame counts of the animation sheets. They set how many frame names are requested for
        /// each sheet and, minus one, the last frame index played.
        /// </summary>
        public const int FRAMECOUNT_WAVE = 17;
        public const int FRAMECOUNT_MAIN_WILD_SYMBOL = 31;
        public const int FRAMECOUNT_MAIN_GIRL_SYMBOL = 23;
        public const int FRAMECOUNT_MAIN_BONUS_HIT = 8;
        public const int FRAMECOUNT_MAIN_BONUS_SYMBOL = 18;
        public const int FRAMECOUNT_WILD_OVERLAY = 30;
        public const int FRAMECOUNT_FREE_GIRL_SYMBOL = 24;
        public const int FRAMECOUNT_FREE_WILD_SYMBOL = 30;


        public CashWaveAssetMap(Atlas atlas) : base(atlas) { }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // One config covers the whole bundle; it is added to assetConfigs only after every
            // file below has been listed on it.
            AssetConfig mainAssetConfig = new AssetConfig("CashWave.unity3d");

            // Registers the sheet groups by name and count: 3 Alpha, 12 NonAlpha and 1 Fonts.
            // SetupFonts later reads its font from Fonts1.
            AssetMapHelper.AddJsonFilesToAssetConfig(mainAssetConfig, "Alpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(mainAssetConfig, "NonAlpha", 12);
            AssetMapHelper.AddJsonFilesToAssetConfig(mainAssetConfig, "Fonts", 1);

            mainAssetConfig.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            mainAssetConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            
            //SOUNDS
            AddSoundsToConfig(mainAssetConfig);

            assetConfigs.Add(mainAssetConfig);
        }

        /// <summary>
        /// SetupTileMaps must run before SetupSymbols, which reads pTileMap_MainSymbolSet,
        /// pTileMap_FreeSymbolSet and the wild, girl and bonus animation sheets; swapping them
        /// would build symbols from unset fields.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            SetupLoaders();
            SetupTextures();
            SetupTileMaps();
            SetupSymbols();

            SetupFonts();
            SetupSounds();
            SetupAnimatedTileMaps();
        }

        private void SetupLoaders()
        {
            mathLoader = GetMathLoader(_DOC_MATH, false, false);
            coordLoader = GetCoordLoader(_DOC_COORDS);
        }

        private void SetupTextures()
        {
            pTexture_FreePlate = GetPhantomTextureFromJSON("FSReelPlate");
            pTexture_MainPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_MainReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_FreeReelFrame = GetPhantomTextureFromJSON("FSReelFrame");

            pTexture_TransInScreen = GetPhantomTextureFromJSON("TransInScreen");
            pTexture_TransOutScreen = GetPhantomTextureFromJSON("TransOutScreen");
            pTexture_BSDashUnderlay = GetPhantomTextureFromJSON("BSDashUnderlay");
            pTexture_FSDashUnderlay = GetPhantomTextureFromJSON("FSDashUnderlay");
            // The click-to-continue field holds the SpinToStart image.
            pTexture_ClickToContinue = GetPhantomTextureFromJSON("SpinToStart");
            pTexture_FGBlankSymbol = GetPhantomTextureFromJSON("FGBlankSymbol");

            // Page names are built as Page0 plus a 1-based number, so i = 0 gives Page01 and i = 4
            // gives Page05. The fixed 0 only fits up to nine pages; a tenth page would ask for
            // Page010.
            pTextures_HelpPages = new PhantomTexture[5];
            for (int i = 0; i < 5; i++)
            {
                pTextures_HelpPages[i] = GetPhantomTextureFromJSON("Page0" + (i + 1));
            }

            // The borders are stored top, left, bottom, right at indexes 0 to 3. This is not the
            // order of the COORDS_*BG constants in CashWaveSlotEnums (bottom 16, right 17, top 18,
            // left 19), so a border index does not line up with those constants.
            pTextures_ReelplateBorders = new PhantomTexture[4];
            pTextures_ReelplateBorders[0] = GetPhantomTextureFromJSON("TopBackground");
            pTextures_ReelplateBorders[1] = GetPhantomTextureFromJSON("LeftBackground");
            pTextures_ReelplateBorders[2] = GetPhantomTextureFromJSON("BottomBackground");
            pTextures_ReelplateBorders[3] = GetPhantomTextureFromJSON("RightBackground");
        }

        private void SetupTileMaps()
        {
            // Each call requests the given number of frame names built from the sheet name plus an
            // underscore, for example 31 for the main wild sheet.
            pTileMap_MainWildSymbolAnim = SetupPhantomTileMap("WildSymbolAnim", FRAMECOUNT_MAIN_WILD_SYMBOL);
            pTileMap_MainGirlSymbolAnim = SetupPhantomTileMap("GirlSymbolAnim", FRAMECOUNT_MAIN_GIRL_SYMBOL);
            pTileMap_MainBonusSymbolAnim = SetupPhantomTileMap("FreeGamesSymbolAnim", FRAMECOUNT_MAIN_BONUS_SYMBOL);

            pTileMap_FreeGirlSymbolAnim = SetupPhantomTileMap("FSGirlSymbolAnim", FRAMECOUNT_FREE_GIRL_SYMBOL);
            pTileMap_FreeWildSymbolAnim = SetupPhantomTileMap("FSWildSymboAnim", FRAMECOUNT_FREE_WILD_SYMBOL);

            pTile_5ofAKindAnim = SetupPhantomTileMap("5ofAKindAnim", 6);

            // These sheets come from explicit name lists with one tile per symbol ID, which lets
            // SetupSymbols use the symbol ID as the tile index.
            pTileMap_MainSymbolSet = GetPhantomTileMap(GetMainSymbolString());
            pTileMap_FreeSymbolSet = GetPhantomTileMap(GetFreeSymbolString());
        }

        private void SetupAnimatedTileMaps()
        {
            // The wild overlay keeps whatever loop setting AnimatingTileMap starts with; only the
            // bonus hit and wave animations are set not to loop below.
            pAnim_ExpandingWildOverlay = SetupAnimatingTileMap("FSExpandingWildSymbol", FRAMECOUNT_WILD_OVERLAY, _STANDARD_FRAMERATE);
            pAnim_MainBonusSymbolHitAnim = SetupAnimatingTileMap("FreeGamesSymbolHitAnim", FRAMECOUNT_MAIN_BONUS_HIT, _STANDARD_FRAMERATE);
            pAnim_MainBonusSymbolHitAnim.SetLoopFlag(false);

            pAnim_WaveAnim = SetupAnimatingTileMap("WaveTransAnim", FRAMECOUNT_WAVE, _STANDARD_FRAMERATE);
            pAnim_WaveAnim.SetLoopFlag(false);
        }

        private void SetupSymbols()
        {
            // Twelve slots, matching CashWaveSlotEnums.SYMBOL_COUNT and the twelve names in each
            // symbol list.
            pAnims_MainSymbols = new AnimatingTileMap[12];
            pAnims_FreeSymbols = new AnimatingTileMap[12];

            //normal symbols
            for (int i = 2; i < CashWaveSlotEnums.SYMBOL_BONUS; i++)
            {
                // Symbol IDs 2 to 10 have no animation sheet: both maps are the same symbol set
                // and all three index arguments equal the ID, so each points only at tile i.
                pAnims_MainSymbols[i] = new AnimatingTileMap(pTileMap_MainSymbolSet, pTileMap_MainSymbolSet, i, i, i, _STANDARD_FRAMERATE);
                pAnims_FreeSymbols[i] = new AnimatingTileMap(pTileMap_FreeSymbolSet, pTileMap_FreeSymbolSet, i, i, i, _STANDARD_FRAMERATE);
            }

            //wild
            pAnims_MainSymbols[0] = new AnimatingTileMap(pTileMap_MainSymbolSet, pTileMap_MainWildSymbolAnim, 0, 0, FRAMECOUNT_WILD_OVERLAY, _STANDARD_FRAMERATE, false, 0f, 0, 0);
            pAnims_FreeSymbols[0] = new AnimatingTileMap(pTileMap_FreeSymbolSet, pTileMap_FreeWildSymbolAnim, 0, 0, FRAMECOUNT_FREE_WILD_SYMBOL - 1, _STANDARD_FRAMERATE, false, 0f, 0, 0);

            //girl
            pAnims_MainSymbols[CashWaveSlotEnums.SYMBOL_GIRL] = new AnimatingTileMap(pTileMap_MainSymbolSet, pTileMap_MainGirlSymbolAnim, 1, 0, FRAMECOUNT_MAIN_GIRL_SYMBOL - 1, _STANDARD_FRAMERATE, false, 0f, 0, 0);
            pAnims_FreeSymbols[CashWaveSlotEnums.SYMBOL_GIRL] = new AnimatingTileMap(pTileMap_FreeSymbolSet, pTileMap_FreeGirlSymbolAnim, 1, 0, FRAMECOUNT_FREE_GIRL_SYMBOL - 1, _STANDARD_FRAMERATE, false, 0f, 0, 0);

            //bonus
            pAnims_MainSymbols[CashWaveSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(pTileMap_MainSymbolSet, pTileMap_MainBonusSymbolAnim, 11, 0, FRAMECOUNT_MAIN_BONUS_SYMBOL - 1, _STANDARD_FRAMERATE, false, 0f, 0, 0);
            // The free array holds this same object, not a copy, so the free game shows the main
            // bonus animation and any change made to it through either array.
            pAnims_FreeSymbols[CashWaveSlotEnums.SYMBOL_BONUS] = pAnims_MainSymbols[CashWaveSlotEnums.SYMBOL_BONUS];
        }

        private void SetupSounds()
        {
            // Each key fetched here is the first argument of an AssetData entry in
            // AddSoundsToConfig.
            pSample_CoinBurst = GetPhantomSample("SND_CoinBurst", true);

            pSample_FSCreditStop = GetPhantomSample("SND_CW_FGCreditStop", true);

            pSample_FSCreditSync = GetPhantomSample("SND_CW_FGCreditSync", true);

            // pSample_FSMusic takes the CW_JerkLoop clip.
            pSample_FSMusic = GetPhantomSample("SND_CW_JerkLoop", true);

            pSample_CW_Outro = GetPhantomSample("SND_CW_Outro", true);
            pSample_CW_SlotIntro = GetPhantomSample("SND_CW_SLOT_INTRO", true);
            pSample_CW_Wait = GetPhantomSample("SND_CW_Wait", true);
            pSample_CW_Wave = GetPhantomSample("SND_CW_Wave", true);

            pSample_MERC_Ant_01 = GetPhantomSample("SND_MERC_Ant_01", true);
            pSample_MERC_Ant_02 = GetPhantomSample("SND_MERC_Ant_02", true);
            pSample_MERC_Ant_03 = GetPhantomSample("SND_MERC_Ant_03", true);
            pSample_MERC_Ant_SKILL = GetPhantomSample("SND_MERC_Ant_SKILL", true);

            pSample_norvatixStart = GetPhantomSample("SND_norvatixStart", true);

            pSample_reelstop = GetPhantomSample("SND_reelstop", true);

            pSample_WinAlarm_2SecLoop = GetPhantomSample("SND_WinAlarm_2SecLoop", true);

            pSample_WoHo = GetPhantomSample("SND_WoHo", true);

            // Both arrays are indexed from 0, while the file names are numbered from 1. For
            // example, index 0 holds SND_S_NorvaTix_01 and SND_Rack_1.
            pSamples_StoryboardMusic = new PhantomSample[10];

            pSamples_StoryboardMusic[0] = GetPhantomSample("SND_S_NorvaTix_01", true);
            pSamples_StoryboardMusic[1] = GetPhantomSample("SND_S_NorvaTix_02", true);
            pSamples_StoryboardMusic[2] = GetPhantomSample("SND_S_NorvaTix_03", true);
            pSamples_StoryboardMusic[3] = GetPhantomSample("SND_S_NorvaTix_04", true);
            pSamples_StoryboardMusic[4] = GetPhantomSample("SND_S_NorvaTix_05", true);
            pSamples_StoryboardMusic[5] = GetPhantomSample("SND_S_NorvaTix_06", true);
            pSamples_StoryboardMusic[6] = GetPhantomSample("SND_S_NorvaTix_07", true);
            pSamples_StoryboardMusic[7] = GetPhantomSample("SND_S_NorvaTix_08", true);
            pSamples_StoryboardMusic[8] = GetPhantomSample("SND_S_NorvaTix_09", true);
            pSamples_StoryboardMusic[9] = GetPhantomSample("SND_S_NorvaTix_10", true);

            pSamples_CelebrationMusic = new PhantomSample[9];

            pSamples_CelebrationMusic[0] = GetPhantomSample("SND_Rack_1", true);
            pSamples_CelebrationMusic[1] = GetPhantomSample("SND_Rack_2", true);
            pSamples_CelebrationMusic[2] = GetPhantomSample("SND_Rack_3", true);
            pSamples_CelebrationMusic[3] = GetPhantomSample("SND_Rack_4", true);
            pSamples_CelebrationMusic[4] = GetPhantomSample("SND_Rack_5", true);
            pSamples_CelebrationMusic[5] = GetPhantomSample("SND_Rack_6", true);
            pSamples_CelebrationMusic[6] = GetPhantomSample("SND_Rack_7", true);
            pSamples_CelebrationMusic[7] = GetPhantomSample("SND_Rack_8", true);
            pSamples_CelebrationMusic[8] = GetPhantomSample("SND_Rack_9", true);
        }

        private void SetupFonts()
        {
            pFont_Tally = GetPhantomFont("Fonts1", "TallyFont_");
        }

        /// <summary>
        /// Registers 35 clips, each under a key made of SND_ plus the second argument; for example,
        /// key SND_Rack_1 goes with Rack_1. These keys match one to one the names SetupSounds
        /// fetches, so adding a sound takes an entry here and a fetch there.
        /// </summary>
        private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CoinBurst", "CoinBurst", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_FGCreditStop", "CW_FGCreditStop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_FGCreditSync", "CW_FGCreditSync", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_JerkLoop", "CW_JerkLoop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_Outro", "CW_Outro", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_SLOT_INTRO", "CW_SLOT_INTRO", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_Wait", "CW_Wait", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_CW_Wave", "CW_Wave", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MERC_Ant_01", "MERC_Ant_01", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MERC_Ant_02", "MERC_Ant_02", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MERC_Ant_03", "MERC_Ant_03", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_MERC_Ant_SKILL", "MERC_Ant_SKILL", AssetType.Audio));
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
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WinAlarm_2SecLoop", "WinAlarm_2SecLoop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_WoHo", "WoHo", AssetType.Audio));
        }

        /// <summary>
        /// Requests the given number of frame names and wraps the resulting sheet to run from frame
        /// 0 to size − 1; for WaveTransAnim with 17 frames, that is 0 to 16.
        /// </summary>
        private AnimatingTileMap SetupAnimatingTileMap(string assetName, int size, float animSpeed)
        {
            string[] strings = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);
            PhantomTileMap fullMap = GetPhantomTileMap(strings);

            return new AnimatingTileMap(fullMap, 0, size - 1, animSpeed);
        }

        /// <summary>
        /// Builds frame names the same way as SetupAnimatingTileMap but returns the raw sheet
        /// without wrapping it in an animation.
        /// </summary>
        private PhantomTileMap SetupPhantomTileMap(string assetName, int size)
        {
            string[] strings = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);
            return GetPhantomTileMap(strings);
        }

        /// <summary>
        /// A name's position in this list is the tile index SetupSymbols uses for it, so the list
        /// must follow the symbol ID order in CashWaveSlotEnums.
        /// </summary>
        private string[] GetMainSymbolString()
        {
            //wild, girl, bus, towel, flip_flops, ace, king, queen, jack, ten, nine, bonus

            return new string[]{
				"WildSymbolAnim_01",
				"GirlSymbolAnim_01",
			    "BusSymbol",
			    "TowelSymbol",
			    "FlipFlopsSymbol",
			    "AceSymbol",
			    "KingSymbol",
			    "QueenSymbol",
			    "JackSymbol",
			    "TenSymbol",
			    "NineSymbon",
                "FreeGamesSymbolAnim_01"};
        }

        /// <summary>
        /// Follows the same order rule as the main list. Index 11 repeats the main set's bonus
        /// name, so both sets show the same bonus tile.
        /// </summary>
        private string[] GetFreeSymbolString()
        {
            //wild, girl, bus, towel, flip_flops, ace, king, queen, jack, ten, nine, bonus
            return new string[]{
				"FSWildSymboAnim_01",
				"FSGirlSymbol",
			    "FSBusSymbol",
			    "FSTowelSymbol",
			    "FSFlipFlopsSymbol",
			    "FSAceSymbol",
			    "FSKingSymbol",
			    "FSQueenSymbol",
			    "FSJackSymbol",
			    "FSTenSymbol",
			    "FSNineSymbol",
                "FreeGamesSymbolAnim_01"};
        }
    }
}
