/*
 * Declares and fills the textures, symbol tile maps, animations, fonts, math data, screen
 * coordinates and audio samples for one slot game. InitAssetConfigs queues every file of the
 * single bundle "HotMoltenMoney.unity3d" on the base class's config list. InitializeAssets then
 * builds the public fields by looking those files up by name, so the math, coordinate and audio
 * names used there match entries queued earlier. In the symbol tile maps, a symbol's position in
 * the name array is its tile index, and that index is also used for the animating-symbol arrays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity.HotMoltenMoney
{
	public class HotMoltenMoneyAssetMap : AssetMap
	{
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_WinMeterBackground;
		public PhantomTexture pTexture_TotalBetMeterBackground;
		public PhantomTexture pTexture_CreditsMeterBackground;
		public PhantomTexture pTexture_FSRemainingBackground;
		public PhantomTexture pTexture_FSReelFrames;
		public PhantomTexture pTexture_TenFSAwardedInfoText;
		public PhantomTexture pTexture_RetriggerPlate;

		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_AnimatingSymbolWild;
		public PhantomTileMap pTileMap_AnimatingSymbol2XWild;
		public PhantomTileMap pTileMap_AnimatingSymbol5XWild;
		public PhantomTileMap pTileMap_AnimatingSymbolBonus;
		public PhantomTileMap pTileMap_BonusCoin;
		public PhantomTileMap pTileMap_BonusReelSetFlash;
		public PhantomTileMap pTileMap_TransInNumberOfSets;

		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;

		public AnimatingTileMap pAnim_AnimatingSymbolWild;
		public AnimatingTileMap pAnim_AnimatingSymbol2XWild;
		public AnimatingTileMap pAnim_AnimatingSymbol5XWild;
		public AnimatingTileMap pAnim_AnimatingSymbolBonus;
		public AnimatingTileMap pAnim_BonusCoin;
		public AnimatingTileMap pAnim_BonusReelSetFlash;

		/// <summary>
		/// Only the outer arrays are allocated here. The inner arrays of pTextures_HelpButtons stay
		/// null until InitializeAssets creates four rows of four textures each: pays help,
		/// previous, return to game and next.
		/// </summary>
		public PhantomTexture[] pTextures_PayCharts = new PhantomTexture[5];
		public PhantomTexture[][] pTextures_HelpButtons = new PhantomTexture[4][];
		public PhantomTexture[] pTextures_InfoTexts = new PhantomTexture[4];
		public PhantomFont pFont_LinePay;
		public PhantomFont pFont_Retrigger;
		
		public MathLoader mathLoader_HotMoltenMoney96Percent;
		public CoordLoader pCoordLoader;
		
		/// <summary>
		/// Each sample starts as an empty instance and is replaced by GetPhantomSample in
		/// InitializeAssets.
		/// </summary>
		public PhantomSample pSample_BONUS_TRANSITION_INv2 = new PhantomSample();
		public PhantomSample pSample_Cym_Roll_Short = new PhantomSample();
		public PhantomSample pSample_HMM_FS_BANGUP = new PhantomSample();
		public PhantomSample pSample_HMM_FS_BANGUP_END = new PhantomSample();
		public PhantomSample pSample_HMM_FS_MUSIC = new PhantomSample();
		public PhantomSample pSample_HMM_FS_OUTRO_SHORTEST = new PhantomSample();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HotMoltenMoneyAssetMap"/> class.
		/// </summary>
		/// <param name='atlas'>Atlas.</param>
		public HotMoltenMoneyAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Initializes the asset configs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base configs are set up before this game's bundle config is built and added.
			base.InitAssetConfigs();
			// Alpha json assets
			AssetConfig test = new AssetConfig("HotMoltenMoney.unity3d");

			for(int i = 1; i <= 3; i++)
			{
				// Queues Alpha1, Alpha2 and Alpha3.
				test.AddFileToLoad(new JsonAssetData("Alpha"+i.ToString()));
			}
			
			// NonAlpha json assets
			for(int i = 1; i <= 7; i++)
			{
				// Queues NonAlpha1 through NonAlpha7.
				test.AddFileToLoad(new JsonAssetData("NonAlpha"+i.ToString()));
			}

			//Load The Phantom Font
			test.AddFileToLoad(new JsonAssetData("Fonts1"));

			
			//Load the coords data
			test.AddFileToLoad(new AssetData("HotMoltenMoneyScreenCoords",AssetType.Text));
			// The math data and screen coordinates are plain text assets. GetMathLoader and
			// GetCoordLoader later read them under these same names.
			test.AddFileToLoad(new AssetData("HotMoltenMoneyMathData96Percent",AssetType.Text));
			
			//load the audio
			test.AddFileToLoad( new AssetData("BONUS_TRANSITION_INv2",AssetType.Audio));
			test.AddFileToLoad( new AssetData("Cym_Roll_Short",AssetType.Audio));
			test.AddFileToLoad( new AssetData("HMM_FS_BANGUP",AssetType.Audio));
			test.AddFileToLoad( new AssetData("HMM_FS_BANGUP_END",AssetType.Audio));
			test.AddFileToLoad( new AssetData("HMM_FS_MUSIC",AssetType.Audio));
			test.AddFileToLoad( new AssetData("HMM_FS_OUTRO_SHORTEST",AssetType.Audio));
					
			// None of the queued files is part of the load until the config is added to
			// assetConfigs.
			assetConfigs.Add(test);
		}
		
		/// <summary>
		/// Initializes the assets.
		/// </summary>
		protected override void InitializeAssets()	
		{
			// Every GetPhantomTextureFromJSON call in this method uses this 1280 by 720 size.
			int oWidth = 1280;
			int oHeight = 720;
			
			pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BSReelPlate",oWidth,oHeight);
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate",oWidth,oHeight);
			
			string[] saTilemap_Main= new string[]
			{   
				"WildSymbol"
				,"ManSymbolA"
				,"ManSymbolB"
				,"ManSymbolC"
				,"WomanSymbolA"
				,"WomanSymbolB"
				,"WomanSymbolC"
				,"GoldSymbol"
				,"CartSymbol"
				,"GogglesSymbol"
				,"AceSymbol"
				,"KingSymbol"
				,"QueenSymbol"
				,"JackSymbol"
				,"TenSymbol"
				,"NineSymbol"
				,"Wild2xSymbol"
				,"Wild5xSymbol"
				,"BonusSymbol"
			};
			
			// The order of saTilemap_Main sets the tile indices 0 to 18. Index 0 is the wild, 16
			// and 17 are the 2x and 5x wilds, and 18 is the bonus symbol. These are the four
			// indices that get animated versions below.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(saTilemap_Main);
			
			string[] saWild = new string[13];
			string[] saWild2x = new string[13];
			string[] saWild5x = new string[13];
			string[] saBonus = new string[13];
			
			// The 13 frame names are numbered from 1 and zero-padded below 10. For example, i = 5
			// gives "Wild_05" and i = 12 gives "Wild_12", stored at array index i - 1.
			for(int i = 1; i <= 13; i++)
			{
				if(i < 10)
				{
					saWild[i-1] = "Wild_0" + i.ToString();			
					saWild2x[i-1] = "Wild2x_0" + i.ToString();
					saBonus[i-1] = "Coin_0" + i.ToString();
					saWild5x[i-1] = "Wild5x_0" + i.ToString();
				}
				else
				{
					saWild[i-1] = "Wild_" + i.ToString();			
					saWild2x[i-1] = "Wild2x_" + i.ToString();
					saBonus[i-1] = "Coin_0" + i.ToString();
					saWild5x[i-1] = "Wild5x_" + i.ToString();
				}
			}

			pTileMap_AnimatingSymbolWild = GetPhantomTileMap(saWild);
			pTileMap_AnimatingSymbol2XWild = GetPhantomTileMap(saWild2x);
			pTileMap_AnimatingSymbol5XWild = GetPhantomTileMap(saWild5x);
			pTileMap_AnimatingSymbolBonus = GetPhantomTileMap(saBonus);
			
			pAnimTilemap_Main  = new AnimatingTileMap[19];
			
			// First gives all 19 symbols a static entry that uses only the main tile map and its
			// own tile index.
			for(int i = 0; i < 19; i++)
			{
				pAnimTilemap_Main[i] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,i,0,0,16);
			}
			
			// Replaces the wild entry with one that also uses the 13-frame wild animation. It has
			// to come after the loop, or the loop would overwrite it with the static version.
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_AnimatingSymbolWild,0,0,12,16,false,0,12,0);
			pAnimTilemap_Main[16] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_AnimatingSymbol2XWild,16,0,12,16,false,0,12,0);
			pAnimTilemap_Main[17] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_AnimatingSymbol5XWild,17,0,12,16,false,0,12,0);
			// Index 18 uses the coin frames built above as its animation.
			pAnimTilemap_Main[18] = new AnimatingTileMap(pTileMap_MainStaticSymbols,pTileMap_AnimatingSymbolBonus,18,0,12,16,false,0,12,0);
			
			
			
			string[] saTilemap_Free= new string[]
			{
				"FreeSpinWildSymbol"
				,"FreeSpinManSymbolA"
				,"FreeSpinManSymbolB"
				,"FreeSpinManSymbolC"
				,"FreeSpinWomanSymbolA"
				,"FreeSpinWomanSymbolB"
				,"FreeSpinWomanSymbolC"
				,"FreeSpinGoldSymbol"
				,"FreeSpinCartSymbol"
				,"FreeSpinGogglesSymbol"
				,"FreeSpinFreeSpinAceSymbol"
				,"FreeSpinKingSymbol"
				,"FreeSpinQueenSymbol"
				,"FreeSpinJackSymbol"
				,"FreeSpinTenSymbol"
				,"FreeSpinNineSymbol"
				,"FreeSpinWild2xSymbol"
				,"FreeSpinWild5xSymbol"
				,"FreeSpinBonusSymbol"
			};
			
			// The free-spin names follow the same order as the main set, so a symbol's tile index
			// is the same in both modes. The free-spin array gets no animated replacements.
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(saTilemap_Free);
			
			pAnimTilemap_Free  = new AnimatingTileMap[19];
			
			for(int i = 0; i < 19; i++)
			{
				pAnimTilemap_Free[i] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,i,0,0,16);
			}
			
			// Reads the math text asset queued under the same name in InitAssetConfigs.
			mathLoader_HotMoltenMoney96Percent = GetMathLoader("HotMoltenMoneyMathData96Percent",false,false);
			
			//Load the coord data
			pCoordLoader = GetCoordLoader("HotMoltenMoneyScreenCoords");
							
			for(int i = 0; i < 5; i++)
			{
				// Loads the pay chart pages Page01 to Page05 into slots 0 to 4.
				pTextures_PayCharts[i] = GetPhantomTextureFromJSON("Page0" + (i+1).ToString(),oWidth,oHeight);
			}
			
			for(int i = 0; i< 4; i++)
			{
				// Creates the four inner arrays. The next loop writes into them, so without this
				// it would throw a NullReferenceException.
				pTextures_HelpButtons[i] = new PhantomTexture[4];
			}
			
			for(int i = 0; i < 4; i++)
			{
				// The row selects the button, and i selects one of its four images, numbered 01 to
				// 04.
				pTextures_HelpButtons[0][i] = GetPhantomTextureFromJSON("PaysHelp0" + (i+1).ToString(),oWidth,oHeight);
				pTextures_HelpButtons[1][i] = GetPhantomTextureFromJSON("PreviousButton0" + (i+1).ToString(),oWidth,oHeight);
				pTextures_HelpButtons[2][i] = GetPhantomTextureFromJSON("ReturnToGame0" + (i+1).ToString(),oWidth,oHeight);
				pTextures_HelpButtons[3][i] = GetPhantomTextureFromJSON("Next0" + (i+1).ToString(),oWidth,oHeight);
			}
					
			pTexture_WinMeterBackground = GetPhantomTextureFromJSON("WinMeter",oWidth,oHeight);
			pTexture_TotalBetMeterBackground = GetPhantomTextureFromJSON("TotalBetMeter",oWidth,oHeight);
			pTexture_CreditsMeterBackground = GetPhantomTextureFromJSON("CreditsMeter",oWidth,oHeight);
			pTexture_FSRemainingBackground = GetPhantomTextureFromJSON("FreeSpinsRemainingA",oWidth,oHeight);
			
			//Load the font asset
			pFont_LinePay = GetPhantomFont("Fonts1","LinePay_");
			// Both fonts come from the same Fonts1 asset and are picked out by their name prefix.
			pFont_Retrigger = GetPhantomFont("Fonts1","RetriggerFont_");
			
			
			//BONUS
			string[] saBonusPlayback = new string[29];
			
			// Builds 29 frame names, Bonus_01 to Bonus_29. The same tile map is passed as both
			// maps of pAnim_BonusCoin.
			for(int i = 1; i <= 29; i++)
			{
				if(i < 10)
				{
					saBonusPlayback[i-1] = "Bonus_0" + i.ToString();
				}
				else
				{
					saBonusPlayback[i-1] = "Bonus_" + i.ToString();
				}
			}
			
			pTileMap_BonusCoin = GetPhantomTileMap(saBonusPlayback);
			// For this animation, 28 is the index of the last of the 29 frames.
			pAnim_BonusCoin = new AnimatingTileMap(pTileMap_BonusCoin,pTileMap_BonusCoin,0,0,28,16);
			
			
			string[] szaBonusReelFlash = new string[22];
			// Builds 22 frame names, CoinToReelFlash_01 to CoinToReelFlash_22, so frame indices
			// run from 0 to 21.
			for(int i = 1; i <= 22; i++)
			{
				if(i < 10)
				{
					szaBonusReelFlash[i-1] = "CoinToReelFlash_0" + i.ToString();
				}
				else
				{
					szaBonusReelFlash[i-1] = "CoinToReelFlash_" + i.ToString();
				}
			}
			
			pTileMap_BonusReelSetFlash = GetPhantomTileMap(szaBonusReelFlash);
			// Unlike pAnim_BonusCoin, this uses the longer constructor, passing 21, the last frame
			// index, twice.
			pAnim_BonusReelSetFlash = new AnimatingTileMap(pTileMap_BonusReelSetFlash,pTileMap_BonusReelSetFlash,0,0,21,16,false,0,21,0);
			
			
			pTexture_FSReelFrames = GetPhantomTextureFromJSON("FSReelFrame",oWidth,oHeight);
			pTexture_TenFSAwardedInfoText = GetPhantomTextureFromJSON("FSInfotext",oWidth,oHeight);
			
			string[] saInfoText = new string[4]{"FSInfoTextNumber_01","FSInfoTextNumber_02","FSInfoTextNumber_03","FSInfoTextNumber04"};
			
			// The four info-text number images become tile indices 0 to 3, in the order of
			// saInfoText.
			pTileMap_TransInNumberOfSets = GetPhantomTileMap(saInfoText);	
			
			// Fills all four slots of pTextures_InfoTexts, InfoText_01 to InfoText_04, in order.
			pTextures_InfoTexts[0] = GetPhantomTextureFromJSON("InfoText_01",oWidth,oHeight);
			pTextures_InfoTexts[1] = GetPhantomTextureFromJSON("InfoText_02",oWidth,oHeight);
			pTextures_InfoTexts[2] = GetPhantomTextureFromJSON("InfoText_03",oWidth,oHeight);
			pTextures_InfoTexts[3] = GetPhantomTextureFromJSON("InfoText_04",oWidth,oHeight);
			
			
			// Loads the retrigger plate texture.
			pTexture_RetriggerPlate = GetPhantomTextureFromJSON("Retrigger",oWidth,oHeight);
		

		
		
			// Each sample name matches an audio file queued in InitAssetConfigs. The same flag
			// value, true, is passed for all six samples.
			pSample_BONUS_TRANSITION_INv2 = GetPhantomSample("BONUS_TRANSITION_INv2", true);
			pSample_Cym_Roll_Short = GetPhantomSample("Cym_Roll_Short", true);
			pSample_HMM_FS_BANGUP = GetPhantomSample("HMM_FS_BANGUP", true);
			pSample_HMM_FS_BANGUP_END = GetPhantomSample("HMM_FS_BANGUP_END", true);
			pSample_HMM_FS_MUSIC = GetPhantomSample("HMM_FS_MUSIC", true); 
			pSample_HMM_FS_OUTRO_SHORTEST = GetPhantomSample("HMM_FS_OUTRO_SHORTEST", true);
		}
	}
}
