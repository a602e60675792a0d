/*
 * Loads every texture, animation, font, sound and data file the Great Zeus game draws on.
 * InitAssetConfigs registers one bundle holding the JSON atlas groups, six audio clips and two
 * text files. InitializeAssets then looks those up by name and stores the results in the public
 * fields that the rest of the game reads. Names used in the lookups must match the keys registered
 * here, such as the SND_ audio keys and the two text asset names. Several multi-slot arrays reuse
 * one image across slots, and two frame lists are extended by one name before their tile maps are
 * built.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	public class GreatZeusAssetMap : AssetMap
	{
		/// <summary>
		/// Screen coordinates, read from the GreatZeusUnityScreenCoords text asset in the last
		/// steps of InitializeAssets.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Game math data, read from the GreatZeus96MathData text asset.
		/// </summary>
		public MathLoader pMaths;
		/// <summary>
		/// Five help pages, filled by the loop in InitializeAssets from Page01 through Page05.
		/// </summary>
		public PhantomTexture[] pTextures_PayglassPage;
		/// <summary>
		/// Four slots, but only three HelpButton_ names exist, so the first name fills both slot 0
		/// and slot 1.
		/// </summary>
		public PhantomTexture[] pTextures_HelpButton;
		/// <summary>
		/// The back, return and next button arrays each hold one texture repeated in all four
		/// slots.
		/// </summary>
		public PhantomTexture[] pTextures_BackButton;
		public PhantomTexture[] pTextures_ReturnButton;
		public PhantomTexture[] pTextures_NextButton;
		/// <summary>
		/// All four slots hold the DenomButton texture.
		/// </summary>
		public PhantomTexture[] pTextures_DenomButton;
		public PhantomTexture pTexture_Reelplate;
		public PhantomTexture pTexture_FSReelplate;
		public PhantomTexture pTexture_AddsMoreZeus;
		public PhantomTexture pTexture_ClickAnyButton;
		public PhantomTexture pTexture_ForTheRemainder;
		public PhantomTexture pTexture_IntroTransFrame;
		public PhantomTexture pTexture_LeftPanel;
		public PhantomTexture pTexture_RightPanel;
		public PhantomTexture pTexture_Lines;
		public PhantomTexture pTexture_WinstackGridScatterPay;
		public PhantomTexture pTexture_WinstackGridLinePay;
		public PhantomTexture pTexture_WinstackGridBonus;
		public PhantomTexture pTexture_FreeSpinsAwarded;
		public PhantomTexture pTexture_BonusTriggered;
		public PhantomTexture pTexture_FreeSpinsPlayedMeter;
		public PhantomTexture pTexture_OnReelFive;
		public PhantomTexture pTexture_Logo;
		public PhantomTexture pTexture_PaysMiniReelText;
		public PhantomTexture pTexture_TotalBetMeter;
		public PhantomTexture pTexture_CreditsMeter;
		public PhantomTexture pTexture_WinMeter;
		public PhantomTexture pTexture_FSExtraSpins;
		public PhantomTexture pTexture_FreeSpinsRemainingMeter;
		public PhantomTexture pTexture_TouchAnyButton;
		public PhantomTexture pTexture_BSReelFrame;
		public PhantomTexture pTexture_FSReelFrame;
		public PhantomTexture pTexture_WinstackBonusSymbol;
		public PhantomTexture pTexture_WinstackPanel;
		public PhantomTexture pTexture_ExtraSpinSymbolDecoration;
		public PhantomTexture pTexture_BaseSymbolOutline;
		public PhantomTexture pTexture_BaseSymbolShadow;
		/// <summary>
		/// Loaded under the same name as pTexture_BaseSymbolShadow, just as
		/// pTexture_BonusSymbolVoid repeats BonusShadow.
		/// </summary>
		public PhantomTexture pTexture_BaseSymbolVoid;
		public PhantomTexture pTexture_WinstackMiniGridBackground;
		public PhantomTexture pTexture_ZeusAddedInfotext;
		public PhantomTexture pTexture_BonusSymbolOutline;
		public PhantomTexture pTexture_BonusSymbolShadow;
		public PhantomTexture pTexture_BonusSymbolVoid;
		/// <summary>
		/// Built from the FSExtraSpinAnim_ names plus one trailing name, and also used by
		/// pAnim_FSExtraSpin.
		/// </summary>
		public PhantomTileMap pTileMap_ExtraSpin;
		/// <summary>
		/// Tiles follow the MiniReelText_ name order (bonus, line pay, scatter pay), the same order
		/// as the three separate winstack grid textures.
		/// </summary>
		public PhantomTileMap pTileMap_WinstackGridText;
		/// <summary>
		/// Fifteen animations indexed by symbol id; the name order used to build them lines up with
		/// the SYMBOL_ constants in GreatZeusSlotEnums.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		public AnimatingTileMap pAnim_OutroTans;
		public AnimatingTileMap pAnim_FSExtraSpin;
		public AnimatingTileMap pAnim_LightningStrike;
		public AnimatingTileMap pAnim_BaseBonusHit;
		public AnimatingTileMap pAnim_FSMeterIncrease;
		public AnimatingTileMap pAnim_TotalZeusAdded;
		public PhantomFont pFont_Meter;
		public PhantomFont pFont_Lines;
		public PhantomFont pFont_FSAwarded;
		public PhantomFont pFont_WinstackPay;
		/// <summary>
		/// Sound clips, fetched by the SND_ keys registered in InitAssetConfigs.
		/// </summary>
		public PhantomSample pSample_GreatZeusFSEnd;
		public PhantomSample pSample_GreatZeusFSIntro;
		public PhantomSample pSample_GreatZeusFSLoop;
		public PhantomSample pSample_GZeusExtraSpin;
		public PhantomSample pSample_wildanimation;
		public PhantomSample pSample_ZeusEndTransition;

		/// <summary>
		/// The atlas is handed to the base class as its ILoader.
		/// </summary>
		public GreatZeusAssetMap(Atlas atlas) : base((ILoader)atlas)
		{
		}

		/// <summary>
		/// Registers what must be loaded; InitializeAssets resolves these entries by name
		/// afterwards.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Keeps the base class's own configuration before this bundle is appended.
			base.InitAssetConfigs();
			AssetConfig assetConfig = new AssetConfig("GreatZeus.unity3d");
			// Adds the NonAlpha, Fonts and Alpha JSON groups with the counts given.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 6);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 7);
			// The first argument is the lookup key later passed to GetPhantomSample, and the
			// second is the clip's name in the bundle.
			assetConfig.AddFileToLoad(new AssetData("SND_GreatZeusFSEnd", "GreatZeusFSEnd", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GreatZeusFSIntro", "GreatZeusFSIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GreatZeusFSLoop", "GreatZeusFSLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GZeusExtraSpin", "GZeusExtraSpin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_wildanimation", "wildanimation", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ZeusEndTransition", "ZeusEndTransition", AssetType.Audio));
			// Text assets use the one-name form, and that name is what GetCoordLoader and
			// GetMathLoader look up.
			assetConfig.AddFileToLoad(new AssetData("GreatZeusUnityScreenCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("GreatZeus96MathData", AssetType.Text));
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Fills the public fields from the loaded bundle, after base initialization has run.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			// Each button array gets four slots and the page array five; the fixed indexes below
			// must stay within these sizes.
			this.pTextures_BackButton = new PhantomTexture[4];
			this.pTextures_HelpButton = new PhantomTexture[4];
			this.pTextures_NextButton = new PhantomTexture[4];
			this.pTextures_ReturnButton = new PhantomTexture[4];
			this.pTextures_PayglassPage = new PhantomTexture[5];
			this.pTextures_DenomButton = new PhantomTexture[4];
			this.pTexture_Reelplate = this.GetPhantomTextureFromJSON("ReelPlate");
			this.pTexture_FSReelplate = this.GetPhantomTextureFromJSON("FSReelPlate");
			this.pTexture_AddsMoreZeus = this.GetPhantomTextureFromJSON("AddsMoreZeus");
			this.pTexture_ClickAnyButton = this.GetPhantomTextureFromJSON("ClickAnyButton");
			this.pTexture_ForTheRemainder = this.GetPhantomTextureFromJSON("ForTheRemainder");
			// Three names are made for four slots, so name 0 is used twice.
			string[] helpButtonNames = AssetMapHelper.CreateStringArrayForAsset("HelpButton_", 3);
			this.pTextures_HelpButton[0] = this.GetPhantomTextureFromJSON(helpButtonNames[0]);
			this.pTextures_HelpButton[1] = this.GetPhantomTextureFromJSON(helpButtonNames[0]);
			this.pTextures_HelpButton[2] = this.GetPhantomTextureFromJSON(helpButtonNames[1]);
			this.pTextures_HelpButton[3] = this.GetPhantomTextureFromJSON(helpButtonNames[2]);
			this.pTextures_DenomButton[0] = this.GetPhantomTextureFromJSON("DenomButton");
			this.pTextures_DenomButton[1] = this.GetPhantomTextureFromJSON("DenomButton");
			this.pTextures_DenomButton[2] = this.GetPhantomTextureFromJSON("DenomButton");
			this.pTextures_DenomButton[3] = this.GetPhantomTextureFromJSON("DenomButton");
			// Index 0 is the bonus text, 1 line pay and 2 scatter pay; the same array builds
			// pTileMap_WinstackGridText, so that map's tile order follows these.
			string[] miniReelTextNames = AssetMapHelper.CreateStringArrayForAsset("MiniReelText_", 3);
			this.pTexture_WinstackGridBonus = this.GetPhantomTextureFromJSON(miniReelTextNames[0]);
			this.pTexture_WinstackGridLinePay = this.GetPhantomTextureFromJSON(miniReelTextNames[1]);
			this.pTexture_WinstackGridScatterPay = this.GetPhantomTextureFromJSON(miniReelTextNames[2]);
			this.pTexture_IntroTransFrame = this.GetPhantomTextureFromJSON("IntroTransFrame");
			this.pTexture_LeftPanel = this.GetPhantomTextureFromJSON("LeftPanel");
			this.pTexture_RightPanel = this.GetPhantomTextureFromJSON("RightPanel");
			this.pTexture_Lines = this.GetPhantomTextureFromJSON("Lines");
			this.pTexture_FreeSpinsAwarded = this.GetPhantomTextureFromJSON("FreeSpinsAwarded");
			this.pTexture_BonusTriggered = this.GetPhantomTextureFromJSON("BonusTriggered");
			this.pTexture_FreeSpinsPlayedMeter = this.GetPhantomTextureFromJSON("FreeSpinsPlayed");
			this.pTexture_OnReelFive = this.GetPhantomTextureFromJSON("OnReel5");
			// The back, return and next buttons each repeat a single texture in every slot.
			this.pTextures_BackButton[0] = this.GetPhantomTextureFromJSON("PreviousButton_01");
			this.pTextures_BackButton[1] = this.GetPhantomTextureFromJSON("PreviousButton_01");
			this.pTextures_BackButton[2] = this.GetPhantomTextureFromJSON("PreviousButton_01");
			this.pTextures_BackButton[3] = this.GetPhantomTextureFromJSON("PreviousButton_01");
			this.pTextures_ReturnButton[0] = this.GetPhantomTextureFromJSON("ReturnToGameButton_01");
			this.pTextures_ReturnButton[1] = this.GetPhantomTextureFromJSON("ReturnToGameButton_01");
			this.pTextures_ReturnButton[2] = this.GetPhantomTextureFromJSON("ReturnToGameButton_01");
			this.pTextures_ReturnButton[3] = this.GetPhantomTextureFromJSON("ReturnToGameButton_01");
			this.pTextures_NextButton[0] = this.GetPhantomTextureFromJSON("NextButton_01");
			this.pTextures_NextButton[1] = this.GetPhantomTextureFromJSON("NextButton_01");
			this.pTextures_NextButton[2] = this.GetPhantomTextureFromJSON("NextButton_01");
			this.pTextures_NextButton[3] = this.GetPhantomTextureFromJSON("NextButton_01");
			this.pTexture_Logo = this.GetPhantomTextureFromJSON("GreatZeus");
			this.pTexture_PaysMiniReelText = this.GetPhantomTextureFromJSON("PaysMiniReelsText");
			this.pTexture_TotalBetMeter = this.GetPhantomTextureFromJSON("TotalBetMeter");
			// The credits meter uses the texture named BankrollMeter.
			this.pTexture_CreditsMeter = this.GetPhantomTextureFromJSON("BankrollMeter");
			this.pTexture_WinMeter = this.GetPhantomTextureFromJSON("WinMeter");
			this.pTexture_FSExtraSpins = this.GetPhantomTextureFromJSON("FSExtraSpins");
			this.pTexture_FreeSpinsRemainingMeter = this.GetPhantomTextureFromJSON("FreeSpinsRemaining");
			this.pTexture_TouchAnyButton = this.GetPhantomTextureFromJSON("TouchAnyButton");
			this.pTexture_BSReelFrame = this.GetPhantomTextureFromJSON("BSReelFrame");
			this.pTexture_FSReelFrame = this.GetPhantomTextureFromJSON("FSReelFrame");
			this.pTexture_WinstackBonusSymbol = this.GetPhantomTextureFromJSON("WinStackBonus");
			this.pTexture_WinstackPanel = this.GetPhantomTextureFromJSON("WinStackPanel");
			// Outline and shadow come from the 5x4 symbol images, and each void field repeats its
			// shadow name.
			this.pTexture_BaseSymbolOutline = this.GetPhantomTextureFromJSON("5x4SymbolOutline");
			this.pTexture_BaseSymbolShadow = this.GetPhantomTextureFromJSON("5x4SymbolShadow");
			this.pTexture_BaseSymbolVoid = this.GetPhantomTextureFromJSON("5x4SymbolShadow");
			this.pTexture_BonusSymbolOutline = this.GetPhantomTextureFromJSON("BonusOutline");
			this.pTexture_BonusSymbolShadow = this.GetPhantomTextureFromJSON("BonusShadow");
			this.pTexture_BonusSymbolVoid = this.GetPhantomTextureFromJSON("BonusShadow");
			this.pTexture_WinstackMiniGridBackground = this.GetPhantomTextureFromJSON("WinstackReelFrame");
			this.pTexture_ZeusAddedInfotext = this.GetPhantomTextureFromJSON("ZeusAddedInfoText");
			// index + 1 runs from 1 to 5, so the names are Page01 to Page05; a tenth page would
			// become Page010, not Page10.
			for (int index = 0; index < 5; ++index)
				this.pTextures_PayglassPage[index] = this.GetPhantomTextureFromJSON("Page0" + (index + 1).ToString());
			// Fifteen names in symbol-id order: 0 BaseWild, 6 BaseVase for the urn, 11 BaseBonus,
			// 12 FSZeusRed, 13 FSZeus, and BaseBonus again at 14 for the respin id.
			string[] baseSymbolNames = new string[15] { "BaseWild", "BaseZeus", "BaseHera", "BasePegasus", "BaseThrone", "BaseShip", "BaseVase", "BaseAce", "BaseKing", "BaseQueen", "BaseJack", "BaseBonus", "FSZeusRed", "FSZeus", "BaseBonus" };
			// Each call makes the given number of frame names from a prefix, for example 22 outro
			// frames and 16 wild frames.
			string[] outroTransNames = AssetMapHelper.CreateStringArrayForAsset("OutroTransAnim_", 22);
			string[] baseWildNames = AssetMapHelper.CreateStringArrayForAsset("BaseWild_", 16);
			string[] baseBonusNames = AssetMapHelper.CreateStringArrayForAsset("BaseBonus_", 23);
			string[] extraSpinNames = AssetMapHelper.CreateStringArrayForAsset("FSExtraSpinAnim_", 15);
			string[] meterIncreaseNames = AssetMapHelper.CreateStringArrayForAsset("FSMeterIncreaseAnim_", 15);
			string[] lightningStrikeNames = AssetMapHelper.CreateStringArrayForAsset("LightningStrikeAnim_", 16);
			string[] bonusHitNames = AssetMapHelper.CreateStringArrayForAsset("BaseBonusHit_", 10);
			string[] zeusAddedNames = AssetMapHelper.CreateStringArrayForAsset("TotalZeusAdded_", 10);
			// These arrays copy the TotalZeusAdded_ and FSExtraSpinAnim_ lists with room for one
			// more name, so 10 names become 11 and 15 become 16.
			string[] zeusAddedLoopNames = new string[zeusAddedNames.Length + 1];
			string[] extraSpinLoopNames = new string[extraSpinNames.Length + 1];
			for (int index = 0; index < zeusAddedNames.Length; ++index)
				zeusAddedLoopNames[index] = zeusAddedNames[index];
			for (int index = 0; index < extraSpinNames.Length; ++index)
				extraSpinLoopNames[index] = extraSpinNames[index];
			// The extra last entry is the name CreateAssetString builds for index 0 of each
			// prefix.
			zeusAddedLoopNames[zeusAddedNames.Length] = AssetMapHelper.CreateAssetString("TotalZeusAdded_", 0);
			extraSpinLoopNames[extraSpinNames.Length] = AssetMapHelper.CreateAssetString("FSExtraSpinAnim_", 0);
			// One tile map per name list; the animations below are built on these.
			PhantomTileMap tileMapBaseSymbols = this.GetPhantomTileMap(baseSymbolNames);
			PhantomTileMap tileMapBaseWild = this.GetPhantomTileMap(baseWildNames);
			PhantomTileMap tileMapBaseBonus = this.GetPhantomTileMap(baseBonusNames);
			PhantomTileMap tileMapOutroTrans = this.GetPhantomTileMap(outroTransNames);
			PhantomTileMap tileMapMeterIncrease = this.GetPhantomTileMap(meterIncreaseNames);
			PhantomTileMap tileMapLightningStrike = this.GetPhantomTileMap(lightningStrikeNames);
			PhantomTileMap tileMapBonusHit = this.GetPhantomTileMap(bonusHitNames);
			// Uses the extended list, so this tile map has 11 entries.
			PhantomTileMap tileMapZeusAdded = this.GetPhantomTileMap(zeusAddedLoopNames);
			this.pTileMap_ExtraSpin = this.GetPhantomTileMap(extraSpinLoopNames);
			this.pTileMap_WinstackGridText = this.GetPhantomTileMap(miniReelTextNames);
			// Every slot first gets an animation on the shared base-symbol map with its own index.
			// Slots 0, 11 and 14 are then replaced, so this loop must run before those lines or it
			// would overwrite them.
			this.pAnims_BaseSymbols = new AnimatingTileMap[15];
			for (int index = 0; index < 15; ++index)
				this.pAnims_BaseSymbols[index] = new AnimatingTileMap(tileMapBaseSymbols, (PhantomTileMap)null, index, 0, 0, 16f, false, 0.0f, 0, 0);
			// The wild uses the BaseWild map for both map arguments; the 15 here equals the last
			// index of its 16 frames.
			this.pAnims_BaseSymbols[0] = new AnimatingTileMap(tileMapBaseWild, tileMapBaseWild, 0, 0, 15, 16f, false, 0.0f, 0, 0);
			// Bonus and respin are separate instances built on the same BaseBonus tile map.
			this.pAnims_BaseSymbols[11] = new AnimatingTileMap(tileMapBaseBonus, (PhantomTileMap)null, 0, 0, 0, 16f, false, 0.0f, 0, 0);
			this.pAnims_BaseSymbols[14] = new AnimatingTileMap(tileMapBaseBonus, (PhantomTileMap)null, 0, 0, 0, 16f, false, 0.0f, 0, 0);
			// Single effect animations, built with the shorter constructor and the same 16f value
			// as the symbol animations.
			this.pAnim_BaseBonusHit = new AnimatingTileMap(tileMapBonusHit, 0, 10, 16f, false);
			this.pAnim_OutroTans = new AnimatingTileMap(tileMapOutroTrans, 0, 15, 16f, false);
			// Shares the extended extra-spin tile map held in pTileMap_ExtraSpin.
			this.pAnim_FSExtraSpin = new AnimatingTileMap(this.pTileMap_ExtraSpin, 0, 15, 16f, false);
			this.pAnim_FSMeterIncrease = new AnimatingTileMap(tileMapMeterIncrease, 0, 15, 16f, false);
			this.pAnim_LightningStrike = new AnimatingTileMap(tileMapLightningStrike, 0, 16, 16f, false);
			// Built on the 11-entry TotalZeusAdded_ map with the longer constructor.
			this.pAnim_TotalZeusAdded = new AnimatingTileMap(tileMapZeusAdded, 0, 10, 16f, false, 0.0f, 0, 0);
			// Each font is taken from the Fonts1 atlas by its name prefix.
			this.pFont_FSAwarded = this.GetPhantomFont("Fonts1", "FSAwarded_");
			this.pFont_Lines = this.GetPhantomFont("Fonts1", "Lines_");
			this.pFont_Meter = this.GetPhantomFont("Fonts1", "Meter_");
			this.pFont_WinstackPay = this.GetPhantomFont("Fonts1", "WinStackPay_");
			// These keys must match the SND_ names registered in InitAssetConfigs.
			this.pSample_GreatZeusFSEnd = this.GetPhantomSample("SND_GreatZeusFSEnd", true);
			this.pSample_GreatZeusFSIntro = this.GetPhantomSample("SND_GreatZeusFSIntro", true);
			this.pSample_GreatZeusFSLoop = this.GetPhantomSample("SND_GreatZeusFSLoop", true);
			this.pSample_GZeusExtraSpin = this.GetPhantomSample("SND_GZeusExtraSpin", true);
			this.pSample_wildanimation = this.GetPhantomSample("SND_wildanimation", true);
			this.pSample_ZeusEndTransition = this.GetPhantomSample("SND_ZeusEndTransition", true);
			// The loaders come last and read the two text assets registered in InitAssetConfigs.
			this.pCoords = this.GetCoordLoader("GreatZeusUnityScreenCoords");
			this.pMaths = this.GetMathLoader("GreatZeus96MathData", false, false);
		}
	}
}
