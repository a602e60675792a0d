using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Cascading;
using RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays;
using RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels;
using UnityEngine;
using Xunit;

public class CascadingTests
{
	/// <summary>
	/// Cool Jewels lands a group (reels 1 and 2 show the same gem in rows 1 to 3): the group
	/// explodes and is paid, the reels cascade and every new picture is paid again, until a
	/// picture has nothing to explode.
	/// </summary>
	[Fact]
	public void AnExplodingPaysGameCascadesAfterEachPaidExplosionUntilNothingExplodes()
	{
		SGSlotGameInterface slot;
		CoolJewelsSlotGame game = HydraFamilyTests.LoadGame<SDSlotCoolJewelsGameController, CoolJewelsSlotGame>(out slot, "HydraBase", "HydraExplodingPays", "CoolJewels");
		List<long> payouts = new List<long>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e => payouts.Add(((SlotEventPayout)e).creditsPaid));
		HydraCascadingReelSet set = HydraFamilyTests.ReelSet(game, 0) as HydraCascadingReelSet;
		int[][] stops = new int[][] { new int[] { 0 }, new int[] { 6 }, new int[] { 30 }, new int[] { 60 }, new int[] { 90 }, new int[] { 120 } };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();

		bool ready = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready = true);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ready, 20000));

		int cascades = (int)typeof(HydraCascadingSlotGame).GetField("iNormalSpinCascadeTracker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		Assert.True(cascades >= 1);
		// The landed picture and each cascade's picture are paid once: the first explosion's pay,
		// then one payout a cascade.
		Assert.Equal(cascades + 1, payouts.Count);
		Assert.True(payouts[0] > 0);
		// The last picture has nothing left to explode.
		HydraSymbol[][] symbols = new HydraSymbol[6][];
		for (int reel = 0; reel < 6; reel++)
		{
			symbols[reel] = new HydraSymbol[7];
			for (int row = 1; row <= 6; row++)
				symbols[reel][row] = set.GetReel(reel).slotSymbols[row];
		}
		HydraExplodingPaysCalculator calculator = new HydraExplodingPaysCalculator(6, 6, n => 1);
		calculator.InitializeSearch(symbols);
		calculator.InitializeWildSearch(symbols);
		calculator.CalculateWinningsForThisPass(1);
		Assert.False(calculator.NeedsToAddExplodingPaysBonus());
	}
}
