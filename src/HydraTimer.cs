/*
 * Keeps a static registry of timers keyed by integer id and drives them from a shared millisecond
 * clock. Callers create or reuse a timer through InitializeTimer or StartTimer. HydraTime.Update
 * must be called regularly, because timers fire their callbacks only from inside that pass. Each
 * HydraTimer stores start and end times on the HydraTime.Time scale, so durations are in
 * milliseconds too.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{	
	#region HydraTime
	public static class HydraTime
	{
		#region Static Variables
		
		public const int NO_TIMER_ID = -1;
		private static Dictionary<int, HydraTimer> pDict_Timers = new Dictionary<int, HydraTimer>();
		public static float fTimeOffset                         = 0;
		#endregion
		
		#region Static Properties
		
		public static float Time
		{
			// Unity's seconds minus the offset, scaled to milliseconds: with time 2.5 and offset 0
			// this reads 2500.
			get { return (UnityEngine.Time.time - fTimeOffset) * 1000; }
		}		
		#endregion
		
		#region Public Methods
		
		public static int InitializeTimer(int iTimerID, System.Action callBack = null)
		{
			// NO_TIMER_ID is swapped for a free id only on this path, before Add, so -1 is never
			// stored as a key.
			if (!pDict_Timers.ContainsKey(iTimerID))
			{
				if (iTimerID == NO_TIMER_ID)
				{
					iTimerID = GetFirstAvailableTimerID();
				}
				
				pDict_Timers.Add(iTimerID, new HydraTimer(callBack));
			}
			else
			{
				// Reusing an existing id keeps its timer, and keeps its callback unless a non-null
				// one is given.
				if (callBack != null)
				{
					pDict_Timers[iTimerID].SetCallback(callBack);
				}
			}
			
			return iTimerID;
		}    
		
		public static int StartTimer(float fDuration, bool bRepeat = false, int iTimerID = NO_TIMER_ID, System.Action callBack = null)
		{
			iTimerID = InitializeTimer(iTimerID, callBack);
			pDict_Timers[iTimerID].StartTimer(fDuration, bRepeat);
			
			return iTimerID;
		}
		
		public static void StopTimer(int iTimerID, bool performCallback = true)
		{
			if (!pDict_Timers.ContainsKey(iTimerID))
			{
				return;
			}
			
			pDict_Timers[iTimerID].StopTimer(performCallback);
		}
		
		public static void ClearTimers()
		{
			pDict_Timers.Clear();
		}
		
		public static void Update()
		{
			foreach (HydraTimer timer in pDict_Timers.Values )
			{
				timer.Update();
			}
		}

		public static HydraTimer GetHydraTimerByID(int iTimerID)
		{
			if (!pDict_Timers.ContainsKey(iTimerID))
			{
				return null;
			}

			return pDict_Timers[iTimerID];
		}

		public static bool IsTimerFinished(int iTimerID)
		{
			if(!pDict_Timers.ContainsKey(iTimerID))
			{
				return true;
			}

			return pDict_Timers[iTimerID].IsFinished();
		}
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Linear scan for the lowest unused non-negative id: with keys 0, 1 and 3 this returns 2.
		/// </summary>
		private static int GetFirstAvailableTimerID()
		{
			int iBaseID = 0;
			while (pDict_Timers.ContainsKey(iBaseID))
			{
				++iBaseID;
			}
			
			return iBaseID;
		}
		#endregion
	}		
	#endregion
	
	#region HydraTimer
	public class HydraTimer
	{
		private System.Action timerCallback;
		private float fStartTime;
		private float fEndTime;
		
		private bool bActive     = false;
		private bool bRepeatTimer = false;
		
		public HydraTimer(System.Action callBack)
		{
			timerCallback = callBack;
		}

		public void StartTimer(float fDuration, bool bRepeat = false)
		{
            
			Start(HydraTime.Time, fDuration);
			bRepeatTimer = bRepeat;
			bActive = true;
		}
		
		public void StartAtSpecificTime(float fTimeToStartTimer, float fDuration, bool bRepeat = false)
		{
			Start( fTimeToStartTimer, fDuration );
			bRepeatTimer = bRepeat;
			bActive = true;
		}
		
		public void StopTimer(bool bPerformCallback)
		{
			// The callback runs whenever bPerformCallback is set and a callback exists, even if
			// the timer was not active.
			bActive = false;
			
			if (bPerformCallback && timerCallback != null)
			{
				timerCallback();
			}
		}
		
		public void Update()
		{
			if (CheckCompletion() && bActive)
			{
				if (timerCallback != null)
				{
					timerCallback();
				}
				
				// Checked again because the callback may have restarted this timer; if its new end
				// time lies ahead, it stays active on that schedule.
				if (CheckCompletion())
				{
					if (bRepeatTimer)
					{
						// Restarts from the current time rather than from the old end, so lateness
						// is not carried over. With duration 1000 and end 3500, an update at 3520
						// gives a new end of 4520.
						Start(HydraTime.Time, (fEndTime - fStartTime));
					}
					else
					{
						bActive = false;
					}
				}
			}
		}

		public bool IsFinished()
		{
			// Looks only at the clock, not at bActive, so a stopped timer past its end time counts
			// as finished.
			return CheckCompletion();
		}

		public void SetCallback(System.Action callBack)
		{
			timerCallback = callBack;
		}
		
		#region Private Methods
		
		private bool CheckCompletion()
		{
			bool bCompleted = false;
			if (HydraTime.Time >= fEndTime  )
			{
				bCompleted = true;
			}
			
			return bCompleted;
		}
		
		private void Start(float fStart, float fDuration)
		{
			fStartTime = fStart;		
			fEndTime = fStartTime + fDuration;
		}
		#endregion
	}	
	#endregion
}
