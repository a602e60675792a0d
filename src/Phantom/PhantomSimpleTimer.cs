using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A timer on the Phantom clock (milliseconds). StartTimer runs it for a duration from now;
	/// it is done once that time has passed. Dummy actions queued on it hold ActionsComplete
	/// false until their time has run out; Update drops the finished ones.
	/// </summary>
	public class PhantomSimpleTimer
	{
		private bool m_bStarted;
		private float m_fStartTime;
		private float m_fDuration;
		private List<PhantomSpriteQueuedAction> m_queuedActions = new List<PhantomSpriteQueuedAction>();

		public PhantomSimpleTimer()
		{
			ResetTimer();
		}

		public void StartTimer(float fDurationMS)
		{
			m_bStarted = true;
			m_fStartTime = PhantomUtil.PhantomGetTimeMS();
			m_fDuration = fDurationMS;
		}

		public void ResetTimer()
		{
			m_bStarted = false;
			m_fStartTime = 0f;
			m_fDuration = 0f;
			m_queuedActions.Clear();
		}

		public bool IsStarted()
		{
			return m_bStarted;
		}

		/// <summary>
		/// A timer that was never started is not done.
		/// </summary>
		public bool IsDone()
		{
			return m_bStarted && PhantomUtil.PhantomGetTimeMS() >= m_fStartTime + m_fDuration;
		}

		public void QueueDummyAction(float startTime, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitDummyAction(startTime, duration);
			m_queuedActions.Add(action);
		}

		public void Update()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			m_queuedActions.RemoveAll(a => fNow >= a.startTime + a.duration);
		}

		public bool ActionsComplete()
		{
			return m_queuedActions.Count == 0;
		}
	}
}
