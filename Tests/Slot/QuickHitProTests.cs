using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF;
using UnityEngine;
using Xunit;

public class QuickHitProTests
{
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	static readonly PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", All);

	// A tap where the game reads the given point of its own coordinates (found from two mouse
	// positions, as the game reads the mouse through PhantomUtil).
	static void Tap(PhantomPoint point)
	{
		EngineHost.SetMousePosition(Vector3.zero);
		PhantomPoint origin = PhantomUtil.GetCurrentMouseCoord();
		EngineHost.SetMousePosition(new Vector3(1000f, 1000f, 0f));
		PhantomPoint far = PhantomUtil.GetCurrentMouseCoord();
		Vector3 position = new Vector3((point.x - origin.x) * 1000f / (far.x - origin.x), (point.y - origin.y) * 1000f / (far.y - origin.y), 0f);
		EngineHost.SetMousePosition(position);
		EngineHost.QueueMouseButton(0, true);
		EngineHost.QueueTouches(new Touch());
		EngineHost.RunFrames(1);
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrames(1);
	}

	// The pick'em takes a pick once its buttons have come in.
	static bool WaitsForPick(HydraPickemBonus pickem)
	{
		return ListedGameLoading.Field<int>(pickem, "iSubstate") == 3 && ListedGameLoading.Field<PhantomSprite>(pickem, "pSprite_DummyTimer").ActionsComplete();
	}

	// The bonus symbol (10) lands on the middle three reels of the main set; the player taps an
	// unpicked can while the pick'em waits for a pick, and the screen's centre where the game waits
	// for a touch, until the free spins start. Gives the cans picked and the prizes they showed.
	static List<int> SpinThePickem(QuickHitProBGFGFSlotGame game, out Dictionary<int, int> found)
	{
		HydraReelSet main = ListedGameLoading.Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets")[0];
		int[][] stops = new int[5][];
		for (int iReel = 0; iReel < 5; iReel++)
			stops[iReel] = new int[] { iReel >= 1 && iReel <= 3 ? main.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(10) : main.GetReel(iReel).GetReelPosition() };
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		ListedGameLoading.slot.Spin();

		HydraPickemBonus pickem = ListedGameLoading.Field<HydraPickemBonus>(game, "pickemBonus");
		HydraPhantomButtonPalette palette = ListedGameLoading.Field<HydraPhantomButtonPalette>(pickem, "pPalette_Buttons");
		PhantomArrayList<PhantomRect> picks = ListedGameLoading.Field<PhantomArrayList<PhantomRect>>(game, "pickemRects");
		object media = ListedGameLoading.Field<object>(game, "controller");
		List<int> picked = new List<int>();
		found = new Dictionary<int, int>();
		for (int iStep = 0; iStep < 200 && !(bool)doingFreeSpins.GetValue(game); iStep++)
		{
			if (EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game) || WaitsForPick(pickem), 240))
			{
				if ((bool)doingFreeSpins.GetValue(game))
					break;
				int pick = Enumerable.Range(0, palette.GetNumberOfChildren()).First(i => palette.GetChildActive(i));
				Tap(picks.At(pick).Center());
				picked.Add(pick);
				// The prizes shown so far, counted as the pick shows them.
				EngineHost.RunFrames(2);
				found = new Dictionary<int, int>(ListedGameLoading.Field<Dictionary<int, int>>(media, "pickedAwardCount"));
			}
			else
			{
				Tap(new PhantomPoint(0.5f, 0.5f));
			}
		}
		return picked;
	}

	// The free spins play out (a tap now and then), each spin's end seen by onSpin, until the game
	// is ready for a new spin.
	static bool PlayTheFreeSpins(System.Action onSpin)
	{
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		for (int iStep = 0; iStep < 400 && ready == 0; iStep++)
		{
			EngineHost.RunFrames(120);
			onSpin();
			Tap(new PhantomPoint(0.5f, 0.5f));
		}
		return ready > 0;
	}

	[Fact]
	public void ThreeBonusSymbolsStartThePickemWhoseThriceFoundPrizeGivesTheFreeSpinRound()
	{
		List<string> exceptions = new List<string>();
		QuickHitProBGFGFSlotGame game = ListedGameLoading.Load<QuickHitProBGFGFGameController, QuickHitProBGFGFSlotGame>(exceptions);
		PhantomArrayList<HydraReelSet> sets = ListedGameLoading.Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets");
		Dictionary<int, int> found;
		List<int> picked = SpinThePickem(game, out found);
		Assert.True((bool)doingFreeSpins.GetValue(game));
		Assert.InRange(picked.Count, 3, 9);

		// The prizes shown, in the order picked: the round won is the one found three times, the
		// last picked.
		int round = ListedGameLoading.Field<int>(game, "winningRound");
		Assert.Equal(picked.Count, found.Values.Sum());
		Assert.Equal(3, found[round]);
		Assert.DoesNotContain(found, entry => entry.Key != round && entry.Value > 2);
		// Its reel set plays the free spins: 2x and 3x on the multiplier set paying twice and three
		// times, the fever and locking wild rounds on their own sets.
		int[] setOfRound = { 1, 1, 3, 2 };
		Assert.True(sets[setOfRound[round]].GetIsActive());
		Assert.False(sets[0].GetIsActive());
		Assert.Equal(round == 0 ? 2 : round == 1 ? 3 : 1, game.GetMultiplierForPayout());

		// The free spins play out, the tally shows their win and the main set comes back.
		Assert.True(PlayTheFreeSpins(() => { }));
		Assert.False((bool)doingFreeSpins.GetValue(game));
		Assert.True(sets[0].GetIsActive());
		Assert.True(ListedGameLoading.slot.WinAmount > 0);
		ListedGameLoading.Unload();
		Assert.Empty(exceptions);
	}

	// A fault mended: a wild landing again on a cell it had locked was taken for a new cell (a new
	// SlotSymbolPosition of the same reel and row was not found in the list of locked cells), so the
	// locked wilds outgrew the twenty cells and the round threw.
	[Fact]
	public void TheLockingWildRoundLocksEachCellOnceAndPlaysOut()
	{
		List<string> exceptions = new List<string>();
		QuickHitProBGFGFSlotGame game = ListedGameLoading.Load<QuickHitProBGFGFGameController, QuickHitProBGFGFSlotGame>(exceptions);
		// The developers' cheat makes the locking wild prize the one found.
		typeof(QuickHitProBGFGFSlotGame).GetMethod("HandleMakePrizeLocking", All).Invoke(game, new object[] { null });
		Dictionary<int, int> found;
		SpinThePickem(game, out found);
		Assert.Equal(2, ListedGameLoading.Field<int>(game, "winningRound"));

		PhantomArrayList<SlotSymbolPosition> locked = ListedGameLoading.Field<PhantomArrayList<SlotSymbolPosition>>(game, "lockingWildLocations");
		int most = 0;
		Assert.True(PlayTheFreeSpins(() =>
		{
			Assert.Equal(locked.Size(), locked.Select(p => p.reel * 10 + p.row).Distinct().Count());
			most = System.Math.Max(most, locked.Size());
		}));
		Assert.InRange(most, 1, 20);
		Assert.Empty(locked);
		ListedGameLoading.Unload();
		Assert.Empty(exceptions);
	}
}
