using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD;
using UnityEngine;
using Xunit;

public class NapoleonJosephineHDTests
{
	/// <summary>
	/// Three Josephines carrying +2, +5 and +10 spins start the free spins: the math's
	/// spins for three bonus symbols and every Josephine's extra spins.
	/// </summary>
	[Fact]
	public void NapoleonJosephineHDJosephinesAddTheirExtraSpinsToTheFreeSpins()
	{
		SGSlotGameInterface slot;
		NapoleonJosephineHydraHDSlotGame game = VelranexGamesKToWTests.LoadGame<HDSlotNapoleonJosephineHydraHDGameController, NapoleonJosephineHydraHDSlotGame>(out slot,
			"HydraBase", "HydraGPlus", "HydraGPlusDeluxe", "HydraGPlusDeluxeHD", "HydraGplusDeluxeBrandedHD", "NapoleonJosephineHydraHD");
		NapoleonJosephineHydraHDMathModel math = (NapoleonJosephineHydraHDMathModel)game.mathModel;
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		int iFreeSpinsAtStart = -1;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => iFreeSpinsAtStart = (int)freeSpins.GetValue(game));
		HydraReelSet reels = HydraFamilyTests.ReelSet(game, 0);

		// Reels 2 to 4 land the Josephines 12, 13 and 14 in their second row; reels 1 and 5 stop
		// where their strips show no bonus symbol.
		int[][] stops = new int[reels.GetNumberOfReels()][];
		stops[0] = new[] { 20 };
		stops[4] = new[] { 20 };
		for (int i = 1; i <= 3; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(11 + i, 2) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iFreeSpinsAtStart >= 0, 3000));
		Assert.Equal(17, math.GetNumberOfAdditionalSpinsForSymbol(12) + math.GetNumberOfAdditionalSpinsForSymbol(13) + math.GetNumberOfAdditionalSpinsForSymbol(14));
		Assert.Equal(math.GetNumberOfInitialFreeSpins(3) + 17, iFreeSpinsAtStart);
	}

	/// <summary>
	/// The help's symbol page shows the pays of its four line symbols, 2 to 5, each once.
	/// </summary>
	[Fact]
	public void NapoleonJosephineHDHelpShowsThePaysOfEachOfItsFourSymbols()
	{
		SGSlotGameInterface slot;
		NapoleonJosephineHydraHDSlotGame game = VelranexGamesKToWTests.LoadGame<HDSlotNapoleonJosephineHydraHDGameController, NapoleonJosephineHydraHDSlotGame>(out slot,
			"HydraBase", "HydraGPlus", "HydraGPlusDeluxe", "HydraGPlusDeluxeHD", "HydraGplusDeluxeBrandedHD", "NapoleonJosephineHydraHD");
		BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
		object chart = typeof(HydraReelSlotGame).GetField("m_pPaychartObject", own).GetValue(game);
		PhantomArrayList<HydraPaychartElement> elements = (PhantomArrayList<HydraPaychartElement>)typeof(HydraPaychart).GetField("pList_PreButtonLayerElements", own).GetValue(chart);
		System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
		for (int i = 0; i < elements.Size(); i++)
			if (elements[i].GetPage() == 1)
				texts.Add(((PhantomSprite)typeof(HydraPaychartElement).GetField("sprite", own).GetValue(elements[i])).GetText());
		int[][] pays = ((NapoleonJosephineHydraHDMathModel)game.mathModel).GetHydraSymbolPayArray();
		for (int iSymbol = 2; iSymbol <= 5; iSymbol++)
			for (int iCount = 3; iCount <= 5; iCount++)
				Assert.Contains(iCount + "=" + pays[iSymbol][iCount - 1], texts);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
