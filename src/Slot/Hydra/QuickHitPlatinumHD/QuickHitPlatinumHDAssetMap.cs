/*
 * Declares and fills the asset handles for one slot game: textures, tile maps, symbol animations,
 * fonts, particle systems, audio samples and two loaders backed by text assets. InitAssetConfigs
 * lists every file to fetch from a single bundle under string keys. InitializeAssets looks those
 * same keys up and stores the results in public fields for other code to read. The two methods
 * share only strings, so every key must be spelt identically in both. The symbol arrays are
 * index-aligned: slot i of the idle and paying arrays refers to the same symbol, in the order of
 * the local name lists.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
	/// <summary>
	/// Every public field stays null until InitializeAssets assigns it. Arrays filled by explicit
	/// index keep null in any slot that is not written.
	/// </summary>
	public class QuickHitPlatinumHDAssetMap : AssetMap
	{

		public PhantomTexture pTexture_BonusLogoInfo;
		public PhantomTexture pTexture_HelpDesign;
		public PhantomTexture pTexture_LogoInfo;
		public PhantomTexture pTexture_ReelPlate;
		public PhantomTexture pTexture_ThirtyPayLines;
		public PhantomTexture pTexture_BasePaylineHit;
		public PhantomTexture pTexture_HelpGraphic;
		public PhantomTexture pTexture_HelpScreenBG;
		public PhantomTexture pTexture_BonusBackground;
		public PhantomTexture pTexture_PickBackground;
		public PhantomTexture pTexture_FGPaylineHit;
		public PhantomTexture pTexture_FeatureText;
		public PhantomTexture pTexture_Glow;
		public PhantomTexture pTexture_HugeWin;
		public PhantomTexture pTexture_LeftTrans;
		public PhantomTexture pTexture_LuckyYou;
		public PhantomTexture pTexture_Match;
		public PhantomTexture pTexture_Pick;
		public PhantomTexture pTexture_QuickHitsPurple;
		public PhantomTexture pTexture_RedCircle;
		public PhantomTexture pTexture_RedGlow;
		public PhantomTexture pTexture_RightTrans;
		public PhantomTexture pTexture_ScatterText;
		public PhantomTexture pTexture_Three;
		public PhantomTexture pTexture_Until;
		public PhantomTexture pTexture_You;
		public PhantomTexture pTexture_QuestionMarkSymbol;
		/// <summary>
		/// Sized in InitializeAssets from the length of the name array that AssetMapHelper builds
		/// for the HelpText_ prefix, and filled in that array's order.
		/// </summary>
		public PhantomTexture[] pTextures_HelpText;
		public PhantomTexture[] pTextures_HelpSymbol;
		public PhantomTexture[] pTextures_HelpPayLine;
		/// <summary>
		/// Seven slots filled by explicit index rather than by a loop: 0 Twenty, 1 Fifteen, 2
		/// Eleven, 3 Ten, 4 SevenTwoX, 5 Five, 6 WildPick. pAnims_BonusPickemPrizes uses the same
		/// indexes.
		/// </summary>
		public PhantomTexture[] pTextures_BonusPickemPrizes;
		public PhantomTileMap pTileMap_ReelFrameBGs;
		public PhantomTileMap pTileMap_LeftMeters;
		public PhantomTileMap pTileMap_RightMeters;
		/// <summary>
		/// One entry for each of the 11 names in baseSymbols, each built over the shared tile map
		/// made from that list.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		/// <summary>
		/// Same indexes as pAnims_BaseSymbols, but each slot holds that symbol's AE composition, so
		/// one index can select either the idle or the paying form of a symbol.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbolsPaying;
		/// <summary>
		/// One entry for each of the 10 names in fgSymbols, built the same way as the base idle
		/// array over the FG tile map.
		/// </summary>
		public AnimatingTileMap[] pAnims_FGSymbols;
		/// <summary>
		/// Same indexes as pAnims_FGSymbols, with each slot holding the matching FG AE composition.
		/// </summary>
		public AnimatingTileMap[] pAnims_FGSymbolsPaying;
		public AnimatingTileMap[] pAnims_BonusPickemPrizes;
		public PhantomFont pFont_Pay;
		public PhantomFont pFont_Progressive;
		/// <summary>
		/// Three systems, fetched under RedChaser_0 to RedChaser_2, the names registered in
		/// InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_RedChaser;
		public AnimatingAEComposition pAEComp_BonusTransition;
		public AnimatingAEComposition pAEComp_Champion;
		public AnimatingAEComposition pAEComp_HugeWin;
		public AnimatingAEComposition pAEComp_LuckyYou;
		public AnimatingAEComposition pAEComp_CherrySymbol;
		public AnimatingAEComposition pAEComp_WildSymbol;
		public AnimatingAEComposition pAEComp_FiveBarSymbol;
		public AnimatingAEComposition pAEComp_BarSymbol;
		public AnimatingAEComposition pAEComp_BellSymbol;
		public AnimatingAEComposition pAEComp_SevenSymbol;
		public AnimatingAEComposition pAEComp_FGBarSymbol;
		public AnimatingAEComposition pAEComp_FGBellSymbol;
		public AnimatingAEComposition pAEComp_FGCherrySymbol;
		public AnimatingAEComposition pAEComp_FGFiveBarSymbol;
		public AnimatingAEComposition pAEComp_FGWildSymbols;
		public AnimatingAEComposition pAEComp_TwentySymbol;
		public AnimatingAEComposition pAEComp_FifteenSymbol;
		public AnimatingAEComposition pAEComp_ElevenSymbol;
		public AnimatingAEComposition pAEComp_TenSymbol;
		public AnimatingAEComposition pAEComp_FiveSymbol;
		public AnimatingAEComposition pAEComp_WildPickSymbol;
		public AnimatingAEComposition pAEComp_Transition;
		public AnimatingAEComposition pAEComp_BonusSymbol;
		public AnimatingAEComposition pAEComp_DoubleSevenSymbol;
		public AnimatingAEComposition pAEComp_FGBonusSymbol;
		public AnimatingAEComposition pAEComp_FGLogoSymbol;
		public AnimatingAEComposition pAEComp_FGSevenSymbol;
		public AnimatingAEComposition pAEComp_TripleSevenSymbol;
		public AnimatingAEComposition pAEComp_LogoSymbol;
		public AnimatingAEComposition pAEComp_PlatinumSymbol;
		public AnimatingAEComposition pAEComp_SevenTwoXSymbol;
		public AnimatingAEComposition pAEComp_FGTripleSevenSymbol;
		public AnimatingAEComposition pAEComp_FGDoubleSevenSymbol;
		public PhantomSample pSample_AnticipationSpin;
		public PhantomSample pSample_AnticipationSpin_2;
		public PhantomSample pSample_BeatTheDealer_ButtonPress;
		public PhantomSample pSample_BeatTheDealer_CardFlip;
		public PhantomSample pSample_BeatTheDealer_NoWin;
		public PhantomSample pSample_BeatTheDealer_Push;
		public PhantomSample pSample_BeatTheDealer_Wait;
		public PhantomSample pSample_BeatTheDealer_Win;
		public PhantomSample pSample_Blazing7;
		public PhantomSample pSample_bonus_times_short;
		public PhantomSample pSample_bt_short_fadein;
		public PhantomSample pSample_bt_short_fadeout;
		public PhantomSample pSample_button_boit;
		public PhantomSample pSample_Button_Click;
		public PhantomSample pSample_coinin;
		public PhantomSample pSample_credit;
		public PhantomSample pSample_credit_rack_2500_ms;
		public PhantomSample pSample_credit_short;
		public PhantomSample pSample_credit_end;
		public PhantomSample pSample_DrumFill;
		public PhantomSample pSample_FreeGameAdder;
		public PhantomSample pSample_FreeGameIntro;
		public PhantomSample pSample_GTW_Spin;
		public PhantomSample pSample_hit8;
		public PhantomSample pSample_jackpot_celebration;
		public PhantomSample pSample_Line_01;
		public PhantomSample pSample_Line_02;
		public PhantomSample pSample_Line_03;
		public PhantomSample pSample_Line_04;
		public PhantomSample pSample_Line_05;
		public PhantomSample pSample_Line_06;
		public PhantomSample pSample_Line_07;
		public PhantomSample pSample_Line_08;
		public PhantomSample pSample_Line_09;
		public PhantomSample pSample_Line_10;
		public PhantomSample pSample_Match_20FreeGames;
		public PhantomSample pSample_MatchThree;
		public PhantomSample pSample_maxcoin;
		public PhantomSample pSample_PickIntro;
		public PhantomSample pSample_ProgressiveAlarm;
		public PhantomSample pSample_ProgressiveAlarmLong;
		/// <summary>
		/// Holds the samples at list indexes 41 to 43, which are QH_FG_Anticipation_1b to
		/// QH_FG_Anticipation_3b.
		/// </summary>
		public PhantomSample[] pSamples_BonusHits;
		public PhantomSample pSample_QH_FullGroove;
		public PhantomSample pSample_QH_Tag;
		public PhantomSample pSample_QH3_TB7_End;
		public PhantomSample pSample_QH3_TB7_FreeGameLoop;
		public PhantomSample pSample_QH3_TB7_Intro;
		public PhantomSample pSample_QH3_TB7_WaitLoop;
		public PhantomSample pSample_QH5_BonusCreditRack;
		public PhantomSample pSample_QH5_BonusLoop;
		public PhantomSample pSample_QH5_Outro;
		public PhantomSample pSample_QHBW_PickLoop;
		public PhantomSample pSample_QHBW_Select;
		public PhantomSample pSample_QHTB7_Select;
		public PhantomSample pSample_QuickHits3Blazing7sMaster;
		public PhantomSample pSample_reelcrank;
		public PhantomSample[] pSamples_NorvaTix;
		public PhantomSample pSample_reelstop;
		public PhantomSample pSample_select;
		public PhantomSample pSample_Select_4;
		public PhantomSample pSample_QH_SLOT_INTRO;
		/// <summary>
		/// Built from the QuickHitHDCoords text asset.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Built from the QuickHitPlatinum96Percent text asset, with both flags passed as false.
		/// </summary>
		public MathLoader pMaths;

		/// <summary>
		/// Passes atlas straight to AssetMap and loads nothing itself; all listing and fetching
		/// happens in the two overrides below.
		/// </summary>
		public QuickHitPlatinumHDAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Lists every file this game needs in one AssetConfig for the QuickHitPlatinumHD.unity3d
		/// bundle. Each key set here is the one InitializeAssets later looks up.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base setup runs before this game's config is built, and this override only
			// appends one config at the end.
			base.InitAssetConfigs();

			// The config is added to assetConfigs only after every file has been listed on it.
			AssetConfig assetConfig = new AssetConfig("QuickHitPlatinumHD.unity3d");
			// Registers JSON files by prefix and count through the helper. The counts 4, 2 and 1
			// are taken as given, and this is the only place these groups are sized.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 4);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);
			// Registers RedChaser_0, RedChaser_1 and RedChaser_2, all from the same RedChaser
			// source. The bound 3 must agree with the array size and loop in InitializeAssets,
			// which build the same three names.
			for (int i = 0; i < 3; i++)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("RedChaser_" + i, "RedChaser", typeof(NewPhantomParticleSystem)));
			}
			// Registers 33 AE compositions, each given the view's width and height. Each key must
			// match a GetAeComposition call in InitializeAssets character for character, including
			// FGLogoSymbolAEAECompData, which is spelt the same way in both places.
			assetConfig.AddFileToLoad(new WrappedAssetData("BarSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("BellSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("BonusSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("BonusTransitionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("ChampionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CherrySymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("DoubleSevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("ElevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGBarSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGBellSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGBonusSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGCherrySymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGDoubleSevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGFiveBarSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGLogoSymbolAEAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGSevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGTripleSevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FGWildSymbolsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FifteenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FiveBarSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FiveSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HugeWinAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LogoSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LuckyYouAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PlatinumSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SevenTwoXSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TransitionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TripleSevenSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TwentySymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WildPickSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WildSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// Each name serves as the audio file name and, with SND_ prepended, as the key.
			// InitializeAssets repeats this list and reads it by position, so both copies must
			// hold the same 66 entries in the same order. Inserting a name here alone would shift
			// every sample after it. For example, Blazing 7 sits at index 8 in both lists, giving
			// the key SND_Blazing 7.
			string[] sample = new string[]
			{"AnticipationSpin",
			 "AnticipationSpin_2",
			 "BeatTheDealer_ButtonPress",
			 "BeatTheDealer_CardFlip",
			 "BeatTheDealer_NoWin",
			 "BeatTheDealer_Push",
			 "BeatTheDealer_Wait",
			 "BeatTheDealer_Win",
			 "Blazing 7",
			 "bonus_times_short",
			 "bt_short_fadein",
			 "bt_short_fadeout",
			 "button_boit",
			 "Button_Click",
			 "coinin",
			 "credit",
			 "credit_rack_2500_ms",
			 "credit_short",
			 "credit-end",
			 "DrumFill",
			 "FreeGameAdder",
			 "FreeGameIntro",
			 "GTW_Spin",
			 "hit8",
			 "jackpot-celebration",
			 "Line_01",
			 "Line_02",
			 "Line_03",
			 "Line_04",
			 "Line_05",
			 "Line_06",
			 "Line_07",
			 "Line_08",
			 "Line_09",
			 "Line_10",
			 "Match_20FreeGames",
			 "MatchThree",
			 "maxcoin",
			 "PickIntro",
			 "ProgressiveAlarm",
			 "ProgressiveAlarmLong",
			 "QH_FG_Anticipation_1b",
			 "QH_FG_Anticipation_2b",
			 "QH_FG_Anticipation_3b",
			 "QH_FullGroove",
			 "QH_Tag",
			 "QH3_TB7_End",
			 "QH3_TB7_FreeGameLoop",
			 "QH3_TB7_Intro",
			 "QH3_TB7_WaitLoop",
			 "QH5_BonusCreditRack",
			 "QH5_BonusLoop",
			 "QH5_Outro",
			 "QHBW_PickLoop",
			 "QHBW_Select",
			 "QHTB7_Select",
			 "Quick Hits 3 (Blazing 7's) (master)",
			 "reelcrank",
			 "norvatix1",
			 "norvatix2",
			 "norvatix3",
			 "norvatix4",
			 "reelstop",
			 "select",
			 "Select_4",
			 "QH_SLOT_INTRO"};
			// Each entry gets the key SND_ plus its name and loads that name as an audio file.
			// Spaces and punctuation are kept, so credit-end becomes the key SND_credit-end.
			for (int i = 0; i < sample.Length; i++)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_" + sample[i], sample[i], AssetType.Audio));
			}
			// These two text assets feed GetCoordLoader and GetMathLoader at the end of
			// InitializeAssets, which use the same names.
			assetConfig.AddFileToLoad(new AssetData("QuickHitHDCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("QuickHitPlatinum96Percent", AssetType.Text));
			// Adding the config last means it is registered only once it lists every file.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Fetches each registered asset by key and stores it in the public fields. It builds local
		/// name lists whose order fixes the array indexes, then loads textures and tile maps, then
		/// AE compositions. It then builds the symbol arrays, which depend on those compositions,
		/// and finally loads sounds, fonts, particles and the two loaders. The paying arrays read
		/// the pAEComp fields, so those fields must be assigned before the arrays are built.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// The helper builds names from a prefix and a count. The help texture arrays below
			// take their length from these arrays, so changing 10, 13 or 5 changes how many help
			// textures are fetched.
			string[] helpText = AssetMapHelper.CreateStringArrayForAsset("HelpText_", 10);
			string[] helpSymbol = AssetMapHelper.CreateStringArrayForAsset("HelpSymbol_", 13);
			string[] helpPayline = AssetMapHelper.CreateStringArrayForAsset("HelpPayLine_", 5);
			// Each list of three names becomes one tile map, not three separate ones.
			string[] leftMeters = new string[] { "FiveMeter", "SevenMeter", "NineMeter" };
			string[] rightMeters = new string[] { "SixMeter", "EightMeter", "PlatinumMeter" };
			// The order of this list fixes each base symbol's index: WildSymbol is 0 and
			// PlatinumSymbol is 10. symbolTileMap, pAnims_BaseSymbols and pAnims_BaseSymbolsPaying
			// all use that numbering.
			string[] baseSymbols =
			{ "WildSymbol",
			  "TripleSevenSymbol",
			  "DoubleSevenSymbol",
			  "SevenSymbol",
			  "FiveBarSymbol",
			  "BarSymbol",
			  "BellSymbol",
			  "CherrySymbol",
			  "BonusSymbol",
			  "LogoSymbol",
			  "PlatinumSymbol"};
			// Ten names, at indexes 0 to 9, in the same order as the base list without its last
			// entry. The FG idle and paying arrays follow this numbering.
			string[] fgSymbols =
			{ "FGWildSymbol",
			  "FGTripleSevenSymbol",
			  "FGDoubleSevenSymbol",
			  "FGSevenSymbol",
			  "FGFiveBarSymbol",
			  "FGBarSymbol",
			  "FGBellSymbol",
			  "FGCherry",
			  "FGBonusSymbol",
			  "FGLogoSymbol" };
			string[] reelFrames = { "ReelFrame", "BonusReelFrame" };
			// Single textures are fetched by their JSON names. For BasePayLineHit and FGPayLineHit
			// the key's spelling differs from the field name, and the key is the string shown
			// here.
			pTexture_BonusLogoInfo = GetPhantomTextureFromJSON("BonusLogoInfo");
			pTexture_HelpDesign = GetPhantomTextureFromJSON("HelpDesign");
			pTexture_LogoInfo = GetPhantomTextureFromJSON("LogoInfo");
			pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
			pTexture_ThirtyPayLines = GetPhantomTextureFromJSON("ThirtyPayLines");
			pTexture_BasePaylineHit = GetPhantomTextureFromJSON("BasePayLineHit");
			pTexture_HelpGraphic = GetPhantomTextureFromJSON("HelpGraphic");
			pTexture_HelpScreenBG = GetPhantomTextureFromJSON("HelpScreenBG");
			pTexture_BonusBackground = GetPhantomTextureFromJSON("BonusBackground");
			pTexture_PickBackground = GetPhantomTextureFromJSON("PickBackground");
			pTexture_FGPaylineHit = GetPhantomTextureFromJSON("FGPayLineHit");
			pTexture_FeatureText = GetPhantomTextureFromJSON("FeatureText");
			pTexture_Glow = GetPhantomTextureFromJSON("Glow");
			pTexture_HugeWin = GetPhantomTextureFromJSON("HugeWin");
			pTexture_LeftTrans = GetPhantomTextureFromJSON("LeftTrans");
			pTexture_LuckyYou = GetPhantomTextureFromJSON("LuckyYou");
			pTexture_Match = GetPhantomTextureFromJSON("Match");
			pTexture_Pick = GetPhantomTextureFromJSON("Pick");
			pTexture_QuickHitsPurple = GetPhantomTextureFromJSON("QuickHitsPurple");
			pTexture_RedCircle = GetPhantomTextureFromJSON("RedCircle");
			pTexture_RedGlow = GetPhantomTextureFromJSON("RedGlow");
			pTexture_RightTrans = GetPhantomTextureFromJSON("RightTrans");
			pTexture_ScatterText = GetPhantomTextureFromJSON("ScatterText");
			pTexture_Three = GetPhantomTextureFromJSON("Three");
			pTexture_Until = GetPhantomTextureFromJSON("Until");
			pTexture_You = GetPhantomTextureFromJSON("You");
			pTexture_QuestionMarkSymbol = GetPhantomTextureFromJSON("QuestionMarkSymbol");
			// Each help array is sized from its name array and filled in the same order, so
			// texture i comes from name i.
			pTextures_HelpPayLine = new PhantomTexture[helpPayline.Length];
			for (int i = 0; i < pTextures_HelpPayLine.Length; i++)
			{
				pTextures_HelpPayLine[i] = GetPhantomTextureFromJSON(helpPayline[i]);
			}
			pTextures_HelpSymbol = new PhantomTexture[helpSymbol.Length];
			for (int i = 0; i < pTextures_HelpSymbol.Length; i++)
			{
				pTextures_HelpSymbol[i] = GetPhantomTextureFromJSON(helpSymbol[i]);
			}
			pTextures_HelpText = new PhantomTexture[helpText.Length];
			for (int i = 0; i < pTextures_HelpText.Length; i++)
			{
				pTextures_HelpText[i] = GetPhantomTextureFromJSON(helpText[i]);
			}
			// Each name list becomes one tile map. The two symbol maps stay local and are used
			// only to build the idle symbol animations below.
			pTileMap_ReelFrameBGs = GetPhantomTileMap(reelFrames);
			pTileMap_LeftMeters = GetPhantomTileMap(leftMeters);
			pTileMap_RightMeters = GetPhantomTileMap(rightMeters);
			PhantomTileMap symbolTileMap = GetPhantomTileMap(baseSymbols);
			PhantomTileMap fgSymbolTileMap = GetPhantomTileMap(fgSymbols);
			// These are fetched by the keys registered in InitAssetConfigs, and they must be
			// assigned before the paying arrays below copy them.
			pAEComp_BonusTransition = GetAeComposition("BonusTransitionAECompData");
			pAEComp_Champion = GetAeComposition("ChampionAECompData");
			pAEComp_HugeWin = GetAeComposition("HugeWinAECompData");
			pAEComp_LuckyYou = GetAeComposition("LuckyYouAECompData");
			pAEComp_CherrySymbol = GetAeComposition("CherrySymbolAECompData");
			pAEComp_WildSymbol = GetAeComposition("WildSymbolAECompData");
			pAEComp_FiveBarSymbol = GetAeComposition("FiveBarSymbolAECompData");
			pAEComp_BarSymbol = GetAeComposition("BarSymbolAECompData");
			pAEComp_BellSymbol = GetAeComposition("BellSymbolAECompData");
			pAEComp_SevenSymbol = GetAeComposition("SevenSymbolAECompData");
			pAEComp_FGBarSymbol = GetAeComposition("FGBarSymbolAECompData");
			pAEComp_FGBellSymbol = GetAeComposition("FGBellSymbolAECompData");
			pAEComp_FGCherrySymbol = GetAeComposition("FGCherrySymbolAECompData");
			pAEComp_FGFiveBarSymbol = GetAeComposition("FGFiveBarSymbolAECompData");
			pAEComp_FGWildSymbols = GetAeComposition("FGWildSymbolsAECompData");
			pAEComp_BonusSymbol = GetAeComposition("BonusSymbolAECompData");
			pAEComp_DoubleSevenSymbol = GetAeComposition("DoubleSevenSymbolAECompData");
			pAEComp_FGBonusSymbol = GetAeComposition("FGBonusSymbolAECompData");
			pAEComp_FGLogoSymbol = GetAeComposition("FGLogoSymbolAEAECompData");
			pAEComp_FGSevenSymbol = GetAeComposition("FGSevenSymbolAECompData");
			pAEComp_TripleSevenSymbol = GetAeComposition("TripleSevenSymbolAECompData");
			pAEComp_LogoSymbol = GetAeComposition("LogoSymbolAECompData");
			pAEComp_PlatinumSymbol = GetAeComposition("PlatinumSymbolAECompData");
			pAEComp_SevenTwoXSymbol = GetAeComposition("SevenTwoXSymbolAECompData");
			pAEComp_FGTripleSevenSymbol = GetAeComposition("FGTripleSevenSymbolAECompData");
			pAEComp_FGDoubleSevenSymbol = GetAeComposition("FGDoubleSevenSymbolAECompData");
			// Prize slots are filled by explicit index, not in list order: TwentySymbol 0,
			// FifteenSymbol 1, ElevenSymbol 2, TenSymbol 3, SevenTwoXSymbol 4, FiveSymbol 5,
			// WildPickSymbol 6. Any slot left out would stay null.
			pTextures_BonusPickemPrizes = new PhantomTexture[7];
			pTextures_BonusPickemPrizes[5] = GetPhantomTextureFromJSON("FiveSymbol");
			pTextures_BonusPickemPrizes[4] = GetPhantomTextureFromJSON("SevenTwoXSymbol");
			pTextures_BonusPickemPrizes[3] = GetPhantomTextureFromJSON("TenSymbol");
			pTextures_BonusPickemPrizes[2] = GetPhantomTextureFromJSON("ElevenSymbol");
			pTextures_BonusPickemPrizes[1] = GetPhantomTextureFromJSON("FifteenSymbol");
			pTextures_BonusPickemPrizes[0] = GetPhantomTextureFromJSON("TwentySymbol");
			pTextures_BonusPickemPrizes[6] = GetPhantomTextureFromJSON("WildPickSymbol");
			// Uses the same seven indexes as the prize textures, so prize i has both a still
			// texture and an animation. The GetAeComposition results are stored in an
			// AnimatingTileMap array, which compiles only because their type converts to
			// AnimatingTileMap.
			pAnims_BonusPickemPrizes = new AnimatingTileMap[7];
			pAnims_BonusPickemPrizes[5] = GetAeComposition("FiveSymbolAECompData");
			pAnims_BonusPickemPrizes[4] = GetAeComposition("SevenTwoXSymbolAECompData");
			pAnims_BonusPickemPrizes[3] = GetAeComposition("TenSymbolAECompData");
			pAnims_BonusPickemPrizes[2] = GetAeComposition("ElevenSymbolAECompData");
			pAnims_BonusPickemPrizes[1] = GetAeComposition("FifteenSymbolAECompData");
			pAnims_BonusPickemPrizes[0] = GetAeComposition("TwentySymbolAECompData");
			pAnims_BonusPickemPrizes[6] = GetAeComposition("WildPickSymbolAECompData");
			pAEComp_Transition = GetAeComposition("TransitionAECompData");
			// The bound 10 is baseSymbols.Length - 1 (11 - 1), written as a literal. Adding a
			// symbol name also needs this bound raised, or the new slot stays null. Each slot i
			// gets an animation over symbolTileMap, with i passed for all three index arguments.
			pAnims_BaseSymbols = new AnimatingTileMap[baseSymbols.Length];
			for (var i = 0; i <= 10; i++)
			{
				SetAnimationForSymbol(pAnims_BaseSymbols, i, new AnimatingTileMap(symbolTileMap, symbolTileMap, i, i, i, 16f, false, 0f, 0, 0));
			}
			// Holds the AE compositions in baseSymbols order. For example, slot 8 is BonusSymbol
			// in the name list and pAEComp_BonusSymbol here.
			pAnims_BaseSymbolsPaying = new AnimatingTileMap[baseSymbols.Length];
			pAnims_BaseSymbolsPaying[0] = pAEComp_WildSymbol;
			pAnims_BaseSymbolsPaying[1] = pAEComp_TripleSevenSymbol;
			pAnims_BaseSymbolsPaying[2] = pAEComp_DoubleSevenSymbol;
			pAnims_BaseSymbolsPaying[3] = pAEComp_SevenSymbol;
			pAnims_BaseSymbolsPaying[4] = pAEComp_FiveBarSymbol;
			pAnims_BaseSymbolsPaying[5] = pAEComp_BarSymbol;
			pAnims_BaseSymbolsPaying[6] = pAEComp_BellSymbol;
			pAnims_BaseSymbolsPaying[7] = pAEComp_CherrySymbol;
			pAnims_BaseSymbolsPaying[8] = pAEComp_BonusSymbol;
			pAnims_BaseSymbolsPaying[9] = pAEComp_LogoSymbol;
			pAnims_BaseSymbolsPaying[10] = pAEComp_PlatinumSymbol;
			// The bound 9 is fgSymbols.Length - 1, written as a literal. It follows the same rule
			// as the base loop.
			pAnims_FGSymbols = new AnimatingTileMap[fgSymbols.Length];
			for (var i = 0; i <= 9; i++)
			{
				SetAnimationForSymbol(pAnims_FGSymbols, i, new AnimatingTileMap(fgSymbolTileMap, fgSymbolTileMap, i, i, i, 16f, false, 0f, 0, 0));
			}
			// Holds the FG paying compositions in fgSymbols order. Slot 0 reads
			// pAEComp_FGWildSymbols, the one FG field whose name is plural.
			pAnims_FGSymbolsPaying = new AnimatingTileMap[fgSymbols.Length];
			pAnims_FGSymbolsPaying[0] = pAEComp_FGWildSymbols;
			pAnims_FGSymbolsPaying[1] = pAEComp_FGTripleSevenSymbol;
			pAnims_FGSymbolsPaying[2] = pAEComp_FGDoubleSevenSymbol;
			pAnims_FGSymbolsPaying[3] = pAEComp_FGSevenSymbol;
			pAnims_FGSymbolsPaying[4] = pAEComp_FGFiveBarSymbol;
			pAnims_FGSymbolsPaying[5] = pAEComp_FGBarSymbol;
			pAnims_FGSymbolsPaying[6] = pAEComp_FGBellSymbol;
			pAnims_FGSymbolsPaying[7] = pAEComp_FGCherrySymbol;
			pAnims_FGSymbolsPaying[8] = pAEComp_FGBonusSymbol;
			pAnims_FGSymbolsPaying[9] = pAEComp_FGLogoSymbol;
			// The array is created before the sample list so the indexed writes further down have
			// slots to fill.
			pSamples_NorvaTix = new PhantomSample[4];
			// This list must mirror the one in InitAssetConfigs entry for entry, because every
			// sample below is read by position. For example, index 24 is jackpot-celebration in
			// both, producing the key SND_jackpot-celebration.
			string[] sample = new string[]
			{"AnticipationSpin",
			 "AnticipationSpin_2",
			 "BeatTheDealer_ButtonPress",
			 "BeatTheDealer_CardFlip",
			 "BeatTheDealer_NoWin",
			 "BeatTheDealer_Push",
			 "BeatTheDealer_Wait",
			 "BeatTheDealer_Win",
			 "Blazing 7",
			 "bonus_times_short",
			 "bt_short_fadein",
			 "bt_short_fadeout",
			 "button_boit",
			 "Button_Click",
			 "coinin",
			 "credit",
			 "credit_rack_2500_ms",
			 "credit_short",
			 "credit-end",
			 "DrumFill",
			 "FreeGameAdder",
			 "FreeGameIntro",
			 "GTW_Spin",
			 "hit8",
			 "jackpot-celebration",
			 "Line_01",
			 "Line_02",
			 "Line_03",
			 "Line_04",
			 "Line_05",
			 "Line_06",
			 "Line_07",
			 "Line_08",
			 "Line_09",
			 "Line_10",
			 "Match_20FreeGames",
			 "MatchThree",
			 "maxcoin",
			 "PickIntro",
			 "ProgressiveAlarm",
			 "ProgressiveAlarmLong",
			 "QH_FG_Anticipation_1b",
			 "QH_FG_Anticipation_2b",
			 "QH_FG_Anticipation_3b",
			 "QH_FullGroove",
			 "QH_Tag",
			 "QH3_TB7_End",
			 "QH3_TB7_FreeGameLoop",
			 "QH3_TB7_Intro",
			 "QH3_TB7_WaitLoop",
			 "QH5_BonusCreditRack",
			 "QH5_BonusLoop",
			 "QH5_Outro",
			 "QHBW_PickLoop",
			 "QHBW_Select",
			 "QHTB7_Select",
			 "Quick Hits 3 (Blazing 7's) (master)",
			 "reelcrank",
			 "norvatix1",
			 "norvatix2",
			 "norvatix3",
			 "norvatix4",
			 "reelstop",
			 "select",
			 "Select_4",
			 "QH_SLOT_INTRO"};
			// Each sample is fetched by SND_ plus the name at a fixed index, with true as the
			// second argument. Field names drop spaces and dashes, but keys keep the list's exact
			// spelling.
			pSample_AnticipationSpin = GetPhantomSample("SND_" + sample[0], true);
			pSample_AnticipationSpin_2 = GetPhantomSample("SND_" + sample[1], true);
			pSample_BeatTheDealer_ButtonPress = GetPhantomSample("SND_" + sample[2], true);
			pSample_BeatTheDealer_CardFlip = GetPhantomSample("SND_" + sample[3], true);
			pSample_BeatTheDealer_NoWin = GetPhantomSample("SND_" + sample[4], true);
			pSample_BeatTheDealer_Push = GetPhantomSample("SND_" + sample[5], true);
			pSample_BeatTheDealer_Wait = GetPhantomSample("SND_" + sample[6], true);
			pSample_BeatTheDealer_Win = GetPhantomSample("SND_" + sample[7], true);
			pSample_Blazing7 = GetPhantomSample("SND_" + sample[8], true);
			pSample_bonus_times_short = GetPhantomSample("SND_" + sample[9], true);
			pSample_bt_short_fadein = GetPhantomSample("SND_" + sample[10], true);
			pSample_bt_short_fadeout = GetPhantomSample("SND_" + sample[11], true);
			pSample_button_boit = GetPhantomSample("SND_" + sample[12], true);
			pSample_Button_Click = GetPhantomSample("SND_" + sample[13], true);
			pSample_coinin = GetPhantomSample("SND_" + sample[14], true);
			pSample_credit = GetPhantomSample("SND_" + sample[15], true);
			pSample_credit_rack_2500_ms = GetPhantomSample("SND_" + sample[16], true);
			pSample_credit_short = GetPhantomSample("SND_" + sample[17], true);
			pSample_credit_end = GetPhantomSample("SND_" + sample[18], true);
			pSample_DrumFill = GetPhantomSample("SND_" + sample[19], true);
			pSample_FreeGameAdder = GetPhantomSample("SND_" + sample[20], true);
			pSample_FreeGameIntro = GetPhantomSample("SND_" + sample[21], true);
			pSample_GTW_Spin = GetPhantomSample("SND_" + sample[22], true);
			pSample_hit8 = GetPhantomSample("SND_" + sample[23], true);
			pSample_jackpot_celebration = GetPhantomSample("SND_" + sample[24], true);
			pSample_Line_01 = GetPhantomSample("SND_" + sample[25], true);
			pSample_Line_02 = GetPhantomSample("SND_" + sample[26], true);
			pSample_Line_03 = GetPhantomSample("SND_" + sample[27], true);
			pSample_Line_04 = GetPhantomSample("SND_" + sample[28], true);
			pSample_Line_05 = GetPhantomSample("SND_" + sample[29], true);
			pSample_Line_06 = GetPhantomSample("SND_" + sample[30], true);
			pSample_Line_07 = GetPhantomSample("SND_" + sample[31], true);
			pSample_Line_08 = GetPhantomSample("SND_" + sample[32], true);
			pSample_Line_09 = GetPhantomSample("SND_" + sample[33], true);
			pSample_Line_10 = GetPhantomSample("SND_" + sample[34], true);
			pSample_Match_20FreeGames = GetPhantomSample("SND_" + sample[35], true);
			pSample_MatchThree = GetPhantomSample("SND_" + sample[36], true);
			pSample_maxcoin = GetPhantomSample("SND_" + sample[37], true);
			pSample_PickIntro = GetPhantomSample("SND_" + sample[38], true);
			pSample_ProgressiveAlarm = GetPhantomSample("SND_" + sample[39], true);
			pSample_ProgressiveAlarmLong = GetPhantomSample("SND_" + sample[40], true);
			// Indexes 41 to 43 are QH_FG_Anticipation_1b to QH_FG_Anticipation_3b, kept together
			// in this three-slot array.
			pSamples_BonusHits = new PhantomSample[3];
			pSamples_BonusHits[0] = GetPhantomSample("SND_" + sample[41], true);
			pSamples_BonusHits[1] = GetPhantomSample("SND_" + sample[42], true);
			pSamples_BonusHits[2] = GetPhantomSample("SND_" + sample[43], true);
			pSample_QH_FullGroove = GetPhantomSample("SND_" + sample[44], true);
			pSample_QH_Tag = GetPhantomSample("SND_" + sample[45], true);
			pSample_QH3_TB7_End = GetPhantomSample("SND_" + sample[46], true);
			pSample_QH3_TB7_FreeGameLoop = GetPhantomSample("SND_" + sample[47], true);
			pSample_QH3_TB7_Intro = GetPhantomSample("SND_" + sample[48], true);
			pSample_QH3_TB7_WaitLoop = GetPhantomSample("SND_" + sample[49], true);
			pSample_QH5_BonusCreditRack = GetPhantomSample("SND_" + sample[50], true);
			pSample_QH5_BonusLoop = GetPhantomSample("SND_" + sample[51], true);
			pSample_QH5_Outro = GetPhantomSample("SND_" + sample[52], true);
			pSample_QHBW_PickLoop = GetPhantomSample("SND_" + sample[53], true);
			pSample_QHBW_Select = GetPhantomSample("SND_" + sample[54], true);
			pSample_QHTB7_Select = GetPhantomSample("SND_" + sample[55], true);
			pSample_QuickHits3Blazing7sMaster = GetPhantomSample("SND_" + sample[56], true);
			pSample_reelcrank = GetPhantomSample("SND_" + sample[57], true);
			// Slots 58 to 61 are norvatix1 to norvatix4, stored at indexes 0 to 3. The array was
			// sized to 4 earlier, and a fifth reel-spin name would need both that size and these
			// indexes changed.
			pSamples_NorvaTix[0] = GetPhantomSample("SND_" + sample[58], true);
			pSamples_NorvaTix[1] = GetPhantomSample("SND_" + sample[59], true);
			pSamples_NorvaTix[2] = GetPhantomSample("SND_" + sample[60], true);
			pSamples_NorvaTix[3] = GetPhantomSample("SND_" + sample[61], true);
			// From index 62 on, samples go back into single fields, after the four norvatix
			// entries.
			pSample_reelstop = GetPhantomSample("SND_" + sample[62], true);
			pSample_select = GetPhantomSample("SND_" + sample[63], true);
			pSample_Select_4 = GetPhantomSample("SND_" + sample[64], true);
			// Index 65 is the last entry in the 66-name list. A longer list needs a matching line
			// here for every added sample.
			pSample_QH_SLOT_INTRO = GetPhantomSample("SND_" + sample[65], true);
			// Both fonts come from Font1 and are told apart by the second argument:
			// ProgressiveFont_ or PayFont.
			pFont_Progressive = GetPhantomFont("Font1", "ProgressiveFont_");
			pFont_Pay = GetPhantomFont("Font1", "PayFont");
			// Three systems, matching the three RedChaser_ keys registered in InitAssetConfigs.
			// The loop rebuilds the same names.
			pParticles_RedChaser = new NewPhantomParticleSystem[3];
			for (int i = 0; i < 3; i++)
			{
				pParticles_RedChaser[i] = GetNewParticleSystem("RedChaser_" + i);
			}
			// Loaders for the two text assets registered last in InitAssetConfigs. The two false
			// arguments to GetMathLoader are passed as given.
			pCoords = GetCoordLoader("QuickHitHDCoords");
			pMaths = GetMathLoader("QuickHitPlatinum96Percent", false, false);
		}

		/// <summary>
		/// Stores anim at symbolIndex. An index outside the array throws IndexOutOfRangeException,
		/// which a loop bound larger than the name list would trigger.
		/// </summary>
		private void SetAnimationForSymbol(AnimatingTileMap[] tileMap, int symbolIndex, AnimatingTileMap anim)
		{
			tileMap[symbolIndex] = anim;
		}
	}
}
