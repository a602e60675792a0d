/*
 * Drives a SlotGameInterface subclass against a fake reel game built from dispatcher listeners:
 * the dashboard sends request events, and the listeners answer with the spin events a game would
 * broadcast. With 30 credits at 10 a spin, AutoSpin(5) gets three spins, and the fourth request
 * finds 0 credits and answers with insufficient funds. The test then expects Bankroll 0, matching
 * the last ready event's credits, 20 paylines, matching the spin-started event, and no spin or
 * auto-spin still running.
 */
using RENNOTIA.Foundation.Slot;
using Xunit;

public class SlotGameInterfaceTests
{
	private class Dashboard : SlotGameInterface { }

	[Fact]
	public void AutoSpinSpinsOncePerReadySlotAndStopsWhenCreditsRunOut()
	{
		SlotEventDispatcher.DeInit();
		Dashboard dash = new Dashboard();
		long credits = 30;
		int spins = 0, betUps = 0;
		// The slot's side, as a reel game answers the dashboard's requests.
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, e => betUps++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, e =>
		{
			if(credits < 10) { SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet()); return; }
			spins++;
			credits -= 10;
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(10, 20, 1, 5, 10, 100, false));
			SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
			SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(credits, SlotMachineDenominations.PENNY));
		});

		dash.IncrementBet();
		dash.AutoSpin(5);

		Assert.Equal(1, betUps);
		Assert.Equal(3, spins);
		Assert.Equal(0, dash.Bankroll);
		Assert.Equal(20, dash.TotalPaylines);
		Assert.False(dash.IsAutoSpinning);
		Assert.False(dash.IsSpinInProgress);
		SlotEventDispatcher.DeInit();
	}
}
