/*
 * Picks between a slim and a full asset bundle for the five-by-four game, then turns its frame
 * names into textures, tile maps and animated tile maps stored in public fields. InitAssetConfigs
 * chooses which bundle and JSON sheets to load, and InitializeAssets later asks for frame names
 * that must exist in those sheets. Both methods branch on bUseSlimmedBundle, which
 * SetUsesSlimAssets changes. In full mode the frame-name arrays are filled by one shared numbering
 * loop. In slim mode most arrays hold a single name.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	public class HydraGPlusFiveByFourAssetMap : AssetMap
	{
		//Textures
		public PhantomTexture[]		pTexture_DecreaseBetPerLine = new PhantomTexture[4];
		public PhantomTexture[]		pTexture_IncreaseBetPerLine = new PhantomTexture[4];
		public PhantomTexture[]		pTexture_MenuButton = new PhantomTexture[4];
		public PhantomTexture[]		pTexture_DenomButton = new PhantomTexture[4];
		public PhantomTexture		pTexture_AllWinsDoubled;
		public PhantomTexture		pTexture_AllWinsDoubledAlt;

		//Tilemaps
		public PhantomTileMap		pTileMap_Retrigger;
		public PhantomTileMap		pTileMap_AwardedText;
		public PhantomTileMap		pTileMap_FreeSpinsText;
		public PhantomTileMap		pTileMap_FiveOfAKindPlural;
		public PhantomTileMap		pTileMap_FiveOfAKindSingle;
		public PhantomTileMap		pTileMap_FiveOfAKindNumbers;
		public PhantomTileMap		pTileMap_ClickToStart;
		public PhantomTileMap		pTileMap_BigWin;
		public PhantomTileMap		pTileMap_SuperBigWin;
		public PhantomTileMap		pTileMap_WinMeterFX;
		public PhantomTileMap		pTileMap_MegaBigWin;
		public PhantomTileMap		pTileMap_FreeSpinNumbers;
		public PhantomTileMap		pTileMap_CreditsWon;

		//Animating TileMaps
		public AnimatingTileMap		pAnimTileMap_Retrigger;
		public AnimatingTileMap		pAnimTileMap_AwardedText;
		public AnimatingTileMap		pAnimTileMap_FreeSpinsText;
		public AnimatingTileMap		pAnimTileMap_FiveOfAKindPlural;
		public AnimatingTileMap		pAnimTileMap_FiveOfAKindSingle;
		public AnimatingTileMap		pAnimTileMap_ClickToStart;
		public AnimatingTileMap		pAnimTileMap_BigWin;
		public AnimatingTileMap		pAnimTileMap_SuperBigWin;
		public AnimatingTileMap		pAnimTileMap_WinMeterFX;
		public AnimatingTileMap		pAnimTileMap_MegaBigWin;
		public AnimatingTileMap		pAnimTileMap_FreeSpinNumbers;
		public AnimatingTileMap		pAnimTileMap_CreditsWon;

		/// <summary>
		/// Read by both InitAssetConfigs and InitializeAssets, so it has to hold the same value for
		/// both calls. If it changes in between, frame names are requested from sheets that were
		/// never configured.
		/// </summary>
		private bool bUseSlimmedBundle = true;

		public HydraGPlusFiveByFourAssetMap(Atlas atlas) : base(atlas)
		{}

		/// <summary>
		/// The base configs come first; one bundle config for the chosen mode is then appended.
		/// </summary>
		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig;
			if(bUseSlimmedBundle)
			{
				assetConfig = new AssetConfig("HydraGPlusFiveByFourSlim.unity3d");
				// Adds GPlus5x4Mobile1 and GPlus5x4Mobile2. These are the only sheets the
				// slim-mode names below can come from.
				for (int jsonID = 1; jsonID <= 2; jsonID++) 
				{
					assetConfig.AddFileToLoad(new JsonAssetData("GPlus5x4Mobile" + jsonID.ToString()));
				}
			}
			else
			{
				assetConfig = new AssetConfig("HydraGPlusFiveByFourFull.unity3d");
				// Adds GPlus5x4Retail1 through GPlus5x4Retail32. The loop bound is inclusive, so
				// there are 32 sheets.
				for (int jsonID = 1; jsonID <= 32; jsonID++) 
				{
					assetConfig.AddFileToLoad(new JsonAssetData("GPlus5x4Retail" + jsonID.ToString()));
				}
			}


			// The list gets exactly one bundle config, whichever branch built it.
			assetConfigs.Add(assetConfig);
		}
			
		/// <summary>
		/// Builds a name array for each effect sized to the active bundle, fills it, and then
		/// resolves every array into a tile map and an animated tile map.
		/// </summary>
		protected override void InitializeAssets ()
		{	
			base.InitializeAssets();

			string[] arrStrs_Retrigger;
			string[] arrStrs_AwardedText;
			string[] arrStrs_CreditsWon;
			string[] arrStrs_FreeSpinsText;
			string[] arrStrs_FiveOfAKindPlural;
			string[] arrStrs_FiveOfAKindSingle;
			string[] arrStrs_ClickToStart;
			string[] arrStrs_FiveOfAKindNumbers;
			string[] arrStrs_BigWin;
			string[] arrStrs_SuperBigWin;
			string[] arrStrs_WinMeterFX;
			string[] arrStrs_MegaBigWin;
			string[] arrStrs_FreeSpinNums;

			if(bUseSlimmedBundle)
			{
				arrStrs_Retrigger 			= new string[1]{"GPlus5x4Retrigger"};
				arrStrs_AwardedText 		= new string[1]{"GPlus5x4AwardedText"};
				arrStrs_CreditsWon 			= new string[1]{"GPlus5x4CreditsWon"};
				arrStrs_FreeSpinsText 		= new string[1]{"GPlus5x4FreeSpinsText"};
				arrStrs_FiveOfAKindPlural 	= new string[1]{"GPlus5x4FiveOfAKindPlural"};
				arrStrs_FiveOfAKindSingle 	= new string[1]{"GPlus5x4FiveOfAKindSingle"};
				// The slim start-bonus frames use suffixes 11 to 20, the same names the full loop
				// writes at indices 10 to 19.
				arrStrs_ClickToStart 		= new string[10]{"GPlus5x4StartBonus_11", 
					"GPlus5x4StartBonus_12", 
					"GPlus5x4StartBonus_13", 
					"GPlus5x4StartBonus_14", 
					"GPlus5x4StartBonus_15", 
					"GPlus5x4StartBonus_16", 
					"GPlus5x4StartBonus_17", 
					"GPlus5x4StartBonus_18", 
					"GPlus5x4StartBonus_19", 
					"GPlus5x4StartBonus_20"};
				arrStrs_FiveOfAKindNumbers 	= new string[10]{"GPlus5x4FiveOfAKindNumbers_01", 
					"GPlus5x4FiveOfAKindNumbers_02", 
					"GPlus5x4FiveOfAKindNumbers_03", 
					"GPlus5x4FiveOfAKindNumbers_04", 
					"GPlus5x4FiveOfAKindNumbers_05", 
					"GPlus5x4FiveOfAKindNumbers_06", 
					"GPlus5x4FiveOfAKindNumbers_07", 
					"GPlus5x4FiveOfAKindNumbers_08", 
					"GPlus5x4FiveOfAKindNumbers_09", 
					"GPlus5x4FiveOfAKindNumbers_10"};
				arrStrs_BigWin 				= new string[1]{"GPlus5x4BigWin"};
				arrStrs_SuperBigWin 		= new string[1]{"GPlus5x4SuperBigWin"};
				// Holds a single null entry. It is never read, because the WinMeterFX tile map is
				// built only in full mode.
				arrStrs_WinMeterFX 			= new string[1];
				arrStrs_MegaBigWin 			= new string[1]{"GPlus5x4MegaBigWin"};
				arrStrs_FreeSpinNums 		= new string[5]{"GPlus5x4FreeSpinsNumbers_01", 
					"GPlus5x4FreeSpinsNumbers_02", 
					"GPlus5x4FreeSpinsNumbers_03", 
					"GPlus5x4FreeSpinsNumbers_04", 
					"GPlus5x4FreeSpinsNumbers_05"};
			}
			else
			{
				// Each array is sized to its frame count in the full sheets. The entries stay null
				// until the numbering loop below fills them.
				arrStrs_Retrigger 			= new string[7];
				arrStrs_AwardedText 		= new string[9];
				arrStrs_CreditsWon 			= new string[12];
				arrStrs_FreeSpinsText 		= new string[15];
				arrStrs_FiveOfAKindPlural 	= new string[15];
				arrStrs_FiveOfAKindSingle 	= new string[15];
				arrStrs_ClickToStart 		= new string[20];
				arrStrs_FiveOfAKindNumbers 	= new string[10];
				arrStrs_BigWin 				= new string[33];
				arrStrs_SuperBigWin 		= new string[34];
				arrStrs_WinMeterFX 			= new string[57];
				arrStrs_MegaBigWin 			= new string[59];
				arrStrs_FreeSpinNums 		= new string[75];
			}

			//Fiveofakindnumbers same over all files
			if(!bUseSlimmedBundle)
			{
				// Zero-pads one-digit numbers. For i = 4, index 5 gives "05"; for i = 9, index 10
				// gives "10".
				for(int i = 0; i<10; i++)
				{
					int index = i+1;
					string currIndex = index < 10? "0"+index.ToString():index.ToString();
					arrStrs_FiveOfAKindNumbers[i] = "GPlus5x4FiveOfAKindNumbers_" + currIndex; 
				}
				// Runs to 75, the longest array (FreeSpinNums), and fills the shorter arrays only
				// while i is below each one's length. For i = 0 to 8, names get a literal "_0"
				// before i+1 ("_01" to "_09"). From i = 9 on, the plain number is used ("_10" and
				// up).
				for(int i = 0; i<75; i++)
				{
					//0-8
					if(i < 9)
					{
						// Retrigger has only 7 entries, so it is written only for i = 0 to 6.
						// Without this guard, i = 7 would throw IndexOutOfRangeException.
						if(i < 7)
							arrStrs_Retrigger[i] = "GPlus5x4Retrigger_0"+ (i+1).ToString(); 
						arrStrs_FiveOfAKindSingle[i] = "GPlus5x4FiveOfAKindSingle_0"+ (i+1).ToString(); 
						arrStrs_FiveOfAKindPlural[i] = "GPlus5x4FiveOfAKindPlural_0"+ (i+1).ToString(); 

						if(!bUseSlimmedBundle)
						{
							arrStrs_BigWin[i] = "GPlus5x4BigWin_0" + (i+1).ToString();
							arrStrs_SuperBigWin[i] = "GPlus5x4SuperBigWin_0" + (i+1).ToString();
							arrStrs_MegaBigWin[i] = "GPlus5x4MegaBigWin_0" + (i+1).ToString();
							arrStrs_WinMeterFX[i] = "GPlus5x4WinMeterFX_0" + (i+1).ToString();
						}
						arrStrs_ClickToStart[i] = "GPlus5x4StartBonus_0"+ (i+1).ToString(); 
						arrStrs_FreeSpinNums[i] = "GPlus5x4FreeSpinsNumbers_0"+ (i+1).ToString(); 
						arrStrs_FreeSpinsText[i] = "GPlus5x4FreeSpinsText_0" + (i+1).ToString();
						arrStrs_AwardedText[i] = "GPlus5x4AwardedText_0" + (i+1).ToString();
						arrStrs_CreditsWon[i] = "GPlus5x4CreditsWon_0" + (i+1).ToString(); 
					}
					else
					{
						// Each bound equals the length of the array it guards. For example,
						// CreditsWon (12 entries) gets "_10" to "_12" for i = 9 to 11 and is left
						// alone after that.
						if(i < 12)
						{
							arrStrs_CreditsWon[i] = "GPlus5x4CreditsWon_" + (i+1).ToString();
						}
						if(i < 15)
						{
							arrStrs_FiveOfAKindSingle[i] = "GPlus5x4FiveOfAKindSingle_"+ (i+1).ToString();
							arrStrs_FiveOfAKindPlural[i] = "GPlus5x4FiveOfAKindPlural_"+ (i+1).ToString(); 
							arrStrs_FreeSpinsText[i] = "GPlus5x4FreeSpinsText_0" + (i+1).ToString();
						}
						if(i < 20)
						{
							arrStrs_ClickToStart[i] = "GPlus5x4StartBonus_" + (i+1).ToString(); 
						}
						if(i < 33)
						{
							arrStrs_BigWin[i] = "GPlus5x4BigWin_" + (i+1).ToString();
						}
						if(i < 34)
						{
							arrStrs_SuperBigWin[i] = "GPlus5x4SuperBigWin_" + (i+1).ToString();
						}
						if(i < 57)
						{
							arrStrs_WinMeterFX[i] = "GPlus5x4WinMeterFX_" + (i+1).ToString();
						}
						if(i < 59)
						{
							arrStrs_MegaBigWin[i] = "GPlus5x4MegaBigWin_" + (i+1).ToString();
						}
						if(i < 75)
							arrStrs_FreeSpinNums[i] = "GPlus5x4FreeSpinsNumbers_" + (i+1).ToString();
					}
				}
			}
			//Textures
			pTexture_AllWinsDoubled					= GetPhantomTextureFromJSON("GPlus5x4AllWinsDoubled");
			pTexture_AllWinsDoubledAlt 				= GetPhantomTextureFromJSON("GPlus5x4AllWinsDoubledAlt");
			// Only index 2 of each four-entry button array gets a texture here.
			pTexture_DecreaseBetPerLine[0] 			= null;
			pTexture_DecreaseBetPerLine[1] 			= null;
			pTexture_DecreaseBetPerLine[2] 			= GetPhantomTextureFromJSON("GPlus5x4DownArrowOnClick");
			pTexture_DecreaseBetPerLine[3] 			= null;
			pTexture_IncreaseBetPerLine[0] 			= null;
			pTexture_IncreaseBetPerLine[1] 			= null;
			pTexture_IncreaseBetPerLine[2] 			= GetPhantomTextureFromJSON("GPlus5x4UpArrowOnClick");
			pTexture_IncreaseBetPerLine[3] 			= null;
			pTexture_MenuButton[0] 					= null;
			pTexture_MenuButton[1] 					= null;
			pTexture_MenuButton[2] 					= GetPhantomTextureFromJSON("GPlus5x4MenuButtonOnClick");
			pTexture_MenuButton[3] 					= null;
			pTexture_DenomButton[0] 				= null;
			pTexture_DenomButton[1] 				= null;
			pTexture_DenomButton[2] 				= GetPhantomTextureFromJSON("GPlus5x4DenomButtonOnClick");
			pTexture_DenomButton[3] 				= null;

			//TileMaps
			pTileMap_Retrigger 	= GetPhantomTileMap(arrStrs_Retrigger);
			pTileMap_AwardedText 	= GetPhantomTileMap(arrStrs_AwardedText);
			pTileMap_FreeSpinsText 	= GetPhantomTileMap(arrStrs_FreeSpinsText);
			pTileMap_FiveOfAKindPlural 	= GetPhantomTileMap(arrStrs_FiveOfAKindPlural);
			pTileMap_FiveOfAKindSingle 	= GetPhantomTileMap(arrStrs_FiveOfAKindSingle);
			pTileMap_FiveOfAKindNumbers 	= GetPhantomTileMap(arrStrs_FiveOfAKindNumbers);
			pTileMap_ClickToStart 	= GetPhantomTileMap(arrStrs_ClickToStart);
			pTileMap_BigWin 	= GetPhantomTileMap(arrStrs_BigWin);
			pTileMap_SuperBigWin 	= GetPhantomTileMap(arrStrs_SuperBigWin);
			pTileMap_MegaBigWin 	= GetPhantomTileMap(arrStrs_MegaBigWin);
			pTileMap_FreeSpinNumbers 	= GetPhantomTileMap(arrStrs_FreeSpinNums);
			pTileMap_CreditsWon 	= GetPhantomTileMap(arrStrs_CreditsWon);
			// In slim mode the WinMeterFX tile map and its animation are never assigned and stay
			// null.
			if(!bUseSlimmedBundle)
				pTileMap_WinMeterFX = GetPhantomTileMap(arrStrs_WinMeterFX);
			
			//Animating TileMaps
			if(!bUseSlimmedBundle)
			{
				// For example, Retrigger has 7 frame names (indices 0 to 6), and its row passes 6
				// as both the second and seventh integer.
				pAnimTileMap_Retrigger 	= new AnimatingTileMap(pTileMap_Retrigger,  0,  6, 16f, false, 0f,  6, 0);
				pAnimTileMap_AwardedText 	= new AnimatingTileMap(pTileMap_AwardedText,  0,  8, 16f, false, 0f,  8, 0);
				pAnimTileMap_FreeSpinsText = new AnimatingTileMap(pTileMap_FreeSpinsText, 0, 14, 16f, true, 0f, 14, 5);
				pAnimTileMap_FiveOfAKindPlural =  new AnimatingTileMap(pTileMap_FiveOfAKindPlural, 0, 14, 12f, true, 0f, 14, 0);
				pAnimTileMap_FiveOfAKindSingle =  new AnimatingTileMap(pTileMap_FiveOfAKindSingle, 0, 14, 12f, true, 0f, 14, 0);
				pAnimTileMap_ClickToStart 	= new AnimatingTileMap(pTileMap_ClickToStart,  0,  19, 16f, true, 0f,  19, 9);
				pAnimTileMap_FreeSpinNumbers 	= new AnimatingTileMap(pTileMap_FreeSpinNumbers,  0,  74, 16f, true, 0f,  74, 0);
				pAnimTileMap_CreditsWon 	= new AnimatingTileMap(pTileMap_CreditsWon,  0,  10, 16f, true, 0f, 10, 0);
				pAnimTileMap_BigWin 	= new AnimatingTileMap(pTileMap_BigWin,  0,  32, 16f, true, 0f,  32, 0);
				pAnimTileMap_SuperBigWin 	= new AnimatingTileMap(pTileMap_SuperBigWin,  0,  33, 16f, true, 0f,  33, 0);
				pAnimTileMap_WinMeterFX 	= new AnimatingTileMap(pTileMap_WinMeterFX,  0,  56, 16f, true, 0f, 56, 0);
				pAnimTileMap_MegaBigWin 	= new AnimatingTileMap(pTileMap_MegaBigWin,  0,  55, 16f, true, 0f, 56, 34);
			}
			else
			{
				// Slim rows pass 0 where a single frame exists. ClickToStart has 10 names and
				// passes 9, and FreeSpinNumbers has 5 names and passes 4 and 5.
				pAnimTileMap_Retrigger 	= new AnimatingTileMap(pTileMap_Retrigger,  0,  0, 16f, false, 0f,  0, 0);
				pAnimTileMap_AwardedText 	= new AnimatingTileMap(pTileMap_AwardedText,  0,  0, 16f, false, 0f,  0, 0);
				pAnimTileMap_FreeSpinsText = new AnimatingTileMap(pTileMap_FreeSpinsText, 0, 0, 16f, false, 0f, 0, 0);
				pAnimTileMap_FiveOfAKindPlural =  new AnimatingTileMap(pTileMap_FiveOfAKindPlural, 0, 0, 12f, false, 0f, 0, 0);
				pAnimTileMap_FiveOfAKindSingle =  new AnimatingTileMap(pTileMap_FiveOfAKindSingle, 0, 0, 12f, false, 0f, 0, 0);
				pAnimTileMap_ClickToStart 	= new AnimatingTileMap(pTileMap_ClickToStart,  0,  9, 16f, true, 0f,  9, 0);
				pAnimTileMap_FreeSpinNumbers 	= new AnimatingTileMap(pTileMap_FreeSpinNumbers,  0,  4, 16f, false, 0f,  5, 0);
				pAnimTileMap_CreditsWon 	= new AnimatingTileMap(pTileMap_CreditsWon,  0,  0, 16f, false, 0f, 0, 0);
				pAnimTileMap_BigWin 	= new AnimatingTileMap(pTileMap_BigWin,  0,  0, 16f, false, 0f,  0, 0);
				pAnimTileMap_SuperBigWin 	= new AnimatingTileMap(pTileMap_SuperBigWin,  0,  0, 16f, false, 0f,  0, 0);
				pAnimTileMap_MegaBigWin 	= new AnimatingTileMap(pTileMap_MegaBigWin,  0,  0, 16f, false, 0f,  0, 0);
			}
		}

		/// <summary>
		/// Selects the slim or full bundle. It must be called before InitAssetConfigs and
		/// InitializeAssets run if the default of true is not wanted.
		/// </summary>
		public void SetUsesSlimAssets(bool bUseSlim)
		{
			bUseSlimmedBundle = bUseSlim;
		}
	}
}
