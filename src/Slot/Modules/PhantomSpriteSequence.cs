#region File Description
//-----------------------------------------------------------------------------
// IPlayableSequence that wraps a queued action
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Plays a queued action starting at the current time. Completion is judged only by comparing
    /// the clock with the expected end time computed in Play, never by asking the action itself.
    /// </summary>
    public class PhantomSpriteSequence : IPlayableSequence
    {
        private IQueuedAction queuedAction_SequenceToPlay;
        private ITimeAccessor timeAccessor_TimeProvider;
        /// <summary>
        /// Stays at its default of 0 until Play runs, so IsFinished compares the clock against 0
        /// before that.
        /// </summary>
        private float fExpectedEndTime;
        /// <summary>
        /// Only causes a log line in Play; timing is the same whether it is set or not.
        /// </summary>
        private bool bIgnoreDuration;

        public PhantomSpriteSequence(IQueuedAction pQueuedActionToPlay,
                                     ITimeAccessor pTimeProvider, bool bIgnoreExpectedDuration = false)
        {
            queuedAction_SequenceToPlay = pQueuedActionToPlay;
            timeAccessor_TimeProvider = pTimeProvider;
            bIgnoreDuration = bIgnoreExpectedDuration;
        }

        public void Play()
        {
            float fTime = timeAccessor_TimeProvider.GetTime();
            QueuedActionTimeInfo queuedActionTimeInfo = new QueuedActionTimeInfo(fTime, 0.0f);

            if (bIgnoreDuration)
            {
                Debug.Log("Stub");
            }

            queuedAction_SequenceToPlay.QueueAction(queuedActionTimeInfo);
            // Duration is read after QueueAction; for example, a start time of 10 and a duration
            // of 2.5 give an expected end of 12.5.
            fExpectedEndTime = fTime + queuedAction_SequenceToPlay.TimeInfo.Duration;

            Debug.Log("Start Time: " + fTime + " Expected End Time: " + fExpectedEndTime);
        }

        /// <summary>
        /// Stopping does not change the expected end time, so IsFinished stays false until the
        /// clock reaches it.
        /// </summary>
        public void Stop()
        {
            queuedAction_SequenceToPlay.Stop();
        }

        /// <summary>
        /// Behaves exactly like Stop and plays no outro; PlayableAnimationModule plays its outro
        /// sequence separately.
        /// </summary>
        public void Interrupt()
        {
            queuedAction_SequenceToPlay.Stop();
        }

        public bool IsFinished()
        {
            return (timeAccessor_TimeProvider.GetTime() >= fExpectedEndTime);
        }
    }
}
