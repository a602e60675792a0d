/*
 * Resets a reel set mover to its start rectangles, schedules its move to begin after a delay from
 * the current time, and hands it to a mover list that drives its updates.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class BeginSeparateReelsetMoveAction : IReelsetMoveAction
    {
        private ReelsetMover        mover;
        private ReelsetMoverList    list;
        private float               fStartDelay;
        private float               fMoveDuration;


        public BeginSeparateReelsetMoveAction(ReelsetMover _mover, ReelsetMoverList _list, float _fStartDelay, float _fMoveDuration)
        {
            mover           = _mover;
            list            = _list;
            fStartDelay     = _fStartDelay;
            fMoveDuration   = _fMoveDuration;
        }

        public void PerformAction()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            // Reset must come before Start, because Reset clears the sprite queues that Start
            // fills.
            mover.ResetReelsetToStart();
            mover.Start(fNow + fStartDelay, fMoveDuration);

            list.AddMover(mover);
        }
    }
}
