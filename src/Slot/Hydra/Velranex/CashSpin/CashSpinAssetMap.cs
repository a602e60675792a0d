/*
 * Registers the CashSpin bundle's files and then resolves them into the public texture, tile map,
 * animation, font, sound and loader fields that the rest of the game reads. InitAssetConfigs lists
 * the files under keys in a single config for "CashSpin.unity3d". InitializeAssets later requests
 * assets by those same keys, so a key renamed in one method has to be renamed in the other. Within
 * InitializeAssets the tile maps are built before the AnimatingTileMap objects that take them,
 * because those animations read frame counts from the maps. The math and screen-coordinate text
 * files become the two loader fields at the very end.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin
{
	public class CashSpinAssetMap : AssetMap
	{
		/// <summary>
		/// Replaced in InitializeAssets by a new five-element array filled from "Page01" to
		/// "Page05".
		/// </summary>
		public PhantomTexture[]			pTextures_HelpPage					= new PhantomTexture[5];
		/// <summary>
		/// Indexed 0 top, 1 left, 2 bottom, 3 right. InitializeAssets fills the slots by index, not
		/// in that order.
		/// </summary>
		public PhantomTexture[]			pTextures_ReelplateBorders			= new PhantomTexture[4];
		public PhantomTexture			pTexture_AText;
		public PhantomTexture			pTexture_BonusWinMeter;
		public PhantomTexture			pTexture_BSReelPlate;
		public PhantomTexture			pTexture_FSHeader;
		public PhantomTexture			pTexture_FSReelFrame;
		public PhantomTexture			pTexture_FSReelPlate;
		public PhantomTexture			pTexture_Logo;
		public PhantomTexture			pTexture_MoneyBagsBonusTitle;
		public PhantomTexture			pTexture_PickABagBackground;
		public PhantomTexture			pTexture_PickText;
		public PhantomTexture			pTexture_PressSpinButtonText;
		public PhantomTexture			pTexture_PrizeText;
		public PhantomTexture			pTexture_ReelFrame;
		public PhantomTexture			pTexture_TwoFortyThreeWaysToWinText;
		public PhantomTexture			pTexture_USpinWheel;
		public PhantomTexture			pTexture_WheelCenter;
		public PhantomTexture			pTexture_WheelPointer;
		public PhantomTexture			pTexture_WheelMeter;
				
		/// <summary>
		/// Built from the thirteen names in arrayForMainStaticSymbols. A name's position there is
		/// the symbol index used by pAnims_Main, so 5 is "AceSymbol" and 10 is "NineSymbol".
		/// </summary>
		public PhantomTileMap			pTileMap_MainStaticSymbols;
		public PhantomTileMap			pTileMap_FreeStaticSymbols;
		public PhantomTileMap			pTileMap_Anticipation;
		public PhantomTileMap			pTileMap_BonusSymbolHitAnim;
		public PhantomTileMap			pTileMap_DiamondSymbolAnim;
		public PhantomTileMap			pTileMap_DollarSignSymbolAnim;
		public PhantomTileMap			pTileMap_EmeraldSymbolAnim;
		public PhantomTileMap			pTileMap_MoneyBag;
		public PhantomTileMap			pTileMap_MoneyBagSymbolAnim;
		public PhantomTileMap			pTileMap_MoneyBagSymbolHitAnim;
		public PhantomTileMap			pTileMap_RubySymbolAnim;
		public PhantomTileMap			pTileMap_SpinLightAnim;
		public PhantomTileMap			pTileMap_USpinSymbolAnim;
		public PhantomTileMap			pTileMap_WildSymbolAnim;
		public PhantomTileMap			pTileMap_WinHighlightAnim;
		
		/// <summary>
		/// Holds one AnimatingTileMap per symbol index, 0 to 12. Indices 0 to 4, 11 and 12 run
		/// through their own tile maps, while 5 to 10 each point at a single entry of
		/// pTileMap_MainStaticSymbols.
		/// </summary>
		public AnimatingTileMap[]		pAnims_Main;
		/// <summary>
		/// Built in code from the spin-light and win-highlight tile maps, not looked up by name.
		/// </summary>
		public AnimatingTileMap			pAnimTileMap_SpinLight;
		public AnimatingTileMap			pAnimTileMap_WedgeHighlight;
		
		public PhantomFont				pFont_MBBonusLoseFont;
		public PhantomFont				pFont_MBBonusWinFont;
		public PhantomFont				pFont_MessageBarFont;
		public PhantomFont				pFont_MeterFont;
		public PhantomFont				pFont_WheelMeter;
		
		public PhantomSample			pSample_CashSpinAlarm;
		public PhantomSample			pSample_CromaticScale2;
		public PhantomSample			pSample_FGIntro;
		public PhantomSample			pSample_FGLoop;
		public PhantomSample			pSample_FGOutro;
		public PhantomSample			pSample_FGRack;
		public PhantomSample			pSample_FGSnap;
		public PhantomSample			pSample_FreeGames;
		public PhantomSample			pSample_JackpotCelebration;
		public PhantomSample			pSample_JPMajor;
		public PhantomSample			pSample_JPMinor;
		public PhantomSample			pSample_MBIntro;
		public PhantomSample			pSample_MBOutro;
		public PhantomSample			pSample_MBSnap;
		public PhantomSample			pSample_MoneyBagBonus_01;
		public PhantomSample			pSample_MoneyBagCoinLoop;
		public PhantomSample			pSample_MoneyBagLoop;
		public PhantomSample			pSample_NorvaTixStart;
		public PhantomSample			pSample_ReelStop2;
		public PhantomSample			pSample_Rollup;
		public PhantomSample			pSample_RollupSnap;
		public PhantomSample			pSample_SelectASymbol;
		public PhantomSample			pSample_VOMoreFreeGames;
		public PhantomSample			pSample_VOTouchAndSpinToWin;
		public PhantomSample			pSample_WheelClickFast;
		public PhantomSample			pSample_Winner;
		public PhantomSample			pSample_WSIntro;
		public PhantomSample			pSample_WSMotorDown2;
		public PhantomSample			pSample_WSOutro;
		public PhantomSample			pSample_WSRack;
		public PhantomSample			pSample_WSWait;

		/// <summary>
		/// Filled by the loop in InitializeAssets with keys numbered 1 to 3. The size has to stay
		/// at three unless both that loop and the keys registered in InitAssetConfigs change too.
		/// </summary>
		public PhantomSample[]			pSamples_Anticipations				= new PhantomSample[3];
		public PhantomSample[]			pSamples_BSNorvaTixs				= new PhantomSample[3];
		public PhantomSample[]			pSamples_MoneyBagAnticipations		= new PhantomSample[3];
		/// <summary>
		/// One-element arrays that are given the same keys as pSample_Rollup and
		/// pSample_RollupSnap.
		/// </summary>
		public PhantomSample[]			pSamples_rollup						= new PhantomSample[1];
		public PhantomSample[]			pSamples_rollupSnap					= new PhantomSample[1];
		
		/// <summary>
		/// Built from the "CashSpin90Percent" and "CashSpinUNITYScreenCoords" text files as the
		/// last steps of InitializeAssets.
		/// </summary>
		public MathLoader				mathLoader_CS;
		public CoordLoader				coordLoader_CS;

		/// <summary>
		/// Passes the atlas straight to the base AssetMap and touches no asset. The fields keep
		/// their initializers until InitializeAssets runs.
		/// </summary>
		public CashSpinAssetMap( Atlas atlas )
			: base( atlas )
		{
		}
		
		/// <summary>
		/// Lets the base configs be set up first, then gathers every CashSpin file into one
		/// AssetConfig. Nothing reaches assetConfigs until the last file has been added.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig newAssetConfig = new AssetConfig("CashSpin.unity3d");
			// Unlike the sounds below, the texture, tile-map and font names used in
			// InitializeAssets are not listed one by one here. Only these three named groups are
			// registered, with the counts 3, 1 and 8.
			AssetMapHelper.AddJsonFilesToAssetConfig(newAssetConfig, "Alpha", 3);
			AssetMapHelper.AddJsonFilesToAssetConfig(newAssetConfig, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(newAssetConfig, "NonAlpha", 8);
			
			// These two names are read again only by GetMathLoader and GetCoordLoader at the end
			// of InitializeAssets.
			newAssetConfig.AddFileToLoad(new AssetData("CashSpin90Percent", AssetType.Text));
			newAssetConfig.AddFileToLoad(new AssetData("CashSpinUNITYScreenCoords", AssetType.Text));

			// Each sound has a lookup key with the "SND_" prefix and a file name without it.
			// InitializeAssets asks for the key, so "SND_Anticipation1" here is exactly what the
			// pSamples_Anticipations loop builds for i = 0.
			newAssetConfig.AddFileToLoad( new AssetData("SND_Anticipation1", "Anticipation1", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_Anticipation2", "Anticipation2", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_Anticipation3", "Anticipation3", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_BS_NorvaTix_01", "BS_NorvaTix_01", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_BS_NorvaTix_02", "BS_NorvaTix_02", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_BS_NorvaTix_03", "BS_NorvaTix_03", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_CashSpinAlarm", "CashSpinAlarm", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_CromaticScale_2", "CromaticScale_2", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_FGIntro", "FGIntro", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_FGLoop", "FGLoop", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_FGOutro", "FGOutro", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_FGRack", "FGRack", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_FGSnap", "FGSnap", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_FreeGames", "FreeGames", AssetType.Audio ) );
			// The key keeps its lower-case, hyphenated spelling, and pSample_JackpotCelebration
			// requests exactly "SND_jackpot-celebration".
			newAssetConfig.AddFileToLoad( new AssetData("SND_jackpot-celebration", "jackpot-celebration", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_JPMajor", "JPMajor", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_JPMinor", "JPMinor", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MBIntro", "MBIntro", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MBOutro", "MBOutro", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MBSnap", "MBSnap", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MoneyBagAnticipation1", "MoneyBagAnticipation1", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MoneyBagAnticipation2", "MoneyBagAnticipation2", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MoneyBagAnticipation3", "MoneyBagAnticipation3", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MoneyBagBonus_01", "MoneyBagBonus_01", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MoneyBagCoinLoop", "MoneyBagCoinLoop", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_MoneyBagLoop", "MoneyBagLoop", AssetType.Audio ) );
			// The key is the lower-case "SND_norvatixStart" even though the field is
			// pSample_NorvaTixStart. Lookups have to use the key's spelling.
			newAssetConfig.AddFileToLoad( new AssetData("SND_norvatixStart", "norvatixStart", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_ReelStop2", "ReelStop2", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_rollup", "rollup", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_rollupSnap", "rollupSnap", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_Select_a_symbol", "Select_a_symbol", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_VO_MoreFreeGames", "VO_MoreFreeGames", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_VO_TouchAndSpinToWin", "VO_TouchAndSpinToWin", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_WheelClickFast", "WheelClickFast", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_Winner", "Winner", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_WSIntro", "WSIntro", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_WSMotorDown2", "WSMotorDown2", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_WSOutro", "WSOutro", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_WSRack", "WSRack", AssetType.Audio ) );
			newAssetConfig.AddFileToLoad( new AssetData("SND_WSWait", "WSWait", AssetType.Audio ) );

			assetConfigs.Add( newAssetConfig ); 
		}

		/// <summary>
		/// Resolves each registered name into a field. Order matters only where one field depends
		/// on another: the symbol tile maps come before the AnimatingTileMaps that read their frame
		/// counts or index into them.
		/// </summary>
		protected override void InitializeAssets()
		{
			pTextures_HelpPage = new PhantomTexture[5];
			for (int i = 0; i < 5; i++)
			{
				// i + 1 yields "Page01" to "Page05". The single literal zero pads correctly only
				// up to nine pages, because a tenth page would become "Page010".
				pTextures_HelpPage[i] = GetPhantomTextureFromJSON("Page0" + (i + 1).ToString());
			}
			
			// Slots 3 and 2 are filled out of order, but each name lands at its fixed index: TopBG
			// 0, LeftBG 1, BottomBG 2, RightBG 3.
			pTextures_ReelplateBorders[0] = GetPhantomTextureFromJSON("TopBG");
			pTextures_ReelplateBorders[1] = GetPhantomTextureFromJSON("LeftBG");
			pTextures_ReelplateBorders[3] = GetPhantomTextureFromJSON("RightBG");
			pTextures_ReelplateBorders[2] = GetPhantomTextureFromJSON("BottomBG");
			pTexture_AText = GetPhantomTextureFromJSON("AText");
			pTexture_BonusWinMeter = GetPhantomTextureFromJSON("BonusWinMeter");
			pTexture_BSReelPlate = GetPhantomTextureFromJSON("BSReelPlate");
			pTexture_FSHeader = GetPhantomTextureFromJSON("FSHeader");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
			pTexture_Logo = GetPhantomTextureFromJSON("Logo");
			pTexture_MoneyBagsBonusTitle = GetPhantomTextureFromJSON("MoneyBagsBonusTitle");
			pTexture_PickABagBackground = GetPhantomTextureFromJSON("PickABagBackground");
			pTexture_PickText = GetPhantomTextureFromJSON("PickText");
			// pTexture_PressSpinButtonText takes the asset named "SpinTheWheelText". The key, not
			// the field name, decides what is loaded.
			pTexture_PressSpinButtonText = GetPhantomTextureFromJSON("SpinTheWheelText");
			pTexture_PrizeText = GetPhantomTextureFromJSON("PrizeText");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_TwoFortyThreeWaysToWinText = GetPhantomTextureFromJSON("TwoFortyThreeWaysToWinText");
			pTexture_USpinWheel = GetPhantomTextureFromJSON("USpinWheel");
			pTexture_WheelCenter = GetPhantomTextureFromJSON("WheelCenter");
			pTexture_WheelPointer = GetPhantomTextureFromJSON("WheelPointer");
			pTexture_WheelMeter = GetPhantomTextureFromJSON("WheelMeter");

			// Each map comes from a name array that CreateStringArrayForAsset builds from a prefix
			// and a hand-written count. The pAnims_Main entries below read GetNumFrames() instead
			// of repeating these counts.
			pTileMap_Anticipation = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("Anticipation_",13) );
			pTileMap_BonusSymbolHitAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("BonusSymbolHitAnim_",5) );
			pTileMap_DiamondSymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("DiamondSymbolAnim_",30) );
			pTileMap_DollarSignSymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("DollarSignSymbolAnim_",18) );
			pTileMap_EmeraldSymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("EmeraldSymbolAnim_",30) );
			pTileMap_MoneyBag = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("MoneyBag_",3) );
			pTileMap_MoneyBagSymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("MoneyBagSymbolAnim_",19) );
			pTileMap_MoneyBagSymbolHitAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("MoneyBagSymbolHitAnim_",6) );
			pTileMap_RubySymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("RubySymbolAnim_",30) );
			pTileMap_SpinLightAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("SpinLightAnim_",10) );
			pTileMap_USpinSymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("USpinSymbolAnim_",19) );
			pTileMap_WildSymbolAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("WildSymbolAnim_",30) );
			pTileMap_WinHighlightAnim = GetPhantomTileMap( AssetMapHelper.CreateStringArrayForAsset("WinHighlightAnim_",17) );

			// The position of each name is its symbol index. 0 is wild, 1 to 4 are diamond, ruby,
			// emerald and dollar sign, 5 to 10 run from ace down to nine, 11 is money bag and 12
			// is USpin. Reordering this list changes which entry pAnims_Main[5] to [10] show.
			string[] arrayForMainStaticSymbols = new string[]{	"WildSymbolAnim_01", "DiamondSymbolAnim_01", "RubySymbolAnim_01", "EmeraldSymbolAnim_01", 
																"DollarSignSymbolAnim_01", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", 
																"NineSymbol", "MoneyBagSymbolAnim_01", "USpinSymbolAnim_01"};
			pTileMap_MainStaticSymbols = GetPhantomTileMap( arrayForMainStaticSymbols );
			
			// The 9 and 16 are one less than the counts 10 and 17 given for "SpinLightAnim_" and
			// "WinHighlightAnim_". That is the same last-index value GetNumFrames() - 1 gives for
			// the symbol animations. The two calls differ only in that value and the boolean:
			// false for the spin light, true for the wedge highlight.
			pAnimTileMap_SpinLight = new AnimatingTileMap( pTileMap_SpinLightAnim, pTileMap_SpinLightAnim, 0, 0, 9, 16.0f, false, 0f, 0, 0 );
			pAnimTileMap_WedgeHighlight = new AnimatingTileMap( pTileMap_WinHighlightAnim, pTileMap_WinHighlightAnim, 0, 0, 16, 16.0f, true, 0f, 0, 0 );
			
			// Thirteen slots, one per name in arrayForMainStaticSymbols. Every index from 0 to 12
			// is assigned below.
			pAnims_Main = new AnimatingTileMap[13];
			// Animated symbols pass GetNumFrames() - 1. For the 30 "DiamondSymbolAnim_" names that
			// is 29, so a changed count above carries through without editing this line.
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_DiamondSymbolAnim, pTileMap_DiamondSymbolAnim, 0, 0, pTileMap_DiamondSymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_RubySymbolAnim, pTileMap_RubySymbolAnim, 0, 0, pTileMap_RubySymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_EmeraldSymbolAnim, pTileMap_EmeraldSymbolAnim, 0, 0, pTileMap_EmeraldSymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_DollarSignSymbolAnim, pTileMap_DollarSignSymbolAnim, 0, 0, pTileMap_DollarSignSymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			// Static symbols pass no second map. Their third argument is their own slot number,
			// which is also that symbol's position in pTileMap_MainStaticSymbols: 5 selects
			// "AceSymbol" and 10 selects "NineSymbol".
			pAnims_Main[5] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 5, 0, 0, 16 );
			pAnims_Main[6] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 6, 0, 0, 16 );
			pAnims_Main[7] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 7, 0, 0, 16 );
			pAnims_Main[8] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 8, 0, 0, 16 );
			pAnims_Main[9] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 9, 0, 0, 16 );
			pAnims_Main[10] = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 10, 0, 0, 16 );
			// Wild, money bag and USpin use their full animated maps, like indices 1 to 4. Setting
			// slot 0 after slots 5 to 10 does not change the result, because each slot is assigned
			// on its own.
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_WildSymbolAnim, pTileMap_WildSymbolAnim, 0, 0, pTileMap_WildSymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_MoneyBagSymbolAnim, pTileMap_MoneyBagSymbolAnim, 0, 0, pTileMap_MoneyBagSymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			pAnims_Main[12] = new AnimatingTileMap(pTileMap_USpinSymbolAnim, pTileMap_USpinSymbolAnim, 0, 0, pTileMap_USpinSymbolAnim.GetNumFrames() - 1, 16, false, 0f, 0, 0);
			
			// All five fonts come from the same "Fonts1" source and are told apart only by their
			// name prefix.
			pFont_MBBonusLoseFont = GetPhantomFont( "Fonts1", "MBBonusLoseFont_" );
			pFont_MBBonusWinFont = GetPhantomFont( "Fonts1", "MBBonusWinFont_" );
			pFont_MessageBarFont = GetPhantomFont( "Fonts1", "MessageBarFont_" );
			pFont_MeterFont = GetPhantomFont( "Fonts1", "MeterFont_" );
			pFont_WheelMeter = GetPhantomFont( "Fonts1", "WheelMeter_" );
			
			// This builds keys 1 to 3, for example "SND_BS_NorvaTix_01". That matches the
			// three-element arrays and the files declared above.
			for( int i = 0; i < 3; ++i )
			{
				// The anticipation keys have no zero pad ("SND_Anticipation1"), while the NorvaTix
				// key adds "_0". Each form has to match the registered spelling exactly.
				pSamples_Anticipations[i] = GetPhantomSample( "SND_Anticipation" + (i + 1).ToString(), true );
				pSamples_BSNorvaTixs[i] = GetPhantomSample( "SND_BS_NorvaTix_0" + (i + 1).ToString(), true );
				pSamples_MoneyBagAnticipations[i] = GetPhantomSample( "SND_MoneyBagAnticipation" + (i + 1).ToString(), true );
			}
			
			// These are the same keys that pSample_Rollup and pSample_RollupSnap request below,
			// asked for a second time to fill the one-element arrays.
			pSamples_rollup[0] = GetPhantomSample( "SND_rollup", true );
			pSamples_rollupSnap[0] = GetPhantomSample( "SND_rollupSnap", true );

			pSample_CashSpinAlarm = GetPhantomSample( "SND_CashSpinAlarm", true );
			pSample_CromaticScale2 = GetPhantomSample( "SND_CromaticScale_2", true );
			pSample_FGIntro = GetPhantomSample( "SND_FGIntro", true );
			pSample_FGLoop = GetPhantomSample( "SND_FGLoop", true );
			pSample_FGOutro = GetPhantomSample( "SND_FGOutro", true );
			pSample_FGRack = GetPhantomSample( "SND_FGRack", true );
			pSample_FGSnap = GetPhantomSample( "SND_FGSnap", true );
			pSample_FreeGames = GetPhantomSample( "SND_FreeGames", true );
			pSample_JackpotCelebration = GetPhantomSample( "SND_jackpot-celebration", true );
			pSample_JPMajor = GetPhantomSample( "SND_JPMajor", true );
			pSample_JPMinor = GetPhantomSample( "SND_JPMinor", true );
			pSample_MBIntro = GetPhantomSample( "SND_MBIntro", true );
			pSample_MBOutro = GetPhantomSample( "SND_MBOutro", true );
			pSample_MBSnap = GetPhantomSample( "SND_MBSnap", true );
			pSample_MoneyBagBonus_01 = GetPhantomSample( "SND_MoneyBagBonus_01", true );
			pSample_MoneyBagCoinLoop = GetPhantomSample( "SND_MoneyBagCoinLoop", true );
			pSample_MoneyBagLoop = GetPhantomSample( "SND_MoneyBagLoop", true );
			pSample_NorvaTixStart = GetPhantomSample( "SND_norvatixStart", true );
			pSample_ReelStop2 = GetPhantomSample( "SND_ReelStop2", true );
			pSample_Rollup = GetPhantomSample( "SND_rollup", true );
			pSample_RollupSnap = GetPhantomSample( "SND_rollupSnap", true );
			pSample_SelectASymbol = GetPhantomSample( "SND_Select_a_symbol", true );
			pSample_VOMoreFreeGames = GetPhantomSample( "SND_VO_MoreFreeGames", true );
			pSample_VOTouchAndSpinToWin = GetPhantomSample( "SND_VO_TouchAndSpinToWin", true );
			pSample_WheelClickFast = GetPhantomSample( "SND_WheelClickFast", true );
			pSample_Winner = GetPhantomSample( "SND_Winner", true );
			pSample_WSIntro = GetPhantomSample( "SND_WSIntro", true );
			pSample_WSMotorDown2 = GetPhantomSample( "SND_WSMotorDown2", true );
			pSample_WSOutro = GetPhantomSample( "SND_WSOutro", true );
			pSample_WSRack = GetPhantomSample( "SND_WSRack", true );
			pSample_WSWait = GetPhantomSample( "SND_WSWait", true );

			// The loaders come last and read the two text files that InitAssetConfigs registered
			// under these same names.
			coordLoader_CS = GetCoordLoader("CashSpinUNITYScreenCoords");
			mathLoader_CS = GetMathLoader("CashSpin90Percent", false, false);
		}
	}
}
