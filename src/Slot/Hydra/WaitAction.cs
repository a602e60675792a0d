namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that does nothing for its delay; it holds a sequence back by that long.
    /// </summary>
    public class WaitAction : IQueuedAction
    {
        private QueuedActionTimeInfo timeInfo;

        public WaitAction(float fDelay)
        {
            timeInfo = new QueuedActionTimeInfo(0.0f, fDelay);
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);
        }

        public void Stop()
        {
        }
    }
}
