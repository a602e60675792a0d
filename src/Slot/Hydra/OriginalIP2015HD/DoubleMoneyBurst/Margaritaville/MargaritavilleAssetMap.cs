/*
 * Declares the asset fields for one slot game and fills them in two stages. InitAssetConfigs
 * queues every file of the game's bundle in a single AssetConfig. InitializeAssets runs once
 * loading is done and pulls each item back out by key into a public field. Most keys must match
 * exactly between the two methods; textures are instead looked up by name through
 * GetPhantomTextureFromJSON. Symbol tile maps are built first and then wrapped into two 56-entry
 * AnimatingTileMap tables, one for the base game and one for free spins, so those tile maps must
 * exist before either table is filled.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville {
    /// <summary>
    /// Holds one public field per asset. Every field without an initializer stays null until
    /// InitializeAssets assigns it. The arrays created with a fixed length here exist from
    /// construction, but their elements stay null until InitializeAssets fills them.
    /// </summary>
    public class MargaritavilleAssetMap : AssetMap {

        //ae
        public AnimatingAEComposition ae_ParrotPay;
        public AnimatingAEComposition ae_FreeSpinsIntroEnter;
        public AnimatingAEComposition ae_FreeSpinsIntroEnterTwenty;
        public AnimatingAEComposition ae_FreeSpinsIntroExit;
        public AnimatingAEComposition ae_FreeSpinsIntroExitTwenty;
        public AnimatingAEComposition ae_FreeSpinsOutroEnter;
        public AnimatingAEComposition ae_FreeSpinsOutroExit;
        public AnimatingAEComposition ae_BonusTrigger;
        public AnimatingAEComposition ae_Retrigger;
        public AnimatingAEComposition ae_BGAmbiance;
        public AnimatingAEComposition ae_FGAmbiance;
        /// <summary>
        /// Jagged 5 by 7 table of wild compositions. Only the outer array of 5 is created here;
        /// InitializeAssets creates each inner row of 7. Entry [i][j] comes from key "SymWildAnim"
        /// + i + j, so [2][4] reads SymWildAnim24. All 35 keys are queued against the same source
        /// composition, SymWildAnim.
        /// </summary>
        public AnimatingAEComposition[][] ae_WildPay = new AnimatingAEComposition[5][];
        
        // particles
        public NewPhantomParticleSystem pPart_ParrotLand;
        public NewPhantomParticleSystem pPart_Birds;
        public NewPhantomParticleSystem pPart_Waves;
        /// <summary>
        /// The top and bottom small anticipation systems are registered under separate keys but
        /// point at the same source effect, MargAnticipationEffect1Tall, so each field holds its
        /// own entry.
        /// </summary>
        public NewPhantomParticleSystem pPart_AnticipationSmallTop;
        public NewPhantomParticleSystem pPart_AnticipationSmallBot;
        public NewPhantomParticleSystem pPart_AnticipationLarge;
        
        // tilemaps
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// Free-spin animation table with the same 56-entry index layout as pAnimTilemap_Main,
        /// built from the free-spin tile maps.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Free;
        /// <summary>
        /// Built from a one-name list, so it reads only SuperWild01Symbol.
        /// </summary>
        public PhantomTileMap pTileMap_Parrot;
        /// <summary>
        /// One tile map per symbol in the order Wild, A through K, giving 12 entries; index 0 is
        /// the wild. The array length follows the name list, so adding a name grows this array, but
        /// the animation tables index it by hand.
        /// </summary>
        public PhantomTileMap[] pTileMap_MainStaticSymbols;
        /// <summary>
        /// Top-half jumbo tile maps, aligned index for index with pTileMap_MainStaticSymbols, so
        /// symbol k's top half sits at index k.
        /// </summary>
        public PhantomTileMap[] pTileMap_BigTopMainStaticSymbols;
        /// <summary>
        /// Bottom-half jumbo tile maps, aligned the same way as the top halves.
        /// </summary>
        public PhantomTileMap[] pTileMap_BigBotMainStaticSymbols;
        
        /// <summary>
        /// Free-spin copies built from name lists identical to the base-game lists, but as separate
        /// tile map objects from separate GetPhantomTileMap calls.
        /// </summary>
        public PhantomTileMap[] pTileMap_FreeStaticSymbols;
        public PhantomTileMap[] pTileMap_BigTopFreeStaticSymbols;
        public PhantomTileMap[] pTileMap_BigBotFreeStaticSymbols;
        
        /// <summary>
        /// Built from five copies of the name SymA01Jumbo.
        /// </summary>
        public PhantomTileMap pTileMap_InfoText;
        public PhantomTileMap pTileMap_BonusHit;
        public PhantomTileMap pTileMap_BonusSymbol;
        /// <summary>
        /// Built from 31 copies of the name SymWild. Its GetNumFrames result sets the end value of
        /// base-game animation entries 0 and 12.
        /// </summary>
        public PhantomTileMap pTileMap_WildSymbol;
        /// <summary>
        /// Six entries, filled with SuperWild01Symbol through SuperWild06Symbol, and wrapped in
        /// order as animation entries 48–53 of both tables.
        /// </summary>
        public PhantomTileMap[] pTileMap_LargeParrotWild = new PhantomTileMap[6];
        
        // holds the text for the credits
        public PhantomFont pFont_Tally;
        
        //samples
        public PhantomSample pSample_Anticipation;
        public PhantomSample pSample_BaseGameCounterLoop;
        public PhantomSample pSample_BaseGameStinger;
        public PhantomSample pSample_MVHelp;
        public PhantomSample pSample_MVHelpExit;
        /// <summary>
        /// Next and Previous load the MVMenuUp and MVMenuDown keys, not keys named after help
        /// navigation.
        /// </summary>
        public PhantomSample pSample_MVHelpNext;
        public PhantomSample pSample_MVHelpPrevious;
        public PhantomSample pSample_FreeSpinCounterLoop;
        public PhantomSample pSample_FreeSpinLoop;
        public PhantomSample pSample_AmbienceLoop;
        public PhantomSample pSample_BKGAmbienceLoop;
        public PhantomSample pSample_Storyboard;
        /// <summary>
        /// ParrotPay and WaterSplash are fetched from the MVMicroPay key, the same key used for
        /// pSample_MicroPay.
        /// </summary>
        public PhantomSample pSample_ParrotPay;
        public PhantomSample pSample_WaterSplash;
        public PhantomSample pSample_ReelStop;
        public PhantomSample pSample_MicroPay;
        public PhantomSample pSample_LargeJack;
        public PhantomSample pSample_LargeJackStinger;
        public PhantomSample pSample_SmallJack;
        public PhantomSample pSample_SmallJackStinger;
        public PhantomSample pSample_BonusIntro;
        public PhantomSample pSample_BonusOutro;
        public PhantomSample pSample_Intro;
        public PhantomSample pSample_BonusTriggered;
        public PhantomSample pSample_WavesFlow;
        /// <summary>
        /// Three trigger sounds: index n holds key SND_BonusTrigger(n+1), whose file is
        /// MVBonusTrig(n+1).
        /// </summary>
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[3];
        /// <summary>
        /// A one-element array; index 0 holds the MVBonusMusicCounterStinger sample.
        /// </summary>
        public PhantomSample[] pSample_FreeSpinStingers = new PhantomSample[1];
        /// <summary>
        /// Index n holds MVCounterLoop(n+1). Any index chosen from outside must stay in the range
        /// 0–2.
        /// </summary>
        public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
        /// <summary>
        /// Index n holds MVSmallPay(n+1), for indices 0–2.
        /// </summary>
        public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];

        /// <summary>
        /// The length of 4 drives the load loop in InitializeAssets, which reads MargHelpScreen01
        /// through MargHelpScreen04. Past 9 pages, the fixed "0" prefix would give names such as
        /// MargHelpScreen010.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[4];

        public PhantomTexture pTexture_HelpBKG;
        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinsLockedFrame;
        public PhantomTexture pTexture_ReelFrame;

        //math
        public MathLoader math_Margaritaville;

        // coords
        public CoordLoader coords_Margaritaville;
        
        /// <summary>
        /// Six entries, each holding what Clone() returns for the MargFGBKGAnim composition rather
        /// than the looked-up composition that ae_FGAmbiance holds. Because of the "as" cast, an
        /// entry would be null if Clone() returned some other type.
        /// </summary>
        public AnimatingAEComposition[] ae_FGAmbianceForTransitions = new AnimatingAEComposition[6];

        // the constructor
        public MargaritavilleAssetMap(Atlas atlas)
            : base(atlas) {
        }

        /// <summary>
        /// Queues every file the game needs in one AssetConfig and appends it to assetConfigs. Each
        /// key queued here is the name InitializeAssets later asks for. Adding an asset therefore
        /// means queueing it here and fetching it there under the same key.
        /// </summary>
        protected override void InitAssetConfigs() {
            // Runs the base setup first, so the Add at the end places this config after whatever
            // the base put in assetConfigs.
            base.InitAssetConfigs();

            // Every AddFileToLoad call below goes into this one config, which is tied to the
            // game's bundle file.
            AssetConfig assetConfig = new AssetConfig("Margaritaville.unity3d");


            // alphas
            for (int i = 0; i < 3; i++) {
                assetConfig.AddFileToLoad(new JsonAssetData("MargAlphaFINAL" + (i+1).ToString()));
            }
            // background and field stuff
            for (int i = 0; i < 4; i++) {
                assetConfig.AddFileToLoad(new JsonAssetData("MargNonAlphaFinal" + (i + 1).ToString()));
            }

            // This font sheet is read back by GetPhantomFont under the same name.
            assetConfig.AddFileToLoad(new JsonAssetData("MargGameFontsFINAL"));

            // Text assets for the math and coordinate data, read by GetMathLoader and
            // GetCoordLoader in InitializeAssets.
            assetConfig.AddFileToLoad(new AssetData("MargaritavilleMathData", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("MargCords", AssetType.Text));

            // sfx
            assetConfig.AddFileToLoad(new AssetData("MVBonusMusic", "MVBonusMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVBonusMusicIntro", "MVBonusMusicIntro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVBonusMusicOutro", "MVBonusMusicOutro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVBonusMusicCounter", "MVBonusMusicCounter", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVBonusMusicCounterStinger", "MVBonusMusicCounterStinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVCounterLoop1", "MVCounterLoop1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVCounterLoop2", "MVCounterLoop2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVCounterLoop3", "MVCounterLoop3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVHelp", "MVHelp", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVHelpBack", "MVHelpBack", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVHelpExit", "MVHelpExit", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVLargeJackLoop", "MVLargeJackLoop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVLargeJackStinger", "MVLargeJackStinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVMenuDown", "MVMenuDown", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVMenuUp", "MVMenuUp", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVMicroPay", "MVMicroPay", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVSmallJackLoop", "MVSmallJackLoop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVSmallJackStinger", "MVSmallJackStinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVSmallPay1", "MVSmallPay1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVSmallPay2", "MVSmallPay2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVSmallPay3", "MVSmallPay3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVStinger", "MVStinger", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVStoryboard", "MVStoryboard", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVStoryboardAmb", "MVStoryboardAmb", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVIntro", "MVIntro", AssetType.Audio));
            //generic sounds
            assetConfig.AddFileToLoad(new AssetData("CHUNKREELSTOP", "CHUNKREELSTOP", AssetType.Audio));
            // Here the key and the file differ: InitializeAssets asks for SND_ANTICIPATION, which
            // loads the file ANTICIPATION.
            assetConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION", "ANTICIPATION", AssetType.Audio));
            //triggers and related
            assetConfig.AddFileToLoad(new AssetData("SND_BonusTrigger1", "MVBonusTrig1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BonusTrigger2", "MVBonusTrig2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_BonusTrigger3", "MVBonusTrig3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVBonusTriggered", "MVBonusTriggered", AssetType.Audio));
            // ambiance
            assetConfig.AddFileToLoad(new AssetData("MVOceanAmb", "MVOceanAmb", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MVOceanTransition", "MVOceanTransition", AssetType.Audio));


            // animating ae compositions
            assetConfig.AddFileToLoad(new WrappedAssetData("MargParrotPayAnim", "MargParrotPayAnim", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargTransIntroENTER", "MargTransIntro5_ENTER", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargTransIntro20_ENTER", "MargTransIntro20_ENTER", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargTransIntroEXIT", "MargTransIntro5_EXIT", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargTransIntro20_EXIT", "MargTransIntro20_EXIT", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargTransOutroENTER", "MargTransOutro_ENTER", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargTransOutroEXIT", "MargTransOutro_EXIT", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargRetrigger", "MargRetrigger", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargBGBKGAnim", "MargBGBKGAnim", typeof(AnimatingAEComposition), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("MargFGBKGAnim", "MargFGBKGAnim", typeof(AnimatingAEComposition), 2048, 1152));

            // particle systems
            assetConfig.AddFileToLoad(new WrappedAssetData("MargDMBLandingEffect", "MargDMBLandingEffect", typeof(NewPhantomParticleSystem), 2048, 1152));
            // Two keys share the source MargAnticipationEffect1Tall, so the top and bottom
            // anticipation fields each get their own registered entry.
            assetConfig.AddFileToLoad(new WrappedAssetData("SingleSymbolParticleTop", "MargAnticipationEffect1Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("SingleSymbolParticleBot", "MargAnticipationEffect1Tall", typeof(NewPhantomParticleSystem), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("SixTallSymbolParticle", "MargAnticipationEffect", typeof(NewPhantomParticleSystem), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("Birds", "Birds", typeof(NewPhantomParticleSystem), 2048, 1152));
            assetConfig.AddFileToLoad(new WrappedAssetData("Waves", "Waves", typeof(NewPhantomParticleSystem), 2048, 1152));

            // bonus trigger
            assetConfig.AddFileToLoad(new WrappedAssetData("SymBonusAnim", "SymBonusAnim", typeof(AnimatingAEComposition), 2048, 1152));

            // wilds
            for (int i = 0; i < 5; i++) {
                for (int j = 0; j < 7; j++) {
                    assetConfig.AddFileToLoad(new WrappedAssetData("SymWildAnim" + i.ToString() + j.ToString(), "SymWildAnim", typeof (AnimatingAEComposition), 2048, 1152));
                }
            }

            // Added only after every file has been queued, so the config enters the list complete.
            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Runs after loading and moves each asset into its field by key. Order matters here: the
        /// symbol tile maps must be filled before the animation tables read them.
        /// pTileMap_WildSymbol and pTileMap_BonusSymbol must also be set before the entries that
        /// call GetNumFrames on them.
        /// </summary>
        protected override void InitializeAssets() {
            // A five-name list, every entry SymA01Jumbo, used only to build pTileMap_InfoText.
            string[] mainStaticNames = new string[5];
            for (int i = 0; i < mainStaticNames.Length; i++) {
                mainStaticNames[i] = "SymA01Jumbo";
            }
            string[] freeStaticNames = new string[1];
            for (int i = 0; i < freeStaticNames.Length; i++) {
                freeStaticNames[i] = "SymBonus";
            }
            // With length 1, the loop runs only for i = 0 and takes the first branch, giving
            // SuperWild01Symbol. The SuperWild_ form would apply only from index 9 on.
            string[] parrotWildNames = new string[1];
            for (int i = 0; i < parrotWildNames.Length; i++) {
                if (i < 9) {
                    parrotWildNames[i] = "SuperWild0" + (i + 1).ToString() + "Symbol";
                } else {
                    parrotWildNames[i] = "SuperWild_" + (i + 1).ToString();
                }
            }

            // Both branches write SymWild, so the list passed to pTileMap_WildSymbol is 31 copies
            // of the same name whatever the index.
            string[] wildSymbols = new string[31];
            for (int f = 0; f < wildSymbols.Length; ++f) {
                if (f < 9) {
                    wildSymbols[f] = "SymWild";
                } else {
                    wildSymbols[f] = "SymWild";
                }
            }

            // These four single-purpose maps are built before the animation tables because
            // pTileMap_WildSymbol and pTileMap_BonusSymbol are read there.
            pTileMap_InfoText = GetPhantomTileMap(mainStaticNames);
            pTileMap_BonusSymbol = GetPhantomTileMap(freeStaticNames);
            pTileMap_Parrot = GetPhantomTileMap(parrotWildNames);
            pTileMap_WildSymbol = GetPhantomTileMap(wildSymbols);

            // Index order in these three lists sets the tile map indices: 0 is the wild, and 1
            // through 11 are A through K. The top and bottom jumbo lists must stay aligned with
            // the normal list index for index.
            string[] mainStaticSymbolNames = new string[] {"SymWild", "SymA", "SymB", "SymC", "SymD", "SymE", "SymF", "SymG", "SymH", "SymI", "SymJ", "SymK"};
            string[] bigTopMainStaticSymbolNames = new string[] { "SymWild01Jumbo", "SymA01Jumbo", "SymB01Jumbo", "SymC01Jumbo", "SymD01Jumbo", "SymE01Jumbo", "SymF01Jumbo", "SymG01Jumbo", "SymH01Jumbo", "SymI01Jumbo", "SymJ01Jumbo", "SymK01Jumbo"};
            string[] bigBotMainStaticSymbolNames = new string[] { "SymWild02Jumbo", "SymA02Jumbo", "SymB02Jumbo", "SymC02Jumbo", "SymD02Jumbo", "SymE02Jumbo", "SymF02Jumbo", "SymG02Jumbo", "SymH02Jumbo", "SymI02Jumbo", "SymJ02Jumbo", "SymK02Jumbo"};

            
            // Builds SuperWild01Symbol through SuperWild06Symbol from i+1, one map per entry.
            // Because of the fixed "0" prefix, a tenth entry would be named SuperWild010Symbol.
            for (int i = 0; i < pTileMap_LargeParrotWild.Length; i++) {
                string[] parrotWildName = new string[] { "SuperWild0" + (i + 1) + "Symbol" };
                pTileMap_LargeParrotWild[i] = GetPhantomTileMap(parrotWildName);
            }
            

            // Same contents as the base-game lists above. They are kept as separate arrays so the
            // free-spin tile maps are separate GetPhantomTileMap results.
            string[] freeSpinMainStaticSymbolNames = new string[] { "SymWild", "SymA", "SymB", "SymC", "SymD", "SymE", "SymF", "SymG", "SymH", "SymI", "SymJ", "SymK" };
            string[] freeSpinBigTopMainStaticSymbolNames = new string[] { "SymWild01Jumbo", "SymA01Jumbo", "SymB01Jumbo", "SymC01Jumbo", "SymD01Jumbo", "SymE01Jumbo", "SymF01Jumbo", "SymG01Jumbo", "SymH01Jumbo", "SymI01Jumbo", "SymJ01Jumbo", "SymK01Jumbo" };
            string[] freeSpinBigBotMainStaticSymbolNames = new string[] { "SymWild02Jumbo", "SymA02Jumbo", "SymB02Jumbo", "SymC02Jumbo", "SymD02Jumbo", "SymE02Jumbo", "SymF02Jumbo", "SymG02Jumbo", "SymH02Jumbo", "SymI02Jumbo", "SymJ02Jumbo", "SymK02Jumbo" };

            // Each symbol gets its own tile map from a one-name list. The array length follows the
            // name list, which here gives 12.
            pTileMap_MainStaticSymbols = new PhantomTileMap[mainStaticSymbolNames.Length];

            for (int i = 0; i < pTileMap_MainStaticSymbols.Length; i++) {
                pTileMap_MainStaticSymbols[i] = GetPhantomTileMap( new string[] {mainStaticSymbolNames[i]});
            }
            pTileMap_BigTopMainStaticSymbols = new PhantomTileMap[bigTopMainStaticSymbolNames.Length];

            for (int i = 0; i < pTileMap_BigTopMainStaticSymbols.Length; i++) {
                pTileMap_BigTopMainStaticSymbols[i] = GetPhantomTileMap(new string[] { bigTopMainStaticSymbolNames[i] });
            }
            pTileMap_BigBotMainStaticSymbols = new PhantomTileMap[bigBotMainStaticSymbolNames.Length];

            for (int i = 0; i < pTileMap_BigBotMainStaticSymbols.Length; i++) {
                pTileMap_BigBotMainStaticSymbols[i] = GetPhantomTileMap(new string[] { bigBotMainStaticSymbolNames[i] });
            }

            pTileMap_FreeStaticSymbols = new PhantomTileMap[freeSpinMainStaticSymbolNames.Length];

            for (int i = 0; i < pTileMap_FreeStaticSymbols.Length; i++) {
                pTileMap_FreeStaticSymbols[i] = GetPhantomTileMap(new string[] { freeSpinMainStaticSymbolNames[i] });
            }

            pTileMap_BigTopFreeStaticSymbols = new PhantomTileMap[freeSpinBigTopMainStaticSymbolNames.Length];

            for (int i = 0; i < pTileMap_BigTopFreeStaticSymbols.Length; i++) {
                pTileMap_BigTopFreeStaticSymbols[i] = GetPhantomTileMap(new string[] { freeSpinBigTopMainStaticSymbolNames[i] });
            }
            pTileMap_BigBotFreeStaticSymbols = new PhantomTileMap[freeSpinBigBotMainStaticSymbolNames.Length];

            for (int i = 0; i < pTileMap_BigBotFreeStaticSymbols.Length; i++) {
                pTileMap_BigBotFreeStaticSymbols[i] = GetPhantomTileMap(new string[] { freeSpinBigBotMainStaticSymbolNames[i] });
            }

            // Fixed at 56 entries, matching the hand-written assignments below: two runs of 12
            // normal symbols, 12 top halves, 12 bottom halves, 6 parrot wild maps and 2 bonus
            // entries.
            pAnimTilemap_Main = new AnimatingTileMap[56];
            #region animatedTileMapStaticAssignment
            // The wild entry is the only one in this run with a second map. It passes
            // pTileMap_WildSymbol and uses GetNumFrames() - 1 as the end value; a frame count of
            // 31 would give 30. Entry 12 repeats this exactly.
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols[0], pTileMap_WildSymbol, 0, 0, pTileMap_WildSymbol.GetNumFrames() - 1, 16f);
            // Non-wild symbols pass null and zero for the animation arguments, so only the static
            // map is supplied.
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols[11], null, 0, 0, 0, 16f);
            // Entries 12–23 repeat entries 0–11 map for map, so both runs resolve the same symbol
            // at the same offset.
            pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols[0], pTileMap_WildSymbol, 0, 0, pTileMap_WildSymbol.GetNumFrames() - 1, 16f);
            pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[14] = new AnimatingTileMap(pTileMap_MainStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[15] = new AnimatingTileMap(pTileMap_MainStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[16] = new AnimatingTileMap(pTileMap_MainStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[17] = new AnimatingTileMap(pTileMap_MainStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[18] = new AnimatingTileMap(pTileMap_MainStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[19] = new AnimatingTileMap(pTileMap_MainStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[20] = new AnimatingTileMap(pTileMap_MainStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[21] = new AnimatingTileMap(pTileMap_MainStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[22] = new AnimatingTileMap(pTileMap_MainStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[23] = new AnimatingTileMap(pTileMap_MainStaticSymbols[11], null, 0, 0, 0, 16f);

            // Top jumbo halves: symbol k sits at entry 24 + k, so the top half of A (list index 1)
            // is entry 25.
            pAnimTilemap_Main[24] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[0], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[25] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[26] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[27] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[28] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[29] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[30] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[31] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[32] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[33] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[34] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[35] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols[11], null, 0, 0, 0, 16f);

            // Bottom jumbo halves: symbol k sits at entry 36 + k, so the bottom half of A is entry
            // 37.
            pAnimTilemap_Main[36] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[0], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[37] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[38] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[39] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[40] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[41] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[42] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[43] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[44] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[45] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[46] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[47] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols[11], null, 0, 0, 0, 16f);
            // Entries 48–53 take pTileMap_LargeParrotWild[0] through [5] in order.
            pAnimTilemap_Main[48] = new AnimatingTileMap(pTileMap_LargeParrotWild[0], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[49] = new AnimatingTileMap(pTileMap_LargeParrotWild[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[50] = new AnimatingTileMap(pTileMap_LargeParrotWild[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[51] = new AnimatingTileMap(pTileMap_LargeParrotWild[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[52] = new AnimatingTileMap(pTileMap_LargeParrotWild[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Main[53] = new AnimatingTileMap(pTileMap_LargeParrotWild[5], null, 0, 0, 0, 16f);
            // Entry 54 uses the longer constructor with extra arguments false, 0f, 0 and 0. It
            // passes pTileMap_BonusSymbol as both maps and ends at its last frame index. Entry 55
            // is the same map with no animation arguments.
            pAnimTilemap_Main[54] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
            pAnimTilemap_Main[55] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0, 0, 0, 16f);
            #endregion animatedTileMapStaticAssignment


            // Same 56-entry layout as pAnimTilemap_Main, so one index means the same symbol slot
            // in both tables.
            pAnimTilemap_Free = new AnimatingTileMap[56];
            #region animatedFreeSpinTileMapAssignment
            // The free-spin wild entries, 0 and 12, pass the wild's own static map as the second
            // map and 0 as the end value. This differs from the base table, which uses
            // pTileMap_WildSymbol and its last frame.
            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[0], pTileMap_FreeStaticSymbols[0], 0, 0, 0, 16f);
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[11], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[0], pTileMap_FreeStaticSymbols[0], 0, 0, 0, 16f);
            pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[14] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[15] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[16] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[17] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[18] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[19] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[20] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[21] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[22] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[23] = new AnimatingTileMap(pTileMap_FreeStaticSymbols[11], null, 0, 0, 0, 16f);

            pAnimTilemap_Free[24] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[0], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[25] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[26] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[27] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[28] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[29] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[30] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[31] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[32] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[33] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[34] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[35] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols[11], null, 0, 0, 0, 16f);

            pAnimTilemap_Free[36] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[0], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[37] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[38] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[39] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[40] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[41] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[5], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[42] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[6], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[43] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[7], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[44] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[8], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[45] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[9], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[46] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[10], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[47] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols[11], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[48] = new AnimatingTileMap(pTileMap_LargeParrotWild[0], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[49] = new AnimatingTileMap(pTileMap_LargeParrotWild[1], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[50] = new AnimatingTileMap(pTileMap_LargeParrotWild[2], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[51] = new AnimatingTileMap(pTileMap_LargeParrotWild[3], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[52] = new AnimatingTileMap(pTileMap_LargeParrotWild[4], null, 0, 0, 0, 16f);
            pAnimTilemap_Free[53] = new AnimatingTileMap(pTileMap_LargeParrotWild[5], null, 0, 0, 0, 16f);
            // Same bonus pair as base entries 54 and 55, sharing the single pTileMap_BonusSymbol
            // object.
            pAnimTilemap_Free[54] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16f, false, 0f, 0, 0);
            pAnimTilemap_Free[55] = new AnimatingTileMap(pTileMap_BonusSymbol, null, 0, 0, 0, 16f);
            #endregion animatedFreeSpinTileMapAssignment


            // Textures are looked up by name through GetPhantomTextureFromJSON rather than by a
            // key queued with AddFileToLoad.
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BGBGK");
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FBBKG");
            pTexture_HelpBKG = GetPhantomTextureFromJSON("MargBKG");

            pTexture_FreeSpinsLockedFrame = GetPhantomTextureFromJSON("FreeGameReelFrame"); 
            pTexture_ReelFrame = GetPhantomTextureFromJSON("MargReels");
            // Fills pTextures_HelpPage up to its declared length of 4, reading MargHelpScreen01
            // through MargHelpScreen04.
            for (int i = 0; i < pTextures_HelpPage.Length; i++) {
                pTextures_HelpPage[i] = GetPhantomTextureFromJSON("MargHelpScreen0" + (i + 1).ToString());
            }

            // Reads the text asset queued as MargaritavilleMathData, passing false for both flags.
            math_Margaritaville = GetMathLoader("MargaritavilleMathData", false, false);
            coords_Margaritaville = GetCoordLoader("MargCords");


            // Each composition is fetched by the key given to its WrappedAssetData, not by its
            // source name; for example, MargTransIntroENTER resolves to the MargTransIntro5_ENTER
            // source.
            ae_ParrotPay = GetAeComposition("MargParrotPayAnim");
            ae_FreeSpinsIntroEnter = GetAeComposition("MargTransIntroENTER");
            ae_FreeSpinsIntroEnterTwenty = GetAeComposition("MargTransIntro20_ENTER");
            ae_FreeSpinsIntroExit = GetAeComposition("MargTransIntroEXIT");
            ae_FreeSpinsIntroExitTwenty = GetAeComposition("MargTransIntro20_EXIT");
            ae_FreeSpinsOutroEnter = GetAeComposition("MargTransOutroENTER");
            ae_FreeSpinsOutroExit = GetAeComposition("MargTransOutroEXIT");
            ae_BonusTrigger = GetAeComposition("SymBonusAnim");
            ae_Retrigger = GetAeComposition("MargRetrigger");
            ae_BGAmbiance = GetAeComposition("MargBGBKGAnim");
            ae_FGAmbiance = GetAeComposition("MargFGBKGAnim");

            // Each pass calls GetAeComposition again and stores the Clone() result. Together with
            // ae_FGAmbiance, that makes seven references drawn from the same key.
            for (int i = 0; i < ae_FGAmbianceForTransitions.Length; i++) {
                ae_FGAmbianceForTransitions[i] = GetAeComposition("MargFGBKGAnim").Clone() as AnimatingAEComposition;
            }

            // Rebuilds the same 35 keys queued in InitAssetConfigs. The 5 here must match the
            // outer array length set at declaration, or indexing ae_WildPay[i] would go out of
            // range.
            for (int i = 0; i < 5; i++) {
                ae_WildPay[i] = new AnimatingAEComposition[7];

                for (int j = 0; j < 7; j++) {
                    ae_WildPay[i][j] = GetAeComposition("SymWildAnim" + i.ToString() + j.ToString());
                }
            }

            // Birds, Waves and all three anticipation systems are switched on with
            // ActivateFullOffset(true) right after fetching; pPart_ParrotLand is the one left
            // without that call.
            pPart_Birds = GetNewParticleSystem("Birds");
            pPart_Birds.ActivateFullOffset(true);

            pPart_Waves = GetNewParticleSystem("Waves");
            pPart_Waves.ActivateFullOffset(true);
            

            pPart_ParrotLand = GetNewParticleSystem("MargDMBLandingEffect");
            pPart_AnticipationSmallTop = GetNewParticleSystem("SingleSymbolParticleTop");
            pPart_AnticipationSmallTop.ActivateFullOffset(true);
            pPart_AnticipationSmallBot = GetNewParticleSystem("SingleSymbolParticleBot");
            pPart_AnticipationSmallBot.ActivateFullOffset(true);
            pPart_AnticipationLarge = GetNewParticleSystem("SixTallSymbolParticle");
            pPart_AnticipationLarge.ActivateFullOffset(true);
            
            // Passes string.Empty as the second argument and the same 2048 by 1152 size used for
            // the wrapped assets.
            pFont_Tally = GetPhantomFont("MargGameFontsFINAL", string.Empty, 2048, 1152);

            // Every sample in this method is fetched with true as the second argument.
            pSample_Anticipation = GetPhantomSample("SND_ANTICIPATION", true);
            pSample_BaseGameStinger = GetPhantomSample("MVStinger", true);
            // Fills the three trigger slots in order from keys SND_BonusTrigger1 through 3.
            pSamples_BonusTrigger[0] = GetPhantomSample("SND_BonusTrigger1", true);
            pSamples_BonusTrigger[1] = GetPhantomSample("SND_BonusTrigger2", true);
            pSamples_BonusTrigger[2] = GetPhantomSample("SND_BonusTrigger3", true);
            pSamples_CounterLoops[0] = GetPhantomSample("MVCounterLoop1", true);
            pSamples_CounterLoops[1] = GetPhantomSample("MVCounterLoop2", true);
            pSamples_CounterLoops[2] = GetPhantomSample("MVCounterLoop3", true);
            pSamples_SmallPays[0] = GetPhantomSample("MVSmallPay1", true);
            pSamples_SmallPays[1] = GetPhantomSample("MVSmallPay2", true);
            pSamples_SmallPays[2] = GetPhantomSample("MVSmallPay3", true);
            pSample_SmallJack = GetPhantomSample("MVSmallJackLoop", true);
            pSample_SmallJackStinger = GetPhantomSample("MVSmallJackStinger", true);
            pSample_LargeJack = GetPhantomSample("MVLargeJackLoop", true);
            pSample_LargeJackStinger = GetPhantomSample("MVLargeJackStinger", true);
            pSample_MicroPay = GetPhantomSample("MVMicroPay", true);
            pSample_MVHelp = GetPhantomSample("MVHelp", true);
            pSample_MVHelpExit = GetPhantomSample("MVHelpExit", true);
            // Help navigation reuses the menu sounds: Next takes MVMenuUp and Previous takes
            // MVMenuDown.
            pSample_MVHelpNext = GetPhantomSample("MVMenuUp", true);
            pSample_MVHelpPrevious = GetPhantomSample("MVMenuDown", true);
            pSample_FreeSpinCounterLoop = GetPhantomSample("MVBonusMusicCounter", true);
            // Fills the only slot of pSample_FreeSpinStingers.
            pSample_FreeSpinStingers[0] = GetPhantomSample("MVBonusMusicCounterStinger", true);
            pSample_ReelStop = GetPhantomSample("CHUNKREELSTOP", true);

            pSample_BonusIntro = GetPhantomSample("MVBonusMusicIntro", true);
            pSample_BonusOutro = GetPhantomSample("MVBonusMusicOutro", true);
            pSample_Intro = GetPhantomSample("MVIntro", true);
            pSample_BonusTriggered = GetPhantomSample("MVBonusTriggered", true);
            pSample_BKGAmbienceLoop = GetPhantomSample("MVOceanAmb", true);
            pSample_WavesFlow = GetPhantomSample("MVOceanTransition", true);

            pSample_FreeSpinLoop = GetPhantomSample("MVBonusMusic", true);
            pSample_Storyboard = GetPhantomSample("MVStoryboard", true);
            pSample_AmbienceLoop = GetPhantomSample("MVStoryboardAmb", true);
            // Both fields are fetched with the MVMicroPay key, the same key as pSample_MicroPay.
            pSample_ParrotPay = GetPhantomSample("MVMicroPay", true);
            pSample_WaterSplash = GetPhantomSample("MVMicroPay", true);
        }
    }
}
