using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /**
     * Abstract class used as a template and base class for HydraReelSlotGame actions. Overrides BeginAction, ContinueAction, and FinishAction to make sure the right parent is passed, then calls abstract functions which will be activated at the right time to do all actions involved with queueing animations, changing frames, updating sprite objects, etc.
     */
    public abstract class HydraSlotGameAction : HydraAction
    {
        protected abstract void FireAction( HydraReelSlotGame pParent );

        protected abstract void UpdateAction( HydraReelSlotGame pParent );

        protected abstract void EndAction( HydraReelSlotGame pParent );

        public HydraSlotGameAction( float fStartTime, float fDuration ) : base( fStartTime, fDuration ) { }

        /// <summary>
        /// Throws before FireAction if the parent is not a HydraReelSlotGame. A null parent throws
        /// NullReferenceException from GetType.
        /// </summary>
        public sealed override void BeginAction(object pParent)
        {
            if( !typeof( HydraReelSlotGame ).IsAssignableFrom( pParent.GetType() ) )
            {
                throw new System.Exception("This action requires a HydraReelSlotGame or subClass derived from.");
            }

            FireAction( pParent as HydraReelSlotGame );
        }

        public sealed override void ContinueAction(object pParent)
        {
            UpdateAction( pParent as HydraReelSlotGame );
        }

        public sealed override void FinishAction(object pParent)
        {
            EndAction( pParent as HydraReelSlotGame );
        }
    }

    /**
     * Action for HydraReelSlotGame class to handle changing animation symbol on demand.
     */
    public class HydraSlotGameActionSetSymbolType : HydraSlotGameAction
    {
        private int iReelSetID;
        private int iReelID;
        private int iRowID;
        private int iSymbolID;

        public HydraSlotGameActionSetSymbolType( float fStartTime, float fDuration, int iEventID, int iReelSetID, int iReelID, int iRowID, int iSymbolID )
            : base( fStartTime, fDuration )
        {
            this.iReelSetID = iReelSetID;
            this.iReelID = iReelID;
            this.iRowID = iRowID;
            this.iSymbolID = iSymbolID;
        }

        /// <summary>
        /// The symbol is set both at start and at end. A symbol changed in between is set back to
        /// iSymbolID when the action finishes.
        /// </summary>
        protected override void FireAction(HydraReelSlotGame pParent)
        {
            pParent.GetReelSet( iReelSetID ).SetSymbolType( iReelID, iRowID, iSymbolID );
        }

        protected override void UpdateAction(HydraReelSlotGame pParent)
        {
        }

        protected override void EndAction(HydraReelSlotGame pParent)
        {
            pParent.GetReelSet( iReelSetID ).SetSymbolType( iReelID, iRowID, iSymbolID );
        }
    }

    /**
     * Broadcasts the progress of a sub region rect shift over the action's duration, finishing at full progress when the action ends.
     */
    public class HydraSlotGameActionShiftSubRegionRect : HydraSlotGameAction
    {
        private int iEventID;

        public HydraSlotGameActionShiftSubRegionRect( float fStartTime, float fDuration, int iEventID )
            : base( fStartTime, fDuration )
        {
            this.iEventID = iEventID;
        }

        protected override void FireAction(HydraReelSlotGame pParent) { }

        protected override void UpdateAction(HydraReelSlotGame pParent)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            // A zero or negative duration uses a divisor of 1 so it cannot divide by zero.
            // Progress is capped at 1. Example: start 1000, duration 500, now 1250 gives 0.5.
            float fProgress = Mathf.Min( ( fCurrentTime - startTime ) / ( duration > 0 ? duration : 1.0f ), 1.0f );
            SlotEventDispatcher.Broadcast( new SlotEventSetSubRegionRect( iEventID, fProgress ) );
        }

        protected override void EndAction(HydraReelSlotGame pParent)
        {
            // Sends full progress at the end, so listeners finish at 1 even if no frame fell
            // inside the running window.
            SlotEventDispatcher.Broadcast( new SlotEventSetSubRegionRect( iEventID, 1.0f ) );
        }
    }
}
