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

		PhantomArrayList<PhantomArrayList<int>> offsets;
		PhantomReelStripSet reels = FiveReels(low, scatter, out offsets);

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

	// Fault mended: a scatter set that paid nothing was given no combo but kept its info entry, so
	// a later set's credits went to the earlier set's entry. The bonus set (no bonus on the reels)
	// comes first; the scatter set's four scatters pay 40 on its own entry.
	[Fact]
	public void EachScatterSetsCreditsGoToItsOwnEntry()
	{
		PhantomMathSymbol low = new PhantomMathSymbol("LOW", 1, 1, false);
		PhantomMathSymbol scatter = new PhantomMathSymbol("SCAT", 2, 7, false);
		PhantomMathSymbol bonus = new PhantomMathSymbol("BONUS", 3, 8, false);
		PhantomSymbolSet symbols = new PhantomSymbolSet();
		symbols.AddSymbol(low);
		symbols.AddSymbol(scatter);
		symbols.AddSymbol(bonus);

		PhantomArrayList<PhantomArrayList<int>> offsets;
		PhantomReelStripSet reels = FiveReels(low, scatter, out offsets);

		PhantomArrayList<PhantomScatterComboSet> sets = new PhantomArrayList<PhantomScatterComboSet>();
		foreach(PhantomMathSymbol s in new[] { bonus, scatter })
		{
			PhantomScatterCombo combo = new PhantomScatterCombo(4, 0, 40);
			for(int i = 0; i < 4; i++)
				combo.AddSymbol(s);
			PhantomScatterComboSet set = new PhantomScatterComboSet();
			set.AddCombo(combo);
			sets.Add(set);
		}

		PhantomMathConfiguration config = new PhantomMathConfiguration();
		config.Initialize("", symbols, reels, new PhantomArrayList<PhantomPaylineComboSet>(),
			sets, new PhantomArrayList<PhantomCountScatterComboSet>(), offsets, new SlotPaylineConfiguration());

		config.SpinReels(true, new[] { 0, 1, 2, 0, 1 });
		PhantomArrayList<WinningLineInfo> lines = config.GetScatterResults();
		Assert.Equal(0, lines[0].creditsWon);
		Assert.Equal(40, lines[1].creditsWon);
	}

	// Five reels of LOW, SCAT, LOW, LOW; a three row window from the stop.
	private static PhantomReelStripSet FiveReels(PhantomMathSymbol low, PhantomMathSymbol scatter, out PhantomArrayList<PhantomArrayList<int>> offsets)
	{
		PhantomReelStripSet reels = new PhantomReelStripSet();
		offsets = new PhantomArrayList<PhantomArrayList<int>>();
		for(int reel = 0; reel < 5; reel++)
		{
			PhantomReelStrip strip = new PhantomReelStrip();
			foreach(PhantomMathSymbol s in new[] { low, scatter, low, low })
				strip.AddSymbol(s, 1);
			reels.AddReelStrip(strip);
			offsets.Add(new PhantomArrayList<int> { 0, 1, 2 });
		}
		return reels;
	}
}
