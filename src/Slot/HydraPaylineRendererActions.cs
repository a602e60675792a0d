using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /**
     * Abstract class used as a template and base class for HydraPaylineRenderer actions. Overrides BeginAction, ContinueAction, and FinishAction to make sure the right parent is passed, then calls abstract functions which will be activated at the right time to do all actions involved with queueing animations, changing frames, updating sprite objects, etc.
     */
    public abstract class HydraPaylineRendererAction : HydraAction
    {
        protected abstract void FireAction( HydraPaylineRenderer pParent );

        protected abstract void UpdateAction( HydraPaylineRenderer pParent );

        protected abstract void EndAction( HydraPaylineRenderer pParent );

        public HydraPaylineRendererAction( float fStartTime, float fDuration ) : base( fStartTime, fDuration ) { }

        /// <summary>
        /// Only the start checks the parent type. Continue and Finish cast with as, so a wrong
        /// parent reaches them as null.
        /// </summary>
        public sealed override void BeginAction(object pParent)
        {
            if( !typeof( HydraPaylineRenderer ).IsAssignableFrom( pParent.GetType() ) )
            {
                throw new System.Exception("This action requires a HydraPaylineRenderer or subClass derived from.");
            }

            FireAction( pParent as HydraPaylineRenderer );
        }

        public sealed override void ContinueAction(object pParent)
        {
            UpdateAction( pParent as HydraPaylineRenderer );
        }

        public sealed override void FinishAction(object pParent)
        {
            EndAction( pParent as HydraPaylineRenderer );
        }
    }

    /**
     * Action for HydraPaylineRenderer class to handle fading, usually to start line winning animation by fading from 0 to 1. also used for ending plays/paylines, generally by fading from 1 to 0.
     */
    public class HydraPaylineRendererActionFade : HydraPaylineRendererAction
    {
        private float fStartingFade;
        private float fEndingFade;
        private float fFadeDuration;

        public HydraPaylineRendererActionFade( float fStartTime, float fDuration, float fStartingFadeInput, float fEndingFadeInput, float fFadeDurationInput )
            : base( fStartTime, fDuration ) 
        {
            fStartingFade = fStartingFadeInput;
            fEndingFade = fEndingFadeInput;
            fFadeDuration = fFadeDurationInput;
        }

        protected override void FireAction( HydraPaylineRenderer pParent )
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            // Uses the current time instead of startTime, so the fade runs from when the queue
            // actually fires it. fFadeDuration is separate from the action's own duration.
            pParent.pSprite_Controller.QueueFade( time, fStartingFade, fEndingFade, fFadeDuration );
        }

        protected override void UpdateAction( HydraPaylineRenderer pParent ) { }

        protected override void EndAction( HydraPaylineRenderer pParent ) { }
    }
}
