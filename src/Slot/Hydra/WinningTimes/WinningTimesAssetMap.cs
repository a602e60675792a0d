/*
 * Declares and loads every Winning Times asset. InitAssetConfigs queues sprite maps, a font,
 * animated compositions, sounds and three text files from one Unity bundle, and InitializeAssets
 * reads each one back into public fields by the same name. The game class reads those fields and
 * calls the three sprite builders at the end to get the reel plate, five reel frames and the
 * paychart pages. Static symbol art, paychart pages and the norvatix samples are gathered into
 * arrays whose indices other code depends on.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.WinningTimes
{
	public class WinningTimesAssetMap : AssetMap
	{
        /// <summary>
        /// Texture for the reel frames; GetReelFrames draws it once per reel.
        /// </summary>
        public PhantomTexture pTexture_ReelFrame;
        /// <summary>
        /// Texture for the five win-highlight sprites the game builds in InitPhantomSprites.
        /// </summary>
        public PhantomTexture pTexture_Highlight;
		
        /// <summary>
        /// The four help-screen compositions in page order. GetPayChartPage indexes this array, so
        /// only pages 0 to 3 are valid.
        /// </summary>
        private AnimatingAEComposition[] pAECompArray_PayCharts;

		/// <summary>
		/// Indexed by symbol id from WinningTimesSlotEnums (0 to 9); the game gives entry i to
		/// symbol i.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
		public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;

        /// <summary>
        /// Each composition here is fetched under the same name it was queued with in
        /// InitAssetConfigs.
        /// </summary>
        public AnimatingAEComposition pAEComp_HelpScreen_Page1_AECompData;
        public AnimatingAEComposition pAEComp_HelpScreen_Page2_AECompData;
        public AnimatingAEComposition pAEComp_HelpScreen_Page3_AECompData;
        public AnimatingAEComposition pAEComp_HelpScreen_Page4_AECompData;
        public AnimatingAEComposition pAEComp_ReelPlateAECompData;

        /// <summary>
        /// The game attaches these as symbol animations to A, B and the three wilds.
        /// </summary>
        public AnimatingAEComposition pAEComp_SymbolAAECompData;
        public AnimatingAEComposition pAEComp_SymbolBAECompData;
        public AnimatingAEComposition pAEComp_SymbolWildAAECompData;
        public AnimatingAEComposition pAEComp_SymbolWildBAECompData;
        public AnimatingAEComposition pAEComp_SymbolWildCAECompData;

        /// <summary>
        /// Font for the per-line win amount text.
        /// </summary>
        public PhantomFont pFont_PayFont;

        // Sounds
        public PhantomSample pSample_credit_end;
        /// <summary>
        /// Each sample is fetched under the SND_ key it was loaded with; credit and credit_end also
        /// fill the one-element bangUp and stinger arrays.
        /// </summary>
        public PhantomSample pSample_credit;
        public PhantomSample pSample_Mult;
        public PhantomSample pSample_outro;
        /// <summary>
        /// The four norvatix samples are also collected in pSample_NorvaTixs, from which the game
        /// picks one to loop.
        /// </summary>
        public PhantomSample pSample_norvatix1;
        public PhantomSample pSample_norvatix2;
        public PhantomSample pSample_norvatix3;
        public PhantomSample pSample_norvatix4;
        public PhantomSample pSample_reelstop;
        public PhantomSample pSample_maxcoin;
        /// <summary>
        /// Holds norvatix1 to norvatix4 in order; its length sets the range of the game's random
        /// track selector.
        /// </summary>
        public PhantomSample[] pSample_NorvaTixs;
        /// <summary>
        /// bangUp and stinger are one-element arrays holding the credit and credit_end samples.
        /// </summary>
        public PhantomSample[] pSample_bangUp;
        public PhantomSample[] pSample_stinger;

        /// <summary>
        /// Rects indexed by the COORDS_ constants; read for reel frames, reel rects and the symbol
        /// size.
        /// </summary>
        public CoordLoader pCoordLoader_WinningTimes;
        public MathLoader pMathLoader_WinningTimes;


        public WinningTimesAssetMap(Atlas atlas) : base(atlas)
	    {
	    }
		
		/// <summary>
		/// Only queues files. The first string of each entry is the key later passed to
		/// GetPhantomSample, GetAeComposition or GetTextAssetData, so renaming an entry here means
		/// renaming it there too.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			// All game assets come from this single bundle, which is added to assetConfigs only
			// after every file is queued.
			AssetConfig unityBundle = new AssetConfig("WinningTimes.unity3d");

            // Load Spritemaps
            AssetMapHelper.AddJsonFilesToAssetConfig(unityBundle, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(unityBundle, "NonAlpha", 2);
            unityBundle.AddFileToLoad(new JsonAssetData("Font1"));

            // Compositions are sized to the view, using viewWidth and viewHeight from the base
            // map.
            unityBundle.AddFileToLoad(new WrappedAssetData("HelpScreen_Page1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("HelpScreen_Page2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("HelpScreen_Page3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("HelpScreen_Page4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("ReelPlateAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            unityBundle.AddFileToLoad(new WrappedAssetData("SymbolAAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("SymbolBAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("SymbolWildAAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("SymbolWildBAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            unityBundle.AddFileToLoad(new WrappedAssetData("SymbolWildCAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Load Sounds
            unityBundle.AddFileToLoad(new AssetData("SND_credit-end", "credit-end", AssetType.Audio));
            // The SND_ string is the key that InitializeAssets passes to GetPhantomSample.
            unityBundle.AddFileToLoad(new AssetData("SND_credit", "credit", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_Mult", "Mult", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_outro", "outro", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_norvatix1", "norvatix1", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_norvatix2", "norvatix2", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_norvatix3", "norvatix3", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_norvatix4", "norvatix4", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
            unityBundle.AddFileToLoad(new AssetData("SND_maxcoin", "maxcoin", AssetType.Audio));
			
			// Coords and math text are read back in InitializeAssets; the payline data is read by
			// the game through GetTextAssetData.
			unityBundle.AddFileToLoad(new AssetData("WinningTimesCoords", AssetType.Text));
			unityBundle.AddFileToLoad(new AssetData("WinningTimes96", AssetType.Text));
            unityBundle.AddFileToLoad(new AssetData("WinningTimesPaylineData", AssetType.Text));

			assetConfigs.Add(unityBundle);
		}
		
		
		protected override void InitializeAssets()
        {
			base.InitializeAssets();

            // Each one-name filter picks a single static symbol's frames out of the sprite maps
            // for tile-map slots 5 to 9 (C to G).
            string[] filter1 = { "SymbolC" };
            string[] filter2 = { "SymbolD" };
            string[] filter3 = { "SymbolE" };
            string[] filter4 = { "SymbolF" };
            string[] filter5 = { "SymbolG" };
		
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_Highlight = GetPhantomTextureFromJSON("SymbolHighlight");

			// Ten slots, one per symbol id. Slots 0 to 4 (the three wilds, A and B) get empty
			// compositions, while the game attaches animated compositions to those same five
			// symbols; slots 5 to 9 get static tile maps.
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[10];
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[10];
				
			pAnimTileMap_MainStaticSymbols[3] = new AnimatingAEComposition();
			pAnimTileMap_MainStaticSymbols[4] = new AnimatingAEComposition();
			pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(filter1), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(filter2), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(filter3), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(filter4), null, 0, 0, 0, 16f);
			pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(filter5), null, 0, 0, 0, 16f);
			
			pAnimTileMap_MainStaticSymbols[0] = new AnimatingAEComposition();
			pAnimTileMap_MainStaticSymbols[1] = new AnimatingAEComposition();
			pAnimTileMap_MainStaticSymbols[2] = new AnimatingAEComposition();

            // Main Game AE Comps
            pAEComp_HelpScreen_Page1_AECompData = GetAeComposition("HelpScreen_Page1_AECompData");
            pAEComp_HelpScreen_Page2_AECompData = GetAeComposition("HelpScreen_Page2_AECompData");
            pAEComp_HelpScreen_Page3_AECompData = GetAeComposition("HelpScreen_Page3_AECompData");
            pAEComp_HelpScreen_Page4_AECompData = GetAeComposition("HelpScreen_Page4_AECompData");
            pAEComp_ReelPlateAECompData = GetAeComposition("ReelPlateAECompData");
			
            pAEComp_SymbolAAECompData = GetAeComposition("SymbolAAECompData");
            pAEComp_SymbolBAECompData = GetAeComposition("SymbolBAECompData");
            pAEComp_SymbolWildAAECompData = GetAeComposition("SymbolWildAAECompData");
            pAEComp_SymbolWildBAECompData = GetAeComposition("SymbolWildBAECompData");
            pAEComp_SymbolWildCAECompData = GetAeComposition("SymbolWildCAECompData");



            // Page order here is paychart order: the game's InitPaycharts adds pages 0 to 3
            // through GetPayChartPage.
            pAECompArray_PayCharts = new AnimatingAEComposition[4];
            pAECompArray_PayCharts[0] = pAEComp_HelpScreen_Page1_AECompData;
            pAECompArray_PayCharts[1] = pAEComp_HelpScreen_Page2_AECompData;
            pAECompArray_PayCharts[2] = pAEComp_HelpScreen_Page3_AECompData;
            pAECompArray_PayCharts[3] = pAEComp_HelpScreen_Page4_AECompData;
			
			// Fonts
			pFont_PayFont = GetPhantomFont("Font1", "PayFont_");

            // Sounds
            pSample_credit_end = GetPhantomSample("SND_credit-end", true);
            pSample_credit = GetPhantomSample("SND_credit", true);
            pSample_Mult = GetPhantomSample("SND_Mult", true);
            pSample_outro = GetPhantomSample("SND_outro", true);
            pSample_norvatix1 = GetPhantomSample("SND_norvatix1", true);
            pSample_norvatix2 = GetPhantomSample("SND_norvatix2", true);
            pSample_norvatix3 = GetPhantomSample("SND_norvatix3", true);
            pSample_norvatix4 = GetPhantomSample("SND_norvatix4", true);
            pSample_reelstop = GetPhantomSample("SND_reelstop", true);
            pSample_maxcoin = GetPhantomSample("SND_maxcoin", true);
            // bangUp and stinger reuse samples already fetched above rather than separate assets.
            pSample_bangUp = new PhantomSample[1];
            pSample_bangUp[0] = pSample_credit;
            pSample_stinger = new PhantomSample[1];
            pSample_stinger[0] = pSample_credit_end;

            // The order only matters as the index that the game's random selector returns.
            pSample_NorvaTixs = new PhantomSample[4];
            pSample_NorvaTixs[0] = pSample_norvatix1;
            pSample_NorvaTixs[1] = pSample_norvatix2;
            pSample_NorvaTixs[2] = pSample_norvatix3;
            pSample_NorvaTixs[3] = pSample_norvatix4;

            
            // Coords and Math
            pCoordLoader_WinningTimes = GetCoordLoader("WinningTimesCoords");
            // The game hands this loader to WinningTimesMathModel in InitMathModel.
            pMathLoader_WinningTimes = GetMathLoader("WinningTimes96", false, false);
		}

        /// <summary>
        /// Builds a new sprite on each call, centred at (0.5, 0.5), over the shared reel-plate
        /// composition.
        /// </summary>
        public PhantomSprite GetReelPlateSprite()
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ReelPlateAECompData, new PhantomPoint(0.5f, 0.5f), 1f);
        }

        /// <summary>
        /// Builds five frame sprites with frame i at the midpoint of coord 1 + i, so i = 0 to 4
        /// uses COORDS_ReelFrame1 to ReelFrame5 (coords 1 to 5).
        /// </summary>
        public PhantomSprite[] GetReelFrames()
        {
            PhantomSprite[] reelFrames = new PhantomSprite[5];
            for (int i = 0; i < reelFrames.Length; i++)
            {
                reelFrames[i] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ReelFrame, pCoordLoader_WinningTimes.GetMidPoint(1 + i), 1f);
            }

            return reelFrames;
        }

        /// <summary>
        /// iPage must be 0 to 3. Each call makes a new centred sprite over the shared page
        /// composition.
        /// </summary>
        public PhantomSprite GetPayChartPage(int iPage)
        {
            return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAECompArray_PayCharts[iPage], new PhantomPoint(0.5f, 0.5f), 1f);
        }
	}
}
