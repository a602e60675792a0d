/*
 * Holds handles to every Montezuma asset and fills them in two passes. InitAssetConfigs registers
 * one bundle, Montezuma.unity3d, which lists the JSON atlas groups, the coordinate and math-model
 * text files, eleven audio clips, four AE compositions and one particle system. InitializeAssets
 * then fetches each item by name into the public fields. Through its helpers it also pulls fonts,
 * textures, samples and symbol animations out of the loaded data. The names registered in the
 * first pass are the keys used in the second, so a rename has to be made in both places.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
    public class MontezumaAssetMap : AssetMap
    {
        // Coords
        public CoordLoader cl_Montezuma;
        public MathLoader ml_Montezuma;
        
        // Symbols
        public AnimatingTileMap[] pAnim_MainSymbols;
        /// <summary>
        /// Same layout as pAnim_MainSymbols but built from the small-reel variants, so one symbol
        /// index addresses both arrays alike.
        /// </summary>
        public AnimatingTileMap[] pAnim_MiniSymbols;
        
        // Fonts
        public PhantomFont pFont_PayFont;
        public PhantomFont pFont_MiniPayFont;
        
        // Textures
        public PhantomTexture[] pTexture_PaychartPages;
        public PhantomTexture pTexture_PLT_Reel_L0_BottomBlocker;
        /// <summary>
        /// Read from the JSON entry FRM_Reel_L1_MainSymPlate_1_Pixel_Background_Sh, not from a name
        /// ending in Body, so search for that string when replacing the art.
        /// </summary>
        public PhantomTexture pTexture_FRM_Reel_L1_MainSymPlate_Body;
        public PhantomTexture pTexture_FRM_Reel_L1_MainSymPlate_Bottom; 
		public PhantomTexture pTexture_FRM_Reel_L1_MainSymPlate_Top; 
		public PhantomTexture pTexture_FRM_Reel_L1_MainSymPlate_Left; 
		public PhantomTexture pTexture_FRM_Reel_L1_MainSymPlate_Right;
        public PhantomTexture pTexture_PLT_XX_Back_L0;
        public PhantomTexture pTexture_SYM_BG_DiskShadow;
        public PhantomTexture pTexture_SYM_BG_DefaultShadow;
        public PhantomTexture[] pTexture_miniReelTextTextures;
        public PhantomTexture pTexture_Winstack_Pays;
        public PhantomTexture pTexture_Winstack_MiniReelFrame;
		
		public PhantomTexture pTexture_CEL_B0_Over_BonusGuarantee_Small;
		
		public PhantomTexture pTexture_INF_FS_Over_L0_Backdrop;
		public PhantomTexture pTexture_INF_FS_Over_L1_logo_winstack;
		public PhantomTexture pTexture_INF_FS_Over_L1_winstack_bonustriggered;
		public PhantomTexture pTexture_INF_FS_Over_L1_winstack_fsawarded;
		public PhantomTexture pTexture_INF_FS_Over_L1_winstack_touchstart_small;
		public PhantomTexture pTexture_INF_FS_Over_L1_Adding_Spins_At_Info;
		public PhantomTexture pTexture_INF_FS_Over_L1_More_FSpins_Info;
		public PhantomTexture pTexture_INF_FS_Over_L1_More_FSpin_Info;
		public PhantomTexture pTexture_INF_FS_Over_L1_Last_FS_Info;
		
		/// <summary>
		/// Read from the entry named INF_FS_Over_L3_MoreFreeSpins_Main_End, which differs from the
		/// field name.
		/// </summary>
		public PhantomTexture pTexture_INF_FS_Over_L3_MoreFreeSpins_Main;
		public PhantomTexture pTexture_INF_FS_Over_L3_MoreFreeSpins_Top;
		public PhantomTexture pTexture_INF_FS_Over_L3_MoreFreeSpins_Bottom;
		
		public PhantomTexture pTexture_CEL_BO_Over_L0_MultiplierWheel;
		public PhantomTexture[] pTexture_CEL_BO_Over_L1_NumbersSpinParts;
		
        // Samples
        public PhantomSample pSample_10xSFX;
        public PhantomSample pSample_BigWheelSpin;
        public PhantomSample pSample_BigWheelStop;
        public PhantomSample pSample_MontezumaMusicEnding;
        public PhantomSample pSample_MontezumaMusicIntro;
        public PhantomSample pSample_MontezumaMusicIntroLoop;
        public PhantomSample pSample_MontezumaMusicLoop;
        public PhantomSample pSample_MontFireball;
        public PhantomSample pSample_SmallWheelSpin;
        public PhantomSample pSample_SmallWheelStop;
        public PhantomSample pSample_BonusGuarantee;
        
        // AE comps.
        public AnimatingAEComposition ae_BigSpinningWheel;
		public AnimatingAEComposition ae_SmallWheel_Sheen;
		
		public AnimatingAEComposition ae_LittleSpinningWheel;
		
		public AnimatingAEComposition ae_TempleGlows;

        public NewPhantomParticleSystem pPart_FlameTransition;

        /// <summary>
        /// Passes the atlas to AssetMap; the constructor does no loading of its own, and the fields
        /// stay unset until InitializeAssets runs.
        /// </summary>
        public MontezumaAssetMap(Atlas atlas) : base(atlas)
        {

        }

        /// <summary>
        /// Adds this game's single AssetConfig on top of whatever the base registers. Each
        /// AddFileToLoad call names an item that InitializeAssets later looks up by the same
        /// string.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig assetConfig = new AssetConfig("Montezuma.unity3d");

            // Each call hands AssetMapHelper a group name and a number. GetPhantomFont later reads
            // from Fonts1, and the textures are looked up by their JSON entry names.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);

            // Plain text assets; GetCoordLoader and GetMathLoader in InitializeAssets read them
            // under these exact names.
            assetConfig.AddFileToLoad(new AssetData("Montezuma_Coords_Unity", AssetType.Text));
            // Math models
            assetConfig.AddFileToLoad(new AssetData("Montezuma96", AssetType.Text));

            // Audio
            assetConfig.AddFileToLoad(new AssetData("10xSFX", "10xSFX"));
            assetConfig.AddFileToLoad(new AssetData("BigWheelSpin", "BigWheelSpin"));
            assetConfig.AddFileToLoad(new AssetData("BigWheelStop", "BigWheelStop"));
            assetConfig.AddFileToLoad(new AssetData("MontezumaMusicEnding", "MontezumaMusicEnding"));
            assetConfig.AddFileToLoad(new AssetData("MontezumaMusicIntro", "MontezumaMusicIntro"));
            assetConfig.AddFileToLoad(new AssetData("MontezumaMusicIntroLoop", "MontezumaMusicIntroLoop"));
            assetConfig.AddFileToLoad(new AssetData("MontezumaMusicLoop", "MontezumaMusicLoop"));
            assetConfig.AddFileToLoad(new AssetData("MontFireball", "MontFireball"));
            assetConfig.AddFileToLoad(new AssetData("SmallWheelSpin", "SmallWheelSpin"));
            assetConfig.AddFileToLoad(new AssetData("SmallWheelStop", "SmallWheelStop"));
            // The other samples repeat one string in both arguments, but here the first argument,
            // BonusGuarantee, is the name InitPhantomSamples passes to GetPhantomSample, and
            // BoxingBell is the second.
            assetConfig.AddFileToLoad(new AssetData("BonusGuarantee", "BoxingBell"));

            // AE comps.
            assetConfig.AddFileToLoad(new WrappedAssetData("BigSpinningWheelAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The compositions are registered with viewWidth and viewHeight, while the particle
            // system below is registered without a size.
            assetConfig.AddFileToLoad(new WrappedAssetData("SmallWheel_SheenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("TempleGlowsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("LittleSpinningWheelAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            
            // Particles
            assetConfig.AddFileToLoad(new WrappedAssetData("FlameTransition", typeof(NewPhantomParticleSystem)));

            // The bundle joins the map's config list only through this Add; without it none of the
            // entries above would be part of assetConfigs.
            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Runs the base initialization first and then fills the fields. Every lookup name used
        /// here and in the helpers must match one registered in InitAssetConfigs or read from the
        /// JSON atlas data.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            cl_Montezuma = GetCoordLoader("Montezuma_Coords_Unity");
            ml_Montezuma = GetMathLoader("Montezuma96", false, false);

            InitPhantomFonts();
            InitPhantomTextures();
            InitPhantomSamples();
            InitSymbolTextures();

            ae_BigSpinningWheel = GetAeComposition("BigSpinningWheelAECompData");
            ae_SmallWheel_Sheen = GetAeComposition("SmallWheel_SheenAECompData");
            ae_TempleGlows = GetAeComposition("TempleGlowsAECompData");
            ae_LittleSpinningWheel = GetAeComposition("LittleSpinningWheelAECompData");

            pPart_FlameTransition = GetNewParticleSystem("FlameTransition");
        }
		
        /// <summary>
        /// Both fonts come from the Fonts1 data and are told apart by the second argument.
        /// </summary>
        private void InitPhantomFonts()
        {
			pFont_PayFont = GetPhantomFont("Fonts1", "PayFont_");
            pFont_MiniPayFont = GetPhantomFont("Fonts1", "MiniPayFont_");
        }

        /// <summary>
        /// Fills every single texture and the three texture arrays from the JSON atlas data by
        /// entry name. Several fields are read from names that differ from the field name, so check
        /// the string here rather than the field when swapping art.
        /// </summary>
        private void InitPhantomTextures()
        {
            // Slots 0 to 3 map in order to the entries PAY_PO_00, PAY_PO_03, PAY_PO_04 and
            // PAY_PO_06.
            pTexture_PaychartPages = new PhantomTexture[4];
            pTexture_PaychartPages[0] = GetPhantomTextureFromJSON( "PAY_PO_00" );
            pTexture_PaychartPages[1] = GetPhantomTextureFromJSON( "PAY_PO_03" );
            pTexture_PaychartPages[2] = GetPhantomTextureFromJSON( "PAY_PO_04" );
            pTexture_PaychartPages[3] = GetPhantomTextureFromJSON( "PAY_PO_06" );

            pTexture_PLT_XX_Back_L0 = GetPhantomTextureFromJSON( "PLT_XX_Back_L0" );
            pTexture_PLT_Reel_L0_BottomBlocker = GetPhantomTextureFromJSON( "PLT_Reel_L0_BottomBlocker" );

            pTexture_FRM_Reel_L1_MainSymPlate_Body = GetPhantomTextureFromJSON( "FRM_Reel_L1_MainSymPlate_1_Pixel_Background_Sh" );
            pTexture_FRM_Reel_L1_MainSymPlate_Bottom = GetPhantomTextureFromJSON( "FRM_Reel_L1_MainSymPlate_Bottom" );
            pTexture_FRM_Reel_L1_MainSymPlate_Top = GetPhantomTextureFromJSON( "FRM_Reel_L1_MainSymPlate_Top" );
            pTexture_FRM_Reel_L1_MainSymPlate_Left = GetPhantomTextureFromJSON( "FRM_Reel_L1_MainSymPlate_LeftEdge" );
            pTexture_FRM_Reel_L1_MainSymPlate_Right = GetPhantomTextureFromJSON( "FRM_Reel_L1_MainSymPlate_RightEdge" );
			
			// Free spins info
			pTexture_INF_FS_Over_L0_Backdrop = GetPhantomTextureFromJSON( "INF_FS_Over_L0_Backdrop" );
			pTexture_INF_FS_Over_L1_logo_winstack = GetPhantomTextureFromJSON( "INF_FS_Over_L1_logo_winstack" );
			pTexture_INF_FS_Over_L1_winstack_bonustriggered = GetPhantomTextureFromJSON( "INF_FS_Over_L1_winstack_bonustriggered" );
			pTexture_INF_FS_Over_L1_winstack_fsawarded = GetPhantomTextureFromJSON( "INF_FS_Over_L1_winstack_fsawarded" );
			pTexture_INF_FS_Over_L1_winstack_touchstart_small = GetPhantomTextureFromJSON( "INF_FS_Over_L1_winstack_touchstart_small" );
			
			pTexture_INF_FS_Over_L3_MoreFreeSpins_Main = GetPhantomTextureFromJSON( "INF_FS_Over_L3_MoreFreeSpins_Main_End" );
			pTexture_INF_FS_Over_L3_MoreFreeSpins_Top = GetPhantomTextureFromJSON( "INF_FS_Over_L3_MoreFreeSpins_Top" );
			pTexture_INF_FS_Over_L3_MoreFreeSpins_Bottom = GetPhantomTextureFromJSON( "INF_FS_Over_L3_MoreFreeSpins_Bottom" );
			
			pTexture_INF_FS_Over_L1_Adding_Spins_At_Info = GetPhantomTextureFromJSON( "INF_FS_Over_L1_Adding_Spins_At_Info" );
			pTexture_INF_FS_Over_L1_More_FSpins_Info = GetPhantomTextureFromJSON( "INF_FS_Over_L1_More_FSpins_Info" );
			pTexture_INF_FS_Over_L1_More_FSpin_Info = GetPhantomTextureFromJSON( "INF_FS_Over_L1_More_FSpin_Info" );
			pTexture_INF_FS_Over_L1_Last_FS_Info = GetPhantomTextureFromJSON( "INF_FS_Over_L1_Last_FS_Info" );

            pTexture_SYM_BG_DiskShadow = GetPhantomTextureFromJSON( "SYM_BG_DiskShadow" );
            pTexture_SYM_BG_DefaultShadow = GetPhantomTextureFromJSON( "SYM_BG_DefaultShadow" );
			
			pTexture_CEL_BO_Over_L0_MultiplierWheel = GetPhantomTextureFromJSON( "CEL_BO_Over_L0_MultiplierWheel" );
			
			// The four parts are stored in the order E, W, N, S at indices 0 to 3, and code that
			// reads this array depends on that order.
			pTexture_CEL_BO_Over_L1_NumbersSpinParts = new PhantomTexture[4];
			pTexture_CEL_BO_Over_L1_NumbersSpinParts[0] = GetPhantomTextureFromJSON( "CEL_BO_Over_L1_NumbersSpin_E" );
			pTexture_CEL_BO_Over_L1_NumbersSpinParts[1] = GetPhantomTextureFromJSON( "CEL_BO_Over_L1_NumbersSpin_W" );
			pTexture_CEL_BO_Over_L1_NumbersSpinParts[2] = GetPhantomTextureFromJSON( "CEL_BO_Over_L1_NumbersSpin_N" );
			pTexture_CEL_BO_Over_L1_NumbersSpinParts[3] = GetPhantomTextureFromJSON( "CEL_BO_Over_L1_NumbersSpin_S" );

            // Mini Reel
            pTexture_miniReelTextTextures = new PhantomTexture[3];
            // Index 0 is the BONUS! label, 1 is LINES and 2 is SCATTERPAY.
            pTexture_miniReelTextTextures[0] = GetPhantomTextureFromJSON( "INF_BG_Tally_BONUS!_small" );
            pTexture_miniReelTextTextures[1] = GetPhantomTextureFromJSON( "INF_BG_Tally_LINES_small" );
            pTexture_miniReelTextTextures[2] = GetPhantomTextureFromJSON( "INF_BG_Tally_SCATTERPAY_small" );
            
            pTexture_Winstack_Pays = GetPhantomTextureFromJSON( "INF_BG_Tally_PAYS_small" );
			pTexture_Winstack_MiniReelFrame = GetPhantomTextureFromJSON( "Winstack_MiniReel_Border" );
			
			pTexture_CEL_B0_Over_BonusGuarantee_Small = GetPhantomTextureFromJSON( "CEL_B0_Over_BonusGuarantee_Small" );
        }

        /// <summary>
        /// Each sample is fetched under the key used when it was registered, and every call passes
        /// true as the second argument.
        /// </summary>
        private void InitPhantomSamples()
        {
            pSample_10xSFX = GetPhantomSample( "10xSFX", true );
            pSample_BigWheelSpin = GetPhantomSample( "BigWheelSpin", true );
            pSample_BigWheelStop = GetPhantomSample( "BigWheelStop", true );
            pSample_MontezumaMusicEnding = GetPhantomSample( "MontezumaMusicEnding", true );
            pSample_MontezumaMusicIntro = GetPhantomSample( "MontezumaMusicIntro", true );
            pSample_MontezumaMusicIntroLoop = GetPhantomSample( "MontezumaMusicIntroLoop", true );
            pSample_MontezumaMusicLoop = GetPhantomSample( "MontezumaMusicLoop", true );
            pSample_MontFireball = GetPhantomSample( "MontFireball", true );
            pSample_SmallWheelSpin = GetPhantomSample( "SmallWheelSpin", true );
            pSample_SmallWheelStop = GetPhantomSample( "SmallWheelStop", true );
            pSample_BonusGuarantee = GetPhantomSample( "BonusGuarantee", true );
        }

        /// <summary>
        /// Builds one combined tile map per name list and wraps each symbol's position in an
        /// AnimatingTileMap. The regular and small lists must keep the same length and order,
        /// because index i in both arrays is read from position i of its own combined map.
        /// </summary>
        private void InitSymbolTextures()
        {
            // Symbol animations
            // Create combined tilemaps for each sprite using the textures above and create an animatingsymboltilemap for each symbol id

            String[] symbolsToAnimate = { "SYM_BG_Pyramid", 
                                          "SYM_BG_Chief", 
                                          "SYM_BG_Pocahaunt", 
                                          "SYM_BG_Eagle", 
                                          "SYM_BG_Headress", 
                                          "SYM_BG_Mask", 
                                          "SYM_BG_Dragon", 
                                          "SYM_BG_Ace", 
                                          "SYM_BG_King", 
                                          "SYM_BG_Queen", 
                                          "SYM_BG_Jack" };
            // The same eleven symbols in the same order as the list above, using the small-reel
            // names.
            String[] symbolsToAnimateMiniReel = { "SYM_BG_Pyramid_small", 
                                                  "SYM_BG_Chief_small", 
                                                  "SYM_BG_Pocahaunt_small", 
                                                  "SYM_BG_Eagle_small", 
                                                  "SYM_BG_Headress_small", 
                                                  "SYM_BG_Mask_small", 
                                                  "SYM_BG_Dragon_small", 
                                                  "SYM_BG_Ace_small", 
                                                  "SYM_BG_King_small", 
                                                  "SYM_BG_Queen_small", 
                                                  "SYM_BG_Jack_small" };

            // The wild disk is kept in its own one-entry tile map, so it sits at position 0 there.
            String[] wildSymbolToAnimate = { "SYM_BG_Disk" };
            String[] wildSymbolToAnimateMiniReel = { "SYM_BG_Disk_small" };

            PhantomTileMap combinedSymbolTilmaps = GetPhantomTileMap( symbolsToAnimate );
            PhantomTileMap combinedMiniSymbolTilmaps = GetPhantomTileMap( symbolsToAnimateMiniReel );

            PhantomTileMap combinedWildSymbolTilemaps = GetPhantomTileMap( wildSymbolToAnimate );
            PhantomTileMap combinedWildminiSymbolTilemaps = GetPhantomTileMap( wildSymbolToAnimateMiniReel );

            // Create the AnimatingTileMaps pointing to where each of the tile maps should be
            pAnim_MainSymbols = new AnimatingTileMap[12];
            // Twelve slots: eleven regular symbols plus the wild, which is filled at index 11
            // after the loop.
            pAnim_MiniSymbols = new AnimatingTileMap[12];

            // i runs from 0 through 10 inclusive, one step per name in the eleven-entry lists, and
            // the third argument picks that position in the combined map. For example, i = 7 gives
            // SYM_BG_Ace in the main array and SYM_BG_Ace_small in the mini array.
            for ( int i = 0 ; i <= 10 ; i++ )
            {
                pAnim_MainSymbols[i] = new AnimatingTileMap( combinedSymbolTilmaps, null, i, 0, 0, 16, false, 0 );
                pAnim_MiniSymbols[i] = new AnimatingTileMap( combinedMiniSymbolTilmaps, null, i, 0, 0, 16, false, 0 );
            }

            // The wild takes index 11 and is read from position 0 of its own map. The main wild is
            // built with different numeric arguments from the mini wild and from the regular
            // symbols, so editing one constructor call leaves the others unchanged.
            pAnim_MainSymbols[11] = new AnimatingTileMap( combinedWildSymbolTilemaps, null, 0, 0, 24, 10, false, 0 );
            pAnim_MiniSymbols[11] = new AnimatingTileMap( combinedWildminiSymbolTilemaps, null, 0, 0, 0, 16, false, 0 );
        }
    }
}
