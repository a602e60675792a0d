/*
 * Loads the colossal jackpot game's HD graphics from one bundle. InitAssetConfigs lists what to
 * load: JSON files added through AssetMapHelper, a coordinate text file, a font JSON and two
 * animated compositions sized to the view. After loading, InitializeAssets pulls each item out by
 * name into public fields for the game's views. Names used in the second method must exist among
 * what the first one registered or in the loaded JSON.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD{
	#region HydraColossalJackpotHDGraphicsAssetMap_Class
	/// <summary>
	/// Hydra colossal jackpot HD assets.
	/// </summary>
	public class HydraColossalJackpotsGraphicsAssetMapHD : AssetMap {	
		
		#region private_member_variables
		/// <summary>
		/// Key for the coordinate text file; it is used both when registering the file and when
		/// creating coordLoader, so the two stay in step.
		/// </summary>
		const string				_DOC_COORDS	="HydraColossalJackpotHDCoordFile";
		
		#endregion
			
		#region public_member_variables
		public CoordLoader coordLoader;
		public PhantomTexture pTexture_HeatMeter;
		public PhantomTexture pTexture_HeatMeterFrame;
		
		public PhantomTexture pTexture_MainMiniReelFrame;
		public PhantomTexture pTexture_ColossalMiniReelFrame;
		
		public PhantomTexture pTexture_MainMiniGridOverlay;
		public PhantomTexture pTexture_ColossalMiniGridOverlay;
		
		public PhantomTexture pTexture_WinstackPaysTexture;
		public PhantomTexture pTexture_BonusPays;
		public PhantomTexture pTexture_ScatterPays;
		public PhantomTexture pTexture_FreeSpinsAwarded;
		public PhantomTexture pTexture_BonusTriggered;
		public PhantomTexture pTexture_TouchToStartBonus;
		public PhantomTexture pTexture_MiniBonusPays;
		public PhantomTexture pTexture_MiniScatterPays;
		
		public PhantomTileMap pTileMap_MiniReelTexts;
	
		public AnimatingAEComposition aeComp_AnticipationMain;
		public AnimatingAEComposition aeComp_AnticipationCol;
		
		public PhantomFont pFont_WinstackFont;
		public PhantomFont pFont_MiniReelFont;
		public PhantomFont pFont_FreeSpinCountFont;
		public PhantomFont pFont_HeatMeterBarFont;
		

		
		#endregion
		
		
		#region public_methods
		public HydraColossalJackpotsGraphicsAssetMapHD(Atlas atlas): base(atlas) {
		
		}
		#endregion
		
		#region protected_methods
		
		
		protected override void InitAssetConfigs()
		{
			AssetConfig pAssetConfig = new AssetConfig("HydraColossalJackpotsHD.unity3d");
			
			AssetMapHelper.AddJsonFilesToAssetConfig(pAssetConfig, "Alpha", 1);
			
			// The coordinate file is registered as plain text under _DOC_COORDS and read back
			// through GetCoordLoader.
			pAssetConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
			
			pAssetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			
			// Both composition entries are created with viewWidth and viewHeight, and their names
			// are the keys GetAeComposition uses below.
			pAssetConfig.AddFileToLoad(new WrappedAssetData("MainAnticipationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pAssetConfig.AddFileToLoad(new WrappedAssetData("ColAnticipationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			

            this.assetConfigs.Add(pAssetConfig);
			
		}
		
		
		protected override void InitializeAssets()
		{
			
			// The coordinate loader is created from the text file registered under _DOC_COORDS.
			coordLoader = GetCoordLoader(_DOC_COORDS);
			
			pTexture_WinstackPaysTexture = GetPhantomTextureFromJSON("INF_Winstack_Pays");
			
			pTexture_MainMiniReelFrame = GetPhantomTextureFromJSON("MainMiniReelFrame");
			pTexture_ColossalMiniReelFrame = GetPhantomTextureFromJSON("ColossalMiniReelFrame");
			
			pTexture_MainMiniGridOverlay = GetPhantomTextureFromJSON("MainGrid");
			pTexture_ColossalMiniGridOverlay = GetPhantomTextureFromJSON("ColossalGrid");
			
			pTexture_HeatMeter = GetPhantomTextureFromJSON("HeatMeterBar");
			pTexture_HeatMeterFrame = GetPhantomTextureFromJSON("HeatMeter");
			
			
			
			// The mini-reel tile map is built from these three texture names; two of them are also
			// loaded below as standalone textures.
			string[] miniTextNames = new string[]{	"INF_MiniReel_Bonus",
													"INF_MiniReel_Line",
													"INF_MiniReel_ScatterPay"};
			
			
			pTileMap_MiniReelTexts = GetPhantomTileMap(miniTextNames);
			
			pTexture_BonusPays = GetPhantomTextureFromJSON("INF_WinstackCenter_BonusPay");
			pTexture_ScatterPays = GetPhantomTextureFromJSON("INF_WinstackCenter_ScatterPay");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("INF_WinstackCenter_FreespinsAwarded");
			pTexture_BonusTriggered = GetPhantomTextureFromJSON("INF_WinstackCenter_BonusTriggered");
			pTexture_TouchToStartBonus = GetPhantomTextureFromJSON("INF_Winstack_TouchToStartBonus");
			
			pTexture_MiniBonusPays = GetPhantomTextureFromJSON("INF_MiniReel_Bonus");
			pTexture_MiniScatterPays = GetPhantomTextureFromJSON("INF_MiniReel_ScatterPay");
			
			
			// Each font is looked up in the "Fonts1" JSON by a name prefix.
			pFont_WinstackFont = GetPhantomFont("Fonts1", "WinStackFont_");
			pFont_MiniReelFont = GetPhantomFont("Fonts1", "MiniReelFont_");
			pFont_FreeSpinCountFont = GetPhantomFont("Fonts1", "counterTallyFS_");
			pFont_HeatMeterBarFont = GetPhantomFont("Fonts1", "heatMeter_");
			
			// These keys match the WrappedAssetData names registered in InitAssetConfigs.
			aeComp_AnticipationMain = GetAeComposition("MainAnticipationAECompData");
			aeComp_AnticipationCol = GetAeComposition("ColAnticipationAECompData");

			
		}
		#endregion
		
	}//end class
	#endregion
}//end namespace
