using System.Linq;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPBWS;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts;
using RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda;
using UnityEngine;
using Xunit;

public class VelranexGamesKToWTests
{
	/// <summary>
	/// Loads a game as its scene holds it: its controller on the parent object brings the slot
	/// game, which loads from the bundles given (registered as the app registers them once
	/// downloaded) and is given credits when it asks for money.
	/// </summary>
	/// <summary>
	/// The game waits for the player's touch before its free games start, and the touch starts them.
	/// </summary>
	internal static void TouchToStartTheFreeGames(SGSlotGameInterface slot, SlotGame game)
	{
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		EngineHost.RunFrames(600);
		Assert.False((bool)doingFreeSpins.GetValue(game));
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));
	}

	internal static TGame LoadGame<TController, TGame>(out SGSlotGameInterface slot, params string[] bundles)
		where TController : MonoBehaviour, ISGSlotGameController where TGame : SlotGame
	{
		return HydraFamilyTests.LoadGame<TGame>(typeof(TController), out slot, bundles);
	}

	/// <summary>
	/// Thunderhorn HD's free spins end: its free strips (made for this build) retrigger rarely
	/// enough (with the bonus twice a reel, more spins were added than played).
	/// </summary>
	[Fact]
	public void ThunderhornHDFreeSpinsEnd()
	{
		SGSlotGameInterface slot;
		ThunderhornHDSlotGame game = LoadGame<HDSlotThunderhornHDGameController, ThunderhornHDSlotGame>(out slot, "HydraBase", "HydraVelranex", "ThunderhornHD");
		ColossalAndRainbowRichesTests.PlayTheFreeSpinsToTheirEnd(game, slot, ThunderhornHDEnum.SYMBOL_BONUS, 0, 2, 4);
	}

	[Fact]
	public void WildHuskiesBetsOnItsFiftyLinesOfFourRowsAndSpins()
	{
		SGSlotGameInterface slot;
		WildHuskiesSlotGame game = LoadGame<SDSlotWildHuskiesGameController, WildHuskiesSlotGame>(out slot, "HydraBase", "HydraVelranex", "WildHuskies");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		long lBet = slot.BetPerLine;
		Assert.Equal(lBet * 50, slot.TotalBet);

		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.Equal(100000 - lBet * 50, slot.Bankroll);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void MoonGoddessWheelTurnsToTheChosenStopShowsItsPrizeAndEnds()
	{
		SGSlotGameInterface slot;
		MoonGoddessSlotGame game = LoadGame<MoonGoddessGameController, MoonGoddessSlotGame>(out slot, "HydraBase", "HydraVelranex", "MoonGoddess");
		MoonGoddessWheelBonus wheel = (MoonGoddessWheelBonus)typeof(MoonGoddessSlotGame).GetField("pWheelBonusRound", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		MoonGoddessMathModel math = (MoonGoddessMathModel)game.mathModel;
		int[] prizeTypes = math.GetWheelProbs();
		int creditStop = System.Array.IndexOf(prizeTypes, 5);
		int jackpotStop = System.Array.IndexOf(prizeTypes, 0);

		// A credit stop: the strip turns past the pointer and stops on it, showing its prize times the total bet.
		wheel.ActivateBonusRound(PhantomUtil.PhantomGetTimeMS(), 0, 250, 5, creditStop, false);
		Assert.Equal(MoonGoddessWheelBonus.STATE_INTRO, wheel.UpdateLogic());
		Assert.True(EngineHost.RunUntil(() => wheel.UpdateLogic() == MoonGoddessWheelBonus.STATE_SHOWING_PRIZE, 600));
		Assert.Equal(creditStop, wheel.GetStopUnderPointer());
		Assert.Equal(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(math.GetWheelPrizeValue(creditStop) * 250L, false, true), wheel.GetPrizeText(creditStop));
		Assert.True(EngineHost.RunUntil(() => wheel.UpdateLogic() == MoonGoddessWheelBonus.STATE_FINISHED, 600));
		Assert.False(wheel.IsActive());

		// A jackpot tile names its prize by its art alone; with insta-spins the round ends at once.
		Assert.Equal(string.Empty, wheel.GetPrizeText(jackpotStop));
		wheel.ActivateBonusRound(PhantomUtil.PhantomGetTimeMS(), 0, 250, 5, jackpotStop, true);
		wheel.UpdateLogic();
		wheel.UpdateLogic();
		Assert.Equal(jackpotStop, wheel.GetStopUnderPointer());
		Assert.Equal(MoonGoddessWheelBonus.STATE_FINISHED, wheel.UpdateLogic());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Moon Goddess's free games line holds each moon and goddess of reels 2 to 4: a reel showing
	/// both gives four symbols, whose line is shown without a throw.
	/// </summary>
	[Fact]
	public void MoonGoddessShowsAFreeGamesLineOfFourSymbols()
	{
		SGSlotGameInterface slot;
		MoonGoddessSlotGame game = LoadGame<MoonGoddessGameController, MoonGoddessSlotGame>(out slot, "HydraBase", "HydraVelranex", "MoonGoddess");
		MoonGoddessPaylineRenderer renderer = (MoonGoddessPaylineRenderer)typeof(MoonGoddessSlotGame).GetField("m_PaylineRenderer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		HydraReelSet reelSet = ((PhantomArrayList<HydraReelSet>)typeof(HydraReelSlotGame).GetField("pListReelSets", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game)).At(0);
		WinningLineInfo line = new WinningLineInfo();
		line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
		int[][] cells = { new[] { 1, 2 }, new[] { 1, 4 }, new[] { 2, 3 }, new[] { 3, 3 } };
		foreach (int[] cell in cells)
		{
			symbols.Add(reelSet.GetHydraSymbolImage(cell[0], cell[1]));
			line.AddSymbolOfInterest(cell[0], cell[1]);
		}
		line.winningSymbolCount = symbols.Size();
		line.SetSymbolsInPayline(symbols);

		renderer.CreatePayline(line);
		renderer.Draw();
		renderer.Reset();
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void ShadowPrincessMysteryWildsTakeDistinctPositionsWhichThePrincessMarksOneByOne()
	{
		SGSlotGameInterface slot;
		ShadowPrincessSlotGame game = LoadGame<ShadowPrincessGameController, ShadowPrincessSlotGame>(out slot, "HydraBase", "HydraVelranex", "ShadowPrincess");
		ShadowPrincessMathModel math = (ShadowPrincessMathModel)game.mathModel;
		for (int i = 0; i < 200 && !math.GetMysteryFeature_TriggeredThisSpin(); i++)
			math.RollMysteryFeature();
		Assert.True(math.GetMysteryFeature_TriggeredThisSpin());

		// Between three and six positions, each a distinct cell of the five reels of four rows (rows from 1).
		SlotSymbolPosition[] positions = math.GetMysteryFeature_RevealLocations();
		Assert.InRange(positions.Length, 3, 6);
		Assert.Equal(positions.Length, positions.Select(p => p.reel * 10 + p.row).Distinct().Count());
		Assert.All(positions, p => { Assert.InRange(p.reel, 0, 4); Assert.InRange(p.row, 1, 4); });

		// The reveal marks them one after the other, 250 ms apart, and lasts until the last overlay has faded in.
		ShadowPrincessMysteryFeature feature = (ShadowPrincessMysteryFeature)typeof(ShadowPrincessSlotGame).GetField("mysteryFeature_BonusHelper", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		float duration = feature.StartMysteryReveal(PhantomUtil.PhantomGetTimeMS(), positions, game.GetAppropriateReelSet(), game.GetAppropriateReelSetController(), false);
		Assert.Equal(positions.Length * 250f + 200f, duration);
		Assert.Equal(positions.Length, feature.GetNumberOfOverlays());
		feature.ClearOverlays();
		Assert.Equal(0, feature.GetNumberOfOverlays());

		// A spin with no mystery wilds has no positions.
		for (int i = 0; i < 200 && math.GetMysteryFeature_TriggeredThisSpin(); i++)
			math.RollMysteryFeature();
		Assert.Null(math.GetMysteryFeature_RevealLocations());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TetrisBlocksOfEveryShapeFitTheWindowAndTheirCellsTakeTheBlockSymbol()
	{
		SGSlotGameInterface slot;
		TetrisSuperJackpotsSlotGame game = LoadGame<TetrisSuperJackpotsGameController, TetrisSuperJackpotsSlotGame>(out slot, "HydraBase", "HydraVelranex", "TetrisSuperJackpots");
		TetrisSuperJackpotsMathModel math = (TetrisSuperJackpotsMathModel)game.mathModel;

		// Every shape finds a place in the seven-row window.
		for (int type = 0; type < TetrisSuperJackpotsSlotEnums.FIXED_TETROMINO_COUNT; type++)
		{
			math.iCheatTetrominoScreenID = type;
			TetrisSuperJackpotsFixedTetromino block = Assert.Single(math.GetTetrominoes(false));
			Assert.True(block.IsValidPosition());
		}

		// Every block symbol drawn has its logo on the bonus trigger (a sixth one threw as the next spin began, debug seed 35).
		for (int draw = 0; draw < 60; draw++)
		{
			Assert.InRange(math.GetTetrominoSymbolReplacement(-1), 1, TetrisSuperJackpotsSlotEnums.LAYERS_Trigger_Logo.Length);
		}

		// The block symbol drawn for the spin, and the reel set turning the block's four cells into it before the pays.
		int symbol = math.GetTetrominoSymbolReplacement(-1);
		Assert.Equal(symbol, math.iTetrominoSymbolTracking);
		math.iCheatTetrominoScreenID = 0;
		TetrisSuperJackpotsFixedTetromino square = math.GetTetrominoes(false)[0];
		TetrisSuperJackpotsReelSet reels = (TetrisSuperJackpotsReelSet)game.GetReelSet(0);
		reels.SetSymbolsActive(symbol, new System.Collections.Generic.List<HydraSymbol>(square.symbols_Tetrimino));
		Assert.All(square.symbols_Tetrimino, c => Assert.Equal(symbol, reels.GetSymbolImageIndex(c.SymbolPosition.reel, c.SymbolPosition.row)));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TetrisBonusSymbolsOnEveryReelStartTheFreeGames()
	{
		// The bonus symbol of reel 4 came after three counted ones and took hit sprite 3 of three: it threw as it landed.
		SGSlotGameInterface slot;
		TetrisSuperJackpotsSlotGame game = LoadGame<TetrisSuperJackpotsGameController, TetrisSuperJackpotsSlotGame>(out slot, "HydraBase", "HydraVelranex", "TetrisSuperJackpots");
		HydraReelSet reels = game.GetReelSet(0);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(TetrisSuperJackpotsSlotEnums.SYMBOL_BONUS, reels.GetReel(i).FirstRenderedRow) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		System.Collections.Generic.List<string> exceptions = new System.Collections.Generic.List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += logged;
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == TetrisSuperJackpotsSlotEnums.BONUS_TRANSITION_IN, 3000));
		Application.logMessageReceived -= logged;
		Assert.Empty(exceptions);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void WinningHeartsBonusSymbolsStartTheFreeGamesOnATouchOnTheFreeReels()
	{
		SGSlotGameInterface slot;
		WinningHeartsSlotGame game = LoadGame<WinningHeartsGameController, WinningHeartsSlotGame>(out slot, "HydraBase", "HydraVelranex", "WinningHearts");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", flags);

		// A bonus symbol on every reel of the base set.
		HydraReelSet reels = game.GetReelSet(WinningHeartsSlotEnums.REEL_SET_MAIN);
		CheatSymbolOnEveryReel(reels, WinningHeartsSlotEnums.SYMBOL_BONUS);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == WinningHeartsSlotEnums.BONUS_ID_TRANS, 3000));
		Assert.Equal(3, game.GetNumberOfSymbols(WinningHeartsSlotEnums.REEL_SET_MAIN, WinningHeartsSlotEnums.SYMBOL_BONUS, true));

		// The game waits for the player's touch before the free games start.
		TouchToStartTheFreeGames(slot, game);

		// Three bonus symbols give the free games of the math's table, on the free reels.
		Assert.Equal(((WinningHeartsMathModel)game.mathModel).GetNumberOfInitialFreeSpins(3), (int)freeSpins.GetValue(game));
		Assert.True(game.GetReelSet(WinningHeartsSlotEnums.REEL_SET_FREE).GetIsActive());
		Assert.False(reels.GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Forces the next spin of a reel set to land the given symbol on every reel.
	/// </summary>
	static void CheatSymbolOnEveryReel(HydraReelSet reels, int symbol)
	{
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(symbol) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
	}

	[Fact]
	public void SuperRedPhoenixPickedPhoenixGivesItsFreeGamesAndMultipliesTheirPays()
	{
		SGSlotGameInterface slot;
		SuperRedPhoenixSlotGame game = LoadGame<SlotSuperRedPhoenixGameController, SuperRedPhoenixSlotGame>(out slot, "HydraBase", "HydraVelranex", "SuperRedPhoenix");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", flags);
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", flags);

		CheatSymbolOnEveryReel(game.GetReelSet(SuperRedPhoenixSlotEnums.REELSET_Base), SuperRedPhoenixSlotEnums.SYMBOL_BONUS);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == SuperRedPhoenixSlotEnums.BONUS_FS_Pick, 3000));

		// Nothing is picked until the player touches a phoenix: the purple one here.
		EngineHost.RunFrames(300);
		Assert.Equal(SuperRedPhoenixSlotEnums.BONUS_FS_Pick, game.GetCurrentBonusID());
		Assert.Equal(1, game.GetMultiplierForPayout());
		PhantomRect purple = ((SuperRedPhoenixAssetMap)typeof(SuperRedPhoenixSlotGame).GetField("assetMap", flags).GetValue(game)).pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_PickUmPurple_ClickRect);
		slot.Enabled = true;
		EngineHost.SetMousePosition(new Vector3(purple.Center().x * 1280, (1f - purple.Center().y) * 720, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));

		PhantomPickemPrize prize = ((SuperRedPhoenixMathModel)game.mathModel).GetFreeSpinsAndMult(SuperRedPhoenixSlotEnums.PICKUM_PURPLE);
		Assert.Equal((int)prize.iPrizeValue, (int)freeSpins.GetValue(game));
		Assert.Equal(prize.iPrizeType, game.GetMultiplierForPayout());
		Assert.True(game.GetReelSet(SuperRedPhoenixSlotEnums.REELSET_FreeSpins).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void LadyRobinHoodArrowsBuildTheShieldsPieceByPieceOrAtOnceOnABullseye()
	{
		SGSlotGameInterface slot;
		LadyRobinHoodSlotGame game = LoadGame<SDSlotLadyRobinHoodGameController, LadyRobinHoodSlotGame>(out slot, "HydraBase", "HydraVelranex", "LadyRobinHood");
		BullseyeBonusFeature bullseye = (BullseyeBonusFeature)typeof(LadyRobinHoodSlotGame).GetField("pCustomBullseyeFeature", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		float now = PhantomUtil.PhantomGetTimeMS();

		// A target of reel 2 takes one of reel 2's arrows; its bullseye the bullseye arrow of reel 2.
		Assert.InRange(bullseye.GetArrowAnimEnumFromTargetLocation(LadyRobinHoodSlotEnums.TARGET_STATE_ONE_ARROW_REEL_TWO), LadyRobinHoodSlotEnums.ARROW_ANIM_B_A_REEL2, LadyRobinHoodSlotEnums.ARROW_ANIM_B_D_REEL2);
		Assert.Equal(LadyRobinHoodSlotEnums.ARROW_ANIM_A_A_BULLSEYE, bullseye.GetArrowAnimEnumFromTargetLocation(LadyRobinHoodSlotEnums.TARGET_STATE_FOUR_ARROWS_REEL_TWO));

		// Four back arrows on reel 2 complete its shield; each piece waits until its arrow dissolves.
		for (int i = 0; i < LadyRobinHoodSlotEnums.SHIELD_PIECE_COUNT; i++)
		{
			Assert.False(bullseye.bIsShieldCompleted[1]);
			bullseye.ShootArrowOnThisArrowEnum(LadyRobinHoodSlotEnums.ARROW_ANIM_B_A_REEL2, now);
			Assert.Equal(1, bullseye.GetTotalNumberOfShieldPiecesLeftOver());
			bullseye.AddAShieldPiece(1, now, false);
			Assert.Equal(0, bullseye.GetTotalNumberOfShieldPiecesLeftOver());
		}
		Assert.True(bullseye.bIsShieldCompleted[1]);

		// A bullseye on reel 4 completes its shield at once; the free games' end clears them all.
		bullseye.AddAShieldPiece(3, now, true);
		Assert.True(bullseye.bIsShieldCompleted[3]);
		Assert.False(bullseye.bIsShieldCompleted[2]);
		bullseye.ResetBullseyeBonusFeature();
		Assert.DoesNotContain(true, bullseye.bIsShieldCompleted);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void QuickHitsPickPlaysTheFreeGamesOfTheAwardPickedThreeTimes()
	{
		SGSlotGameInterface slot;
		QuickHitsWRFGFSlotGame game = LoadGame<SlotQuickHitsWRFGFGameController, QuickHitsWRFGFSlotGame>(out slot, "HydraBase", "HydraVelranex", "QuickHitsWildRedFreeGamesFever");
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		QuickHitsWRFGFAssetMap assetMap = (QuickHitsWRFGFAssetMap)typeof(QuickHitsWRFGFSlotGame).GetField("assetMap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);

		CheatSymbolOnEveryReel(game.GetReelSet(QuickHitsWRFGFSlotGame.REEL_SET_MAIN), QuickHitsWRFGFSlotGame.SYMBOL_FREE_GAMES);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == QuickHitsWRFGFSlotGame.BONUS_PICK, 3000));
		int award = game.GetAward();
		Assert.InRange(award, QuickHitsWRFGFSlotGame.AWARD_FEVER, QuickHitsWRFGFSlotGame.AWARD_2X);

		// The player picks buttons one after another until an award shows three times.
		slot.Enabled = true;
		for (int i = 0; i < QuickHitsWRFGFSlotGame.COORDS_PICK_BUTTON_COUNT && !(bool)doingFreeSpins.GetValue(game); i++)
		{
			PhantomPoint p = assetMap.pCoords.GetRect(QuickHitsWRFGFSlotGame.COORDS_PICK_BUTTONS + i).Center();
			EngineHost.SetMousePosition(new Vector3(p.x * 1280, (1f - p.y) * 720, 0f));
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(300);
		}
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));

		// Ten free games on the reels of the award, the 3x and 2x games multiplying their pays.
		int[] setOfAward = { QuickHitsWRFGFSlotGame.REEL_SET_FEVER, QuickHitsWRFGFSlotGame.REEL_SET_LOCKING, QuickHitsWRFGFSlotGame.REEL_SET_FREE, QuickHitsWRFGFSlotGame.REEL_SET_FREE };
		int[] multiplierOfAward = { 1, 1, 3, 2 };
		Assert.Equal(setOfAward[award], game.GetCurrentSetID());
		Assert.True(game.GetReelSet(setOfAward[award]).GetIsActive());
		Assert.False(game.GetReelSet(QuickHitsWRFGFSlotGame.REEL_SET_MAIN).GetIsActive());
		Assert.Equal(multiplierOfAward[award], game.GetMultiplierForPayout());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void SuperRedPhoenixObeliskPiecesTurnWildAsTheyLand()
	{
		SGSlotGameInterface slot;
		SuperRedPhoenixSlotGame game = LoadGame<SlotSuperRedPhoenixGameController, SuperRedPhoenixSlotGame>(out slot, "HydraBase", "HydraVelranex", "SuperRedPhoenix");
		HydraReelSet reels = game.GetReelSet(SuperRedPhoenixSlotEnums.REELSET_Base);
		CheatSymbolOnEveryReel(reels, SuperRedPhoenixSlotEnums.SYMBOL_OB_TOP);
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Every reel showed a piece of the obelisk; none is left, each standing as a wild.
		for (int reel = 0; reel < reels.GetNumberOfReels(); reel++)
		{
			Assert.Equal(0, Enumerable.Range(SuperRedPhoenixSlotEnums.SYMBOL_OB_TOP, 4).Sum(s => reels.GetNumberOfSymbolsOnReel(reel, s)));
			Assert.True(reels.GetNumberOfSymbolsOnReel(reel, SuperRedPhoenixSlotEnums.SYMBOL_WILD) > 0);
		}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void KoozaCyriMexCelebratesAWinOnNoBetAtTheTopLevelWithItsNineThresholds()
	{
		// A win on a bet of nothing is past every threshold; it read a tenth threshold and threw.
		KoozaCyriMexCelebrations celebrations = new KoozaCyriMexCelebrations(false, new KoozaCyriMexAssetMap(null), null);
		Assert.Equal(9, celebrations.GetSlotCelebrationLevel(0, 100));
		Assert.Equal(0, celebrations.GetSlotCelebrationLevel(100, 500));
		Assert.Equal(1, celebrations.GetSlotCelebrationLevel(100, 2500));
	}

	[Fact]
	public void SnowMaidenGivesTheFreeGamesSymbolCompositionInTheFreeGamesAndTheBaseOneOtherwise()
	{
		// Each set's composition told apart by its frame rate; the free games were given the base set's.
		SnowMaidenAssetMap map = new SnowMaidenAssetMap(null);
		AnimatingAEComposition[][] sets = new AnimatingAEComposition[2][];
		for (int i = 0; i < sets.Length; i++)
		{
			sets[i] = new[] { new AnimatingAEComposition() };
			sets[i][0].SetAllAECompDataManually(null, false, false, new PhantomRect(0, 0, 1, 1), new PhantomRect(0, 0, 1, 1), 1, 1, new PhantomPoint(0.5f, 0.5f));
			sets[i][0].SetFrameRate(10 + i);
		}
		map.pAEComps_MainSymbols = sets[0];
		map.pAEComps_FreeSymbols = sets[1];
		Assert.Equal(11, map.GetSymbolAEComp(true, 0).GetFrameRate());
		Assert.Equal(10, map.GetSymbolAEComp(false, 0).GetFrameRate());
	}

	[Fact]
	public void TigerTreasuresScattersLetThePlayerPickACardWhoseFreeGamesPlayOnTheFreeReels()
	{
		SGSlotGameInterface slot;
		TigerTreasuresHDSlotGame game = LoadGame<HDSlotTigerTreasuresHDGameController, TigerTreasuresHDSlotGame>(out slot, "HydraBase", "HydraVelranex", "TigerTreasuresHD");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", flags);
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", flags);

		// Scatters on every reel start the card pick; nothing is picked until the player touches a card.
		CheatSymbolOnEveryReel(game.GetReelSet(0), 12);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == 91, 3000));
		EngineHost.RunFrames(300);
		Assert.Equal(91, game.GetCurrentBonusID());
		Assert.False((bool)doingFreeSpins.GetValue(game));

		// The first card is touched: its free games play on the free reels.
		slot.Enabled = true;
		PhantomRect card = ((PhantomRect[])typeof(TigerTreasuresHDSlotGame).GetField("pickem_ClickRects", flags).GetValue(game))[0];
		PhantomPoint p = card.Center();
		EngineHost.SetMousePosition(new Vector3(p.x * 1280, (1f - p.y) * 720, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));
		Assert.Equal(((TigerTreasuresHDMathClass)game.mathModel).GetFSCountFromCardColor(0), (int)freeSpins.GetValue(game));
		Assert.True(game.GetReelSet(1).GetIsActive());
		Assert.False(game.GetReelSet(0).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void KoozaCyriMexWheelTurnsOnATouchAndPaysItsBadgeOrStartsItsFreeGames()
	{
		SGSlotGameInterface slot;
		KoozaCyriMexSlotGame game = LoadGame<SlotKoozaCyriMexGameController, KoozaCyriMexSlotGame>(out slot, "HydraBase", "KoozaCyriMex");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		FieldInfo pressToSpin = typeof(KoozaCyriMexSlotGame).GetField("bPressToSpin", flags);
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", flags);
		FieldInfo bonusWin = typeof(HydraReelSlotGame).GetField("m_i64BonusWinAmount", flags);

		CheatSymbolOnEveryReel(game.GetReelSet(KoozaCyriMexSlotGame.REEL_SET_MAIN), KoozaCyriMexSlotGame.SYMBOL_WHEEL_BONUS);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == KoozaCyriMexSlotGame.BONUS_ID_WHEEL, 3000));
		int stop = (int)typeof(KoozaCyriMexSlotGame).GetField("iWheelStop", flags).GetValue(game);

		// The wheel waits for the player's touch, which turns it.
		EngineHost.RunFrames(600);
		Assert.True((bool)pressToSpin.GetValue(game));
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => !(bool)pressToSpin.GetValue(game), 10));

		// A trickster badge starts the trickster free games, a death badge the wheel of death's;
		// a credit badge pays its value times the bet per line.
		int freeSet = stop == 2 || stop == 11 ? KoozaCyriMexSlotGame.REEL_SET_TRICKSTER : stop == 5 || stop == 14 ? KoozaCyriMexSlotGame.REEL_SET_WHEEL_OF_DEATH : -1;
		if (freeSet >= 0)
		{
			Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));
			Assert.True(game.GetReelSet(freeSet).GetIsActive());
			Assert.False(game.GetReelSet(KoozaCyriMexSlotGame.REEL_SET_MAIN).GetIsActive());
		}
		else
		{
			Assert.True(EngineHost.RunUntil(() => (long)bonusWin.GetValue(game) > 0, 3000));
			if (stop != 8)
				Assert.Equal(((KoozaCyriMexMathModel)game.mathModel).WheelValueFromBonusWheelByWheelStop(slot.BetPerLine, stop), (long)bonusWin.GetValue(game));
		}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void QuickHitWildRedSuperWheelTurnsOnATouchIntoWildFreeGamesOnStripsWithTheWildsItAdds()
	{
		SGSlotGameInterface slot;
		QuickHitWildRedSuperWheelSlotGame game = LoadGame<QuickHitWildRedSuperWheelGameController, QuickHitWildRedSuperWheelSlotGame>(out slot, "HydraBase", "QuickHitWildRedSuperWheel");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", flags);
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", flags);
		FieldInfo substate = typeof(QuickHitWildRedSuperWheelSlotGame).GetField("iSubstate", flags);
		QuickHitWildRedSuperWheelMathModel math = (QuickHitWildRedSuperWheelMathModel)game.mathModel;
		// The outer wheel's fourth wedge names the wild free games; the inner wheels' second wedges
		// give 6 of them and 10 wilds.
		math.bIsCheatingEnabled = true;
		math.iCheatOuterWheel = 3;
		math.iCheatInnerWheel = 1;
		math.iCheatWildFreeGamesWildsAdded = 1;

		CheatSymbolOnEveryReel(game.GetReelSet(QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN), QuickHitWildRedSuperWheelSlotEnums.SYMBOL_I_BONUS);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == QuickHitWildRedSuperWheelSlotEnums.SUPER_WHEEL_BONUS_ID, 3000));

		// The wheels wait for the player's touch, which turns them.
		EngineHost.RunFrames(600);
		Assert.Equal(QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_WHEELS_WAITING_FOR_INPUT, (int)substate.GetValue(game));
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));

		HydraReelSet wild = game.GetReelSet(QuickHitWildRedSuperWheelSlotGame.REEL_SET_WILD_FREE);
		Assert.True(wild.GetIsActive());
		Assert.False(game.GetReelSet(QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN).GetIsActive());
		Assert.InRange((int)freeSpins.GetValue(game), 5, 6);
		int wilds = 0;
		for (int i = 0; i < wild.GetNumberOfReels(); i++)
			wilds += wild.GetReel(i).iReelStrip.Count(s => s == QuickHitWildRedSuperWheelSlotEnums.SYMBOL_BONUS_WILD);
		Assert.Equal(10, wilds);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void QuickHitPBWSLoadsItsNonAlphaSheetsAndItsPickGivesTheFreeGamesOfTheFirstAwardPickedThrice()
	{
		// Its asset map asks for its NonAlpha sheet as a non-alpha texture, which the atlas did not
		// load (it threw as the game loaded).
		SGSlotGameInterface slot;
		QuickHitPlantinumBlackWhiteSevensSlotGame game = LoadGame<HDSlotQuickHitPBWSGameController, QuickHitPlantinumBlackWhiteSevensSlotGame>(out slot, "HydraBase", "QuickHitPBWS");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", flags);
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", flags);
		MethodInfo pick = typeof(QuickHitPlantinumBlackWhiteSevensSlotGame).GetMethod("BoxPicked", flags);

		CheatSymbolOnEveryReel(game.GetReelSet(QuickHitPlantinumBlackWhiteSevensSlotGame.REEL_SET_MAIN), QuickHitPlantinumBlackWhiteSevensSlotGame.SYMBOL_BONUS);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == QuickHitPlantinumBlackWhiteSevensSlotGame.BONUS_ID_PICK, 3000));

		// The boxes are picked one by one until an award has come three times (the wild counting
		// for each); no pick ends it sooner.
		PhantomPickemPrizeList prizes = (PhantomPickemPrizeList)typeof(QuickHitPlantinumBlackWhiteSevensSlotGame).GetField("pPrizes", flags).GetValue(game);
		int[] counts = new int[7];
		int picks = 0;
		while (game.GetAwardedPrize() == -1)
		{
			int type = prizes.prizes[picks].iPrizeType;
			counts[type]++;
			pick.Invoke(game, new object[] { new ButtonEvent { eventID = picks++ } });
			EngineHost.RunFrame();
		}
		int award = game.GetAwardedPrize();
		Assert.Equal(3, counts[award] + counts[6]);
		Assert.All(Enumerable.Range(0, 6), i => Assert.True(counts[i] + counts[6] <= 3));

		int[] games = { 20, 15, 11, 10, 7, 5 };
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));
		Assert.True(game.GetReelSet(QuickHitPlantinumBlackWhiteSevensSlotGame.REEL_SET_FREE).GetIsActive());
		Assert.InRange((int)freeSpins.GetValue(game), games[award] + (counts[6] > 0 ? 5 : 0) - 1, games[award] + (counts[6] > 0 ? 5 : 0));
		Assert.Equal(award == 0 ? 3 : 2, game.GetMultiplierForPayout());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void KingOfPopWildReelsFeatureTurnsTheTwoReelsOfItsConfigurationWildBeforeThePay()
	{
		SGSlotGameInterface slot;
		MichaelJacksonKingOfPopSlotGame game = LoadGame<MichaelJacksonKingOfPopGameController, MichaelJacksonKingOfPopSlotGame>(out slot, "HydraBase", "MichaelJacksonKingOfPop");
		MichaelJacksonKingOfPopMathModel math = (MichaelJacksonKingOfPopMathModel)game.mathModel;
		// The stacked wild feature on the configuration 10100: the first and third reels.
		math.iCheatBaseFeatureID = 1;
		math.iCheatBaseWildReelConfig = 20;

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == MichaelJacksonKingOfPopSlotGame.BONUS_ID_WILD_REELS, 3000));
		HydraReelSet reels = game.GetReelSet(MichaelJacksonKingOfPopSlotGame.REEL_SET_MAIN);
		for (int reel = 0; reel < reels.GetNumberOfReels(); reel++)
			for (int row = 1; row <= 3; row++)
			{
				int symbol = reels.GetSymbolImageIndex(reel, row);
				bool wild = symbol >= MichaelJacksonKingOfPopSlotGame.SYMBOL_STACKED_WILD && symbol <= MichaelJacksonKingOfPopSlotGame.SYMBOL_STACKED_WILD_BONUS;
				Assert.Equal(reel == 0 || reel == 2, wild);
			}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	[Fact]
	public void TitanicThreeBonusSymbolsTurnTheWheelOnATouchAndItsLastStopNamesTheBonusThatFollows()
	{
		// The wheel's and the free games' stops come from the engine's random numbers.
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		TitanicSlotGame game = LoadGame<TitanicGameController, TitanicSlotGame>(out slot, "HydraBase", "Titanic", "TitanicSounds");
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

		// The bonus symbol on the first three reels, a plain symbol on the others.
		HydraReelSet reels = game.GetReelSet(0);
		int[][] stops = new int[5][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(i < 3 ? 11 : 5) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex, 3000));
		Assert.Equal(3, game.GetNumberOfSymbols(0, 11, false));

		// The wheel's stops are drawn as it starts: credit wedges, then the wedge that ends it.
		int[] prizes = ((PhantomArrayList<int>)typeof(TitanicSlotGame).GetField("pList_WheelBonusPrizes", flags).GetValue(game)).ToArray();
		int last = prizes[prizes.Length - 1];
		int[] credits = { 0, 100, 0, 150, 80, 250, 80, 150, 0, 100, 0 };
		long award = prizes.Sum(p => (long)credits[p]) * (long)typeof(HydraReelSlotGame).GetProperty("m_iBetPerLine", flags).GetValue(game);

		// Nothing turns until the player touches the screen.
		EngineHost.RunFrames(600);
		Assert.Equal(TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex, game.GetCurrentBonusID());
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex, 6000));

		Assert.Equal(award, (long)typeof(TitanicSlotGame).GetField("i64WheelBonusAward", flags).GetValue(game));
		int next = last == TitanicConstants.nWheelIndex_HotoPick ? TitanicConstants.nHotoFreeSpinsBonusIndex
			: last == TitanicConstants.nWheelIndex_MysteryChange ? TitanicConstants.nMicFreeSpinsBonusIndex
			: last == TitanicConstants.nWheelIndex_PickUp ? TitanicConstants.nPickupBonusIndex
			: last == TitanicConstants.nWheelIndex_Safe ? TitanicConstants.nSafeBonusIndex : TitanicConstants.nWheelCashoutBonusIndex;
		Assert.Equal(next, game.GetCurrentBonusID());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void SpiritGuidePandaFreeGamesLineHoldsTheBonusSymbolsThatStartedThem()
	{
		SGSlotGameInterface slot;
		SpiritGuidePandaSlotGame game = LoadGame<HDSlotSpiritGuidePandaGameController, SpiritGuidePandaSlotGame>(out slot, "HydraBase", "HydraVelranex", "SpiritGuidePanda");
		HydraReelSet reels = game.GetReelSet(SpiritGuidePandaSlotEnums.REEL_SET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(i >= 1 && i <= 3 ? SpiritGuidePandaSlotEnums.SYMBOL_BONUS : SpiritGuidePandaSlotEnums.SYMBOL_J) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == SpiritGuidePandaSlotEnums.BONUS_FREE_SPINS_INTRO, 3000));

		// The free games' line holds the bonus symbols of the trigger reels, one a reel at least.
		BonusInformation freeGames = (BonusInformation)typeof(SpiritGuidePandaSlotGame).GetField("bInfo_FreeSpins", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		Assert.True(freeGames.line.winningSymbolCount >= 3);
		Assert.Equal(freeGames.line.winningSymbolCount, freeGames.line.GetSymbolsOfInterestCount());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
