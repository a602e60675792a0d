/*
 * Declares the textures, tile maps, font, screen coordinates and audio samples for the reel
 * intensity feature, and loads them in two stages. InitAssetConfigs registers every file by name
 * under a single bundle config, and InitializeAssets then looks up the actual objects and stores
 * them in the public fields. The coordinate and sound lookups in the second stage use the same
 * names registered in the first stage. ReelIntensityBar reads the logo animation, frame,
 * background, multiplier animations and several samples from these fields after loading.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity
{	
	public class HydraReelIntensityAssetMap : AssetMap {
		////////
		// Public vars //
		////////
		public PhantomTexture pTexture_RIWheel;
		public PhantomTexture pTexture_RIMysteryWheel;
		public PhantomTexture pTexture_RIArrow;
		public PhantomTexture pTexture_RIMysteryWedge;
		public PhantomTexture pTexture_RIWheelFrame;
		public PhantomTexture pTexture_RITallyBackground;
		public PhantomTexture pTexture_RITouchToSpinOverlay;
		public PhantomTexture pTexture_RIGoodLuck;
		/// <summary>
		/// Four touch-to-spin button states, filled by index 0 to 3 from "TouchToSpinButton01" to
		/// "TouchToSpinButton04" in InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTextures_RITouchToSpinButtonStates = new PhantomTexture[4];
		// Bar
		public PhantomTexture pTexture_Frame;
		public PhantomTexture pTexture_Background;
		public PhantomTileMap pTileMap_Logo;
		public AnimatingTileMap pAnim_Logo;
		/// <summary>
		/// Both arrays are allocated only in InitializeAssets, so they are null before it runs.
		/// Index i holds the art for multiplier layer i, and ReelIntensityBar reads
		/// pAnims_Multipliers at indices 0 to 5.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Multipliers;
		public AnimatingTileMap[] pAnims_Multipliers;

		// Fonts
		public PhantomFont pFont_ReelIntensity;

		public CoordLoader pCoordLoader;

		/// <summary>
		/// Each sample starts as an empty PhantomSample and is replaced by the result of
		/// GetPhantomSample in InitializeAssets.
		/// </summary>
		public PhantomSample pSample_RI_INTRO_WITH_SFX = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_POPOUT = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_FINAL_3 = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_FINAL_4 = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_FINAL_5 = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_FINAL_6 = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_FINAL_7 = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_FINAL_8 = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_LO = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_LONG = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_MED = new PhantomSample();
		public PhantomSample pSample_RI_MULT_FLASH_SHORT = new PhantomSample();
		public PhantomSample pSample_RI_MULT_SEQUENCE_ACTIVATED = new PhantomSample();
		public PhantomSample pSample_RI_PRIMARY_MULTIPLIER_REVEAL = new PhantomSample();
		public PhantomSample pSample_RI_PRIMARY_WHEEL_SPIN = new PhantomSample();
		public PhantomSample pSample_RI_SECONDARY_MULTIPLIER_REVEAL = new PhantomSample();
		public PhantomSample pSample_RI_SECONDARY_WHEEL_SPIN = new PhantomSample();
		public PhantomSample pSample_RI_WHEEL_RATCHET = new PhantomSample();

		////////
		// Constructor //
		////////
		public HydraReelIntensityAssetMap(Atlas atlas) : base(atlas) {
		}

		////////
		// Private functions //
		////////			
		protected override void InitAssetConfigs() {
			// The base configs are set up first, and this feature's config is appended to
			// assetConfigs after them.
			base.InitAssetConfigs();

			// Add the num of json files that have the textures we need to the config content file
			int iJsonNum;
			AssetConfig pAssetConfig = new AssetConfig("HydraReelIntensity.unity3d");
			// Adds "Alpha1" and "Alpha2", the JSON files that the texture and tile map lookups in
			// InitializeAssets draw from.
			for (iJsonNum = 1; iJsonNum <= 2; iJsonNum++) {
				pAssetConfig.AddFileToLoad(new JsonAssetData("Alpha" + iJsonNum));
			}
			pAssetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			// Registered as text under this name, and read back by GetCoordLoader with the
			// identical string.
			pAssetConfig.AddFileToLoad(new AssetData("ReelIntensityBaseUNITYScreenCoords", AssetType.Text));
			// Each audio name here is later passed unchanged to GetPhantomSample. Adding a sound
			// therefore needs both an entry here and a lookup there.
			pAssetConfig.AddFileToLoad(new AssetData("RI_INTRO_WITH_SFX", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_POPOUT", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_FINAL_3", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_FINAL_4", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_FINAL_5", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_FINAL_6", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_FINAL_7", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_FINAL_8", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_LO", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_LONG", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_MED", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_FLASH_SHORT", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_MULT_SEQUENCE_ACTIVATED", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_PRIMARY_MULTIPLIER_REVEAL", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_PRIMARY_WHEEL_SPIN", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_SECONDARY_MULTIPLIER_REVEAL", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_SECONDARY_WHEEL_SPIN", AssetType.Audio));
			pAssetConfig.AddFileToLoad(new AssetData("RI_WHEEL_RATCHET", AssetType.Audio));

			// A single config carries every file for this feature.
			assetConfigs.Add(pAssetConfig);
		}
		protected override void InitializeAssets() {
			// Every texture lookup below receives this same resolution pair.
			int iScreenResX = 1280;
			int iScreenResY = 720;

			// Kept in a public field; nothing in this file reads it.
			pCoordLoader = GetCoordLoader("ReelIntensityBaseUNITYScreenCoords");

			// Landscape
			pTexture_RIWheel = GetPhantomTextureFromJSON("SpinningWheel", iScreenResX, iScreenResY);
			pTexture_RIMysteryWheel = GetPhantomTextureFromJSON("MysteryWheel", iScreenResX, iScreenResY);
			pTexture_RIArrow = GetPhantomTextureFromJSON("SpinWheelArrow", iScreenResX, iScreenResY);
			pTexture_RIMysteryWedge = GetPhantomTextureFromJSON("MysteryPrizeWedge", iScreenResX, iScreenResY);
			pTexture_RIWheelFrame = GetPhantomTextureFromJSON("SpinningWheelFrame", iScreenResX, iScreenResY);
			pTexture_RITallyBackground = GetPhantomTextureFromJSON("BonusWheelMeter", iScreenResX, iScreenResY);
			pTexture_RITouchToSpinOverlay = GetPhantomTextureFromJSON("TouchToSpinSymbol", iScreenResX, iScreenResY);
			pTexture_RIGoodLuck = GetPhantomTextureFromJSON("GoodLuckSymbol", iScreenResX, iScreenResY);
			pTextures_RITouchToSpinButtonStates[0] = GetPhantomTextureFromJSON("TouchToSpinButton01", iScreenResX, iScreenResY);
			pTextures_RITouchToSpinButtonStates[1] = GetPhantomTextureFromJSON("TouchToSpinButton02", iScreenResX, iScreenResY);
			pTextures_RITouchToSpinButtonStates[2] = GetPhantomTextureFromJSON("TouchToSpinButton03", iScreenResX, iScreenResY);
			pTextures_RITouchToSpinButtonStates[3] = GetPhantomTextureFromJSON("TouchToSpinButton04", iScreenResX, iScreenResY);

			pTexture_Frame = GetPhantomTextureFromJSON("ReelIntensityBarGlow", iScreenResX, iScreenResY);
			pTexture_Background = GetPhantomTextureFromJSON("ReelIntensityBar", iScreenResX, iScreenResY);

			int i;
			// Builds 15 frame names. Index 0 is "RILogo", and indices 1 to 14 become
			// "RILogoAnim_01" to "RILogoAnim_14". The branch pads single digits, so i = 9 gives
			// "RILogoAnim_09" and i = 10 gives "RILogoAnim_10".
			string[] tileMapImageNames = new string[15];
			tileMapImageNames[0] = "RILogo";
			for (i = 1; i <= 14; i++) {
				if (i < 10) {
					tileMapImageNames[i] = "RILogoAnim_0" + i;
				}
				else {
					tileMapImageNames[i] = "RILogoAnim_" + i;
				}
			}
			pTileMap_Logo = GetPhantomTileMap(tileMapImageNames);
			// The same tile map is passed as both of the first two arguments.
			pAnim_Logo = new AnimatingTileMap(pTileMap_Logo, pTileMap_Logo, 0, 0, 14, 16.0f, false, 0.0f, 14, 0);

			// A 6 by 7 jagged array with one row per multiplier, in the order 7x, 8x, 10x, 12x,
			// 18x, 25x. Each row holds frames "_01" to "_07" at indices 0 to 6. The fixed "_0"
			// prefix works only because i never exceeds 7.
			string[][] tileMapMultiplierImageNames = new string[6][];
			for (i = 0; i < 6; i++) {
				tileMapMultiplierImageNames[i] = new string[7];
			}
			for (i = 1; i <= 7; i++) {
				tileMapMultiplierImageNames[0][i - 1] = "RIMultiplier7x_0" + i;
				tileMapMultiplierImageNames[1][i - 1] = "RIMultiplier8x_0" + i;
				tileMapMultiplierImageNames[2][i - 1] = "RIMultiplier10x_0" + i;
				tileMapMultiplierImageNames[3][i - 1] = "RIMultiplier12x_0" + i;
				tileMapMultiplierImageNames[4][i - 1] = "RIMultiplier18x_0" + i;
				tileMapMultiplierImageNames[5][i - 1] = "RIMultiplier25x_0" + i;						
			}
			// Row i of the names becomes tile map i and animation i. So pAnims_Multipliers[0] is
			// the 7x art and [5] is the 25x art, and these are the IDs ReelIntensityBar activates.
			pTileMaps_Multipliers = new PhantomTileMap[6];
			pAnims_Multipliers = new AnimatingTileMap[6];
			for (i = 0; i < 6; i++) {
				pTileMaps_Multipliers[i] = GetPhantomTileMap(tileMapMultiplierImageNames[i]);
				pAnims_Multipliers[i] = new AnimatingTileMap(pTileMaps_Multipliers[i], pTileMaps_Multipliers[i], 0, 0, 6, 16.0f, false, 0.0f, 0, 0);
			}

			// Reads glyphs with the "ReelIntensity_" prefix from the "Fonts1" file registered in
			// InitAssetConfigs.
			pFont_ReelIntensity = GetPhantomFont("Fonts1", "ReelIntensity_");

			// Each sample is fetched with the exact name it was registered under as an Audio
			// asset.
			pSample_RI_INTRO_WITH_SFX = GetPhantomSample("RI_INTRO_WITH_SFX", true);
			pSample_RI_MULT_FLASH_POPOUT = GetPhantomSample("RI_MULT_FLASH_POPOUT", true);
			pSample_RI_MULT_FLASH_FINAL_3 = GetPhantomSample("RI_MULT_FLASH_FINAL_3", true);
			pSample_RI_MULT_FLASH_FINAL_4 = GetPhantomSample("RI_MULT_FLASH_FINAL_4", true);
			pSample_RI_MULT_FLASH_FINAL_5 = GetPhantomSample("RI_MULT_FLASH_FINAL_5", true);
			pSample_RI_MULT_FLASH_FINAL_6 = GetPhantomSample("RI_MULT_FLASH_FINAL_6", true);
			pSample_RI_MULT_FLASH_FINAL_7 = GetPhantomSample("RI_MULT_FLASH_FINAL_7", true);
			pSample_RI_MULT_FLASH_FINAL_8 = GetPhantomSample("RI_MULT_FLASH_FINAL_8", true);
			pSample_RI_MULT_FLASH_LO = GetPhantomSample("RI_MULT_FLASH_LO", true);
			pSample_RI_MULT_FLASH_LONG = GetPhantomSample("RI_MULT_FLASH_LONG", true);
			pSample_RI_MULT_FLASH_MED = GetPhantomSample("RI_MULT_FLASH_MED", true);
			pSample_RI_MULT_FLASH_SHORT = GetPhantomSample("RI_MULT_FLASH_SHORT", true);
			pSample_RI_MULT_SEQUENCE_ACTIVATED = GetPhantomSample("RI_MULT_SEQUENCE_ACTIVATED", true);
			pSample_RI_PRIMARY_MULTIPLIER_REVEAL = GetPhantomSample("RI_PRIMARY_MULTIPLIER_REVEAL", true);
			pSample_RI_PRIMARY_WHEEL_SPIN = GetPhantomSample("RI_PRIMARY_WHEEL_SPIN", true);
			pSample_RI_SECONDARY_MULTIPLIER_REVEAL = GetPhantomSample("RI_SECONDARY_MULTIPLIER_REVEAL", true);
			pSample_RI_SECONDARY_WHEEL_SPIN = GetPhantomSample("RI_SECONDARY_WHEEL_SPIN", true);
			pSample_RI_WHEEL_RATCHET = GetPhantomSample("RI_WHEEL_RATCHET", true);
		}
	}
}
