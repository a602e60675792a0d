namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A queued action that puts a sprite's animation on a given frame, so that a sequence
    /// replays it from there. The frame is set as the action is queued (the sequence queues it
    /// ahead of the sprite being shown); it takes no time.
    /// </summary>
    public class SetCurrentTileAction : IQueuedAction
    {
        private PhantomSprite pSprite;
        private int iTile;
        private QueuedActionTimeInfo timeInfo = new QueuedActionTimeInfo(0.0f, 0.0f);

        public SetCurrentTileAction(PhantomSprite pSpriteToSet, int iTileToShow)
        {
            pSprite = pSpriteToSet;
            iTile = iTileToShow;
        }

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, 0.0f);
            pSprite.SetCurrentTile(iTile);
        }

        public void Stop()
        {
        }
    }
}
