/*
 * Checks HydraStackedSlotReel, which shows several attached HydraSlotReel sub-reels as one reel,
 * and also a plain reel's shift. The stacked reel is built, given its sub-reel count, attached
 * sub-reels by slot and then mapped before it spins. It raises one landed event, only after every
 * sub-reel has stopped. Frames step 20 ms, and the reels advance only when Update is called.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;
using Xunit;

public class HydraStackedSlotReelTests
{
	[Fact]
	public void AStackedReelLandsOnceAllItsSubReelsHaveLandedAndShowsTheirSymbolsInOrder()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.02f);
		EngineHost.RunFrame();

		// As the stacked-reel games build a reel: two one-row sub-reels on the same strip, stacked
		// into one two-row reel.
		HydraSymbol[] symbols = new HydraSymbol[4];
		for (int i = 0; i < symbols.Length; i++)
		{
			// Symbol i sits at strip position i, so a shown symbol's index reads back as its stop.
			symbols[i] = new HydraSymbol(i, null, 0.1f, 0.1f);
		}
		int[] strip = { 0, 1, 2, 3 };
		PhantomRect rect = new PhantomRect(0.1f, 0.1f, 0.1f, 0.2f);

		HydraStackedSlotReel stacked = new HydraStackedSlotReel(0, symbols, strip, 2, rect);
		stacked.SetNumberOfStackedReels(2);
		for (int i = 0; i < 2; i++)
		{
			// Sub-reel i covers row i of the stacked rect: its top is 0.1 + 0.1 × i and it is one
			// row high.
			HydraSlotReel sub = new HydraSlotReel(i, symbols, strip, 1, new PhantomRect(0.1f, 0.1f + 0.1f * i, 0.1f, 0.1f), true);
			// With no wind-up and no bounce, the sub-reel stops without extra motion.
			sub.SetDoesReelWindUpBeforeSpinning(false);
			sub.bBounceDisabled = true;
			stacked.AttachSlotReel(i, sub);
		}
		stacked.SetMappingForAttachedReels();
		int landings = 0;
		stacked.AttachHandleReelLandedEventDelegate(id => landings++);

		// Each sub-reel is cheated onto its own stop, then the reel spins and is let stop.
		stacked.SetSubReelsToCheat(new[] { 1, 3 });
		stacked.SpinReel(PhantomUtil.PhantomGetTimeMS(), 500f, 0, NorvaTixDirections.FORWARDS);
		stacked.Stop(200f);
		// Stop only requests a stop, so the reel is still spinning right after the call.
		Assert.True(stacked.IsSpinning());

		bool landed = EngineHost.RunUntil(() => { stacked.Update(); return landings > 0; }, 2000);

		Assert.True(landed);
		Assert.Equal(1, landings);
		Assert.True(stacked.IsDoneSpinning());
		Assert.Equal(new[] { 1, 3 }, stacked.GetAllReelPositions());
		// Stacked row 1 is sub-reel 0's row 1 and stacked row 2 is sub-reel 1's row 1, the very
		// same objects.
		Assert.Same(stacked.GetSubReel(0).GetReelSymbol(1), stacked.GetReelSymbol(1));
		Assert.Same(stacked.GetSubReel(1).GetReelSymbol(1), stacked.GetReelSymbol(2));

		EngineHost.RunFrames(5);
		stacked.Update();
		// Later frames and updates raise no second landing.
		Assert.Equal(1, landings);
	}

	[Fact]
	public void AShiftOfTwoStopsBringsInTheNextStripSymbolsAndShiftingBackRestoresTheReel()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.02f);
		EngineHost.RunFrame();

		// A three-row reel on a strip of ten different symbols, resting on stop 5 (rows 0 to 4
		// show 5 to 9).
		HydraSymbol[] symbols = new HydraSymbol[10];
		int[] strip = new int[10];
		for (int i = 0; i < symbols.Length; i++)
		{
			symbols[i] = new HydraSymbol(i, null, 0.1f, 0.1f);
			strip[i] = i;
		}
		HydraSlotReel reel = new HydraSlotReel(0, symbols, strip, 3, new PhantomRect(0.1f, 0.1f, 0.1f, 0.3f), true);
		reel.SetReelPosition(5);

		foreach (int[] expected in new[] { new[] { 3, 4, 5, 6, 7 }, new[] { 5, 6, 7, 8, 9 } })
		{
			// First shifts two stops forwards, from 5 to 3, then two stops backwards, from 3 to 5.
			// The direction follows from whether the expected first row is below 5.
			reel.StartShift(2, expected[0] < 5 ? NorvaTixDirections.FORWARDS : NorvaTixDirections.BACKWARDS);
			Assert.True(EngineHost.RunUntil(() => { reel.Update(); return !reel.IsShifting(); }, 2000));
			for (int row = 0; row < expected.Length; row++)
			{
				// Row 0 shows the reel position and each lower row shows the next strip stop, so
				// at stop 3 the rows show 3 to 7.
				Assert.Equal(expected[row], reel.GetReelSymbol(row).GetIndex());
			}
			Assert.Equal(expected[0], reel.GetReelPosition());
		}
	}
}
