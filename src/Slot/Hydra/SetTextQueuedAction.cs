/*
 * A queued action that, when queued, takes the given start time, keeps its zero duration and
 * starts a timer for the time left until then. When the timer fires, the sprite gets the setter's
 * text as it stands at that moment. Stop cancels the pending timer.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that sets a text sprite's text, at its start time, to what the setter
    /// holds at that moment.
    /// </summary>
    public class SetTextQueuedAction : IQueuedAction
    {
        private PhantomSprite pSprite;
        private TextStringSetter pSetter;
        private QueuedActionTimeInfo timeInfo;
        private int iTimerID = HydraTime.NO_TIMER_ID;

        public SetTextQueuedAction(PhantomSprite pTextSprite, TextStringSetter pTextSetter)
        {
            pSprite = pTextSprite;
            pSetter = pTextSetter;
            timeInfo = new QueuedActionTimeInfo(0.0f, 0.0f);
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);
            // A start time already past gives no delay: a start at 1000 ms with the clock at 1200
            // ms gives max(0, -200) = 0, so the text is set as soon as the timer runs.
            iTimerID = HydraTime.StartTimer(System.Math.Max(0.0f, timeInfo.StartTime - PhantomUtil.PhantomGetTimeMS()), false, iTimerID, SetText);
        }

        public void Stop()
        {
            HydraTime.StopTimer(iTimerID, false);
        }

        private void SetText()
        {
            pSprite.SetText(pSetter.Text);
        }
    }
}
