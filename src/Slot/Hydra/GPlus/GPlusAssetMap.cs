/*
 * Declares and loads the shared GPlus assets from the single bundle "GPlus.unity3d": message and
 * win-meter fonts, retrigger tile-map frames, bang-up, stinger and storyboard samples, big-win,
 * bell, anticipation and reel-stop sounds, help-interface navigation textures and the coin-spray
 * particle system. InitAssetConfigs lists the files to load and InitializeAssets later fetches
 * them into fields by the same names, so names in the two methods must match.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	public class GPlusAssetMap : AssetMap
	{
		
		// Tilemaps
		public PhantomTileMap           pTileMap_Retrigger;
		public PhantomSample            pSample_GPLUSBigWin;
		public PhantomSample            pSample_GPLUSRB_BELLS3a;
		public PhantomSample            pSample_GPLUSZBells;
		public PhantomSample            pSample_GPLUSAnticipation;
		public PhantomSample            pSample_GPLUSReelstop;

		/// <summary>
		/// Slot i holds file number i + 1, e.g. pSample_BangUps[0] is GPLUSbang1.
		/// </summary>
		public PhantomSample[]          pSample_BangUps = new PhantomSample[19];
		public PhantomSample[]          pSample_Stingers = new PhantomSample[19];
		public PhantomSample[]          pSamples_StoryboardMusic = new PhantomSample[9];

		// Fonts
		public PhantomFont              pFont_GPlusWinMeter;
		public PhantomFont              pFont_MessageFont;
		public PhantomTexture           pTexture_payChartNavigatorBackground;
		/// <summary>
		/// Indexed by (int)ButtonState; InitializeAssets fills only the MOUSE_OVER and UNCLICKABLE
		/// slots of each.
		/// </summary>
		public PhantomTexture[]          pTexture_PaychartNavigationButton_Previous = new PhantomTexture[4];
		public PhantomTexture[]          pTexture_PaychartNavigationButton_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[]          pTexture_PaychartNavigationButton_Next = new PhantomTexture[4];

		// Celebrations
		public PhantomParticleSystem    pParticle_CoinSpray;

		public GPlusAssetMap (Atlas atlas) : base (atlas)
		{
		}

		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs();

			int iLoopIndex;

			AssetConfig assetConfig = new AssetConfig ("GPlus.unity3d");
			assetConfig.AddFileToLoad (new JsonAssetData ("MessageFont"));
			assetConfig.AddFileToLoad (new JsonAssetData ("GPlusWinMeterFont"));
			assetConfig.AddFileToLoad (new JsonAssetData ("Retrigger"));

			// Queues GPLUSbang1 to GPLUSbang19 on every pass, and the stinger of the same number
			// only from 4 to 19.
			for (iLoopIndex = 1; iLoopIndex <= 19; iLoopIndex++)
			{
				assetConfig.AddFileToLoad (new AssetData ("GPLUSbang" + iLoopIndex.ToString(), "GPLUSbang" + iLoopIndex.ToString(), AssetType.Audio));
				if(iLoopIndex >= 4){
					assetConfig.AddFileToLoad (new AssetData ("GPLUSstinger" + iLoopIndex.ToString(), "GPLUSstinger" + iLoopIndex.ToString(), AssetType.Audio));
				}
			}

			for (iLoopIndex = 1; iLoopIndex <= 9; iLoopIndex++)
			{
				assetConfig.AddFileToLoad (new AssetData ("GPLUSnorvatix" + iLoopIndex.ToString(), "GPLUSnorvatix" + iLoopIndex.ToString(), AssetType.Audio));
			}
			
			assetConfig.AddFileToLoad (new AssetData ("GPLUSbigwin", "GPLUSbigwin", AssetType.Audio));
			assetConfig.AddFileToLoad (new AssetData ("GPLUSRB_BELLS3a", "GPLUSRB_BELLS3a", AssetType.Audio));
			assetConfig.AddFileToLoad (new AssetData ("GPLUSZBELL_03a2", "GPLUSZBELL_03a2", AssetType.Audio));
			assetConfig.AddFileToLoad (new AssetData ("GPLUSanticipation", "GPLUSanticipation", AssetType.Audio));
			assetConfig.AddFileToLoad (new AssetData ("GPLUSreelstop", "GPLUSreelstop", AssetType.Audio));

			assetConfig.AddFileToLoad (new WrappedAssetData ("CoinSpray", typeof(PhantomParticleSystem)));
			assetConfigs.Add (assetConfig);

		}

		protected override void InitializeAssets ()
		{
			int iLoopIndex;
			string[] sFilenamesForRetriggerTileMap = new string[14];

			// One pass fills bang-up slots 0 to 18 from files 1 to 19, stinger slots 4 to 18 from
			// files 5 to 19 (slots 0 to 3 stay null), and during the first 14 passes the retrigger
			// frame names.
			for(iLoopIndex = 0; iLoopIndex < 19; iLoopIndex++)
			{
				pSample_BangUps[iLoopIndex] = GetPhantomSample ("GPLUSbang" + (iLoopIndex + 1), true);
				if(iLoopIndex >= 4){
					pSample_Stingers[iLoopIndex] = GetPhantomSample ("GPLUSstinger" + (iLoopIndex + 1), true);
				}
				if(iLoopIndex < 14){
					// Index 0 gives "Retrigger_01" and index 13 gives "Retrigger_14".
					if(iLoopIndex < 10)
					{
						sFilenamesForRetriggerTileMap[iLoopIndex] = "Retrigger_0" + (iLoopIndex + 1).ToString();
					}
					else
					{
						sFilenamesForRetriggerTileMap[iLoopIndex] = "Retrigger_" + (iLoopIndex + 1).ToString();
					}
				}
			}

			for(iLoopIndex = 0; iLoopIndex < 9; iLoopIndex++)
			{
				pSamples_StoryboardMusic[iLoopIndex] = GetPhantomSample ("GPLUSnorvatix" + (iLoopIndex + 1), true);
			}

			// The 14 frame names built above form the retrigger tile map.
			pTileMap_Retrigger					= GetPhantomTileMap (sFilenamesForRetriggerTileMap);
			pSample_GPLUSBigWin 				= GetPhantomSample("GPLUSbigwin", true);
			pSample_GPLUSRB_BELLS3a 			= GetPhantomSample("GPLUSRB_BELLS3a", true);
			pSample_GPLUSZBells 				= GetPhantomSample("GPLUSZBELL_03a2", true);
			pSample_GPLUSAnticipation 			= GetPhantomSample("GPLUSanticipation", true);
			pSample_GPLUSReelstop 				= GetPhantomSample("GPLUSreelstop", true);	

			pFont_MessageFont					= GetPhantomFont ("MessageFont", "MessageFont_");
			pFont_GPlusWinMeter					= GetPhantomFont ("GPlusWinMeterFont", "GPlusWinMeterFont_");
			pTexture_payChartNavigatorBackground 	= GetPhantomTextureFromJSON ("HelpInterface_HelpInterface");
			pTexture_PaychartNavigationButton_Previous[(int)ButtonState.MOUSE_OVER] 	 = GetPhantomTextureFromJSON ("HelpInterface_PrevMO");
			pTexture_PaychartNavigationButton_Previous[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON ("HelpInterface_PrevUnclickable");
			pTexture_PaychartNavigationButton_ReturnToGame[(int)ButtonState.MOUSE_OVER]     = GetPhantomTextureFromJSON ("HelpInterface_ReturnToGameMO");
			pTexture_PaychartNavigationButton_ReturnToGame[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON ("HelpInterface_ReturnToGameUnclickable");
			pTexture_PaychartNavigationButton_Next[(int)ButtonState.MOUSE_OVER] 		 = GetPhantomTextureFromJSON ("HelpInterface_NextMO");
			pTexture_PaychartNavigationButton_Next[(int)ButtonState.UNCLICKABLE]     = GetPhantomTextureFromJSON ("HelpInterface_NextUnclickable");
						
			pParticle_CoinSpray					= GetParticleSystem("CoinSpray");

		}
		
	}
	
	
}
