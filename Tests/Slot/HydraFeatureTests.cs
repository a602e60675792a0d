using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.AfterShock;
using RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2;
using RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD;
using UnityEngine;
using Xunit;

/// <summary>
/// Hydra games whose game class is written for this build, each loaded
/// through its controller as its scene joins them, and its own feature played.
/// </summary>
public class HydraFeatureTests
{
	static readonly PropertyInfo DoingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);

	static T Field<T>(object o, string name)
	{
		for (System.Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (f != null)
				return (T)f.GetValue(o);
		}
		throw new System.MissingFieldException(name);
	}

	/// <summary>
	/// The after shock feature: the script's respins play as free spins after the shake, a reel
	/// showing its multiplier wild nudges around it instead of spinning, and every reel lands on
	/// the stop the math's script gives it; then the base game comes back.
	/// </summary>
	[Fact]
	public void AfterShockRespinsNudgeItsMultiplierWildReelsOntoTheScriptsStops()
	{
		// Seeded: the stops come from the engine's random numbers.
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		AfterShockSlotGame game = HydraFamilyTests.LoadGame<AfterShockGameController, AfterShockSlotGame>(out slot, "HydraBase", "AfterShock");
		AfterShockMathModel math = (AfterShockMathModel)game.mathModel;
		math.CheatSetAlwaysTriggerRespin(true);
		HydraReelSet set = HydraFamilyTests.ReelSet(game, AfterShockSlotEnums.REEL_SET_MAIN);

		List<bool[]> nudged = new List<bool[]>();
		List<string> mismatches = new List<string>();
		int respins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e =>
		{
			// Which reels nudged this spin (set as the reels start).
			bool[] b = new bool[3];
			for (int reel = 0; reel < 3; reel++)
				b[reel] = ((AfterShockSlotReel)set.GetReel(reel)).ShouldNudgeInsteadOfSpin();
			nudged.Add(b);
			if (respins == 0)
				respins = math.GetNumberOfRespins();
			// Each reel shows the script's stop in its window (rows 2 to 4).
			int[] stops = Field<int[]>(set, "iReelStops");
			for (int reel = 0; reel < 3; reel++)
			{
				int[] strip = set.GetReel(reel).iReelStrip;
				for (int row = 2; row <= 4; row++)
					if (set.GetSymbolImageIndex(reel, row) != strip[(stops[reel] + row) % strip.Length])
						mismatches.Add("spin " + nudged.Count + " reel " + reel + " row " + row);
			}
		});

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => (bool)DoingFreeSpins.GetValue(game), 20000));
		Assert.True(EngineHost.RunUntil(() => !(bool)DoingFreeSpins.GetValue(game) && !slot.IsSpinning, 120000));
		math.CheatSetAlwaysTriggerRespin(false);

		// The trigger spin and the respins of its script, no more.
		Assert.InRange(respins, 2, 7);
		Assert.Equal(respins, nudged.Count);
		Assert.Empty(mismatches);
		// The trigger spin spins every reel; in the respins at least one reel nudged.
		Assert.DoesNotContain(true, nudged[0]);
		bool bAnyNudge = false;
		for (int i = 1; i < nudged.Count; i++)
			bAnyNudge |= System.Array.IndexOf(nudged[i], true) >= 0;
		Assert.True(bAnyNudge);
		Assert.False(math.ShouldStartAfterShockFeature());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Great Wall 2 on the money burst family: the first four sub-reel symbols alike give the
	/// math's free spins for the sub-reels, which play on the locked set with that symbol locked,
	/// the math's free clumps showing it too; the lock ends with them.
	/// </summary>
	[Fact]
	public void GreatWall2SubReelFreeSpinsLockTheirSymbolOnTheFreeClumps()
	{
		// Seeded: the stops come from the engine's random numbers.
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		GreatWall2SlotGame game = HydraFamilyTests.LoadGame<GreatWall2GameController, GreatWall2SlotGame>(out slot, "HydraBase", "HydraMoneyBurst", "HydraMoneyBurstHD", "GreatWall2");
		GreatWall2MathModel math = (GreatWall2MathModel)game.mathModel;
		// The sub-reels of the main set show only the man for this spin.
		int[][][] strips = Field<int[][][]>(math, "iReelProbsCopy");
		for (int reel = 0; reel < 2; reel++)
			for (int stop = 0; stop < strips[HydraMoneyBurstSlotGame.BASEGAME_REEL_SET][reel].Length; stop++)
				strips[HydraMoneyBurstSlotGame.BASEGAME_REEL_SET][reel][stop] = GreatWall2SlotGame.SYMBOL_MAN;

		int spins = 0;
		List<string> wrong = new List<string>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e =>
		{
			if (!(bool)DoingFreeSpins.GetValue(game))
				return;
			spins++;
			// The free spins play on the locked set, its clumps the locked man.
			if (!HydraFamilyTests.ReelSet(game, HydraMoneyBurstSlotGame.FREESPIN_LOCKED_REEL_SET).GetIsActive())
				wrong.Add("locked set not active");
			int[][] locked = math.GetReelProbsForSet(HydraMoneyBurstSlotGame.FREESPIN_LOCKED_REEL_SET);
			int[][] copy = strips[HydraMoneyBurstSlotGame.FREESPIN_LOCKED_REEL_SET];
			for (int reel = 0; reel < copy.Length; reel++)
				for (int stop = 0; stop < copy[reel].Length; stop++)
					if (copy[reel][stop] == -1 && locked[reel][stop] != GreatWall2SlotGame.SYMBOL_MAN)
						wrong.Add("clump " + reel + "/" + stop);
		});

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => (bool)DoingFreeSpins.GetValue(game), 20000));
		Assert.Equal(HydraMoneyBurstSlotGame.SUBREELS_TRIGGERED, Field<int>(game, "iBonusTriggerStyle") & HydraMoneyBurstSlotGame.SUBREELS_TRIGGERED);
		Assert.True(Field<bool>(math, "bIsSymbolLocked"));
		for (int i = 0; i < 400 && (bool)DoingFreeSpins.GetValue(game); i++)
		{
			if (!EngineHost.RunUntil(() => !(bool)DoingFreeSpins.GetValue(game), 1000))
			{
				PhantomUtil.SetMouseButtonIsUp();
				EngineHost.RunFrames(1);
				PhantomUtil.ResetInputData();
			}
		}
		Assert.False((bool)DoingFreeSpins.GetValue(game));
		Assert.Empty(wrong);
		// The math's five for the sub-reels (more when the bonus symbols retriggered).
		Assert.True(spins >= math.GetNumberOfFreeSpinsAwarded(HydraMoneyBurstSlotGame.SUBREELS_TRIGGERED), spins + " free spins");
		Assert.False(Field<bool>(math, "bIsSymbolLocked"));
		Assert.True(HydraFamilyTests.ReelSet(game, HydraMoneyBurstSlotGame.BASEGAME_REEL_SET).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Peek-a-Boo Pixie: three free games symbols open the leaf pick; the window touched gives
	/// the free spins its prize of the math's list, played on the free reels with their pays
	/// multiplied by the math's multiplier, and the base reels come back.
	/// </summary>
	[Fact]
	public void PeekaBooPixieThePickedWindowGivesItsFreeSpinsAtTheMathsMultiplier()
	{
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		PeekaBooPixieHDSlotGame game = HydraFamilyTests.LoadGame<HDSlotPeekaBooPixieGameController, PeekaBooPixieHDSlotGame>(out slot, "HydraBase", "PeekabooPixieHD");
		PeekaBooPixieHDMathModel math = (PeekaBooPixieHDMathModel)game.mathModel;
		// The first three main reels show only the free games symbol for this spin.
		int[][][] strips = Field<int[][][]>(math, "iReelProbsCopy");
		for (int reel = 0; reel < 3; reel++)
			for (int stop = 0; stop < strips[PeekaBooPixieHDEnums.REEL_SET_MAIN][reel].Length; stop++)
				strips[PeekaBooPixieHDEnums.REEL_SET_MAIN][reel][stop] = PeekaBooPixieHDEnums.SYM_BONUS_FREE_GAMES;

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == PeekaBooPixieHDEnums.BONUS_PICKEM, 20000));
		// A touch opens a window (once the pick waits for it).
		for (int i = 0; i < 40 && !(bool)DoingFreeSpins.GetValue(game); i++)
		{
			if (!EngineHost.RunUntil(() => (bool)DoingFreeSpins.GetValue(game), 1000))
			{
				PhantomUtil.SetMouseButtonIsUp();
				EngineHost.RunFrames(1);
				PhantomUtil.ResetInputData();
			}
		}
		Assert.True((bool)DoingFreeSpins.GetValue(game));
		int picked = Field<int>(game, "iPickedWindow");
		PhantomPickemPrizeList prizes = Field<PhantomPickemPrizeList>(game, "pPickPrizes");
		Assert.InRange(picked, 0, 3);
		Assert.Equal(prizes.prizes[picked].iPrizeValue, (long)Field<BonusInformation>(game, "pFreeSpinsInfo").iFreeSpinCount);
		Assert.True(HydraFamilyTests.ReelSet(game, PeekaBooPixieHDEnums.REEL_SET_FREE).GetIsActive());
		Assert.Equal(math.GetFSMultiplier(), game.GetMultiplierForPayout());

		int spins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins++);
		for (int i = 0; i < 400 && (bool)DoingFreeSpins.GetValue(game); i++)
		{
			if (!EngineHost.RunUntil(() => !(bool)DoingFreeSpins.GetValue(game), 1000))
			{
				PhantomUtil.SetMouseButtonIsUp();
				EngineHost.RunFrames(1);
				PhantomUtil.ResetInputData();
			}
		}
		Assert.False((bool)DoingFreeSpins.GetValue(game));
		Assert.True(spins >= prizes.prizes[picked].iPrizeValue - 1, spins + " free spins");
		Assert.Equal(1, game.GetMultiplierForPayout());
		Assert.True(HydraFamilyTests.ReelSet(game, PeekaBooPixieHDEnums.REEL_SET_MAIN).GetIsVisible());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Peek-a-Boo Pixie's samples are preserved across scene loads, and they hang under the game's
	/// object: a scene change still takes the game away (the engine stand-in kept the game's whole
	/// object, which went on updating in the lobby and threw on its destroyed text).
	/// </summary>
	[Fact]
	public void APreservedSampleUnderTheGameDoesNotKeepTheGameAfterASceneChange()
	{
		SGSlotGameInterface slot;
		PeekaBooPixieHDSlotGame game = HydraFamilyTests.LoadGame<HDSlotPeekaBooPixieGameController, PeekaBooPixieHDSlotGame>(out slot, "HydraBase", "PeekabooPixieHD");
		GameObject parent = game.gameObject;
		EngineHost.RegisterScene("EmptyScene", () => { });
		UnityEngine.SceneManagement.SceneManager.LoadScene("EmptyScene");
		EngineHost.RunFrames(3);
		Assert.True(parent == null);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Lone Wolf: a burst symbol bursts before the pays, the math's wilds landing on plain
	/// symbols, and the multiplier symbols shown multiply the line pays together.
	/// </summary>
	[Fact]
	public void LoneWolfBurstPlacesTheMathsWildsAndItsMultipliersMultiplyThePays()
	{
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		LoneWolfSlotGame game = HydraFamilyTests.LoadGame<LoneWolfGameController, LoneWolfSlotGame>(out slot, "HydraBase", "HydraAwesomeReelsHD", "LoneWolf");
		// For this spin the first reel shows only bursts, the last only 2x multipliers, the others
		// only the man.
		int[][][] strips = Field<int[][][]>(game.mathModel, "iReelProbsCopy");
		for (int reel = 0; reel < 6; reel++)
			for (int stop = 0; stop < strips[0][reel].Length; stop++)
				strips[0][reel][stop] = reel == 0 ? LoneWolfSlotEnums.SYMBOL_BURST : (reel == 5 ? LoneWolfSlotEnums.SYMBOL_MULT_2X : LoneWolfSlotEnums.SYMBOL_MAN);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == LoneWolfSlotGame.BONUS_BURST, 20000));
		// The burst starts once its trigger has shown.
		Assert.True(EngineHost.RunUntil(() => Field<List<SlotSymbolPosition>>(game, "pList_BurstWilds").Count > 0, 20000));
		List<SlotSymbolPosition> wilds = Field<List<SlotSymbolPosition>>(game, "pList_BurstWilds");
		Assert.InRange(wilds.Count, 1, 3);
		HydraReelSet set = HydraFamilyTests.ReelSet(game, 0);
		foreach (SlotSymbolPosition pos in wilds)
		{
			Assert.InRange(pos.reel, 1, 4);
			Assert.Equal(LoneWolfSlotEnums.SYMBOL_WILD, set.GetSymbolImageIndex(pos.reel, pos.row));
		}
		// Four 2x symbols: sixteen times.
		Assert.Equal(16, game.GetMultiplierForPayout());
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != LoneWolfSlotGame.BONUS_BURST, 20000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Lone Wolf and Peek-a-Boo Pixie: a spin that wins on every line counts up for its win step's
	/// time and ends (the games set no steps: their celebrations threw on the first win, and Lone
	/// Wolf's stinger then called itself until the stack overflowed).
	/// </summary>
	[Fact]
	public void AWinningSpinCountsUpForItsWinStepsTimeAndEnds()
	{
		SGSlotGameInterface slot;
		LoneWolfSlotGame wolf = HydraFamilyTests.LoadGame<LoneWolfGameController, LoneWolfSlotGame>(out slot, "HydraBase", "HydraAwesomeReelsHD", "LoneWolf");
		SpinEveryLineWinning(wolf, slot, LoneWolfSlotEnums.SYMBOL_MAN, 2000f, 4000f, 6000f, 8000f, 10000f);
		PeekaBooPixieHDSlotGame pixie = HydraFamilyTests.LoadGame<HDSlotPeekaBooPixieGameController, PeekaBooPixieHDSlotGame>(out slot, "HydraBase", "PeekabooPixieHD");
		SpinEveryLineWinning(pixie, slot, PeekaBooPixieHDEnums.SYM_MIRROR, 1000f, 2000f, 5000f, 10000f);
	}

	// Every reel of the main set shows only the symbol, so every line pays: the spin pays out,
	// counted up for one of the game's step times, and ends.
	static void SpinEveryLineWinning(HydraReelSlotGame game, SGSlotGameInterface slot, int iSymbol, params float[] durations)
	{
		foreach (int[] strip in Field<int[][][]>(game.mathModel, "iReelProbsCopy")[0])
			System.Array.Fill(strip, iSymbol);
		int finished = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, e => finished++);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => finished > 0 && !slot.IsSpinning, 60000));
		Assert.Contains(Field<float>(game.pSlotCelebrationManager, "fCurrentCountUpDuration"), durations);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
