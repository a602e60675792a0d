using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BlazingSevens;
using RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive;
using RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest;
using RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive;
using UnityEngine;
using Xunit;

/// <summary>
/// The games whose game class is written for this build, each loaded through its
/// controller as its scene joins them.
/// </summary>
public class BlazingSevensMoneyBurstAndCatsHatsBatsTests
{
	static T Field<T>(object o, string name)
	{
		for (System.Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (f != null)
				return (T)f.GetValue(o);
			PropertyInfo p = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (p != null)
				return (T)p.GetValue(o);
		}
		throw new System.MissingFieldException(name);
	}

	static void Unload()
	{
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Three game in game scatters start the bonus: each plays its own set's small reels, and the
	/// bonus pays what the math gives for the lines they show, times the total bet.
	/// </summary>
	[Fact]
	public void BlazingSevensHotShotProgressiveThreeScattersPlayTheirGamesInGameAndPayThem()
	{
		SGSlotGameInterface slot;
		BlazingSevensHotShotProgressiveSlotGame game = HydraFamilyTests.LoadGame<BlazingSevensHotShotProgressiveGameController, BlazingSevensHotShotProgressiveSlotGame>(out slot, "HydraBase", "BlazingSevensHotShotProgressiveHD");
		// The first three main reels hold only a scatter each (7, 8 and 9) for this spin.
		BlazingSevensHotShotProgressiveMathModel math = (BlazingSevensHotShotProgressiveMathModel)game.mathModel;
		int[][][] strips = Field<int[][][]>(math, "iReelProbsCopy");
		for (int reel = 0; reel < 3; reel++)
			for (int stop = 0; stop < strips[0][reel].Length; stop++)
				strips[0][reel][stop] = BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS + reel;
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == BlazingSevensHotShotProgressiveSlotEnums.BONUS_GIG, 10000));
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "eGIGState") == BlazingSevensHotShotProgressiveSlotEnums.GIG_PAYOUT, 60000));

		PhantomArrayList<HotShotProgressiveGameInGame> gigs = Field<PhantomArrayList<HotShotProgressiveGameInGame>>(game, "pList_GIGs");
		int scatters = 0;
		for (int reel = 0; reel < 5; reel++)
			for (int row = 1; row <= 3; row++)
				if (game.GetReelSet(0).GetSymbolImageIndex(reel, row) >= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS)
					scatters++;
		Assert.True(scatters >= 9);
		Assert.Equal(scatters, gigs.Size());
		long lTotalBet = game.GetTotalBetAmount(true);
		long paid = 0;
		for (int i = 0; i < gigs.Size(); i++)
		{
			HotShotProgressiveGameInGame gig = gigs.At(i);
			// Each scatter plays the set it names.
			Assert.Equal(game.GetReelSet(0).GetSymbolImageIndex(gig.GetSlotSymbolPosition().reel, gig.GetSlotSymbolPosition().row) - 6, gig.GetSetID());
			Assert.Equal(math.GetPayForReelStops(gig.GetSetID(), gig.GetCurrentReelStops()) * lTotalBet, gig.GetWinAmount());
			paid += gig.GetWinAmount();
		}
		// Another chance plays them again until one pays.
		Assert.True(paid > 0);
		Assert.Equal(paid, Field<long>(game, "m_i64BonusWinAmount"));
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning && game.GetCurrentBonusID() != BlazingSevensHotShotProgressiveSlotEnums.BONUS_GIG, 20000));
		Unload();
	}

	/// <summary>
	/// A double money burst game's windows of like symbols and its bonus symbols on the three
	/// larger reels trigger its free spins (the family base never set the trigger style, so they
	/// never started), with the math's count for the style, and the free spins play out.
	/// </summary>
	[Fact]
	public void ADoubleMoneyBurstGameTriggersItsFreeSpinsByItsWindowsAndItsBonusSymbols()
	{
		SGSlotGameInterface slot;
		NeptunesQuestSlotGame game = HydraFamilyTests.LoadGame<SDSlotNeptunesQuestGameController, NeptunesQuestSlotGame>(out slot, "HydraBase", "HydraDoubleMoneyBurst", "NeptunesQuest");
		// For this spin: both windows of the stacked reels all one pay symbol, the bonus symbol
		// on every row of the larger reels.
		int[][] strips = ((HydraDoubleMoneyBurstMathClass)game.mathModel).GetReelProbsForSet(HydraDoubleMoneyBurstSlotGame.BASEGAME_REEL_SET);
		for (int reel = 0; reel < 5; reel++)
			for (int stop = 0; stop < strips[reel].Length; stop++)
				strips[reel][stop] = reel < 2 ? NeptunesQuestSlotEnums.SYMBOL_NEPTUNE : 54;
		slot.Spin();
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 20000));
		Assert.Equal(HydraDoubleMoneyBurstSlotEnums.BOTH_SUBREELS_AND_SYMBOLS_TRIGGERED, Field<int>(game, "iBonusTriggerStyle"));
		Assert.Equal(20, (int)typeof(HydraDoubleMoneyBurstSlotGame).GetMethod("GetNumberOfFreeSpinsAwarded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, new object[] { 0 }));
		int spins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins++);
		// The player releases a touch whenever the game waits for one.
		for (int i = 0; i < 400 && !(!(bool)doingFreeSpins.GetValue(game) && !slot.IsSpinning); i++)
		{
			if (!EngineHost.RunUntil(() => !(bool)doingFreeSpins.GetValue(game) && !slot.IsSpinning, 1000))
			{
				// The game reads the release from its input state (no renderer gathers it here).
				PhantomUtil.SetMouseButtonIsUp();
				EngineHost.RunFrames(1);
				PhantomUtil.ResetInputData();
			}
		}
		Assert.False((bool)doingFreeSpins.GetValue(game));
		// Its twenty free spins (five more for each retrigger they land) have played.
		Assert.True(spins >= 20 && spins % 5 == 0, spins + " free spins");
		Unload();
	}

	/// <summary>
	/// Cats Hats Bats' math webs one symbol in three on its first two main reels; when both show
	/// a web the bats it rolls for the lines the webs touch splat, and the bonus pays the math's
	/// bat credits for them times the bet per line.
	/// </summary>
	[Fact]
	public void CatsHatsBatsWebsOnItsFirstTwoReelsSplatBatsThatPayTheMathsBatCredits()
	{
		// The webs and the spins' stops come from the engine's random numbers: seeded, the tests
		// run before this one do not decide whether a spin lands the free spins and waits for a
		// touch.
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		CatsHatsBatsSlotGame game = HydraFamilyTests.LoadGame<HDSlotCatsHatsBatsGameController, CatsHatsBatsSlotGame>(out slot, "HydraBase", "CatsHatsBats");
		CatsHatsBatsMathModel math = (CatsHatsBatsMathModel)game.mathModel;
		// One bet per line on offer, so nothing can move it while the spins run.
		slot.SetBetPerLineAmounts(new long[] { 5 }, 0);
		EngineHost.RunFrames(3);
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		bool bSplat = false;
		long lPaid = 0;
		int iBats = 0;
		long lBetPerLine = 0;
		for (int spin = 0; spin < 40 && !bSplat; spin++)
		{
			int before = ready;
			slot.Spin();
			Assert.True(EngineHost.RunUntil(() =>
			{
				if (game.GetCurrentBonusID() == CatsHatsBatsHDSlotEnums.BOUNS_BAT_SPLAT)
				{
					bSplat = true;
					iBats = Field<int>(game, "iBatsHit");
					// The pay and the bet per line of the frame the bonus made it in.
					long lNow = Field<long>(game, "m_i64BonusWinAmount");
					if (lPaid == 0 && lNow > 0)
					{
						lPaid = lNow;
						lBetPerLine = Field<long>(game, "m_iBetPerLine");
					}
				}
				return ready > before;
			}, 20000));
			// The strips made for this build are a multiple of three long: each of the first two
			// reels shows one web, the others none.
			HydraReelSet set = game.GetReelSet(CatsHatsBatsHDSlotEnums.REEL_SET_MAIN);
			for (int reel = 0; reel < 5; reel++)
			{
				int webs = 0;
				for (int row = 1; row <= 3; row++)
					if (set.GetSymbolImageIndex(reel, row) >= CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_BASE)
						webs++;
				Assert.Equal(reel < 2 ? 1 : 0, webs);
			}
		}
		Assert.True(bSplat);
		Assert.InRange(iBats, 1, 6);
		Assert.Equal(math.GetBatCredits(iBats) * lBetPerLine, lPaid);
		Unload();
	}

	/// <summary>
	/// Three bonus symbols start Cats Hats Bats' free spins with the math's count for them, which
	/// play on its free reels and return to the main game.
	/// </summary>
	[Fact]
	public void CatsHatsBatsThreeBonusSymbolsStartItsFreeSpins()
	{
		SGSlotGameInterface slot;
		CatsHatsBatsSlotGame game = HydraFamilyTests.LoadGame<HDSlotCatsHatsBatsGameController, CatsHatsBatsSlotGame>(out slot, "HydraBase", "CatsHatsBats");
		// The last three main reels hold only the bonus symbol for this spin.
		int[][][] strips = Field<int[][][]>(game.mathModel, "iReelProbsCopy");
		for (int reel = 2; reel < 5; reel++)
			for (int stop = 0; stop < strips[CatsHatsBatsHDSlotEnums.REEL_SET_MAIN][reel].Length; stop++)
				strips[CatsHatsBatsHDSlotEnums.REEL_SET_MAIN][reel][stop] = CatsHatsBatsHDSlotEnums.SYMBOL_BONUS;
		slot.Spin();
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 20000));
		// A reel counts one bonus symbol however many it shows: three to five, for the math's
		// count for them.
		BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
		int count = (int)typeof(HydraCommonSlotGame).GetMethod("GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus", all).Invoke(game, new object[] { CatsHatsBatsHDSlotEnums.REEL_SET_MAIN });
		Assert.InRange(count, 3, 5);
		int awarded = (int)typeof(CatsHatsBatsSlotGame).GetMethod("GetNumberOfFreeSpinsAwarded", all).Invoke(game, new object[] { CatsHatsBatsHDSlotEnums.REEL_SET_MAIN });
		Assert.Equal(game.mathModel.GetNumberOfInitialFreeSpins(count), awarded);
		Assert.True(awarded > 0);
		Assert.True(game.GetReelSet(CatsHatsBatsHDSlotEnums.REEL_SET_FREE).GetIsActive());
		int spins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins++);
		for (int i = 0; i < 400 && (bool)doingFreeSpins.GetValue(game); i++)
		{
			if (!EngineHost.RunUntil(() => !(bool)doingFreeSpins.GetValue(game), 1000))
			{
				PhantomUtil.SetMouseButtonIsUp();
				EngineHost.RunFrames(1);
				PhantomUtil.ResetInputData();
			}
		}
		Assert.False((bool)doingFreeSpins.GetValue(game));
		Assert.True(spins >= awarded - 1, spins + " free spins");
		Assert.True(game.GetReelSet(CatsHatsBatsHDSlotEnums.REEL_SET_MAIN).GetIsVisible());
		Unload();
	}

	/// <summary>
	/// Three single bars on Blazing Sevens' line pay a win whose alarm loops beside the credit
	/// sound; the credit sound ends before the count does, and the alarm stops with the count.
	/// </summary>
	[Fact]
	public void BlazingSevensStopsItsAlarmWhenTheCountEnds()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(BlazingSevensSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.BlazingSevens.BlazingSevensGameController");
		BlazingSevensSlotGame game = HydraFamilyTests.LoadGame<BlazingSevensSlotGame>(controller, out slot, "HydraBase", "BlazingSevens");
		HydraReelSet set = game.GetReelSet(BlazingSevensSlotEnums.REEL_SET_MAIN);
		int[][] stops = new int[3][];
		for (int reel = 0; reel < 3; reel++)
			stops[reel] = new int[] { set.GetReel(reel).GetRandomReelStopForDesiredLandingSymbolInPosition(BlazingSevensSlotEnums.SYMBOL_BAR, 3) };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		PhantomSample alarm = Field<PhantomSample>(Field<object>(game, "pSlotCelebrationManager"), "pSample_Alarm");
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => alarm.IsPlaying(), 10000));
		Assert.True(EngineHost.RunUntil(() => ready > 0, 60000));
		EngineHost.RunFrames(30);
		Assert.False(alarm.IsPlaying());
		Unload();
	}
}
