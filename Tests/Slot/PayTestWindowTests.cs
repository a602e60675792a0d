using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;

public class PayTestWindowTests
{
	[Fact]
	public void OneTestCaseCheatsTheReelsToLandTheFirstPlainSymbolOnTheMiddleRow()
	{
		EngineHost.Reset();
		SlotEventDispatcher.DeInit();
		FiveReelSlotGame game = new GameObject("ParentObject").AddComponent<FiveReelSlotGame>();
		// Symbols: 0 wild, 1 to 3 plain, 4 scatter, 5 bonus, 6 free spin.
		int[][] strips = {
			new[] { 3, 1, 2, 0, 1, 4, 2, 3 },
			new[] { 2, 0, 3, 1, 2, 5, 3, 2 },
			new[] { 1, 2, 3, 6, 1, 2, 3, 0 },
			new[] { 3, 2, 1, 3, 2, 1, 0, 4 },
			new[] { 2, 3, 1, 2, 3, 5, 1, 0 } };
		SlotReel[] reels = new SlotReel[5];
		for(int i = 0; i < 5; i++)
		{
			reels[i] = new SlotReel(i, strips[i].Length, game);
			reels[i].InitReelStrip(strips[i], strips[i].Length);
		}
		int[] cheat = null;
		int spinRequests = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, e => cheat = ((SlotEventSetCheatForNextSpin)e).stops);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, e => spinRequests++);

		// The game sets the window up as it starts, and pushes its state each cycle, as in a
		// debug build.
		PhantomGame.CONFIG_IsCheatingEnabled = true;
		EngineHost.RunFrame();
		CheatWindow.Update(reels, 5, 0, 4, 6, 6, 7, false, SlotTypes.TORVOVAN_5X3, 5, 5, 1);
		SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(1000, 1));

		GUI.QueueClick("DEBUG");
		GUI.QueueClick("Show Symbol-Pay Tests Win");
		GUI.QueueClick("Reset Tests");
		GUI.QueueClick("Run 1 Test Case");
		EngineHost.RunFrame();

		// Reset starts at two of the first symbol that is not special: the wild 0 is skipped, so
		// the first case lands symbol 1 on the middle row of the first two reels.
		Assert.NotNull(cheat);
		Assert.Equal(1, spinRequests);
		for(int reel = 0; reel < 5; reel++)
		{
			reels[reel].SetReelPosition(cheat[reel]);
			int middle = reels[reel].GetReelSymbol(2);
			if(reel < 2)
				Assert.Equal(1, middle);
			else
				Assert.True(middle != 1 && middle != 0, "reel " + reel + " shows " + middle);
		}

		// Until the game is ready again the next case only asks for the spin, with no new cheat.
		cheat = null;
		GUI.QueueClick("Run 1 Test Case");
		EngineHost.RunFrame();
		Assert.Null(cheat);
		Assert.Equal(2, spinRequests);
		PhantomGame.CONFIG_IsCheatingEnabled = false;
		CheatWindow.DeInit();
		SlotEventDispatcher.DeInit();
	}

	// Fault mended: the trigger button's log read five reels, so on a three-reel machine it threw
	// before it asked for the spin. Three free spin symbols (6) are cheated and the spin is asked.
	[Fact]
	public void TheTriggerButtonCheatsAThreeReelMachineAndAsksForTheSpin()
	{
		EngineHost.Reset();
		SlotEventDispatcher.DeInit();
		FiveReelSlotGame game = new GameObject("ParentObject").AddComponent<FiveReelSlotGame>();
		SlotReel[] reels = new SlotReel[3];
		for(int i = 0; i < 3; i++)
		{
			reels[i] = new SlotReel(i, 4, game);
			reels[i].InitReelStrip(new[] { 1, 6, 2, 3 }, 4);
		}
		int[] cheat = null;
		int spinRequests = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, e => cheat = ((SlotEventSetCheatForNextSpin)e).stops);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, e => spinRequests++);

		PhantomGame.CONFIG_IsCheatingEnabled = true;
		EngineHost.RunFrame();
		CheatWindow.Update(reels, 5, 0, 4, 6, 6, 7, false, SlotTypes.TORVOVAN_MECHANICAL_3X3, 5, 3, 1);
		GUI.QueueClick("DEBUG");
		GUI.QueueClick("Show Symbol-Pay Tests Win");
		GUI.QueueClick("TRIGGER FS");
		EngineHost.RunFrame();

		Assert.Equal(1, spinRequests);
		for(int reel = 0; reel < 3; reel++)
		{
			reels[reel].SetReelPosition(cheat[reel]);
			Assert.Equal(6, reels[reel].GetReelSymbol(2));
		}
		PhantomGame.CONFIG_IsCheatingEnabled = false;
		CheatWindow.DeInit();
		SlotEventDispatcher.DeInit();
	}
}
