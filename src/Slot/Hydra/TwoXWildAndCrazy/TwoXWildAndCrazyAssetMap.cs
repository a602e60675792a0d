/*
 * Declares which files the TwoXWildAndCrazy.unity3d bundle must load and, once loaded, turns them
 * into the objects the slot game reads: coordinates, math, payline configuration, the symbol
 * dimmer, reel seams and overlays, the background, help and reel frame compositions, and the
 * static symbol tile maps. InitAssetConfigs queues files by name and InitializeAssets fetches them
 * by the same names, so each name must match in both methods. The mechanical reel loader is used
 * in both steps: it first queues the per-reel overlay compositions, then builds them from what was
 * loaded.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TwoXWildAndCrazy
{
    public class TwoXWildAndCrazyAssetMap : AssetMap
    {
        public MathLoader mathLoader_Game;
        /// <summary>
        /// Used by both InitAssetConfigs and InitializeAssets; both calls pass the "Reel" prefix
        /// and "_Reelstop" suffix, so the overlay names queued and fetched agree.
        /// </summary>
        public MechanicalReelLoader mechanicalReelLoader_Game = new MechanicalReelLoader(3, 22);

        public PaylineConfigData paylineConfig_Game;
        public PhantomTexture texture_SymbolDimmer;

        public PhantomArrayList<PhantomTexture> textures_SeamOptions = new PhantomArrayList<PhantomTexture>();
        /// <summary>
        /// Only a three-slot placeholder; InitializeAssets replaces it with the array returned by
        /// the reel loader.
        /// </summary>
        public AnimatingAEComposition[][][] aeComps_MechOverlays = new AnimatingAEComposition[3][][];
        public AnimatingAEComposition aeComp_Background_Bkg_AECompData;
        public AnimatingAEComposition aeComp_Help_Page01_AECompData;
        public AnimatingAEComposition aeComp_Help_Page02_AECompData;
        public AnimatingAEComposition aeComp_Reelframe_Reelframe_AECompData;

        public PhantomTileMap tilemap_StaticSymbols;
        public AnimatingTileMap[] animTileMap_StaticSymbols;

        public TwoXWildAndCrazyAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // Every file this game loads is added to this one config, which is appended to
            // assetConfigs after the base configs.
            AssetConfig _assetConfigs_Slot = new AssetConfig("TwoXWildAndCrazy.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(_assetConfigs_Slot, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(_assetConfigs_Slot, "NonAlpha", 2);

            _assetConfigs_Slot.AddFileToLoad(new AssetData("2xWildAndCrazyCoords", AssetType.Text));
            _assetConfigs_Slot.AddFileToLoad(new AssetData("2xWildAndCrazy96", AssetType.Text));
            _assetConfigs_Slot.AddFileToLoad(new AssetData("PaylineConfiguration_5_Lines_TwoXWildAndCrazy", AssetType.Text));

            // The four compositions are wrapped to the view size; their names are fetched again in
            // InitializeAssets with GetAeComposition.
            _assetConfigs_Slot.AddFileToLoad(new WrappedAssetData("Background_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            _assetConfigs_Slot.AddFileToLoad(new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            _assetConfigs_Slot.AddFileToLoad(new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            _assetConfigs_Slot.AddFileToLoad(new WrappedAssetData("Reelframe_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            mechanicalReelLoader_Game.AddAecompFilesToBeLoadedToAssetBundle(_assetConfigs_Slot, viewWidth, viewHeight, "Reel", "_Reelstop");

            assetConfigs.Add(_assetConfigs_Slot);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            // The coordinate rects are read by the slot game through the COORDS_ ids in
            // TwoXWildAndCrazySlotEnums.
            assetMapCoordLoader = GetCoordLoader("2xWildAndCrazyCoords");

            // Feeds TwoXWildAndCrazySlotGame.InitMathModel, which reads this field, so this method
            // must run before that one.
            mathLoader_Game = GetMathLoader("2xWildAndCrazy96", false, false);
            paylineConfig_Game = new PaylineConfigData(GetTextAssetData("PaylineConfiguration_5_Lines_TwoXWildAndCrazy"));

            texture_SymbolDimmer = GetPhantomTextureFromJSON("SymbolDimmer");

            // Seam textures are looked up through the JSON texture getter and handed on to the
            // game's mechanical reel settings.
            mechanicalReelLoader_Game.SetListOfSeamOptions(GetPhantomTextureFromJSON, "Seam0", string.Empty, 8);
            textures_SeamOptions = mechanicalReelLoader_Game.GetListOfSeamsOptions();

            aeComps_MechOverlays = mechanicalReelLoader_Game.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");

            aeComp_Background_Bkg_AECompData = GetAeComposition("Background_Bkg_AECompData");
            aeComp_Help_Page01_AECompData = GetAeComposition("Help_Page01_AECompData");
            aeComp_Help_Page02_AECompData = GetAeComposition("Help_Page02_AECompData");
            aeComp_Reelframe_Reelframe_AECompData = GetAeComposition("Reelframe_AECompData");

            // The tile order follows the SYMBOL_ ids: 0 is SymA, 1 to 3 are blank for the three
            // crazy parts, 4 to 7 are SymC to SymF, and 8 is blank.
            tilemap_StaticSymbols = GetPhantomTileMap(new string[] { "SymA", "SymbolBlank", "SymbolBlank", "SymbolBlank", "SymC", "SymD", "SymE", "SymF", "SymbolBlank" });

            // Holds one animating tile map per symbol id, each using frame i of the static map.
            // The count of 9 must match SYMBOL_COUNT, because InitSymbolLists indexes this array
            // by symbol id.
            animTileMap_StaticSymbols = new AnimatingTileMap[9];

            for (int i = 0; i < 9; i++)
            {
                animTileMap_StaticSymbols[i] = new AnimatingTileMap(tilemap_StaticSymbols, null, i, 0, 0, 16, false, 0, 0, 0);
            }
        }
    }
}
