using System;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights;
using UnityEngine;
using Xunit;

public class PartCGameTests
{
	/// <summary>
	/// Monopoly Cool Nights loads through its controller (its celebrations scale the count-up
	/// sprite the Hydra celebrations build for its font), spins, and its wheel pays the Monopoly
	/// money times the wedge it stops on; a Go wedge spins again on the 2X wheel.
	/// </summary>
	[Fact]
	public void MonopolyCoolNightsLoadsThroughItsControllerAndItsWheelPaysTheMonopolyMoneyTimesTheWedge()
	{
		EngineHost.Reset();
		SlotEventDispatcher.DeInit();
		UnityEngine.Random.InitState(1);
		foreach (string bundle in new[] { "HydraBase", "MonopolyCoolNights" })
			PhantomAssetBundle.AddPreloadedAssetBundle(bundle + ".unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, bundle)));
		GameObject parent = new GameObject("ParentObject", typeof(SDSlotMonopolyCoolNightsGameController));
		MonopolyCoolNightsSlotGame game = parent.GetComponent<MonopolyCoolNightsSlotGame>();
		Assert.NotNull(game);
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		parent.GetComponent<SDSlotMonopolyCoolNightsGameController>().SlotInterface = slot;
		slot.Visible = true;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ready > 0, 20000));

		MonopolyCoolNightsAssetMap assetMap = (MonopolyCoolNightsAssetMap)typeof(MonopolyCoolNightsSlotGame).GetField("assetMap_MCN", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		MonopolyCoolNightsMathClass math = (MonopolyCoolNightsMathClass)game.mathModel;
		// Insta spins: the wheel spins without waiting for its button and lands at once.
		MonopolyWheelBonus wheel = new MonopolyWheelBonus(assetMap, null, null, true, math);
		wheel.InitWheelBonus(300, 100000);
		wheel.bCheatCurrentSpin = true;
		wheel.iCurrentCheatedWheelStop = 11;
		wheel.iCurrentCheatedWheelValue = -1;
		// Spin, stop on Go, flash, and back to the spin on the 2X wheel.
		for (int i = 0; i < 4; i++)
			wheel.UpdateWheelBonus();
		Assert.False(wheel.GetShouldUseBaseWheel());
		Assert.Equal(MonopolyWheelBonusEnums.WHEELSTATE_INIT, wheel.iBonusSubstate);
		wheel.bCheatCurrentSpin = true;
		wheel.iCurrentCheatedWheelStop = 7;
		wheel.iCurrentCheatedWheelValue = 10;
		for (int i = 0; i < 4 && !wheel.bShouldEndBonus; i++)
			wheel.UpdateWheelBonus();
		Assert.True(wheel.bShouldEndBonus);
		Assert.False(wheel.BonusShouldEndBecauseOfCancelButton());
		Assert.Equal(3000, wheel.iFinalBonusWinAmount);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
