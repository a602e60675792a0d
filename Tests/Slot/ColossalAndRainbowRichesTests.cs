using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus;
using RENNOTIA.Foundation.Slot.Hydra.RainbowRiches;
using RENNOTIA.Foundation.Slot.Hydra.Colossal;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD;
using UnityEngine;
using Xunit;

public class ColossalAndRainbowRichesTests
{
	static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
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

	[Fact]
	public void RainbowRichesRoadBonusWalksTheTrailToThePrizeItPays()
	{
		SGSlotGameInterface slot;
		RainbowRichesSlotGame game = HydraFamilyTests.LoadGame<SlotRainbowRichesGameController, RainbowRichesSlotGame>(out slot, "HydraBase", "RainbowRiches");
		slot.Visible = true;
		slot.Enabled = true;
		UnityEngine.Random.InitState(1);
		// The game's own trail cheat stops the reels on three trail symbols and bets.
		typeof(RainbowRichesSlotGame).GetMethod("Cheat_R2R_Stops", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
		RainbowRichesRoadBonus road = (RainbowRichesRoadBonus)Field(game, "pFSM_RoadBonus");

		int iTallyPosition = -1;
		bool bStarted = false;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (road.GetCurrentState() == RainbowRichesRoadBonus.STATE_WAIT_FOR_START) { bStarted = true; Tap(); }
			if (road.GetCurrentState() == RainbowRichesRoadBonus.STATE_WAIT_SHOW_WINNINGS) iTallyPosition = (int)Field(road, "trailPosition");
			return bStarted && !road.IsActive() && !slot.IsSpinning;
		}, 30000));

		// The marker stopped on the prize the math drew, and that prize times the bet is paid.
		PhantomArrayList<int> prizes = (PhantomArrayList<int>)Field(road, "trailPrizes");
		Assert.True(iTallyPosition >= 0);
		Assert.Equal(prizes.At(iTallyPosition) * game.GetTotalBetAmount(true), (long)Field(game, "lTargetBonusCreditsWon"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AColossalGamesFreeSpinsSpinOnItsFreeReelSetAndTheMainSetComesBackAfter()
	{
		SGSlotGameInterface slot;
		SpartacusSlotGame game = HydraFamilyTests.LoadGame<SDSlotSpartacusGameController, SpartacusSlotGame>(out slot, "HydraBase", "HydraColossal", "Spartacus");
		slot.Visible = true;
		slot.Enabled = true;
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0), free = HydraFamilyTests.ReelSet(game, 1);
		// Stops showing the bonus symbol on normal reels 1, 3 and 5 trigger the free spins.
		int[][] stops = HydraUtil.CreateReelStops(10);
		stops[0][0] = stops[2][0] = stops[4][0] = 15;
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		UnityEngine.Random.InitState(1);
		slot.Spin();

		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		PropertyInfo freeSpinsLeft = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		bool bSawFreeSpin = false;
		float fSince = Time.time;
		Assert.True(EngineHost.RunUntil(() =>
		{
			bool bFree = (bool)freeSpins.GetValue(game);
			if (bFree && slot.IsSpinning && !bSawFreeSpin)
			{
				// A free spin runs on the free set alone.
				bSawFreeSpin = true;
				Assert.True(free.GetIsActive() && free.GetIsVisible());
				Assert.False(main.GetIsActive() || main.GetIsVisible());
			}
			if (bSawFreeSpin && bFree && !slot.IsSpinning && (int)freeSpinsLeft.GetValue(game) > 1)
			{
				// The rest of the free spins: one more, stopping where no bonus symbol shows.
				freeSpinsLeft.SetValue(game, 1);
				free.CheatAllReels(HydraUtil.CreateReelStops(10));
				free.SetReelsToCheat();
			}
			if (Time.time - fSince > 4f) { Tap(); fSince = Time.time; }
			if (!slot.IsSpinning && !bFree && bSawFreeSpin) return true;
			if (!slot.IsSpinning && game.GetCurrentBonusID() < 0) slot.Spin();
			return false;
		}, 60000));
		Assert.True(main.GetIsActive() && main.GetIsVisible());
		Assert.False(free.GetIsActive() || free.GetIsVisible());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Lands the bonus symbol on the given reels of the main set and plays the spin (the user
	/// tapping every few seconds), with the random source seeded with 1, through the free spins it
	/// triggers to their end, the main set back in play.
	/// </summary>
	internal static void PlayTheFreeSpinsToTheirEnd(HydraReelSlotGame game, SGSlotGameInterface slot, int iSymbol, params int[] reels)
	{
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0);
		int[][] stops = HydraUtil.CreateReelStops(main.GetNumberOfReels());
		foreach (int iReel in reels)
			stops[iReel][0] = main.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(iSymbol);
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		HydraFamilyTests.PlayUntilTheFreeSpinsEnd(slot, game, 1);
		Assert.True(main.GetIsActive());
	}

	/// <summary>
	/// Spartacus's free spins end: its free strips (made for this build) retrigger rarely enough
	/// (once about one free spin in four retriggered, and in the debug run with seed 2 or 6 they never ended).
	/// </summary>
	[Fact]
	public void SpartacusFreeSpinsEnd()
	{
		SGSlotGameInterface slot;
		SpartacusSlotGame game = HydraFamilyTests.LoadGame<SDSlotSpartacusGameController, SpartacusSlotGame>(out slot, "HydraBase", "HydraColossal", "Spartacus");
		PlayTheFreeSpinsToTheirEnd(game, slot, 17, 0, 2, 4);
	}

	/// <summary>
	/// Kiss's free spins, triggered on the spin after one showing a bonus symbol, end: the bonus
	/// symbols of an earlier spin were kept and read past the trigger's flags (it threw each frame:
	/// debug seed 9), and its free strips (made for this build) retrigger rarely enough.
	/// </summary>
	[Fact]
	public void KissFreeSpinsTriggeredAfterASpinShowingABonusSymbolEnd()
	{
		SGSlotGameInterface slot;
		KissHydraSlotGame game = HydraFamilyTests.LoadGame<SDSlotKissHydraGameController, KissHydraSlotGame>(out slot, "HydraBase", "HydraColossal", "KissHydra");
		slot.Visible = true;
		slot.Enabled = true;
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0);
		int[][] stops = HydraUtil.CreateReelStops(main.GetNumberOfReels());
		stops[0][0] = main.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(17);
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning && game.GetCurrentBonusID() < 0, 6000));
		PlayTheFreeSpinsToTheirEnd(game, slot, 17, 0, 2, 4);
	}

	[Fact]
	public void AKissSpinWhoseWildsTransferRunsTheTransferBonusesAndEnds()
	{
		SGSlotGameInterface slot;
		KissHydraSlotGame game = HydraFamilyTests.LoadGame<SDSlotKissHydraGameController, KissHydraSlotGame>(out slot, "HydraBase", "HydraColossal", "KissHydra");
		slot.Visible = true;
		slot.Enabled = true;
		UnityEngine.Random.InitState(1);
		// The game's own cheat lands wilds on every reel, so the wilds transfer.
		typeof(KissHydraSlotGame).GetMethod("CheatTriggerWildTransfer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, new object[] { null });
		if (!slot.IsSpinning)
			slot.Spin();
		bool bAnimations = false, bTransfer = false;
		Assert.True(EngineHost.RunUntil(() =>
		{
			bAnimations |= game.GetCurrentBonusID() == HydraColossalSlotGame.BONUSID_WILD_TRANSFER_WHEEL_ANIMATIONS;
			bTransfer |= game.GetCurrentBonusID() == HydraColossalSlotGame.BONUSID_WILD_TRANSFER_DO_TRANSFER;
			return bTransfer && !slot.IsSpinning && game.GetCurrentBonusID() < 0;
		}, 6000));
		Assert.True(bAnimations);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
	[Fact]
	public void AColossalHDJackpotsGameGivesTheMathsFreeSpinsForThreeBonusSymbolsOnItsFreeSet()
	{
		SGSlotGameInterface slot;
		Zeus1000HDSlotGame game = HydraFamilyTests.LoadGame<Zeus1000HDGameController, Zeus1000HDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "HydraColossalJackpotsHD", "Zeus1000HD");
		slot.Visible = true;
		slot.Enabled = true;
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0), free = HydraFamilyTests.ReelSet(game, 1);
		// Stops showing the bonus symbol on main reels 2, 3 and 4 trigger the free spins.
		int[][] stops = HydraUtil.CreateReelStops(10);
		stops[1][0] = stops[2][0] = stops[3][0] = 15;
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		UnityEngine.Random.InitState(1);
		slot.Spin();

		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		PropertyInfo freeSpinsLeft = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		int iMostSpinsLeft = 0;
		float fSince = Time.time;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if ((bool)freeSpins.GetValue(game))
			{
				iMostSpinsLeft = System.Math.Max(iMostSpinsLeft, (int)freeSpinsLeft.GetValue(game));
				// A free spin runs on the free set alone.
				if (slot.IsSpinning) return free.GetIsActive() && !main.GetIsActive();
			}
			if (Time.time - fSince > 4f) { Tap(); fSince = Time.time; }
			return false;
		}, 60000));
		// Three bonus symbols give the math's free spins for three (FS_Count[3]).
		Assert.Equal(8, iMostSpinsLeft);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
