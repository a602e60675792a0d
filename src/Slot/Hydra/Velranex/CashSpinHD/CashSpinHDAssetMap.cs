/*
 * Declares and fills the asset references for the Cash Spin HD slot game: textures, tile maps,
 * fonts, animated compositions, particle systems, sounds, pay-chart pages, and the math and
 * screen-coordinate loaders. Loading happens in two steps. InitAssetConfigs, with
 * AddWarppedAssets, registers each file of the CashSpinHD.unity3d bundle under a lookup name.
 * InitializeAssets then fetches the loaded items by those same names into the public fields, so
 * the strings on both sides must match exactly. SetupPayCharts runs last in InitializeAssets
 * because it reads its rectangles from coordLoader_CS, which is assigned just before it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpinHD
{
	public class CashSpinHDAssetMap : AssetMap
	{
		/// <summary>
		/// Single textures, each fetched by a JSON sprite name in InitializeAssets. The field name
		/// and the sprite name often differ: pTexture_BSReelPlate is read from "BSBkg",
		/// pTexture_FSHeader from "TwoTimes" and pTexture_USpinWheel from "CSWheel".
		/// </summary>
		public PhantomTexture pTexture_AText;

		public PhantomTexture pTexture_BSReelPlate;

		public PhantomTexture pTexture_FSHeader;

		public PhantomTexture pTexture_FSReelFrame;

		public PhantomTexture pTexture_FSReelPlate;

		public PhantomTexture pTexture_Logo;

		public PhantomTexture pTexture_MoneyBagsBonusTitle;

		public PhantomTexture pTexture_PickABagBackground;

		public PhantomTexture pTexture_PickText;

		public PhantomTexture pTexture_PressSpinButtonText;

		public PhantomTexture pTexture_PrizeText;

		public PhantomTexture pTexture_ReelFrame;

		public PhantomTexture pTexture_TwoFortyThreeWaysToWinText;

		public PhantomTexture pTexture_USpinWheel;

		public PhantomTexture pTexture_WheelCenter;

		public PhantomTexture pTexture_WheelPointer;

		public PhantomTexture pTexture_WheelMeter;

		/// <summary>
		/// Tile maps. pTileMap_MainStaticSymbols holds the 13 symbol images in the order of the
		/// texturePaths array in InitializeAssets, and pAnims_Main refers to them by that same
		/// position.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;

		public PhantomTileMap pTileMap_FreeStaticSymbols;

		public PhantomTileMap pTileMap_Anticipation;

		public PhantomTileMap pTileMap_BonusSymbolHitAnim;

		public PhantomTileMap pTileMap_MoneyBag;

		public PhantomTileMap pTileMap_MoneyBagSymbolAnim;

		public PhantomTileMap pTileMap_MoneyBagSymbolHitAnim;

		public PhantomTileMap pTileMap_USpinSymbolAnim;

		public PhantomTileMap pTileMap_WildSymbolAnim;

		/// <summary>
		/// One entry per main symbol, indexed 0 to 12 to match the tile positions in
		/// pTileMap_MainStaticSymbols. InitializeAssets allocates a new 13-slot array into this
		/// field before filling it.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;

		/// <summary>
		/// Fonts read from the "Fonts1" sheet, each selected by a glyph-name prefix such as
		/// "MBBonusWinFont_".
		/// </summary>
		public PhantomFont pFont_MBBonusLoseFont;

		public PhantomFont pFont_MBBonusWinFont;

		public PhantomFont pFont_WheelMeter;

		/// <summary>
		/// AE compositions loaded as wrapped assets. Each one is fetched by a key that
		/// AddWarppedAssets must register together with the view size; for example, AEComp_Wild is
		/// read from "WildAnimAECompData".
		/// </summary>
		public AnimatingAEComposition AEComp_Diamond;

		public AnimatingAEComposition AEComp_DollarSign;

		public AnimatingAEComposition AEComp_Emerald;

		public AnimatingAEComposition AEComp_MoneyBag;

		public AnimatingAEComposition AEComp_Ruby;

		public AnimatingAEComposition AEComp_SpinLight;

		public AnimatingAEComposition AEComp_USpin;

		public AnimatingAEComposition AEComp_USpinHit;

		public AnimatingAEComposition AEComp_Wild;

		public AnimatingAEComposition AEComp_WinLight;

		/// <summary>
		/// Particle systems, registered in AddWarppedAssets under "AnticipationAnim" and
		/// "MoneyBagHit" with their type only.
		/// </summary>
		public NewPhantomParticleSystem pPart_AnticipatiionAnim;

		public NewPhantomParticleSystem pPart_MoneyBagHit;

		/// <summary>
		/// Single sounds, each fetched by its "SND_" key. For example, pSample_JackpotCelebration
		/// comes from "SND_jackpot-celebration", which InitAssetConfigs maps to the bundle file
		/// "jackpot-celebration".
		/// </summary>
		public PhantomSample pSample_CashSpinAlarm;

		public PhantomSample pSample_CromaticScale2;

		public PhantomSample pSample_FGIntro;

		public PhantomSample pSample_FGLoop;

		public PhantomSample pSample_FGOutro;

		public PhantomSample pSample_FGRack;

		public PhantomSample pSample_FGSnap;

		public PhantomSample pSample_FreeGames;

		public PhantomSample pSample_JackpotCelebration;

		public PhantomSample pSample_JPMajor;

		public PhantomSample pSample_JPMinor;

		public PhantomSample pSample_MBIntro;

		public PhantomSample pSample_MBOutro;

		public PhantomSample pSample_MBSnap;

		public PhantomSample pSample_MoneyBagBonus_01;

		public PhantomSample pSample_MoneyBagCoinLoop;

		public PhantomSample pSample_MoneyBagLoop;

		public PhantomSample pSample_NorvaTixStart;

		public PhantomSample pSample_ReelStop2;

		public PhantomSample pSample_Rollup;

		public PhantomSample pSample_RollupSnap;

		public PhantomSample pSample_SelectASymbol;

		public PhantomSample pSample_VOMoreFreeGames;

		public PhantomSample pSample_VOTouchAndSpinToWin;

		public PhantomSample pSample_WheelClickFast;

		public PhantomSample pSample_Winner;

		public PhantomSample pSample_WSIntro;

		public PhantomSample pSample_WSMotorDown2;

		public PhantomSample pSample_WSOutro;

		public PhantomSample pSample_WSRack;

		public PhantomSample pSample_WSWait;

		/// <summary>
		/// Five help pages, filled as "Page01" to "Page05". InitializeAssets allocates a fresh
		/// five-slot array before filling it, so this initial array is replaced.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[5];

		public PhantomTexture[] pTextures_ReelplateBorders = new PhantomTexture[4];

		/// <summary>
		/// Three-variant sound sets. The length of 3 matches the loop in InitializeAssets that
		/// fills index i from the key ending in i + 1; a loop running past 3 would step outside
		/// these arrays.
		/// </summary>
		public PhantomSample[] pSamples_Anticipations = new PhantomSample[3];

		public PhantomSample[] pSamples_BSNorvaTixs = new PhantomSample[3];

		public PhantomSample[] pSamples_MoneyBagAnticipations = new PhantomSample[3];

		/// <summary>
		/// One-element arrays holding the rollup and rollup-snap sounds. pSample_Rollup and
		/// pSample_RollupSnap are fetched from the same "SND_rollup" and "SND_rollupSnap" keys.
		/// </summary>
		public PhantomSample[] pSamples_rollup = new PhantomSample[1];

		public PhantomSample[] pSamples_rollupSnap = new PhantomSample[1];

		/// <summary>
		/// Math and screen-coordinate loaders, built from the two text files registered in
		/// InitAssetConfigs. SetupPayCharts depends on coordLoader_CS being set.
		/// </summary>
		public MathLoader mathLoader_CS;

		public CoordLoader coordLoader_CS;

		/// <summary>
		/// Parallel lists of pay-chart pages. Entry p of the texture list and entry p of the rect
		/// list describe the same page, and within a page texture k is drawn in rect k.
		/// SetupPayCharts appends to these lists, and nothing in this class clears them.
		/// </summary>
		public PhantomArrayList<PhantomTexture[]> pList_PayChartTextures = new PhantomArrayList<PhantomTexture[]>();

		public PhantomArrayList<PhantomRect[]> pList_PayChart_Rects = new PhantomArrayList<PhantomRect[]>();

		/// <summary>
		/// Hands the atlas to AssetMap. The asset lookups of this class happen later, in
		/// InitializeAssets.
		/// </summary>
		public CashSpinHDAssetMap(Atlas atlas)
				: base(atlas)
		{
		}

		/// <summary>
		/// Builds one bundle config for "CashSpinHD.unity3d" and appends it to assetConfigs. The
		/// config lists the JSON sprite sheets, the two text files, the wrapped compositions and
		/// particle systems, and the audio clips.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs the base setup before this bundle's config is built and appended.
			base.InitAssetConfigs();
			AssetConfig assetConfig = new AssetConfig("CashSpinHD.unity3d");
			// The last argument is a count passed to the helper: 1 for Alpha, 1 for Fonts and 6
			// for NonAlpha. The fonts are later read from "Fonts1".
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 6);
			// These two text files feed GetMathLoader and GetCoordLoader in InitializeAssets, and
			// their names must match those calls.
			assetConfig.AddFileToLoad(new AssetData("CashSpin90Percent", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("CashSpinHDUnityScreenCoords", AssetType.Text));
			// Registers the compositions that GetAeComposition later reads by the same names, and
			// the two particle systems.
			AddWarppedAssets(assetConfig);
			// Each clip is stored under an "SND_" key and points at the bundle file named by the
			// second argument. InitializeAssets asks only for the "SND_" keys, so renaming one
			// side without the other breaks that sound.
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation1", "Anticipation1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation2", "Anticipation2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation3", "Anticipation3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BS_NorvaTix_01", "BS_NorvaTix_01", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BS_NorvaTix_02", "BS_NorvaTix_02", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BS_NorvaTix_03", "BS_NorvaTix_03", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CashSpinAlarm", "CashSpinAlarm", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CromaticScale_2", "CromaticScale_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FGIntro", "FGIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FGLoop", "FGLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FGOutro", "FGOutro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FGRack", "FGRack", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FGSnap", "FGSnap", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FreeGames", "FreeGames", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot-celebration", "jackpot-celebration", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_JPMajor", "JPMajor", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_JPMinor", "JPMinor", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MBIntro", "MBIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MBOutro", "MBOutro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MBSnap", "MBSnap", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MoneyBagAnticipation1", "MoneyBagAnticipation1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MoneyBagAnticipation2", "MoneyBagAnticipation2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MoneyBagAnticipation3", "MoneyBagAnticipation3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MoneyBagBonus_01", "MoneyBagBonus_01", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MoneyBagCoinLoop", "MoneyBagCoinLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MoneyBagLoop", "MoneyBagLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_norvatixStart", "norvatixStart", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ReelStop2", "ReelStop2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_rollup", "rollup", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_rollupSnap", "rollupSnap", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Select_a_symbol", "Select_a_symbol", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_VO_MoreFreeGames", "VO_MoreFreeGames", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_VO_TouchAndSpinToWin", "VO_TouchAndSpinToWin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WheelClickFast", "WheelClickFast", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Winner", "Winner", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WSIntro", "WSIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WSMotorDown2", "WSMotorDown2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WSOutro", "WSOutro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WSRack", "WSRack", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WSWait", "WSWait", AssetType.Audio));
			// The config is handed over only here, after every file has been listed on it.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Adds wrapped assets to the given config. The ten compositions are given viewWidth and
		/// viewHeight; the two particle systems are not.
		/// </summary>
		private void AddWarppedAssets(AssetConfig assetConfigFromBundle)
		{
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("DiamondAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("DollarSignSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("EmeraldAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MoneyBagAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("RubyAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("SpinLightAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("USpinAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("USpinHitAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WildAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinLightAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("AnticipationAnim", typeof(NewPhantomParticleSystem)));
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MoneyBagHit", typeof(NewPhantomParticleSystem)));
		}

		/// <summary>
		/// Fills the fields from the loaded bundle in this order: textures, tile maps, symbol
		/// animations, fonts, compositions, sounds, loaders and then pay charts. The pay-chart step
		/// must stay after coordLoader_CS is assigned.
		/// </summary>
		protected override void InitializeAssets()
		{
			pTextures_HelpPage = new PhantomTexture[5];
			// For i = 0 the name is "Page0" + "1" = "Page01", and for i = 4 it is "Page05".
			// Because of the fixed "0", this naming only covers single-digit page numbers.
			for (int i = 0; i < 5; i++)
			{
				pTextures_HelpPage[i] = GetPhantomTextureFromJSON("Page0" + (i + 1).ToString());
			}
			pTexture_AText = GetPhantomTextureFromJSON("AText");
			pTexture_BSReelPlate = GetPhantomTextureFromJSON("BSBkg");
			pTexture_FSHeader = GetPhantomTextureFromJSON("TwoTimes");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSBkg");
			pTexture_Logo = GetPhantomTextureFromJSON("CSpinLogo");
			pTexture_MoneyBagsBonusTitle = GetPhantomTextureFromJSON("MBBonusHeadline");
			pTexture_PickABagBackground = GetPhantomTextureFromJSON("MBBonusBkg");
			pTexture_PickText = GetPhantomTextureFromJSON("PickText");
			pTexture_PressSpinButtonText = GetPhantomTextureFromJSON("SpinTheWheelText");
			pTexture_PrizeText = GetPhantomTextureFromJSON("PrizeText");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("BSReelFrame");
			pTexture_TwoFortyThreeWaysToWinText = GetPhantomTextureFromJSON("WaysToWinText");
			pTexture_USpinWheel = GetPhantomTextureFromJSON("CSWheel");
			pTexture_WheelCenter = GetPhantomTextureFromJSON("WheelCenter");
			pTexture_WheelPointer = GetPhantomTextureFromJSON("pointer");
			pTexture_WheelMeter = GetPhantomTextureFromJSON("WheelMeter");
			// The helper builds the frame names from the "MoneyBag_" prefix and a count of 3.
			pTileMap_MoneyBag = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MoneyBag_", 3));
			// Order matters here. Position i in this array becomes tile index i in the tile map,
			// so 0 is "WildAnim", 11 is "MoneyBag" and 12 is "USpinSymbol".
			string[] texturePaths = new string[13]
			{
				"WildAnim", "DiamondSymbol", "RubySymbol", "EmeraldSymbol", "DollarSignSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol",
				"NineSymbol", "MoneyBag", "USpinSymbol"
			};
			pTileMap_MainStaticSymbols = GetPhantomTileMap(texturePaths);
			// Slot i of pAnims_Main wraps tile i of the main map; for example, pAnims_Main[4]
			// shows "DollarSignSymbol". Slots 5 to 10 use the shorter constructor overload, while
			// the others pass false, 0f, 0, 0 explicitly.
			pAnims_Main = new AnimatingTileMap[13];
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f, false, 0f, 0, 0);
			// Like the other symbols this entry is built on the main static tile map.
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
			// Slot 0 is filled after slot 10, but all 13 slots are set before the method
			// continues, so the fill order has no effect.
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 0, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f, false, 0f, 0, 0);
			pAnims_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 12, 0, 0, 16f, false, 0f, 0, 0);
			pFont_MBBonusLoseFont = GetPhantomFont("Fonts1", "MBBonusLoseFont_");
			pFont_MBBonusWinFont = GetPhantomFont("Fonts1", "MBBonusWinFont_");
			pFont_WheelMeter = GetPhantomFont("Fonts1", "WheelMeterFont_");
			AEComp_Diamond = GetAeComposition("DiamondAnimAECompData");
			AEComp_DollarSign = GetAeComposition("DollarSignSymbolAECompData");
			AEComp_Emerald = GetAeComposition("EmeraldAnimAECompData");
			AEComp_MoneyBag = GetAeComposition("MoneyBagAnimAECompData");
			// The MoneyBag and USpin compositions get the same relative clip rectangle; the other
			// compositions get none here.
			AEComp_MoneyBag.CreateRelativeClipRect(new PhantomRect(0f, 0f, 0.12915851f, 0.2013889f));
			AEComp_Ruby = GetAeComposition("RubyAnimAECompData");
			AEComp_SpinLight = GetAeComposition("SpinLightAnimAECompData");
			AEComp_USpin = GetAeComposition("USpinAnimAECompData");
			AEComp_USpin.CreateRelativeClipRect(new PhantomRect(0f, 0f, 0.12915851f, 0.2013889f));
			AEComp_USpinHit = GetAeComposition("USpinHitAnimAECompData");
			AEComp_Wild = GetAeComposition("WildAnimAECompData");
			AEComp_WinLight = GetAeComposition("WinLightAnimAECompData");
			// One loop fills the three variant arrays in step. For example, i = 2 reads
			// "SND_Anticipation3", "SND_BS_NorvaTix_03" and "SND_MoneyBagAnticipation3".
			for (int i = 0; i < 3; i++)
			{
				pSamples_Anticipations[i] = GetPhantomSample("SND_Anticipation" + (i + 1).ToString(), true);
				pSamples_BSNorvaTixs[i] = GetPhantomSample("SND_BS_NorvaTix_0" + (i + 1).ToString(), true);
				pSamples_MoneyBagAnticipations[i] = GetPhantomSample("SND_MoneyBagAnticipation" + (i + 1).ToString(), true);
			}
			pSamples_rollup[0] = GetPhantomSample("SND_rollup", true);
			pSamples_rollupSnap[0] = GetPhantomSample("SND_rollupSnap", true);
			pSample_CashSpinAlarm = GetPhantomSample("SND_CashSpinAlarm", true);
			pSample_CromaticScale2 = GetPhantomSample("SND_CromaticScale_2", true);
			pSample_FGIntro = GetPhantomSample("SND_FGIntro", true);
			pSample_FGLoop = GetPhantomSample("SND_FGLoop", true);
			pSample_FGOutro = GetPhantomSample("SND_FGOutro", true);
			pSample_FGRack = GetPhantomSample("SND_FGRack", true);
			pSample_FGSnap = GetPhantomSample("SND_FGSnap", true);
			pSample_FreeGames = GetPhantomSample("SND_FreeGames", true);
			pSample_JackpotCelebration = GetPhantomSample("SND_jackpot-celebration", true);
			pSample_JPMajor = GetPhantomSample("SND_JPMajor", true);
			pSample_JPMinor = GetPhantomSample("SND_JPMinor", true);
			pSample_MBIntro = GetPhantomSample("SND_MBIntro", true);
			pSample_MBOutro = GetPhantomSample("SND_MBOutro", true);
			pSample_MBSnap = GetPhantomSample("SND_MBSnap", true);
			pSample_MoneyBagBonus_01 = GetPhantomSample("SND_MoneyBagBonus_01", true);
			pSample_MoneyBagCoinLoop = GetPhantomSample("SND_MoneyBagCoinLoop", true);
			pSample_MoneyBagLoop = GetPhantomSample("SND_MoneyBagLoop", true);
			pSample_NorvaTixStart = GetPhantomSample("SND_norvatixStart", true);
			pSample_ReelStop2 = GetPhantomSample("SND_ReelStop2", true);
			pSample_Rollup = GetPhantomSample("SND_rollup", true);
			pSample_RollupSnap = GetPhantomSample("SND_rollupSnap", true);
			pSample_SelectASymbol = GetPhantomSample("SND_Select_a_symbol", true);
			pSample_VOMoreFreeGames = GetPhantomSample("SND_VO_MoreFreeGames", true);
			pSample_VOTouchAndSpinToWin = GetPhantomSample("SND_VO_TouchAndSpinToWin", true);
			pSample_WheelClickFast = GetPhantomSample("SND_WheelClickFast", true);
			pSample_Winner = GetPhantomSample("SND_Winner", true);
			pSample_WSIntro = GetPhantomSample("SND_WSIntro", true);
			pSample_WSMotorDown2 = GetPhantomSample("SND_WSMotorDown2", true);
			pSample_WSOutro = GetPhantomSample("SND_WSOutro", true);
			pSample_WSRack = GetPhantomSample("SND_WSRack", true);
			pSample_WSWait = GetPhantomSample("SND_WSWait", true);
			// Must run before SetupPayCharts, which reads every pay-chart rectangle from this
			// loader.
			coordLoader_CS = GetCoordLoader("CashSpinHDUnityScreenCoords");
			// The math tables come from the "CashSpin90Percent" text file registered in
			// InitAssetConfigs, with both flags passed as false.
			mathLoader_CS = GetMathLoader("CashSpin90Percent", false, false);
			SetupPayCharts();
		}

		/// <summary>
		/// Builds five help pages and appends each page's texture array and its matching rect array
		/// together. This keeps the two lists the same length and aligned by index.
		/// </summary>
		private void SetupPayCharts()
		{
			PhantomTexture[] page1Textures = new PhantomTexture[5];
			PhantomRect[] page1Rects = new PhantomRect[5];
			// Rect IDs are numbers in the coordinate file and do not follow texture order: on this
			// page, texture 0 uses rect 30 while texture 1 uses rect 33.
			page1Textures[0] = GetPhantomTextureFromJSON("JackpotPays");
			page1Rects[0] = coordLoader_CS.GetRect(30);
			page1Textures[1] = GetPhantomTextureFromJSON("LaunchesMBFeature");
			page1Rects[1] = coordLoader_CS.GetRect(33);
			page1Textures[2] = GetPhantomTextureFromJSON("LaunchesUSpinFeature");
			page1Rects[2] = coordLoader_CS.GetRect(32);
			page1Textures[3] = GetPhantomTextureFromJSON("Pays");
			page1Rects[3] = coordLoader_CS.GetRect(34);
			page1Textures[4] = GetPhantomTextureFromJSON("WheelPays");
			page1Rects[4] = coordLoader_CS.GetRect(31);
			pList_PayChartTextures.Add(page1Textures);
			pList_PayChart_Rects.Add(page1Rects);
			
			PhantomTexture[] page2Textures = new PhantomTexture[5];
			PhantomRect[] page2Rects = new PhantomRect[5];
			page2Textures[0] = GetPhantomTextureFromJSON("AllAllowedBetsText");
			page2Rects[0] = coordLoader_CS.GetRect(37);
			page2Textures[1] = GetPhantomTextureFromJSON("AllPaysExcept");
			page2Rects[1] = coordLoader_CS.GetRect(38);
			page2Textures[2] = GetPhantomTextureFromJSON("MalfunctionVoidsText");
			page2Rects[2] = coordLoader_CS.GetRect(36);
			page2Textures[3] = GetPhantomTextureFromJSON("SpecialPaysHeadline");
			page2Rects[3] = coordLoader_CS.GetRect(39);
			page2Textures[4] = GetPhantomTextureFromJSON("WildAppearsText");
			page2Rects[4] = coordLoader_CS.GetRect(35);
			pList_PayChartTextures.Add(page2Textures);
			pList_PayChart_Rects.Add(page2Rects);
			
			// Page sizes differ (5, 5, 6, 4 and 3 items), so each page's item count is the length
			// of its array.
			PhantomTexture[] page3Textures = new PhantomTexture[6];
			PhantomRect[] page3Rects = new PhantomRect[6];
			page3Textures[0] = GetPhantomTextureFromJSON("IfTheWheelStopsText");
			page3Rects[0] = coordLoader_CS.GetRect(42);
			page3Textures[1] = GetPhantomTextureFromJSON("TheMannerInWhichText");
			page3Rects[1] = coordLoader_CS.GetRect(41);
			page3Textures[2] = GetPhantomTextureFromJSON("ThreeScatteredText");
			page3Rects[2] = coordLoader_CS.GetRect(43);
			page3Textures[3] = GetPhantomTextureFromJSON("USpinAppearsText");
			page3Rects[3] = coordLoader_CS.GetRect(40);
			page3Textures[4] = GetPhantomTextureFromJSON("USpinHeadline");
			page3Rects[4] = coordLoader_CS.GetRect(44);
			page3Textures[5] = GetPhantomTextureFromJSON("TouchingAnywhere");
			page3Rects[5] = coordLoader_CS.GetRect(52);
			pList_PayChartTextures.Add(page3Textures);
			pList_PayChart_Rects.Add(page3Rects);
			
			PhantomTexture[] page4Textures = new PhantomTexture[4];
			PhantomRect[] page4Rects = new PhantomRect[4];
			page4Textures[0] = GetPhantomTextureFromJSON("FreeGamesBonusFeature");
			page4Rects[0] = coordLoader_CS.GetRect(48);
			page4Textures[1] = GetPhantomTextureFromJSON("MBAppears");
			page4Rects[1] = coordLoader_CS.GetRect(45);
			page4Textures[2] = GetPhantomTextureFromJSON("MoneyBagBonusFeature1");
			page4Rects[2] = coordLoader_CS.GetRect(47);
			page4Textures[3] = GetPhantomTextureFromJSON("MoneyBagBonusFeature2");
			page4Rects[3] = coordLoader_CS.GetRect(46);
			pList_PayChartTextures.Add(page4Textures);
			pList_PayChart_Rects.Add(page4Rects);
			
			PhantomTexture[] page5Textures = new PhantomTexture[3];
			PhantomRect[] page5Rects = new PhantomRect[3];
			page5Textures[0] = GetPhantomTextureFromJSON("BetWaysWin");
			page5Rects[0] = coordLoader_CS.GetRect(50);
			page5Textures[1] = GetPhantomTextureFromJSON("PayBoxDetails");
			page5Rects[1] = coordLoader_CS.GetRect(49);
			page5Textures[2] = GetPhantomTextureFromJSON("PaylinesHeadline");
			page5Rects[2] = coordLoader_CS.GetRect(51);
			pList_PayChartTextures.Add(page5Textures);
			pList_PayChart_Rects.Add(page5Rects);
		}
	}
}
