/*
 * Registers the files of the DiamondEternity asset bundle and then hands the loaded items to game
 * code as public fields. InitAssetConfigs builds one AssetConfig listing every text, After Effects
 * composition, particle and audio asset by name. InitializeAssets later looks the same names up
 * and fills the coordinate and math loaders, compositions, symbol tile maps, samples, fonts and
 * particle systems. The two phases share state: the bang-up name array filled during registration
 * is read again by LoadSamples, so the instance must be configured before it is initialized.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
    /// <summary>
    /// Every public field stays null until InitializeAssets has run; game code reads them directly
    /// after that.
    /// </summary>
    public class DiamondEternityAssetMap : AssetMap
    {
        ///Res Files :
        public CoordLoader pCoordsLoader;
        /// <summary>
        /// Built from the "DiamondEternity95" text asset registered alongside the coordinates.
        /// </summary>
        public MathLoader pMathLoader;

        private string[] _strings_TextAssetNames;

        /// <summary>
        /// Two rows with identical contents, filled by LoadSymbols; entry [i][j] names the texture
        /// behind pAnimsTimeMap_Symbols[i][j].
        /// </summary>
        private string[][] _strings_SymbolsNames;
        /// <summary>
        /// Filled in InitAssetConfigs and read again in LoadSamples, so index i of pSamples_Bangups
        /// is the sample registered for the name at index i here.
        /// </summary>
        private string[] _str_BangupSampleNames;

        // particles
        private string[] _strings_ParticleNames;


        ///AnimatingTileMap:
        public AnimatingTileMap[][] pAnimsTimeMap_Symbols;
        ///PhantomTileMap:
        public PhantomTileMap pTileMap_EmptyPayingSymbols;

        ///AnimationComposition:
        public AnimatingAEComposition ae_BGReelPlate;
        public AnimatingAEComposition ae_FSReelPlate;
        public AnimatingAEComposition ae_BGReelFrame;
        public AnimatingAEComposition ae_FSReelFrame;
        public AnimatingAEComposition ae_JackpotMeterGrand;
        public AnimatingAEComposition ae_JackpotMeterMajor;
        public AnimatingAEComposition ae_JackpotMeterMini;
        public AnimatingAEComposition ae_JackpotMeterMinor;
        public AnimatingAEComposition ae_PotIdle;
        public AnimatingAEComposition ae_SymbolWildLoop;
        public AnimatingAEComposition ae_SymbolWildLandingAnim;
        /// <summary>
        /// Nine bat transfer animations stored in transposed order: index k holds file number (k %
        /// 3) * 3 + k / 3 + 1, so index 1 holds Anim04 and index 5 holds Anim08.
        /// </summary>
        public AnimatingAEComposition[] ae_FuBatAnims;
        public AnimatingAEComposition ae_SymbolAlterOverlay;
        public AnimatingAEComposition ae_FreeGamesIntro;
        public AnimatingAEComposition ae_PotClose;
        public AnimatingAEComposition ae_PotIldeClose;
        public AnimatingAEComposition ae_FuBatIntro;
        public AnimatingAEComposition ae_CoinIdle;
        public AnimatingAEComposition ae_FreeGamesLoop;
        /// <summary>
        /// Indexed by tier: 0 Grand, 1 Major, 2 Minor, 3 Mini. ae_CoinGlows, ae_CoinRingGlows,
        /// ae_PrizeReveals, pPart_FuBabyReveal and pPart_FuBabyRevealTrail use the same tier order.
        /// </summary>
        public AnimatingAEComposition[] ae_CoinPrizes;
        public AnimatingAEComposition[] ae_CoinGlows;
        public AnimatingAEComposition[] ae_CoinRingGlows;
        public AnimatingAEComposition[] ae_PrizeReveals;
        public AnimatingAEComposition ae_FuBat_InfoText;
        public AnimatingAEComposition ae_DiamondAnim;
        public AnimatingAEComposition ae_FreeGamesRetriggerIntro;
        public AnimatingAEComposition ae_FreeGamesRetriggerLoop;

        //PhantomSample
        public PhantomSample pSample_SlotGameIntro;
        /// <summary>
        /// Eighteen entries, one per name in _str_BangupSampleNames, in the same order.
        /// </summary>
        public PhantomSample[] pSamples_Bangups;
        public PhantomSample pSample_ReelStop;

        ///bat anims:
        public PhantomSample pSample_Bat_flying;
        public PhantomSample pSample_Bat_flying_gong_reel_1;
        public PhantomSample pSample_Bat_flying_gong_reel_2;
        public PhantomSample pSample_Bat_flying_gong_reel_3;
        public PhantomSample pSample_Bat_flying_gong_reel_4;
        public PhantomSample pSample_Bat_flying_gong_reel_5;
        /// <summary>
        /// This field and the three that follow are all fetched with the "SND_Bat_flying" key, the
        /// same key as pSample_Bat_flying.
        /// </summary>
        public PhantomSample pSample_Bat_flying_reel_stop;
        public PhantomSample pSample_Bat_flying_reel_stop2;
        public PhantomSample pSample_Bat_flying_reel_stop3;
        public PhantomSample pSample_Bat_flying_reel_stop4;

        ///gongs:
        public PhantomSample pSample_gong_reel_1;
        public PhantomSample pSample_gong_reel_2;
        public PhantomSample pSample_gong_reel_3;
        public PhantomSample pSample_gong_reel_4;
        public PhantomSample pSample_gong_reel_5;

        /// <summary>
        /// Five entries per array, one for each reel from index 0 to 4, filled in LoadSamples from
        /// the single-reel fields above.
        /// </summary>
        public PhantomSample[] pSamples_GongBatFlyTrigs;
        public PhantomSample[] pSamples_GongTrigs;
        public PhantomSample[] pSamples_BatReelStop;

        ///feature sound
        public PhantomSample pSample_feature_wait;
        public PhantomSample pSample_feature_trigger;
        public PhantomSample pSample_lid_closing_long;
        public PhantomSample pSample_coin_burst;
        public PhantomSample pSample_coins_feature_sound;
        public PhantomSample pSample_Coin_select;
        public PhantomSample pSample_jackpot_hit;
        public PhantomSample pSample_mini_jackpot;
        public PhantomSample pSample_major_jackpot;
        public PhantomSample pSample_minor_jackpot;
        public PhantomSample pSample_grand_jackpot;

        //PhantomFont
        public PhantomFont pFont_JackpotMeterFont;
        public PhantomFont pFont_PrizeFont;

        ///PhantomParticleSystem
        public NewPhantomParticleSystem pPart_BigWin;
        public NewPhantomParticleSystem pPart_SymWildLoop;
        public NewPhantomParticleSystem pPart_SymWild_FuBatCoin;
        /// <summary>
        /// Tier order 0 Grand to 3 Mini, matching ae_CoinPrizes.
        /// </summary>
        public NewPhantomParticleSystem[] pPart_FuBabyReveal;
        public NewPhantomParticleSystem[] pPart_FuBabyRevealTrail;
        /// <summary>
        /// Loaded from the "FUBat_Transition" particle asset.
        /// </summary>
        public NewPhantomParticleSystem pPart_PotBurstExplosion;
        public NewPhantomParticleSystem pPart_SymDiamond_Bg;
        public NewPhantomParticleSystem pPart_SymDiamond_X5;
        public NewPhantomParticleSystem pPart_FSBanner_Intro;
        public NewPhantomParticleSystem pPart_AlterSym_Box;
        public NewPhantomParticleSystem pPart_AlterSym_Jewel;

        //Textures
        public PhantomTexture pTexture_TouchToStart;


        /// <summary>
        /// Only passes the atlas to the base class; no assets are registered or loaded here.
        /// </summary>
        public DiamondEternityAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Calls the base first, then builds a single config for the bundle
        /// "DiamondEternity.unity3d" and appends it to assetConfigs only after every file has been
        /// added.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // Reused as the index of all three registration loops below.
            int i = 0;

            AssetConfig assetConfig = new AssetConfig("DiamondEternity.unity3d");

            // Registers the bundle's JSON files for the Alpha, NonAlpha and Font groups, with the
            // counts given.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);

            // These two names must match the lookups at the top of InitializeAssets.
            assetConfig.AddFileToLoad(new AssetData("DiamondEternity_Coords", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("DiamondEternity95", AssetType.Text));

            // Forty-seven composition names. Each one is fetched by the same string in
            // LoadAEComps, so adding or renaming a composition means changing both places.
            string[] strings_aeComps =
            {
                "BG_Bkg_AECompData",
                "FG_Bkg_AECompData",
                "Reels_BaseGame_AECompData",
                "Reels_FreeGame_AECompData",
                "Jackpot_Meter_Grand_AECompData",
                "Jackpot_Meter_Major_AECompData",
                "Jackpot_Meter_Mini_AECompData",
                "Jackpot_Meter_Minor_AECompData",
                "POT_Topper_IdleOpen_Anim_AECompData",
                "Wild_BatTransfer_FUBat_Anim01_AECompData",
                "Wild_BatTransfer_FUBat_Anim02_AECompData",
                "Wild_BatTransfer_FUBat_Anim03_AECompData",
                "Wild_BatTransfer_FUBat_Anim04_AECompData",
                "Wild_BatTransfer_FUBat_Anim05_AECompData",
                "Wild_BatTransfer_FUBat_Anim06_AECompData",
                "Wild_BatTransfer_FUBat_Anim07_AECompData",
                "Wild_BatTransfer_FUBat_Anim08_AECompData",
                "Wild_BatTransfer_FUBat_Anim09_AECompData",
                "Sym_Wild_Landing_AECompData",
                "Sym_Wild_LoopAnim_AECompData",
                "POT_Topper_Close_Anim_AECompData",
                "POT_Topper_IdleClose_Anim_AECompData",
                "Transition_FUBat_Intro_AECompData",
                "FUBat_Coin_IdleAnim_AECompData",
                "FG_IntroBanner_AECompData",
                "FG_IntroBannerLoop_AECompData",
                "FUBat_MiniBaby_RevealAnim_AECompData",
                "FUBat_MinorBaby_RevealAnim_AECompData",
                "FUBat_MajorBaby_RevealAnim_AECompData",
                "FUBat_GrandBaby_RevealAnim_AECompData",
                "FUBat_Mini_CoinTap_SecondMatch_AECompData",
                "FUBat_Minor_CoinTap_SecondMatch_AECompData",
                "FUBat_Major_CoinTap_SecondMatch_AECompData",
                "FUBat_Grand_CoinTap_SecondMatch_AECompData",
                "FUBat_Mini_CoinTap_ThirdMatch_AECompData",
                "FUBat_Minor_CoinTap_ThirdMatch_AECompData",
                "FUBat_Major_CoinTap_ThirdMatch_AECompData",
                "FUBat_Grand_CoinTap_ThirdMatch_AECompData",
                "FUBat_Tally_JackpotAwardMini_AECompData",
                "FUBat_Tally_JackpotAwardMinor_AECompData",
                "FUBat_Tally_JackpotAwardMajor_AECompData",
                "FUBat_Tally_JackpotAwardGrand_AECompData",
                "FUBat_Infotext_AECompData",
                "Sym_Diamond_AECompData",
                "Sym_Scatter_AECompData",
                "FG_Retrigger_AECompData",
                "FG_Retrigger_loop_AECompData"

            };

            // Registers all compositions at once, sized with the view width and height from the
            // base class.
            assetConfig.AddAECompositionToAssetConfig(strings_aeComps, viewWidth, viewHeight);

            // Kept in a field and registered as wrapped NewPhantomParticleSystem assets;
            // LoadParticles fetches all seventeen by name.
            _strings_ParticleNames = new string[]
            {
                "PART_Coins_Celebration",
                "Sym_Wild_Loop",
                "Sym_Wild_FUBatCoinPay",
                "FUBabyReveal_GrandPrize",
                "FUBabyReveal_MajorPrize",
                "FUBabyReveal_MinorPrize",
                "FUBabyReveal_MiniPrize",
                "FUBabyRevealTrail_GrandPrize",
                "FUBabyRevealTrail_MajorPrize",
                "FUBabyRevealTrail_MinorPrize",
                "FUBabyRevealTrail_MiniPrize",
                "FUBat_Transition",
                "Diamond_Bg",
                "X5_v2A",
                "ATTACH_FG_Banner",
                "ATTACH_Jewel",
                "ATTACH_Box"
            };

            for (i = 0; i < _strings_ParticleNames.Length; i++)
            {
                assetConfig.AddFileToLoad(new WrappedAssetData(_strings_ParticleNames[i], typeof(NewPhantomParticleSystem)));
            }

            // Eighteen bang-up sample names. LoadSamples indexes this same array, so their order
            // fixes the order of pSamples_Bangups.
            _str_BangupSampleNames = new string[]
            {
                "wina",
                "winb",
                "win1",
                "win2",
                "win3",
                "win4",
                "win5",
                "win6",
                "win7",
                "win8",
                "win9",
                "win10",
                "win11",
                "win12",
                "win13",
                "win14",
                "win15",
                "win16",
            };
            // The bound 18 here and in LoadSamples must equal the array length. A longer array
            // would register only its first 18 names, and a shorter one would throw when indexed.
            for (i = 0; i < 18; i++)
            {
                // For example, "wina" is registered under "SND_wina", the same string LoadSamples
                // passes to GetPhantomSample.
                assetConfig.AddFileToLoad(new AssetData("SND_" + _str_BangupSampleNames[i], _str_BangupSampleNames[i], AssetType.Audio));
            }

            // Twenty-three one-off sounds. "major_jackpot" is registered once here but feeds both
            // pSample_SlotGameIntro and pSample_major_jackpot in LoadSamples.
            string[] sfxNames = { "major_jackpot", "reel_stop", "Bat_flying", "Bat_flying_gong_reel_1", "Bat_flying_gong_reel_2",
                                    "Bat_flying_gong_reel_3", "Bat_flying_gong_reel_4", "Bat_flying_gong_reel_5", "gong_reel_1",
                                    "gong_reel_2", "gong_reel_3", "gong_reel_4", "gong_reel_5", "Diamond_Eternity_Feature_Music",
                                    "feature_trigger", "lid_closing_long", "coin_burst","coins_feature_sound",  "Coin_select", "jackpot_hit",
                                    "mini_jackpot", "minor_jackpot", "grand_jackpot"};


            // Uses the same "SND_" + name key scheme as the bang-up loop, which the LoadSamples
            // lookups rely on.
            for (i = 0; i < sfxNames.Length; i++)
            {
                assetConfig.AddFileToLoad(new AssetData("SND_" + sfxNames[i], sfxNames[i], AssetType.Audio));
            }

            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Runs the base initialization first, then fills the fields. LoadSamples reads
        /// _str_BangupSampleNames, so InitAssetConfigs must already have run on this instance.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            pCoordsLoader = GetCoordLoader("DiamondEternity_Coords");
            pMathLoader = GetMathLoader("DiamondEternity95", false, false);

            LoadParticles();
            LoadAEComps();
            LoadSymbols();
            LoadSamples();
            LoadFonts();

            // Fourteen background names, one per symbol position in LoadSymbols. Positions 1 to 4
            // get the A, B, D and C backgrounds, matching the A, B, D, C order of the symbol list,
            // and every other position gets "Reel_Bkg".
            string[] strings_EmptySymbols =
            {
                "Reel_Bkg", "BG_Sym_A_Bkg", "BG_Sym_B_Bkg", "BG_Sym_D_Bkg", "BG_Sym_C_Bkg", 
                "Reel_Bkg", "Reel_Bkg", "Reel_Bkg", "Reel_Bkg", "Reel_Bkg", "Reel_Bkg", "Reel_Bkg", "Reel_Bkg", "Reel_Bkg"
            };
            // One tile map is built from all fourteen names together, whereas LoadSymbols builds a
            // separate animating map for each symbol name.
            pTileMap_EmptyPayingSymbols = GetPhantomTileMap(strings_EmptySymbols);

        }

        /// <summary>
        /// Fetches every composition registered in InitAssetConfigs by name and sets its playback
        /// flags. It also loads the touch-to-start texture.
        /// </summary>
        private void LoadAEComps()
        {
            ae_BGReelPlate = GetAeComposition("BG_Bkg_AECompData");
            ae_FSReelPlate = GetAeComposition("FG_Bkg_AECompData");
            ae_BGReelFrame = GetAeComposition("Reels_BaseGame_AECompData");
            ae_FSReelFrame = GetAeComposition("Reels_FreeGame_AECompData");
            
            ae_JackpotMeterGrand = GetAeComposition("Jackpot_Meter_Grand_AECompData");
            // The four jackpot meters loop continuously once played.
            ae_JackpotMeterGrand.SetLoopFlag(true);
            ae_JackpotMeterMajor = GetAeComposition("Jackpot_Meter_Major_AECompData");
            ae_JackpotMeterMajor.SetLoopFlag(true);
            ae_JackpotMeterMini = GetAeComposition("Jackpot_Meter_Mini_AECompData");
            ae_JackpotMeterMini.SetLoopFlag(true);
            ae_JackpotMeterMinor = GetAeComposition("Jackpot_Meter_Minor_AECompData");
            ae_JackpotMeterMinor.SetLoopFlag(true);

            ae_PotIdle = GetAeComposition("POT_Topper_IdleOpen_Anim_AECompData");
            ae_PotIdle.SetLoopFlag(true);

            // Fills the slots out of file order; see the ae_FuBatAnims field for the index-to-file
            // mapping.
            ae_FuBatAnims = new AnimatingAEComposition[9];
            ae_FuBatAnims[0] = GetAeComposition("Wild_BatTransfer_FUBat_Anim01_AECompData");
            ae_FuBatAnims[1] = GetAeComposition("Wild_BatTransfer_FUBat_Anim04_AECompData");
            ae_FuBatAnims[2] = GetAeComposition("Wild_BatTransfer_FUBat_Anim07_AECompData");
            ae_FuBatAnims[3] = GetAeComposition("Wild_BatTransfer_FUBat_Anim02_AECompData");
            ae_FuBatAnims[4] = GetAeComposition("Wild_BatTransfer_FUBat_Anim05_AECompData");
            ae_FuBatAnims[5] = GetAeComposition("Wild_BatTransfer_FUBat_Anim08_AECompData");
            ae_FuBatAnims[6] = GetAeComposition("Wild_BatTransfer_FUBat_Anim03_AECompData");
            ae_FuBatAnims[7] = GetAeComposition("Wild_BatTransfer_FUBat_Anim06_AECompData");
            ae_FuBatAnims[8] = GetAeComposition("Wild_BatTransfer_FUBat_Anim09_AECompData");

            ae_SymbolWildLoop = GetAeComposition("Sym_Wild_LoopAnim_AECompData");
            // The wild loop, wild landing, scatter overlay, banner, diamond and retrigger
            // compositions all have this attached-layer flag switched on.
            ae_SymbolWildLoop.SetAttachedLayersToAnimateSimultaneously(true);
            ae_SymbolWildLandingAnim = GetAeComposition("Sym_Wild_Landing_AECompData");
            ae_SymbolWildLandingAnim.SetAttachedLayersToAnimateSimultaneously(true);

            // The overlay field is loaded from the scatter composition.
            ae_SymbolAlterOverlay = GetAeComposition("Sym_Scatter_AECompData");
            ae_SymbolAlterOverlay.SetAttachedLayersToAnimateSimultaneously(true);

            ae_FreeGamesIntro = GetAeComposition("FG_IntroBanner_AECompData");
            ae_FreeGamesIntro.SetAttachedLayersToAnimateSimultaneously(true);
            
            ae_PotClose = GetAeComposition("POT_Topper_Close_Anim_AECompData");
            // The closing animation plays once, while this idle-after-close composition is set to
            // loop.
            ae_PotIldeClose = GetAeComposition("POT_Topper_IdleClose_Anim_AECompData");
            ae_PotIldeClose.SetLoopFlag(true);
            
            ae_FuBatIntro = GetAeComposition("Transition_FUBat_Intro_AECompData");
            ae_CoinIdle = GetAeComposition("FUBat_Coin_IdleAnim_AECompData");
            ae_CoinIdle.SetLoopFlag(true);
            ae_FreeGamesLoop = GetAeComposition("FG_IntroBannerLoop_AECompData");
            ae_FreeGamesLoop.SetAttachedLayersToAnimateSimultaneously(true);
            // The free-games loop banner gets both the attached-layer flag and the loop flag.
            ae_FreeGamesLoop.SetLoopFlag(true);

            // Slots are written from Mini at 3 down to Grand at 0, keeping the shared tier order.
            ae_CoinPrizes = new AnimatingAEComposition[4];
            ae_CoinPrizes[3] = GetAeComposition("FUBat_MiniBaby_RevealAnim_AECompData");
            ae_CoinPrizes[2] = GetAeComposition("FUBat_MinorBaby_RevealAnim_AECompData");
            ae_CoinPrizes[1] = GetAeComposition("FUBat_MajorBaby_RevealAnim_AECompData");
            ae_CoinPrizes[0] = GetAeComposition("FUBat_GrandBaby_RevealAnim_AECompData");

            ae_CoinGlows = new AnimatingAEComposition[4];
            // Glows come from the SecondMatch compositions and ring glows from the ThirdMatch
            // ones; every entry in both arrays loops.
            ae_CoinGlows[3] = GetAeComposition("FUBat_Mini_CoinTap_SecondMatch_AECompData");
            ae_CoinGlows[3].SetLoopFlag(true);
            ae_CoinGlows[2] = GetAeComposition("FUBat_Minor_CoinTap_SecondMatch_AECompData");
            ae_CoinGlows[2].SetLoopFlag(true);
            ae_CoinGlows[1] = GetAeComposition("FUBat_Major_CoinTap_SecondMatch_AECompData");
            ae_CoinGlows[1].SetLoopFlag(true);
            ae_CoinGlows[0] = GetAeComposition("FUBat_Grand_CoinTap_SecondMatch_AECompData");
            ae_CoinGlows[0].SetLoopFlag(true);

            ae_CoinRingGlows = new AnimatingAEComposition[4];
            ae_CoinRingGlows[3] = GetAeComposition("FUBat_Mini_CoinTap_ThirdMatch_AECompData");
            ae_CoinRingGlows[3].SetLoopFlag(true);
            ae_CoinRingGlows[2] = GetAeComposition("FUBat_Minor_CoinTap_ThirdMatch_AECompData");
            ae_CoinRingGlows[2].SetLoopFlag(true);
            ae_CoinRingGlows[1] = GetAeComposition("FUBat_Major_CoinTap_ThirdMatch_AECompData");
            ae_CoinRingGlows[1].SetLoopFlag(true);
            ae_CoinRingGlows[0] = GetAeComposition("FUBat_Grand_CoinTap_ThirdMatch_AECompData");
            ae_CoinRingGlows[0].SetLoopFlag(true);

            // The jackpot award tally compositions follow the same tier order, and all four loop.
            ae_PrizeReveals = new AnimatingAEComposition[4];
            ae_PrizeReveals[3] = GetAeComposition("FUBat_Tally_JackpotAwardMini_AECompData");
            ae_PrizeReveals[3].SetLoopFlag(true);
            ae_PrizeReveals[2] = GetAeComposition("FUBat_Tally_JackpotAwardMinor_AECompData");
            ae_PrizeReveals[2].SetLoopFlag(true);
            ae_PrizeReveals[1] = GetAeComposition("FUBat_Tally_JackpotAwardMajor_AECompData");
            ae_PrizeReveals[1].SetLoopFlag(true);
            ae_PrizeReveals[0] = GetAeComposition("FUBat_Tally_JackpotAwardGrand_AECompData");
            ae_PrizeReveals[0].SetLoopFlag(true);

            ae_FuBat_InfoText = GetAeComposition("FUBat_Infotext_AECompData");
            ae_FuBat_InfoText.SetLoopFlag(true);

            ae_DiamondAnim = GetAeComposition("Sym_Diamond_AECompData");
            ae_DiamondAnim.SetAttachedLayersToAnimateSimultaneously(true);

            // Texture loaded from JSON data under "PressToStart", even though it sits inside the
            // composition loader.
            pTexture_TouchToStart = GetPhantomTextureFromJSON("PressToStart");

            ae_FreeGamesRetriggerIntro = GetAeComposition("FG_Retrigger_AECompData");
            ae_FreeGamesRetriggerIntro.SetAttachedLayersToAnimateSimultaneously(true);

            ae_FreeGamesRetriggerLoop = GetAeComposition("FG_Retrigger_loop_AECompData");
            ae_FreeGamesRetriggerLoop.SetAttachedLayersToAnimateSimultaneously(true);
            ae_FreeGamesRetriggerLoop.SetLoopFlag(true);
        }

        /// <summary>
        /// Builds both rows of symbol names and creates one animating tile map per name. A null or
        /// empty name leaves its slot null. Every listed name is non-empty, so all 28 maps are
        /// created; for example [0][12] comes from "Sym_Diamond".
        /// </summary>
        private void LoadSymbols()
        {
            int i = 0;
            int j = 0;

            _strings_SymbolsNames = new string[2][];
            for (i = 0; i < _strings_SymbolsNames.Length; i++)
            {
                _strings_SymbolsNames[i] = new string[]
                {
                    "BG_Sym_Wild",
                    "BG_Sym_A",
                    "BG_Sym_B",
                    "BG_Sym_D",
                    "BG_Sym_C",
                    "BG_Sym_E",
                    "BG_Sym_F",
                    "BG_Sym_G",
                    "BG_Sym_H",
                    "BG_Sym_I",
                    "BG_Sym_J",
                    "BG_Sym_K",
                    "Sym_Diamond",
                    "BG_Sym_Scatter",
                };
            }

            pAnimsTimeMap_Symbols = new AnimatingTileMap[2][];
            for (i = 0; i < pAnimsTimeMap_Symbols.Length; i++)
            {
                // Fixed at 14 to match the symbol list. The inner loop is bounded by the name
                // count, so a longer list would throw and a shorter one would leave trailing null
                // slots.
                pAnimsTimeMap_Symbols[i] = new AnimatingTileMap[14];
                for (j = 0; j < _strings_SymbolsNames[i].Length; j++)
                {
                    // Null and empty names are handled the same way, leaving the slot null instead
                    // of requesting a texture.
                    if (_strings_SymbolsNames[i][j] != null)
                    {
                        if (_strings_SymbolsNames[i][j] == string.Empty)
                        {
                            pAnimsTimeMap_Symbols[i][j] = null;
                        }
                        else
                        {
                            pAnimsTimeMap_Symbols[i][j] =
                                CreateAnimatingTileMapFromTextureString(_strings_SymbolsNames[i][j]);
                        }
                    }
                    else
                    {
                        pAnimsTimeMap_Symbols[i][j] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up every registered sound by its "SND_" key and groups the per-reel sounds into
        /// five-entry arrays indexed by reel.
        /// </summary>
        private void LoadSamples()
        {
            int i = 0;

            // The slot-game intro reuses the major jackpot sound key.
            pSample_SlotGameIntro = GetPhantomSample("SND_major_jackpot", true);
            pSample_ReelStop = GetPhantomSample("SND_reel_stop", true);
            pSamples_Bangups = new PhantomSample[18];
            // Relies on _str_BangupSampleNames having been filled by InitAssetConfigs; if it were
            // not, this loop would throw.
            for (i = 0; i < 18; i++)
            {
                pSamples_Bangups[i] = GetPhantomSample("SND_" + _str_BangupSampleNames[i], true);
            }

            ///bat anims:
            pSample_Bat_flying = GetPhantomSample("SND_Bat_flying", true);
            pSample_Bat_flying_gong_reel_1 = GetPhantomSample("SND_Bat_flying_gong_reel_1", true);
            pSample_Bat_flying_gong_reel_2 = GetPhantomSample("SND_Bat_flying_gong_reel_2", true);
            pSample_Bat_flying_gong_reel_3 = GetPhantomSample("SND_Bat_flying_gong_reel_3", true);
            pSample_Bat_flying_gong_reel_4 = GetPhantomSample("SND_Bat_flying_gong_reel_4", true);
            pSample_Bat_flying_gong_reel_5 = GetPhantomSample("SND_Bat_flying_gong_reel_5", true);

            // All four reel-stop fields are fetched with the plain bat-flying key.
            pSample_Bat_flying_reel_stop = GetPhantomSample("SND_Bat_flying", true);
            pSample_Bat_flying_reel_stop2 = GetPhantomSample("SND_Bat_flying", true);
            pSample_Bat_flying_reel_stop3 = GetPhantomSample("SND_Bat_flying", true);
            pSample_Bat_flying_reel_stop4 = GetPhantomSample("SND_Bat_flying", true);

            ///gongs:
            pSample_gong_reel_1 = GetPhantomSample("SND_gong_reel_1", true);
            pSample_gong_reel_2 = GetPhantomSample("SND_gong_reel_2", true);
            pSample_gong_reel_3 = GetPhantomSample("SND_gong_reel_3", true);
            pSample_gong_reel_4 = GetPhantomSample("SND_gong_reel_4", true);
            pSample_gong_reel_5 = GetPhantomSample("SND_gong_reel_5", true);

            pSamples_GongTrigs = new PhantomSample[5];
            pSamples_GongTrigs[0] = pSample_gong_reel_1;
            pSamples_GongTrigs[1] = pSample_gong_reel_2;
            pSamples_GongTrigs[2] = pSample_gong_reel_3;
            pSamples_GongTrigs[3] = pSample_gong_reel_4;
            pSamples_GongTrigs[4] = pSample_gong_reel_5;

            // Index 4 reuses the first reel-stop field, because only four reel-stop fields exist
            // for five reels.
            pSamples_BatReelStop = new PhantomSample[5];
            pSamples_BatReelStop[0] = pSample_Bat_flying_reel_stop;
            pSamples_BatReelStop[1] = pSample_Bat_flying_reel_stop2;
            pSamples_BatReelStop[2] = pSample_Bat_flying_reel_stop3;
            pSamples_BatReelStop[3] = pSample_Bat_flying_reel_stop4;
            pSamples_BatReelStop[4] = pSample_Bat_flying_reel_stop;

            pSamples_GongBatFlyTrigs = new PhantomSample[5];
            pSamples_GongBatFlyTrigs[0] = pSample_Bat_flying_gong_reel_1;
            pSamples_GongBatFlyTrigs[1] = pSample_Bat_flying_gong_reel_2;
            pSamples_GongBatFlyTrigs[2] = pSample_Bat_flying_gong_reel_3;
            pSamples_GongBatFlyTrigs[3] = pSample_Bat_flying_gong_reel_4;
            pSamples_GongBatFlyTrigs[4] = pSample_Bat_flying_gong_reel_5;

            ///mini games and feature sound
            pSample_feature_wait = GetPhantomSample("SND_Diamond_Eternity_Feature_Music", true);

            pSample_feature_trigger = GetPhantomSample("SND_feature_trigger", true);
            pSample_lid_closing_long = GetPhantomSample("SND_lid_closing_long", true);
            pSample_coin_burst = GetPhantomSample("SND_coin_burst", true);
            pSample_coins_feature_sound = GetPhantomSample("SND_coins_feature_sound", true);

            pSample_Coin_select = GetPhantomSample("SND_Coin_select", true);
            pSample_jackpot_hit = GetPhantomSample("SND_jackpot_hit", true);
            pSample_mini_jackpot = GetPhantomSample("SND_mini_jackpot", true);
            pSample_minor_jackpot = GetPhantomSample("SND_minor_jackpot", true);
            pSample_major_jackpot = GetPhantomSample("SND_major_jackpot", true);
            pSample_grand_jackpot = GetPhantomSample("SND_grand_jackpot", true);
        }

        /// <summary>
        /// Wraps a one-name tile map in an AnimatingTileMap running from frame 0 to its last frame
        /// at 16f. For example, a map with 10 frames ends at frame index 9.
        /// </summary>
        private AnimatingTileMap CreateAnimatingTileMapFromTextureString(string str_Name)
        {
            string[] strings_Names = { str_Name };

            PhantomTileMap ptm_Anim = GetPhantomTileMap(strings_Names);
            // The same tile map is passed as both of the first two arguments.
            AnimatingTileMap atm_Return = new AnimatingTileMap(ptm_Anim, ptm_Anim, 0, 0,
                                                                ptm_Anim.GetNumFrames() - 1, 16f);
            return atm_Return;
        }

        /// <summary>
        /// Both fonts read glyphs from "Font1", selecting them by prefix.
        /// </summary>
        private void LoadFonts()
        {
            pFont_JackpotMeterFont = GetPhantomFont("Font1", "JackPotMeter_TallyFont_");
            pFont_PrizeFont = GetPhantomFont("Font1", "FUBat_JackpotAward_TallyFont_");
        }

        /// <summary>
        /// Fetches all seventeen registered particle systems. The reveal and trail arrays use tier
        /// order 0 Grand to 3 Mini, which is the reverse of their order in the registration list.
        /// </summary>
        private void LoadParticles()
        {
            ///big win particle
            pPart_BigWin = GetNewParticleSystem("PART_Coins_Celebration");
            pPart_SymWildLoop = GetNewParticleSystem("Sym_Wild_Loop");
            pPart_SymWild_FuBatCoin = GetNewParticleSystem("Sym_Wild_FUBatCoinPay");
            pPart_FuBabyReveal = new NewPhantomParticleSystem[4];
            pPart_FuBabyReveal[0] = GetNewParticleSystem("FUBabyReveal_GrandPrize");
            pPart_FuBabyReveal[1] = GetNewParticleSystem("FUBabyReveal_MajorPrize");
            pPart_FuBabyReveal[2] = GetNewParticleSystem("FUBabyReveal_MinorPrize");
            pPart_FuBabyReveal[3] = GetNewParticleSystem("FUBabyReveal_MiniPrize");
            pPart_FuBabyRevealTrail = new NewPhantomParticleSystem[4];
            pPart_FuBabyRevealTrail[0] = GetNewParticleSystem("FUBabyRevealTrail_GrandPrize");
            pPart_FuBabyRevealTrail[1] = GetNewParticleSystem("FUBabyRevealTrail_MajorPrize");
            pPart_FuBabyRevealTrail[2] = GetNewParticleSystem("FUBabyRevealTrail_MinorPrize");
            pPart_FuBabyRevealTrail[3] = GetNewParticleSystem("FUBabyRevealTrail_MiniPrize");
            // The pot burst explosion field is loaded from the "FUBat_Transition" particle asset.
            pPart_PotBurstExplosion = GetNewParticleSystem("FUBat_Transition");
            pPart_SymDiamond_Bg = GetNewParticleSystem("Diamond_Bg");
            pPart_SymDiamond_X5 = GetNewParticleSystem("X5_v2A");
            pPart_FSBanner_Intro = GetNewParticleSystem("ATTACH_FG_Banner");
            // The box and jewel systems are fetched here in the reverse of their registration
            // order; each lookup is by name.
            pPart_AlterSym_Box = GetNewParticleSystem("ATTACH_Box");
            pPart_AlterSym_Jewel = GetNewParticleSystem("ATTACH_Jewel");
        }
    }
}
