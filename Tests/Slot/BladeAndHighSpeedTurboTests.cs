using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;
using RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility;
using RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.BullElephantHD;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.DancingInRioHD;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.PirateQueenHD;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD;
using RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo;
using UnityEngine;
using Xunit;

public class BladeAndHighSpeedTurboTests
{
	static readonly BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

	/// <summary>
	/// Lands a Blade HD free spin game's main reels (the first iBonusReels on iBonus, the others
	/// on iOther, in row iRow) and runs until the free spins' award shows.
	/// </summary>
	static void SpinToTheFreeSpinsAward(SGSlotGameInterface slot, HydraBladeHDFreeSpinSlotGame game, int iBonusReels, int iBonus, int iOther, int iRow)
	{
		FieldInfo showingAward = typeof(HydraBladeHDFreeSpinSlotGame).GetField("bTransInShowingAward", Own);
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i < iBonusReels ? iBonus : iOther, iRow) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => (bool)showingAward.GetValue(game), 20000));
	}

	/// <summary>After a touch the game has iSpins free spins on its free reels; the test's listeners and bundles go.</summary>
	static void TouchToStartTheFreeSpinsOnTheFreeReels(SGSlotGameInterface slot, HydraBladeHDFreeSpinSlotGame game, int iSpins)
	{
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.Equal(iSpins, (int)typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", Own).GetValue(game));
		Assert.True(game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	private static void AddBundles(params string[] names)
	{
		foreach (string name in names)
			PhantomAssetBundle.AddPreloadedAssetBundle(name + ".unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, name)));
	}

	private static float ReelFrameScale(HydraBladeSlotGame game)
	{
		MethodInfo scale = typeof(HydraBladeSlotGame).GetMethod("GetGlobalReelframeScale", BindingFlags.Instance | BindingFlags.NonPublic);
		return (float)scale.Invoke(game, null);
	}

	/// <summary>
	/// A Blade HD game (its HD asset map holds the big win meter its celebrations are built with)
	/// loads through its controller and spins; as every Blade game, its reel frame shrinks to its
	/// minimum once the reels have been still for six seconds and is back to full size as the
	/// next spin starts.
	/// </summary>
	[Fact]
	public void ABladeHDGameLoadsThroughItsControllerSpinsAndItsReelFrameShrinksOnceTheReelsStandStill()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		SlotEventDispatcher.DeInit();
		AddBundles("HydraBase", "HydraBladeHD", "CheshireCatHD");
		GameObject parent = new GameObject("ParentObject");
		CheshireCatHDGameController controller = parent.AddComponent<CheshireCatHDGameController>();
		CheshireCatHDSlotGame game = parent.GetComponent<CheshireCatHDSlotGame>();
		Assert.NotNull(game);
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		List<SlotEventSpinStarted> spins = new List<SlotEventSpinStarted>();
		int iSpinsEnded = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins.Add((SlotEventSpinStarted)e));
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => iSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);

		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.Single(spins);
		Assert.Equal(1f, ReelFrameScale(game), 3);

		// The reels stop; the frame keeps its size for six seconds, then shrinks.
		Assert.True(EngineHost.RunUntil(() => iSpinsEnded == 1, 600));
		EngineHost.RunFrames(50);
		Assert.Equal(1f, ReelFrameScale(game), 3);
		EngineHost.RunFrames(50);
		Assert.Equal(0.8f, ReelFrameScale(game), 3);

		// The next spin brings it back (the player presses spin until the first spin's pay lets
		// it start).
		Assert.True(EngineHost.RunUntil(() => { if (!slot.IsSpinning) slot.Spin(); return spins.Count == 2; }, 3000));
		EngineHost.RunFrames(20);
		Assert.Equal(1f, ReelFrameScale(game), 3);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// High Speed Turbo loads through its controller; a spin that lands the car on the third reel
	/// starts the chase: free spins follow one another with no input until the cop stops in the
	/// middle row of the third reel, and only then is the game ready for a new spin.
	/// </summary>
	[Fact]
	public void AHighSpeedTurboChaseRunsFreeSpinsUntilTheCopStopsInTheMiddleOfTheThirdReel()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		SlotEventDispatcher.DeInit();
		AddBundles("HydraBase", "ThreeReelMechBaseTORVOVAN", "HighSpeedTurbo");
		GameObject parent = new GameObject("ParentObject");
		HighSpeedTurboGameController controller = parent.AddComponent<HighSpeedTurboGameController>();
		HighSpeedTurboSlotGame game = parent.GetComponent<HighSpeedTurboSlotGame>();
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		int iSpins = 0, iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => iSpins++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);

		// Spins until one lands the car (the seed makes it the same spin each run).
		UnityEngine.Random.InitState(1);
		int iSpinsBefore = 0;
		for (int i = 0; i < 30 && iSpins - iSpinsBefore <= 1; i++)
		{
			iSpinsBefore = iSpins;
			slot.Spin();
			Assert.True(EngineHost.RunUntil(() => iReady == i + 1, 20000));
		}
		Assert.True(iSpins - iSpinsBefore > 1);
		Assert.Equal(HighSpeedTurboSlotEnums.SYMBOL_BONUS_END_SYMBOL, game.GetReelSet(0).GetSymbolImageIndex(2, 3));
		Assert.False(game.FreeSpinsRemain());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Sea of Tranquility plays its expanding wilds bonus on the reels after each spin; its timers
	/// run with the game layers, which a Blade game draws while a bonus runs, so the spin ends
	/// (it never did: nothing drew the layers during the bonus).
	/// </summary>
	[Fact]
	public void ABladeGameDrawsItsReelsDuringABonusSoSeaOfTranquilitysExpandingWildsEnd()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		SlotEventDispatcher.DeInit();
		AddBundles("HydraBase", "HydraBlade", "SeaOfTranquility");
		GameObject parent = new GameObject("ParentObject");
		SDSlotSeaOfTranquilityGameController controller = parent.AddComponent<SDSlotSeaOfTranquilityGameController>();
		SeaOfTranquilitySlotGame game = parent.GetComponent<SeaOfTranquilitySlotGame>();
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		slot.Visible = true;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		int iBonuses = 0, iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => iBonuses++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 9000));
		Assert.True(iBonuses >= 1);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Sea of Tranquility's free spins trigger on bonus symbols on its first two reels; its math
	/// (made for this build) gives two reels spins too (it gave none, and the award's count-up of
	/// no spins never ended), and they start on a touch and end.
	/// </summary>
	[Fact]
	public void SeaOfTranquilitysFreeSpinsOnTwoBonusReelsStartOnATouchAndEnd()
	{
		SGSlotGameInterface slot;
		SeaOfTranquilitySlotGame game = HydraFamilyTests.LoadGame<SDSlotSeaOfTranquilityGameController, SeaOfTranquilitySlotGame>(out slot, "HydraBase", "HydraBlade", "SeaOfTranquility");
		slot.Visible = true;
		int iReady = 0, iFreeSpinsEnded = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i < 2 ? 18 : 5, 2) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.True(EngineHost.RunUntil(() => iFreeSpinsEnded == 1 && iReady == 1, 60000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Lantern Festival: three bonus lanterns give the free spins; after the touch its click to
	/// continue, the free spins' own first task once they are triggered, turns them on (run ahead
	/// of the trigger, it was undone by it and the spins never began); they play out and their
	/// win stands on the base reels as the bonus line.
	/// </summary>
	[Fact]
	public void LanternFestivalsFreeSpinsBeginAfterTheTouchPlayOutAndShowTheirWinOnTheBaseReels()
	{
		SGSlotGameInterface slot;
		LanternFestivalSlotGame game = HydraFamilyTests.LoadGame<SDSlotLanternFestivalGameController, LanternFestivalSlotGame>(out slot, "HydraBase", "HydraBlade", "LanternFestival");
		int iReady = 0;
		long lFreeSpinsWin = -1;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => lFreeSpinsWin = ((SlotEventFreeSpinsEnded)e).creditsPaid);
		HydraReelSet reels = game.GetReelSet(LanternFesitvalSlotGameEnums.REELSET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i < 3 ? 19 : 10, 1) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		UnityEngine.Random.InitState(1);
		slot.Spin();
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 60000));
		Assert.True(lFreeSpinsWin >= 0);
		Assert.Contains(reels.GetCurrentWinningLines().ToList(), l => l.winningLineType == WinningLineTypes.BONUS && l.creditsWon == lFreeSpinsWin);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// The Bier Haus 200 HD controller brings its slot game with it (it asked for none, so its
	/// Awake found no game and threw): the game loads through the controller and a spin ends.
	/// </summary>
	[Fact]
	public void TheBierHaus200HDControllerBringsItsSlotGameWhichLoadsAndSpins()
	{
		SGSlotGameInterface slot;
		BierHaus200HDSlotGame game = HydraFamilyTests.LoadGame<HDSlotBierHaus200GameController, BierHaus200HDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "BierHaus200HD");
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 9000));

		// A line the win stack showed goes as the winning lines are cleared, so that the same line
		// can win again on a later spin.
		object winstack = typeof(HydraBladeSlotGame).GetField("pWinstack", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		var lines = (System.Collections.Generic.Dictionary<int, PhantomArrayList<SlotSymbolPosition>>)typeof(HydraWinstack).GetField("pDict_PaylineSymbolPositions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(winstack);
		lines[0] = new PhantomArrayList<SlotSymbolPosition>();
		game.ClearWinningLines();
		Assert.Empty(lines);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Ruby Star HD (its game class written for this build): star bonus symbols on every reel
	/// give the math's free spins on the free reels after a touch; they play out by themselves
	/// and the base reels come back, ready for a new spin.
	/// </summary>
	[Fact]
	public void RubyStarHDStarsGiveTheMathsFreeSpinsOnATouchAndTheBaseReelsComeBack()
	{
		SGSlotGameInterface slot;
		RubyStarHDSlotGame game = HydraFamilyTests.LoadGame<RubyStarHDGameController, RubyStarHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "RubyStarHD");
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		int iReady = 0, iFreeSpinsEnded = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		MethodInfo stars = typeof(HydraBladeSlotGame).GetMethod("GetTotalNumberOfBonusSymbolsOnReels", BindingFlags.Instance | BindingFlags.NonPublic);
		int iStars = 0;
		// A star on every reel (the math's wild reels of the spin turn some wild; a reel that
		// was wild as the stops were picked may show none, so the player spins again until three
		// or more stand and the game waits for the touch, no new spin ready).
		for (int iSpin = 0; iSpin < 10 && iStars < 3; iSpin++)
		{
			int[][] stops = new int[reels.GetNumberOfReels()][];
			for (int i = 0; i < stops.Length; i++)
				stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(12, 2) };
			reels.CheatAllReels(stops);
			reels.SetReelsToCheat();
			slot.Spin();
			EngineHost.RunUntil(() => iReady > iSpin, 300);
			iStars = (int)stars.Invoke(game, new object[] { HydraBladeSlotGameEnums.REEL_SET_MAIN });
			Assert.Equal(iStars >= 3 ? iSpin : iSpin + 1, iReady);
		}
		Assert.True(iStars >= 3);
		iReady = 0;
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.Equal(game.mathModel.GetNumberOfInitialFreeSpins(iStars), (int)freeSpins.GetValue(game));
		Assert.True(game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE).GetIsActive());
		Assert.False(reels.GetIsActive());

		Assert.True(EngineHost.RunUntil(() => iFreeSpinsEnded == 1 && iReady == 1, 60000));
		Assert.True(reels.GetIsActive());
		Assert.False(game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// The Bull Elephant HD controller brings its slot game with it (it asked for none, so its
	/// Awake found no game): the game loads through the controller and a spin ends.
	/// </summary>
	[Fact]
	public void TheBullElephantHDControllerBringsItsSlotGameWhichLoadsAndSpins()
	{
		SGSlotGameInterface slot;
		BullElephantHDSlotGame game = HydraFamilyTests.LoadGame<BullElephantHDGameController, BullElephantHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "BullElephantHD");
		Assert.NotNull(game);
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		// Each reel stops at its first stop that shows no bonus symbol (11), so the spin lands no
		// free spins (which wait for a touch) whatever ran before.
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
		{
			int iStop = 0;
			while (reels.GetReel(i).SymbolLandsGivenReelStop(iStop, 11))
				iStop++;
			stops[i] = new[] { iStop };
		}
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 9000));
		Assert.Equal(0, (int)typeof(HydraBladeSlotGame).GetMethod("GetTotalNumberOfBonusSymbolsOnReels", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, new object[] { HydraBladeSlotGameEnums.REEL_SET_MAIN }));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Mermaids Dream (its game class written for this build on the shared Blade HD free spin
	/// base): three bonus symbols, each two rows tall and counted once, give the math's free spins
	/// for three after a touch, on the free set's eight rows.
	/// </summary>
	[Fact]
	public void MermaidsDreamsThreeTallBonusSymbolsGiveTheMathsFreeSpinsOnTheEightRowFreeReels()
	{
		SGSlotGameInterface slot;
		MermaidsDreamSlotGame game = HydraFamilyTests.LoadGame<SlotMermaidsDreamGameController, MermaidsDreamSlotGame>(out slot, "HydraBase", "HydraBladeHD", "MermaidsDream");
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		MethodInfo bonuses = typeof(HydraBladeSlotGame).GetMethod("GetTotalNumberOfBonusSymbolsOnReels", BindingFlags.Instance | BindingFlags.NonPublic);
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		HydraReelSet reels = game.GetReelSet(MermaidsDreamSlotGameEnums.REELSET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i < 3 ? reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLA, 1) : reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPA, 1) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		EngineHost.RunUntil(() => iReady > 0, 300);
		Assert.Equal(0, iReady);
		Assert.Equal(3, (int)bonuses.Invoke(game, new object[] { MermaidsDreamSlotGameEnums.REELSET_MAIN }));

		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.Equal(game.mathModel.GetNumberOfInitialFreeSpins(3), (int)freeSpins.GetValue(game));
		HydraReelSet free = game.GetReelSet(MermaidsDreamSlotGameEnums.REELSET_FREE);
		Assert.True(free.GetIsActive());
		Assert.False(reels.GetIsActive());
		Assert.Equal(8, free.GetNumberOfVisibleRowsForReel(0));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Montezuma (its game class written for this build): three disks turn the big wheel to the
	/// math's free spin wheel stop and the small one to its multiplier wheel stop; after a touch
	/// the free spins are the first's prize and their wins are paid at the second's.
	/// </summary>
	[Fact]
	public void MontezumasThreeDisksTurnTheWheelsToTheFreeSpinsAndTheirMultiplier()
	{
		SGSlotGameInterface slot;
		MontezumaSlotGame game = HydraFamilyTests.LoadGame<HDSlotMontezumaGameController, MontezumaSlotGame>(out slot, "HydraBase", "HydraBladeHD", "Montezuma");
		SpinToTheFreeSpinsAward(slot, game, 3, 11, 0, 1);
		int iFreeSpinStop = (int)typeof(MontezumaSlotGame).GetField("iFreeSpinWheelStop", Own).GetValue(game);
		int iMultiplierStop = (int)typeof(MontezumaSlotGame).GetField("iMultiplierWheelStop", Own).GetValue(game);
		MontezumaMathModel math = (MontezumaMathModel)game.mathModel;

		TouchToStartTheFreeSpinsOnTheFreeReels(slot, game, math.GetWheelPrize(false, iFreeSpinStop));
		Assert.Equal(math.GetWheelPrize(true, iMultiplierStop), game.GetMultiplierForPayout());
	}

	/// <summary>
	/// Montezuma's free spins end: its free strips (made for this build) carry one disk each (with
	/// one every 12 stops, about one free spin in five retriggered).
	/// </summary>
	[Fact]
	public void MontezumasFreeSpinsEnd()
	{
		SGSlotGameInterface slot;
		MontezumaSlotGame game = HydraFamilyTests.LoadGame<HDSlotMontezumaGameController, MontezumaSlotGame>(out slot, "HydraBase", "HydraBladeHD", "Montezuma");
		HydraFamilyTests.PlayUntilTheFreeSpinsEnd(slot, game, 3);
	}

	/// <summary>
	/// Dancing in Rio HD (its game class written for this build): three jackpot reels side by
	/// side (the second to the fourth) win the Mini jackpot, paid with the lines as the math's
	/// multiple of the total bet.
	/// </summary>
	[Fact]
	public void DancingInRiosThreeJackpotReelsSideBySidePayTheMiniJackpot()
	{
		SGSlotGameInterface slot;
		DancingInRioHDSlotGame game = HydraFamilyTests.LoadGame<DancingInRioHDGameController, DancingInRioHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "DancingInRioHD");
		BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		// The seed makes the spin land the same stops each run (no free spins).
		UnityEngine.Random.InitState(1);
		slot.Spin();
		EngineHost.RunFrames(2);
		typeof(RENNOTIA.Foundation.Slot.Hydra.BladeHD.HydraBladeHDJackpotReelsSlotGame).GetField("bJackpotReels", own).SetValue(game, new[] { false, true, true, true, false });
		int iPlace = (int)typeof(RENNOTIA.Foundation.Slot.Hydra.BladeHD.HydraBladeHDJackpotReelsSlotGame).GetMethod("GetJackpotPlace", own).Invoke(game, null);
		typeof(RENNOTIA.Foundation.Slot.Hydra.BladeHD.HydraBladeHDJackpotReelsSlotGame).GetField("iJackpotPlace", own).SetValue(game, iPlace);
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 20000));

		long lMini = ((DancingInRioHDMathModel)game.mathModel).GetJackpotMultiplier(2) * game.GetTotalBetAmount(false);
		PhantomArrayList<WinningLineInfo> lines = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN).GetCurrentWinningLines();
		Assert.Contains(lines.ToArray(), l => l.creditsWon == lMini && l.text.StartsWith("MINI JACKPOT"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Dancing in Rio HD: five jackpot reels win the Major, one line over the twenty symbols; the
	/// win stack shows it as a mini symbol a reel (its five), where it threw as a line of twenty.
	/// </summary>
	[Fact]
	public void DancingInRiosMajorJackpotLineShowsOnTheWinStack()
	{
		List<string> exceptions = new List<string>();
		DancingInRioHDSlotGame game = ListedGameLoading.Load<DancingInRioHDGameController, DancingInRioHDSlotGame>(exceptions);
		PhantomSprite[] minis = ListedGameLoading.Field<PhantomSprite[]>(ListedGameLoading.Field<NewWinstack>(game, "pNewWinstack"), "pSprite_MiniSymbols");
		int iMinis = -1;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, e =>
		{
			SlotEventShowWinningLine evt = (SlotEventShowWinningLine)e;
			if (evt.winningLines.At(evt.currentShowingIndex).winningSymbolCount == 20)
				iMinis = minis.Count(m => m.GetAnimatingTileMap() != null);
		});
		UnityEngine.Random.InitState(1);
		ListedGameLoading.slot.Spin();
		EngineHost.RunFrames(2);
		typeof(HydraBladeHDJackpotReelsSlotGame).GetField("bJackpotReels", Own).SetValue(game, new[] { true, true, true, true, true });
		typeof(HydraBladeHDJackpotReelsSlotGame).GetField("iJackpotPlace", Own).SetValue(game, 0);
		Assert.True(EngineHost.RunUntil(() => iMinis >= 0, 20000));
		Assert.Equal(5, iMinis);
		ListedGameLoading.Unload();
		Assert.Empty(exceptions);
	}

	/// <summary>
	/// Pirate Queen HD (its game class written for this build): three ship bonus symbols give,
	/// after a touch, the math's free spins on the free reels.
	/// </summary>
	[Fact]
	public void PirateQueensThreeShipsGiveTheMathsFreeSpinsOnTheFreeReels()
	{
		SGSlotGameInterface slot;
		PirateQueenHDSlotGame game = HydraFamilyTests.LoadGame<HDSlotPirateQueenHDGameController, PirateQueenHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "PirateQueenHD");
		SpinToTheFreeSpinsAward(slot, game, 3, 14, 1, 2);

		int iShips = (int)typeof(HydraBladeSlotGame).GetMethod("GetTotalNumberOfBonusSymbolsOnReels", Own).Invoke(game, new object[] { HydraBladeSlotGameEnums.REEL_SET_MAIN });
		Assert.True(iShips >= 3);

		TouchToStartTheFreeSpinsOnTheFreeReels(slot, game, game.mathModel.GetNumberOfInitialFreeSpins(iShips));
	}

	/// <summary>
	/// Pirate Queen HD's pay glass (a Blade HD jackpot reels game's: its asset map's pay chart
	/// compositions, a page each) opens on its first page, pages on and back, and closes. Without
	/// pages it threw as it opened.
	/// </summary>
	[Fact]
	public void PirateQueensPayGlassOpensPagesAndCloses()
	{
		SGSlotGameInterface slot;
		PirateQueenHDSlotGame game = HydraFamilyTests.LoadGame<HDSlotPirateQueenHDGameController, PirateQueenHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "PirateQueenHD");
		FieldInfo renderState = typeof(HydraReelSlotGame).GetField("m_eRenderState", Own);
		HydraPaychart paychart = (HydraPaychart)typeof(HydraReelSlotGame).GetField("m_pPaychartObject", Own).GetValue(game);
		FieldInfo page = typeof(HydraPaychart).GetField("m_iCurrentPaychartIndex", Own);
		Assert.Equal(5, ((List<PhantomSprite>)typeof(HydraPaychart).GetField("pList_PayglassPageSprites", Own).GetValue(paychart)).Count);

		SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestPayglassExternal());
		Assert.True(EngineHost.RunUntil(() => (RenderStates)renderState.GetValue(game) == RenderStates.SHOWING_PAYCHARTS, 600));
		EngineHost.RunFrames(30);
		Assert.Equal(0, page.GetValue(paychart));
		SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL));
		Assert.Equal(1, page.GetValue(paychart));
		SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL));
		SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL));
		Assert.Equal(4, page.GetValue(paychart));
		SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassReturnToGameExternal());
		Assert.True(EngineHost.RunUntil(() => (RenderStates)renderState.GetValue(game) == RenderStates.SHOWING_REELS, 600));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Cheshire Cat HD's pay glass takes its pages on demand: opened, it shows the first page as
	/// the streaming asset server (the casino CDN, where the Player points its host) sends it, pages
	/// on and back and closes. Before, its page list was never asked for and no page showed.
	/// </summary>
	[Fact]
	public void CheshireCatsOnDemandPayGlassShowsItsDownloadedPagesAndCloses()
	{
		Program.Boot();
		SGSlotGameInterface slot;
		CheshireCatHDSlotGame game = HydraFamilyTests.LoadGame<CheshireCatHDGameController, CheshireCatHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "CheshireCatHD");
		FieldInfo renderState = typeof(HydraReelSlotGame).GetField("m_eRenderState", Own);
		HydraOnDemandPaychart paychart = (HydraOnDemandPaychart)typeof(HydraReelSlotGame).GetField("m_pPaychartObject", Own).GetValue(game);
		FieldInfo page = typeof(HydraPaychart).GetField("m_iCurrentPaychartIndex", Own);
		FieldInfo sprite = typeof(HydraPaychart).GetField("pSprite_Payglass", Own);
		Texture2D shown = (Texture2D)typeof(HydraOnDemandPaychart).GetField("streamingTargetTexture", Own).GetValue(paychart);

		SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestPayglassExternal());
		Assert.True(EngineHost.RunUntil(() => sprite.GetValue(paychart) != null, 600));
		Assert.Equal(RenderStates.SHOWING_PAYCHARTS, (RenderStates)renderState.GetValue(game));
		Assert.Equal(0, page.GetValue(paychart));
		Assert.Equal(4, ((OnDemandTexture[])typeof(HydraOnDemandPaychart).GetField("helpPageTextures", Own).GetValue(paychart)).Length);
		EngineHost.RunFrames(30);
		Assert.Equal(CasinoServer.CasinoHost.PAYCHART_PAGE_WIDTH, shown.width);
		SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL));
		EngineHost.RunFrames(30);
		Assert.Equal(1, page.GetValue(paychart));
		SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL));
		EngineHost.RunFrames(30);
		Assert.Equal(0, page.GetValue(paychart));
		Assert.Contains(Program.Server.Log, l => l.Contains("/OnDemandAssets/Paycharts/Mobile/CheshireCatHD/HelpPage2_High.png 200"));
		SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassReturnToGameExternal());
		Assert.True(EngineHost.RunUntil(() => (RenderStates)renderState.GetValue(game) == RenderStates.SHOWING_REELS, 600));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Wishing You Fortunes (its game class written for this build): bonus symbols on every reel
	/// start the pick; a touch picks a card, whose scenario gives the math's free spin option and
	/// the red envelope, paid with the first free spin on the free reels.
	/// </summary>
	[Fact]
	public void WishingYouFortunesPickedCardGivesItsFreeSpinsAndTheRedEnvelope()
	{
		SGSlotGameInterface slot;
		WishingYouFortunesSlotGame game = HydraFamilyTests.LoadGame<WishingYouFortunesGameController, WishingYouFortunesSlotGame>(out slot, "HydraBase", "HydraBladeHD", "WishingYouFortunes", "WinningFortunes");
		BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
		FieldInfo step = typeof(WishingYouFortunesSlotGame).GetField("iTransInStep", own);
		FieldInfo showingAward = typeof(RENNOTIA.Foundation.Slot.Hydra.BladeHD.HydraBladeHDFreeSpinSlotGame).GetField("bTransInShowingAward", own);
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", own);
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		UnityEngine.Random.InitState(1);
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		// A bonus symbol on every reel (the random wilds may take some: the player spins again
		// until the pick shows).
		for (int iSpin = 0; iSpin < 5 && (int)step.GetValue(game) != 1; iSpin++)
		{
			int[][] stops = new int[reels.GetNumberOfReels()][];
			for (int i = 0; i < stops.Length; i++)
				stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(WishingYouFortunesSlotEnums.SYMBOL_BONUS, 2) };
			reels.CheatAllReels(stops);
			reels.SetReelsToCheat();
			slot.Spin();
			EngineHost.RunUntil(() => iReady > iSpin || (int)step.GetValue(game) == 1, 3000);
		}
		Assert.Equal(1, (int)step.GetValue(game));

		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => (bool)showingAward.GetValue(game), 3000));
		WishingYouFortunesPickmMediaController pick = (WishingYouFortunesPickmMediaController)typeof(WishingYouFortunesSlotGame).GetField("pPickController", own).GetValue(game);
		Assert.InRange(pick.WinningPickID, 0, 4);

		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.Equal(game.mathModel.GetNumberOfInitialFreeSpins(pick.WinningPickID), (int)freeSpins.GetValue(game));
		HydraReelSet free = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE);
		Assert.True(free.GetIsActive());
		Assert.True(EngineHost.RunUntil(() => free.GetCurrentWinningLines().ToArray().Any(l => l.paylineIndex == WishingYouFortunesSlotEnums.RED_ENVELOPE_PAYLINE_ID && l.creditsWon > 0), 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Wishing You Fortunes' coin starts the Winning Fortunes bar: it spins to the math's stop;
	/// a plain symbol there turns the wheel (a touch picks a wedge) to the spin's progressive,
	/// paid times the total bet as a line of its own, after which the game is ready again.
	/// </summary>
	[Fact]
	public void WishingYouFortunesCoinSpinsTheBarAndTheWheelPaysTheProgressive()
	{
		SGSlotGameInterface slot;
		WishingYouFortunesSlotGame game = HydraFamilyTests.LoadGame<WishingYouFortunesGameController, WishingYouFortunesSlotGame>(out slot, "HydraBase", "HydraBladeHD", "WishingYouFortunes", "WinningFortunes");
		RENNOTIA.Foundation.Slot.Hydra.BladeHD.WinningFortunesAssetMap wf = (RENNOTIA.Foundation.Slot.Hydra.BladeHD.WinningFortunesAssetMap)typeof(WishingYouFortunesSlotGame).GetField("assetMap_WF", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		// The seed makes the bar stop on a plain symbol (an even place).
		UnityEngine.Random.InitState(1);
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i == 2 ? WishingYouFortunesSlotEnums.SYMBOL_PROG : WishingYouFortunesSlotEnums.SYMBOL_E, 2) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		// The player touches now and then (the wheel waits for a wedge).
		for (int k = 0; k < 20 && iReady == 0; k++)
		{
			EngineHost.RunFrames(100);
			slot.Enabled = true;
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
		}
		Assert.Equal(1, iReady);
		Assert.Equal(0, wf.iFinalStopForHorizontalWheel % 2);
		long lProgressive = (long)wf.WheelPrize * game.GetTotalBetAmount(false);
		Assert.True(lProgressive > 0);
		Assert.Contains(reels.GetCurrentWinningLines().ToArray(), l => l.creditsWon == lProgressive && l.text.StartsWith("PROGRESSIVE"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	/// <summary>
	/// Dragons over Nanjing HD loads through its controller with its three reel sets where the
	/// enums place them (the dragon reels 0, the main reels 1, the free reels 2); a spin turns the
	/// six main reels of four rows alone and ends.
	/// </summary>
	[Fact]
	public void DragonsOverNanjingHDSpinsItsSixMainReelsAtTheEnumsReelSet()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		SlotEventDispatcher.DeInit();
		AddBundles("HydraBase", "HydraBladeHD", "DragonsOverNanjingHD");
		GameObject parent = new GameObject("ParentObject");
		DragonsOverNanjingHDGameController controller = parent.AddComponent<DragonsOverNanjingHDGameController>();
		DragonsOverNanjingHDSlotGame game = parent.GetComponent<DragonsOverNanjingHDSlotGame>();
		Assert.NotNull(game);
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		int iSpinsEnded = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => iSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);

		PhantomArrayList<HydraReelSet> sets = (PhantomArrayList<HydraReelSet>)typeof(HydraReelSlotGame).GetField("pListReelSets", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(game);
		Assert.Equal(DragonsOverNanjingHDEnum.REEL_SET_COUNT, sets.Size());
		for (int i = 0; i < sets.Size(); i++)
		{
			Assert.Equal(i, sets.At(i).GetReelSetID());
			Assert.Equal(6, sets.At(i).GetNumberOfReels());
			Assert.Equal(i == DragonsOverNanjingHDEnum.REEL_SET_MAIN, sets.At(i).GetIsActive());
		}

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iSpinsEnded == 1, 600));
		Assert.True(sets.At(DragonsOverNanjingHDEnum.REEL_SET_MAIN).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
