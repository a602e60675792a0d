using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /**
     * Abstract class used as a template and base class for HydraSymbol actions. Overrides BeginAction, ContinueAction, and FinishAction to make sure the right parent is passed, then calls abstract functions which will be activated at the right time to do all actions involved with queueing animations, changing frames, updating sprite objects, etc.
     */
    public abstract class HydraSymbolAction : HydraAction
    {
        protected abstract void FireAction( HydraSymbol pParent );

        protected abstract void UpdateAction( HydraSymbol pParent );

        protected abstract void EndAction( HydraSymbol pParent );

        public HydraSymbolAction( float fStartTime, float fDuration ) : base( fStartTime, fDuration ) { }

        /// <summary>
        /// Checks the parent type once, at begin. The later phases assume that check passed.
        /// </summary>
        public sealed override void BeginAction(object pParent)
        {
            if( !typeof( HydraSymbol ).IsAssignableFrom( pParent.GetType() ) )
            {
                throw new System.Exception("This action requires a HydraSymbol or subClass derived from.");
            }

            FireAction( pParent as HydraSymbol );
        }

        public sealed override void ContinueAction(object pParent)
        {
            UpdateAction( pParent as HydraSymbol );
        }

        public sealed override void FinishAction(object pParent)
        {
            EndAction( pParent as HydraSymbol );
        }
    }
}
