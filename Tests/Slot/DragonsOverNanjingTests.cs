using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD;
using UnityEngine;
using Xunit;

public class DragonsOverNanjingTests
{
	private static DragonsOverNanjingHDSlotGame Load(out SGSlotGameInterface slot)
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		SlotEventDispatcher.DeInit();
		foreach (string name in new string[] { "HydraBase", "HydraBladeHD", "DragonsOverNanjingHD" })
		{
			PhantomAssetBundle.AddPreloadedAssetBundle(name + ".unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, name)));
		}
		GameObject parent = new GameObject("ParentObject");
		DragonsOverNanjingHDGameController controller = parent.AddComponent<DragonsOverNanjingHDGameController>();
		DragonsOverNanjingHDSlotGame game = parent.GetComponent<DragonsOverNanjingHDSlotGame>();
		SGSlotGameInterface s = new SGSlotGameInterface(game);
		controller.SlotInterface = s;
		s.OnDoSubmitSpin.AddListener((sp, done) => done(true));
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { s.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);
		slot = s;
		return game;
	}

	private static int QueuedDragonSpins(DragonsOverNanjingHDMathModel math)
	{
		return ((List<int[]>)typeof(DragonsOverNanjingHDMathModel).GetField("iSpinSequence", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(math)).Count;
	}

	/// <summary>
	/// Two dragons landing with the reels (the math's forced layout on reels 1 and 4) start the
	/// dragon boost: its respin turns the other dragon reels to the sequence's blank stops, adds
	/// no dragon and ends it; the dragons stay, no award is paid and the math's whole sequence is
	/// played.
	/// </summary>
	[Fact]
	public void TwoDragonsStartTheDragonBoostWhoseRespinAddingNoDragonEndsIt()
	{
		DragonsOverNanjingHDSlotGame game = Load(out SGSlotGameInterface slot);
		DragonsOverNanjingHDMathModel math = (DragonsOverNanjingHDMathModel)game.mathModel;
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		math.ToggleFinalDragonCheat(1);
		math.ToggleFinalDragonCheat(4);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 1200));
		Assert.Equal(2, game.GetNumberOfDragons());
		Assert.True(game.IsDragonOnReel(1) && game.IsDragonOnReel(4));
		Assert.Equal(1, game.GetDragonRespinsPlayed());
		Assert.Equal(-1, game.GetDragonAwardLevel());
		Assert.Equal(0, QueuedDragonSpins(math));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// The math's level 4 award (dragons on the first three reels) is played out by respins until
	/// its dragons stand, and its prize is paid with the spin's pays, times the total bet.
	/// </summary>
	[Fact]
	public void TheDragonBoostPaysTheProgressiveLevelTheMathDrewTimesTheTotalBet()
	{
		DragonsOverNanjingHDSlotGame game = Load(out SGSlotGameInterface slot);
		DragonsOverNanjingHDMathModel math = (DragonsOverNanjingHDMathModel)game.mathModel;
		int iReady = 0;
		long lPaid = 0, lAward = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e =>
		{
			lPaid += ((SlotEventPayout)e).creditsPaid;
			PhantomArrayList<HydraReelSet> sets = (PhantomArrayList<HydraReelSet>)typeof(HydraReelSlotGame).GetField("pListReelSets", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
			PhantomArrayList<WinningLineInfo> lines = sets.At(DragonsOverNanjingHDEnum.REEL_SET_MAIN).GetCurrentWinningLines();
			for (int i = 0; i < lines.Size(); i++)
			{
				if (lines.At(i).text.StartsWith("DRAGON AWARD"))
					lAward += lines.At(i).creditsWon;
			}
		});
		math.CheatProgLevel(DragonsOverNanjingHDEnum.PROG_AWARD_LEVEL_4);

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iReady == 1, 1500));
		math.DisableDragonCheating();
		Assert.Equal(DragonsOverNanjingHDEnum.PROG_AWARD_LEVEL_4, game.GetDragonAwardLevel());
		Assert.True(game.GetDragonRespinsPlayed() >= 1);
		Assert.True(game.IsDragonOnReel(0) && game.IsDragonOnReel(1) && game.IsDragonOnReel(2));
		Assert.Equal(math.GetProgressivePayOut(DragonsOverNanjingHDEnum.PROG_AWARD_LEVEL_4) * game.GetTotalBetAmount(false), lAward);
		Assert.True(lPaid >= lAward && lAward > 0);
		Assert.Equal(0, QueuedDragonSpins(math));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	private static HydraReelSet ReelSet(DragonsOverNanjingHDSlotGame game, int iSetID)
	{
		return ((PhantomArrayList<HydraReelSet>)typeof(HydraReelSlotGame).GetField("pListReelSets", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game)).At(iSetID);
	}

	/// <summary>
	/// Three bonus symbols on the main reels (stop 17 brings each strip's bonus in view) start the
	/// free spins; the award is touched away and the free spins played until onFreeSpinEnded,
	/// called as each free spin ends, says to stop.
	/// </summary>
	private static void PlayFreeSpins(DragonsOverNanjingHDSlotGame game, SGSlotGameInterface slot, System.Action onFreeSpinsStarting, System.Func<bool> onFreeSpinEnded)
	{
		HydraReelSet main = ReelSet(game, DragonsOverNanjingHDEnum.REEL_SET_MAIN), free = ReelSet(game, DragonsOverNanjingHDEnum.REEL_SET_FREE);
		int[][] stops = HydraUtil.CreateReelStops(6);
		for (int iReel = 0; iReel < 6; iReel++) stops[iReel][0] = iReel < 3 ? 17 : 2;
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		bool bFreeSpinning = false, bDone = false, bStarting = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => bFreeSpinning |= ((SlotEventSpinStarted)e).bFreeSpin);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => bDone |= free.GetIsActive() && onFreeSpinEnded());
		slot.Enabled = true;
		slot.Spin();
		float fSince = Time.time;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (free.GetIsActive() && !bStarting)
			{
				bStarting = true;
				onFreeSpinsStarting();
			}
			if (!bFreeSpinning && Time.time - fSince > 2f)
			{
				EngineHost.QueueMouseButton(0, true);
				EngineHost.RunFrames(1);
				EngineHost.QueueMouseButton(0, false);
				fSince = Time.time;
			}
			return bDone;
		}, 5000));
	}

	/// <summary>
	/// Each free spin the reel the math forces a dragon on lands wild: its four rows show the wild
	/// dragon symbol, and the wild dragon stands on that reel.
	/// </summary>
	[Fact]
	public void EachFreeSpinTheMathsWildDragonReelLandsWild()
	{
		DragonsOverNanjingHDSlotGame game = Load(out SGSlotGameInterface slot);
		DragonsOverNanjingHDMathModel math = (DragonsOverNanjingHDMathModel)game.mathModel;
		HydraReelSet free = ReelSet(game, DragonsOverNanjingHDEnum.REEL_SET_FREE);
		int nFreeSpins = 0;
		PlayFreeSpins(game, slot, () => { }, () =>
		{
			int iReel = math.GetReelNumberWildDragonOn();
			Assert.InRange(iReel, 0, 5);
			Assert.Equal(iReel, game.GetWildDragonReel());
			for (int iRow = 1; iRow <= 4; iRow++)
				Assert.Equal(DragonsOverNanjingHDEnum.SYMBOL_WILD_1, free.GetHydraSymbolImage(iReel, iRow).GetIndex());
			return ++nFreeSpins == 3;
		});
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// In the free spins the bonus symbols pay the math's free spin scatter pays: six on the free
	/// reels, one of them under the wild dragon, pay its pay for five (its fifth, as a symbol's pays
	/// count) times the total bet.
	/// </summary>
	[Fact]
	public void FreeSpinBonusSymbolsPayTheMathsFreeSpinScatterPays()
	{
		DragonsOverNanjingHDSlotGame game = Load(out SGSlotGameInterface slot);
		DragonsOverNanjingHDMathModel math = (DragonsOverNanjingHDMathModel)game.mathModel;
		HydraReelSet free = ReelSet(game, DragonsOverNanjingHDEnum.REEL_SET_FREE);
		long lScatterPay = -1;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e =>
		{
			PhantomArrayList<WinningLineInfo> lines = free.GetCurrentWinningLines();
			for (int i = 0; free.GetIsActive() && i < lines.Size(); i++)
			{
				if (lines.At(i).GetWinningHydraSymbol().GetIndex() == DragonsOverNanjingHDEnum.SYMBOL_BONUS)
					lScatterPay = lines.At(i).creditsWon;
			}
		});
		PlayFreeSpins(game, slot, () =>
		{
			int[][] stops = HydraUtil.CreateReelStops(6);
			for (int iReel = 0; iReel < 6; iReel++) stops[iReel][0] = 17;
			free.CheatAllReels(stops);
			free.SetReelsToCheat();
		}, () => lScatterPay >= 0);
		Assert.Equal(math.GetFreeSpinScatterPayArray()[5 - 1] * game.GetTotalBetAmount(false), lScatterPay);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
