using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold;
using RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot.Lunaris;
using RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee;
using RENNOTIA.Foundation.Slot.Hydra.BlazingSevens;
using RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.VanHelsing;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds;
using RENNOTIA.Foundation.Slot.Hydra.MysticalFairy;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain;
using UnityEngine;
using Xunit;

public class HydraFamilyTests
{
	/// <summary>
	/// Loads a game as its scene does (the controller on ParentObject brings its slot game), from
	/// its bundles registered as the app registers them once downloaded, and answers its ask for
	/// money with credits.
	/// </summary>
	internal static TGame LoadGame<TController, TGame>(out SGSlotGameInterface slot, params string[] bundles)
		where TController : MonoBehaviour where TGame : SlotGame
	{
		return LoadGame<TGame>(typeof(TController), out slot, bundles);
	}

	internal static TGame LoadGame<TGame>(System.Type controllerType, out SGSlotGameInterface slot, params string[] bundles) where TGame : SlotGame
	{
		EngineHost.Reset();
		// A touch another test left behind in the game's input flags is not this game's.
		PhantomUtil.SetMouseButtonIsUp();
		PhantomUtil.ResetInputData();
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
		foreach (string bundle in bundles)
			PhantomAssetBundle.AddPreloadedAssetBundle(bundle + ".unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, bundle)));
		GameObject parent = new GameObject("ParentObject");
		Component controller = (Component)typeof(GameObject).GetMethod("AddComponent", System.Type.EmptyTypes).MakeGenericMethod(controllerType).Invoke(parent, null);
		TGame game = parent.GetComponent<TGame>();
		Assert.NotNull(game);
		SGSlotGameInterface theSlot = new SGSlotGameInterface(game);
		controllerType.GetProperty("SlotInterface").SetValue(controller, theSlot);
		theSlot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { theSlot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		theSlot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		slot = theSlot;
		return game;
	}

	/// <summary>
	/// Seeded, spins the game until a spin brings its free spins and plays them on (a touch every
	/// four seconds, as the debug run's QA user gives) until they have ended.
	/// </summary>
	internal static void PlayUntilTheFreeSpinsEnd(SGSlotGameInterface slot, HydraReelSlotGame game, int iSeed)
	{
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		bool bSawFreeSpins = false;
		float fSince = Time.time;
		slot.Visible = true;
		slot.Enabled = true;
		UnityEngine.Random.InitState(iSeed);
		Assert.True(EngineHost.RunUntil(() =>
		{
			bool bFree = (bool)freeSpins.GetValue(game);
			bSawFreeSpins |= bFree;
			if (Time.time - fSince > 4f) { Tap(); fSince = Time.time; }
			if (!slot.IsSpinning && game.GetCurrentBonusID() < 0 && !bFree) { if (bSawFreeSpins) return true; slot.Spin(); }
			return false;
		}, 200000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	internal static HydraReelSet ReelSet(SlotGame game, int iSetID)
	{
		FieldInfo sets = typeof(HydraReelSlotGame).GetField("pListReelSets", BindingFlags.NonPublic | BindingFlags.Instance);
		return ((PhantomArrayList<HydraReelSet>)sets.GetValue(game))[iSetID];
	}

	[Fact]
	public void ADoubleMoneyBurstGameSpinsItsStackedSubReelsAndBetsItsHundredLines()
	{
		SGSlotGameInterface slot;
		NeptunesQuestSlotGame game = LoadGame<SDSlotNeptunesQuestGameController, NeptunesQuestSlotGame>(out slot, "HydraBase", "HydraDoubleMoneyBurst", "NeptunesQuest");
		List<SlotEventSpinStarted> spins = new List<SlotEventSpinStarted>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins.Add((SlotEventSpinStarted)e));

		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.Single(spins);
		// Its 100 lines, two lines to a bet.
		Assert.Equal(100 * spins[0].creditsPerLine / 2, spins[0].totalBetAmount);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Reels 0 and 1 of the main set are four one-row sub-reels, each row showing its own
		// sub-reel's symbol; reels 2 to 4 show four rows.
		HydraReelSet set = ReelSet(game, 0);
		Assert.Equal(5, set.GetNumberOfReels());
		for (int iReel = 0; iReel < 2; iReel++)
		{
			HydraStackedSlotReel stacked = Assert.IsType<HydraStackedSlotReel>(set.GetReel(iReel));
			Assert.Equal(4, stacked.GetNumberOfStackedReels());
			for (int iRow = 1; iRow <= 4; iRow++)
				Assert.Equal(stacked.GetSubReel(iRow - 1).GetSymbolImageIndex(1), set.GetSymbolImageIndex(iReel, iRow));
		}
		for (int iReel = 2; iReel < 5; iReel++)
			Assert.Equal(4, set.GetNumberOfVisibleRowsForReel(iReel));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AColossalHDGameSpinsItsNormalAndColossalReelsAndBordersATransferWithItsParticles()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(GiantsGoldSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold.HDSlotGiantsGoldGameController");
		GiantsGoldSlotGame game = LoadGame<GiantsGoldSlotGame>(controller, out slot, "HydraBase", "HydraColossal", "GiantsGold");
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Five normal reels of four rows beside five colossal reels of twelve.
		HydraReelSet set = ReelSet(game, 0);
		Assert.Equal(10, set.GetNumberOfReels());
		for (int iReel = 0; iReel < 10; iReel++)
			Assert.Equal(iReel < 5 ? 4 : 12, set.GetNumberOfVisibleRowsForReel(iReel));

		// A wild transferred onto colossal reel 0 is bordered on each of its twelve rows by the
		// game's own particles.
		System.Type colossal = typeof(RENNOTIA.Foundation.Slot.Hydra.Colossal.HydraColossalSlotGame);
		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		HydraSymbol[] transferred = (HydraSymbol[])colossal.GetField("pTransfered_Symbols", all).GetValue(game);
		transferred[0] = game.pSymbols_Main[22];
		colossal.GetMethod("CreateTransferSprites", all).Invoke(game, new object[] { 0 });
		PhantomArrayList<PhantomSprite>[] borders = (PhantomArrayList<PhantomSprite>[])colossal.GetField("pList_TransferSpritesBorders", all).GetValue(game);
		Assert.Equal(12, borders[0].Size());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void GiantsGoldsFreeSpinCheatForcesItsTwoSpinsAndEndsAtTheNullItLeaves()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(GiantsGoldSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold.HDSlotGiantsGoldGameController");
		LoadGame<GiantsGoldSlotGame>(controller, out slot, "HydraBase", "HydraColossal", "GiantsGold");
		int forced = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FORCE_REEL_STOPS, e => forced++);
		SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.FREE_SPINS_STARTED));
		for (int i = 0; i < 3; i++)
			SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.SPIN_ENDED));
		Assert.Equal(2, forced);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AHotShotProgressiveGameSpinsItsMainReelsAndItsMiniGamesPayByTheirOwnTables()
	{
		SGSlotGameInterface slot;
		HotShotProgressiveSlotGame game = LoadGame<SDSlotHotShotProgressiveGameController, HotShotProgressiveSlotGame>(out slot, "HydraBase", "HotShotProgressive");
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Each mini game's three reels pay by its own table: three blue sevens on the Blazing
		// Sevens reels (set 1) pay 10, a mix of sevens 2; the main set (0) has no such table.
		HotShotProgressiveMathModel math = (HotShotProgressiveMathModel)game.mathModel;
		int[][] strips = math.GetReelProbsForSet(1);
		int[] blue = new int[3];
		int[] mixed = new int[3];
		int[] sevens = { 12, 13, 14 };
		for (int i = 0; i < 3; i++)
		{
			blue[i] = System.Array.IndexOf(strips[i], 12);
			mixed[i] = System.Array.IndexOf(strips[i], sevens[i]);
		}
		Assert.Equal(10, math.GetPayForReelStops(1, blue));
		Assert.Equal(2, math.GetPayForReelStops(1, mixed));
		Assert.Equal(0, math.GetPayForReelStops(0, new int[] { 0, 0, 0, 0, 0 }));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void ADoubleMoneyBurstWildReplicatesOntoTheRowAtItsHeightInTheOtherWindow()
	{
		SGSlotGameInterface slot;
		FireQueenSlotGame game = LoadGame<SDSlotFireQueenGameController, FireQueenSlotGame>(out slot, "HydraBase", "HydraDoubleMoneyBurst", "FireQueen");
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// The landed rows of stacked reels 0 and 1: a wild on row 1 of reel 0, rings elsewhere.
		for (int iReel = 0; iReel < 2; iReel++)
			for (int iRow = 1; iRow <= 4; iRow++)
				game.SetSymbolType(0, iReel, iRow, iReel == 0 && iRow == 1 ? FireQueenSlotEnums.SYMBOL_WILD : FireQueenSlotEnums.SYMBOL_RING);
		System.Type family = typeof(RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.HydraDoubleMoneyBurstSlotGame);
		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		family.GetMethod("ResetSpinBasedVariables", all).Invoke(game, null);
		family.GetMethod("ReplicateWildsOnStackedReels", all).Invoke(game, new object[] { 0 });
		family.GetMethod("SetReplicatedWildsSymbolTypes", all).Invoke(game, new object[] { FireQueenSlotEnums.SYMBOL_WILD });

		// It replicates onto row 3 of the same reel, the row at its height in the other window,
		// and nowhere else.
		HydraReelSet set = ReelSet(game, 0);
		for (int iReel = 0; iReel < 2; iReel++)
			for (int iRow = 1; iRow <= 4; iRow++)
				Assert.Equal(iReel == 0 && (iRow == 1 || iRow == 3) ? FireQueenSlotEnums.SYMBOL_WILD : FireQueenSlotEnums.SYMBOL_RING, set.GetSymbolImageIndex(iReel, iRow));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AColossalJackpotsGameBuildsAllItsSymbolsAndLandsOnlyColossalSymbolsOnItsColossalReels()
	{
		SGSlotGameInterface slot;
		LunarisSlotGame game = LoadGame<SDSlotLunarisGameController, LunarisSlotGame>(out slot, "HydraBase", "HydraBlade", "HydraColossal", "HydraColossalJackpots", "Lunaris");
		// Its controller turns the in-game dashboard on for every Hydra game; the next tests' games
		// start without it.
		HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Its 55 symbols, normal, colossal and mystery, are each built in both sets.
		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		foreach (string set in new[] { "pSymbols_Main_Normal", "pSymbols_Free_Normal" })
			Assert.All((HydraSymbol[])typeof(LunarisSlotGame).GetField(set, all).GetValue(game), s => Assert.NotNull(s));

		// Five normal reels of four rows show normal symbols; five colossal reels of twelve rows
		// show the colossal ones.
		HydraReelSet reels = ReelSet(game, 0);
		Assert.Equal(10, reels.GetNumberOfReels());
		for (int iReel = 0; iReel < 10; iReel++)
		{
			Assert.Equal(iReel < 5 ? 4 : 12, reels.GetNumberOfVisibleRowsForReel(iReel));
			for (int iRow = 1; iRow <= reels.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				Assert.Equal(iReel >= 5, reels.GetSymbolImageIndex(iReel, iRow) >= LunarisSlotEnums.SYMBOL_COLOSSAL_WILD);
		}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Lunaris's free spins end: its free strips (made for this build) carry the bonus on two normal
	/// reels and one colossal reel (on three of each, nearly one free spin in two retriggered).
	/// </summary>
	[Fact]
	public void LunarisFreeSpinsEnd()
	{
		SGSlotGameInterface slot;
		LunarisSlotGame game = LoadGame<SDSlotLunarisGameController, LunarisSlotGame>(out slot, "HydraBase", "HydraBlade", "HydraColossal", "HydraColossalJackpots", "Lunaris");
		HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
		PlayUntilTheFreeSpinsEnd(slot, game, 7);
	}

	[Fact]
	public void QuickHitPlatinumCelebratesByItsOwnThresholdsAndKeepsTheBaseCountUpsBelowItsTopTier()
	{
		SGSlotGameInterface slot;
		QuickHitPlatinumSlotGame game = LoadGame<SDSlotQuickHitPlatinumGameController, QuickHitPlatinumSlotGame>(out slot, "HydraBase", "QuickHitPlatinum");
		List<SlotEventSpinStarted> spins = new List<SlotEventSpinStarted>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins.Add((SlotEventSpinStarted)e));
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.Single(spins);
		Assert.Equal(30 * spins[0].creditsPerLine, spins[0].totalBetAmount);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Its levels 1 to 3: 10, 100 and 150 times the bet; a level's count-up is the base's
		// second per level reached.
		HydraSlotCelebrations celebrations = game.pSlotCelebrationManager;
		Assert.Equal(1000f, celebrations.GetCountupDurationPublic(100, 0));
		Assert.Equal(2000f, celebrations.GetCountupDurationPublic(100, 1000));
		Assert.Equal(3000f, celebrations.GetCountupDurationPublic(100, 10000));
		Assert.Equal(4000f, celebrations.GetCountupDurationPublic(100, 15000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AMoneyBurstGameTriggersItsFreeSpinsByItsFirstFourSymbolsAndByItsBonusSymbols()
	{
		SGSlotGameInterface slot;
		BruceLeeHydraSlotGame game = LoadGame<BruceLeeHydraGameController, BruceLeeHydraSlotGame>(out slot, "HydraBase", "HydraMoneyBurst", "BruceLeeHydra");
		List<SlotEventSpinStarted> spins = new List<SlotEventSpinStarted>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins.Add((SlotEventSpinStarted)e));
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.Single(spins);
		Assert.Equal(60 * spins[0].creditsPerLine, spins[0].totalBetAmount);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Reels 0 and 1 are four one-row sub-reels each, beside three reels of four rows.
		HydraReelSet set = ReelSet(game, HydraMoneyBurstSlotGame.BASEGAME_REEL_SET);
		for (int iReel = 0; iReel < 5; iReel++)
			Assert.Equal(4, set.GetNumberOfVisibleRowsForReel(iReel));
		Assert.Equal(4, Assert.IsType<HydraStackedSlotReel>(set.GetReel(0)).GetNumberOfStackedReels());

		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		MethodInfo style = typeof(HydraMoneyBurstSlotGame).GetMethod("GetBonusTriggerStyle", all);
		System.Func<int> Style = () => (int)style.Invoke(game, new object[] { HydraMoneyBurstSlotGame.BASEGAME_REEL_SET });
		// Every row a plain symbol, then the first four symbols alike (a wild among them).
		for (int iReel = 0; iReel < 5; iReel++)
			for (int iRow = 1; iRow <= 4; iRow++)
				game.SetSymbolType(0, iReel, iRow, 1 + (iReel * 4 + iRow) % 11);
		Assert.Equal(HydraMoneyBurstSlotGame.NOT_TRIGGERED, Style());
		game.SetSymbolType(0, 0, 1, 3);
		game.SetSymbolType(0, 0, 2, 0);
		game.SetSymbolType(0, 1, 1, 3);
		game.SetSymbolType(0, 1, 2, 3);
		Assert.Equal(HydraMoneyBurstSlotGame.SUBREELS_TRIGGERED, Style());
		// The bonus symbol on each of reels 2 to 4 as well: both, for the math's larger award.
		for (int iReel = 2; iReel < 5; iReel++)
			game.SetSymbolType(0, iReel, iReel - 1, 12);
		Assert.Equal(HydraMoneyBurstSlotGame.SUBREELS_TRIGGERED | HydraMoneyBurstSlotGame.BONUS_SYMBOLS_TRIGGERED, Style());
		typeof(HydraMoneyBurstSlotGame).GetField("iBonusTriggerStyle", all).SetValue(game, Style());
		Assert.Equal(20, (int)typeof(HydraMoneyBurstSlotGame).GetMethod("GetNumberOfFreeSpinsAwarded", all).Invoke(game, new object[] { 0 }));
		game.SetSymbolType(0, 1, 2, 4);
		Assert.Equal(HydraMoneyBurstSlotGame.BONUS_SYMBOLS_TRIGGERED, Style());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AMoneyBurstGamesFreeSpinsKeepItsFirstFourSymbolsLockedAndReturnToTheMainGame()
	{
		SGSlotGameInterface slot;
		BruceLeeHydraSlotGame game = LoadGame<BruceLeeHydraGameController, BruceLeeHydraSlotGame>(out slot, "HydraBase", "HydraMoneyBurst", "BruceLeeHydra");
		List<SlotEventSpinStarted> spins = new List<SlotEventSpinStarted>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins.Add((SlotEventSpinStarted)e));

		// The sub-reels land the same symbol in the first four places (rows 1 and 2 of reels 0
		// and 1), nothing else alike.
		HydraStackedReelsReelSet set = (HydraStackedReelsReelSet)ReelSet(game, HydraMoneyBurstSlotGame.BASEGAME_REEL_SET);
		int[][] stops = new int[5][];
		for (int iReel = 0; iReel < 2; iReel++)
		{
			HydraStackedSlotReel reel = (HydraStackedSlotReel)set.GetReel(iReel);
			stops[iReel] = new int[4];
			for (int iSub = 0; iSub < 4; iSub++)
				stops[iReel][iSub] = reel.GetSubReel(iSub).GetRandomReelStopForDesiredLandingSymbol(iSub < 2 ? 3 : 9 + iSub - 2 * iReel);
		}
		for (int iReel = 2; iReel < 5; iReel++)
			stops[iReel] = new int[] { set.GetReel(iReel).GetReelPosition() };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		slot.Spin();

		// The free spins play on the locked set with the four symbols held, then the main reels
		// come back.
		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", all);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 20000));
		HydraReelSet locked = ReelSet(game, HydraMoneyBurstSlotGame.FREESPIN_LOCKED_REEL_SET);
		Assert.True(EngineHost.RunUntil(() => spins.Count > 1 && !slot.IsSpinning, 20000));
		for (int iReel = 0; iReel < 2; iReel++)
			for (int iRow = 1; iRow <= 2; iRow++)
				Assert.Equal(3, locked.GetSymbolImageIndex(iReel, iRow));
		Assert.True(EngineHost.RunUntil(() => !(bool)doingFreeSpins.GetValue(game) && !slot.IsSpinning, 200000));
		// The main spin and its ten free spins, ten more for each retrigger the free spins land.
		Assert.True(spins.Count >= 11 && (spins.Count - 1) % 10 == 0, spins.Count + " spins");
		Assert.True(set.GetIsVisible());
		Assert.False(locked.GetIsVisible());
		// The main game spins on once it is ready.
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		Assert.True(EngineHost.RunUntil(() => ready > 0, 20000));
		int iSpinsBefore = spins.Count;
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => spins.Count == iSpinsBefore + 1 && !slot.IsSpinning, 20000));
		Assert.True(set.GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	[Fact]
	public void BlazingSevensCountsUpAWinOnItsLineToTheEnd()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(BlazingSevensSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.BlazingSevens.BlazingSevensGameController");
		BlazingSevensSlotGame game = LoadGame<BlazingSevensSlotGame>(controller, out slot, "HydraBase", "BlazingSevens");
		// Three sevens on the line (row 3).
		HydraReelSet set = ReelSet(game, BlazingSevensSlotEnums.REEL_SET_MAIN);
		int[][] stops = new int[3][];
		for (int iReel = 0; iReel < 3; iReel++)
			stops[iReel] = new int[] { set.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbolInPosition(BlazingSevensSlotEnums.SYMBOL_SEVEN, 3) };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += logged;
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		Assert.True(EngineHost.RunUntil(() => ready > 0, 60000));
		Application.logMessageReceived -= logged;
		Assert.True(slot.WinAmount > 0);
		Assert.Empty(exceptions);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	/// <summary>
	/// Three bonus symbols (on the middle reels) start the pick'em: the player picks an unpicked
	/// box while it waits for a pick, and taps the screen to go on where the game waits for a
	/// touch, until the free spins start. Gives the number of picks.
	/// </summary>
	static int PickUntilTheFreeSpins(SGSlotGameInterface slot, HydraReelSlotGame game, int iBonusSymbol, int iWaitForPick)
	{
		HydraReelSet set = ReelSet(game, 0);
		int[][] stops = new int[5][];
		for (int iReel = 0; iReel < 5; iReel++)
			stops[iReel] = new int[] { iReel >= 1 && iReel <= 3 ? set.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(iBonusSymbol) : set.GetReel(iReel).GetReelPosition() };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		slot.Spin();

		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		FieldInfo substate = game.GetType().GetField("iPickemSubstate", all);
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", all);
		int picks = 0;
		for (int iStep = 0; iStep < 100 && !(bool)doingFreeSpins.GetValue(game); iStep++)
		{
			if (EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game) || (int)substate.GetValue(game) == iWaitForPick, 240))
			{
				if ((bool)doingFreeSpins.GetValue(game))
					break;
				PhantomArrayList<HydraPickemObject> boxes = (PhantomArrayList<HydraPickemObject>)game.GetType().GetField("pList_PickemObjs", all).GetValue(game);
				for (int i = 0; i < boxes.Size(); i++)
					if (boxes.At(i).GetButtonEnabled())
					{
						boxes.At(i).Handle_AutomatedClick();
						picks++;
						break;
					}
				EngineHost.RunFrames(1);
			}
			else
				Tap();
		}
		Assert.True((bool)doingFreeSpins.GetValue(game));
		return picks;
	}

	[Fact]
	public void APickemBonusAwardsTheFreeSpinsAndMultiplierOfThePrizeFoundThreeTimes()
	{
		SGSlotGameInterface slot;
		QuickHitPlatinumHDSlotGame game = LoadGame<QuickHitPlatinumHDGameController, QuickHitPlatinumHDSlotGame>(out slot, "HydraBase", "QuickHitPlatinumHD");
		Assert.InRange(PickUntilTheFreeSpins(slot, game, QuickHitPlatinumHDSlotEnums.SYMBOL_BONUS, (int)PickemSubstates.WAIT_FOR_PICK), 3, 20);
		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;

		// The prize picked last is the one found three times (a wild counts for any): it gives
		// the free spins and doubles their pays, the replay triples them.
		int prize = (int)typeof(QuickHitPlatinumHDSlotGame).GetField("iLastPrizeValue", all).GetValue(game);
		bool wild = (bool)typeof(QuickHitPlatinumHDSlotGame).GetField("bIsWildPicked", all).GetValue(game);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
		Assert.NotEqual((int)QuickHitPlatinumPickemPrizes.WILD, prize);
		int spins = (int)typeof(QuickHitPlatinumHDSlotGame).GetMethod("GetNumberOfFreeSpinsFromPickem", all).Invoke(game, null);
		int[] spinsByPrize = { 20, 11, 5, 7, 15, 10 };
		Assert.Equal(spinsByPrize[prize] + (wild ? 5 : 0), spins);
		Assert.Equal(prize == (int)QuickHitPlatinumPickemPrizes.REPLAY ? 3 : 2, game.GetMultiplierForPayout());
	}

	/// <summary>
	/// Quick Hits Platinum's pick'em starts once its backdrop's transition has played (it looped,
	/// so the trans-in never ended: debug seed 24), and the seeded spin plays its free spins to the end.
	/// </summary>
	[Fact]
	public void QuickHitPlatinumsPickemStartsAfterItsTransitionAndTheSpinEnds()
	{
		SGSlotGameInterface slot;
		QuickHitPlatinumSlotGame game = LoadGame<SDSlotQuickHitPlatinumGameController, QuickHitPlatinumSlotGame>(out slot, "HydraBase", "QuickHitPlatinum");
		UnityEngine.Random.InitState(24);
		Assert.InRange(PickUntilTheFreeSpins(slot, game, QuickHitPlatinumSlotEnums.SYMBOL_BONUS, 1), 3, 20);
		PlayUntilTheFreeSpinsEnd(slot, game, 24);
	}

	[Fact]
	public void ADoubleMoneyBurstHDGameSpinsWithTheHDCelebrationsAndItsFreeReelsStackTwoSubReels()
	{
		SGSlotGameInterface slot;
		NymphsGardenSlotGame game = LoadGame<HDSlotNymphsGardenHydraGameController, NymphsGardenSlotGame>(out slot, "HydraBase", "HydraDoubleMoneyBurst", "NymphsGarden");
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// The HD family sets up its own celebrations, as the game's bangup and stinger ask.
		Assert.IsType<HydraDoubleMoneyBurstSlotCelebrationsHD>(game.pSlotCelebrationManager);

		// The main set's stacked reels hold four one-row sub-reels; the free set's two, and its
		// reel 0 is locked (it copies reel 1).
		for (int iSet = 0; iSet < 2; iSet++)
			for (int iReel = 0; iReel < 2; iReel++)
				Assert.Equal(iSet == 0 ? 4 : 2, Assert.IsType<HydraStackedSlotReel>(ReelSet(game, iSet).GetReel(iReel)).GetNumberOfStackedReels());
		Assert.True(ReelSet(game, 1).GetReel(0).GetIsReelLocked());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void VanHelsingsControllerBringsItsGameWhichSpinsItsNormalAndColossalReels()
	{
		SGSlotGameInterface slot;
		VanHelsingSlotGame game = LoadGame<VanHelsingGameController, VanHelsingSlotGame>(out slot, "HydraBase", "HydraColossal", "VanHelsing");
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));
		HydraReelSet set = ReelSet(game, 0);
		Assert.Equal(10, set.GetNumberOfReels());
		for (int iReel = 0; iReel < 10; iReel++)
			Assert.Equal(iReel < 5 ? 4 : 12, set.GetNumberOfVisibleRowsForReel(iReel));
		// A base spin's colossal lines are paid without the free spins' multiplier.
		Assert.Equal(1, ((HydraColossalReelSet)set).GetColossalReelMultiplierForPayout(1));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AColossalHDGamesOwnClickToContinueStepRunsAtTheTouch()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(GiantsGoldSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold.HDSlotGiantsGoldGameController");
		GiantsGoldSlotGame game = LoadGame<GiantsGoldSlotGame>(controller, out slot, "HydraBase", "HydraColossal", "GiantsGold");
		slot.Visible = true;
		slot.Enabled = true;
		// This spin triggers the free spins; the user taps whenever the game waits.
		UnityEngine.Random.InitState(1);
		slot.Spin();
		float fSince = Time.time;
		int iBonus = -1;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (game.GetCurrentBonusID() != iBonus) { iBonus = game.GetCurrentBonusID(); fSince = Time.time; }
			else if (Time.time - fSince > 4f && iBonus != RENNOTIA.Foundation.Slot.Hydra.Colossal.HydraColossalSlotGame.BONUSID_TOUCH_TO_START) { Tap(); fSince = Time.time; }
			return iBonus == RENNOTIA.Foundation.Slot.Hydra.Colossal.HydraColossalSlotGame.BONUSID_TOUCH_TO_START;
		}, 20000));
		EngineHost.RunFrames(30);
		PhantomSprite pInfoText = (PhantomSprite)typeof(GiantsGoldSlotGame).GetField("pSprite_2xInfoText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		Assert.False(pInfoText.GetAnimatingTileMap().IsAnimating());

		// At the touch the game's own step (its 2x info text starts) runs and moves the bonus on.
		Tap();
		Assert.NotEqual(RENNOTIA.Foundation.Slot.Hydra.Colossal.HydraColossalSlotGame.BONUSID_TOUCH_TO_START, game.GetCurrentBonusID());
		Assert.True(pInfoText.GetAnimatingTileMap().IsAnimating() || !pInfoText.ActionsComplete());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Three scatters (10, on reels 1, 3 and 5) start Monopoly Party Train's free spins; played to
	/// their end (the player rolls the dice and picks whenever asked; seed 5 wins and lands on a
	/// chance or chest space), the end of the free spins tells the round's winnings, the amount the
	/// bonus then pays.
	/// </summary>
	[Fact]
	public void MonopolyPartyTrainsFreeSpinsEndTellsTheRoundsWinnings()
	{
		SGSlotGameInterface slot;
		MonopolyPartyTrainSlotGame game = LoadGame<HDSlotMonopolyPartyTrainGameController, MonopolyPartyTrainSlotGame>(out slot, "HydraBase", "MonopolyPartyTrain");
		long lEnded = -1, lPaid = -1;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => lEnded = ((SlotEventFreeSpinsEnded)e).creditsPaid);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, e => { if (((SlotEventBonusEnded)e).bonusID == 14) lPaid = ((SlotEventBonusEnded)e).creditsPaid; });
		HydraReelSet reels = ReelSet(game, 0);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i % 2 == 0 ? reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(10, 2) : 0 };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Visible = true;
		slot.Enabled = true;
		UnityEngine.Random.InitState(5);
		slot.Spin();

		// Each second the player taps the dice, then the middle of the screen, where the picks lie.
		MonopolyPartyTrainAssetMap map = (MonopolyPartyTrainAssetMap)typeof(MonopolyPartyTrainSlotGame).GetField("_pAssetMap_MPT", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		PhantomPoint dice = map.GetRollDiceClickRect().Center();
		float fSince = Time.time;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (Time.time - fSince > 1f) { OohAahDraculaTests.Tap(dice); Tap(); fSince = Time.time; }
			return lPaid >= 0;
		}, 20000));
		Assert.True(lPaid > 0);
		Assert.Equal(lPaid, lEnded);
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

	/// <summary>
	/// Mystical Fairy's butterfly bonus starts on a multiplier of one digit: its three butterflies
	/// carry the digits 0, 0 and the multiplier.
	/// </summary>
	[Fact]
	public void MysticalFairysButterflyBonusStartsOnAOneDigitMultiplier()
	{
		SGSlotGameInterface slot;
		MysticalFairySlotGame game = LoadGame<MysticalFairyGameController, MysticalFairySlotGame>(out slot, "HydraBase", "MysticalFairy");
		MysticalFairyButterflyBonus bonus = (MysticalFairyButterflyBonus)typeof(MysticalFairySlotGame).GetField("_butterflyBonus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		bonus.StartButterflyBonus(5, 1, ReelSet(game, 0));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Monopoly Wheel Luxury Diamonds' wheel bonus board clears the hotel layers of all four prize
	/// groups (2 to 23), so only the picked group's hotels show.
	/// </summary>
	[Fact]
	public void MonopolyWheelLuxuryDiamondsBoardClearsTheHotelLayersOfEveryPrizeGroup()
	{
		SGSlotGameInterface slot;
		MonopolyWheelLuxuryDiamondsSlotGame game = LoadGame<SlotMonopolyWheelLuxuryDiamondsGameController, MonopolyWheelLuxuryDiamondsSlotGame>(out slot, "HydraBase", "ThreeReelMechBaseTORVOVAN", "MonopolyWheelLuxuryDiamonds");
		typeof(MonopolyWheelLuxuryDiamondsSlotGame).GetMethod("CreateMonopolyBoardSprite", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
		PhantomSprite board = (PhantomSprite)typeof(MonopolyWheelLuxuryDiamondsSlotGame).GetField("pSprite_Bonus_MWBoard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		AnimatingAEComposition comp = (AnimatingAEComposition)board.GetAnimatingTileMap();
		for (int i = 2; i <= 23; i++)
			Assert.NotNull(comp.GetLayer(i).GetReplacementSprite());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
