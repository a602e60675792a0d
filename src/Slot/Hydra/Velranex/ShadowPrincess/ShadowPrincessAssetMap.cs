/*
 * Declares every texture, animated composition, particle system, sound, font and text document
 * that the Shadow Princess game reads from one asset bundle, and then pulls each of them into a
 * public field for other classes to use. The work happens in two phases. InitAssetConfigs queues
 * files under string keys on a single AssetConfig. InitializeAssets then fetches each file by the
 * same key and builds the derived tables from them. The private constants are the keys the two
 * phases share, so a key renamed or added in one phase must be matched in the other.
 * SetupHelpPages reads coordLoader, so it can run only after InitializeAssets.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    public class ShadowPrincessAssetMap : AssetMap
    {
        /// <summary>
        /// The math and coordinate documents are queued as text under these keys in
        /// InitAssetConfigs and fetched again in SetupLoaders. Both places use the constants, so
        /// the two ends stay in step.
        /// </summary>
        private const string _DOC_MATH = "ShadowPrincess96";
        private const string _DOC_COORDS = "ShadowPrincessHD";
        /// <summary>
        /// InitAssetConfigs appends ".unity3d" to this name to form the bundle file that every
        /// queued asset is read from.
        /// </summary>
        private const string _BUNDLE_MAIN = "ShadowPrincess";

        /// <summary>
        /// Each AECOMP_ key is queued in AddAECompAssets and fetched in SetupAEComps, so a new
        /// composition needs a line in both methods. That gives sixteen keys, and each method has
        /// sixteen lines.
        /// </summary>
        private const string AECOMP_ACESYMBOLAECOMPDATA = "AceSymbolAECompData";
        private const string AECOMP_BOOKSYMBOLAECOMPDATA = "BookSymbolAECompData";
        private const string AECOMP_CASTLESYMBOLAECOMPDATA = "CastleSymbolAECompData";
        private const string AECOMP_JACKSYMBOLAECOMPDATA = "JackSymbolAECompData";
        private const string AECOMP_KEYSYMBOLAECOMPDATA = "KeySymbolAECompData";
        private const string AECOMP_KINGSYMBOLAECOMPDATA = "KingSymbolAECompData";
        private const string AECOMP_WILDBONUSSYMBOLAECOMPDATA = "WildBonusSymbolAECompData";
        private const string AECOMP_BONUSSYMBOLAECOMPDATA = "BonusSymbolAECompData";
        private const string AECOMP_PRINCESSSYMBOLAECOMPDATA = "PrincessSymbolAECompData";
        private const string AECOMP_QUEENSYMBOLAECOMPDATA = "QueenSymbolAECompData";
        private const string AECOMP_RINGSYMBOLAECOMPDATA = "RingSymbolAECompData";
        private const string AECOMP_TENSYMBOLAECOMPDATA = "TenSymbolAECompData";
        private const string AECOMP_YOUTRIGGEREDFREEGAMESSTART = "YouTriggeredFreeGamesStart";
        private const string AECOMP_YOUTRIGGEREDFREEGAMESEND = "YouTriggeredFreeGamesEnd";
        private const string AECOMP_CONGRATSYOUWON = "CongratsYouWonAECompData";
        private const string AECOMP_MOREFREEGAMES = "MoreFreeGames";

        /// <summary>
        /// The five single systems are queued and fetched under their plain names. FreeGameTrigger,
        /// FreeGameHit, SymbolHit and PrincessAddingWild are only prefixes: a clone index is
        /// appended to them, so for example "SymbolHit0" through "SymbolHit4" are the real keys.
        /// </summary>
        private const string PARTICLE_CANDLEFLAMETRANSITION = "CandleFlameTransition";
        private const string PARTICLE_FREEGAMEHIT = "FreeGameHit";
        private const string PARTICLE_FREEGAMETRIGGER = "FreeGameTrigger";
        private const string PARTICLE_MYSTERYWILDSOVERLAY = "MysteryWildsOverlay";
        private const string PARTICLE_PRINCESSADDINGWILD = "PrincessAddingWild";
        private const string PARTICLE_REELANTIC = "ReelAntic";
        private const string PARTICLE_REELPLATECANDLEFLAME = "ReelPlateCandleFlame";
        private const string PARTICLE_REELPLATESMOKE = "ReelPlateSmoke";
        private const string PARTICLE_SYMBOLHIT = "SymbolHit";

        public PhantomTexture pTexture_PrincessSymbol;
        public PhantomTexture pTexture_Background;
        public PhantomTexture pTexture_FSBackground;
        public PhantomTexture pTexture_TriggerFullReelGlow;
        public PhantomTexture pTexture_TriggerSmall;
        public PhantomTexture pTexture_TriggerGlowPaused;
        /// <summary>
        /// These composition fields stay null until SetupAEComps runs. SetupSymbols then copies
        /// twelve of them into pComps_Symbols, so that copy is only meaningful after the fetch.
        /// </summary>
        public AnimatingAEComposition aeComp_AceSymbolAECompData;
        public AnimatingAEComposition aeComp_BookSymbolAECompData;
        public AnimatingAEComposition aeComp_CastleSymbolAECompData;
        public AnimatingAEComposition aeComp_CongratsYouWon;
        public AnimatingAEComposition aeComp_JackSymbolAECompData;
        public AnimatingAEComposition aeComp_KeySymbolAECompData;
        public AnimatingAEComposition aeComp_KingSymbolAECompData;
        public AnimatingAEComposition aeComp_BonusSymbolAECompData;
        public AnimatingAEComposition aeComp_WildBonusSymbolAECompData;
        public AnimatingAEComposition aeComp_MoreFreeGames;
        public AnimatingAEComposition aeComp_PrincessSymbolAECompData;
        public AnimatingAEComposition aeComp_QueenSymbolAECompData;
        public AnimatingAEComposition aeComp_RingSymbolAECompData;
        public AnimatingAEComposition aeComp_TenSymbolAECompData;
        public AnimatingAEComposition aeComp_YouTriggeredFreeGamesEnd;
        public AnimatingAEComposition aeComp_YouTriggeredFreeGamesStart;
        public NewPhantomParticleSystem pSystem_CandleFlameTransition;
        public NewPhantomParticleSystem pSystem_MysteryWildsOverlay;
        public NewPhantomParticleSystem pSystem_ReelAntic;
        public NewPhantomParticleSystem pSystem_ReelPlateCandleFlame;
        public NewPhantomParticleSystem pSystem_ReelPlateSmoke;
        /// <summary>
        /// The clone arrays take their lengths from GetClonedParticleSystems in SetupParticles: 3
        /// for FreeGameTrigger, 3 for FreeGameHit, 5 for SymbolHit and 16 for PrincessAddingWild.
        /// </summary>
        public NewPhantomParticleSystem[] pSystems_FreeGameTrigger;
        public NewPhantomParticleSystem[] pSystems_FreeGameHit;
        public NewPhantomParticleSystem[] pSystems_FreeGamePayline;
        public NewPhantomParticleSystem[] pSystems_SymbolHit;
        public NewPhantomParticleSystem[] pSystems_PrincessAddingWild;
        public PhantomSample pSample_Set3_Coins;
        public PhantomSample pSample_Set3_CoinsAndGems;
        public PhantomSample pSample_SPF_BG_Ant2;
        public PhantomSample pSample_SPF_BG_Ant3;
        public PhantomSample pSample_SPF_FG_Ant2;
        public PhantomSample pSample_SPF_FG_Ant3;
        public PhantomSample pSample_SPF_FG_Credit_Stop;
        public PhantomSample pSample_SPF_FG_Credit_Sync;
        public PhantomSample pSample_SPF_FG_Loop;
        public PhantomSample pSample_SPF_Expanding_Wild;
        public PhantomSample pSample_SPF_FG_ButtonPress;
        public PhantomSample pSample_SPF_FG_Intro;
        public PhantomSample pSample_SPF_FG_OutroHigh;
        public PhantomSample pSample_SPF_FG_OutroLow;
        public PhantomSample pSample_SPF_FG_OutroMed;
        public PhantomSample pSample_SPF_FG_Wait_Loop;
        public PhantomSample pSample_SPF_PreCog;
        /// <summary>
        /// Each of these three arrays is built in SetupSounds with five entries, one per loop index
        /// 0 to 4.
        /// </summary>
        public PhantomSample[] pSample_Set3_ReelStop;
        public PhantomSample[] pSample_SPF_CR;
        public PhantomSample[] pSample_SPF_Expanding_Wild_Shot;
        /// <summary>
        /// The offset is stored as fractions of the view size rather than pixels. It is set at the
        /// end of InitializeAssets.
        /// </summary>
        public PhantomPoint pRect_SmallBonusSymbolOffset;
        public PhantomFont pFont_FGBonusWinTally;
        /// <summary>
        /// Both arrays hold twelve entries indexed by the SYMBOL_ constants, which run from 0 to
        /// 11. SetupSymbols creates them.
        /// </summary>
        public AnimatingTileMap[] pAnims_Symbols;
        public AnimatingTileMap[] pComps_Symbols;
        /// <summary>
        /// SetupLoaders creates both loaders from the queued text documents. coordLoader.GetRect is
        /// indexed with COORDS_ constants.
        /// </summary>
        public MathLoader mathLoader;
        public CoordLoader coordLoader;

        /// <summary>
        /// The constructor only hands the atlas to the base class. All loading happens later, in
        /// the two overrides.
        /// </summary>
        public ShadowPrincessAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// The base configs are set up first, then one config for the main bundle is built. That
        /// config is added to assetConfigs only after every file has been queued on it.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            var assetConfigFromBundle = new AssetConfig(_BUNDLE_MAIN + ".unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Fonts", 1);

            // Both documents are queued as plain text. SetupLoaders is what turns them into the
            // math and coordinate loaders.
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));

            // Each of these calls queues keys whose matching lookups sit in SetupAEComps,
            // SetupParticles and SetupSounds respectively.
            AddAECompAssets(assetConfigFromBundle);
            AddParticleAssets(assetConfigFromBundle);
            AddSoundsToConfig(assetConfigFromBundle);

            assetConfigs.Add(assetConfigFromBundle);
        }

        /// <summary>
        /// Builds five help pages that all share the HelpBG texture. Each AddPaychartPage call
        /// opens a page, and the elements added after it pass that page's zero-based index: four
        /// elements on page 0 and two each on pages 1 to 4. A new page must therefore be opened
        /// before any element that names its index. The method needs coordLoader, so calling it
        /// before InitializeAssets dereferences a null field.
        /// </summary>
        public void SetupHelpPages(HydraPaychart payChart)
        {
            var textureFromJson = GetPhantomTextureFromJSON("HelpBG");
            // The glass draw rect comes from COORDS_HelpBG and is set once for all five pages.
            payChart.SetPayglassDrawRect(coordLoader.GetRect(ShadowPrincessSlotEnums.COORDS_HelpBG));
            payChart.AddPaychartPage(textureFromJson);
            // The texture names and the COORDS_ constants are paired by name here, not by number.
            // The Help coordinate indices run in reverse order, from Help0502 at 15 to Help0101 at
            // 26.
            SetupHelpPages_AddPage("Help0101", 0, ShadowPrincessSlotEnums.COORDS_Help0101, payChart);
            SetupHelpPages_AddPage("Help0102", 0, ShadowPrincessSlotEnums.COORDS_Help0102, payChart);
            SetupHelpPages_AddPage("Help0103", 0, ShadowPrincessSlotEnums.COORDS_Help0103, payChart);
            SetupHelpPages_AddPage("Help0104", 0, ShadowPrincessSlotEnums.COORDS_Help0104, payChart);
            payChart.AddPaychartPage(textureFromJson);
            SetupHelpPages_AddPage("Help0201", 1, ShadowPrincessSlotEnums.COORDS_Help0201, payChart);
            SetupHelpPages_AddPage("Help0202", 1, ShadowPrincessSlotEnums.COORDS_Help0202, payChart);
            payChart.AddPaychartPage(textureFromJson);
            SetupHelpPages_AddPage("Help0301", 2, ShadowPrincessSlotEnums.COORDS_Help0301, payChart);
            SetupHelpPages_AddPage("Help0302", 2, ShadowPrincessSlotEnums.COORDS_Help0302, payChart);
            payChart.AddPaychartPage(textureFromJson);
            SetupHelpPages_AddPage("Help0401", 3, ShadowPrincessSlotEnums.COORDS_Help0401, payChart);
            SetupHelpPages_AddPage("Help0402", 3, ShadowPrincessSlotEnums.COORDS_Help0402, payChart);
            payChart.AddPaychartPage(textureFromJson);
            SetupHelpPages_AddPage("Help0501", 4, ShadowPrincessSlotEnums.COORDS_Help0501, payChart);
            SetupHelpPages_AddPage("Help0502", 4, ShadowPrincessSlotEnums.COORDS_Help0502, payChart);
        }

        /// <summary>
        /// Adds one named texture to the given page at the rect that coordLoader returns for coord.
        /// Every help element passes the same false and 1 as its last two arguments.
        /// </summary>
        private void SetupHelpPages_AddPage(string textureName, int page, int coord, HydraPaychart payChart)
        {
            payChart.AddElementTexture(GetPhantomTextureFromJSON(textureName),
                coordLoader.GetRect(coord), page, false, 1);
        }

        /// <summary>
        /// The loaders come first. SetupAEComps must stay before SetupSymbols, because SetupSymbols
        /// copies the composition fields, which would still be null if it ran earlier.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            SetupLoaders();
            SetupTextures();
            SetupFonts();
            SetupSounds();
            SetupParticles();
            SetupAEComps();
            SetupSymbols();
            // The pixel offset is divided by the view size. For example, with a viewWidth of 1830
            // and a viewHeight of 480, x = 91.5 / 1830 = 0.05 and y = 24 / 480 = 0.05.
            pRect_SmallBonusSymbolOffset = new PhantomPoint();
            pRect_SmallBonusSymbolOffset.x = 91.5f / viewWidth;
            pRect_SmallBonusSymbolOffset.y = 24f / viewHeight;
        }

        /// <summary>
        /// Builds two parallel twelve-entry symbol tables. Entries 0 to 9 of pAnims_Symbols share
        /// the main tile map and pass i as all three int arguments, so entry 3 uses tile 3, which
        /// GetMainSymbolString lists as "KeySymbol". Entries 10 and 11 come from one-name tile maps
        /// and pass 0, since those maps hold only one name.
        /// </summary>
        private void SetupSymbols()
        {
            int i;
            string[] array = { "TriggerFullSymbol" };
            string[] array2 = { "TriggerFullPrincessSymbol" };
            var mainSymbolString = GetMainSymbolString();
            var phantomTileMap = GetPhantomTileMap(mainSymbolString);
            var phantomTileMap2 = GetPhantomTileMap(array);
            var phantomTileMap3 = GetPhantomTileMap(array2);
            // The size 12 equals ShadowPrincessSlotEnums.SYMBOL_COUNT, so symbol indices 0 to 11
            // are valid in both arrays.
            pAnims_Symbols = new AnimatingTileMap[12];
            for (i = 0; i < 10; i++)
            {
                pAnims_Symbols[i] = new AnimatingTileMap(phantomTileMap, phantomTileMap, i, i, i, 16f);
            }

            // Entry 10 (SYMBOL_BONUS) uses the TriggerFullSymbol map and entry 11
            // (SYMBOL_WILD_BONUS) uses the TriggerFullPrincessSymbol map.
            pAnims_Symbols[10] = new AnimatingTileMap(phantomTileMap2, phantomTileMap2, 0, 0, 0, 16f);
            pAnims_Symbols[11] = new AnimatingTileMap(phantomTileMap3, phantomTileMap3, 0, 0, 0, 16f);
            pComps_Symbols = new AnimatingTileMap[12];
            // The compositions follow the SYMBOL_ numbering: Castle at 1 through Ten at 9, Bonus
            // at 10 and WildBonus at 11. The princess composition sits at 0, which the enums name
            // SYMBOL_WILD. Storing AnimatingAEComposition values in an AnimatingTileMap array
            // compiles only because they are assignable to that type.
            pComps_Symbols[0] = aeComp_PrincessSymbolAECompData;
            pComps_Symbols[1] = aeComp_CastleSymbolAECompData;
            pComps_Symbols[2] = aeComp_RingSymbolAECompData;
            pComps_Symbols[3] = aeComp_KeySymbolAECompData;
            pComps_Symbols[4] = aeComp_BookSymbolAECompData;
            pComps_Symbols[5] = aeComp_AceSymbolAECompData;
            pComps_Symbols[6] = aeComp_KingSymbolAECompData;
            pComps_Symbols[7] = aeComp_QueenSymbolAECompData;
            pComps_Symbols[8] = aeComp_JackSymbolAECompData;
            pComps_Symbols[9] = aeComp_TenSymbolAECompData;
            pComps_Symbols[10] = aeComp_BonusSymbolAECompData;
            pComps_Symbols[11] = aeComp_WildBonusSymbolAECompData;
        }
        /// <summary>
        /// Each loader reads the text document queued in InitAssetConfigs under the same constant.
        /// </summary>
        private void SetupLoaders()
        {
            mathLoader = GetMathLoader(_DOC_MATH, false, false);
            coordLoader = GetCoordLoader(_DOC_COORDS);
        }

        private void SetupTextures()
        {
            pTexture_Background = GetPhantomTextureFromJSON("Background");
            pTexture_FSBackground = GetPhantomTextureFromJSON("FSBackground");
            pTexture_TriggerFullReelGlow = GetPhantomTextureFromJSON("TriggerFullReelGlow");
            pTexture_TriggerSmall = GetPhantomTextureFromJSON("TriggerSmall");
            pTexture_TriggerGlowPaused = GetPhantomTextureFromJSON("TriggerGlowPaused");
        }

        private void SetupFonts()
        {
            pFont_FGBonusWinTally = GetPhantomFont("Fonts1", "FGBonusWinTally_");
        }

        /// <summary>
        /// Fetches all sixteen compositions by the keys that AddAECompAssets queued. A key missing
        /// from that method has no queued file to fetch here.
        /// </summary>
        private void SetupAEComps()
        {
            aeComp_AceSymbolAECompData = GetAeComposition(AECOMP_ACESYMBOLAECOMPDATA);
            aeComp_BookSymbolAECompData = GetAeComposition(AECOMP_BOOKSYMBOLAECOMPDATA);
            aeComp_CastleSymbolAECompData = GetAeComposition(AECOMP_CASTLESYMBOLAECOMPDATA);
            aeComp_PrincessSymbolAECompData = GetAeComposition(AECOMP_PRINCESSSYMBOLAECOMPDATA);
            aeComp_QueenSymbolAECompData = GetAeComposition(AECOMP_QUEENSYMBOLAECOMPDATA);
            aeComp_RingSymbolAECompData = GetAeComposition(AECOMP_RINGSYMBOLAECOMPDATA);
            aeComp_TenSymbolAECompData = GetAeComposition(AECOMP_TENSYMBOLAECOMPDATA);
            aeComp_JackSymbolAECompData = GetAeComposition(AECOMP_JACKSYMBOLAECOMPDATA);
            aeComp_KeySymbolAECompData = GetAeComposition(AECOMP_KEYSYMBOLAECOMPDATA);
            aeComp_KingSymbolAECompData = GetAeComposition(AECOMP_KINGSYMBOLAECOMPDATA);
            aeComp_BonusSymbolAECompData = GetAeComposition(AECOMP_BONUSSYMBOLAECOMPDATA);
            aeComp_WildBonusSymbolAECompData = GetAeComposition(AECOMP_WILDBONUSSYMBOLAECOMPDATA);
            aeComp_MoreFreeGames = GetAeComposition(AECOMP_MOREFREEGAMES);
            aeComp_CongratsYouWon = GetAeComposition(AECOMP_CONGRATSYOUWON);
            aeComp_YouTriggeredFreeGamesEnd = GetAeComposition(AECOMP_YOUTRIGGEREDFREEGAMESEND);
            aeComp_YouTriggeredFreeGamesStart = GetAeComposition(AECOMP_YOUTRIGGEREDFREEGAMESSTART);
        }

        /// <summary>
        /// The five single systems are fetched by plain name. The four clone groups go through
        /// GetClonedParticleSystems, and their counts must equal those in AddParticleAssets because
        /// each clone is looked up by a numbered key queued there. SymbolHit is the only group that
        /// omits the third argument, so its clones never get ActivateFullOffset.
        /// </summary>
        private void SetupParticles()
        {
            pSystem_CandleFlameTransition = GetNewParticleSystem(PARTICLE_CANDLEFLAMETRANSITION);
            pSystem_MysteryWildsOverlay = GetNewParticleSystem(PARTICLE_MYSTERYWILDSOVERLAY);
            pSystem_ReelAntic = GetNewParticleSystem(PARTICLE_REELANTIC);
            pSystem_ReelPlateCandleFlame = GetNewParticleSystem(PARTICLE_REELPLATECANDLEFLAME);
            pSystem_ReelPlateSmoke = GetNewParticleSystem(PARTICLE_REELPLATESMOKE);
            pSystems_FreeGameTrigger = GetClonedParticleSystems(PARTICLE_FREEGAMETRIGGER, 3, true);
            pSystems_FreeGameHit = GetClonedParticleSystems(PARTICLE_FREEGAMEHIT, 3, true);
            pSystems_SymbolHit = GetClonedParticleSystems(PARTICLE_SYMBOLHIT, 5);
            pSystems_PrincessAddingWild = GetClonedParticleSystems(PARTICLE_PRINCESSADDINGWILD, 16, true);
        }

        /// <summary>
        /// Every key here matches one queued in AddSoundsToConfig, including the "SND_" prefix.
        /// </summary>
        private void SetupSounds()
        {
            pSample_Set3_Coins = GetPhantomSample("SND_Set3_Coins", true);
            pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems", true);
            pSample_SPF_BG_Ant2 = GetPhantomSample("SND_SPF_BG_Ant2", true);
            pSample_SPF_BG_Ant3 = GetPhantomSample("SND_SPF_BG_Ant3", true);
            pSample_SPF_FG_Ant2 = GetPhantomSample("SND_SPF_FG_Ant2", true);
            pSample_SPF_FG_Ant3 = GetPhantomSample("SND_SPF_FG_Ant3", true);
            pSample_SPF_FG_Credit_Stop = GetPhantomSample("SND_SPF_FG_Credit_Stop", true);
            pSample_SPF_FG_Credit_Sync = GetPhantomSample("SND_SPF_FG_Credit_Sync", true);
            pSample_SPF_FG_Loop = GetPhantomSample("SND_SPF_FG_Loop", true);
            pSample_Set3_ReelStop = new PhantomSample[5];
            pSample_SPF_CR = new PhantomSample[5];
            pSample_SPF_Expanding_Wild_Shot = new PhantomSample[5];
            // One loop fills three five-entry arrays, but their keys follow different patterns.
            // Expanding_Wild_Shot appends i directly, giving 0 to 4 with no underscore. ReelStop
            // and CR append i + 1 after an underscore, giving 1 to 5, so pSample_Set3_ReelStop[0]
            // reads "SND_Set3_ReelStop_1".
            for (var i = 0; i < 5; i++)
            {
                pSample_SPF_Expanding_Wild_Shot[i] = GetPhantomSample("SND_SPF_Expanding_Wild_Shot" + i, true);
                pSample_Set3_ReelStop[i] = GetPhantomSample("SND_Set3_ReelStop_" + (i + 1), true);
                pSample_SPF_CR[i] = GetPhantomSample("SND_SPF_CR_" + (i + 1), true);
            }

            pSample_SPF_Expanding_Wild           = GetPhantomSample("SND_SPF_Expanding_Wild", true);
            pSample_SPF_FG_ButtonPress           = GetPhantomSample("SND_SPF_FG_ButtonPress", true);
            pSample_SPF_FG_Intro                 = GetPhantomSample("SND_SPF_FG_Intro", true);
            pSample_SPF_FG_OutroHigh             = GetPhantomSample("SND_SPF_FG_OutroHigh", true);
            pSample_SPF_FG_OutroLow              = GetPhantomSample("SND_SPF_FG_OutroLow", true);
            pSample_SPF_FG_OutroMed              = GetPhantomSample("SND_SPF_FG_OutroMed", true);
            pSample_SPF_FG_Wait_Loop             = GetPhantomSample("SND_SPF_FG_Wait_Loop", true);
            pSample_SPF_PreCog                   = GetPhantomSample("SND_SPF_PreCog", true);
        }

        /// <summary>
        /// Each composition is queued together with the current viewWidth and viewHeight.
        /// </summary>
        private void AddAECompAssets(AssetConfig assetConfigFromBundle)
        {
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_ACESYMBOLAECOMPDATA,       typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_BOOKSYMBOLAECOMPDATA,      typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_CASTLESYMBOLAECOMPDATA,    typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_CONGRATSYOUWON,            typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_JACKSYMBOLAECOMPDATA,      typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_KEYSYMBOLAECOMPDATA,       typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_KINGSYMBOLAECOMPDATA,      typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_BONUSSYMBOLAECOMPDATA,     typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_WILDBONUSSYMBOLAECOMPDATA, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_MOREFREEGAMES,             typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_PRINCESSSYMBOLAECOMPDATA,  typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_QUEENSYMBOLAECOMPDATA,      typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_RINGSYMBOLAECOMPDATA,       typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_TENSYMBOLAECOMPDATA,        typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_YOUTRIGGEREDFREEGAMESEND,   typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(AECOMP_YOUTRIGGEREDFREEGAMESSTART, typeof(AnimatingAEComposition), viewWidth, viewHeight));
        }

        private void AddParticleAssets(AssetConfig assetConfigFromBundle)
        {
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(PARTICLE_CANDLEFLAMETRANSITION, typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(PARTICLE_MYSTERYWILDSOVERLAY, typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(PARTICLE_REELANTIC, typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(PARTICLE_REELPLATECANDLEFLAME, typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(PARTICLE_REELPLATESMOKE, typeof(NewPhantomParticleSystem)));
            // Each clone group is queued under numbered keys. The counts 3, 3, 5 and 16 mirror the
            // counts in SetupParticles.
            AddClonedParticleAssets(assetConfigFromBundle, PARTICLE_FREEGAMETRIGGER, 3);
            AddClonedParticleAssets(assetConfigFromBundle, PARTICLE_FREEGAMEHIT, 3);
            AddClonedParticleAssets(assetConfigFromBundle, PARTICLE_SYMBOLHIT, 5);
            AddClonedParticleAssets(assetConfigFromBundle, PARTICLE_PRINCESSADDINGWILD, 16);
        }

        /// <summary>
        /// Each sound is queued under a key that carries the "SND_" prefix, which is what
        /// SetupSounds fetches by. It is paired with a second name that lacks the prefix.
        /// </summary>
        private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {

            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Set3_Coins", "Set3_Coins", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio));                         
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_BG_Ant2", "SPF_BG_Ant2", AssetType.Audio));                                
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_BG_Ant3", "SPF_BG_Ant3", AssetType.Audio));                                
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Ant2", "SPF_FG_Ant2", AssetType.Audio));                                
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Ant3", "SPF_FG_Ant3", AssetType.Audio));                                
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Credit_Stop", "SPF_FG_Credit_Stop", AssetType.Audio));                         
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Credit_Sync", "SPF_FG_Credit_Sync", AssetType.Audio));                          
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Loop", "SPF_FG_Loop", AssetType.Audio));                                 
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_Expanding_Wild", "SPF_Expanding_Wild", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_ButtonPress", "SPF_FG_ButtonPress", AssetType.Audio));                           
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Intro", "SPF_FG_Intro", AssetType.Audio));                                 
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_OutroHigh", "SPF_FG_OutroHigh", AssetType.Audio));                              
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_OutroLow", "SPF_FG_OutroLow", AssetType.Audio));                               
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_OutroMed", "SPF_FG_OutroMed", AssetType.Audio));                               
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_FG_Wait_Loop", "SPF_FG_Wait_Loop", AssetType.Audio));                              
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_PreCog", "SPF_PreCog", AssetType.Audio));
            for (var i = 0; i < 5; i++)
            {
                // All five Expanding_Wild_Shot keys share the second name
                // "SPF_Expanding_Wild_Shot". Each ReelStop and CR key names its own numbered file.
                assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_Expanding_Wild_Shot" + i, "SPF_Expanding_Wild_Shot", AssetType.Audio));
                assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Set3_ReelStop_" + (i + 1), "Set3_ReelStop_" + (i + 1), AssetType.Audio));
                assetConfigFromBundle.AddFileToLoad(new AssetData("SND_SPF_CR_" + (i + 1), "SPF_CR_" + (i + 1), AssetType.Audio));
            }
        }

        /// <summary>
        /// The order of these names fixes each symbol's tile index in SetupSymbols: PrincessSymbol
        /// is 0 and TenSymbol is 9.
        /// </summary>
        private string[] GetMainSymbolString()
        {
            return new[] { "PrincessSymbol", "CastleSymbol", "RingSymbol", "KeySymbol", "BookSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", "TriggerMiddleSymbol", "WildPrincessSymbol" };
        }

        /// <summary>
        /// Fetches count systems keyed by name followed by the index. For example, "FreeGameHit"
        /// with a count of 3 yields "FreeGameHit0", "FreeGameHit1" and "FreeGameHit2". When
        /// activeFullOffset is true, each clone gets ActivateFullOffset(true); otherwise the clones
        /// are left as fetched. A count of 0 returns an empty array.
        /// </summary>
        private NewPhantomParticleSystem[] GetClonedParticleSystems(string name, int count, bool activeFullOffset = false)
        {
            NewPhantomParticleSystem[] array = new NewPhantomParticleSystem[count];
            for (var i = 0; i < count; i++)
            {
                array[i] = GetNewParticleSystem(name + i);
                if (activeFullOffset)
                {
                    array[i].ActivateFullOffset(true);
                }
            }

            return array;
        }

        /// <summary>
        /// Queues count keys using the same name-plus-index numbering that GetClonedParticleSystems
        /// looks up. Every clone entry also carries the unnumbered base name as its second
        /// argument.
        /// </summary>
        private void AddClonedParticleAssets(AssetConfig assetConfigFromBundle, string name, int count)
        {
            for (var i = 0; i < count; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(name + i, name, typeof(NewPhantomParticleSystem)));
            }
        }
    }
}
