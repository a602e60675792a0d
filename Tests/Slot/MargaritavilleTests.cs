using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville;
using UnityEngine;
using Xunit;

public class MargaritavilleTests
{
	/// <summary>
	/// Margaritaville (its game class written for this build on the HD double money burst base)
	/// loads through its controller; the bonus symbol on each larger reel starts the free spins on
	/// the touch, they play on the free set, and the main set comes back.
	/// </summary>
	[Fact]
	public void MargaritavillesThreeBonusSymbolsOnTheLargerReelsStartItsFreeSpinsAndTheMainSetComesBack()
	{
		SGSlotGameInterface slot;
		MargaritavilleSlotGame game = HydraFamilyTests.LoadGame<HDSlotMargaritavilleGameController, MargaritavilleSlotGame>(out slot, "HydraBase", "HydraDoubleMoneyBurst", "Margaritaville");
		slot.Visible = true;
		slot.Enabled = true;
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		int iReady = 0, iFreeSpinsStarted = 0, iFreeSpinsEnded = 0;
		bool bFreeSetSpun = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => iFreeSpinsStarted++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => bFreeSetSpun |= iFreeSpinsStarted > 0 && game.GetReelSet(1).GetIsActive() && !game.GetReelSet(0).GetIsActive());

		// The made-up strips hold the bonus symbol at stop 8 of each larger reel: it lands on row 1.
		HydraReelSet main = game.GetReelSet(0);
		main.CheatAllReels(new[] { new[] { 0, 0, 0, 0 }, new[] { 0, 0, 0, 0 }, new[] { 7 }, new[] { 7 }, new[] { 7 } });
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => bonuses.Count > 0, 3000));
		for (int iReel = 2; iReel < 5; iReel++)
			Assert.Equal(54, main.GetSymbolImageIndex(iReel, 1));

		Assert.True(EngineHost.RunUntil(() =>
		{
			if (game.GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_CLICK_TO_CONTINUE) Tap();
			return iFreeSpinsEnded == 1 && iReady > 0;
		}, 60000));
		Assert.True(bFreeSetSpun);
		Assert.Contains(HydraCommonSlotEnums.BONUS_TRANS_IN, bonuses);
		Assert.Contains(HydraCommonSlotEnums.BONUS_TRANS_OUT, bonuses);
		Assert.True(main.GetIsActive());
		Assert.False(game.GetReelSet(1).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	static void Tap()
	{
		EngineHost.SetMousePosition(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.QueueTouches(new Touch());
		EngineHost.RunFrames(1);
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrames(1);
	}
}
