/*
 * Registers every file a HavanaCubanaHD game needs from one bundle, then copies the loaded objects
 * into typed public fields for the rest of the game to read. InitAssetConfigs runs first and
 * describes the bundle's contents by key and wrapper type. InitializeAssets runs later and looks
 * each object up by those same keys, so a key must be spelled the same way in both methods. Some
 * values are built from fields set earlier in InitializeAssets, such as the symbol animation
 * tables and the bang-up sample array, so the order of its regions matters.
 */
using System;
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD
{
    /// <summary>
    /// Holds one field per loaded asset. Until InitializeAssets assigns them, the fields keep their
    /// construction-time values: null, a fresh PhantomSample for each sample, or arrays of empty
    /// slots.
    /// </summary>
    public class HavanaCubanaHDAssetMap : AssetMap
    {
        #region Utility
        /// <summary>
        /// Passes the atlas straight to the base AssetMap. All game-specific registration happens
        /// in the two overridden init methods.
        /// </summary>
        public HavanaCubanaHDAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Builds a single AssetConfig that names the bundle file and every entry to load from it,
        /// then adds that config to the inherited assetConfigs list. InitializeAssets later passes
        /// the keys given here to its lookup helpers.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            AssetConfig assetConfig;

            // Every AddFileToLoad call below goes to this one config, so all of these assets are
            // tied to the same bundle name.
            assetConfig = new AssetConfig("HavanaCubanaHD.unity3d");

            // JSON
            assetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
            // InitializeAssets reads the Fonts entry below through GetPhantomFont with the key
            // Fonts. The other JSON entries are never named again; the textures and tile maps are
            // fetched by names that do not appear among these registrations.
            assetConfig.AddFileToLoad(new JsonAssetData("Alpha2"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha1"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha2"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha3"));
            assetConfig.AddFileToLoad(new JsonAssetData("Fonts"));

            // AECs
            assetConfig.AddFileToLoad(new WrappedAssetData("LogoAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each composition is registered with the AnimatingAEComposition type plus the
            // inherited viewWidth and viewHeight. The particle entries further down pass only a
            // type, so a new composition should follow this four-argument form.
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWinAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("CongasAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FiveOfAKindAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolHighlightAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlightAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // These are the normal-game symbol compositions A to J. InitializeAssets maps each key
            // to a field with a descriptive suffix, for example SymbolAAECompData to
            // pAEC_SymbolA_CigarBox.
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolBAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolCAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolDAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolEAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolFAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolGAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolHAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolIAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolJAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // These are the free-spin versions of the same ten symbols. They are keyed with an FS
            // prefix and read into the matching pAEC_FS_ fields.
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolAAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolBAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolCAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolDAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolEAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolFAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolGAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolHAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolIAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolJAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // InitializeAssets reads SymbolFreeGamesAECompData into pAEC_SymbolBonus, so the field
            // name differs from its key.
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolFreeGamesAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SymbolWildAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSSymbolWildAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Particles
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWinBackground", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FreeGamesIntroAndLoop", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FreeGamesOutro", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("AwardScreenIntroAndLoop", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("AwardScreenOutro", typeof(NewPhantomParticleSystem)));

            // There are eight normal-game wild poof systems, lettered A to H. InitializeAssets
            // stores them by letter, A at index 0 through H at index 7. Adding a ninth letter
            // would also need a longer pParticleSystems_PoofWilds array and a wider setup loop.
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofA", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofB", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofC", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofD", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofE", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofF", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofG", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("WildPoofH", typeof(NewPhantomParticleSystem)));

            // The free-spin poofs mirror the normal set letter for letter and fill
            // pParticleSystems_FSPoofWilds in the same A-to-H order.
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofA", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofB", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofC", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofD", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofE", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofF", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofG", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("FSWildPoofH", typeof(NewPhantomParticleSystem)));

            // Registers five entries named HavanaCubanaAnticipationFrame_0 to
            // HavanaCubanaAnticipationFrame_4, each with HavanaCubanaAnticipationFrame as the
            // second string. InitializeAssets fetches exactly these five suffixed keys. This
            // bound, the later lookup loop's bound and the length of
            // pParticleSystems_FullReelAnticipation must therefore stay equal.
            for (int i = 0; i < 5; i++)
            {
                // The concatenation turns i into its decimal text, so i = 3 produces the key
                // HavanaCubanaAnticipationFrame_3.
                assetConfig.AddFileToLoad(new WrappedAssetData("HavanaCubanaAnticipationFrame_" + i, "HavanaCubanaAnticipationFrame", typeof(NewPhantomParticleSystem)));
            }

            //audio
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_BigWin", "Cuba_BigWin", AssetType.Audio));
            // In each audio entry, the first string (with the SND_ prefix) is the key
            // InitializeAssets passes to GetPhantomSample. The second string is the same name
            // without the prefix. A sound added here reaches the game only once a matching
            // GetPhantomSample call stores it in a field.
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_CoinBurst", "Cuba_CoinBurst", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_CoinCashBurst", "Cuba_CoinCashBurst", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_DWild_Change", "Cuba_DWild_Change", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_DWild_Hit", "Cuba_DWild_Hit", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_DWild_Spin", "Cuba_DWild_Spin", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_FGAlarm_Fade2Sec", "Cuba_FGAlarm_Fade2Sec", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_FGButtonWait", "Cuba_FGButtonWait", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_FGMusicIntro_01", "Cuba_FGMusicIntro_01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_FGMusicLoop_01", "Cuba_FGMusicLoop_01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_FGMusicOutroMix_01", "Cuba_FGMusicOutroMix_01", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_FiveOfKind", "Cuba_FiveOfKind", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Cuba_Precog_DWild", "Cuba_Precog_DWild", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_HC_INTRO", "HC_INTRO", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SJSFGRack", "SJSFGRack", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_SJSFGRackEnd", "SJSFGRackEnd", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1_4", "ST_BG_ReelStop1_4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop5", "ST_BG_ReelStop5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_Ant2", "ST1_BG_Ant2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_Ant3", "ST1_BG_Ant3", AssetType.Audio));
            // CR1 to CR9 are registered in numeric order. InitializeAssets later gathers them into
            // pSamples_Bangups, with CR1 at index 0 and CR9 at index 8.
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR1", "ST1_BG_CR1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR2", "ST1_BG_CR2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR3", "ST1_BG_CR3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR4", "ST1_BG_CR4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR5", "ST1_BG_CR5", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR6", "ST1_BG_CR6", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR7", "ST1_BG_CR7", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR8", "ST1_BG_CR8", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_ST1_BG_CR9", "ST1_BG_CR9", AssetType.Audio));

            //aes cfg
            assetConfig.AddFileToLoad(new AssetData("HavanaCubanaHDMobileCoords", AssetType.Text));
            // InitializeAssets reads both text entries at its very end: GetCoordLoader takes the
            // coords file and GetMathLoader takes HavanaCubana96.
            assetConfig.AddFileToLoad(new AssetData("HavanaCubana96", AssetType.Text));

            // This is the only config this map adds to the inherited assetConfigs list, so every
            // entry above shares one bundle.
            assetConfigs.Add(assetConfig);
        }
        #endregion

        #region Asset Data Variables
        /// <summary>
        /// Filled from the HavanaCubanaHDMobileCoords text entry in the last region of
        /// InitializeAssets.
        /// </summary>
        public CoordLoader pSlotCoords;
        /// <summary>
        /// Filled by GetMathLoader from the HavanaCubana96 text entry, with both flag arguments
        /// passed as false.
        /// </summary>
        public MathLoader pMaths;

        //Textures
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FSReelPlateDrawable;
        public PhantomTexture pTexture_CompassBackground;
        public PhantomTexture pTexture_Help_Background;
        public PhantomTexture pTexture_Help_Features;
        public PhantomTexture pTexture_Help_Paylines;
        public PhantomTexture pTexture_Help_PaylinesText;
        public PhantomTexture pTexture_Help_Pays;
        /// <summary>
        /// The 22 slots are filled by explicit index. Page1Symbols goes to 0, the four Page2
        /// paragraphs to 1 to 4, the five paragraphs each of pages 3, 4 and 5 to 5 through 19, and
        /// Page6Paragraph1 to index 21.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPageParagraphs = new PhantomTexture[22];

        //Symbols
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        /// <summary>
        /// A two-name map, CompassChange then FGCompassChange, which both animation tables
        /// reference.
        /// </summary>
        public PhantomTileMap pTileMap_CompassSymbol;
        /// <summary>
        /// A map of the two arrow frames, Arrow01 and Arrow02.
        /// </summary>
        public PhantomTileMap pTileMap_CompassArrow;
        /// <summary>
        /// A single-name map of SymbolFreeGames, used for slot 12 in both animation tables.
        /// </summary>
        public PhantomTileMap pTileMap_BonusSymbol;
        /// <summary>
        /// Each info-text map wraps one name: InfoText1 and InfoText2 for the normal game,
        /// InfoText3 and InfoText4 for free spins.
        /// </summary>
        public PhantomTileMap pTileMap_InfoTexts_01;
        public PhantomTileMap pTileMap_InfoTexts_02;
        public PhantomTileMap pTileMap_InfoTextsFS_01;
        public PhantomTileMap pTileMap_InfoTextsFS_02;

        /// <summary>
        /// Each table has fourteen entries, one per position in its symbol-name list. Both are
        /// created in InitializeAssets after the tile maps they reference.
        /// </summary>
        public AnimatingTileMap[] pAnims_Main;
        public AnimatingTileMap[] pAnims_Free;

        //AECs
        public AnimatingAEComposition pAEC_Logo;
        public AnimatingAEComposition pAEC_BigWin;
        public AnimatingAEComposition pAEC_Congas;
        public AnimatingAEComposition pAEC_FiveOfAKind;
        public AnimatingAEComposition pAEC_Highlight;
        public AnimatingAEComposition pAEC_Highlight_FS;
        public AnimatingAEComposition pAEC_SymbolWild;
        public AnimatingAEComposition pAEC_SymbolBonus;
        public AnimatingAEComposition pAEC_SymbolA_CigarBox;
        public AnimatingAEComposition pAEC_SymbolB_Rum;
        public AnimatingAEComposition pAEC_SymbolC_Mojito;
        public AnimatingAEComposition pAEC_SymbolD_Dominoes;
        public AnimatingAEComposition pAEC_SymbolE_Cigars;
        public AnimatingAEComposition pAEC_SymbolF_Maracas;
        public AnimatingAEComposition pAEC_SymbolG_Ace;
        public AnimatingAEComposition pAEC_SymbolH_King;
        public AnimatingAEComposition pAEC_SymbolI_Queen;
        public AnimatingAEComposition pAEC_SymbolJ_Jack;
        public AnimatingAEComposition pAEC_FS_SymbolWild;
        public AnimatingAEComposition pAEC_FS_SymbolA_CigarBox;
        public AnimatingAEComposition pAEC_FS_SymbolB_Rum;
        public AnimatingAEComposition pAEC_FS_SymbolC_Mojito;
        public AnimatingAEComposition pAEC_FS_SymbolD_Dominoes;
        public AnimatingAEComposition pAEC_FS_SymbolE_Cigars;
        public AnimatingAEComposition pAEC_FS_SymbolF_Maracas;
        public AnimatingAEComposition pAEC_FS_SymbolG_Ace;
        public AnimatingAEComposition pAEC_FS_SymbolH_King;
        public AnimatingAEComposition pAEC_FS_SymbolI_Queen;
        public AnimatingAEComposition pAEC_FS_SymbolJ_Jack;

        //Particles
        public NewPhantomParticleSystem pParticleSystem_BigWinBG;
        public NewPhantomParticleSystem pParticleSystem_FreeGamesIntroAndLoop;
        public NewPhantomParticleSystem pParticleSystem_AwardScreenIntroAndLoop;
        public NewPhantomParticleSystem pParticleSystem_FreeGamesOutro;
        public NewPhantomParticleSystem pParticleSystem_AwardScreenOutro;

        /// <summary>
        /// Five slots, one per anticipation key _0 to _4; index i holds the key ending in i.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystems_FullReelAnticipation = new NewPhantomParticleSystem[5];
        /// <summary>
        /// Eight slots per array, indexed by poof letter from A = 0 to H = 7. The setup loop in
        /// InitializeAssets walks both arrays together with one bound, so their lengths must stay
        /// equal.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystems_PoofWilds = new NewPhantomParticleSystem[8];
        public NewPhantomParticleSystem[] pParticleSystems_FSPoofWilds = new NewPhantomParticleSystem[8];

        //Fonts
        public PhantomFont pFont_TallyFont;

        //Samples
        public PhantomSample[] pSamples_Bangups = new PhantomSample[9];
        /// <summary>
        /// Each sample field starts as a new PhantomSample, so it is non-null from construction.
        /// InitializeAssets replaces every one with the result of GetPhantomSample.
        /// </summary>
        public PhantomSample pSample_Cuba_BigWin = new PhantomSample();
        public PhantomSample pSample_Cuba_CoinBurst = new PhantomSample();
        public PhantomSample pSample_Cuba_CoinCashBurst = new PhantomSample();
        public PhantomSample pSample_Cuba_DWild_Change = new PhantomSample();
        public PhantomSample pSample_Cuba_DWild_Hit = new PhantomSample();
        public PhantomSample pSample_Cuba_DWild_Spin = new PhantomSample();
        public PhantomSample pSample_Cuba_FGAlarm_Fade2Sec = new PhantomSample();
        public PhantomSample pSample_Cuba_FGButtonWait = new PhantomSample();
        public PhantomSample pSample_Cuba_FGMusicIntro_01 = new PhantomSample();
        public PhantomSample pSample_Cuba_FGMusicLoop_01 = new PhantomSample();
        public PhantomSample pSample_Cuba_FGMusicOutroMix_01 = new PhantomSample();
        public PhantomSample pSample_Cuba_FiveOfKind = new PhantomSample();
        public PhantomSample pSample_Cuba_Precog_DWild = new PhantomSample();
        public PhantomSample pSample_HC_INTRO = new PhantomSample();
        public PhantomSample pSample_SJSFGRack = new PhantomSample();
        public PhantomSample pSample_SJSFGRackEnd = new PhantomSample();
        public PhantomSample pSample_ST_BG_ReelStop1_4 = new PhantomSample();
        public PhantomSample pSample_ST_BG_ReelStop5 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_Ant2 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_Ant3 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR1 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR2 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR3 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR4 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR5 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR6 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR7 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR8 = new PhantomSample();
        public PhantomSample pSample_ST1_BG_CR9 = new PhantomSample();
        #endregion

        /// <summary>
        /// Runs the lookups in a fixed order: textures, compositions, particles, tile maps and
        /// animation tables, font, samples, then coords and math. Later steps depend on earlier
        /// ones; the animation tables need the tile maps, and the bang-up array needs the loaded
        /// samples.
        /// </summary>
        protected override void InitializeAssets()
        {
            #region Initialize the Textures 
            // Each call turns a frame name into a texture. These names are not registered one by
            // one in InitAssetConfigs.
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate");
            pTexture_FSReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");
            pTexture_CompassBackground = GetPhantomTextureFromJSON("CompassSpin");
            pTexture_Help_Background = GetPhantomTextureFromJSON("HelpBackground");
            pTexture_Help_Features = GetPhantomTextureFromJSON("Features");
            pTexture_Help_Paylines = GetPhantomTextureFromJSON("Paylines");
            pTexture_Help_PaylinesText = GetPhantomTextureFromJSON("PaylinesText");
            pTexture_Help_Pays = GetPhantomTextureFromJSON("Pays");
            // Slots are assigned by explicit index rather than in a loop, so inserting a paragraph
            // means renumbering the following lines by hand.
            pTextures_HelpPageParagraphs[0] = GetPhantomTextureFromJSON("Page1Symbols");
            pTextures_HelpPageParagraphs[1] = GetPhantomTextureFromJSON("Page2Paragraph1");
            pTextures_HelpPageParagraphs[2] = GetPhantomTextureFromJSON("Page2Paragraph2");
            pTextures_HelpPageParagraphs[3] = GetPhantomTextureFromJSON("Page2Paragraph3");
            pTextures_HelpPageParagraphs[4] = GetPhantomTextureFromJSON("Page2Paragraph4");
            pTextures_HelpPageParagraphs[5] = GetPhantomTextureFromJSON("Page3Paragraph1");
            pTextures_HelpPageParagraphs[6] = GetPhantomTextureFromJSON("Page3Paragraph2");
            pTextures_HelpPageParagraphs[7] = GetPhantomTextureFromJSON("Page3Paragraph3");
            pTextures_HelpPageParagraphs[8] = GetPhantomTextureFromJSON("Page3Paragraph4");
            pTextures_HelpPageParagraphs[9] = GetPhantomTextureFromJSON("Page3Paragraph5");
            pTextures_HelpPageParagraphs[10] = GetPhantomTextureFromJSON("Page4Paragraph1");
            pTextures_HelpPageParagraphs[11] = GetPhantomTextureFromJSON("Page4Paragraph2");
            pTextures_HelpPageParagraphs[12] = GetPhantomTextureFromJSON("Page4Paragraph3");
            pTextures_HelpPageParagraphs[13] = GetPhantomTextureFromJSON("Page4Paragraph4");
            pTextures_HelpPageParagraphs[14] = GetPhantomTextureFromJSON("Page4Paragraph5");
            pTextures_HelpPageParagraphs[15] = GetPhantomTextureFromJSON("Page5Paragraph1");
            pTextures_HelpPageParagraphs[16] = GetPhantomTextureFromJSON("Page5Paragraph2");
            pTextures_HelpPageParagraphs[17] = GetPhantomTextureFromJSON("Page5Paragraph3");
            pTextures_HelpPageParagraphs[18] = GetPhantomTextureFromJSON("Page5Paragraph4");
            pTextures_HelpPageParagraphs[19] = GetPhantomTextureFromJSON("Page5Paragraph5");
            pTextures_HelpPageParagraphs[21] = GetPhantomTextureFromJSON("Page6Paragraph1");
            #endregion

            #region Initailize the AECs
            // Every key here matches a WrappedAssetData key registered with the
            // AnimatingAEComposition type. Because each lookup is by name, the fields can be
            // assigned in a different order from the registrations.
            pAEC_Logo = GetAeComposition("LogoAECompData");
            pAEC_BigWin = GetAeComposition("BigWinAECompData");
            pAEC_Congas = GetAeComposition("CongasAECompData");
            pAEC_FiveOfAKind = GetAeComposition("FiveOfAKindAECompData");
            pAEC_Highlight = GetAeComposition("SymbolHighlightAECompData");
            pAEC_Highlight_FS = GetAeComposition("FSSymbolHighlightAECompData");
            // The bonus field reads the free-games composition key, not a key containing the word
            // Bonus.
            pAEC_SymbolBonus = GetAeComposition("SymbolFreeGamesAECompData");
            pAEC_SymbolWild = GetAeComposition("SymbolWildAECompData");
            pAEC_FS_SymbolWild = GetAeComposition("FSSymbolWildAECompData");
            pAEC_SymbolA_CigarBox = GetAeComposition("SymbolAAECompData");
            pAEC_SymbolB_Rum = GetAeComposition("SymbolBAECompData");
            pAEC_SymbolC_Mojito = GetAeComposition("SymbolCAECompData");
            pAEC_SymbolD_Dominoes = GetAeComposition("SymbolDAECompData");
            pAEC_SymbolE_Cigars = GetAeComposition("SymbolEAECompData");
            pAEC_SymbolF_Maracas = GetAeComposition("SymbolFAECompData");
            pAEC_SymbolG_Ace = GetAeComposition("SymbolGAECompData");
            pAEC_SymbolH_King = GetAeComposition("SymbolHAECompData");
            pAEC_SymbolI_Queen = GetAeComposition("SymbolIAECompData");
            pAEC_SymbolJ_Jack = GetAeComposition("SymbolJAECompData");
            pAEC_FS_SymbolA_CigarBox = GetAeComposition("FSSymbolAAECompData");
            pAEC_FS_SymbolB_Rum = GetAeComposition("FSSymbolBAECompData");
            pAEC_FS_SymbolC_Mojito = GetAeComposition("FSSymbolCAECompData");
            pAEC_FS_SymbolD_Dominoes = GetAeComposition("FSSymbolDAECompData");
            pAEC_FS_SymbolE_Cigars = GetAeComposition("FSSymbolEAECompData");
            pAEC_FS_SymbolF_Maracas = GetAeComposition("FSSymbolFAECompData");
            pAEC_FS_SymbolG_Ace = GetAeComposition("FSSymbolGAECompData");
            pAEC_FS_SymbolH_King = GetAeComposition("FSSymbolHAECompData");
            pAEC_FS_SymbolI_Queen = GetAeComposition("FSSymbolIAECompData");
            pAEC_FS_SymbolJ_Jack = GetAeComposition("FSSymbolJAECompData");
            #endregion     
                
            #region Initialize Particles
            // Each key matches a WrappedAssetData entry registered with the
            // NewPhantomParticleSystem type.
            pParticleSystem_BigWinBG = GetNewParticleSystem("BigWinBackground");
            pParticleSystem_FreeGamesIntroAndLoop = GetNewParticleSystem("FreeGamesIntroAndLoop");
            pParticleSystem_FreeGamesOutro = GetNewParticleSystem("FreeGamesOutro");
            pParticleSystem_AwardScreenIntroAndLoop = GetNewParticleSystem("AwardScreenIntroAndLoop");
            pParticleSystem_AwardScreenOutro = GetNewParticleSystem("AwardScreenOutro");

            // Rebuilds the same five suffixed keys the registration loop produced. For i = 0 the
            // key is HavanaCubanaAnticipationFrame_0, and it is stored at index 0.
            for (int i = 0; i < 5; i++)
            {
                pParticleSystems_FullReelAnticipation[i] = GetNewParticleSystem("HavanaCubanaAnticipationFrame_" + i);
            }

            //Poof Wild Particles
            pParticleSystems_PoofWilds[0] = GetNewParticleSystem("WildPoofA");
            pParticleSystems_PoofWilds[1] = GetNewParticleSystem("WildPoofB");
            pParticleSystems_PoofWilds[2] = GetNewParticleSystem("WildPoofC");
            pParticleSystems_PoofWilds[3] = GetNewParticleSystem("WildPoofD");
            pParticleSystems_PoofWilds[4] = GetNewParticleSystem("WildPoofE");
            pParticleSystems_PoofWilds[5] = GetNewParticleSystem("WildPoofF");
            pParticleSystems_PoofWilds[6] = GetNewParticleSystem("WildPoofG");
            pParticleSystems_PoofWilds[7] = GetNewParticleSystem("WildPoofH");
            //Poof FS Wild Particles
            pParticleSystems_FSPoofWilds[0] = GetNewParticleSystem("FSWildPoofA");
            pParticleSystems_FSPoofWilds[1] = GetNewParticleSystem("FSWildPoofB");
            pParticleSystems_FSPoofWilds[2] = GetNewParticleSystem("FSWildPoofC");
            pParticleSystems_FSPoofWilds[3] = GetNewParticleSystem("FSWildPoofD");
            pParticleSystems_FSPoofWilds[4] = GetNewParticleSystem("FSWildPoofE");
            pParticleSystems_FSPoofWilds[5] = GetNewParticleSystem("FSWildPoofF");
            pParticleSystems_FSPoofWilds[6] = GetNewParticleSystem("FSWildPoofG");
            pParticleSystems_FSPoofWilds[7] = GetNewParticleSystem("FSWildPoofH");

            // Must run after all sixteen poof systems are assigned, because it calls methods on
            // every element of both arrays; a slot still null would throw a
            // NullReferenceException. The bound 8 equals both array lengths, so every poof is
            // covered.
            for (int i = 0; i < 8; i++)
            {
                // Both calls are made on every normal and free-spin poof alike, so the two sets
                // get the same offset and clipping setup.
                pParticleSystems_PoofWilds[i].ActivateFullOffset(true);
                pParticleSystems_PoofWilds[i].ActivateNewStyleClipping();

                pParticleSystems_FSPoofWilds[i].ActivateFullOffset(true);
                pParticleSystems_FSPoofWilds[i].ActivateNewStyleClipping();
            }
            #endregion

            #region Initialize the Tile Maps and Tile Anims
            // Fourteen names, indexed 0 to 13. Here SymbolWild sits at both 0 and 13, while the
            // free-games list has SymbolWild at 0 and FSSymbolWild at 13. Positions 11 and 12 hold
            // CompassChange and SymbolFreeGames in both lists.
            string[] aSymbols_MainGame = new string[] { "SymbolWild", "SymbolA", "SymbolB", "SymbolC", "SymbolD", "SymbolE", "SymbolF", "SymbolG", "SymbolH", "SymbolI", "SymbolJ", "CompassChange", "SymbolFreeGames", "SymbolWild" };
            // Same layout as the main list, except that positions 1 to 10 use the FS-prefixed
            // symbols and position 13 uses FSSymbolWild.
            string[] aSymbols_FreeGames = new string[] { "SymbolWild", "FSSymbolA", "FSSymbolB", "FSSymbolC", "FSSymbolD", "FSSymbolE", "FSSymbolF", "FSSymbolG", "FSSymbolH", "FSSymbolI", "FSSymbolJ", "CompassChange", "SymbolFreeGames", "FSSymbolWild" };
            // The one-entry list behind pTileMap_BonusSymbol.
            string[] aSymbols_Bonus_Mpow = new string[] { "SymbolFreeGames" };
            string[] aSymbols_CompassArrow = new string[] { "Arrow01", "Arrow02" };
            string[] aInfoText_01 = new string[] { "InfoText1" };
            string[] aInfoText_02 = new string[] { "InfoText2" };
            string[] aInfoTextFS_01 = new string[] { "InfoText3" };
            string[] aInfoTextFS_02 = new string[] { "InfoText4" };
            // Declared with an explicit size of 2, which must equal the initializer's count or the
            // line will not compile. Index 0 is CompassChange and index 1 is FGCompassChange.
            string[] aSymbol_CompassSymbol = new string[2] { "CompassChange", "FGCompassChange" };

            // Each GetPhantomTileMap call takes a name list. These maps must exist before the
            // animation tables below reference them.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(aSymbols_MainGame);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(aSymbols_FreeGames);
            pTileMap_CompassSymbol = GetPhantomTileMap(aSymbol_CompassSymbol);
            pTileMap_CompassArrow = GetPhantomTileMap(aSymbols_CompassArrow);
            pTileMap_BonusSymbol = GetPhantomTileMap(aSymbols_Bonus_Mpow);
            pTileMap_InfoTexts_01 = GetPhantomTileMap(aInfoText_01);
            pTileMap_InfoTexts_02 = GetPhantomTileMap(aInfoText_02);
            pTileMap_InfoTextsFS_01 = GetPhantomTileMap(aInfoTextFS_01);
            pTileMap_InfoTextsFS_02 = GetPhantomTileMap(aInfoTextFS_02);

            // Slots 1 to 10 get a null first argument and a third argument equal to the slot's own
            // index. Slots 0, 11, 12 and 13 get a tile map and are set after the numbered run;
            // since each slot is written once, that order does not change the result.
            pAnims_Main = new AnimatingTileMap[14];
            pAnims_Main[1] = new AnimatingTileMap(null, null, 1, 0, 0, 16f);
            pAnims_Main[2] = new AnimatingTileMap(null, null, 2, 0, 0, 16f);
            pAnims_Main[3] = new AnimatingTileMap(null, null, 3, 0, 0, 16f);
            pAnims_Main[4] = new AnimatingTileMap(null, null, 4, 0, 0, 16f);
            pAnims_Main[5] = new AnimatingTileMap(null, null, 5, 0, 0, 16f);
            pAnims_Main[6] = new AnimatingTileMap(null, null, 6, 0, 0, 16f);
            pAnims_Main[7] = new AnimatingTileMap(null, null, 7, 0, 0, 16f);
            pAnims_Main[8] = new AnimatingTileMap(null, null, 8, 0, 0, 16f);
            pAnims_Main[9] = new AnimatingTileMap(null, null, 9, 0, 0, 16f);
            pAnims_Main[10] = new AnimatingTileMap(null, null, 10, 0, 0, 16f);
            // Slot 0 uses the main static map with third argument 0, which is the position of
            // SymbolWild in aSymbols_MainGame.
            pAnims_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 0, 0, 0, 16f);
            pAnims_Main[12] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0, 0, 0, 16f);
            // Slots 11 and 13 both use the compass map with third argument 0, the position of
            // CompassChange in aSymbol_CompassSymbol.
            pAnims_Main[11] = new AnimatingTileMap(pTileMap_CompassSymbol, null, 0, 0, 0, 16f);
            pAnims_Main[13] = new AnimatingTileMap(pTileMap_CompassSymbol, null, 0, 0, 0, 16f);

            // Same fourteen-slot layout as pAnims_Main, with three differences. Slot 0 uses the
            // free static map, slot 11 passes 1 instead of 0, and slot 13 uses the free static map
            // with 13.
            pAnims_Free = new AnimatingTileMap[14];
            pAnims_Free[1] = new AnimatingTileMap(null, null, 1, 0, 0, 16f);
            pAnims_Free[2] = new AnimatingTileMap(null, null, 2, 0, 0, 16f);
            pAnims_Free[3] = new AnimatingTileMap(null, null, 3, 0, 0, 16f);
            pAnims_Free[4] = new AnimatingTileMap(null, null, 4, 0, 0, 16f);
            pAnims_Free[5] = new AnimatingTileMap(null, null, 5, 0, 0, 16f);
            pAnims_Free[6] = new AnimatingTileMap(null, null, 6, 0, 0, 16f);
            pAnims_Free[7] = new AnimatingTileMap(null, null, 7, 0, 0, 16f);
            pAnims_Free[8] = new AnimatingTileMap(null, null, 8, 0, 0, 16f);
            pAnims_Free[9] = new AnimatingTileMap(null, null, 9, 0, 0, 16f);
            pAnims_Free[10] = new AnimatingTileMap(null, null, 10, 0, 0, 16f);
            pAnims_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 0, 0, 0, 16f);
            pAnims_Free[12] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0, 0, 0, 16f);
            // The third argument 1 matches the position of FGCompassChange in the compass list,
            // whereas the main table's slot 11 uses 0.
            pAnims_Free[11] = new AnimatingTileMap(pTileMap_CompassSymbol, null, 1, 0, 0, 16f);
            // 13 is the position of FSSymbolWild in aSymbols_FreeGames. The main table's slot 13
            // points at the compass map instead.
            pAnims_Free[13] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 13, 0, 0, 16f);
            #endregion

            // Reads the JSON entry registered as Fonts, passing TallyFont_ as the second argument.
            pFont_TallyFont = GetPhantomFont("Fonts", "TallyFont_");

            #region Initialize the Audio Managers
            // Every sample is fetched with true as the second argument and replaces the
            // PhantomSample created by its field initializer.
            pSample_Cuba_BigWin = GetPhantomSample("SND_Cuba_BigWin", true);
            pSample_Cuba_CoinBurst = GetPhantomSample("SND_Cuba_CoinBurst", true);
            pSample_Cuba_CoinCashBurst = GetPhantomSample("SND_Cuba_CoinCashBurst", true);
            pSample_Cuba_DWild_Change = GetPhantomSample("SND_Cuba_DWild_Change", true);
            pSample_Cuba_DWild_Hit = GetPhantomSample("SND_Cuba_DWild_Hit", true);
            pSample_Cuba_DWild_Spin = GetPhantomSample("SND_Cuba_DWild_Spin", true);
            pSample_Cuba_FGAlarm_Fade2Sec = GetPhantomSample("SND_Cuba_FGAlarm_Fade2Sec", true);
            pSample_Cuba_FGButtonWait = GetPhantomSample("SND_Cuba_FGButtonWait", true);
            pSample_Cuba_FGMusicIntro_01 = GetPhantomSample("SND_Cuba_FGMusicIntro_01", true);
            pSample_Cuba_FGMusicLoop_01 = GetPhantomSample("SND_Cuba_FGMusicLoop_01", true);
            pSample_Cuba_FGMusicOutroMix_01 = GetPhantomSample("SND_Cuba_FGMusicOutroMix_01", true);
            pSample_Cuba_FiveOfKind = GetPhantomSample("SND_Cuba_FiveOfKind", true);
            pSample_Cuba_Precog_DWild = GetPhantomSample("SND_Cuba_Precog_DWild", true);
            pSample_HC_INTRO = GetPhantomSample("SND_HC_INTRO", true);
            pSample_SJSFGRack = GetPhantomSample("SND_SJSFGRack", true);
            pSample_SJSFGRackEnd = GetPhantomSample("SND_SJSFGRackEnd", true);
            pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1_4", true);
            pSample_ST_BG_ReelStop5 = GetPhantomSample("SND_ST_BG_ReelStop5", true);
            pSample_ST1_BG_Ant2 = GetPhantomSample("SND_ST1_BG_Ant2", true);
            pSample_ST1_BG_Ant3 = GetPhantomSample("SND_ST1_BG_Ant3", true);
            pSample_ST1_BG_CR1 = GetPhantomSample("SND_ST1_BG_CR1", true);
            pSample_ST1_BG_CR2 = GetPhantomSample("SND_ST1_BG_CR2", true);
            pSample_ST1_BG_CR3 = GetPhantomSample("SND_ST1_BG_CR3", true);
            pSample_ST1_BG_CR4 = GetPhantomSample("SND_ST1_BG_CR4", true);
            pSample_ST1_BG_CR5 = GetPhantomSample("SND_ST1_BG_CR5", true);
            pSample_ST1_BG_CR6 = GetPhantomSample("SND_ST1_BG_CR6", true);
            pSample_ST1_BG_CR7 = GetPhantomSample("SND_ST1_BG_CR7", true);
            pSample_ST1_BG_CR8 = GetPhantomSample("SND_ST1_BG_CR8", true);
            pSample_ST1_BG_CR9 = GetPhantomSample("SND_ST1_BG_CR9", true);
            // These assignments must follow the GetPhantomSample calls; placed earlier, the array
            // would hold the field values from before those calls. Index k holds CR(k+1), so index
            // 4 is pSample_ST1_BG_CR5.
            pSamples_Bangups[0] = pSample_ST1_BG_CR1;
            pSamples_Bangups[1] = pSample_ST1_BG_CR2;
            pSamples_Bangups[2] = pSample_ST1_BG_CR3;
            pSamples_Bangups[3] = pSample_ST1_BG_CR4;
            pSamples_Bangups[4] = pSample_ST1_BG_CR5;
            pSamples_Bangups[5] = pSample_ST1_BG_CR6;
            pSamples_Bangups[6] = pSample_ST1_BG_CR7;
            pSamples_Bangups[7] = pSample_ST1_BG_CR8;
            pSamples_Bangups[8] = pSample_ST1_BG_CR9;
            #endregion

            #region Initialize the Animation Configs/Coords and Math Config
            // The last step, after all visual and audio assets. It reads the text entry registered
            // under the same key.
            pSlotCoords = GetCoordLoader("HavanaCubanaHDMobileCoords");
            // Reads the HavanaCubana96 text entry, passing both flags as false.
            pMaths = GetMathLoader("HavanaCubana96", false, false);
            #endregion
        }
    }
}
