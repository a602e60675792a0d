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

    /**
     * Action for a HydraSymbol to fade: from fStartingFade to fEndingFade over fFadeDuration, from when the queue fires it (the symbol's controller sprite carries the fade the symbol is drawn with).
     */
    public class HydraSymbolActionFadeSymbol : HydraSymbolAction
    {
        private float fStartingFade;
        private float fEndingFade;
        private float fFadeDuration;

        public HydraSymbolActionFadeSymbol( float fStartTime, float fDuration, float fStartingFadeInput, float fEndingFadeInput, float fFadeDurationInput )
            : base( fStartTime, fDuration )
        {
            fStartingFade = fStartingFadeInput;
            fEndingFade = fEndingFadeInput;
            fFadeDuration = fFadeDurationInput;
        }

        protected override void FireAction( HydraSymbol pParent )
        {
            pParent.pSprite_Controller.QueueFade( PhantomUtil.PhantomGetTimeMS(), fStartingFade, fEndingFade, fFadeDuration );
        }

        protected override void UpdateAction( HydraSymbol pParent ) { }

        protected override void EndAction( HydraSymbol pParent ) { }
    }

    /**
     * Action for a HydraSymbol to play its win animation for the action's duration.
     */
    public class HydraSymbolActionPlayAnimation : HydraSymbolAction
    {
        public HydraSymbolActionPlayAnimation( float fStartTime, float fDuration ) : base( fStartTime, fDuration ) { }

        protected override void FireAction( HydraSymbol pParent )
        {
            pParent.StartAnimation();
        }

        protected override void UpdateAction( HydraSymbol pParent ) { }

        protected override void EndAction( HydraSymbol pParent )
        {
            pParent.StopAnimation();
        }
    }

    /**
     * Action that shows a sprite over a HydraSymbol, following it, for the action's duration (as one of its overlay animations).
     */
    public class HydraSymbolActionChildSprite : HydraSymbolAction
    {
        protected PhantomSprite pSprite_Child;

        public HydraSymbolActionChildSprite( float fStartTime, float fDuration, PhantomSprite pSprite ) : base( fStartTime, fDuration )
        {
            pSprite_Child = pSprite;
        }

        protected override void FireAction( HydraSymbol pParent )
        {
            pSprite_Child.SetMidPosition( pParent.GetMidPosition() );
            pParent.AddOverlayAnimationSprite( pSprite_Child );
        }

        protected override void UpdateAction( HydraSymbol pParent )
        {
            pSprite_Child.SetMidPosition( pParent.GetMidPosition() );
        }

        protected override void EndAction( HydraSymbol pParent )
        {
            pParent.GetOverlayAnimationSprites().Remove( pSprite_Child );
        }
    }

    /**
     * Action that plays a hit animation (e.g. a bonus symbol landing) over a HydraSymbol for the action's duration.
     */
    public class HydraSymbolActionHitAnimation : HydraSymbolActionChildSprite
    {
        public HydraSymbolActionHitAnimation( float fStartTime, float fDuration, AnimatingTileMap pAnim_Hit )
            : base( fStartTime, fDuration, new PhantomSprite( pAnim_Hit ) ) { }

        protected override void FireAction( HydraSymbol pParent )
        {
            base.FireAction( pParent );
            pSprite_Child.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
        }
    }
}
