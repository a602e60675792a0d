using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Anticheat
{
	/// <summary>
	/// A module to help track important values in the Alice++ games.
	/// All Player values in Alice++ will be tracked by this module.
	/// </summary>
	public class HydraValueTracker
	{
		private TrackedValueFactory pTrackerFactory;
		private TrackedValueList trackedValueList;
		
		public HydraValueTracker()
		{
			pTrackerFactory	= new TrackedValueFactory();
			trackedValueList = new TrackedValueList();
		}

		public ValueTrackerHandle BeginTrackingValue(object nValue)
		{
			return BeginTrackingValue(nValue, TypeCode.Empty);
		}

		public ValueTrackerHandle BeginTrackingValue(object nValue, TypeCode tcOverrideValueType)
		{
			// The ID is read before Add, so it equals the index the tracker lands at; if creation
			// fails, nothing is added and the next handle gets the same ID.
			ValueTrackerHandle handle = trackedValueList.GetHandleForNewValue();
			TrackedValue pTrackedValue = pTrackerFactory.CreateTrackedValue(nValue, tcOverrideValueType);

			if(pTrackedValue != null)
				trackedValueList.Add(pTrackedValue);
			else
				handle.Invalidate();

			return handle;
		}

		public void UpdateTrackedValue(ValueTrackerHandle handle, object pUpdateToValue)
		{
			if(handle.GetIsValid())
			{
				TrackedValue pTracker = GetTrackerForHandle(handle);
				pTracker.RecordUpdateToValue(pUpdateToValue);
			}
		}


		public bool DoComparisonOnValue(ValueTrackerHandle handle, object pValueToCompare)
		{
			if(handle.GetIsValid())
			{
				TrackedValue pValue = GetTrackerForHandle(handle);
				bool bValuesAreTheSame = pValue.IsValueSameAs(pValueToCompare);

				if(!bValuesAreTheSame)
					handle.MakeInsecure();

				return bValuesAreTheSame;
			}

			return false;
		}

		protected TrackedValue GetTrackerForHandle(ValueTrackerHandle handle)
		{
			return trackedValueList.GetTracker(handle);
		}



		public void RemoveTrackedValue(ValueTrackerHandle handle)
		{
			trackedValueList.RemoveTrackedValue(handle);
			handle.Invalidate();
		}


	}



}
