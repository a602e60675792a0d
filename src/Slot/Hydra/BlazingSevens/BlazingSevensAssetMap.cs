/*
 * Lists the files the BlazingSevens game needs from the BlazingSevens.unity3d bundle, then fetches
 * each one into public fields for the game to read. InitAssetConfigs adds coordinates, the
 * BlazingSevens96 math text, mechanical reel compositions and sound files to one AssetConfig.
 * InitializeAssets later retrieves them by the same keys, so a name changed in one method must
 * change in the other. The mechanical loader is used in both steps: it adds the Reel overlay files
 * and later returns the seam textures and overlay arrays.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
    class BlazingSevensAssetMap : AssetMap
    {
        public CoordLoader cl_pCoords;
        public MathLoader ml_pMath;

        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_CenterReelCover;
        public PhantomTexture pTexture_HelpScreen;
        public PhantomTexture pTexture_Payline;

        public PhantomTexture pTexture_PaylinePointerRight;
        public PhantomTexture pTexture_PaylinePointerLeft;
        public PhantomTexture pTexture_ReelCurve;

        public PhantomSample[] pSamples_NorvaTix;
        public PhantomSample pSample_ReelStop;

        public PhantomSample pSample_progWinRack;
        public PhantomSample pSample_ProgessiveAlarm_5Sec;
        public PhantomSample pSample_CreditEnd;
        public PhantomSample pSample_Credit;

        public PhantomSample pSample_Intro;
        public PhantomSample pSample_Jackpot;

        public PhantomTileMap pTileMap_Main;
        public AnimatingTileMap[] pAnimTileMap_Main;

        /// <summary>
        /// Replaced by the loader's seam list in InitializeAssets.
        /// </summary>
        public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();

        /// <summary>
        /// The same instance adds the overlay files to the bundle config and later returns the
        /// overlays and seams.
        /// </summary>
        public MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);
        /// <summary>
        /// Starts as an empty three-entry outer array and is replaced by the result of
        /// GetMechOverlays in InitializeAssets.
        /// </summary>
        public AnimatingAEComposition[][][] ae_MechOverlays = new AnimatingAEComposition[3][][];

        public BlazingSevensAssetMap(Atlas atlas): base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            int i = 0;
            base.InitAssetConfigs();

            // Every file below is added to this one config, which is added to assetConfigs only at
            // the end.
            AssetConfig ac = new AssetConfig("BlazingSevens.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(ac, "NonAlpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(ac, "Alpha", 1);

            // These coordinate and math names are the keys that GetCoordLoader and GetMathLoader
            // use in InitializeAssets.
            ac.AddFileToLoad(new AssetData("Blazing7s3ReelCoords", AssetType.Text));

            //MATH FILE
            ac.AddFileToLoad(new AssetData("BlazingSevens96", AssetType.Text));

            //ANIMATING COMPOSITION FILES
            pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(ac, viewWidth, viewHeight, "Reel", "_Reelstop");

            //INITIALISE SPIN SAMPLES IN AN ARRAY
            ac.AddFileToLoad(new AssetData("SND_reelStop", "reelstop", AssetType.Audio));
            // Loads three spin loops named norvatix1 to norvatix3. The loop in InitializeAssets
            // reads the same count, so both loops must change together.
            for (i = 0; i < 3; i++)
            {
                ac.AddFileToLoad(new AssetData("SND_norvaTix" + (i + 1).ToString(), "norvatix" + (i + 1).ToString(), AssetType.Audio));
            }
            ac.AddFileToLoad(new AssetData("SND_progWinRack", "progWinRack", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_ProgressiveAlarm_5Sec", "ProgressiveAlarm_5Sec", AssetType.Audio));

            ac.AddFileToLoad(new AssetData("SND_credit-end", "credit-end", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_credit", "credit", AssetType.Audio));

            ac.AddFileToLoad(new AssetData("SND_jackpot_celebration", "jackpot_celebration", AssetType.Audio));

            ac.AddFileToLoad(new AssetData("SND_B7_SLOT_INTRO", "B7_SLOT_INTRO", AssetType.Audio));

            assetConfigs.Add(ac);
        }

        protected override void InitializeAssets()
        {
            const string _TEXTURE_SYMBOL_BLAZING_SEVENS = "SymbolBlazingSeven";
            const string _TEXTURE_SYMBOL_SEVENS = "SymbolRedSeven";
            const string _TEXTURE_SYMBOL_TRIPLE_BARS = "SymbolTripleBar";
            const string _TEXTURE_SYMBOL_DOUBLE_BARS = "SymbolDoubleBar";            
            const string _TEXTURE_SYMBOL_SINGLE_BARS = "SymbolSingleBar";
            const string _TEXTURE_SYMBOL_BLANK = "SymbolBlank";

            int i = 0;

            base.InitializeAssets();

            // Every key read here must match a name added in InitAssetConfigs.
            cl_pCoords = GetCoordLoader("Blazing7s3ReelCoords");
            ml_pMath = GetMathLoader("BlazingSevens96");
            pTexture_HelpScreen = GetPhantomTextureFromJSON("HelpScreen");
            pTexture_CenterReelCover = GetPhantomTextureFromJSON("ReelCover");
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_Payline = GetPhantomTextureFromJSON("Payline");
            // Both pointer fields get the texture loaded from the same PaylinePointer key.
            pTexture_PaylinePointerRight = GetPhantomTextureFromJSON("PaylinePointer");
            pTexture_PaylinePointerLeft = GetPhantomTextureFromJSON("PaylinePointer");
            pTexture_ReelCurve = GetPhantomTextureFromJSON("ReelCurve");

            // Passes GetPhantomTextureFromJSON as a delegate so the loader fetches its seam
            // textures itself, then copies out the list it built.
            pMechanicalLoader.SetListOfSeamOptions(GetPhantomTextureFromJSON, "Seam0", string.Empty, 8);
            pList_SeamOptions = pMechanicalLoader.GetListOfSeamsOptions();

            // Uses the same Reel and _Reelstop names passed to
            // AddAecompFilesToBeLoadedToAssetBundle, so the overlays fetched here are the files
            // queued for loading.
            ae_MechOverlays = pMechanicalLoader.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");

            // Texture order sets each symbol's tile index and matches the SYMBOL_ constants in
            // BlazingSevensSlotEnums, from the blazing seven at 0 to the blank at 5.
            pTileMap_Main = GetPhantomTileMap(new string[] { _TEXTURE_SYMBOL_BLAZING_SEVENS, _TEXTURE_SYMBOL_SEVENS, _TEXTURE_SYMBOL_TRIPLE_BARS, _TEXTURE_SYMBOL_DOUBLE_BARS, _TEXTURE_SYMBOL_SINGLE_BARS, _TEXTURE_SYMBOL_BLANK });

            //ANIMATING SYMBOLS
            pAnimTileMap_Main = new AnimatingTileMap[BlazingSevensSlotEnums.SYMBOL_COUNT];
            // SYMBOL_COUNT is 6, so entries 0 to 5 are filled. Entry 0 uses the single-argument
            // constructor and entries 1 to 5 pass their own index. Adding a symbol needs a new
            // texture name, a larger SYMBOL_COUNT and a new entry here.
            pAnimTileMap_Main[0] = new AnimatingTileMap(pTileMap_Main);
            pAnimTileMap_Main[1] = new AnimatingTileMap(pTileMap_Main, null, 1);
            pAnimTileMap_Main[2] = new AnimatingTileMap(pTileMap_Main, null, 2);
            pAnimTileMap_Main[3] = new AnimatingTileMap(pTileMap_Main, null, 3);
            pAnimTileMap_Main[4] = new AnimatingTileMap(pTileMap_Main, null, 4);
            pAnimTileMap_Main[5] = new AnimatingTileMap(pTileMap_Main, null, 5);

            //SAMPLE FX
            pSamples_NorvaTix = new PhantomSample[3];
            // Keys must match the SND_norvaTix names added in InitAssetConfigs.
            for (i = 0; i < pSamples_NorvaTix.Length; i++)
            {
                pSamples_NorvaTix[i] = GetPhantomSample("SND_norvaTix" + (i + 1).ToString(), true);
            }

            pSample_ReelStop = GetPhantomSample("SND_reelStop", true);
            pSample_progWinRack = GetPhantomSample("SND_progWinRack", true);
            pSample_ProgessiveAlarm_5Sec = GetPhantomSample("SND_ProgressiveAlarm_5Sec", true);
            pSample_Credit = GetPhantomSample("SND_credit", true);
            pSample_CreditEnd = GetPhantomSample("SND_credit-end", true);
            pSample_Intro = GetPhantomSample("SND_B7_SLOT_INTRO", true);

            pSample_Jackpot = GetPhantomSample("SND_jackpot_celebration", true);
        }
    }
}
