using UnityEngine;

namespace RENNOTIA.Foundation.Anticheat
{
	/// <summary>
	/// Starts out valid and secure. Each flag only ever changes one way.
	/// </summary>
	public class ValueTrackerHandle
	{
		public ValueTrackerHandle(int nID)
		{
			nHandleID = nID;
			bIsValid	= true;
			bIsSecure	= true;
		}

		public int GetHandleId()
		{
			return nHandleID;
		}

		public bool GetIsValid()
		{
			return bIsValid;
		}

		public bool GetIsSecure()
		{
			return bIsSecure;
		}

		public void MakeInsecure()
		{
			bIsSecure = false;
		}

		public void Invalidate()
		{
			bIsValid = false;
		}

		int nHandleID; //keep private so we cannot change the value.
		bool bIsValid; //this handle is invalid after releasing (when we are done tracked the value)
		bool bIsSecure; //becomes false once a comparison against the tracked value fails.
	}
}
