using RENNOTIA.Foundation.Slot.HeartsOfVenice;
using RENNOTIA.Foundation.Slot.LadyOfAthens;
using RENNOTIA.Foundation.Slot.LeprechaunsFortune;
using Xunit;

public class ClassicMathModelTests
{
	[Fact]
	public void HeartsOfVeniceMysteryHeartsTurnIntoASymbolOfTheSetInPlay()
	{
		// The math-to-game symbol mapping HeartsOfVeniceSlotGame.InitMathModel hands the model.
		int[] map = new int[248];
		for (int i = 0; i < 10; i++)
		{
			map[8 + i] = 2 + i;
			map[143 + i] = 14 + i;
		}
		map[47] = 1; map[42] = 24; map[135] = 12; map[169] = 13; map[165] = 25;

		HeartsOfVeniceMathTorvovan92Percent model = new HeartsOfVeniceMathTorvovan92Percent();
		model.SetSymbolImageIndices(map);
		model.InitMathVars();

		for (int n = 0; n < 300; n++)
		{
			// Wild or a line symbol of the base set; never the heart or the lovers.
			int symbol = model.GetReplacementSymbol(false);
			Assert.True(symbol == 0 || (symbol >= 2 && symbol <= 11), "base reveal " + symbol);
			symbol = model.GetReplacementSymbol(true);
			Assert.True(symbol == 12 || (symbol >= 14 && symbol <= 23), "free spin reveal " + symbol);
		}
	}

	[Fact]
	public void LadyOfAthensBurstCopiesNoMoreSymbolsThanThereAreSpots()
	{
		LadyOfAthens96Percent model = new LadyOfAthens96Percent();
		model.SetSymbolImageIndices(new int[248]);
		model.InitMathVars();

		for (int spots = 0; spots <= 24; spots++)
		{
			for (int n = 0; n < 50; n++)
			{
				Assert.InRange(model.GetNumberOfSymbolsToReplicate(false, spots), spots == 0 ? 0 : 1, spots);
				Assert.InRange(model.GetNumberOfSymbolsToReplicate(true, spots), spots == 0 ? 0 : 1, spots);
			}
		}
	}

	// Hearts of Venice and Leprechaun's Fortune draw every symbol of their reels while they stand
	// still (not fading), as their family's layer does: five reels of four rows at the least.
	[Fact]
	public void HeartsOfVeniceAndLeprechaunsFortuneDrawTheSymbolsOfTheirStillReels()
	{
		int iVeniceDrawn = ListedGameLoading.StillSymbolsDrawn<SDSlotHeartsOfVeniceGameController, HeartsOfVeniceSlotGame>(g => g.RenderSymbolsLayer());
		int iLeprechaunsDrawn = ListedGameLoading.StillSymbolsDrawn<SDSlotLeprechaunsFortuneGameController, LeprechaunsFortuneSlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iVeniceDrawn >= 20 && iLeprechaunsDrawn >= 20, iVeniceDrawn + " and " + iLeprechaunsDrawn + " symbols drawn");
	}
}
