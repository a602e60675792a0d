/*
 * Registers, then resolves, every asset the Bull Elephant HD game takes from one bundle, in two
 * phases. InitAssetConfigs queues the atlases, a font, a coordinate document, a math document, 14
 * AE compositions and 5 sounds on a single AssetConfig. InitializeAssets later fetches the loaded
 * items by the same names into public fields. The name arrays filled in the first phase are read
 * in the second, so InitializeAssets relies on InitAssetConfigs having run first.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BullElephantHD
{
    public class BullElephantHDAssetMap : AssetMap
    {
        #region member variables

        /// <summary>
        /// Each constant names a text asset in the bundle and is used both to queue it and to build
        /// its loader, so the value must match that asset's name.
        /// </summary>
        private const string _DOC_COORDS = "BullElephant_Unity";
        private const string _DOC_MATH = "BullElephant96";

        /// <summary>
        /// Filled by LoadAeCompTextFiles during InitAssetConfigs and read by SetupAeCompAnimations
        /// during InitializeAssets; it is null until then.
        /// </summary>
        private string[] aeComptTextFileNames = null;
        public AnimatingAEComposition[] aeCompAnims = null;

        public CoordLoader coordLoader; //Loads up the graphic coordinates for the game
        public MathLoader mathLoader; //Load/Reads the game math	

        private string[] pTexturetTextFileNames = null;
        public PhantomTexture[] pTextures = null;
        public PhantomTexture INF_FS_Win_Up_To = null;
        public PhantomTexture INF_FS_Bonus_Triggered = null;
        public PhantomTexture INF_FS_Awarded = null;
        public PhantomTexture INF_FS_Is_Wild = null;
        public PhantomTexture INF_FS_Random_Wild = null;
        public PhantomTexture PLT_BG_Stack_Cover = null;
		public PhantomTexture INF_FS_Pays = null;
		public PhantomTexture INF_FS_Line = null;
		public PhantomTexture INF_FS_Bonus = null;
		public PhantomTexture SYM_Shadow = null;

        public PhantomTileMap pTileMap_MiniReelText;
		public AnimatingTileMap[] pAnims_BaseSymbols;

		public PhantomFont pFont_FreeSpins = null;
		public PhantomFont pFont_pays = null;

		/// <summary>
		/// Each row holds two names. Column 1 is used both to queue and to fetch the sample, and
		/// column 0 is passed as the second AssetData argument.
		/// </summary>
		private string[,] soundsTextFileNames = null;
        public PhantomSample[] bullElephantSounds = null;

        #endregion

        #region methods

        // Constructor
        public BullElephantHDAssetMap(Atlas atlas)
            : base(atlas)
        {
        }
        
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            // All later AddFileToLoad calls target this one config, which is added to assetConfigs
            // only at the end, after everything is queued.
            AssetConfig assetConfigFromBundle = new AssetConfig("BullElephantHD.unity3d");

            // Add json files to asset config.
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha");
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha");
            assetConfigFromBundle.AddFileToLoad(new JsonAssetData("Fonts1"));
            // Add one coord file to asset config
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
            // Add one math file to asset config.
            assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            
            // Besides queueing files, these calls fill aeComptTextFileNames and
            // soundsTextFileNames, which InitializeAssets reads later.
            LoadAeCompTextFiles(assetConfigFromBundle);
            LoadSoundsTextFiles(assetConfigFromBundle);

            assetConfigs.Add(assetConfigFromBundle);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            SetupLoaders();
            SetupTextures();
            SetupAeCompAnimations();
            InitSymbols();

			string[] tmp ={ "INF_FS_Bonus_Triggered" , "INF_FS_Bonus_Triggered" , "PLT_BG_Stack_Cover" };
			pTileMap_MiniReelText 	= GetPhantomTileMap(tmp);			
			// Both fonts are read from the Fonts1 data queued in InitAssetConfigs.
			pFont_FreeSpins 		= GetPhantomFont("Fonts1" , "Win_Stack_Tally_");
			pFont_pays 				= GetPhantomFont("Fonts1" , "Pay_Tally_Font_");
            LoadSoundFiles();
        }
        private void SetupLoaders()
        {
            coordLoader = GetCoordLoader(_DOC_COORDS);
            mathLoader = GetMathLoader(_DOC_MATH, false, false);
        }

        private void SetupAeCompAnimations()
        {
            // The count of 14 must match the names queued by LoadAeCompTextFiles. Fewer names
            // throws IndexOutOfRangeException here, and extra names are queued but never fetched.
            aeCompAnims = new AnimatingAEComposition[14];
            for (int i = 0; i < 14; i++)
            {
                aeCompAnims[i] = GetAeComposition(aeComptTextFileNames[i]);
            }
        }

		private void InitSymbols()
		{
			string[] symNames = 
			{
				"SYM_XX_Heart_01" , "SYM_XX_Lion" , "SYM_XX_Monkey" , "SYM_XX_Mask" , "SYM_XX_Shield" , "SYM_XX_Ace" , "SYM_XX_King" , "SYM_XX_Queen" , "SYM_XX_Jack" ,
				"SYM_XX_Ten" , "SYM_XX_Nine" , "SYM_XX_Elephant_01"
			};		
			// Each of the 12 symbol names becomes its own single-name tile map wrapped in an
			// AnimatingTileMap, stored in the same order as symNames.
			pAnims_BaseSymbols = new AnimatingTileMap[12] ;			
			for( int i = 0 ; i < 12 ; i ++ )
			{
				string[] tmpSym = {  symNames[ i ] };
				PhantomTileMap baseSym 	= GetPhantomTileMap( tmpSym );
				pAnims_BaseSymbols[ i ] = new AnimatingTileMap( baseSym );
			}
		}

        private void LoadSoundFiles()
        {
            // Samples are fetched by column 1 and line up with the table's rows, e.g.
            // bullElephantSounds[4] is BoxingBell.
            bullElephantSounds = new PhantomSample[5];
            for (int i = 0; i < 5; i++)
            {
                bullElephantSounds[i] = GetPhantomSample(soundsTextFileNames[i, 1], true);
            }
        }

        private void SetupTextures()
        {
            pTexturetTextFileNames = new string[]
            {	
                "PLT_BG_Stack_Cover",
                "INF_FS_Feature_Graph",
                "INF_FS_Touch_To_Start",
            };
            // pTextures[0] is PLT_BG_Stack_Cover, the same texture that is also fetched into the
            // PLT_BG_Stack_Cover field below.
            pTextures = new PhantomTexture[3];

            for (int i = 0; i < 3; i++)
            {
                pTextures[i] = GetPhantomTextureFromJSON(pTexturetTextFileNames[i]);
            }

            INF_FS_Bonus_Triggered 	= GetPhantomTextureFromJSON("INF_FS_Bonus_Triggered");
            // Some fields differ from their asset names: INF_FS_Awarded holds
            // INF_FS_Free_Spins_Awarded, and SYM_Shadow holds SYM_BlackBox.
            INF_FS_Awarded 			= GetPhantomTextureFromJSON("INF_FS_Free_Spins_Awarded");
            INF_FS_Win_Up_To 		= GetPhantomTextureFromJSON("INF_FS_Win_Up_To");
            INF_FS_Is_Wild 			= GetPhantomTextureFromJSON("INF_FS_Is_Wild");
            INF_FS_Random_Wild 		= GetPhantomTextureFromJSON("INF_FS_Random_Wild");
            PLT_BG_Stack_Cover 		= GetPhantomTextureFromJSON("PLT_BG_Stack_Cover");
			INF_FS_Pays 			= GetPhantomTextureFromJSON("INF_FS_Pays");
			INF_FS_Bonus 			= GetPhantomTextureFromJSON("INF_FS_Bonus");
			INF_FS_Line 			= GetPhantomTextureFromJSON("INF_FS_Line");
			SYM_Shadow 				= GetPhantomTextureFromJSON("SYM_BlackBox");
        }

		/// <summary>
		/// Each composition is queued as a WrappedAssetData of type AnimatingAEComposition, with
		/// the inherited viewWidth and viewHeight passed along.
		/// </summary>
		public void LoadAeCompTextFiles(AssetConfig assetConfigFromBundle)
		{
			aeComptTextFileNames = new string[]
			{	
				"PLT_Help_00_AECompData",
				"PLT_Help_01_AECompData",
				"PLT_Help_02_AECompData",
				"PLT_Help_03_AECompData",
				"PLT_Help_04_AECompData",
				"PLT_Help_05_AECompData",
				"PLT_XX_Background_AECompData",
				"SYM_XX_Elephant_Anim_AECompData",
				"SYM_XX_Heart_Anim_AECompData",
				"SYM_XX_Elephant_Hit_Anim_AECompData",
				"TRN_XX_Flash_AECompData",
				"INF_XX_BullElephant_AECompData",
				"CEL_10FreeGamesAwarded_AECompData",
				"CEL_FS_BonusGuarantee_AECompData"
			};
			
			foreach(string assetName in aeComptTextFileNames)
			{
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(assetName , typeof(AnimatingAEComposition ), 
										viewWidth , viewHeight));
			}
		}

        private void LoadSoundsTextFiles(AssetConfig assetConfigFromBundle)
        {
            soundsTextFileNames = new string[,]
            {
                { "BE_transition", "BE_transition"},
                { "BullElephantILoop" , "BullElephantILoop"},
                { "BullElephantIntro", "BullElephantIntro" },
                { "BullElephantGameIntro" , "BullElephantGameIntro"},
                { "BoxingBell", "BoxingBell" },
            };

            // The count of 5 must equal the table's row count, and LoadSoundFiles repeats the same
            // count.
            for(int i = 0; i < 5; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData(soundsTextFileNames[i, 1] ,soundsTextFileNames[i,0] , AssetType.Audio ));
            }
        }
        #endregion
    }
}
