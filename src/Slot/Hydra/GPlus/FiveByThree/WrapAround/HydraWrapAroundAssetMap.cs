/*
 * Describes the graphics for the wrap-around base game. InitAssetConfigs registers one asset
 * bundle holding three alpha JSON sheets, a font sheet and a screen-coordinate text file.
 * InitializeAssets later pulls named textures, frame sequences, fonts and the coordinate loader
 * out of those files into public fields. Both overrides call the base class first, so its
 * configurations and assets come before these. The tile maps are built from generated frame-name
 * lists, and the two animations are then wrapped around those tile maps, so the fields hold loaded
 * assets only after InitializeAssets has run.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround {
	/// <summary>
	/// Asset map for base reel pictures.
	/// </summary>
	public class HydraWrapAroundAssetMap : AssetMap {

		//Textures
		public PhantomTexture pTexture_ReelOuterStrokeOverlay;
		public PhantomTexture pTexture_ReelInnerColorOverlay;
		public PhantomTexture pTexture_ZigZagWinBoxOuter;
		public PhantomTexture pTexture_ZigZagWinBoxInner;
		public PhantomTexture pTexture_WinBoxOuter;
		public PhantomTexture pTexture_WinBoxInner;
		public PhantomTexture pTexture_BigWinPanel;
		public PhantomTexture pTexture_Retrigger;
		public PhantomTexture pTexture_FiveOfAKind;

		public PhantomTexture pTexture_ReelFrame;

		public PhantomTexture pTexture_BaseDash;
		public PhantomTexture pTexture_FSDash;
		/// <summary>
		/// Each button array holds four textures. InitializeAssets fills every slot of the next,
		/// previous and return arrays with the same named texture, while the help array gets four
		/// distinct ones.
		/// </summary>
		public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4];
		public PhantomTexture[] pTextures_PreviousButton = new PhantomTexture[4];
		public PhantomTexture[] pTextures_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];

		//TileMaps
		public PhantomTileMap pTileMap_Anticipations;
		public PhantomTileMap pTileMap_WrapAroundLogoAnim;
		public PhantomTileMap pTileMap_MessageBarOverlay;
		public PhantomTileMap pTileMap_ReelColorFlash;

		//Animating Tile Maps
		public AnimatingTileMap pAnim_ReelColorFlash;
		public AnimatingTileMap pAnim_Anticipation;

		//Fonts
		public PhantomFont pFont_Message;
		public PhantomFont pFont_BigWinMeter;
		public PhantomFont pFont_SmallMeter;

		//Coord loader
		public CoordLoader cl_HydraWrapAround;

		//CTOR
		public HydraWrapAroundAssetMap(Atlas atlas) : base(atlas){}
			
		protected override void InitAssetConfigs(){
			base.InitAssetConfigs();
			
			//Assets
			AssetConfig pAssetConfig  = new AssetConfig("HydraWrapAround.unity3d");
			// The texture and font names requested in InitializeAssets are looked up in the sheets
			// registered here.
			pAssetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			pAssetConfig.AddFileToLoad(new JsonAssetData("Alpha2"));
			pAssetConfig.AddFileToLoad(new JsonAssetData("Alpha3"));
			
			pAssetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			
			// Loaded as plain text; the same key is passed to GetCoordLoader at the end of
			// InitializeAssets, so the two strings must match.
			pAssetConfig.AddFileToLoad(new AssetData("WrapAroundPaysBaseUNITYScreenCoords",AssetType.Text));

			assetConfigs.Add(pAssetConfig);
		}
		
		/// <summary>
		/// Initializes the hydra foundation game view assets.
		/// </summary>
		protected override void InitializeAssets(){
			base.InitializeAssets();
			int i;
			for(i = 0; i < 4; i++) {
				pTextures_NextButton[i] = GetPhantomTextureFromJSON("NextButton");
				pTextures_PreviousButton[i] = GetPhantomTextureFromJSON("PreviousButton");
				pTextures_ReturnToGame[i] = GetPhantomTextureFromJSON("ReturnToGame");
				// Help textures are numbered from one: i = 0 asks for HelpButton_01 and i = 3 for
				// HelpButton_04.
				pTextures_HelpButton[i] = GetPhantomTextureFromJSON("HelpButton_0" + (i + 1).ToString());
			}
			
			// Without the mouse-over setting, slot 1 of the help array is set back to null after
			// loading, so any code reading that slot must allow for null.
			if(!HydraReelSlotGame.CONFIG_UsingMouseOvers) { pTextures_HelpButton[1] = null; }

			pTexture_ReelOuterStrokeOverlay = GetPhantomTextureFromJSON("ReelOuterStrokeOverlay");
			pTexture_ReelInnerColorOverlay = GetPhantomTextureFromJSON("ReelInnerColorOverlay");
			pTexture_ZigZagWinBoxOuter = GetPhantomTextureFromJSON("ZigZagWinBoxOuter");
			pTexture_ZigZagWinBoxInner = GetPhantomTextureFromJSON("ZigZagWinBoxInner");
			pTexture_WinBoxOuter = GetPhantomTextureFromJSON("WinBoxOuter");
			pTexture_WinBoxInner = GetPhantomTextureFromJSON("WinBoxInner");
			pTexture_BigWinPanel = GetPhantomTextureFromJSON("BigWinPanel");
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
			pTexture_FiveOfAKind = GetPhantomTextureFromJSON("FiveOfAKind");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_BaseDash = GetPhantomTextureFromJSON("BaseDash");
			pTexture_FSDash = GetPhantomTextureFromJSON("FSDash");
			
			// Frame names are padded to two digits. Index 0 becomes Anticipations_01 and index 8
			// Anticipations_09, while index 9 takes the else branch and becomes Anticipations_10,
			// up to Anticipations_17.
			string[] AnticipationsFileNames = new string[17];
			for(i = 0; i < AnticipationsFileNames.Length; i++) {
				if(i < 9) { AnticipationsFileNames[i] = "Anticipations_0" + (i + 1).ToString(); }
				else { AnticipationsFileNames[i] = "Anticipations_" + (i + 1).ToString(); }
			}

			// Same naming for 50 frames, WrapAroundLogoAnim_01 to WrapAroundLogoAnim_50.
			string[] WrapAroundLogoAnimFileNames = new string[50];
			for(i = 0; i < WrapAroundLogoAnimFileNames.Length; i++) {
				if(i < 9) { WrapAroundLogoAnimFileNames[i] = "WrapAroundLogoAnim_0" + (i + 1).ToString(); }
				else { WrapAroundLogoAnimFileNames[i] = "WrapAroundLogoAnim_" + (i + 1).ToString(); }	
			}

			// With only six entries, every name takes the padded branch: MessageBarOverlay_01 to
			// MessageBarOverlay_06.
			string[] MessageBarOverlayFileNames = new string[6];
			for(i = 0; i < MessageBarOverlayFileNames.Length; i++) {
				if(i < 9) { MessageBarOverlayFileNames[i] = "MessageBarOverlay_0" + (i + 1).ToString(); }
				else { MessageBarOverlayFileNames[i] = "MessageBarOverlay_" + (i + 1).ToString(); }	
			}

			string[] ReelColorFlashFileNames = new string[7];
			for(i = 0; i < ReelColorFlashFileNames.Length; i++) {
				if(i < 9) { ReelColorFlashFileNames[i] = "ReelColorFlash_0" + (i + 1).ToString(); }
				else { ReelColorFlashFileNames[i] = "ReelColorFlash_" + (i + 1).ToString(); }	
			}
			

			//Tile maps
			pTileMap_Anticipations = GetPhantomTileMap(AnticipationsFileNames);
			pTileMap_WrapAroundLogoAnim = GetPhantomTileMap(WrapAroundLogoAnimFileNames);
			pTileMap_MessageBarOverlay = GetPhantomTileMap(MessageBarOverlayFileNames);
			pTileMap_ReelColorFlash = GetPhantomTileMap(ReelColorFlashFileNames);
			
			
			// The end frame comes from the loaded tile map's frame count instead of a literal, so
			// seven frames give an end index of 6. This must run after pTileMap_ReelColorFlash has
			// been assigned.
			pAnim_ReelColorFlash = new AnimatingTileMap(
				pTileMap_ReelColorFlash,
				pTileMap_ReelColorFlash,
				0,
				0,
				pTileMap_ReelColorFlash.GetNumFrames() - 1,
				10.0f);
			
			// The literal 16 is the last zero-based index of the 17 anticipation names built
			// above, so changing that array length means changing this value too.
			pAnim_Anticipation = new AnimatingTileMap(
				pTileMap_Anticipations,
				pTileMap_Anticipations,
				0, 
				0,
				16,
				16.0f,
				true,
				0.0f,
				0,
				0
				);
			
			
			
			
			
			
			//Fonts...
			pFont_BigWinMeter = GetPhantomFont("Fonts1","BigWinMeterFont_");
			// Like the big-win meter font, these come from the Fonts1 sheet registered in
			// InitAssetConfigs, each picked by its name prefix.
			pFont_Message = GetPhantomFont("Fonts1","MessageFont_");
			pFont_SmallMeter = GetPhantomFont("Fonts1","SmallMeterFont_");
			
			//Screen coords
			cl_HydraWrapAround = GetCoordLoader("WrapAroundPaysBaseUNITYScreenCoords");
		}

		
		
	}
}
