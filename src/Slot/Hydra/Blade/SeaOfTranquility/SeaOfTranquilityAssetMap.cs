/*
 * Loads the SeaOfTranquility game's textures, tile maps, animations, fonts, audio samples,
 * coordinate data and math data, and holds them in public fields. InitAssetConfigs registers one
 * bundle with its JSON sprite-sheet groups, the Fonts1 data, the audio clips and two text files.
 * InitializeAssets then runs the base setup and looks assets up by the keys registered earlier.
 * Several fields are arrays built from fields loaded just before them. Those steps must follow the
 * loads they copy.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	public class SeaOfTranquilityAssetMap : AssetMap
	{

		/// <summary>
		/// Single textures looked up by a sprite name that matches the field suffix; for example,
		/// pTexture_Logo comes from Logo.
		/// </summary>
		public PhantomTexture pTexture_BackgroundSymbol;
		public PhantomTexture pTexture_BonusShadowSymbol;
		public PhantomTexture pTexture_FSRemaining;
		public PhantomTexture pTexture_HelpButton;
		public PhantomTexture pTexture_Line;
		public PhantomTexture pTexture_LinePanelLeft;
		public PhantomTexture pTexture_LinePanelRight;
		public PhantomTexture pTexture_Lines;
		public PhantomTexture pTexture_LitOverlayBottom;
		public PhantomTexture pTexture_LitOverlayTop;
		public PhantomTexture pTexture_Logo;
		public PhantomTexture pTexture_Pays;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_ReelFrameBottom;
		public PhantomTexture pTexture_ReelFrameFillBottom;
		public PhantomTexture pTexture_ReelFrameFillTop;
		public PhantomTexture pTexture_ReelFrameTop;
		public PhantomTexture pTexture_Retrigger;
		public PhantomTexture pTexture_ReturnToGameButton;
		public PhantomTexture pTexture_StartBonus;
		public PhantomTexture pTexture_TotalBetMeter;
		public PhantomTexture pTexture_WinMeter;
		public PhantomTexture pTexture_All;
		public PhantomTexture pTexture_BonusTriggered;
		public PhantomTexture pTexture_CloseEnough;
		public PhantomTexture pTexture_CreditsMeter;
		public PhantomTexture pTexture_DuringThe;
		public PhantomTexture pTexture_FSPlayed;
		public PhantomTexture pTexture_FreeSpins;
		public PhantomTexture pTexture_GoodLuck;
		public PhantomTexture pTexture_HighPaySymbols;
		public PhantomTexture pTexture_HighlightBottom;
		public PhantomTexture pTexture_HighlightTop;
		public PhantomTexture pTexture_Mixed;
		public PhantomTexture pTexture_NextButton;
		public PhantomTexture pTexture_Pay;
		public PhantomTexture pTexture_PreviousButton;
		public PhantomTexture pTexture_SeperatorBottom;
		public PhantomTexture pTexture_SeperatorTop;
		public PhantomTexture pTexture_SeperatorWinBottom;
		public PhantomTexture pTexture_SeperatorWinPlusBottom;
		public PhantomTexture pTexture_SeperatorWinPlusTop;
		public PhantomTexture pTexture_SeperatorWinTop;
		public PhantomTexture pTexture_WaysToWin;
		public PhantomTexture pTexture_WinStackMiniReelFrame;
		public PhantomTexture pTexture_WinStackPanel;
		public PhantomTexture pTexture_FSAwarded;
		public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_TransitionBackground;
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_Page6;
		public PhantomTexture pTexture_Page7;
		public PhantomTexture pTexture_Page4;
		public PhantomTexture pTexture_Page5;
		public PhantomTexture pTexture_Page2;
		public PhantomTexture pTexture_Page3;
		public PhantomTexture pTexture_Page1;
		/// <summary>
		/// Two entries each, with the top mask at index 0 and the bottom mask at index 1, for the
		/// base reels and the free-spin reels respectively.
		/// </summary>
		public PhantomTexture[] pTexture_BaseGameReelMask;
		public PhantomTexture[] pTexture_FreeGameReelMask;
		public PhantomTexture pTexture_SymbolOutline;
		public PhantomTexture pTexture_SymbolShadow;

		/// <summary>
		/// Six help pages in reading order, Page1 at index 0 through Page6 at index 5. The entries
		/// are the same objects as the single page fields, not separate loads.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage;

		/// <summary>
		/// Multi-frame tile maps built from frame-name arrays whose counts are set in
		/// InitializeAssets, such as 41 for BonusTriggered and 17 for WildExpand.
		/// </summary>
		public PhantomTileMap pTileMap_BonusTriggered;
		public PhantomTileMap pTileMap_MiniReelText;
		public PhantomTileMap pTileMap_WildExpand;
		public PhantomTileMap pTileMap_WinStackCenterText;
		public PhantomTileMap pTileMap_FSAwarded;
		public PhantomTileMap pTileMap_Retrigger;

		/// <summary>
		/// Nineteen one-frame symbol maps in a fixed index order: 0 Wild; 1 to 3 Woman top, middle
		/// and bottom; 4 to 6 Ship; 7 to 9 Owl; then SunDisk, Fireflies, Hat, Ace, King, Queen,
		/// Jack and Ten; and 18 Bonus.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
		public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;
		/// <summary>
		/// The wild expand animation, followed by one-frame maps built from the WildTopSymbol,
		/// WildMiddleSymbol and WildBottomSymbol names.
		/// </summary>
		public AnimatingTileMap pAnimTileMap_WildExpand;
		public AnimatingTileMap pAnimTileMap_WildTop;
		public AnimatingTileMap pAnimTileMap_WildMid;
		public AnimatingTileMap pAnimTileMap_WildBot;
		public AnimatingTileMap pAnimTileMap_BonusTriggered;
		public AnimatingTileMap pAnimTileMap_BackgroundSymbol;
		/// <summary>
		/// Each font is taken from the Fonts1 data with its own name prefix.
		/// </summary>
		public PhantomFont pFont_FSAwardedFont;
		public PhantomFont pFont_RetriggerFont;
		public PhantomFont pFont_SmallPinkFont;
		public PhantomFont pFont_LargePinkFont;

		/// <summary>
		/// Each sample is fetched by the SND_ key registered for it in InitAssetConfigs.
		/// </summary>
		public PhantomSample pSample_BonusOverlayCloseEnough;
		public PhantomSample pSample_MoonMoveAnimation;
		public PhantomSample pSample_MoonPop1;
		public PhantomSample pSample_MoonPop2;
		public PhantomSample pSample_MoonPop3;
		public PhantomSample pSample_MoonPop4;
		public PhantomSample pSample_MoonPop5;
		public PhantomSample pSample_SeaOfTranquilityFSMusicEnd;
		public PhantomSample pSample_SeaOfTranquilityFSMusicIntro;
		public PhantomSample pSample_SeaOfTranquilityFSMusicLoop;
		public PhantomSample pSample_SOTBlink;
		public PhantomSample pSample_WildExpand;
		public PhantomSample pSample_wildhit;

		/// <summary>
		/// The five moon pop samples in order, with MoonPop1 at index 0, so a caller can pick one
		/// by index.
		/// </summary>
		public PhantomSample[] pSample_MoonPops;

		/// <summary>
		/// Loaded from the two Text assets registered last in InitAssetConfigs, using the same
		/// names.
		/// </summary>
		public CoordLoader pCoordLoader_SeaOfTranquility;
		public MathLoader pMathLoader_SeaOfTranquility;
	
		/// <summary>
		/// Only forwards the atlas to the base map; the asset work happens in the two overrides
		/// below.
		/// </summary>
		public SeaOfTranquilityAssetMap(Atlas atlas) : base(atlas)
		{}

		/// <summary>
		/// Builds a single AssetConfig for the SeaOfTranquility.unity3d bundle. The audio, font and
		/// text names added here are the keys that the Get calls in InitializeAssets must use.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			AssetConfig seaTranquilityConfig = new AssetConfig("SeaOfTranquility.unity3d");
			// Registers the alpha and non-alpha JSON sprite-sheet groups through the helper, with
			// a separate count for each group.
			AssetMapHelper.AddJsonFilesToAssetConfig(seaTranquilityConfig, "AlphaAssets", 4);
            AssetMapHelper.AddJsonFilesToAssetConfig(seaTranquilityConfig, "NonAlphaAssets", 6);
			// Fonts1 must stay registered for the four GetPhantomFont calls that read from it.
			seaTranquilityConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			// Each audio entry pairs an SND_ lookup key with a clip name. Renaming a key means
			// changing the matching GetPhantomSample call as well.
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_BonusOverlayCloseEnough", "BonusOverlayCloseEnough", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_MoonMoveAnimation", "MoonMoveAnimation", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_MoonPop1", "MoonPop1", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_MoonPop2", "MoonPop2", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_MoonPop3", "MoonPop3", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_MoonPop4", "MoonPop4", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_MoonPop5", "MoonPop5", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_SeaOfTranquilityFSMusicEnd", "SeaOfTranquilityFSMusicEnd", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_SeaOfTranquilityFSMusicIntro", "SeaOfTranquilityFSMusicIntro", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_SeaOfTranquilityFSMusicLoop", "SeaOfTranquilityFSMusicLoop", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_SOTBlink", "SOTBlink", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_WildExpand", "WildExpand", AssetType.Audio));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SND_wildhit", "wildhit", AssetType.Audio));
			// Text files for screen coordinates and math data, read later by GetCoordLoader and
			// GetMathLoader under these same names.
			seaTranquilityConfig.AddFileToLoad(new AssetData("SeaOfTranquilityUnity_ScreenCoords", AssetType.Text));
			seaTranquilityConfig.AddFileToLoad(new AssetData("SeaOfTranquility96", AssetType.Text));
			// Without this Add, the config is built but never reaches the base map's list of
			// configs.
			assetConfigs.Add(seaTranquilityConfig);
		}

		protected override void InitializeAssets()
		{
			// Runs the base initialization before any of the lookups below.
			base.InitializeAssets();
			// Frame-name arrays for the animated tile maps. The animation setups below use Length
			// - 1 of these arrays as the last frame index.
			string[] sArrBonusTriggered_Frames = AssetMapHelper.CreateStringArrayForAsset("BonusTriggered_", 41);
			string[] sArrMiniReelText_Frames = AssetMapHelper.CreateStringArrayForAsset("MiniReelText_", 3);
			string[] sArrWildExpand_Frames = AssetMapHelper.CreateStringArrayForAsset("WildExpand_", 17);
			string[] sArrWinStackCenterText_Frames = AssetMapHelper.CreateStringArrayForAsset("WinStackCenterText_", 3);
			string[] sArrFSAwarded_Frames = AssetMapHelper.CreateStringArrayForAsset("FSAwarded_", 10);
			string[] sArrRetrigger_Frames = AssetMapHelper.CreateStringArrayForAsset("Retrigger_", 10);
			string[] sArrBackgroundSymbol;
			string[] sArrAceSymbol;
			string[] sArrBonusSymbol;
			string[] sArrFirefliesSymbol;
			string[] sArrHatSymbol;
			string[] sArrJackSymbol;
			string[] sArrKingSymbol;
			string[] sArrOwlTopSymbol;
			string[] sArrOwlMiddleSymbol;
			string[] sArrOwlBottomSymbol;
			string[] sArrShipTopSymbol;
			string[] sArrShipMiddleSymbol;
			string[] sArrShipBottomSymbol;
			string[] sArrWomanTopSymbol;
			string[] sArrWomanMiddleSymbol;
			string[] sArrWomanBottomSymbol;
			string[] sArrQueenSymbol;
			string[] sArrSunDiskSymbol;
			string[] sArrTenSymbol;
			string[] sArrWildSymbol;
			string[] sArrWildTopSymbol;
			string[] sArrWildMiddleSymbol;
			string[] sArrWildBottomSymbol;

			// Static symbols are one-frame tile maps, so each gets a single-element name array.
			sArrBackgroundSymbol = new string[]{"BackgroundSymbol"};
			sArrAceSymbol = new string[]{"AceSymbol"};
			sArrBonusSymbol = new string[]{"BonusSymbol"};
			sArrFirefliesSymbol = new string[]{"FirefliesSymbol"};
			sArrHatSymbol = new string[]{"HatSymbol"};
			sArrJackSymbol = new string[]{"JackSymbol"};
			sArrKingSymbol = new string[]{"KingSymbol"};
			sArrOwlTopSymbol = new string[]{"OwlTopSymbol"};
			sArrOwlMiddleSymbol = new string[]{"OwlMiddleSymbol"};
			sArrOwlBottomSymbol = new string[]{"OwlBottomSymbol"};
			sArrShipTopSymbol = new string[]{"ShipTopSymbol"};
			sArrShipMiddleSymbol = new string[]{"ShipMiddleSymbol"};
			sArrShipBottomSymbol = new string[]{"ShipBottomSymbol"};
			sArrWomanTopSymbol = new string[]{"WomanTopSymbol"};
			sArrWomanMiddleSymbol = new string[]{"WomanMiddleSymbol"};
			sArrWomanBottomSymbol = new string[]{"WomanBottomSymbol"};
			sArrQueenSymbol = new string[]{"QueenSymbol"};
			sArrSunDiskSymbol = new string[]{"SunDiskSymbol"};
			sArrTenSymbol = new string[]{"TenSymbol"};
			sArrWildSymbol = new string[]{"WildSymbol"};
			sArrWildTopSymbol = new string[]{"WildTopSymbol"};
			sArrWildMiddleSymbol = new string[]{"WildMiddleSymbol"};
			sArrWildBottomSymbol = new string[]{"WildBottomSymbol"};

			pTexture_BackgroundSymbol = GetPhantomTextureFromJSON("BackgroundSymbol");
			pTexture_BonusShadowSymbol = GetPhantomTextureFromJSON("BonusShadowSymbol");
			pTexture_FSRemaining = GetPhantomTextureFromJSON("FSRemaining");
			pTexture_HelpButton = GetPhantomTextureFromJSON("HelpButton");
			pTexture_Line = GetPhantomTextureFromJSON("Line");
			pTexture_LinePanelLeft = GetPhantomTextureFromJSON("LinePanelLeft");
			pTexture_LinePanelRight = GetPhantomTextureFromJSON("LinePanelRight");
			pTexture_Lines = GetPhantomTextureFromJSON("Lines");
			pTexture_LitOverlayBottom = GetPhantomTextureFromJSON("LitOverlayBottom");
			pTexture_LitOverlayTop = GetPhantomTextureFromJSON("LitOverlayTop");
			pTexture_Logo = GetPhantomTextureFromJSON("Logo");
			pTexture_Pays = GetPhantomTextureFromJSON("Pays");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_ReelFrameBottom = GetPhantomTextureFromJSON("ReelFrameBottom");
			pTexture_ReelFrameFillBottom = GetPhantomTextureFromJSON("ReelFrameFillBottom");
			pTexture_ReelFrameFillTop = GetPhantomTextureFromJSON("ReelFrameFillTop");
			pTexture_ReelFrameTop = GetPhantomTextureFromJSON("ReelFrameTop");
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
			pTexture_ReturnToGameButton = GetPhantomTextureFromJSON("ReturnToGameButton");
			pTexture_StartBonus = GetPhantomTextureFromJSON("StartBonus");
			pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
			pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
			pTexture_All = GetPhantomTextureFromJSON("All");
			pTexture_BonusTriggered = GetPhantomTextureFromJSON("BonusTriggered");
			pTexture_CloseEnough = GetPhantomTextureFromJSON("CloseEnough");
			pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
			pTexture_DuringThe = GetPhantomTextureFromJSON("DuringThe");
			pTexture_FSPlayed = GetPhantomTextureFromJSON("FSPlayed");
			pTexture_FreeSpins = GetPhantomTextureFromJSON("FreeSpins");
			pTexture_GoodLuck = GetPhantomTextureFromJSON("GoodLuck");
			pTexture_HighPaySymbols = GetPhantomTextureFromJSON("HighPaySymbols");
			pTexture_HighlightBottom = GetPhantomTextureFromJSON("HighlightBottom");
			pTexture_HighlightTop = GetPhantomTextureFromJSON("HighlightTop");
			pTexture_Mixed = GetPhantomTextureFromJSON("Mixed");
			pTexture_NextButton = GetPhantomTextureFromJSON("NextButton");
			pTexture_Pay = GetPhantomTextureFromJSON("Pay");
			pTexture_PreviousButton = GetPhantomTextureFromJSON("PreviousButton");
			pTexture_SeperatorBottom = GetPhantomTextureFromJSON("SeperatorBottom");
			pTexture_SeperatorTop = GetPhantomTextureFromJSON("SeperatorTop");
			pTexture_SeperatorWinBottom = GetPhantomTextureFromJSON("SeperatorWinBottom");
			pTexture_SeperatorWinPlusBottom = GetPhantomTextureFromJSON("SeperatorWinPlusBottom");
			pTexture_SeperatorWinPlusTop = GetPhantomTextureFromJSON("SeperatorWinPlusTop");
			pTexture_SeperatorWinTop = GetPhantomTextureFromJSON("SeperatorWinTop");
			pTexture_WaysToWin = GetPhantomTextureFromJSON("WaysToWin");
			pTexture_WinStackMiniReelFrame = GetPhantomTextureFromJSON("WinStackMiniReelFrame");
			pTexture_WinStackPanel = GetPhantomTextureFromJSON("WinStackPanel");
			pTexture_FSAwarded = GetPhantomTextureFromJSON("FSAwarded");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
			pTexture_TransitionBackground = GetPhantomTextureFromJSON("TransitionBackground");
			pTexture_BaseReelPlate = GetPhantomTextureFromJSON("BaseReelPlate");
			pTexture_Page6 = GetPhantomTextureFromJSON("Page6");
			pTexture_Page4 = GetPhantomTextureFromJSON("Page4");
			pTexture_Page5 = GetPhantomTextureFromJSON("Page5");
			pTexture_Page2 = GetPhantomTextureFromJSON("Page2");
			pTexture_Page3 = GetPhantomTextureFromJSON("Page3");
			pTexture_Page1 = GetPhantomTextureFromJSON("Page1");
			pTexture_SymbolOutline = GetPhantomTextureFromJSON("SymbolOutline");
			pTexture_SymbolShadow = GetPhantomTextureFromJSON("SymbolShadow");

			// Base and free-spin masks use different sprite names but the same layout, with the
			// top mask at index 0 and the bottom mask at 1.
			pTexture_BaseGameReelMask = new PhantomTexture[2];
			pTexture_BaseGameReelMask[0] = GetPhantomTextureFromJSON("BaseGameReelMaskTop");
			pTexture_BaseGameReelMask[1] = GetPhantomTextureFromJSON("BaseGameReelMaskBottom");

			pTexture_FreeGameReelMask = new PhantomTexture[2];
			pTexture_FreeGameReelMask[0] = GetPhantomTextureFromJSON("FreeSpinsReelMaskTop");
			pTexture_FreeGameReelMask[1] = GetPhantomTextureFromJSON("FreeSpinsReelMaskBottom");

			// Copies the page references just loaded, so this block must come after the Page
			// assignments. If it ran earlier, every slot would hold null.
			pTextures_HelpPage = new PhantomTexture[6];
			pTextures_HelpPage[0] = pTexture_Page1;
			pTextures_HelpPage[1] = pTexture_Page2;
			pTextures_HelpPage[2] = pTexture_Page3;
			pTextures_HelpPage[3] = pTexture_Page4;
			pTextures_HelpPage[4] = pTexture_Page5;
			pTextures_HelpPage[5] = pTexture_Page6;

			// The BonusTriggered and WildExpand maps are stored in their own fields and are also
			// reused as the sources of the animations below.
			pTileMap_BonusTriggered = GetPhantomTileMap(sArrBonusTriggered_Frames);
			pTileMap_MiniReelText = GetPhantomTileMap(sArrMiniReelText_Frames);
			pTileMap_WildExpand = GetPhantomTileMap(sArrWildExpand_Frames);
			pTileMap_WinStackCenterText = GetPhantomTileMap(sArrWinStackCenterText_Frames);
			pTileMap_FSAwarded = GetPhantomTileMap(sArrFSAwarded_Frames);
			pTileMap_Retrigger = GetPhantomTileMap(sArrRetrigger_Frames);

			// With 41 frame names the last frame index is 41 - 1 = 40, so the animation covers
			// frames 0 through 40.
			pAnimTileMap_BonusTriggered = new AnimatingTileMap(pTileMap_BonusTriggered, pTileMap_BonusTriggered,0,0,sArrBonusTriggered_Frames.Length-1,16f,true,0f,0,10);
			// One-frame maps use a start and end index of 0 and pass null in place of a second
			// tile map.
			pAnimTileMap_BackgroundSymbol = new AnimatingTileMap(GetPhantomTileMap(sArrBackgroundSymbol), null, 0, 0, 0, 16f, false);
			// 17 frame names give a last frame index of 16.
			pAnimTileMap_WildExpand = new AnimatingTileMap(pTileMap_WildExpand, pTileMap_WildExpand,0,0,sArrWildExpand_Frames.Length-1,16f,false);
			pAnimTileMap_WildTop = new AnimatingTileMap(GetPhantomTileMap(sArrWildTopSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_WildMid = new AnimatingTileMap(GetPhantomTileMap(sArrWildMiddleSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_WildBot = new AnimatingTileMap(GetPhantomTileMap(sArrWildBottomSymbol), null, 0, 0, 0, 16f, false);

			// Nineteen slots, one per static symbol. The main set is filled by fixed index right
			// below.
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[19];
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[19];
			pAnimTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(sArrWildSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(sArrWomanTopSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(sArrWomanMiddleSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(sArrWomanBottomSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(sArrShipTopSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(sArrShipMiddleSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(sArrShipBottomSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(sArrOwlTopSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(sArrOwlMiddleSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(sArrOwlBottomSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(sArrSunDiskSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(sArrFirefliesSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(sArrHatSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(sArrAceSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(sArrKingSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[15] = new AnimatingTileMap(GetPhantomTileMap(sArrQueenSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[16] = new AnimatingTileMap(GetPhantomTileMap(sArrJackSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[17] = new AnimatingTileMap(GetPhantomTileMap(sArrTenSymbol), null, 0, 0, 0, 16f, false);
			pAnimTileMap_MainStaticSymbols[18] = new AnimatingTileMap(GetPhantomTileMap(sArrBonusSymbol), null, 0, 0, 0, 16f, false);

			// All four fonts come from the Fonts1 entry registered in InitAssetConfigs and are
			// told apart by their name prefix.
			pFont_FSAwardedFont = GetPhantomFont("Fonts1", "FSAwarded_");
			pFont_RetriggerFont = GetPhantomFont("Fonts1", "Retrigger_");
			pFont_SmallPinkFont = GetPhantomFont("Fonts1", "PinkFontSmall_");
			pFont_LargePinkFont = GetPhantomFont("Fonts1", "PinkFontLarge_");

			pSample_BonusOverlayCloseEnough = GetPhantomSample("SND_BonusOverlayCloseEnough");
			pSample_MoonMoveAnimation = GetPhantomSample("SND_MoonMoveAnimation");
			pSample_MoonPop1 = GetPhantomSample("SND_MoonPop1");
			pSample_MoonPop2 = GetPhantomSample("SND_MoonPop2");
			pSample_MoonPop3 = GetPhantomSample("SND_MoonPop3");
			pSample_MoonPop4 = GetPhantomSample("SND_MoonPop4");
			pSample_MoonPop5 = GetPhantomSample("SND_MoonPop5");
			pSample_SeaOfTranquilityFSMusicEnd = GetPhantomSample("SND_SeaOfTranquilityFSMusicEnd");
			pSample_SeaOfTranquilityFSMusicIntro = GetPhantomSample("SND_SeaOfTranquilityFSMusicIntro");
			pSample_SeaOfTranquilityFSMusicLoop = GetPhantomSample("SND_SeaOfTranquilityFSMusicLoop");
			pSample_SOTBlink = GetPhantomSample("SND_SOTBlink");
			pSample_WildExpand = GetPhantomSample("SND_WildExpand");
			pSample_wildhit = GetPhantomSample("SND_wildhit");

			// Built after the five single samples are fetched, so each slot holds a loaded
			// reference rather than null.
			pSample_MoonPops = new PhantomSample[5];
			pSample_MoonPops[0] = pSample_MoonPop1;
			pSample_MoonPops[1] = pSample_MoonPop2;
			pSample_MoonPops[2] = pSample_MoonPop3;
			pSample_MoonPops[3] = pSample_MoonPop4;
			pSample_MoonPops[4] = pSample_MoonPop5;

			// These names match the two Text assets added at the end of InitAssetConfigs.
			pCoordLoader_SeaOfTranquility = GetCoordLoader("SeaOfTranquilityUnity_ScreenCoords");
			pMathLoader_SeaOfTranquility = GetMathLoader("SeaOfTranquility96");
		}
	}
}
