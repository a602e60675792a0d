/*
 * Drives SGSlotGameInterface by broadcasting slot events through SlotEventDispatcher, and records
 * the spin states, app state changes and submit requests it raises. Spin first asks the app to
 * submit. The bet is repeated toward the slot only once the submit callback answers true. The
 * dispatcher's listeners are global, so DeInit runs at both the start and the end.
 */
using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using Xunit;

public class SGSlotGameInterfaceTests
{
	[Fact]
	public void AServerSubmittedSpinAndThePaychartsMoveTheAppStates()
	{
		SlotEventDispatcher.DeInit();
		SGSlotGameInterface slot = new SGSlotGameInterface();
		List<ISGSlotGameInterfaceSpinState> spinStates = new List<ISGSlotGameInterfaceSpinState>();
		List<string> stateChanges = new List<string>();
		UnityEngine.Events.UnityAction<bool> answer = null;
		int spinRequests = 0;
		slot.OnSpinStateChanged.AddListener((s, state) => spinStates.Add(state));
		slot.OnStateChanged.AddListener((s, now, was) => stateChanges.Add(was + ">" + now));
		// Keeps the callback the interface hands out, so the test can answer in place of the
		// server.
		slot.OnDoSubmitSpin.AddListener((s, done) => answer = done);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, e => spinRequests++);

		// The app asks for a spin; the slot is asked only once the server accepts it.
		slot.Spin();
		Assert.Equal(0, spinRequests);
		answer(true);
		Assert.Equal(1, spinRequests);
		// The slot spins and pays, as a reel game reports it.
		SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(20, 20, 5, 10, 100, 200, false));
		SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
		SlotEventDispatcher.Broadcast(new SlotEventPayout(40, 100, 1, false, false, true));
		SlotEventDispatcher.Broadcast(new SlotEventPayout(60, 100, 1, false, false, true));
		// The expected order is Submitting on the request and Idle once accepted, then Spinning
		// and Complete from the broadcasts.
		Assert.Equal(new[] { ISGSlotGameInterfaceSpinState.Submitting, ISGSlotGameInterfaceSpinState.Idle,
			ISGSlotGameInterfaceSpinState.Spinning, ISGSlotGameInterfaceSpinState.Complete }, spinStates);
		// Both payouts are summed: 40 + 60 = 100.
		Assert.Equal(100, slot.AccumulatedPayout);

		// Pay charts shown with the dashboard off, then closed.
		SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
		// With EnableDuringPaychartViewing left false, showing the pay charts disables the
		// interface.
		Assert.Equal(ISGSlotGameInterfaceState.PaychartViewingDisabled, slot.State);
		SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
		slot.EnableDuringPaychartViewing = true;
		SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
		// The first change shows that the interface starts out Hidden.
		Assert.Equal(new[] { "Hidden>PaychartViewingDisabled", "PaychartViewingDisabled>Normal", "Normal>PaychartViewingEnabled" }, stateChanges);
		SlotEventDispatcher.DeInit();
	}
}
