namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that stops a HydraSprite's asset animating at its start time; it takes no
    /// time.
    /// </summary>
    public class HydraSpriteStopAnimationAction : IQueuedAction
    {
        private HydraSprite pSprite;
        private QueuedActionTimeInfo timeInfo = new QueuedActionTimeInfo(0.0f, 0.0f);

        public HydraSpriteStopAnimationAction(HydraSprite pSpriteToStop)
        {
            pSprite = pSpriteToStop;
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, 0.0f);
            pSprite.ActionQueue.AddAction(new HydraSpriteQueueStop(timeInfo.StartTime));
        }

        public void Stop()
        {
            pSprite.ActionQueue.ClearAllActions();
            pSprite.Stop();
        }
    }
}
