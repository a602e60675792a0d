using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.AfterShock;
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
}
