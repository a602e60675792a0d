/*
 * Registers the files in the Kodiak Island HD bundle under lookup keys, then fetches them back by
 * those same keys into public fields that game code reads. InitAssetConfigs builds one AssetConfig
 * for KodiakIslandHD.unity3d and adds it to assetConfigs. That config holds three JSON files, six
 * audio clips, the particle systems for each position and two text files. InitializeAssets then
 * fills the textures, particle systems, tile maps, animating tile maps, samples, coordinate loader
 * and math loader by key. Both methods spell the keys the same way, so a name changed in one must
 * be changed in the other.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
    public class KodiakIslandHDAssetMap : AssetMap
    {
        #region Public Member Variables
        // configs	
        public CoordLoader pSlotCoords;
        /// <summary>
        /// Built from the KodiakIsland96 text asset alongside pSlotCoords, and also null until
        /// InitializeAssets has run.
        /// </summary>
        public MathLoader pMaths;

        //	textures
        public PhantomTexture pTexture_Reelplate;
        public PhantomTexture pTexture_Help_Background;
        public PhantomTexture pTexture_Help1_Text01;
        public PhantomTexture pTexture_Help1_Text02;
        public PhantomTexture pTexture_Help1_PayTable;
        public PhantomTexture pTexture_Help1_Symbol_01;
        public PhantomTexture pTexture_Help1_Symbol_02;
        public PhantomTexture pTexture_Help1_Symbol_03;
        public PhantomTexture pTexture_Help1_Symbol_04;
        public PhantomTexture pTexture_Help1_Symbol_05;
        public PhantomTexture pTexture_Help1_Symbol_06;
        public PhantomTexture pTexture_Help1_Symbol_07;
        public PhantomTexture pTexture_Help1_Symbol_08;
        public PhantomTexture pTexture_Help2_FreeSpinBonus;
        public PhantomTexture pTexture_Help2_Text_03;
        public PhantomTexture pTexture_Help2_Text_04;
        public PhantomTexture pTexture_Help2_Text_05;
        public PhantomTexture pTexture_Help2_Text_06;
        public PhantomTexture pTexture_Help3_WineLine;
        public PhantomTexture pTexture_Help3_Text_07;
        public PhantomTexture pTexture_Help3_HelpPay;

        public PhantomTexture[] pTextures_HelpPieces = new PhantomTexture[32];

        //	tile maps
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FSStaticSymbols;
        public PhantomTileMap pTileMap_BonusSymbolAnim;

        //	animating tilemap
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap[] pAnimTilemap_Free;

        //	PhantomSamples
        public PhantomSample pSample_BEAR_GROWL = new PhantomSample();
        public PhantomSample pSample_BONUS_END = new PhantomSample();
        public PhantomSample pSample_BONUS_INTRO = new PhantomSample();
        public PhantomSample pSample_BONUS_MUSIC_COMBO = new PhantomSample();
        public PhantomSample pSample_KODIAK_INTRO = new PhantomSample();
        public PhantomSample pSample_TallySound = new PhantomSample();

        //	particle systems
        public NewPhantomParticleSystem[][] pParticleSystems_Wild;
        /// <summary>
        /// Five each, fetched from the keys BonusSymbolShort_0 to _4 and BonusSymbol_0 to _4.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystems_BonusHit;
        public NewPhantomParticleSystem[] pParticleSystems_BonusTrigger;
        #endregion

        #region Constructors

        /// <summary>
        /// Only hands the atlas to AssetMap; every field is filled later by InitializeAssets.
        /// </summary>
        public KodiakIslandHDAssetMap(Atlas atlas) : base(atlas)
        { }

        #endregion

        #region Access Methods

        protected override void InitAssetConfigs()
        {
            AssetConfig hdConfig = new AssetConfig("KodiakIslandHD.unity3d");
            hdConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
            hdConfig.AddFileToLoad(new JsonAssetData("NonAlpha1"));
            hdConfig.AddFileToLoad(new JsonAssetData("NonAlpha2"));

            // For audio, the first argument is the key that GetPhantomSample asks for later, with
            // an SND_ prefix, and the second is the name it stands for.
            hdConfig.AddFileToLoad(new AssetData("SND_BEAR_GROWL", "BEAR_GROWL", AssetType.Audio));
            hdConfig.AddFileToLoad(new AssetData("SND_BONUS_END", "BONUS_END", AssetType.Audio));
            hdConfig.AddFileToLoad(new AssetData("SND_BONUS_INTRO", "BONUS_INTRO", AssetType.Audio));
            hdConfig.AddFileToLoad(new AssetData("SND_BONUS_MUSIC_COMBO", "BONUS_MUSIC_COMBO", AssetType.Audio));
            hdConfig.AddFileToLoad(new AssetData("SND_KODIAK_INTRO", "KODIAK_INTRO", AssetType.Audio));
            hdConfig.AddFileToLoad(new AssetData("SND_TallySound", "TallySound", AssetType.Audio));

            // Registers 7 particle entries for each i from 0 to 4, 35 in all. Each key carries the
            // index, while several keys share one source name. For i = 2 it adds WildSymbol_2,
            // BonusSymbol_2, BonusSymbolShort_2 and, from the inner loop, WildSymbol_20 to
            // WildSymbol_23.
            for (int i = 0; i < 5; i++)
            {
                hdConfig.AddFileToLoad(new WrappedAssetData("WildSymbol_" + i.ToString(), "WildSymbol", typeof(NewPhantomParticleSystem)));
                hdConfig.AddFileToLoad(new WrappedAssetData("BonusSymbol_" + i.ToString(), "BonusSymbol", typeof(NewPhantomParticleSystem)));
                hdConfig.AddFileToLoad(new WrappedAssetData("BonusSymbolShort_" + i.ToString(), "BonusSymbolShort", typeof(NewPhantomParticleSystem)));

                // Keys join i and j with no separator, which stays unambiguous only while both are
                // single digits; the bounds 5 and 4 keep them so.
                for (int j = 0; j < 4; j++)
                    hdConfig.AddFileToLoad(new WrappedAssetData("WildSymbol_" + i.ToString() + j.ToString(), "WildSymbol", typeof(NewPhantomParticleSystem)));
            }

            // InitializeAssets fetches these text assets at its end, by the same names, through
            // GetCoordLoader and GetMathLoader.
            hdConfig.AddFileToLoad(new AssetData("KodiakIslandHDCoords", AssetType.Text));
            hdConfig.AddFileToLoad(new AssetData("KodiakIsland96", AssetType.Text));

            // Only this one config is added, so every key fetched in InitializeAssets has to be
            // registered above.
            assetConfigs.Add(hdConfig);
        }

        protected override void InitializeAssets()
        {
            pTexture_Reelplate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_Help_Background = GetPhantomTextureFromJSON("HelpScreenBG");
            pTexture_Help1_Text01 = GetPhantomTextureFromJSON("HelpText_01");
            pTexture_Help1_Text02 = GetPhantomTextureFromJSON("HelpText_02");
            pTexture_Help1_PayTable = GetPhantomTextureFromJSON("PayTable");
            pTexture_Help1_Symbol_01 = GetPhantomTextureFromJSON("HelpSymbol_01");
            pTexture_Help1_Symbol_02 = GetPhantomTextureFromJSON("HelpSymbol_02");
            pTexture_Help1_Symbol_03 = GetPhantomTextureFromJSON("HelpSymbol_03");
            pTexture_Help1_Symbol_04 = GetPhantomTextureFromJSON("HelpSymbol_04");
            pTexture_Help1_Symbol_05 = GetPhantomTextureFromJSON("HelpSymbol_05");
            pTexture_Help1_Symbol_06 = GetPhantomTextureFromJSON("HelpSymbol_06");
            pTexture_Help1_Symbol_07 = GetPhantomTextureFromJSON("HelpSymbol_07");
            pTexture_Help1_Symbol_08 = GetPhantomTextureFromJSON("HelpSymbol_08");
            pTexture_Help2_FreeSpinBonus = GetPhantomTextureFromJSON("FreeSpinBonus");
            pTexture_Help2_Text_03 = GetPhantomTextureFromJSON("HelpText_03");

            pTexture_Help2_Text_04 = GetPhantomTextureFromJSON("HelpText_04");
            pTexture_Help2_Text_05 = GetPhantomTextureFromJSON("HelpText_05");
            pTexture_Help2_Text_06 = GetPhantomTextureFromJSON("HelpText_06");
            pTexture_Help3_WineLine = GetPhantomTextureFromJSON("WinLine");
            pTexture_Help3_Text_07 = GetPhantomTextureFromJSON("HelpText_07");
            pTexture_Help3_HelpPay = GetPhantomTextureFromJSON("HelpPay");

            //particle systems ------------------------------------------------------
            pParticleSystems_Wild = new NewPhantomParticleSystem[5][];
            pParticleSystems_BonusTrigger = new NewPhantomParticleSystem[5];
            pParticleSystems_BonusHit = new NewPhantomParticleSystem[5];
            for (int p = 0; p < pParticleSystems_BonusHit.Length; p++)
            {
                pParticleSystems_BonusHit[p] = GetNewParticleSystem("BonusSymbolShort_" + p.ToString());
                pParticleSystems_BonusHit[p].ActivateNewStyleClipping();
                pParticleSystems_BonusHit[p].ActivateFullOffset(true);

                pParticleSystems_BonusTrigger[p] = GetNewParticleSystem("BonusSymbol_" + p.ToString());
                pParticleSystems_BonusTrigger[p].ActivateNewStyleClipping();
                pParticleSystems_BonusTrigger[p].ActivateFullOffset(true);
            }

            // The outer length 5 and inner length 4 must match the i and j bounds in
            // InitAssetConfigs, since m and k rebuild exactly those keys.
            for (int m = 0; m < pParticleSystems_Wild.Length; m++)
            {
                pParticleSystems_Wild[m] = new NewPhantomParticleSystem[4];
                for (int k = 0; k < pParticleSystems_Wild[m].Length; k++)
                {
                    pParticleSystems_Wild[m][k] = GetNewParticleSystem("WildSymbol_" + m.ToString() + k.ToString());
                    pParticleSystems_Wild[m][k].ActivateNewStyleClipping();
                    pParticleSystems_Wild[m][k].ActivateFullOffset(true);
                }
            }
            //------------------------------------------------------------------------

            string[] aMainSymbolNames = { "WildSymbol", "GrizzlySymbol", "BrownBearSymbol", "PlaneSymbol", "FishSymbol", "SpadeSymbol", "HeartSymbol", "ClubSymbol", "DiamondSymbol", "BonusSymbol" };
            string[] aFreeSymbolNames = { "WildSymbol", "GrizzlySymbol", "FSBrownBearSymbol", "PlaneSymbol", "FishSymbol", "SpadeSymbol", "HeartSymbol", "ClubSymbol", "DiamondSymbol", "BonusSymbol" };
            string[] aBonusSymbolNames = { "BonusSymbol" };

            // The tile maps must be set before the animating maps below, which take them as
            // constructor arguments; reversing the order would pass null.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(aMainSymbolNames);
            pTileMap_FSStaticSymbols = GetPhantomTileMap(aFreeSymbolNames);
            pTileMap_BonusSymbolAnim = GetPhantomTileMap(aBonusSymbolNames);

            // The third argument steps from 0 to 8 with the slot index against the main static
            // tile map. 16.0f / 1.0f is simply 16, and the remaining arguments are the same in all
            // ten entries.
            pAnimTilemap_Main = new AnimatingTileMap[10];
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 0, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16.0f / 1.0f);
            // Slot 9, SYMBOL_BONUS, switches to the single-name bonus tile map and passes 0 rather
            // than 9 as the third argument.
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_BonusSymbolAnim, null, 0, 0, 0, 16.0f / 1.0f);


            // Same layout as pAnimTilemap_Main, except that slots 0 to 8 read the free-spin static
            // tile map; slot 9 uses the same bonus tile map.
            pAnimTilemap_Free = new AnimatingTileMap[10];
            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 0, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 1, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 2, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 3, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 4, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 5, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 6, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 7, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FSStaticSymbols, null, 8, 0, 0, 16.0f / 1.0f);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_BonusSymbolAnim, null, 0, 0, 0, 16.0f / 1.0f);

            // phantom samples
            pSample_BEAR_GROWL = GetPhantomSample("SND_BEAR_GROWL", true);
            pSample_BONUS_END = GetPhantomSample("SND_BONUS_END", true);
            pSample_BONUS_INTRO = GetPhantomSample("SND_BONUS_INTRO", true);
            pSample_BONUS_MUSIC_COMBO = GetPhantomSample("SND_BONUS_MUSIC_COMBO", true);
            pSample_KODIAK_INTRO = GetPhantomSample("SND_KODIAK_INTRO", true);
            pSample_TallySound = GetPhantomSample("SND_TallySound", true);

            //data loaders
            pSlotCoords = GetCoordLoader("KodiakIslandHDCoords");
            pMaths = GetMathLoader("KodiakIsland96", false, false);
        }
        #endregion
    }
}
