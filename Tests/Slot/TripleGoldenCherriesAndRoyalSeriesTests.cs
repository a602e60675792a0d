using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.RoyalSeries;
using RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI;
using RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop;
using UnityEngine;
using Xunit;

public class TripleGoldenCherriesAndRoyalSeriesTests
{
	static void Tap()
	{
		EngineHost.SetMousePosition(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.QueueTouches(new Touch());
		EngineHost.RunFrames(1);
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrames(1);
	}

	/// <summary>
	/// Runs the spin to its end, the user tapping every 60 engine frames (the board's dice wait for
	/// a touch); fails on an exception.
	/// </summary>
	static void RunSpinTapping(SGSlotGameInterface slot)
	{
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += logged;
		slot.Spin();
		int iFrames = 0;
		bool bDone = EngineHost.RunUntil(() =>
		{
			if (++iFrames % 60 == 0) Tap();
			return ready > 0;
		}, 200000);
		Application.logMessageReceived -= logged;
		Assert.Empty(exceptions);
		Assert.True(bDone);
	}

	[Fact]
	public void TripleGoldenCherriesDiceBoardWalksTheMathsMovesAndPaysTheirPrizes()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(TripleGoldenCherriesWithSprinklesOnTopGameController);
		TripleGoldenCherriesWithSprinklesOnTopSlotGame game = HydraFamilyTests.LoadGame<TripleGoldenCherriesWithSprinklesOnTopSlotGame>(controller, out slot, "HydraBase", "ThreeReelMechBaseTORVOVAN", "TripleGoldenCherriesWithSprinklesOnTop");
		slot.Visible = true;
		slot.Enabled = true;
		// Three bonus symbols on the middle line start the dice board.
		HydraReelSet set = HydraFamilyTests.ReelSet(game, TripleGoldenCherriesWithSprinklesOnTopSlotEnums.REELSET_BASE);
		int[][] stops = new int[3][];
		for (int iReel = 0; iReel < 3; iReel++)
			stops[iReel] = new int[] { set.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbolInPosition(TripleGoldenCherriesWithSprinklesOnTopSlotEnums.SYMBOL_BONUS, 3) };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		long lTotalBet = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => lTotalBet = ((SlotEventSpinStarted)e).totalBetAmount);
		UnityEngine.Random.InitState(3);

		RunSpinTapping(slot);

		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		var moves = (List<TripleGoldenCherriesWithSprinklesOnTopMove>)typeof(TripleGoldenCherriesWithSprinklesOnTopSlotGame).GetField("moveList", all).GetValue(game);
		Assert.NotEmpty(moves);
		// The board walked every move the math drew (one more would find no move, one less
		// would end short of a prize) and paid the prizes it landed on times the bet.
		var math = (TripleGoldenCherriesWithSprinklesOnTopMathModel)game.mathModel;
		Assert.Equal(math.prizeTotal * lTotalBet, slot.WinAmount);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void ARoyalSeriesGamePlaysTheMathsFreeSpinsOnItsOneReelSetAfterATouch()
	{
		SGSlotGameInterface slot;
		GameOfDragonsISlotGame game = HydraFamilyTests.LoadGame<SDSlotGameOfDragonsIGameController, GameOfDragonsISlotGame>(out slot, "HydraBase", "HydraRoyalSeries", "GameOfDragonsI");
		slot.Visible = true;
		slot.Enabled = true;
		// The bonus symbol (18) on the middle three reels gives the free spins.
		HydraReelSet set = HydraFamilyTests.ReelSet(game, HydraRoyalSeriesSlotGameEnums.REELSET_MAIN);
		int[][] stops = new int[5][];
		for (int iReel = 0; iReel < 5; iReel++)
			stops[iReel] = new int[] { iReel >= 1 && iReel <= 3 ? set.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(18) : set.GetReel(iReel).GetReelPosition() };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		int iSpins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => iSpins++);
		int iFreeSpinsStarted = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => iFreeSpinsStarted++);

		RunSpinTapping(slot);

		// The math's eight free spins (and any retriggers') played on the same set, and the game
		// is back in the main game.
		Assert.Equal(1, iFreeSpinsStarted);
		Assert.True(iSpins >= 1 + game.mathModel.GetNumberOfInitialFreeSpins(3), "spins: " + iSpins);
		Assert.Equal(1, ((PhantomArrayList<HydraReelSet>)typeof(HydraReelSlotGame).GetField("pListReelSets", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game)).Size());
		Assert.False((bool)typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
