namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that plays a sample at its start time through a sprite's action queue; its
    /// duration holds the next step of a sequence back.
    /// </summary>
    public class PlaySoundViaSpriteAction : IQueuedAction
    {
        private PhantomSprite pSprite;
        private PhantomSample pSample;
        private QueuedActionTimeInfo timeInfo;

        public PlaySoundViaSpriteAction(PhantomSprite pSpriteToPlayOn, PhantomSample pSampleToPlay, float fDuration)
        {
            pSprite = pSpriteToPlayOn;
            pSample = pSampleToPlay;
            timeInfo = new QueuedActionTimeInfo(0.0f, fDuration);
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);
            if (pSample != null)
            {
                pSprite.QueuePlaySound(timeInfo.StartTime, pSample);
            }
        }

        public void Stop()
        {
            pSprite.ClearActionsQueue();
            if (pSample != null)
            {
                pSample.Stop();
            }
        }
    }
}
