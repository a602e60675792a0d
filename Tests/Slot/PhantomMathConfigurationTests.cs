using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using Xunit;

public class PhantomMathConfigurationTests
{
	[Fact]
	public void ScatterSetPaysTheLargestComboTheScreenReaches()
	{
		PhantomMathSymbol low = new PhantomMathSymbol("LOW", 1, 1, false);
		PhantomMathSymbol scatter = new PhantomMathSymbol("SCAT", 2, 7, false);
		PhantomSymbolSet symbols = new PhantomSymbolSet();
		symbols.AddSymbol(low);
		symbols.AddSymbol(scatter);

		// Five reels of LOW, SCAT, LOW, LOW; a three row window from the stop.
		PhantomReelStripSet reels = new PhantomReelStripSet();
		PhantomArrayList<PhantomArrayList<int>> offsets = new PhantomArrayList<PhantomArrayList<int>>();
		for(int reel = 0; reel < 5; reel++)
		{
			PhantomReelStrip strip = new PhantomReelStrip();
			foreach(PhantomMathSymbol s in new[] { low, scatter, low, low })
				strip.AddSymbol(s, 1);
			reels.AddReelStrip(strip);
			offsets.Add(new PhantomArrayList<int> { 0, 1, 2 });
		}

		PhantomScatterComboSet scatters = new PhantomScatterComboSet();
		foreach(int count in new[] { 3, 4, 5 })
		{
			PhantomScatterCombo combo = new PhantomScatterCombo(count, 0, count * 10);
			for(int i = 0; i < count; i++)
				combo.AddSymbol(scatter);
			scatters.AddCombo(combo);
		}

		PhantomMathConfiguration config = new PhantomMathConfiguration();
		config.Initialize("", symbols, reels, new PhantomArrayList<PhantomPaylineComboSet>(),
			new PhantomArrayList<PhantomScatterComboSet> { scatters }, new PhantomArrayList<PhantomCountScatterComboSet>(),
			offsets, new SlotPaylineConfiguration());

		// Stops 0 and 1 show the scatter, stop 2 does not: four scatters.
		config.SpinReels(true, new[] { 0, 1, 2, 0, 1 });
		PhantomArrayList<WinningLineInfo> lines = config.GetScatterResults();
		Assert.Equal(40, lines[0].creditsWon);
		Assert.Equal(WinningLineTypes.SCATTER, lines[0].winningLineType);
		Assert.Equal(4, lines[0].GetSymbolsOfInterestCount());
		Assert.Equal(7, lines[0].GetWinningSymbol());

		// Two scatters reach no combo.
		config.SpinReels(true, new[] { 0, 2, 2, 2, 1 });
		Assert.Equal(0, config.GetScatterResults()[0].creditsWon);
	}
}
