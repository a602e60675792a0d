namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// When a queued action (IQueuedAction) runs: the clock time it is queued at, the delay before
    /// it starts, and how long it lasts once started (the action's own length).
    /// </summary>
    public class QueuedActionTimeInfo
    {
        public float StartTime { get; private set; }
        public float Delay { get; private set; }
        public float Duration { get; set; }

        public QueuedActionTimeInfo(float fStartTime, float fDelay)
        {
            StartTime = fStartTime;
            Delay = fDelay;
        }
    }
}
