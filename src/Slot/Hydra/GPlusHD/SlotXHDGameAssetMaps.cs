/*
 * Declares two asset maps for the HD GPlus games. GPlusAssetMapHD registers fonts, a retrigger
 * atlas, numbered bang, stinger and music sounds, single sounds and a coin-spray particle system
 * in "GPlus.unity3d". HydraGPlusAssetMapHD registers a font atlas, two common atlases and the coin
 * spray in "HydraGPlus.unity3d". It then resolves help-screen navigation textures, eight fonts and
 * a reel anticipation animation. In each class, the names registered in InitAssetConfigs must
 * match the names looked up in InitializeAssets, or the matching field is not filled.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD
{
	public class GPlusAssetMapHD : AssetMap
	{
		public PhantomSample pSample_GPLUSBigWin;
		public PhantomSample pSample_GPLUSRB_BELLS3a;
		public PhantomSample pSample_GPLUSZBells;
		public PhantomSample pSample_GPLUSAnticipation;
		public PhantomSample pSample_GPLUSReelstop;
		public PhantomFont pFont_GPlusWinMeter;
		public PhantomFont pFont_MessageFont;
		public PhantomTexture pTexture_payChartNavigatorBackground;
		public PhantomParticleSystem pParticle_CoinSpray;
		public PhantomTileMap pTileMap_Retrigger;
		public PhantomSample[] pSample_BangUps = new PhantomSample[19];
		public PhantomSample[] pSample_Stingers = new PhantomSample[19];
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[9];
		/// <summary>
		/// These three button arrays each have four slots, but this class fills only indices 2 and
		/// 3, the mouse-over and unclickable textures. Slots 0 and 1 stay null here.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButton_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButton_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButton_Next = new PhantomTexture[4];

		public GPlusAssetMapHD(Atlas atlas) : base(atlas) {}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig gplus = new AssetConfig("GPlus.unity3d");
			gplus.AddFileToLoad(new JsonAssetData("MessageFont"));
			gplus.AddFileToLoad(new JsonAssetData("GPlusWinMeterFont"));
			gplus.AddFileToLoad(new JsonAssetData("Retrigger"));

			for(int i = 1; i <= 19 ; i++)
			{
				// Bangs 1 to 19 are registered. Stingers start at 4, giving 16 files.
				gplus.AddFileToLoad(new AssetData("GPLUSbang"+i, "GPLUSbang"+i, AssetType.Audio));
				if(i >= 4)
				{
					gplus.AddFileToLoad(new AssetData("GPLUSstinger"+i, "GPLUSstinger"+i, AssetType.Audio));
				}
			}

			for(int i = 1; i <= 9; i++)
			{
				gplus.AddFileToLoad(new AssetData("GPLUSnorvatix"+i, "GPLUSnorvatix"+i, AssetType.Audio));
			}
			gplus.AddFileToLoad(new AssetData("GPLUSbigwin", "GPLUSbigwin", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("GPLUSRB_BELLS3a", "GPLUSRB_BELLS3a", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("GPLUSZBELL_03a2", "GPLUSZBELL_03a2", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("GPLUSanticipation", "GPLUSanticipation", AssetType.Audio));
			gplus.AddFileToLoad(new AssetData("GPLUSreelstop", "GPLUSreelstop", AssetType.Audio));
			gplus.AddFileToLoad(new WrappedAssetData("CoinSpray", typeof(PhantomParticleSystem)));

			assetConfigs.Add(gplus);
		}
		
		protected override void InitializeAssets()
		{
			// Holds the fourteen frame names for the retrigger tile map.
			string[] arrayRetriggerAssets = new string[14];

			for(int i = 0; i < 19; i++)
			{
				// Index is the file number minus one, so "GPLUSbang1" goes to index 0 and stinger
				// slots 0 to 2 stay null.
				pSample_BangUps[i] = GetPhantomSample("GPLUSbang"+(i+1));
				if(i >= 3)
				{
					pSample_Stingers[i] = GetPhantomSample("GPLUSstinger"+(i+1));
				}

				// The loop runs 19 times for the sounds, but only the first 14 passes build
				// retrigger names.
				if(i < 14)
				{
					// The first ten passes use the prefix "Retrigger_0" and the rest use
					// "Retrigger_", each followed by i + 1. For example, i = 0 gives
					// "Retrigger_01" and i = 13 gives "Retrigger_14".
					if(i < 10)
					{
						arrayRetriggerAssets[i] = "Retrigger_0" + (i + 1).ToString();
					}
					else
					{
						arrayRetriggerAssets[i] = "Retrigger_" + (i + 1).ToString();
					}
				}
			}

			for(int i = 0; i < 9; i++) 
			{
				pSamples_StoryboardMusic[i] = GetPhantomSample("GPLUSnorvatix"+(i+1));
			}

			// The tile map is built from the names in array order, so frame order follows index
			// order.
			pTileMap_Retrigger = GetPhantomTileMap(arrayRetriggerAssets);

			pSample_GPLUSBigWin = GetPhantomSample("GPLUSbigwin");
			pSample_GPLUSRB_BELLS3a = GetPhantomSample("GPLUSRB_BELLS3a");
			pSample_GPLUSZBells = GetPhantomSample("GPLUSZBELL_03a2");
			pSample_GPLUSAnticipation = GetPhantomSample("GPLUSanticipation");
			pSample_GPLUSReelstop = GetPhantomSample("GPLUSreelstop");
			// A font is fetched by its atlas name and a glyph prefix, and both must exist in the
			// registered JSON.
			pFont_MessageFont = GetPhantomFont("MessageFont", "MessageFont_");
			pFont_GPlusWinMeter = GetPhantomFont("GPlusWinMeterFont", "GPlusWinMeterFont_");

			// The help screen's background and button textures are looked up by entry names with
			// the "HelpInterface_" prefix.
			pTexture_payChartNavigatorBackground = GetPhantomTextureFromJSON("HelpInterface_HelpInterface");
			pTexture_PaychartNavigationButton_Previous[2] = GetPhantomTextureFromJSON("HelpInterface_PrevMO");
			pTexture_PaychartNavigationButton_Previous[3] = GetPhantomTextureFromJSON("HelpInterface_PrevUnclickable");
			pTexture_PaychartNavigationButton_ReturnToGame[2] = GetPhantomTextureFromJSON("HelpInterface_ReturnToGameMO");
			pTexture_PaychartNavigationButton_ReturnToGame[3] = GetPhantomTextureFromJSON("HelpInterface_ReturnToGameUnclickable");
			pTexture_PaychartNavigationButton_Next[2] = GetPhantomTextureFromJSON("HelpInterface_NextMO");
			pTexture_PaychartNavigationButton_Next[3] = GetPhantomTextureFromJSON("HelpInterface_NextUnclickable");

			// Resolves the particle system registered as a wrapped asset under "CoinSpray".
			pParticle_CoinSpray = GetParticleSystem("CoinSpray");
		}
	}

	/// <summary>
	/// The second map is read from "HydraGPlus.unity3d". Its fonts all come from one "GPlusFonts"
	/// atlas, each under its own prefix.
	/// </summary>
	public class HydraGPlusAssetMapHD : AssetMap
	{
		public PhantomTexture pTexture_HelpInterface;
		public PhantomTileMap pTileMap_FullReelAnticipation;
		public PhantomTileMap pTileMap_Denoms;
		public AnimatingTileMap pAnim_FullReelAnticipation;
		public PhantomFont pFont_GPlus5x3WinMeterFont;
		public PhantomFont pFont_GPlus5x3FreeSpinsRemainingFont;
		public PhantomFont pFont_GPlus5x4WinMeterFont;
		public PhantomFont pFont_GPlus5x4BigWinMeterFont;
		public PhantomFont pFont_GPlus5x4AltFreeSpinsFont;
		public PhantomFont pFont_GPlus5x4BigWinPanelFont;
		public PhantomFont pFont_GPlusCreditsBetFont;
		public PhantomFont pFont_MessageFont;
		public PhantomParticleSystem pParticle_CoinSpray;
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_Next = new PhantomTexture[4];
	
		public HydraGPlusAssetMapHD(Atlas atlas) : base(atlas) {}
	
		override protected void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			AssetConfig gplus = new AssetConfig("HydraGPlus.unity3d");
			
			gplus.AddFileToLoad(new JsonAssetData("GPlusFonts"));
			gplus.AddFileToLoad(new WrappedAssetData("CoinSpray", typeof(PhantomParticleSystem)));
			gplus.AddFileToLoad(new JsonAssetData("GPlusCommon1"));
			gplus.AddFileToLoad(new JsonAssetData("GPlusCommon2"));
			
			assetConfigs.Add(gplus);
		}

		protected override void InitializeAssets()
		{		
			pTexture_HelpInterface = GetPhantomTextureFromJSON("HelpInterface");
			// Slot 1 is filled only when mouse-overs are enabled, and it reuses the same "PrevMO"
			// texture as slot 2. Slot 0 is never set here. The same pattern repeats for
			// ReturnToGame and Next.
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTexture_HelpInterfaceNavigation_Previous[1] = GetPhantomTextureFromJSON("PrevMO");
			}
			pTexture_HelpInterfaceNavigation_Previous[2] = GetPhantomTextureFromJSON("PrevMO");
			pTexture_HelpInterfaceNavigation_Previous[3] = GetPhantomTextureFromJSON("PrevUnclickable");
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTexture_HelpInterfaceNavigation_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnToGameMO");
			}
			pTexture_HelpInterfaceNavigation_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnToGameMO");
			pTexture_HelpInterfaceNavigation_ReturnToGame[3] = GetPhantomTextureFromJSON("ReturnToGameUnclickable");
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTexture_HelpInterfaceNavigation_Next[1] = GetPhantomTextureFromJSON("NextMO");
			}
			pTexture_HelpInterfaceNavigation_Next[2] = GetPhantomTextureFromJSON("NextMO");
			pTexture_HelpInterfaceNavigation_Next[3] = GetPhantomTextureFromJSON("NextUnclickable");
		
			int i;
			pParticle_CoinSpray = GetParticleSystem("CoinSpray");
			// All eight fonts share the "GPlusFonts" atlas and differ only by glyph prefix.
			pFont_GPlus5x3WinMeterFont = GetPhantomFont("GPlusFonts","GPlus5x3WinMeterFont_");
			pFont_GPlus5x3FreeSpinsRemainingFont = GetPhantomFont("GPlusFonts","GPlus5x3FreeSpinsRemainingFont_");
			pFont_GPlus5x4WinMeterFont = GetPhantomFont("GPlusFonts","GPlus5x4WinMeterFont_");
			pFont_GPlus5x4BigWinMeterFont = GetPhantomFont("GPlusFonts","GPlus5x4BigWinMeterFont_");
			pFont_GPlus5x4AltFreeSpinsFont = GetPhantomFont("GPlusFonts","GPlus5x4AltFreeSpinsFont_");
			pFont_GPlus5x4BigWinPanelFont = GetPhantomFont("GPlusFonts","GPlus5x4BigWinPanelFont_");
			pFont_GPlusCreditsBetFont = GetPhantomFont("GPlusFonts","GPlusCreditsBetFont_");
			pFont_MessageFont = GetPhantomFont("GPlusFonts","MessageFont_");
		
			string[] tileMapNames = new string[15];
			// Fifteen frame names are built. The first nine get a leading zero
			// ("GPlusReelAnticipation_01" to "_09"), and the loop from 9 gives "_10" to "_15".
			for(i = 0; i < 9; i++)
			{
				tileMapNames[i] = "GPlusReelAnticipation_0"+((i+1).ToString());
			}
			for(i = 9; i < 15; i++)
			{
				tileMapNames[i] = "GPlusReelAnticipation_"+(i+1).ToString();
			}
			pTileMap_FullReelAnticipation = GetPhantomTileMap(tileMapNames);
			// The animation wraps the tile map built on the previous line, so that map must be
			// assigned first.
			pAnim_FullReelAnticipation = new AnimatingTileMap(pTileMap_FullReelAnticipation, 0, 14, 16, true, 0, 14, 0);
			
		}
	}
}
