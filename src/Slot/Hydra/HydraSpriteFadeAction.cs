namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that fades a HydraSprite from one level to another over its duration,
    /// through the sprite's own action queue.
    /// </summary>
    public class HydraSpriteFadeAction : IQueuedAction
    {
        private HydraSprite pSprite;
        private float fStartFade;
        private float fEndFade;
        private QueuedActionTimeInfo timeInfo;

        public HydraSpriteFadeAction(HydraSprite pSpriteToFade, float fStartFadeLevel, float fEndFadeLevel, float fDuration)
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
            pSprite.ActionQueue.AddAction(new HydraSpriteQueueFade(timeInfo.StartTime, fStartFade, fEndFade, timeInfo.Duration));
        }

        /// <summary>Drops what is still queued on the sprite and leaves it at the end fade level.</summary>
        public void Stop()
        {
            pSprite.ActionQueue.ClearAllActions();
            pSprite.FadeLevel = fEndFade;
        }
    }
}
