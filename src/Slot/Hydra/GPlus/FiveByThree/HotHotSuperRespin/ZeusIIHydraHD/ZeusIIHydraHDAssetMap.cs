/*
 * Holds every asset reference this game uses (textures, tile maps, per-reel particle systems,
 * audio samples, a coordinate loader and a math loader) and fills them in two stages.
 * InitAssetConfigs registers each asset under a key in one AssetConfig for the
 * "ZuesIIHydraHD.unity3d" bundle. InitializeAssets then runs the base version and fetches each
 * asset back by the same key into the public fields. A key that differs between the two methods
 * means the lookup will not find the registered asset. The particle chooser methods and
 * RemoveAllParticlesClipRects read arrays that are only created in InitializeAssets, so calling
 * them earlier dereferences null.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD
{
    /// <summary>
    /// Public fields are filled by InitializeAssets and stay null until it has run.
    /// </summary>
    public class ZeusIIHydraHDAssetMap : AssetMap
    {
        #region Members
        
        public PhantomTexture pTexture_Page4;
        public PhantomTexture pTexture_Page3;
        public PhantomTexture pTexture_Page2;
        public PhantomTexture pTexture_ReelPlateFS;
        public PhantomTexture pTexture_Page1;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_Tally;
        /// <summary>
        /// Four help pages in display order: index 0 is Page1 and index 3 is Page4.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPage;

        /// <summary>
        /// Each locked tile map is built from two symbol names, a plain symbol plus its wild, one
        /// pair for the base game and one for free games.
        /// </summary>
        public PhantomTileMap pTileMap_LockedTileMap_BaseGame;
        public PhantomTileMap pTileMap_LockedTileMap_FreeGame;
        /// <summary>
        /// Both arrays have SYMBOL_COUNT (13) slots and are indexed by the ZeusIIHydraHDSlotEnums
        /// SYMBOL_ constants, not by load order.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
        public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;

        public NewPhantomParticleSystem pParticleSystem_ElectArc;
        /// <summary>
        /// Each of these six arrays has five entries, one per reel, with index 0 for reel 0 through
        /// index 4 for reel 4.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystem_SYM_BG_Hand;
        public NewPhantomParticleSystem[] pParticleSystem_SYM_BG_Wild;
        public NewPhantomParticleSystem[] pParticleSystem_SYM_BG_Zeus;
        public NewPhantomParticleSystem[] pParticleSystem_SYM_FG_Hand;
        public NewPhantomParticleSystem[] pParticleSystem_SYM_FG_Wild;
        public NewPhantomParticleSystem[] pParticleSystem_SYM_FG_Zeus;
        public NewPhantomParticleSystem pParticleSystem_TRANS_FG_Lightning;
        /// <summary>
        /// Only three entries, for reels 0 to 2; no landing system is loaded for reels 3 and 4.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystem_BonusLanding;

        /// <summary>
        /// Each sample is fetched by its name with an "SND_" prefix, the key it is registered under
        /// in InitAssetConfigs.
        /// </summary>
        public PhantomSample pSample_BaseToBonusTransition;
        public PhantomSample pSample_Bonus_Tallyv2;
        public PhantomSample pSample_Four_Zeusreel1;
        public PhantomSample pSample_Lightning1;
        public PhantomSample pSample_Zeus2_Freespin_Intro;
        public PhantomSample pSample_Zeus2_Freespin_Musicv2;
        public PhantomSample pSample_ZeusClump2;
        public PhantomSample pSample_ZeusClump3;
        public PhantomSample pSample_ZeusClump4;
        public PhantomSample pSample_ZeusClump5;

        /// <summary>
        /// Built from the "ZeusIICoords" text asset.
        /// </summary>
        public CoordLoader pCoordLoader_ZeusIIHydraHD;

        /// <summary>
        /// Built from the "ZeusII94" text asset.
        /// </summary>
        public MathLoader pMathLoader_ZeusII94Percent;

        #endregion

        #region Constructor

        /// <summary>
        /// The atlas is passed to the base class as its ILoader.
        /// </summary>
        public ZeusIIHydraHDAssetMap(Atlas atlas) : base((ILoader)atlas) { }

        #endregion

        /// <summary>
        /// Registers everything InitializeAssets fetches; each asset here needs a matching lookup
        /// there, and the reverse.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            AssetConfig Textures_assetConfig = new AssetConfig("ZuesIIHydraHD.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(Textures_assetConfig, "NonAlphaAssets", 4);

            // Single-name form: the key and the asset name are both "ElectArc".
            Textures_assetConfig.AddFileToLoad(new WrappedAssetData("ElectArc", typeof(NewPhantomParticleSystem)));

            // Registers one set of per-reel particle systems for each of the five reels. The first
            // argument is the lookup key, for example "3FG_Wild" when i is 3, and the second is
            // the asset it is taken from. The same source asset is therefore registered five times
            // under five different keys.
            for (int i = 0; i < 5; i++)
            {
                string sReelNum = i.ToString();
                Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sReelNum + "BG_Hand", "SYM_BG_Hand", typeof(NewPhantomParticleSystem)));
                Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sReelNum + "BG_Wild", "SYM_BG_Wild", typeof(NewPhantomParticleSystem)));
                // The keys here end in "Zeus" while the source names keep their own spelling;
                // InitializeAssets looks the systems up only by key, so the two must not be
                // changed to match each other.
                Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sReelNum + "BG_Zeus", "SYM_BG_Zues", typeof(NewPhantomParticleSystem)));
                Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sReelNum + "FG_Hand", "SYM_FG_Hand", typeof(NewPhantomParticleSystem)));
                Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sReelNum + "FG_Wild", "SYM_FG_Wild", typeof(NewPhantomParticleSystem)));
                Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sReelNum + "FG_Zeus", "SYM_FG_Zues", typeof(NewPhantomParticleSystem)));
                // Landing animations exist only for reels 0, 1 and 2, which matches the
                // three-entry pParticleSystem_BonusLanding array.
                if (i < 3)
                {
                    // Holds the same value as sReelNum.
                    string sLandingReel = i.ToString();
                    Textures_assetConfig.AddFileToLoad(new WrappedAssetData(sLandingReel + "LandingAnim", "SYM_LandingAnim", typeof(NewPhantomParticleSystem)));
                }
            }

            Textures_assetConfig.AddFileToLoad(new WrappedAssetData("TRANS_FG_Lightning", typeof(NewPhantomParticleSystem)));

            // Audio
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_BaseToBonusTransition", "BaseToBonusTransition", AssetType.Audio));
            // Audio keys carry an "SND_" prefix over the asset name, and InitializeAssets fetches
            // them by these prefixed keys.
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_Bonus_Tallyv2", "Bonus_Tallyv2", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_Four_Zeusreel1", "Four_Zeusreel1", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_Lightning1", "Lightning1", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_Zeus2_Freespin_Intro", "Zeus2_Freespin_Intro", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_Zeus2_Freespin_Musicv2", "Zeus2_Freespin_Musicv2", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_ZeusClump2", "ZeusClump2", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_ZeusClump3", "ZeusClump3", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_ZeusClump4", "ZeusClump4", AssetType.Audio));
            Textures_assetConfig.AddFileToLoad(new AssetData("SND_ZeusClump5", "ZeusClump5", AssetType.Audio));

            // These two text assets feed GetCoordLoader and GetMathLoader at the end of
            // InitializeAssets.
            Textures_assetConfig.AddFileToLoad(new AssetData("ZeusIICoords", AssetType.Text));
            Textures_assetConfig.AddFileToLoad(new AssetData("ZeusII94", AssetType.Text));

            // The config is added to the inherited assetConfigs collection; nothing is registered
            // from this method until this line runs.
            assetConfigs.Add(Textures_assetConfig);
        }

        /// <summary>
        /// The base initialization runs first, then every field is assigned from the assets
        /// registered in InitAssetConfigs.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // STATIC symbols
            string[] aSymbol_Wild =
            {
                "SymbolA",
                "WildSymbol"
            };
            // Free-game pair for the free locked tile map: the free A symbol plus the free wild.
            string[] aFreeSymbol_Wild =
            {
                "SymbolFSA",
                "WildFSSymbol"
            };
            // Single-name arrays, since GetPhantomTileMap takes an array of symbol names.
            string[] aSymbol_WildBase = { "WildSymbol" };
            string[] aSymbol_WildFree = { "WildFSSymbol" };
            string[] aSymbol_BonusBase = { "BonusSymbol" };
            string[] aSymbol_BonusFree = { "BonusFSSymbol" };
            string[] aSymbol_Symbol_C = { "SymbolC" };
            string[] aSymbol_Symbol_D = { "SymbolD" };
            string[] aSymbol_Symbol_E = { "SymbolE" };
            string[] aSymbol_Symbol_F = { "SymbolF" };
            string[] aFreeSymbol_Symbol_A = { "SymbolFSA" };
            string[] aFreeSymbol_Symbol_B = { "SymbolFSB" };
            string[] aFreeSymbol_Symbol_C = { "SymbolFSC" };
            string[] aFreeSymbol_Symbol_D = { "SymbolFSD" };
            string[] aFreeSymbol_Symbol_E = { "SymbolFSE" };
            string[] aFreeSymbol_Symbol_F = { "SymbolFSF" };
            string[] aFreeSymbol_Symbol_G = { "SymbolFSG" };
            string[] aFreeSymbol_Symbol_H = { "SymbolFSH" };
            string[] aFreeSymbol_Symbol_I = { "SymbolFSI" };
            string[] aFreeSymbol_Symbol_J = { "SymbolFSJ" };
            string[] aFreeSymbol_Symbol_K = { "SymbolFSK" };
            string[] aSymbol_Symbol_G = { "SymbolG" };
            string[] aSymbol_Symbol_H = { "SymbolH" };
            string[] aSymbol_Symbol_I = { "SymbolI" };
            string[] aSymbol_Symbol_J = { "SymbolJ" };
            string[] aSymbol_Symbol_K = { "SymbolK" };
            string[] aSymbol_Symbol_A = { "SymbolA" };
            string[] aSymbol_Symbol_B = { "SymbolB" };

            // Texture names are looked up individually; the help-page array below reuses these
            // same references rather than fetching them again.
            pTexture_Page4 = GetPhantomTextureFromJSON("Page4");
            pTexture_Page3 = GetPhantomTextureFromJSON("Page3");
            pTexture_Page2 = GetPhantomTextureFromJSON("Page2");
            pTexture_ReelPlateFS= GetPhantomTextureFromJSON("ReelPlateFS");
            pTexture_Page1 = GetPhantomTextureFromJSON("Page1");
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_Tally = GetPhantomTextureFromJSON("Tally");

            // Fixed length of four, filled Page1 to Page4 so that index plus one gives the page
            // number.
            pTextures_HelpPage = new PhantomTexture[4];
            pTextures_HelpPage[0] = pTexture_Page1;
            pTextures_HelpPage[1] = pTexture_Page2;
            pTextures_HelpPage[2] = pTexture_Page3;
            pTextures_HelpPage[3] = pTexture_Page4;

            // Base locked map built from "SymbolA" and "WildSymbol"; the free map uses "SymbolFSA"
            // and "WildFSSymbol".
            pTileMap_LockedTileMap_BaseGame = GetPhantomTileMap(aSymbol_Wild);
            pTileMap_LockedTileMap_FreeGame = GetPhantomTileMap(aFreeSymbol_Wild);

            // Symbols for book view
            pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[ZeusIIHydraHDSlotEnums.SYMBOL_COUNT];
            // Every one of the 13 slots in both arrays is assigned below; the order of the
            // assignments does not matter because each one targets its slot by constant.
            pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[ZeusIIHydraHDSlotEnums.SYMBOL_COUNT];
            // Every static-symbol entry in both arrays is built with the same arguments after the
            // tile map: null, then 0, 0, 0, 16.
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_C] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_C),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_D] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_D),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_E] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_E),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_F] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_F),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_G] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_G),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_H] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_H),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_I] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_I),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_J] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_J),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_K] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_K),
                null,
                0, 0, 0, 16
                );
            // SYMBOL_A and SYMBOL_B come after K in the code but go to slots 1 and 2.
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_A] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_A),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_B] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_Symbol_B),
                null,
                0, 0, 0, 16
                );
            // Slot 0 (SYMBOL_WILD) gets the base wild tile map.
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_WILD] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_WildBase),
                null,
                0, 0, 0, 16
                );
            // Slot 12 (SYMBOL_BONUS), the last slot, gets the base bonus tile map.
            pAnimTileMap_MainStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_BonusBase),
                null,
                0, 0, 0, 16
                );

            // The free array uses the FS-named versions of each symbol in the same slots as the
            // main array.
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_A] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_A),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_B] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_B),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_C] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_C),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_D] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_D),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_E] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_E),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_F] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_F),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_G] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_G),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_H] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_H),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_I] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_I),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_J] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_J),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_K] = new AnimatingTileMap(
                GetPhantomTileMap(aFreeSymbol_Symbol_K),
                null,
                0, 0, 0, 16
                );
            // The free wild slot uses "WildFSSymbol", the same name as the second entry of the
            // free locked tile map.
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_WILD] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_WildFree),
                null,
                0, 0, 0, 16
                );
            pAnimTileMap_FreeStaticSymbols[ZeusIIHydraHDSlotEnums.SYMBOL_BONUS] = new AnimatingTileMap(
                GetPhantomTileMap(aSymbol_BonusFree),
                null,
                0, 0, 0, 16
                );

            // ElectArc and TRANS_FG_Lightning are single systems and do not get
            // ActivateNewStyleClipping, unlike the per-reel systems.
            pParticleSystem_ElectArc = GetNewParticleSystem("ElectArc");

            // Five entries each, matching the five reels registered in InitAssetConfigs.
            pParticleSystem_SYM_BG_Hand = new NewPhantomParticleSystem[5];
            pParticleSystem_SYM_BG_Wild = new NewPhantomParticleSystem[5];
            pParticleSystem_SYM_BG_Zeus = new NewPhantomParticleSystem[5];
            pParticleSystem_SYM_FG_Hand = new NewPhantomParticleSystem[5];
            pParticleSystem_SYM_FG_Wild = new NewPhantomParticleSystem[5];
            pParticleSystem_SYM_FG_Zeus = new NewPhantomParticleSystem[5];
            pParticleSystem_BonusLanding = new NewPhantomParticleSystem[3];

            // Fetches each system by the key built the same way as at registration, for example
            // "2FG_Zeus" when i is 2, and turns on new-style clipping for it. A key that was not
            // registered would cause the chained clipping call to fail on the returned reference.
            for (int i = 0; i < 5; i++)
            {
                string strReelNum = i.ToString();

                pParticleSystem_SYM_BG_Hand[i] = GetNewParticleSystem(strReelNum + "BG_Hand");
                pParticleSystem_SYM_BG_Hand[i].ActivateNewStyleClipping();

                pParticleSystem_SYM_BG_Wild[i] = GetNewParticleSystem(strReelNum + "BG_Wild");
                pParticleSystem_SYM_BG_Wild[i].ActivateNewStyleClipping();

                pParticleSystem_SYM_BG_Zeus[i] = GetNewParticleSystem(strReelNum + "BG_Zeus");
                pParticleSystem_SYM_BG_Zeus[i].ActivateNewStyleClipping();

                pParticleSystem_SYM_FG_Hand[i] = GetNewParticleSystem(strReelNum + "FG_Hand");
                pParticleSystem_SYM_FG_Hand[i].ActivateNewStyleClipping();

                pParticleSystem_SYM_FG_Wild[i] = GetNewParticleSystem(strReelNum + "FG_Wild");
                pParticleSystem_SYM_FG_Wild[i].ActivateNewStyleClipping();

                pParticleSystem_SYM_FG_Zeus[i] = GetNewParticleSystem(strReelNum + "FG_Zeus");
                pParticleSystem_SYM_FG_Zeus[i].ActivateNewStyleClipping();

                // Same reel limit as at registration: slots 0 to 2 only, so index 3 or 4 is never
                // written.
                if (i < 3)
                {
                    string sLandingReel = i.ToString();
                    pParticleSystem_BonusLanding[i] = GetNewParticleSystem(sLandingReel + "LandingAnim");
                    pParticleSystem_BonusLanding[i].ActivateNewStyleClipping();
                }
            }

            pParticleSystem_TRANS_FG_Lightning = GetNewParticleSystem("TRANS_FG_Lightning");

            // Sound
            pSample_BaseToBonusTransition = GetPhantomSample("SND_BaseToBonusTransition", true);
            pSample_Bonus_Tallyv2 = GetPhantomSample("SND_Bonus_Tallyv2", true);
            pSample_Four_Zeusreel1 = GetPhantomSample("SND_Four_Zeusreel1", true);
            pSample_Lightning1 = GetPhantomSample("SND_Lightning1", true);
            pSample_Zeus2_Freespin_Intro = GetPhantomSample("SND_Zeus2_Freespin_Intro", true);
            pSample_Zeus2_Freespin_Musicv2 = GetPhantomSample("SND_Zeus2_Freespin_Musicv2", true);
            pSample_ZeusClump2 = GetPhantomSample("SND_ZeusClump2", true);
            pSample_ZeusClump3 = GetPhantomSample("SND_ZeusClump3", true);
            pSample_ZeusClump4 = GetPhantomSample("SND_ZeusClump4", true);
            pSample_ZeusClump5 = GetPhantomSample("SND_ZeusClump5", true);

            // Both loaders read the text assets registered at the end of InitAssetConfigs.
            pCoordLoader_ZeusIIHydraHD = GetCoordLoader("ZeusIICoords");
            pMathLoader_ZeusII94Percent = GetMathLoader("ZeusII94",false,false); 
        }

        #region ParticleChooser Method

        /// <summary>
        /// Picks the Zeus particle system for one reel: a set ID of 0 (the value of REEL_SET_MAIN)
        /// selects the BG array, and any other value selects the FG array. For example, (1, 3, row)
        /// returns pParticleSystem_SYM_FG_Zeus[3]. A reel ID outside 0 to 4 throws an index
        /// exception.
        /// </summary>
        public NewPhantomParticleSystem GetZeusParticleSystem(int iSetID, int iReelID, int iRowID)
        {
            NewPhantomParticleSystem part;
            if (iSetID == 0)
            {
                part = pParticleSystem_SYM_BG_Zeus[iReelID];
            }
            else
            {
                part = pParticleSystem_SYM_FG_Zeus[iReelID];
            }
           
            return part;
        }
        /// <summary>
        /// Same selection as GetZeusParticleSystem over the wild arrays: set 0 selects BG and any
        /// other set selects FG, with the reel ID limited to 0 to 4.
        /// </summary>
        public NewPhantomParticleSystem GetWildParticleSystem(int iSetID, int iReelID, int iRowID)
        {
            NewPhantomParticleSystem part;
            if (iSetID == 0)
            {
                part = pParticleSystem_SYM_BG_Wild[iReelID];
            }
            else
            {
                part = pParticleSystem_SYM_FG_Wild[iReelID];
            }
           
            return part;
        }
        /// <summary>
        /// Same selection over the hand arrays: set 0 selects BG and any other set selects FG, with
        /// the reel ID limited to 0 to 4.
        /// </summary>
        public NewPhantomParticleSystem GetHandParticleSystem(int iSetID, int iReelID, int iRowID)
        {
            NewPhantomParticleSystem part;
            if (iSetID == 0)
            {
                part = pParticleSystem_SYM_BG_Hand[iReelID];
            }
            else
            {
                part = pParticleSystem_SYM_FG_Hand[iReelID];
            }

            return part;
        }
        #endregion
        /// <summary>
        /// For each of the five reels, sets bUseClipRect to false on every emitter of the BG and FG
        /// hand, Zeus and wild systems, which is 30 systems in all. The bonus landing, ElectArc and
        /// TRANS_FG_Lightning systems are left unchanged. This relies on InitializeAssets having
        /// filled every array slot.
        /// </summary>
        public void RemoveAllParticlesClipRects()
        {
            for (int i = 0; i < 5; i++)
            {
                // Reused for each system in turn to hold its emitter count, not a particle count.
                int iParticleCount = 0;

                // Hands
                iParticleCount = pParticleSystem_SYM_BG_Hand[i].emitters.Size();
                // A system with zero emitters skips its loop.
                for(int iParticle = 0;iParticle<iParticleCount;iParticle++)
                {
                    pParticleSystem_SYM_BG_Hand[i].emitters[iParticle].bUseClipRect = false;
                }
                iParticleCount = pParticleSystem_SYM_FG_Hand[i].emitters.Size();
                for (int iParticle = 0; iParticle < iParticleCount; iParticle++)
                {
                    pParticleSystem_SYM_FG_Hand[i].emitters[iParticle].bUseClipRect = false;
                }

                // Zeus
                iParticleCount = pParticleSystem_SYM_BG_Zeus[i].emitters.Size();
                for(int iParticle = 0;iParticle< iParticleCount;iParticle++)
                {
                    pParticleSystem_SYM_BG_Zeus[i].emitters[iParticle].bUseClipRect = false;
                }
                iParticleCount = pParticleSystem_SYM_FG_Zeus[i].emitters.Size();
                for (int iParticle = 0; iParticle < iParticleCount; iParticle++)
                {
                    pParticleSystem_SYM_FG_Zeus[i].emitters[iParticle].bUseClipRect = false;
                }

                // Wild
                iParticleCount = pParticleSystem_SYM_BG_Wild[i].emitters.Size();
                for (int iParticle = 0; iParticle < iParticleCount; iParticle++)
                {
                    pParticleSystem_SYM_BG_Wild[i].emitters[iParticle].bUseClipRect = false;
                }
                iParticleCount = pParticleSystem_SYM_FG_Wild[i].emitters.Size();
                for (int iParticle = 0; iParticle < iParticleCount; iParticle++)
                {
                    pParticleSystem_SYM_FG_Wild[i].emitters[iParticle].bUseClipRect = false;
                }
            }
        }
    }
}
