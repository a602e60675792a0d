namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that starts a sprite's animation (tile map, composition or particles) at its
    /// start time. Its duration is what the sequence waits for, usually the animation's length.
    /// </summary>
    public class StartAnimationAction : IQueuedAction
    {
        private PhantomSprite pSprite;
        private QueuedActionTimeInfo timeInfo;

        public StartAnimationAction(PhantomSprite pSpriteToAnimate, float fDuration)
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
            pSprite.QueueStartAnimation(timeInfo.StartTime);
        }

        public void Stop()
        {
            pSprite.ClearActionsQueue();
            pSprite.StopAnimation();
        }
    }
}
