namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// When a queued action starts (in slot time, ms) and how long it runs.
    /// </summary>
    public class QueuedActionTimeInfo
    {
        public float StartTime { get; private set; }
        public float Duration { get; private set; }

        public QueuedActionTimeInfo(float fStartTime, float fDuration)
        {
            StartTime = fStartTime;
            Duration = fDuration;
        }
    }
}
