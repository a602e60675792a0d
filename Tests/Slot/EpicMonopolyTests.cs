using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly;
using UnityEngine;
using Xunit;

/// Epic Monopoly, loaded through its controller as the program joins it.
public class EpicMonopolyTests
{
	[Fact]
	public void EpicMonopolySpinsItsMainAndSmallSetsTogether()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = Load(out slot);
		bool ended = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => ended = true);
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(EngineHost.RunUntil(() => ended, 5000));
		Assert.True(game.GetReelSet(0).GetIsActive() && game.GetReelSet(3).GetIsActive() && !game.GetReelSet(1).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void ThreeBonusSymbolsStartTheBoardWhoseRollsArePaidWithTheSpin()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = Load(out slot);
		slot.Visible = true;
		slot.Enabled = true;
		game.bTestNoWheel = true;
		game.bTestNoMidSpin = true;
		// the strips made for this build hold the bonus symbol at stop 5 of reels 1, 3 and 5
		for (int reel = 0; reel < 5; reel += 2)
			game.GetReelSet(0).GetReel(reel).SetReelToCheat(4);
		long lBankroll = slot.Bankroll, lBet = slot.TotalBet;
		bool started = false, ended = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => started = true);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, e => ended = true);
		slot.Spin();
		EpicMonopolyAroundTheBoard board = (EpicMonopolyAroundTheBoard)typeof(EpicMonopolySlotGame).GetField("boardController", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		Assert.True(EngineHost.RunUntil(() => board.bAroundTheBoardCanRender, 3000));
		Assert.True(started);
		// the player taps the screen's centre to roll and to pick
		int frames = 0;
		while (!ended && frames < 60000)
		{
			EngineHost.SetMousePosition(new Vector3(640f, 360f, 0f));
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(5);
			frames += 6;
		}
		Assert.True(ended);
		Assert.False(board.bAroundTheBoardCanRender);
		// the board's total (its prizes times the bet per line) is paid with the spin
		Assert.True(board.GetBoardValue() > 0);
		Assert.True(EngineHost.RunUntil(() => slot.Bankroll == lBankroll - lBet + board.GetBoardValue(), 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	static EpicMonopolySlotGame Load(out SGSlotGameInterface slot)
	{
		EpicMonopolySlotGame game = VelranexGamesKToWTests.LoadGame<HDSlotEpicMonopolyGameController, EpicMonopolySlotGame>(out slot, "HydraBase", "EpicMonopoly", "EpicMonopolyBaseRemovables", "EpicMonopolyPaycharts", "EpicMonopolyAroundTheBoard");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		return game;
	}

	static object MathTable(EpicMonopolySlotGame game, string method, string key)
	{
		return typeof(HydraPhantomMathModel).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(game.mathModel, new object[] { key });
	}

	/// <summary>
	/// Loads the game with the wheel on its Epic Chance stop (8 in the wheel data made for this
	/// build) and spins three bonus symbols on the main set (stop 5 of reels 1, 3 and 5).
	/// </summary>
	static EpicMonopolySlotGame SpinIntoEpicChance(out SGSlotGameInterface slot, System.Action<EpicMonopolySlotGame, SGSlotGameInterface> setUp)
	{
		EpicMonopolySlotGame game = Load(out slot);
		slot.Visible = true;
		slot.Enabled = true;
		PhantomWeightTable pStops = (PhantomWeightTable)MathTable(game, "GetWeightTable", "WheelBonusStop");
		for (int i = 0; i < 17; i++)
			if (i != 8)
				pStops.Remove(i);
		game.bTestNoMidSpin = true;
		setUp(game, slot);
		for (int reel = 0; reel < 5; reel += 2)
			game.GetReelSet(0).GetReel(reel).SetReelToCheat(4);
		slot.Spin();
		return game;
	}

	/// <summary>
	/// Once the cards wait, the player touches them in turn (the main reels' places): a turned card
	/// takes no more touches.
	/// </summary>
	static void TouchCardsUntilTheRoundEnds(EpicMonopolySlotGame game)
	{
		System.Reflection.FieldInfo pSubstate = typeof(EpicMonopolySlotGame).GetField("iEpicChanceSubstate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		Assert.True(EngineHost.RunUntil(() => (int)pSubstate.GetValue(game) == 1, 20000));
		int frames = 0;
		while ((int)pSubstate.GetValue(game) < 9 && frames < 60000)
		{
			EngineHost.SetMousePosition(new Vector3(140f + 120f * (frames / 600 % 5), 360f, 0f));
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(5);
			frames += 6;
		}
		Assert.Equal(9, (int)pSubstate.GetValue(game));
	}

	[Fact]
	public void TheWheelsEpicChanceStopOpensTheCardsAndATouchedCardsPrizeIsPaid()
	{
		SGSlotGameInterface slot;
		long lBankroll = 0, lBet = 0;
		EpicMonopolySlotGame game = SpinIntoEpicChance(out slot, (g, s) => { lBankroll = s.Bankroll; lBet = s.TotalBet; });
		TouchCardsUntilTheRoundEnds(game);
		long lPrize = (int)typeof(EpicMonopolySlotGame).GetField("iEpicChanceBonusPrize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		// the card's credits (times the multipliers and the bet per line) are paid with the spin
		long lWin = (long)typeof(RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame).GetField("m_i64BonusWinAmount", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		Assert.True(lPrize > 0 && lWin >= lPrize && lWin % lPrize == 0);
		Assert.True(EngineHost.RunUntil(() => slot.Bankroll >= lBankroll - lBet + lWin, 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TheMainSetsWildsAndBonusSymbolsAreCarriedToTheSmallSetsSamePlaces()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = Load(out slot);
		// the bonus symbol (stop 5) on reels 1, 3 and 5, a wild (stop 7) on reel 2
		for (int reel = 0; reel < 5; reel += 2)
			game.GetReelSet(0).GetReel(reel).SetReelToCheat(4);
		game.GetReelSet(0).GetReel(1).SetReelToCheat(6);
		bool ended = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => ended = true);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ended, 5000));
		int carried = 0;
		for (int reel = 0; reel < 5; reel++)
			for (int row = 1; row <= 3; row++)
			{
				int symbol = game.GetSymbolImageIndex(0, reel, row);
				if (symbol != 0 && symbol != 11)
					continue;
				carried++;
				for (int set = 2; set < 5; set++)
					Assert.Equal(symbol, game.GetSymbolImageIndex(set, reel, row));
			}
		Assert.True(carried >= 4);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TheEpicChanceFreeSpinsCardPlays25FreeSpinsOnTheFreeSetAndThreeBonusSymbolsAddTheRetrigger()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = SpinIntoEpicChance(out slot, (g, s) =>
		{
			// the major card is the free spins card, and the credit cards (read as 2x cards) do not end the round before it
			((PhantomWeightTable)MathTable(g, "GetWeightTable", "EpicChanceMajorPrize")).Remove(0);
			PhantomArrayList<int> cards = (PhantomArrayList<int>)MathTable(g, "GetArrayList", "EpicChancePick");
			for (int i = 0; i < 3; i++)
				cards.ReplaceAt(i, 2);
		});
		int freeSpins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => { if (((SlotEventSpinStarted)e).bFreeSpin) freeSpins++; });
		TouchCardsUntilTheRoundEnds(game);
		System.Reflection.PropertyInfo doingFreeSpins = typeof(RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 20000));
		// the free set alone spins; its first spin lands three bonus symbols
		Assert.True(game.GetReelSet(1).GetIsActive() && !game.GetReelSet(0).GetIsActive() && !game.GetReelSet(2).GetIsActive());
		for (int reel = 0; reel < 5; reel += 2)
			game.GetReelSet(1).GetReel(reel).SetReelToCheat(4);
		Assert.True(EngineHost.RunUntil(() => !(bool)doingFreeSpins.GetValue(game) && !slot.IsSpinning, 300000));
		// the card's 25 and the math's retrigger 5 (made for this build)
		Assert.Equal(30, freeSpins);
		Assert.True(game.GetReelSet(0).GetIsActive() && game.GetReelSet(2).GetIsActive() && !game.GetReelSet(1).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	static object Field(object o, System.Type t, string name)
	{
		return t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
	}

	/// <summary>
	/// Loads the game with the math's FeatureChoice drawing only the given mid-spin feature and
	/// spins once, the main set as cheated (or not), until its payouts are shown.
	/// </summary>
	static EpicMonopolySlotGame SpinTheMidSpinFeature(int feature, System.Action<EpicMonopolySlotGame> setUp)
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = Load(out slot);
		for (int i = 0; i < 3; i++)
			if (i != feature)
				((PhantomWeightTable)MathTable(game, "GetWeightTable", "FeatureChoice")).Remove(i);
		setUp(game);
		bool ended = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => ended = true);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ended, 5000));
		EngineHost.RunFrames(3);
		return game;
	}

	[Fact]
	public void TheWildReelsFeatureLandsItsDrawnReelsWildInAllTheirPlaces()
	{
		// the main set draws reel 1 or reel 5 (ids 1 and 16 of the data made for this build)
		EpicMonopolySlotGame game = SpinTheMidSpinFeature(1, g => ((PhantomWeightTable)MathTable(g, "GetWeightTable", "EpicReelsMainIndex")).Remove(0));
		bool[][] wild = ((EpicMonopolyMathModel)game.mathModel).GetEpicWildArrays();
		Assert.True(wild[0][0] || wild[0][4]);
		for (int set = 0; set < 5; set++)
			for (int reel = 0; reel < 5; reel++)
				for (int row = 1; row <= 3 && wild[set][reel]; row++)
					Assert.Equal(0, game.GetSymbolImageIndex(set, reel, row));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TheMultipliersFeatureMultipliesEachSetsWinsByItsMultiplier()
	{
		// the main set's multiplier is 3; its first three reels land wilds across their middle
		EpicMonopolySlotGame game = SpinTheMidSpinFeature(2, g =>
		{
			((PhantomWeightTable)MathTable(g, "GetWeightTable", "EpicMultiplierMain")).Remove(2);
			int[] wildStops = { 9, 6, 3 };
			for (int reel = 0; reel < 3; reel++)
				g.GetReelSet(0).GetReel(reel).SetReelToCheat(wildStops[reel]);
		});
		int[] mult = ((EpicMonopolyMathModel)game.mathModel).GetMultipliersForSets();
		Assert.Equal(3, mult[0]);
		PhantomArrayList<WinningLineInfo> lines = game.GetReelSet(0).GetCurrentWinningLines();
		Assert.True(lines.Size() > 0);
		for (int set = 2; set < 5; set++)
			Assert.InRange(mult[set], 2, 3);
		for (int set = 0; set < 5; set++)
			for (int i = 0; i < game.GetReelSet(set).GetCurrentWinningLines().Size(); i++)
			{
				WinningLineInfo line = game.GetReelSet(set).GetCurrentWinningLines().At(i);
				Assert.Equal(mult[set], line.iPaylineMultiplier);
				Assert.Equal(0, line.creditsWon % mult[set]);
			}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TheHelpScreensLoadTheirBundleShowTwelvePagesAndReturnToTheGame()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = Load(out slot);
		System.Type hydra = typeof(RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame);
		slot.ShowHelp();
		Assert.True(EngineHost.RunUntil(() => (RenderStates)Field(game, hydra, "m_eRenderState") == RenderStates.SHOWING_PAYCHARTS, 5000));
		object paychart = Field(game, hydra, "m_pPaychartObject");
		Assert.Equal(12, ((PhantomArrayList<PhantomTexture>)Field(paychart, typeof(HydraPaychart), "pList_PayglassDrawables")).Size());
		EngineHost.RunFrames(120);
		SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassReturnToGameExternal());
		Assert.True(EngineHost.RunUntil(() => (RenderStates)Field(game, hydra, "m_eRenderState") == RenderStates.SHOWING_REELS, 5000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
