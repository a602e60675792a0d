using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /**
     * Abstract class used as a template and base class for HydraSlotReel actions. Overrides BeginAction, ContinueAction, and FinishAction to make sure the right parent is passed, then calls abstract functions which will be activated at the right time to do all actions involved with queueing animations, changing frames, updating sprite objects, etc.
     */
    public abstract class HydraSlotReelAction : HydraAction
    {
        protected abstract void FireAction( HydraSlotReel pParent );

        protected abstract void UpdateAction( HydraSlotReel pParent );

        protected abstract void EndAction( HydraSlotReel pParent );

        public HydraSlotReelAction( float fStartTime, float fDuration ) : base( fStartTime, fDuration ) { }

        public sealed override void BeginAction(object pParent)
        {
            if( !typeof( HydraSlotReel ).IsAssignableFrom( pParent.GetType() ) )
            {
                throw new System.Exception("This action requires a HydraSlotReel or subClass derived from.");
            }

            FireAction( pParent as HydraSlotReel );
        }

        public sealed override void ContinueAction(object pParent)
        {
            UpdateAction( pParent as HydraSlotReel );
        }

        public sealed override void FinishAction(object pParent)
        {
            EndAction( pParent as HydraSlotReel );
        }
    }

    /**
     * Action for HydraSlotReel class to fire the reel landed event for a reel when the action ends.
     */
    public class HydraSlotReelActionHandleReelLandedEvent : HydraSlotReelAction
    {
        private int _iReelID;

        public HydraSlotReelActionHandleReelLandedEvent( float fStartTime, int iReelID, float fDuration ) 
            : base( fStartTime, fDuration ) 
        {
            _iReelID = iReelID;
        }

        protected override void FireAction(HydraSlotReel pParent){ }

        protected override void UpdateAction(HydraSlotReel pParent){ }

        protected override void EndAction(HydraSlotReel pParent)
        {
            pParent.handleReelLandedEvent.Invoke(_iReelID);
        }
    }

    /**
     * Action for HydraSlotReel class to queue a shift of the reel by a number of reel stops, setting the final reel position when it ends.
     */
    public class HydraSlotReelActionQueueShift : HydraSlotReelAction
    {
        private float _fStartTime;

        private int _iNumOfReelStopsToShift;
        private NorvaTixDirections _iDirectionToShift;
        private float _fPixelsPerSecond;

        private int _iStartingReelStop;
        private int _iEndingReelStop;

        public HydraSlotReelActionQueueShift( float fStartTime, int iNumOfReelStopsToShift, NorvaTixDirections iDirectionToShift, float fPixelsPerSecond, float fDuration ) 
            : base( fStartTime, fDuration ) 
        {
            _fStartTime = fStartTime;
            _iNumOfReelStopsToShift = iNumOfReelStopsToShift;
            _iDirectionToShift = iDirectionToShift;
            _fPixelsPerSecond = fPixelsPerSecond;
        }

        protected override void FireAction(HydraSlotReel pParent)
        {
            _iStartingReelStop = pParent.GetReelPosition();
            // Direction value 0 counts down and any other value counts up. Example: from stop 10
            // with 3 stops, direction 0 gives 7 and otherwise 13. No wrapping is applied here.
            _iEndingReelStop = _iStartingReelStop + ((int)_iDirectionToShift == 0 ? -_iNumOfReelStopsToShift : _iNumOfReelStopsToShift);
            // Passes the constructor's start time rather than the time the action fired.
            pParent.QueueShift( _fStartTime, _iNumOfReelStopsToShift, _iDirectionToShift, _fPixelsPerSecond );
        }

        protected override void UpdateAction(HydraSlotReel pParent) { }

        protected override void EndAction(HydraSlotReel pParent)
        {
            // Sets the reel position to the value computed at start, so the position is correct
            // even if the animation finished differently.
            pParent.SetReelPosition( _iEndingReelStop );
        }
    }
}
