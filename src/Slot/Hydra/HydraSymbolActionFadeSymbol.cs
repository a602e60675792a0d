using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /**
     * HydraSymbol action that fades the symbol (through its controller sprite's fade level) from a start level to an end level.
     * The fade takes fFadeDuration from the action's start time; the action itself may run longer, and it leaves the symbol at the end level when it ends.
     */
    public class HydraSymbolActionFadeSymbol : HydraSymbolAction
    {
        private float fStartFade;
        private float fEndFade;
        private float fFadeDuration;

        public HydraSymbolActionFadeSymbol( float fStartTime, float fDuration, float fStartFadeLevel, float fEndFadeLevel, float fFadeDurationMS ) : base( fStartTime, fDuration )
        {
            fStartFade = fStartFadeLevel;
            fEndFade = fEndFadeLevel;
            fFadeDuration = fFadeDurationMS;
        }

        protected override void FireAction( HydraSymbol pParent )
        {
            pParent.pSprite_Controller.SetFadeLevel( fFadeDuration > 0.0f ? fStartFade : fEndFade );
        }

        protected override void UpdateAction( HydraSymbol pParent )
        {
            pParent.pSprite_Controller.SetFadeLevel( GetFadeLevelAt( PhantomUtil.PhantomGetTimeMS() ) );
        }

        protected override void EndAction( HydraSymbol pParent )
        {
            pParent.pSprite_Controller.SetFadeLevel( fEndFade );
        }

        private float GetFadeLevelAt( float fTimeMS )
        {
            if( fFadeDuration <= 0.0f )
            {
                return fEndFade;
            }

            float fProgress = Mathf.Clamp01( ( fTimeMS - startTime ) / fFadeDuration );
            return fStartFade + ( fEndFade - fStartFade ) * fProgress;
        }
    }
}
