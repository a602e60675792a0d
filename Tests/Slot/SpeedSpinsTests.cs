using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.SpeedSpins;
using RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.LadyOfEgypt;
using UnityEngine;
using Xunit;

public class SpeedSpinsTests
{
	/// <summary>
	/// Lady of Egypt loads through its controller and spins; as every speed spins game, its master
	/// set stops one mini set at a time: the first mini set's five reels land while the jackpot
	/// reel (in a later mini set only) still spins, and the spin ends with every reel stopped.
	/// </summary>
	[Fact]
	public void ASpeedSpinsGameStopsItsReelsOneMiniSetAtATime()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		SlotEventDispatcher.DeInit();
		foreach (string name in new[] { "HydraBase", "HydraBlade", "HydraSpeedSpins", "LadyOfEgypt" })
			PhantomAssetBundle.AddPreloadedAssetBundle(name + ".unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, name)));
		GameObject parent = new GameObject("ParentObject");
		SDSlotLadyOfEgyptGameController controller = parent.AddComponent<SDSlotLadyOfEgyptGameController>();
		LadyOfEgyptSlotGame game = parent.GetComponent<LadyOfEgyptSlotGame>();
		Assert.NotNull(game);
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		int iSpinsEnded = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => iSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);

		PhantomArrayList<HydraReelSet> sets = (PhantomArrayList<HydraReelSet>)typeof(HydraReelSlotGame)
			.GetField("pListReelSets", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		HydraSpeedSpinsReelSet master = (HydraSpeedSpinsReelSet)sets[0];
		Assert.Equal(10, master.GetNumberOfReels());

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => master.AnyReelIsSpinning(), 100));
		Assert.True(EngineHost.RunUntil(() => master.GetReel(0).IsDoneSpinning() && master.GetReel(4).IsDoneSpinning(), 600));
		Assert.Equal(0, master.GetActiveSetIndex());
		Assert.True(master.GetReel(9).IsSpinning());

		Assert.True(EngineHost.RunUntil(() => iSpinsEnded == 1, 3000));
		Assert.True(master.AllReelsHaveStopped());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
