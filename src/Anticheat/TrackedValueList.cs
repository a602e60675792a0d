/*
 * Stores trackers in a growing list where a handle's ID is its tracker's index, so a new ID is the
 * list size just before its tracker is added.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Anticheat
{
	public class TrackedValueList
	{
		public TrackedValueList()
		{
			pList_TrackedValues = new PhantomArrayList<TrackedValue>();
		}

		public int GetHandleIdForNewValue()
		{
			return pList_TrackedValues.Size();
		}

		public ValueTrackerHandle GetHandleForNewValue()
		{
			return new ValueTrackerHandle(pList_TrackedValues.Size());
		}

		public void Add(TrackedValue pTrackedValue)
		{
			pList_TrackedValues.PushBack(pTrackedValue);
		}

		/// <summary>
		/// A removed slot holds null, so callers check the handle's valid flag first.
		/// </summary>
		public TrackedValue GetTracker(ValueTrackerHandle handle)
		{
			return pList_TrackedValues.At(handle.GetHandleId());
		}

		public void RemoveTrackedValue(ValueTrackerHandle handle)
		{
			// The slot is emptied, not removed, so the other handles' IDs keep naming their trackers.
			pList_TrackedValues[handle.GetHandleId()] = null;
		}




		private PhantomArrayList<TrackedValue> pList_TrackedValues;
	}

}
