/*
 * Declares the asset map for one slot game: it lists what to load from a single asset bundle, then
 * turns each loaded name into a typed public field that other game code reads. InitAssetConfigs
 * builds one AssetConfig and adds it to the inherited assetConfigs collection. InitializeAssets
 * then looks names up through the base-class getters and groups the results into textures, tile
 * maps, animations, fonts, samples, particles and two loaders. The two methods are tied only by
 * string keys: every sample, particle, coordinate and math name resolved in InitializeAssets is
 * one that InitAssetConfigs registers, so renaming a key means changing both places.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes
{
	/// <summary>
	/// Asset map for this game. Nearly all members are public fields that callers index directly,
	/// so the slot layouts filled in InitializeAssets act as a contract with the code that reads
	/// them.
	/// </summary>
	public class EightyEightFortunesAssetMap : AssetMap
	{
		/// <summary>
		/// Does nothing beyond handing the atlas to AssetMap; all loading and lookup is driven by
		/// the two overrides below.
		/// </summary>
		public EightyEightFortunesAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Builds the load list for the bundle. It registers three JSON groups, four particle
		/// systems wrapped as NewPhantomParticleSystem, one audio entry per sound, and two text
		/// files, then publishes the config through assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Only one AssetConfig is created, so every asset this map resolves later has to come
			// from this one bundle.
			AssetConfig assetConfig = new AssetConfig("EightyEightFortunes.unity3d");
			// The trailing number is the count of JSON files added for that group: 17 for
			// AlphaAssets, 12 for NonAlphaAssets and 1 for Fonts. If files are added to or removed
			// from a group, this count has to change with them.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "AlphaAssets", 17);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlphaAssets", 12);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
			// The four particle assets are wrapped with their target type so GetNewParticleSystem
			// can later find them by these same names: BigWinCoinSpray, BatsR2, BatsR3 and BatsR4.
			assetConfig.AddFileToLoad(new WrappedAssetData("BigWinCoinSpray", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("BatsR2", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("BatsR3", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("BatsR4", typeof(NewPhantomParticleSystem)));
			// Each audio entry pairs a lookup key with the "SND_" prefix and the bare file name.
			// For example, InitializeAssets asks for "SND_alarm", and this entry maps that key to
			// the file "alarm".
			assetConfig.AddFileToLoad(new AssetData("SND_alarm", "alarm", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_allup", "allup", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying", "Bat_flying", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying_gong_reel_1", "Bat_flying_gong_reel_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying_gong_reel_2", "Bat_flying_gong_reel_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying_gong_reel_3", "Bat_flying_gong_reel_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying_gong_reel_4", "Bat_flying_gong_reel_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying_gong_reel_5", "Bat_flying_gong_reel_5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Bat_flying_reel_stop", "Bat_flying_reel_stop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_coin_burst", "coin_burst", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Coin_select", "Coin_select", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_coins_feature_sound", "coins_feature_sound", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_countdown", "countdown", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_increment_1", "credit_increment_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_increment_2", "credit_increment_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_increment_3", "credit_increment_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_credit_increment_4", "credit_increment_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_feature_trigger", "feature_trigger", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_feature_wait", "feature_wait", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gamble_win1", "gamble_win1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gamble_win2", "gamble_win2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gamble_win3", "gamble_win3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gamble_win4", "gamble_win4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gamble_win5", "gamble_win5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gong_reel_1", "gong_reel_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gong_reel_2", "gong_reel_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gong_reel_3", "gong_reel_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gong_reel_4", "gong_reel_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gong_reel_5", "gong_reel_5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_grand_jackpot", "grand_jackpot", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot_hit", "jackpot_hit", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_lid_closing", "lid_closing", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_lid_closing_long", "lid_closing_long", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_major_jackpot", "major_jackpot", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_mini_jackpot", "mini_jackpot", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_minor_jackpot", "minor_jackpot", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_multigame_game_selection", "multigame_game_selection", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reel_stop", "reel_stop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ServiceButton_Click", "ServiceButton_Click", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_ticket_collect_tune", "ticket_collect_tune", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_wild_cash_winner", "wild_cash_winner", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win1", "win1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win10", "win10", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win11", "win11", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win12", "win12", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win13", "win13", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win14", "win14", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win15", "win15", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win16", "win16", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win2", "win2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win3", "win3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win4", "win4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win5", "win5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win6", "win6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win7", "win7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win8", "win8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_win9", "win9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_wina", "wina", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_winb", "winb", AssetType.Audio));
			// Intro clip. It follows the same SND_ key and bare file name pattern as the clips
			// above, and it is resolved last among the samples.
			assetConfig.AddFileToLoad(new AssetData("SND_88F_SLOT_INTRO", "88F_SLOT_INTRO", AssetType.Audio));
			// The two text assets use the single-name AssetData form. The first is read by
			// GetCoordLoader and the second by GetMathLoader at the end of InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("88FortunesUNITY_ScreenCoords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("88Fortunes96", AssetType.Text));
			// Nothing is published until every entry has been added, so the finished config is
			// appended to the inherited list in one step.
			this.assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Resolves registered names into fields in a fixed order. Textures come first, then name
		/// arrays and tile maps, then AnimatingTileMap instances built on those tile maps, then
		/// fonts, then samples, then sample arrays that reuse the sample fields, then particles and
		/// loaders. Anything that is constructed from another field must come after that field is
		/// assigned.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Only slots 0 to 3 of the help-page array are filled here, from Page1 to Page4.
			this.pTextures_HelpPages[0] = this.GetPhantomTextureFromJSON("Page1");
			this.pTextures_HelpPages[1] = this.GetPhantomTextureFromJSON("Page2");
			this.pTextures_HelpPages[2] = this.GetPhantomTextureFromJSON("Page3");
			this.pTextures_HelpPages[3] = this.GetPhantomTextureFromJSON("Page4");
			// The progressive meter slots take their textures in reverse order. Slot 0 gets
			// ProgressiveMeter_04 and slot 3 gets ProgressiveMeter_01.
			this.pTextures_ProgressiveMeters[0] = this.GetPhantomTextureFromJSON("ProgressiveMeter_04");
			this.pTextures_ProgressiveMeters[1] = this.GetPhantomTextureFromJSON("ProgressiveMeter_03");
			this.pTextures_ProgressiveMeters[2] = this.GetPhantomTextureFromJSON("ProgressiveMeter_02");
			this.pTextures_ProgressiveMeters[3] = this.GetPhantomTextureFromJSON("ProgressiveMeter_01");
			// Each navigation and help button has four slots, and several slots share one texture
			// name. For Previous, slots 0 and 1 both use PreviousButton_02, slot 2 uses _01 and
			// slot 3 uses _03.
			this.pTexture_PaychartNavigationButtons_Previous[0] = this.GetPhantomTextureFromJSON("PreviousButton_02");
			this.pTexture_PaychartNavigationButtons_Previous[1] = this.GetPhantomTextureFromJSON("PreviousButton_02");
			this.pTexture_PaychartNavigationButtons_Previous[2] = this.GetPhantomTextureFromJSON("PreviousButton_01");
			this.pTexture_PaychartNavigationButtons_Previous[3] = this.GetPhantomTextureFromJSON("PreviousButton_03");
			// For ReturnToGame, slots 0 and 1 use ReturnButton_01 and slots 2 and 3 use
			// ReturnButton_02.
			this.pTexture_PaychartNavigationButtons_ReturnToGame[0] = this.GetPhantomTextureFromJSON("ReturnButton_01");
			this.pTexture_PaychartNavigationButtons_ReturnToGame[1] = this.GetPhantomTextureFromJSON("ReturnButton_01");
			this.pTexture_PaychartNavigationButtons_ReturnToGame[2] = this.GetPhantomTextureFromJSON("ReturnButton_02");
			this.pTexture_PaychartNavigationButtons_ReturnToGame[3] = this.GetPhantomTextureFromJSON("ReturnButton_02");
			this.pTexture_PaychartNavigationButtons_Next[0] = this.GetPhantomTextureFromJSON("NextButton_02");
			this.pTexture_PaychartNavigationButtons_Next[1] = this.GetPhantomTextureFromJSON("NextButton_02");
			this.pTexture_PaychartNavigationButtons_Next[2] = this.GetPhantomTextureFromJSON("NextButton_01");
			this.pTexture_PaychartNavigationButtons_Next[3] = this.GetPhantomTextureFromJSON("NextButton_03");
			// The Help button repeats its middle texture: slot 0 uses HelpButton_02, slots 1 and 2
			// use HelpButton_03, and slot 3 uses HelpButton_01.
			this.pTexture_UIButtons_Help[0] = this.GetPhantomTextureFromJSON("HelpButton_02");
			this.pTexture_UIButtons_Help[1] = this.GetPhantomTextureFromJSON("HelpButton_03");
			this.pTexture_UIButtons_Help[2] = this.GetPhantomTextureFromJSON("HelpButton_03");
			this.pTexture_UIButtons_Help[3] = this.GetPhantomTextureFromJSON("HelpButton_01");
			this.pTexture_ReelPlateDrawable = this.GetPhantomTextureFromJSON("BaseReelPlate");
			this.pTexture_FSReelPlateDrawable = this.GetPhantomTextureFromJSON("FGReelPlate");
			this.pTexture_JackpotBG = this.GetPhantomTextureFromJSON("JackpotFeatureBackground");
			this.pTexture_ReelWayL = this.GetPhantomTextureFromJSON("ReelWaysLeft");
			this.pTexture_ReelWayR = this.GetPhantomTextureFromJSON("ReelWaysRight");
			this.pTexture_Credits = this.GetPhantomTextureFromJSON("BaseBetMeter");
			this.pTexture_Bet = this.GetPhantomTextureFromJSON("BaseCreditMeter");
			this.pTexture_Win = this.GetPhantomTextureFromJSON("BaseWinMeter");
			this.pTexture_InfoTextBabyPickem = this.GetPhantomTextureFromJSON("FeatureInfoText");
			this.pTexture_PlaqueBorder = this.GetPhantomTextureFromJSON("PlaqueBorder");
			// Thirteen symbol names, with positions 0 to 12. Each position is the symbol index
			// later passed to the matching pAnimTilemap_Main entry, so the order here matters.
			string[] staticSymbolNames = new string[]
			{
				"FuBat",
				"GoldPhoenix",
				"GoldShip",
				"GoldTurtle",
				"GoldIngot",
				"Coin",
				"Ace",
				"King",
				"Queen",
				"Jack",
				"Ten",
				"Nine",
				"GongBase_01"
			};
			// Matches staticSymbolNames position by position, with 13 entries. Index 0 keeps
			// FuBat, indexes 1 to 4 use the Reel-suffixed names, indexes 5 to 11 all share "Reel",
			// and index 12 uses GongBase_11 where the static list uses GongBase_01.
			string[] emptySymbolNames = new string[]
			{
				"FuBat",
				"GoldPhoenixReel",
				"GoldShipReel",
				"GoldTurtleReel",
				"GoldIngotReel",
				"Reel",
				"Reel",
				"Reel",
				"Reel",
				"Reel",
				"Reel",
				"Reel",
				"GongBase_11"
			};
			// Ping-pong frame order: CoinLoop_01 up to _19, then _18 back down to _02, for 36
			// entries in all. Because both end frames appear only once, wrapping from the last
			// entry (index 35, _02) to the first (_01) continues the back-and-forth motion without
			// a doubled frame.
			string[] coinLoopNames = new string[]
			{
				"CoinLoop_01",
				"CoinLoop_02",
				"CoinLoop_03",
				"CoinLoop_04",
				"CoinLoop_05",
				"CoinLoop_06",
				"CoinLoop_07",
				"CoinLoop_08",
				"CoinLoop_09",
				"CoinLoop_10",
				"CoinLoop_11",
				"CoinLoop_12",
				"CoinLoop_13",
				"CoinLoop_14",
				"CoinLoop_15",
				"CoinLoop_16",
				"CoinLoop_17",
				"CoinLoop_18",
				"CoinLoop_19",
				"CoinLoop_18",
				"CoinLoop_17",
				"CoinLoop_16",
				"CoinLoop_15",
				"CoinLoop_14",
				"CoinLoop_13",
				"CoinLoop_12",
				"CoinLoop_11",
				"CoinLoop_10",
				"CoinLoop_09",
				"CoinLoop_08",
				"CoinLoop_07",
				"CoinLoop_06",
				"CoinLoop_05",
				"CoinLoop_04",
				"CoinLoop_03",
				"CoinLoop_02"
			};
			// Background names in Mini, Minor, Major, Grand order, which is the same order as
			// tallyTextNames. Index i of each tile map is meant to go with index i of the other.
			string[] tallyBackgroundNames = new string[]
			{
				"MiniPlaque",
				"MinorPlaque",
				"MajorPaque",
				"GrandPlaque"
			};
			string[] tallyTextNames = new string[]
			{
				"MiniJackpot",
				"MinorJackpot",
				"MajorJackpot",
				"GrandJackpot"
			};
			// The count passed for each generated array is paired with the last argument of its
			// AnimatingTileMap below. FuBatSymbol_ uses 31 and frame 30, GongBase_ and GongTop_
			// use 38 and 37, PotShimmerLoop_ uses 31 and 30, FreeGamesLoop_ uses 21 and 20, and
			// the glow arrays use 8 and 7. When a count changes, that argument has to change too.
			string[] fuBatWildNames = AssetMapHelper.CreateStringArrayForAsset("FuBatSymbol_", 31);
			string[] gongBaseNames = AssetMapHelper.CreateStringArrayForAsset("GongBase_", 38);
			string[] gongTopNames = AssetMapHelper.CreateStringArrayForAsset("GongTop_", 38);
			// Seven coin-burst sequences, A to G, with 26 names each. They fill
			// pTileMap_CoinBursts slots 0 to 6 in letter order.
			string[] coinBurstANames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstA_", 26);
			string[] coinBurstBNames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstB_", 26);
			string[] coinBurstCNames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstC_", 26);
			string[] coinBurstDNames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstD_", 26);
			string[] coinBurstENames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstE_", 26);
			string[] coinBurstFNames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstF_", 26);
			string[] coinBurstGNames = AssetMapHelper.CreateStringArrayForAsset("CoinBurstG_", 26);
			// The flip sequences (13 names) and glow sequences (8 names) are declared in the same
			// Peach, Fish, Ingot, Bat order. Slot i of pTileMap_CoinFlips and slot i of
			// pTileMap_CoinGlows therefore come from the same item.
			string[] fuPeachNames = AssetMapHelper.CreateStringArrayForAsset("FuPeach_", 13);
			string[] fuFishNames = AssetMapHelper.CreateStringArrayForAsset("FuFish_", 13);
			string[] fuIngotNames = AssetMapHelper.CreateStringArrayForAsset("FuIngot_", 13);
			string[] fuBatNames = AssetMapHelper.CreateStringArrayForAsset("FuBat_", 13);
			string[] fuPeachGlowNames = AssetMapHelper.CreateStringArrayForAsset("FuPeachGlow_", 8);
			string[] fuFishGlowNames = AssetMapHelper.CreateStringArrayForAsset("FuFishGlow_", 8);
			string[] fuIngotGlowNames = AssetMapHelper.CreateStringArrayForAsset("FuIngotGlow_", 8);
			string[] fuBatGlowNames = AssetMapHelper.CreateStringArrayForAsset("FuBatGlow_", 8);
			string[] potBaseNames = AssetMapHelper.CreateStringArrayForAsset("PotBase_", 12);
			string[] potLidNames = AssetMapHelper.CreateStringArrayForAsset("PotLid_", 12);
			string[] potBurstLoopNames = AssetMapHelper.CreateStringArrayForAsset("PotBurstLoop_", 19);
			string[] potShimmerLoopNames = AssetMapHelper.CreateStringArrayForAsset("PotShimmerLoop_", 31);
			string[] potCoinsNames = AssetMapHelper.CreateStringArrayForAsset("PotCoins_", 10);
			string[] freeGamesNames = AssetMapHelper.CreateStringArrayForAsset("FreeGames_", 18);
			string[] freeGamesLoopNames = AssetMapHelper.CreateStringArrayForAsset("FreeGamesLoop_", 21);
			// Tile maps have to be built before the AnimatingTileMap constructors below, because
			// those constructors take these fields as arguments.
			this.pTileMap_MainStaticSymbols = this.GetPhantomTileMap(staticSymbolNames);
			// Built from the 13-entry empty-symbol list, so its indexes line up with
			// pTileMap_MainStaticSymbols.
			this.pTileMap_EmptyPayingSymbols = this.GetPhantomTileMap(emptySymbolNames);
			this.pTileMap_FubatWild = this.GetPhantomTileMap(fuBatWildNames);
			this.pTileMap_GongBase = this.GetPhantomTileMap(gongBaseNames);
			this.pTileMap_GongTop = this.GetPhantomTileMap(gongTopNames);
			this.pTileMap_CoinLoop = this.GetPhantomTileMap(coinLoopNames);
			this.pTileMap_TallyBG = this.GetPhantomTileMap(tallyBackgroundNames);
			this.pTileMap_TallyText = this.GetPhantomTileMap(tallyTextNames);
			this.pTileMap_PotBase = this.GetPhantomTileMap(potBaseNames);
			this.pTileMap_PotLid = this.GetPhantomTileMap(potLidNames);
			this.pTileMap_PotBurstLoop = this.GetPhantomTileMap(potBurstLoopNames);
			this.pTileMap_PotShimmerLoop = this.GetPhantomTileMap(potShimmerLoopNames);
			this.pTileMap_PotCoins = this.GetPhantomTileMap(potCoinsNames);
			this.pTileMap_FreeGames = this.GetPhantomTileMap(freeGamesNames);
			this.pTileMap_FreeGamesLoop = this.GetPhantomTileMap(freeGamesLoopNames);
			// The slot index follows the letter: slot 0 is A and slot 6 is G, which fills all
			// seven slots of the array.
			this.pTileMap_CoinBursts[0] = this.GetPhantomTileMap(coinBurstANames);
			this.pTileMap_CoinBursts[1] = this.GetPhantomTileMap(coinBurstBNames);
			this.pTileMap_CoinBursts[2] = this.GetPhantomTileMap(coinBurstCNames);
			this.pTileMap_CoinBursts[3] = this.GetPhantomTileMap(coinBurstDNames);
			this.pTileMap_CoinBursts[4] = this.GetPhantomTileMap(coinBurstENames);
			this.pTileMap_CoinBursts[5] = this.GetPhantomTileMap(coinBurstFNames);
			this.pTileMap_CoinBursts[6] = this.GetPhantomTileMap(coinBurstGNames);
			// Flip slots in order: 0 is Peach, 1 is Fish, 2 is Ingot, 3 is Bat.
			this.pTileMap_CoinFlips[0] = this.GetPhantomTileMap(fuPeachNames);
			this.pTileMap_CoinFlips[1] = this.GetPhantomTileMap(fuFishNames);
			this.pTileMap_CoinFlips[2] = this.GetPhantomTileMap(fuIngotNames);
			this.pTileMap_CoinFlips[3] = this.GetPhantomTileMap(fuBatNames);
			// Glow slots use the same order. The glow animations further down bind slot 0 to Mini,
			// 1 to Minor, 2 to Major and 3 to Grand.
			this.pTileMap_CoinGlows[0] = this.GetPhantomTileMap(fuPeachGlowNames);
			this.pTileMap_CoinGlows[1] = this.GetPhantomTileMap(fuFishGlowNames);
			this.pTileMap_CoinGlows[2] = this.GetPhantomTileMap(fuIngotGlowNames);
			this.pTileMap_CoinGlows[3] = this.GetPhantomTileMap(fuBatGlowNames);
			// One AnimatingTileMap per symbol, with 13 slots to match the 13 names in
			// staticSymbolNames. The third argument of each entry equals its own slot index.
			this.pAnimTilemap_Main = new AnimatingTileMap[13];
			// Symbol 0 is one of only two entries given a second tile map and a nonzero last
			// frame. Here that is the FuBatSymbol_ sequence with frame 30, which is the highest
			// index of its 31 names.
			this.pAnimTilemap_Main[0] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, this.pTileMap_FubatWild, 0, 0, 30, 16f);
			// Symbols 1 to 11 pass null as the second tile map and 0 as the last frame, which
			// leaves them with the static tile only.
			this.pAnimTilemap_Main[1] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f);
			this.pAnimTilemap_Main[2] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f);
			this.pAnimTilemap_Main[3] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
			this.pAnimTilemap_Main[4] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
			this.pAnimTilemap_Main[5] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			this.pAnimTilemap_Main[6] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			this.pAnimTilemap_Main[7] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			this.pAnimTilemap_Main[8] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			this.pAnimTilemap_Main[9] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
			this.pAnimTilemap_Main[10] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
			this.pAnimTilemap_Main[11] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f);
			// Symbol 12 is the other animated entry. It uses the 38-name GongBase_ sequence, and
			// 37 is that sequence's last zero-based index.
			this.pAnimTilemap_Main[12] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, this.pTileMap_GongBase, 12, 0, 37, 16f);
			// The standalone animations use the shorter constructor, which takes a single tile
			// map, a first frame, a last frame, 16f and true. Here the range 0 to 35 covers all 36
			// entries of the ping-pong coinLoopNames list.
			this.pAnim_CoinLoop = new AnimatingTileMap(this.pTileMap_CoinLoop, 0, 35, 16f, true);
			// The last-frame values 30, 20 and 37 each equal the name count minus one for the
			// PotShimmerLoop_, FreeGamesLoop_ and GongTop_ arrays.
			this.pAnim_PotShimmer = new AnimatingTileMap(this.pTileMap_PotShimmerLoop, 0, 30, 16f, true);
			this.pAnim_FreeGamesLoop = new AnimatingTileMap(this.pTileMap_FreeGamesLoop, 0, 20, 16f, true);
			this.pAnim_GongTop = new AnimatingTileMap(this.pTileMap_GongTop, 0, 37, 16f, true);
			// Each glow animation runs frames 0 to 7 of one slot of pTileMap_CoinGlows. The slot
			// order sets which glow goes with which jackpot: Peach with Mini, Fish with Minor,
			// Ingot with Major, Bat with Grand.
			this.pAnim_CoinGlow_Mini = new AnimatingTileMap(this.pTileMap_CoinGlows[0], 0, 7, 16f, true);
			this.pAnim_CoinGlow_Minor = new AnimatingTileMap(this.pTileMap_CoinGlows[1], 0, 7, 16f, true);
			this.pAnim_CoinGlow_Major = new AnimatingTileMap(this.pTileMap_CoinGlows[2], 0, 7, 16f, true);
			this.pAnim_CoinGlow_Grand = new AnimatingTileMap(this.pTileMap_CoinGlows[3], 0, 7, 16f, true);
			// All five fonts come from the same "Fonts1" source and are told apart only by their
			// name prefix.
			this.pFont_MessageBarFont = this.GetPhantomFont("Fonts1", "MessageBarFont_");
			this.pFont_MeterFont = this.GetPhantomFont("Fonts1", "MeterFont_");
			this.pFont_ProgressiveMeterFont = this.GetPhantomFont("Fonts1", "ProgressiveMeterFont_");
			this.pFont_TopProgressiveMeterFont = this.GetPhantomFont("Fonts1", "TopProgressiveMeterFont_");
			this.pFont_JackpotFont = this.GetPhantomFont("Fonts1", "JackpotFont_");
			// Each key must match an SND_ entry registered in InitAssetConfigs. Every call passes
			// true as the second argument.
			this.pSample_alarm = this.GetPhantomSample("SND_alarm", true);
			this.pSample_allup = this.GetPhantomSample("SND_allup", true);
			this.pSample_Bat_flying = this.GetPhantomSample("SND_Bat_flying", true);
			this.pSample_Bat_flying_gong_reel_1 = this.GetPhantomSample("SND_Bat_flying_gong_reel_1", true);
			this.pSample_Bat_flying_gong_reel_2 = this.GetPhantomSample("SND_Bat_flying_gong_reel_2", true);
			this.pSample_Bat_flying_gong_reel_3 = this.GetPhantomSample("SND_Bat_flying_gong_reel_3", true);
			this.pSample_Bat_flying_gong_reel_4 = this.GetPhantomSample("SND_Bat_flying_gong_reel_4", true);
			this.pSample_Bat_flying_gong_reel_5 = this.GetPhantomSample("SND_Bat_flying_gong_reel_5", true);
			this.pSample_Bat_flying_reel_stop = this.GetPhantomSample("SND_Bat_flying_reel_stop", true);
			// The reel_stop2, 3 and 4 fields load the same SND_Bat_flying_reel_stop key as
			// reel_stop. This gives four separate PhantomSample objects for one clip.
			this.pSample_Bat_flying_reel_stop2 = this.GetPhantomSample("SND_Bat_flying_reel_stop", true);
			this.pSample_Bat_flying_reel_stop3 = this.GetPhantomSample("SND_Bat_flying_reel_stop", true);
			this.pSample_Bat_flying_reel_stop4 = this.GetPhantomSample("SND_Bat_flying_reel_stop", true);
			this.pSample_coin_burst = this.GetPhantomSample("SND_coin_burst", true);
			this.pSample_Coin_select = this.GetPhantomSample("SND_Coin_select", true);
			this.pSample_coins_feature_sound = this.GetPhantomSample("SND_coins_feature_sound", true);
			this.pSample_countdown = this.GetPhantomSample("SND_countdown", true);
			this.pSample_credit_increment_1 = this.GetPhantomSample("SND_credit_increment_1", true);
			this.pSample_credit_increment_2 = this.GetPhantomSample("SND_credit_increment_2", true);
			this.pSample_credit_increment_3 = this.GetPhantomSample("SND_credit_increment_3", true);
			this.pSample_credit_increment_4 = this.GetPhantomSample("SND_credit_increment_4", true);
			this.pSample_feature_trigger = this.GetPhantomSample("SND_feature_trigger", true);
			this.pSample_feature_wait = this.GetPhantomSample("SND_feature_wait", true);
			this.pSample_gamble_win1 = this.GetPhantomSample("SND_gamble_win1", true);
			this.pSample_gamble_win2 = this.GetPhantomSample("SND_gamble_win2", true);
			this.pSample_gamble_win3 = this.GetPhantomSample("SND_gamble_win3", true);
			this.pSample_gamble_win4 = this.GetPhantomSample("SND_gamble_win4", true);
			this.pSample_gamble_win5 = this.GetPhantomSample("SND_gamble_win5", true);
			this.pSample_gong_reel_1 = this.GetPhantomSample("SND_gong_reel_1", true);
			this.pSample_gong_reel_2 = this.GetPhantomSample("SND_gong_reel_2", true);
			this.pSample_gong_reel_3 = this.GetPhantomSample("SND_gong_reel_3", true);
			this.pSample_gong_reel_4 = this.GetPhantomSample("SND_gong_reel_4", true);
			this.pSample_gong_reel_5 = this.GetPhantomSample("SND_gong_reel_5", true);
			this.pSample_grand_jackpot = this.GetPhantomSample("SND_grand_jackpot", true);
			this.pSample_jackpot_hit = this.GetPhantomSample("SND_jackpot_hit", true);
			this.pSample_lid_closing = this.GetPhantomSample("SND_lid_closing", true);
			this.pSample_lid_closing_long = this.GetPhantomSample("SND_lid_closing_long", true);
			this.pSample_major_jackpot = this.GetPhantomSample("SND_major_jackpot", true);
			this.pSample_mini_jackpot = this.GetPhantomSample("SND_mini_jackpot", true);
			this.pSample_minor_jackpot = this.GetPhantomSample("SND_minor_jackpot", true);
			this.pSample_multigame_game_selection = this.GetPhantomSample("SND_multigame_game_selection", true);
			this.pSample_reel_stop = this.GetPhantomSample("SND_reel_stop", true);
			this.pSample_ServiceButton_Click = this.GetPhantomSample("SND_ServiceButton_Click", true);
			this.pSample_ticket_collect_tune = this.GetPhantomSample("SND_ticket_collect_tune", true);
			this.pSample_wild_cash_winner = this.GetPhantomSample("SND_wild_cash_winner", true);
			this.pSample_win1 = this.GetPhantomSample("SND_win1", true);
			this.pSample_win10 = this.GetPhantomSample("SND_win10", true);
			this.pSample_win11 = this.GetPhantomSample("SND_win11", true);
			this.pSample_win12 = this.GetPhantomSample("SND_win12", true);
			this.pSample_win13 = this.GetPhantomSample("SND_win13", true);
			this.pSample_win14 = this.GetPhantomSample("SND_win14", true);
			this.pSample_win15 = this.GetPhantomSample("SND_win15", true);
			this.pSample_win16 = this.GetPhantomSample("SND_win16", true);
			this.pSample_win2 = this.GetPhantomSample("SND_win2", true);
			this.pSample_win3 = this.GetPhantomSample("SND_win3", true);
			this.pSample_win4 = this.GetPhantomSample("SND_win4", true);
			this.pSample_win5 = this.GetPhantomSample("SND_win5", true);
			this.pSample_win6 = this.GetPhantomSample("SND_win6", true);
			this.pSample_win7 = this.GetPhantomSample("SND_win7", true);
			this.pSample_win8 = this.GetPhantomSample("SND_win8", true);
			this.pSample_win9 = this.GetPhantomSample("SND_win9", true);
			this.pSample_wina = this.GetPhantomSample("SND_wina", true);
			this.pSample_winb = this.GetPhantomSample("SND_winb", true);
			this.pSample_88F_SLOT_INTRO = this.GetPhantomSample("SND_88F_SLOT_INTRO", true);
			// Slot i holds the sample for win(i+1), in numeric order rather than field declaration
			// order. For example, slot 9 holds pSample_win10. Only win1 to win15 go into the 15
			// slots; win16, wina and winb stay as individual fields.
			this.pSamples_Bangups[0] = this.pSample_win1;
			this.pSamples_Bangups[1] = this.pSample_win2;
			this.pSamples_Bangups[2] = this.pSample_win3;
			this.pSamples_Bangups[3] = this.pSample_win4;
			this.pSamples_Bangups[4] = this.pSample_win5;
			this.pSamples_Bangups[5] = this.pSample_win6;
			this.pSamples_Bangups[6] = this.pSample_win7;
			this.pSamples_Bangups[7] = this.pSample_win8;
			this.pSamples_Bangups[8] = this.pSample_win9;
			this.pSamples_Bangups[9] = this.pSample_win10;
			this.pSamples_Bangups[10] = this.pSample_win11;
			this.pSamples_Bangups[11] = this.pSample_win12;
			this.pSamples_Bangups[12] = this.pSample_win13;
			this.pSamples_Bangups[13] = this.pSample_win14;
			this.pSamples_Bangups[14] = this.pSample_win15;
			// Slot i holds gong_reel_(i+1), so slot 0 is gong_reel_1 and slot 4 is gong_reel_5.
			this.pSamples_GongTrigs[0] = this.pSample_gong_reel_1;
			this.pSamples_GongTrigs[1] = this.pSample_gong_reel_2;
			this.pSamples_GongTrigs[2] = this.pSample_gong_reel_3;
			this.pSamples_GongTrigs[3] = this.pSample_gong_reel_4;
			this.pSamples_GongTrigs[4] = this.pSample_gong_reel_5;
			// Slots 0 to 3 hold the four separately loaded bat reel-stop samples.
			this.pSamples_BatReelStop[0] = this.pSample_Bat_flying_reel_stop;
			this.pSamples_BatReelStop[1] = this.pSample_Bat_flying_reel_stop2;
			this.pSamples_BatReelStop[2] = this.pSample_Bat_flying_reel_stop3;
			this.pSamples_BatReelStop[3] = this.pSample_Bat_flying_reel_stop4;
			// Slot 4 reuses the same object as slot 0, so anything done to one of these slots
			// affects the other.
			this.pSamples_BatReelStop[4] = this.pSample_Bat_flying_reel_stop;
			// Same slot rule as pSamples_GongTrigs: slot i holds Bat_flying_gong_reel_(i+1).
			this.pSamples_GongBatFlyTrigs[0] = this.pSample_Bat_flying_gong_reel_1;
			this.pSamples_GongBatFlyTrigs[1] = this.pSample_Bat_flying_gong_reel_2;
			this.pSamples_GongBatFlyTrigs[2] = this.pSample_Bat_flying_gong_reel_3;
			this.pSamples_GongBatFlyTrigs[3] = this.pSample_Bat_flying_gong_reel_4;
			this.pSamples_GongBatFlyTrigs[4] = this.pSample_Bat_flying_gong_reel_5;
			// These names must match the four WrappedAssetData entries registered as
			// NewPhantomParticleSystem in InitAssetConfigs.
			this.pParticle_BigWin = this.GetNewParticleSystem("BigWinCoinSpray");
			this.pParticle_BatsR2 = this.GetNewParticleSystem("BatsR2");
			this.pParticle_BatsR3 = this.GetNewParticleSystem("BatsR3");
			this.pParticle_BatsR4 = this.GetNewParticleSystem("BatsR4");
			// Both loaders read the text assets registered at the end of InitAssetConfigs. The
			// math loader also receives two false flags.
			this.pCoords = this.GetCoordLoader("88FortunesUNITY_ScreenCoords");
			this.pMaths = this.GetMathLoader("88Fortunes96", false, false);
		}

		/// <summary>
		/// Coordinate loader built from the "88FortunesUNITY_ScreenCoords" text asset; it is
		/// assigned near the end of InitializeAssets.
		/// </summary>
		public CoordLoader pCoords;

		/// <summary>
		/// Math loader built from the "88Fortunes96" text asset.
		/// </summary>
		public MathLoader pMaths;

		public PhantomTexture pTexture_ReelPlateDrawable;

		public PhantomTexture pTexture_FSReelPlateDrawable;

		public PhantomTexture pTexture_JackpotBG;

		public PhantomTexture pTexture_ReelWayL;

		public PhantomTexture pTexture_ReelWayR;

		public PhantomTexture pTexture_Credits;

		public PhantomTexture pTexture_Bet;

		public PhantomTexture pTexture_Win;

		public PhantomTexture pTexture_InfoTextBabyPickem;

		public PhantomTexture pTexture_PlaqueBorder;

		/// <summary>
		/// Static symbol tiles in staticSymbolNames order. All 13 pAnimTilemap_Main entries use
		/// this tile map as their first argument.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;

		/// <summary>
		/// Tile map whose indexes line up with pTileMap_MainStaticSymbols, built from
		/// emptySymbolNames.
		/// </summary>
		public PhantomTileMap pTileMap_EmptyPayingSymbols;

		/// <summary>
		/// FuBatSymbol_ frame sequence. Only pAnimTilemap_Main[0] animates through it.
		/// </summary>
		public PhantomTileMap pTileMap_FubatWild;

		/// <summary>
		/// GongBase_ frame sequence, animated by pAnimTilemap_Main[12].
		/// </summary>
		public PhantomTileMap pTileMap_GongBase;

		public PhantomTileMap pTileMap_GongTop;

		public PhantomTileMap pTileMap_CoinLoop;

		public PhantomTileMap pTileMap_TallyBG;

		public PhantomTileMap pTileMap_TallyText;

		public PhantomTileMap pTileMap_FreeGames;

		public PhantomTileMap pTileMap_FreeGamesLoop;

		public PhantomTileMap pTileMap_PotBase;

		public PhantomTileMap pTileMap_PotLid;

		public PhantomTileMap pTileMap_PotBurstLoop;

		public PhantomTileMap pTileMap_PotShimmerLoop;

		public PhantomTileMap pTileMap_PotCoins;

		/// <summary>
		/// Holds 13 entries indexed by symbol, allocated inside InitializeAssets rather than in a
		/// field initializer, so it is null until that method runs.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;

		/// <summary>
		/// Animation over all 36 ping-pong CoinLoop entries, frames 0 to 35.
		/// </summary>
		public AnimatingTileMap pAnim_CoinLoop;

		public AnimatingTileMap pAnim_PotShimmer;

		/// <summary>
		/// The four glow animations draw on pTileMap_CoinGlows slots 0 to 3, in Mini, Minor, Major,
		/// Grand order.
		/// </summary>
		public AnimatingTileMap pAnim_CoinGlow_Mini;

		public AnimatingTileMap pAnim_CoinGlow_Minor;

		public AnimatingTileMap pAnim_CoinGlow_Major;

		public AnimatingTileMap pAnim_CoinGlow_Grand;

		public AnimatingTileMap pAnim_FreeGamesLoop;

		public AnimatingTileMap pAnim_GongTop;

		/// <summary>
		/// Each of these four-slot texture arrays is allocated here and filled in InitializeAssets.
		/// Some slots share the same texture name.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];

		public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];

		public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];

		public PhantomTexture[] pTexture_UIButtons_Help = new PhantomTexture[4];

		public PhantomTexture[] pTextures_HelpPages = new PhantomTexture[6];

		/// <summary>
		/// Filled in reverse: slot 0 holds ProgressiveMeter_04 and slot 3 holds
		/// ProgressiveMeter_01.
		/// </summary>
		public PhantomTexture[] pTextures_ProgressiveMeters = new PhantomTexture[4];

		/// <summary>
		/// Seven slots, filled from coin-burst sequences A to G in letter order.
		/// </summary>
		public PhantomTileMap[] pTileMap_CoinBursts = new PhantomTileMap[7];

		/// <summary>
		/// Slots 0 to 3 hold the Peach, Fish, Ingot and Bat flip sequences, the same order as
		/// pTileMap_CoinGlows.
		/// </summary>
		public PhantomTileMap[] pTileMap_CoinFlips = new PhantomTileMap[4];

		/// <summary>
		/// Glow sequences in Peach, Fish, Ingot, Bat order. The four pAnim_CoinGlow fields wrap
		/// slots 0 to 3.
		/// </summary>
		public PhantomTileMap[] pTileMap_CoinGlows = new PhantomTileMap[4];

		public PhantomFont pFont_MessageBarFont;

		public PhantomFont pFont_MeterFont;

		public PhantomFont pFont_ProgressiveMeterFont;

		public PhantomFont pFont_TopProgressiveMeterFont;

		public PhantomFont pFont_JackpotFont;

		/// <summary>
		/// Every sample field starts as a fresh PhantomSample and is replaced by the
		/// GetPhantomSample result in InitializeAssets. Until then it holds that default object
		/// rather than null.
		/// </summary>
		public PhantomSample pSample_alarm = new PhantomSample();

		public PhantomSample pSample_allup = new PhantomSample();

		public PhantomSample pSample_Bat_flying = new PhantomSample();

		public PhantomSample pSample_Bat_flying_gong_reel_1 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_gong_reel_2 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_gong_reel_3 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_gong_reel_4 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_gong_reel_5 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_reel_stop = new PhantomSample();

		/// <summary>
		/// Loaded from the same clip key as pSample_Bat_flying_reel_stop, but it is a separate
		/// object, and it fills slot 1 of pSamples_BatReelStop.
		/// </summary>
		public PhantomSample pSample_Bat_flying_reel_stop2 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_reel_stop3 = new PhantomSample();

		public PhantomSample pSample_Bat_flying_reel_stop4 = new PhantomSample();

		public PhantomSample pSample_coin_burst = new PhantomSample();

		public PhantomSample pSample_Coin_select = new PhantomSample();

		public PhantomSample pSample_coins_feature_sound = new PhantomSample();

		public PhantomSample pSample_countdown = new PhantomSample();

		public PhantomSample pSample_credit_increment_1 = new PhantomSample();

		public PhantomSample pSample_credit_increment_2 = new PhantomSample();

		public PhantomSample pSample_credit_increment_3 = new PhantomSample();

		public PhantomSample pSample_credit_increment_4 = new PhantomSample();

		public PhantomSample pSample_feature_trigger = new PhantomSample();

		public PhantomSample pSample_feature_wait = new PhantomSample();

		public PhantomSample pSample_gamble_win1 = new PhantomSample();

		public PhantomSample pSample_gamble_win2 = new PhantomSample();

		public PhantomSample pSample_gamble_win3 = new PhantomSample();

		public PhantomSample pSample_gamble_win4 = new PhantomSample();

		public PhantomSample pSample_gamble_win5 = new PhantomSample();

		public PhantomSample pSample_gong_reel_1 = new PhantomSample();

		public PhantomSample pSample_gong_reel_2 = new PhantomSample();

		public PhantomSample pSample_gong_reel_3 = new PhantomSample();

		public PhantomSample pSample_gong_reel_4 = new PhantomSample();

		public PhantomSample pSample_gong_reel_5 = new PhantomSample();

		public PhantomSample pSample_grand_jackpot = new PhantomSample();

		public PhantomSample pSample_jackpot_hit = new PhantomSample();

		public PhantomSample pSample_lid_closing = new PhantomSample();

		public PhantomSample pSample_lid_closing_long = new PhantomSample();

		public PhantomSample pSample_major_jackpot = new PhantomSample();

		public PhantomSample pSample_mini_jackpot = new PhantomSample();

		public PhantomSample pSample_minor_jackpot = new PhantomSample();

		public PhantomSample pSample_multigame_game_selection = new PhantomSample();

		public PhantomSample pSample_reel_stop = new PhantomSample();

		public PhantomSample pSample_ServiceButton_Click = new PhantomSample();

		public PhantomSample pSample_ticket_collect_tune = new PhantomSample();

		public PhantomSample pSample_wild_cash_winner = new PhantomSample();

		public PhantomSample pSample_win1 = new PhantomSample();

		public PhantomSample pSample_win10 = new PhantomSample();

		public PhantomSample pSample_win11 = new PhantomSample();

		public PhantomSample pSample_win12 = new PhantomSample();

		public PhantomSample pSample_win13 = new PhantomSample();

		public PhantomSample pSample_win14 = new PhantomSample();

		public PhantomSample pSample_win15 = new PhantomSample();

		public PhantomSample pSample_win16 = new PhantomSample();

		public PhantomSample pSample_win2 = new PhantomSample();

		public PhantomSample pSample_win3 = new PhantomSample();

		public PhantomSample pSample_win4 = new PhantomSample();

		public PhantomSample pSample_win5 = new PhantomSample();

		public PhantomSample pSample_win6 = new PhantomSample();

		public PhantomSample pSample_win7 = new PhantomSample();

		public PhantomSample pSample_win8 = new PhantomSample();

		public PhantomSample pSample_win9 = new PhantomSample();

		public PhantomSample pSample_wina = new PhantomSample();

		public PhantomSample pSample_winb = new PhantomSample();

		public PhantomSample pSample_88F_SLOT_INTRO = new PhantomSample();

		/// <summary>
		/// Fifteen slots, win1 to win15 in numeric order, filled from the individual win sample
		/// fields.
		/// </summary>
		public PhantomSample[] pSamples_Bangups = new PhantomSample[15];

		/// <summary>
		/// Five slots, Bat_flying_gong_reel_1 to _5, with slot i holding clip i+1.
		/// </summary>
		public PhantomSample[] pSamples_GongBatFlyTrigs = new PhantomSample[5];

		/// <summary>
		/// Five slots, gong_reel_1 to _5, with slot i holding clip i+1.
		/// </summary>
		public PhantomSample[] pSamples_GongTrigs = new PhantomSample[5];

		/// <summary>
		/// Five slots where 0 and 4 point to the same sample. Slots 1 to 3 are the stop2 to stop4
		/// fields.
		/// </summary>
		public PhantomSample[] pSamples_BatReelStop = new PhantomSample[5];

		/// <summary>
		/// The four particle systems are assigned by name from the wrapped entries in
		/// InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem pParticle_BigWin;

		public NewPhantomParticleSystem pParticle_BatsR2;

		public NewPhantomParticleSystem pParticle_BatsR3;

		public NewPhantomParticleSystem pParticle_BatsR4;
	}
}
