/*
 * Loads and holds the Hydra GPlus art: help-screen button textures, fonts, a coin-spray particle
 * system and a reel-anticipation animation. InitAssetConfigs registers one bundle and the files
 * inside it. InitializeAssets then fetches each asset by the names registered there ("GPlusFonts",
 * "CoinSpray") and stores it in a public field for other code to read.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	public class HydraGPlusAssetMap: AssetMap
	{

		public PhantomTexture pTexture_HelpInterface;
		/// <summary>
		/// Each navigation array has four slots indexed by casting ButtonState values; slots that
		/// InitializeAssets never assigns stay null.
		/// </summary>
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_Next = new PhantomTexture[4];
		
		//tilemaps
		public PhantomTileMap pTileMap_FullReelAnticipation;
		
		
		public PhantomTileMap pTileMap_Denoms;
		
		//animating tilemaps
		public AnimatingTileMap pAnim_FullReelAnticipation;
		
		//fonts
		public PhantomFont pFont_GPlus5x3WinMeterFont;
		public PhantomFont pFont_GPlus5x3FreeSpinsRemainingFont;
		public PhantomFont pFont_GPlus5x4WinMeterFont;
		public PhantomFont pFont_GPlus5x4BigWinMeterFont;
		public PhantomFont pFont_GPlus5x4AltFreeSpinsFont;
		public PhantomFont pFont_GPlus5x4BigWinPanelFont;
		public PhantomFont pFont_GPlusCreditsBetFont;
		public PhantomFont pFont_MessageFont;
		
		public PhantomParticleSystem pParticle_CoinSpray;
	
		public HydraGPlusAssetMap(Atlas atlas) : base(atlas){}
		
		/// <summary>
		/// The base configs are added first, and this game's bundle config is appended to the same
		/// assetConfigs list.
		/// </summary>
		protected override void InitAssetConfigs(){
			base.InitAssetConfigs();
			
										//dont forget the extension when making filenames
			AssetConfig assetConfig = new AssetConfig("HydraGPlus.unity3d");

			assetConfig.AddFileToLoad(new JsonAssetData("GPlusFonts"));
			assetConfig.AddFileToLoad(new WrappedAssetData("CoinSpray", typeof(PhantomParticleSystem)));
			assetConfig.AddFileToLoad(new JsonAssetData("GPlusCommon1"));
			assetConfig.AddFileToLoad(new JsonAssetData("GPlusCommon2"));

			// Without this Add, none of the four files above would be part of the configs, so the
			// later lookups by these names would have nothing to find.
			assetConfigs.Add(assetConfig);
		}
	
		protected override void InitializeAssets(){
			
			pTexture_HelpInterface = GetPhantomTextureFromJSON("HelpInterface");
			// The MOUSE_OVER slot is only filled when mouse-overs are enabled; otherwise it
			// remains null.
			if(HydraReelSlotGame.CONFIG_UsingMouseOvers){
				pTexture_HelpInterfaceNavigation_Previous[(int)ButtonState.MOUSE_OVER] = GetPhantomTextureFromJSON("PrevMO");
			}
			// CLICK reuses the same "PrevMO" texture as the mouse-over state, so pressed and
			// hovered look identical.
			pTexture_HelpInterfaceNavigation_Previous[(int)ButtonState.CLICK] = GetPhantomTextureFromJSON("PrevMO");
			pTexture_HelpInterfaceNavigation_Previous[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON("PrevUnclickable");
			
			//return to game button
			if(HydraReelSlotGame.CONFIG_UsingMouseOvers){
				pTexture_HelpInterfaceNavigation_ReturnToGame[(int)ButtonState.MOUSE_OVER] = GetPhantomTextureFromJSON("ReturnToGameMO");
			}
			pTexture_HelpInterfaceNavigation_ReturnToGame[(int)ButtonState.CLICK] = GetPhantomTextureFromJSON("ReturnToGameMO");
			pTexture_HelpInterfaceNavigation_ReturnToGame[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON("ReturnToGameUnclickable");

			//next button
			if(HydraReelSlotGame.CONFIG_UsingMouseOvers){
				pTexture_HelpInterfaceNavigation_Next[(int)ButtonState.MOUSE_OVER] = GetPhantomTextureFromJSON("NextMO");
			}
			pTexture_HelpInterfaceNavigation_Next[(int)ButtonState.CLICK] = GetPhantomTextureFromJSON("NextMO");
			pTexture_HelpInterfaceNavigation_Next[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON("NextUnclickable");
				
			int i;
			
			pParticle_CoinSpray = GetParticleSystem("CoinSpray");
			
			// All fonts come from the single "GPlusFonts" JSON file; the second argument is the
			// prefix that sets each font apart.
			pFont_GPlus5x3WinMeterFont = GetPhantomFont("GPlusFonts", "GPlus5x3WinMeterFont_");
			pFont_GPlus5x3FreeSpinsRemainingFont = GetPhantomFont("GPlusFonts", "GPlus5x3FreeSpinsRemainingFont_");
			pFont_GPlus5x4WinMeterFont = GetPhantomFont("GPlusFonts", "GPlus5x4WinMeterFont_");
			pFont_GPlus5x4BigWinMeterFont = GetPhantomFont("GPlusFonts", "GPlus5x4BigWinMeterFont_");
			pFont_GPlus5x4AltFreeSpinsFont = GetPhantomFont("GPlusFonts", "GPlus5x4AltFreeSpinsFont_");
			pFont_GPlus5x4BigWinPanelFont = GetPhantomFont("GPlusFonts", "GPlus5x4BigWinPanelFont_");
			pFont_GPlusCreditsBetFont = GetPhantomFont("GPlusFonts", "GPlusCreditsBetFont_");
			pFont_MessageFont = GetPhantomFont("GPlusFonts", "MessageFont_");
	
			string[] animSpriteNamesFull = new string[15];
			// Frames 1 to 9 get a leading zero, so i = 0 gives "GPlusReelAnticipation_01" and i =
			// 8 gives "_09".
			for(i = 0; i < 9; i++)animSpriteNamesFull[i] = "GPlusReelAnticipation_0" + (i+1);
			// From i = 9 the number already has two digits, giving "_10" through "_15", for 15
			// names in total.
			for(i = 9; i < 15; i++)animSpriteNamesFull[i] = "GPlusReelAnticipation_" + (i+1);
		
			pTileMap_FullReelAnticipation = GetPhantomTileMap(animSpriteNamesFull);
			pAnim_FullReelAnticipation = new AnimatingTileMap(pTileMap_FullReelAnticipation, 0, 14, 16, true, 0, 14, 0);
		}
	}
}
