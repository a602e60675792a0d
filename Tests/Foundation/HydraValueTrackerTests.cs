/*
 * Exercises HydraValueTracker, which keeps its own record of a number. Callers apply every change
 * through UpdateTrackedValue as a delta, and DoComparisonOnValue compares the caller's real value
 * with the record. On a mismatch the handle reports itself as no longer secure.
 */
using RENNOTIA.Foundation.Anticheat;
using Xunit;

public class HydraValueTrackerTests
{
	[Fact]
	public void TracksIntUpdatesAndCatchesTampering()
	{
		HydraValueTracker tracker = new HydraValueTracker();
		int credits = 100;
		ValueTrackerHandle handle = tracker.BeginTrackingValue(credits);

		credits += 5;
		tracker.UpdateTrackedValue(handle, 5);
		credits -= 20;
		tracker.UpdateTrackedValue(handle, -20);
		// Both sides hold 100 + 5 - 20 = 85, so the comparison holds.
		Assert.True(tracker.DoComparisonOnValue(handle, credits));
		Assert.True(handle.GetIsSecure());

		credits = 1000000; // changed behind the tracker's back
		Assert.False(tracker.DoComparisonOnValue(handle, credits));
		Assert.False(handle.GetIsSecure());
	}

	[Fact]
	public void TracksLongsAndIgnoresRemovedHandles()
	{
		HydraValueTracker tracker = new HydraValueTracker();
		ValueTrackerHandle first = tracker.BeginTrackingValue(7);
		ValueTrackerHandle handle = tracker.BeginTrackingValue(5000000000L);
		tracker.RemoveTrackedValue(first);
		tracker.UpdateTrackedValue(handle, 250L);
		// 5000000000 is beyond int range, so the long overload keeps the full width: 5000000000 +
		// 250 = 5000000250. Removing the first handle does not disturb the second.
		Assert.True(tracker.DoComparisonOnValue(handle, 5000000250L));

		tracker.RemoveTrackedValue(handle);
		Assert.False(handle.GetIsValid());
		// A removed handle is invalid, and its comparison fails even when given the matching
		// value.
		Assert.False(tracker.DoComparisonOnValue(handle, 5000000250L));
	}
}
