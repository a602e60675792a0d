namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that fades a sprite from one level to another over its duration, queued on
    /// the sprite's own action queue at the start time it is given.
    /// </summary>
    public class FadeSpriteQueuedAction : IQueuedAction
    {
        private PhantomSprite pSprite;
        private float fStartFade;
        private float fEndFade;
        private QueuedActionTimeInfo timeInfo;

        public FadeSpriteQueuedAction(PhantomSprite pSpriteToFade, float fStartFadeLevel, float fEndFadeLevel, float fDuration)
        {
            pSprite = pSpriteToFade;
            fStartFade = fStartFadeLevel;
            fEndFade = fEndFadeLevel;
            timeInfo = new QueuedActionTimeInfo(0.0f, fDuration);
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);
            pSprite.QueueFade(timeInfo.StartTime, fStartFade, fEndFade, timeInfo.Duration);
        }

        /// <summary>
        /// Drops what is still queued on the sprite and leaves it at the end fade level.
        /// </summary>
        public void Stop()
        {
            pSprite.ClearActionsQueue();
            pSprite.SetFadeLevel(fEndFade);
        }
    }
}
