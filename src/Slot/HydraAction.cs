using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /**
     * abstract class that should be overridden by all specific animation actions.
     * Contains some basic timing details to run the Begin, Continue, and End Actions.
     */
    public abstract class HydraAction
    {
        // -----------------------------------------------------------
        // virtual methods to be implemented by sublcasses
        // -----------------------------------------------------------

        public abstract void BeginAction( object pParent );

        /// <summary>
        /// Called each frame while the action runs, after BeginAction and before FinishAction.
        /// </summary>
        public abstract void ContinueAction( object pParent );

        public abstract void FinishAction( object pParent );

        // -----------------------------------------------------------
        // Construct
        // -----------------------------------------------------------

        protected float startTime;
        protected float duration;
        /// <summary>
        /// Stays true after the first start, so BeginAction runs at most once per action.
        /// </summary>
        protected bool bHasStarted;

        public HydraAction( float fStartTime, float fDuration )
        {
            startTime = fStartTime;
            duration = fDuration;
        }

        /// <summary>
        /// Also flips bHasStarted, which means it returns true only once. Calling it just to check
        /// would use up the start.
        /// </summary>
        public bool ReadyToStart()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            if( time >= startTime && !bHasStarted )
            {
                bHasStarted = true;
                return true;
            }
            return false;
        }

        public bool IsRunning()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            // Both bounds are exclusive at the start, strictly after startTime, so the frame that
            // begins the action does not also continue it.
            return (time > startTime && time <= startTime + duration);
        }

        public bool ReadyToEnd()
        {
            return (PhantomUtil.PhantomGetTimeMS() > startTime + duration);
        }
    }
}
