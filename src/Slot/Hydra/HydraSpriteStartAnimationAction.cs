namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that starts a HydraSprite's asset animating at its start time; its duration
    /// is what a sequence waits for.
    /// </summary>
    public class HydraSpriteStartAnimationAction : IQueuedAction
    {
        private HydraSprite pSprite;
        private QueuedActionTimeInfo timeInfo;

        public HydraSpriteStartAnimationAction(HydraSprite pSpriteToAnimate, float fDuration)
        {
            pSprite = pSpriteToAnimate;
            timeInfo = new QueuedActionTimeInfo(0.0f, fDuration);
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);
            pSprite.ActionQueue.AddAction(new HydraSpriteQueueStart(timeInfo.StartTime));
        }

        public void Stop()
        {
            pSprite.ActionQueue.ClearAllActions();
            pSprite.Stop();
        }
    }
}
