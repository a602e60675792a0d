/*
 * Declares every file the LancelotHD game loads from the LancelotHD.unity3d bundle and then
 * resolves those files into the typed fields below. InitAssetConfigs registers the animation
 * compositions, audio samples, text data and JSON groups. InitializeAssets and its three helpers
 * look each asset up by the same name it was registered under, so a renamed entry must be changed
 * in both places. Inside InitializeAssets the coord loader is fetched before the wild compositions
 * are clipped, because the clip rectangle is read from it.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD
{
	/// <summary>
	/// This asset map class handles loading related to assets.
	/// </summary>
	public class LancelotHDAssetMap : AssetMap
	{
		/// <summary>
		/// Both reel plate fields are assigned in InitializeAssets, and both receive the
		/// PLT_FS_00_Background texture.
		/// </summary>
		public PhantomTexture pTexture_ReelPlateDrawable;			
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;	
		public PhantomTexture pTexture_ReelDivider;
		
		
		// Paycharts
		public AnimatingAEComposition[] pAEComp_PayPage;

		// Background Textures
		public PhantomTexture[] pTextures_PLT_BG_Back;
		/// <summary>
		/// Holds four entries; index k holds PLT_FS_0k_Background, the same naming pattern as
		/// pTextures_PLT_BG_Back.
		/// </summary>
		public PhantomTexture[] pTextures_PLT_FS_Back;
			
		// Animations
		public AnimatingTileMap[] pAnims_BaseSymbols;
		/// <summary>
		/// Indexed by the SYMBOL_ ids in LancelotHDSlotEnums, with 16 entries each, all built from
		/// one shared tile map in InitSymbols.
		/// </summary>
		public AnimatingTileMap[] pAnims_FreeSymbols;
		
		/// <summary>
		/// These two wild compositions are clipped to the symbol rectangle from the coord loader
		/// once they are loaded.
		/// </summary>
		public AnimatingAEComposition pAEComp_Lancelot;
		public AnimatingAEComposition pAEComp_Queen;
		public AnimatingAEComposition pAEComp_Transition;
		// Audio
		public PhantomSample pSample_MayanTransitionIntro;
		public PhantomSample pSample_Music_Lancelot;
		public PhantomSample pSample_Music_LancelotIntro;
		public PhantomSample pSample_TALLY_SCREEN_BONUS_AMOUNT;
		public PhantomSample pSample_LancelotGameIntro;
			
		//former serialization assets
		public MathLoader mathLoader_Lancelot;
		/// <summary>
		/// Filled from the LancealotHD_SEPS_Unity text asset and used here for the wild symbol clip
		/// rectangle.
		/// </summary>
		public CoordLoader coordLoader_Lancelot;
		
		/// <summary>
		/// Passes the atlas straight to the AssetMap base; all loading work happens in the two
		/// overrides.
		/// </summary>
		public LancelotHDAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Builds the single AssetConfig for this game; every name added here must match a Get call
		/// in InitializeAssets or its helpers.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			var config = new AssetConfig("LancelotHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha",    1);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 3);

			// After Effects compositions are sized to the current view with viewWidth and
			// viewHeight.
			config.AddFileToLoad(new WrappedAssetData("CEL_B0_Sword_Transition_Anim_AECompData",    typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight) );
			config.AddFileToLoad(new WrappedAssetData("CEL_XX_Lancelot_Wild_Anim_AECompData",       typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight) );
			config.AddFileToLoad(new WrappedAssetData("CEL_XX_Queen_Wild_Anim_AECompData",          typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight) );

			// The pages are registered from 07 down to 01, but this order does not set array
			// positions, because InitPaycharts places each page by name.
			config.AddFileToLoad(new WrappedAssetData("Help_Page07_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page06_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page05_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page04_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page03_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

			// For audio the key and the file name are the same string; GetPhantomSample looks the
			// sample up by that key, so L_SLOT_INTRO ends up in pSample_LancelotGameIntro.
			config.AddFileToLoad(new AssetData("MayanTransitionIntro", "MayanTransitionIntro"             , AssetType.Audio));
			config.AddFileToLoad(new AssetData("Music_Lancelot"      , "Music_Lancelot"                   , AssetType.Audio));
			config.AddFileToLoad(new AssetData("Music_LancelotIntro" , "Music_LancelotIntro"              , AssetType.Audio));
			config.AddFileToLoad(new AssetData("TALLY_SCREEN_BONUS_AMOUNT", "TALLY_SCREEN_BONUS_AMOUNT"   , AssetType.Audio));
			config.AddFileToLoad(new AssetData("L_SLOT_INTRO", "L_SLOT_INTRO"   								  , AssetType.Audio));
			// Text assets use the two-argument form; these two files feed the coord loader and the
			// math loader.
			config.AddFileToLoad(new AssetData("LancealotHD_SEPS_Unity"       , AssetType.Text));
			config.AddFileToLoad(new AssetData("Lancelot96"                   , AssetType.Text));

			// This is the only config added, so the whole game loads from one bundle.
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			mathLoader_Lancelot = GetMathLoader("Lancelot96", false, false);
			// Must come before the CreateRelativeClipRect calls below, which read their rectangle
			// from this loader.
			coordLoader_Lancelot = GetCoordLoader("LancealotHD_SEPS_Unity");			

			// AR
			pAEComp_Transition = GetAeComposition("CEL_B0_Sword_Transition_Anim_AECompData");
			pAEComp_Lancelot = GetAeComposition("CEL_XX_Lancelot_Wild_Anim_AECompData");
			pAEComp_Queen = GetAeComposition("CEL_XX_Queen_Wild_Anim_AECompData");
			
			// COORDS_Symbol_Rect is 20, the last coord entry; both wilds get the same clip
			// rectangle, one symbol cell.
			this.pAEComp_Lancelot.CreateRelativeClipRect(this.coordLoader_Lancelot.GetRect((int)LancelotHDSlotEnums.COORDS_Symbol_Rect));
			this.pAEComp_Queen.CreateRelativeClipRect(this.coordLoader_Lancelot.GetRect((int)LancelotHDSlotEnums.COORDS_Symbol_Rect));

			// Textures
			this.pTexture_ReelPlateDrawable = this.GetPhantomTextureFromJSON("PLT_FS_00_Background");
			// This texture is also element 0 of pTextures_PLT_FS_Back once InitBackgroundTextures
			// runs.
			this.pTexture_FreeSpinReelPlateDrawable = this.GetPhantomTextureFromJSON("PLT_FS_00_Background");
			this.pTexture_ReelDivider = this.GetPhantomTextureFromJSON("FRM_Reel_Divider_00");


			// Audio
			pSample_MayanTransitionIntro = this.GetPhantomSample("MayanTransitionIntro", true);
			pSample_Music_Lancelot       = this.GetPhantomSample("Music_Lancelot"      , true);
			pSample_Music_LancelotIntro  = this.GetPhantomSample("Music_LancelotIntro" , true);
			pSample_TALLY_SCREEN_BONUS_AMOUNT = this.GetPhantomSample("TALLY_SCREEN_BONUS_AMOUNT", true);
			pSample_LancelotGameIntro = this.GetPhantomSample("L_SLOT_INTRO", true);

			// These helpers fill the paychart, background and symbol arrays after the single
			// fields above.
			InitPaycharts();
			InitBackgroundTextures();
			InitSymbols();
		}


		/// <summary>
		/// Array index is page number minus one, so Help_Page01 is at index 0 and Help_Page07 at
		/// index 6.
		/// </summary>
		private void InitPaycharts()
		{
			// Load the seven pay pages.
			this.pAEComp_PayPage = new AnimatingAEComposition[7];
			this.pAEComp_PayPage[0] = this.GetAeComposition("Help_Page01_AECompData");
			this.pAEComp_PayPage[1] = this.GetAeComposition("Help_Page02_AECompData");
			this.pAEComp_PayPage[2] = this.GetAeComposition("Help_Page03_AECompData");
			this.pAEComp_PayPage[3] = this.GetAeComposition("Help_Page04_AECompData");
			this.pAEComp_PayPage[4] = this.GetAeComposition("Help_Page05_AECompData");
			this.pAEComp_PayPage[5] = this.GetAeComposition("Help_Page06_AECompData");
			this.pAEComp_PayPage[6] = this.GetAeComposition("Help_Page07_AECompData");
		}
		
		private void InitBackgroundTextures()
		{
			// Index k holds PLT_XX_0k_Background; for example, index 2 holds PLT_XX_02_Background.
			this.pTextures_PLT_BG_Back = new PhantomTexture[4];
			this.pTextures_PLT_BG_Back[0] = this.GetPhantomTextureFromJSON("PLT_XX_00_Background");
			this.pTextures_PLT_BG_Back[1] = this.GetPhantomTextureFromJSON("PLT_XX_01_Background");
			this.pTextures_PLT_BG_Back[2] = this.GetPhantomTextureFromJSON("PLT_XX_02_Background");
			this.pTextures_PLT_BG_Back[3] = this.GetPhantomTextureFromJSON("PLT_XX_03_Background");
						
			this.pTextures_PLT_FS_Back = new PhantomTexture[4];
			this.pTextures_PLT_FS_Back[0] = this.GetPhantomTextureFromJSON("PLT_FS_00_Background");
			this.pTextures_PLT_FS_Back[1] = this.GetPhantomTextureFromJSON("PLT_FS_01_Background");
			this.pTextures_PLT_FS_Back[2] = this.GetPhantomTextureFromJSON("PLT_FS_02_Background");
			this.pTextures_PLT_FS_Back[3] = this.GetPhantomTextureFromJSON("PLT_FS_03_Background");
		}
		
		private void InitSymbols()
		{
			
			// The position of each name sets its symbol id. SYM_XX_Sword is at index 8, which
			// equals SYMBOL_SWORD, and the three Lancelot and three Queen parts take ids 0 to 5 as
			// the WILD_MAN and WILD_WOMAN top, mid and bottom parts.
			string[] json = {	"SYM_XX_00_Lancelot", "SYM_XX_01_Lancelot", "SYM_XX_02_Lancelot", 
							  	"SYM_XX_00_Queen", "SYM_XX_01_Queen", "SYM_XX_02_Queen", 
								"SYM_XX_PurpleWizard", "SYM_XX_GreenKnight", "SYM_XX_Sword", "SYM_XX_Castle", 
								"SYM_XX_Crown", "SYM_XX_Rings", "SYM_XX_Helmet", "SYM_XX_Sheild", "SYM_XX_Roses", 
								"SYM_XX_Acorns" };
			
			int i;
			PhantomTileMap symbol = this.GetPhantomTileMap(json);
			// Both arrays are sized 16 while the loop runs to SYMBOL_COUNT, which is also 16; the
			// two values must stay equal.
			this.pAnims_BaseSymbols = new AnimatingTileMap[16];
			this.pAnims_FreeSymbols = new AnimatingTileMap[16];
			
			// Create the animating symbols for display.
			for (i = 0; i < LancelotHDSlotEnums.SYMBOL_COUNT; i++)
			{
				// Only the third argument changes, set to the symbol id i. Base and free arrays
				// get separate AnimatingTileMap objects that share one tile map.
				this.pAnims_BaseSymbols[i] = new AnimatingTileMap(symbol,null, i, 0, 0, 0, false, 0, 0, 0);
				this.pAnims_FreeSymbols[i] = new AnimatingTileMap(symbol, null, i, 0, 0, 0, false, 0, 0, 0);
			}
		}
	}
}
