using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.AfterShock;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2;
using UnityEngine;
using Xunit;

/// <summary>
/// Part D's Hydra games whose game class is written for this build (issue 17), each loaded
/// through its controller as its scene joins them, and its own feature played.
/// </summary>
public class PartDHydraFeatureTests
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
		AfterShockSlotGame game = PartDFamilyTests.LoadGame<AfterShockGameController, AfterShockSlotGame>(out slot, "HydraBase", "AfterShock");
		AfterShockMathModel math = (AfterShockMathModel)game.mathModel;
		math.CheatSetAlwaysTriggerRespin(true);
		HydraReelSet set = PartDFamilyTests.ReelSet(game, AfterShockSlotEnums.REEL_SET_MAIN);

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
		GreatWall2SlotGame game = PartDFamilyTests.LoadGame<GreatWall2GameController, GreatWall2SlotGame>(out slot, "HydraBase", "HydraMoneyBurst", "HydraMoneyBurstHD", "GreatWall2");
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
			if (!PartDFamilyTests.ReelSet(game, HydraMoneyBurstSlotGame.FREESPIN_LOCKED_REEL_SET).GetIsActive())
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
		Assert.True(PartDFamilyTests.ReelSet(game, HydraMoneyBurstSlotGame.BASEGAME_REEL_SET).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
