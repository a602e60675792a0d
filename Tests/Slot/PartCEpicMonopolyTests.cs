using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly;
using UnityEngine;
using Xunit;

/// Epic Monopoly, loaded through its controller as the program joins it.
public class PartCEpicMonopolyTests
{
	[Fact]
	public void EpicMonopolySpinsItsMainAndSmallSetsTogether()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = PartFVelranexTests.LoadGame<HDSlotEpicMonopolyGameController, EpicMonopolySlotGame>(out slot, "HydraBase", "EpicMonopoly", "EpicMonopolyBaseRemovables", "EpicMonopolyPaycharts", "EpicMonopolyAroundTheBoard");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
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
		EpicMonopolySlotGame game = PartFVelranexTests.LoadGame<HDSlotEpicMonopolyGameController, EpicMonopolySlotGame>(out slot, "HydraBase", "EpicMonopoly", "EpicMonopolyBaseRemovables", "EpicMonopolyPaycharts", "EpicMonopolyAroundTheBoard");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		slot.Visible = true;
		slot.Enabled = true;
		game.bTestNoWheel = true;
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

	[Fact]
	public void TheWheelsEpicChanceStopOpensTheCardsAndATouchedCardsPrizeIsPaid()
	{
		SGSlotGameInterface slot;
		EpicMonopolySlotGame game = PartFVelranexTests.LoadGame<HDSlotEpicMonopolyGameController, EpicMonopolySlotGame>(out slot, "HydraBase", "EpicMonopoly", "EpicMonopolyBaseRemovables", "EpicMonopolyPaycharts", "EpicMonopolyAroundTheBoard");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		slot.Visible = true;
		slot.Enabled = true;
		// the wheel stops on its Epic Chance stop (8 in the wheel data made for this build)
		PhantomWeightTable pStops = (PhantomWeightTable)typeof(HydraPhantomMathModel).GetMethod("GetWeightTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(game.mathModel, new object[] { "WheelBonusStop" });
		for (int i = 0; i < 17; i++)
			if (i != 8)
				pStops.Remove(i);
		for (int reel = 0; reel < 5; reel += 2)
			game.GetReelSet(0).GetReel(reel).SetReelToCheat(4);
		long lBankroll = slot.Bankroll, lBet = slot.TotalBet;
		slot.Spin();
		System.Reflection.FieldInfo pSubstate = typeof(EpicMonopolySlotGame).GetField("iEpicChanceSubstate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		Assert.True(EngineHost.RunUntil(() => (int)pSubstate.GetValue(game) == 1, 20000));
		long lPrize = (int)typeof(EpicMonopolySlotGame).GetField("iEpicChanceBonusPrize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		// the player touches the cards in turn (the main reels' places): a turned card takes no more touches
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
		// the card's credits (times the multipliers and the bet per line) are paid with the spin
		long lWin = (long)typeof(RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame).GetField("m_i64BonusWinAmount", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
		Assert.True(lPrize > 0 && lWin >= lPrize && lWin % lPrize == 0);
		Assert.True(EngineHost.RunUntil(() => slot.Bankroll >= lBankroll - lBet + lWin, 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
