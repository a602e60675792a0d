using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;

public class InstaSpinsGameControllerTests
{
	[Fact]
	public void OneSpinRequestKeepsTheGameSpinningWithoutAnimationAndTalliesBetsAndWins()
	{
		EngineHost.Reset();
		SlotEventDispatcher.DeInit();
		// The assets folders are found from the working folder, before it moves.
		_ = EngineHost.ResourcesRoot + EngineHost.BundlesRoot;
		string was = Directory.GetCurrentDirectory();
		string run = Path.Combine(Path.GetTempPath(), "instaspins-" + System.Guid.NewGuid().ToString("N"));
		// The tool writes its results under C:/Temp, a folder of the QA machine.
		string results = Path.Combine(run, "C:", "Temp");
		Directory.CreateDirectory(results);
		Directory.SetCurrentDirectory(run);
		try
		{
			// The scene as the tool runs: a main camera, and the game with its renderer and the
			// insta-spins controller on the object named ParentObject.
			new GameObject("Main Camera").AddComponent<Camera>();
			GameObject parent = new GameObject("ParentObject");
			parent.AddComponent<GameRenderer>();
			SGSlotGameControllerTests.PlainSlotGame game = parent.AddComponent<SGSlotGameControllerTests.PlainSlotGame>();
			InstaSpinsGameController controller = parent.AddComponent<InstaSpinsGameController>();
			Assert.True(game.bInstaSpinsEnabled);
			long paid = 0;
			int spins = 0;
			List<long[]> atReady = new List<long[]>();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins++);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e => paid += ((SlotEventPayout)e).creditsPaid);
			// Heard after the controller has folded the spin into its totals.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => atReady.Add(new long[] { spins, controller.totalLifetimeCreditsBet, controller.totalLifetimeCreditsWon, paid, controller.totalLifetimeSpins }));
			Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
			SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(100000));
			game.SetBetPerLineAmounts(new PhantomArrayList<long>(new long[] { 1, 2, 5 }), 1);
			EngineHost.RunFrames(2);

			// One spin request (as the tool's spin button sends it); the game then spins on by itself.
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
			Assert.True(EngineHost.RunUntil(() => spins >= 5 && paid > 0 && atReady.Count > 0 && atReady.Last()[3] > 0, 3000));

			// Each time the game is ready, the tally holds every spin's 20 line bet and every win paid,
			// and counts each spin once: the game is ready once a spin, winning or not.
			foreach(long[] r in atReady)
			{
				Assert.Equal(20 * r[0], r[1]);
				Assert.Equal(r[3], r[2]);
				Assert.Equal(r[0], r[4]);
			}
			// One line per tallied spin with that spin's win.
			string file = Directory.GetFiles(results, "PlainSlotGameSingleSpinResults_*.txt").Single();
			string[] lines = File.ReadAllLines(file);
			Assert.Equal(controller.totalLifetimeSpins, lines.Length);
			Assert.Equal(controller.totalLifetimeCreditsWon, lines.Sum(l => long.Parse(l)));
		}
		finally
		{
			Directory.SetCurrentDirectory(was);
			Directory.Delete(run, true);
			SlotEventDispatcher.DeInit();
		}
	}
}
