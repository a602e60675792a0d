using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems;
using UnityEngine;
using Xunit;

public class SuperMultiPayTests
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
	/// Gems Gems Gems, a super multi pay game: the wild and the three bonus symbols the main set
	/// lands are carried to the same places of the three small sets, so all four sets trigger;
	/// after the touch the free spins play on the free set at the four-set multiplier (12), and
	/// the base sets come back.
	/// </summary>
	[Fact]
	public void GemsGemsGemsCarriesTheMainSetsWildAndBonusSymbolsToTheSmallSetsAndTheirTriggersSetTheFreeSpinMultiplier()
	{
		SGSlotGameInterface slot;
		GemsGemsGemsSlotGame game = HydraFamilyTests.LoadGame<SDSlotGemsGemsGemsGameController, GemsGemsGemsSlotGame>(out slot, "HydraBase", "GPlus", "TORVOVANSuperMultiPaySlotGame", "GemsGemsGems");
		slot.Visible = true;
		slot.Enabled = true;
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		int iMultiplier = 0, iReady = 0, iFreeSpinsEnded = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => iMultiplier = game.GetMultiplierForPayout());
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);

		// The made-up strips: bonus symbols on the top row of reels 0, 2 and 4, a wild on reel 3's.
		HydraReelSet main = game.GetReelSet(0);
		main.CheatAllReels(new[] { new[] { 3 }, new[] { 8 }, new[] { 5 }, new[] { 6 }, new[] { 7 } });
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => bonuses.Count > 0, 3000));
		for (int iSet = 1; iSet <= 3; iSet++)
		{
			HydraReelSet small = game.GetReelSet(iSet);
			for (int iReel = 0; iReel < 5; iReel += 2)
				Assert.Equal(10, small.GetSymbolImageIndex(iReel, 1));
			Assert.Equal(0, small.GetSymbolImageIndex(3, 1));
		}
		Assert.Equal(0, bonuses[0]);

		bool bTapped = false;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (!bTapped && bonuses.Contains(1)) { bTapped = true; Tap(); }
			return iFreeSpinsEnded == 1 && iReady > 0;
		}, 60000));
		Assert.Equal(12, iMultiplier);
		Assert.Contains(3, bonuses);
		Assert.True(main.GetIsActive());
		Assert.False(game.GetReelSet(4).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
