using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost;
using RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost.KnightsKeep;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD;
using RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD;
using RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD;
using UnityEngine;
using Xunit;

public class ReelBoostAndSuperChargedTests
{
	static readonly PropertyInfo FreeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
	int iReady, iSpinsEnded, iFreeSpinsEnded;

	/// Counts the game's readies, spins and free-spin ends from here on, and spins once, each
	/// reel landing the stop given for it (the reels after the first iReelsGiven keep their place).
	void SpinTo(SGSlotGameInterface slot, HydraReelSet reels, System.Func<int, int> stopOfReel, int iReelsGiven)
	{
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => iSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		UnityEngine.Random.InitState(1);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i < iReelsGiven ? stopOfReel(i) : reels.GetReel(i).GetReelPosition() };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iSpinsEnded == 1, 600));
	}

	/// Reel 0 stops on the top of the game's two-row figure and the next iBonusReels reels on the
	/// bonus symbol: the figure's reel turns into its wild forms (iFirstWild on) before the pays,
	/// the bonus symbols give the math's free spins on a touch on the free set, and they play out.
	void AFigureReelTurnsWildAndBonusSymbolsGiveFreeSpins(SGSlotGameInterface slot, HydraReelSlotGame game, int iMainSet, int iFreeSet, int iFigureTop, int iBonus, int iFirstWild, int iBonusReels)
	{
		HydraReelSet reels = game.GetReelSet(iMainSet);
		SpinTo(slot, reels, i => reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i == 0 ? iFigureTop : iBonus, 1), iBonusReels + 1);
		EngineHost.RunFrames(100);
		for (int iRow = 1; iRow <= 2; iRow++)
			Assert.True(reels.GetSymbolImageIndex(0, iRow) >= iFirstWild);

		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.True((int)FreeSpins.GetValue(game) >= game.mathModel.GetNumberOfInitialFreeSpins(iBonusReels) - 1);
		Assert.True(game.GetReelSet(iFreeSet).GetIsActive());

		PlayOutTheFreeSpins(reels);
	}

	/// The free spins play out and the base reels come back.
	void PlayOutTheFreeSpins(HydraReelSet reels)
	{
		Assert.True(EngineHost.RunUntil(() => iFreeSpinsEnded == 1 && iReady == 1, 60000));
		Assert.True(reels.GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Knight's Keep (a six-reel reel boost game) loads through its controller; bonus symbols
	/// landing on its first three reels (each reel that lands stops the next) give five free spins
	/// on a touch, played on the mirrored free set, and after them the base reels come back.
	/// </summary>
	[Fact]
	public void KnightsKeepsBonusSymbolsOnItsFirstThreeReelsGiveFreeSpinsOnTheMirroredFreeSet()
	{
		SGSlotGameInterface slot;
		KnightsKeepSlotGame game = HydraFamilyTests.LoadGame<SDSlotKnightsKeepGameController, KnightsKeepSlotGame>(out slot, "HydraBase", "TORVOVANReelBoostSlotGame", "KnightsKeep");
		HydraReelSet reels = game.GetReelSet(TORVOVANReelBoostSlotGame.REEL_SET_MAIN);
		HydraReelSet freeReels = game.GetReelSet(TORVOVANReelBoostSlotGame.REEL_SET_FREE);
		Assert.Equal(2, reels.GetNumberOfVisibleRowsForReel(0));
		Assert.Equal(7, freeReels.GetNumberOfVisibleRowsForReel(0));

		SpinTo(slot, reels, i => reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(10, 1), 3);
		for (int i = 0; i < 3; i++)
			Assert.Equal(10, reels.GetSymbolImageIndex(i, 1));

		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.Equal(0, iReady);
		Assert.True(freeReels.GetIsActive());
		Assert.False(reels.GetIsActive());
		Assert.True((int)FreeSpins.GetValue(game) >= 4);

		PlayOutTheFreeSpins(reels);
		Assert.False(freeReels.GetIsActive());
	}

	/// <summary>
	/// Zeus III (its game written for this build on the reel boost base): the bonus symbol on two
	/// reels gives the math's free spins on a touch, and a reel showing only Zeus turns into his
	/// wild forms before the pays; the free spins play out and the base reels come back.
	/// </summary>
	[Fact]
	public void ZeusIIIsBonusOnTwoReelsGivesTheMathsFreeSpinsAndAReelOfZeusTurnsWild()
	{
		SGSlotGameInterface slot;
		ZeusIIISlotGame game = HydraFamilyTests.LoadGame<SDSlotZeusIIIGameController, ZeusIIISlotGame>(out slot, "HydraBase", "TORVOVANReelBoostSlotGame", "ZeusIII");
		// Reel 0 stops on the top of its Zeus figure (its two rows), reels 1 and 2 on a bonus.
		AFigureReelTurnsWildAndBonusSymbolsGiveFreeSpins(slot, game, TORVOVANReelBoostSlotGame.REEL_SET_MAIN, TORVOVANReelBoostSlotGame.REEL_SET_FREE, ZeusIIISlotEnums.SYMBOL_ZEUS_TOP, ZeusIIISlotEnums.SYMBOL_BONUS, ZeusIIISlotEnums.SYMBOL_ZEUS_WILD, 2);
	}

	/// <summary>
	/// Mystical Fortunes HD (on the HD reel boost base) loads through its controller; scatters on
	/// the first three reels of a line give free spins through the heat meter, which start on a
	/// touch on the mirrored free set (seven rows down to two), and the base reels come back.
	/// </summary>
	[Fact]
	public void MysticalFortunesHDsScatterRunsGiveFreeSpinsOnTheMirroredFreeSet()
	{
		SGSlotGameInterface slot;
		MysticalFortunesHDSlotGame game = HydraFamilyTests.LoadGame<MysticalFortunesHDGameController, MysticalFortunesHDSlotGame>(out slot, "HydraBase", "HydraReelBoostHD", "MysticalFortunesHD");
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		HydraReelSet reels = game.GetReelSet(HydraReelBoostSlotGameHD.REEL_SET_MAIN);
		HydraReelSet freeReels = game.GetReelSet(HydraReelBoostSlotGameHD.REEL_SET_FREE);
		Assert.Equal(2, reels.GetNumberOfVisibleRowsForReel(0));
		Assert.Equal(7, freeReels.GetNumberOfVisibleRowsForReel(0));

		SpinTo(slot, reels, i => reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(13, 1), 3);
		for (int i = 0; i < 3; i++)
			Assert.Equal(13, reels.GetSymbolImageIndex(i, 1));

		// The spins won show and wait for a touch.
		EngineHost.RunFrames(600);
		Assert.False((bool)doingFreeSpins.GetValue(game));
		slot.Enabled = true;
		// The free spins' own transition in (queued in their task queue) waits for a touch too.
		for (int i = 0; i < 20 && (!(bool)doingFreeSpins.GetValue(game) || game.GetCurrentBonusID() == HydraReelBoostSlotGameHD.BONUS_TRANS_IN); i++)
		{
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(200);
		}
		Assert.True((bool)doingFreeSpins.GetValue(game));
		Assert.Equal(0, iReady);
		Assert.True(freeReels.GetIsActive());
		Assert.False(reels.GetIsActive());
		Assert.True((int)FreeSpins.GetValue(game) >= 1);

		PlayOutTheFreeSpins(reels);
		Assert.False(freeReels.GetIsActive());
	}

	/// <summary>
	/// Wild Shootout HD (its game written for this build on the HD reel boost base): a reel showing
	/// only the sheriff turns into his wild forms before the pays, and three badges give the math's
	/// free spins on a touch; they play out and the base reels come back.
	/// </summary>
	[Fact]
	public void WildShootoutHDsSheriffReelTurnsWildAndThreeBadgesGiveFreeSpins()
	{
		SGSlotGameInterface slot;
		WildShootoutSlotGameHD game = HydraFamilyTests.LoadGame<SlotWildShootoutGameControllerHD, WildShootoutSlotGameHD>(out slot, "HydraBase", "HydraReelBoostHD", "WildShootoutHD");
		// Reel 0 stops on the top of the sheriff's figure (its two rows), reels 1 to 3 on a badge.
		AFigureReelTurnsWildAndBonusSymbolsGiveFreeSpins(slot, game, HydraReelBoostSlotGameHD.REEL_SET_MAIN, HydraReelBoostSlotGameHD.REEL_SET_FREE, WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP, WildShootoutSlotEnumsHD.SYMBOL_BONUS, WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_WILD, 3);
	}

	/// <summary>
	/// Wild Shootout HD: three reels showing only the sheriff turn wild, so every line pays (a mega
	/// win); the big win shows its levels' art and particles over the reels (it threw on them, never
	/// made), counts up and the next spin is ready.
	/// </summary>
	[Fact]
	public void WildShootoutHDsBigWinCelebratesAndEnds()
	{
		List<string> exceptions = new List<string>();
		WildShootoutSlotGameHD game = ListedGameLoading.Load<SlotWildShootoutGameControllerHD, WildShootoutSlotGameHD>(exceptions);
		HydraReelBoostSlotCelebrationsHD cels = ListedGameLoading.Field<HydraReelBoostSlotCelebrationsHD>(game, "pCelebrations_ReelBoost");
		HydraReelSet reels = game.GetReelSet(HydraReelBoostSlotGameHD.REEL_SET_MAIN);
		SpinTo(ListedGameLoading.slot, reels, i => reels.GetReel(i).GetPossibleReelStopsForDesiredLandingSymbolInPosition(WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP, 1).At(0), 3);
		Assert.True(EngineHost.RunUntil(() => cels.IsDoingBigWin(), 3000));
		Assert.Equal(3, cels.GetPayoutLevel(game.GetTotalBetAmount(false), game.GetTotalWinAmount()));
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 60000));
		ListedGameLoading.Unload();
		Assert.Empty(exceptions);
	}

	/// <summary>
	/// Roman Chariots HD (on the super charged reels base) loads through its controller; its spin
	/// symbol on the main set charges the three locked mini sets, which then spin with the main set
	/// paying times their charge; its kill symbol takes the charge (paying the consolation times
	/// it) and the mini sets lock again.
	/// </summary>
	[Fact]
	public void RomanChariotsHDsSpinSymbolChargesTheMiniSetsAndItsKillSymbolTakesTheCharge()
	{
		SGSlotGameInterface slot;
		RomanChariotsHDSlotGame game = HydraFamilyTests.LoadGame<RomanChariotsHDGameController, RomanChariotsHDSlotGame>(out slot, "HydraBase", "HydraSuperChargedReelsHD", "RomanChariotsHD");
		int[] charge = (int[])typeof(HydraSuperChargedReelsHD).GetField("iArray_SuperChargedMultipliers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		int iReady = 0;
		long lPaid = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e => lPaid += ((SlotEventPayout)e).creditsPaid);
		HydraReelSet reels = game.GetReelSet(HydraSuperChargedSlotEnumsHD.REEL_SET_MAIN);
		Assert.False(game.GetReelSet(HydraSuperChargedSlotEnumsHD.REEL_SET_TOP_LEFT).GetIsActive());

		UnityEngine.Random.InitState(1);
		SpinMainSetOnto(slot, reels, RomanChariotsHDSlotEnums.SYMBOL_GREEN_TRUMPET);
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 3000));
		Assert.Equal(0, game.GetNumberOfSymbols(HydraSuperChargedSlotEnumsHD.REEL_SET_MAIN, RomanChariotsHDSlotEnums.SYMBOL_RED_TRUMPET, false));
		int iCharge = charge[HydraSuperChargedSlotEnumsHD.REEL_SET_TOP_LEFT];
		Assert.True(iCharge >= 1);
		for (int i = HydraSuperChargedSlotEnumsHD.REEL_SET_TOP_LEFT; i <= HydraSuperChargedSlotEnumsHD.REEL_SET_TOP_RIGHT; i++)
		{
			Assert.Equal(iCharge, charge[i]);
			Assert.True(game.GetReelSet(i).GetIsActive());
		}

		lPaid = 0;
		SpinMainSetOnto(slot, reels, RomanChariotsHDSlotEnums.SYMBOL_RED_TRUMPET);
		Assert.True(EngineHost.RunUntil(() => iReady == 2, 3000));
		for (int i = HydraSuperChargedSlotEnumsHD.REEL_SET_TOP_LEFT; i <= HydraSuperChargedSlotEnumsHD.REEL_SET_TOP_RIGHT; i++)
		{
			Assert.Equal(0, charge[i]);
			Assert.False(game.GetReelSet(i).GetIsActive());
		}
		// The consolation: the kill symbol's first pay times the total bet, times the three sets' charge.
		Assert.True(lPaid >= game.mathModel.GetHydraSymbolPay(RomanChariotsHDSlotEnums.SYMBOL_RED_TRUMPET, 0) * 3 * iCharge);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>The main set's middle reel lands the symbol on its middle row, the others an ace.</summary>
	static void SpinMainSetOnto(SGSlotGameInterface slot, HydraReelSet reels, int iSymbol)
	{
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i == 2 ? iSymbol : RomanChariotsHDSlotEnums.SYMBOL_ACE, 2) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
	}
}
