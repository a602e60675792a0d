/*
 * Declares and fills every art, animation, font, sound and data reference one slot game needs, as
 * public fields that other code reads. InitAssetConfigs registers the bundle and the names of the
 * files to load from it. InitializeAssets then looks each item up by those same names and stores
 * it in a field. Tile maps are fetched first because the AnimatingTileMap objects built next wrap
 * them, and each symbol animation array is indexed by casting a Symbol value. A name changed in
 * one method has to be changed in the other, or that lookup will not find the registered file.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies
{

	/// <summary>
	/// Asset map for Wild Huskies assets
	/// </summary>
	public class WildHuskiesAssetMap : AssetMap
	{
		/// <summary>
		/// Plain textures are each fetched once by a single name in InitializeAssets; the
		/// FS-prefixed ones are the free-spin counterparts of the main ones.
		/// </summary>
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_FSReelFrame;
		public PhantomTexture pTexture_ReelPlate;
		public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_TallyScreen;
		public PhantomTexture pTexture_BonusInPlay;
		public PhantomTexture pTexture_IntroText;
		public PhantomTexture pTexture_FiveOfAKind;
		public PhantomTexture pTexture_WildHuskiesLogo;
		public PhantomTexture pTexture_PickOneGreyButton;
		public PhantomTexture pTexture_PickOneGreyEmpty;
		/// <summary>
		/// Built from the twelve names in s1, in that order, so its tiles line up with the Symbol
		/// values that index pAnims_Main.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;
		/// <summary>
		/// Built from the twelve names in s2; the free-spin static symbols read their tiles from
		/// here.
		/// </summary>
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_FreeGameSymbol;
		public PhantomTileMap pTileMap_FGAnticipationSymbol;
		public PhantomTileMap pTileMap_FSFGRetriggerSymbol;
		public PhantomTileMap pTileMap_FSWildSymbol;
		public PhantomTileMap pTileMap_WildSymbol;
		public PhantomTileMap pTileMap_PickOneOpen;
		public PhantomTileMap pTileMap_PickOneLoop;
		public PhantomTileMap pTileMap_PickOneIntro;
		public PhantomTileMap pTileMap_TransitionOut;
		public PhantomTileMap pTileMap_BonusSymbol;
		/// <summary>
		/// Twelve entries, one per Symbol value, used for the main reels; every slot is filled in
		/// InitializeAssets.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;
		/// <summary>
		/// Twelve entries for the free-spin reels, indexed the same way as pAnims_Main but built
		/// over the FS tile maps.
		/// </summary>
		public AnimatingTileMap[] pAnims_Free;
		public AnimatingTileMap[] pAnims_FGAnticipation;
		public AnimatingTileMap[] pAnims_FSFGRetriggerSymbol;
		/// <summary>
		/// Three separate AnimatingTileMap objects, built in one loop over the same PickOneLoop
		/// tile map.
		/// </summary>
		public AnimatingTileMap[] pAnim_PickOneLoop;
		public AnimatingTileMap pAnim_PickOneOpen;
		public PhantomFont pFont_GreyPickNumber;
		public PhantomFont pFont_PickNumber;
		public PhantomFont pFont_Tally;
		/// <summary>
		/// The five-slot initializer is replaced by a fresh array of the same size at the start of
		/// InitializeAssets, then filled with the five help pages.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[5];
		/// <summary>
		/// Filled by casting the four BorderPosition members to indices, so those members must map
		/// to 0 through 3.
		/// </summary>
		public PhantomTexture[] pTextures_ReelPlateBorders = new PhantomTexture[4];
		/// <summary>
		/// Ten slots: the first nine are filled in a loop and the tenth separately, because its
		/// number has two digits.
		/// </summary>
		public PhantomSample[] pSamples_Frenzy = new PhantomSample[10];
		/// <summary>
		/// Nine slots, one for each registered SND_Rack_1 to SND_Rack_9 sample.
		/// </summary>
		public PhantomSample[] pSamples_BangUps = new PhantomSample[9];
		/// <summary>
		/// Three slots, filled from the three QH_FG_Anticipation samples.
		/// </summary>
		public PhantomSample[] pSamples_PickOneHit = new PhantomSample[3];
		/// <summary>
		/// Three slots, filled from the three Mustang_Anticipation samples.
		/// </summary>
		public PhantomSample[] pSamples_BonusHit = new PhantomSample[3];
		public PhantomSample pSample_BagRagsIntro;
		public PhantomSample pSample_BagRagsOutro;
		public PhantomSample pSample_JadeIntro;
		public PhantomSample pSample_JadeOutro;
		public PhantomSample pSample_JadePick;
		public PhantomSample pSample_JadeWait;
		public PhantomSample pSample_NorvaTixStart;
		public PhantomSample pSample_ReelStop;
		public PhantomSample pSample_SJSFGRack;
		public PhantomSample pSample_SJSFGRackEnd;
		public PhantomSample pSample_SlateSymbol;
		public PhantomSample pSample_WoHo;
		public PhantomSample pSample_WH_SLOT_INTRO;
		/// <summary>
		/// Read from the WildHuskies96 text asset, and set last in InitializeAssets.
		/// </summary>
		public MathLoader mathLoader_WH;
		/// <summary>
		/// Read from the WildHuskiesCords text asset.
		/// </summary>
		public CoordLoader coordLoader_WH;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public WildHuskiesAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Initialize the configs for all assets needed by this game
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs the base setup first, so that this game's config is appended after anything the
			// base adds.
			base.InitAssetConfigs();
			// Every file registered below goes into this one bundle config.
			AssetConfig assetConfig = new AssetConfig("WildHuskies.unity3d");
			// The helper requests numbered JSON files under each prefix; the counts 8, 1 and 9 set
			// how many are requested for Alpha, Font and NonAlpha.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 8);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 9);
			// The text asset that GetMathLoader reads by the same name at the end of
			// InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("WildHuskies96", AssetType.Text));
			// The text asset that GetCoordLoader reads by the same name.
			assetConfig.AddFileToLoad(new AssetData("WildHuskiesCords", AssetType.Text));
			// Each audio entry pairs a key with an asset name; InitializeAssets looks samples up
			// by the SND_ key. These ten Frenzy keys feed pSamples_Frenzy.
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_01b", "Frenzy_01b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_02b", "Frenzy_02b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_03b", "Frenzy_03b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_04b", "Frenzy_04b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_05b", "Frenzy_05b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_06b", "Frenzy_06b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_07b", "Frenzy_07b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_08b", "Frenzy_08b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_09b", "Frenzy_09b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Frenzy_10b", "Frenzy_10b", AssetType.Audio));
			// The intro and outro pair that goes to pSample_BagRagsIntro and pSample_BagRagsOutro.
			assetConfig.AddFileToLoad(new AssetData("SND_GB_BagRags_Intro", "GB_BagRags_Intro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GB_BagRags_Outro", "GB_BagRags_Outro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_JadeIntro", "JadeIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_JadeOutro", "JadeOutro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_JadePick", "JadePick", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_JadeWait", "JadeWait", AssetType.Audio));
			// These three keys fill pSamples_BonusHit in order.
			assetConfig.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_01", "Mustang_Anticipation_01", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_02", "Mustang_Anticipation_02", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Mustang_Anticipation_03", "Mustang_Anticipation_03", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_pick_hit1a", "pick_hit1a", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_pick_hit1b", "pick_hit1b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_pick_hit1d", "pick_hit1d", AssetType.Audio));
			// These three keys fill pSamples_PickOneHit in order.
			assetConfig.AddFileToLoad(new AssetData("SND_QH_FG_Anticipation_1b", "QH_FG_Anticipation_1b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_QH_FG_Anticipation_2b", "QH_FG_Anticipation_2b", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_QH_FG_Anticipation_3b", "QH_FG_Anticipation_3b", AssetType.Audio));
			// Rack_1 to Rack_9 feed pSamples_BangUps; the loop in InitializeAssets builds these
			// keys from its counter.
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_1", "Rack_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_2", "Rack_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_3", "Rack_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_4", "Rack_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_5", "Rack_5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_6", "Rack_6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_7", "Rack_7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_8", "Rack_8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Rack_9", "Rack_9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_norvatixStart", "norvatixStart", AssetType.Audio));
			// The key keeps a capital R while the asset name is lower case, and InitializeAssets
			// uses this exact key.
			assetConfig.AddFileToLoad(new AssetData("SND_Reelstop", "reelstop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_SJSFGRack", "SJSFGRack", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_SJSFGRackEnd", "SJSFGRackEnd", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Slate_Symbol_02", "Slate_Symbol_02", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WoHo", "WoHo", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WH_SLOT_INTRO", "WH_SLOT_INTRO", AssetType.Audio));
			// The config is added to the list only after every file has been registered on it.
			this.assetConfigs.Add (assetConfig);
		}

		/// <summary>
		/// Initialize all the assets needed by the game
		/// </summary>
		protected override void InitializeAssets()
		{
			// The loop builds names "HelpScreen_01" through "HelpScreen_05": i = 0 gives
			// "HelpScreen_0" + "1". The fixed "0" only fits page numbers below 10.
			this.pTextures_HelpPage = new PhantomTexture[5];
			for (int i = 0; i < 5; i++) {
				this.pTextures_HelpPage[i] = this.GetPhantomTextureFromJSON("HelpScreen_0" + (i + 1).ToString());
			}

			// Each border texture goes to the slot named by its BorderPosition, not in the order
			// the lines are written.
			this.pTextures_ReelPlateBorders[(int)BorderPosition.BorderPositionTop] = this.GetPhantomTextureFromJSON("BackgroundTop");
			this.pTextures_ReelPlateBorders[(int)BorderPosition.BorderPositionLeft] = this.GetPhantomTextureFromJSON("BackgroundLeft");
			this.pTextures_ReelPlateBorders[(int)BorderPosition.BorderPositionBottom] = this.GetPhantomTextureFromJSON("BackgroundBottom");
			this.pTextures_ReelPlateBorders[(int)BorderPosition.BorderPositionRight] = this.GetPhantomTextureFromJSON("BackgroundRight");
			this.pTexture_ReelPlate = this.GetPhantomTextureFromJSON("ReelPlate");
			this.pTexture_FSReelPlate = this.GetPhantomTextureFromJSON("FSReelPlate");
			this.pTexture_ReelFrame = this.GetPhantomTextureFromJSON("ReelFrame");
			this.pTexture_FSReelFrame = this.GetPhantomTextureFromJSON("FSReelFrame");
			this.pTexture_TallyScreen = this.GetPhantomTextureFromJSON("TallyScreen");
			this.pTexture_BonusInPlay = this.GetPhantomTextureFromJSON("BonusInPlay");
			this.pTexture_IntroText = this.GetPhantomTextureFromJSON("IntroText");
			this.pTexture_FiveOfAKind = this.GetPhantomTextureFromJSON("FiveOfAKind");
			this.pTexture_WildHuskiesLogo = this.GetPhantomTextureFromJSON("WildHuskiesLogo");
			// Frames 25 and 26 of the PickOneLoop art are also kept as stand-alone textures, for
			// the grey button and grey empty looks.
			this.pTexture_PickOneGreyButton = this.GetPhantomTextureFromJSON("PickOneLoop_25");
			this.pTexture_PickOneGreyEmpty = this.GetPhantomTextureFromJSON("PickOneLoop_26");
			// Each count sets how many numbered frame names the helper builds for that tile map.
			// The matching AnimatingTileMap calls below pass one less: 13 and 12 for
			// FreeGameSymbol, 30 and 29 for the wild symbols, 36 and 35 for PickOneOpen.
			this.pTileMap_FreeGameSymbol = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FreeGameSymbol_", 13));
			this.pTileMap_FGAnticipationSymbol = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FGAnticipationSymbol_", 9));
			this.pTileMap_FSFGRetriggerSymbol = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FSFGRetriggerSymbol_", 10));
			this.pTileMap_FSWildSymbol = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("FSWildSymbol_", 30));
			this.pTileMap_WildSymbol = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildSymbol_", 30));
			this.pTileMap_PickOneOpen = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PickOneOpen_", 36));
			this.pTileMap_PickOneLoop = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PickOneLoop_", 26));
			this.pTileMap_PickOneIntro = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PickOneIntro_", 31));
			this.pTileMap_TransitionOut = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TransitionOut_", 27));
			this.pTileMap_BonusSymbol = this.GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusSymbol_", 17));
			// Both lists hold twelve names in the same symbol order, because the static entries
			// below pass (int)Symbol values against these tile maps. The bonus symbol uses its
			// first animation frame, "BonusSymbol_01", in both lists.
			string[] s1 = new string[] {"WildSymbol", "KodaJunoSymbol", "HuskyStareSymbol", "SnowFlakeSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", "NineSymbol", "BonusSymbol_01", "FreeGameSymbol"};
			string[] s2 = new string[] { "FSWildSymbol", "FSKadoJunoSymbol", "FSHuskyStareSymbol", "FSSnowFlakeSymbol", "FSAceSymbol", "FSKingSymbol", "FSQueenSymbol", "FSJackSymbol", "FSTenSymbol", "FSNineSymbol", "BonusSymbol_01", "FSFreeGameSymbol"};
			// These must be built before the pAnims arrays, which take them as constructor
			// arguments.
			this.pTileMap_MainStaticSymbols = this.GetPhantomTileMap(s1);
			this.pTileMap_FreeStaticSymbols = this.GetPhantomTileMap(s2);
			this.pAnims_Main = new AnimatingTileMap[12];
			// Wild, bonus and free-game symbols get their own animated tile map, passed twice,
			// with a frame count. The other symbols pass the static map, null, and their own
			// Symbol value.
			this.pAnims_Main[(int)Symbol.SymbolWild] = new AnimatingTileMap(this.pTileMap_WildSymbol, this.pTileMap_WildSymbol, 0, 0, 29, 16f, false, 0f, 0, 0);
			this.pAnims_Main[(int)Symbol.SymbolKadoJuno] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolKadoJuno, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolHuskyStare] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolHuskyStare, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolSnowFlake] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolSnowFlake, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolAce] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolAce, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolKing] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolKing, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolQueen] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolQueen, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolJack] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolJack, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolTen] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolTen, 0, 0, 16f);
			this.pAnims_Main[(int)Symbol.SymbolNine] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, (int)Symbol.SymbolNine, 0, 0, 16f);
			// BonusSymbol has 17 frames, and 16 is passed here.
			this.pAnims_Main[(int)Symbol.SymbolBonus] = new AnimatingTileMap(this.pTileMap_BonusSymbol, this.pTileMap_BonusSymbol, 0, 0, 16, 16f, false, 0f, 0, 0);
			this.pAnims_Main[(int)Symbol.SymbolFreeGame] = new AnimatingTileMap(this.pTileMap_FreeGameSymbol, this.pTileMap_FreeGameSymbol, 0, 0, 12, 16f, false, 0f, 0, 0);
			this.pAnims_Free = new AnimatingTileMap[12];
			// Free spins use the FS wild art but share the same bonus symbol animation as the main
			// reels.
			this.pAnims_Free[(int)Symbol.SymbolWild] = new AnimatingTileMap(this.pTileMap_FSWildSymbol, this.pTileMap_FSWildSymbol, 0, 0, 29, 16f, false, 0f, 0, 0);
			this.pAnims_Free[(int)Symbol.SymbolKadoJuno] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolKadoJuno, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolHuskyStare] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolHuskyStare, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolSnowFlake] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolSnowFlake, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolAce] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolAce, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolKing] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolKing, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolQueen] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolQueen, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolJack] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolJack, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolTen] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolTen, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolNine] = new AnimatingTileMap(this.pTileMap_FreeStaticSymbols, null, (int)Symbol.SymbolNine, 0, 0, 16f);
			this.pAnims_Free[(int)Symbol.SymbolBonus] = new AnimatingTileMap(this.pTileMap_BonusSymbol, this.pTileMap_BonusSymbol, 0, 0, 16, 16f, false, 0f, 0, 0);
			// In free spins the free-game slot is built over the retrigger tile map, with no
			// second map and 0 where the main reels pass 12.
			this.pAnims_Free[(int)Symbol.SymbolFreeGame] = new AnimatingTileMap(this.pTileMap_FSFGRetriggerSymbol, null, 0, 0, 0, 16f);
			// Each of these three arrays gets three independent instances from the single loop
			// below.
			this.pAnim_PickOneLoop = new AnimatingTileMap[3];
			this.pAnims_FGAnticipation = new AnimatingTileMap[3];
			this.pAnims_FSFGRetriggerSymbol = new AnimatingTileMap[3];

			for (int i = 0; i < 3; i++)
			{
				// The loop-animation instances use the shorter constructor at 16f, while the
				// anticipation and retrigger ones use 12f and an extra false argument.
				this.pAnim_PickOneLoop[i] = new AnimatingTileMap(this.pTileMap_PickOneLoop, 0, 23, 16f);
				this.pAnims_FGAnticipation[i] = new AnimatingTileMap(this.pTileMap_FGAnticipationSymbol, 0, 8, 12f, false);
				this.pAnims_FSFGRetriggerSymbol[i] = new AnimatingTileMap(this.pTileMap_FSFGRetriggerSymbol, 0, 9, 12f, false);
			}

			// Only one open animation exists, unlike the three loop instances.
			this.pAnim_PickOneOpen = new AnimatingTileMap(this.pTileMap_PickOneOpen, 0, 35, 16f, false);

			// All three fonts are read from the same "Font1" source, each under its own font name.
			this.pFont_GreyPickNumber = this.GetPhantomFont("Font1", "GPickNumberFont");
			this.pFont_PickNumber = this.GetPhantomFont("Font1", "PickNumberFont");
			this.pFont_Tally = this.GetPhantomFont("Font1", "TallyFont");
			// One loop fills both arrays: i = 0 gives "SND_Frenzy_01b" and "SND_Rack_1", and i = 8
			// gives "SND_Frenzy_09b" and "SND_Rack_9". That fills all nine bang-up slots and nine
			// of the ten Frenzy slots.
			for (int i = 0; i < 9; i++)
			{
				this.pSamples_Frenzy[i] = this.GetPhantomSample("SND_Frenzy_0" + (i + 1).ToString() + "b", true);
				this.pSamples_BangUps[i] = this.GetPhantomSample("SND_Rack_" + (i + 1).ToString(), true);
			}
			// "SND_Frenzy_10b" is added by hand, because the loop's fixed leading "0" would build
			// "SND_Frenzy_010b".
			this.pSamples_Frenzy[9] = this.GetPhantomSample("SND_Frenzy_10b", true);
			// The three hit sounds are stored at indices 0 to 2 in the same order they were
			// registered.
			this.pSamples_PickOneHit[0] = this.GetPhantomSample("SND_QH_FG_Anticipation_1b", true);
			this.pSamples_PickOneHit[1] = this.GetPhantomSample("SND_QH_FG_Anticipation_2b", true);
			this.pSamples_PickOneHit[2] = this.GetPhantomSample("SND_QH_FG_Anticipation_3b", true);
			this.pSamples_BonusHit[0] = this.GetPhantomSample("SND_Mustang_Anticipation_01", true);
			this.pSamples_BonusHit[1] = this.GetPhantomSample("SND_Mustang_Anticipation_02", true);
			this.pSamples_BonusHit[2] = this.GetPhantomSample("SND_Mustang_Anticipation_03", true);
			// The single samples below each use the exact SND_ key registered in InitAssetConfigs.
			this.pSample_BagRagsIntro = this.GetPhantomSample("SND_GB_BagRags_Intro", true);
			this.pSample_BagRagsOutro = this.GetPhantomSample("SND_GB_BagRags_Outro", true);
			this.pSample_JadeIntro = this.GetPhantomSample("SND_JadeIntro", true);
			this.pSample_JadeOutro = this.GetPhantomSample("SND_JadeOutro", true);
			this.pSample_JadePick = this.GetPhantomSample("SND_JadePick", true);
			this.pSample_JadeWait = this.GetPhantomSample("SND_JadeWait", true);
			this.pSample_NorvaTixStart = this.GetPhantomSample("SND_norvatixStart", true);
			this.pSample_ReelStop = this.GetPhantomSample("SND_Reelstop", true);
			this.pSample_SJSFGRack = this.GetPhantomSample("SND_SJSFGRack", true);
			this.pSample_SJSFGRackEnd = this.GetPhantomSample("SND_SJSFGRackEnd", true);
			this.pSample_SlateSymbol = this.GetPhantomSample("SND_Slate_Symbol_02", true);
			this.pSample_WoHo = this.GetPhantomSample("SND_WoHo", true);
			this.pSample_WH_SLOT_INTRO = this.GetPhantomSample("SND_WH_SLOT_INTRO", true);
			// The loaders are created last, from the two text assets registered in
			// InitAssetConfigs.
			this.coordLoader_WH = this.GetCoordLoader("WildHuskiesCords");
			this.mathLoader_WH = this.GetMathLoader("WildHuskies96", false, false);
		}
	}
}
