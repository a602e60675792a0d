/*
 * When fired, this action swaps a symbol's animations for a main composition and an overlay
 * composition, can clip the overlay to a rectangle, and starts the animation as a normal payline
 * win.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD {
	public class KronosFatherOfZeusHDRespinKronosSymbolAction : HydraSymbolAction
	{
        private AnimatingAEComposition aeComp = null;
        private AnimatingAEComposition aeCompOverlay = null;
    	private	PhantomRect pSymbolRect;
        private bool bDoClipRect = false;
		
		public KronosFatherOfZeusHDRespinKronosSymbolAction(float fStartTime, float fDuration, AnimatingAEComposition aeComposition, AnimatingAEComposition aeCompositionOverlay, PhantomRect clipRect, bool doClipRect) : base(fStartTime, fDuration)
		{
            aeComp = aeComposition;
            aeCompOverlay = aeCompositionOverlay;
			pSymbolRect = clipRect;
            bDoClipRect = doClipRect;
		}

		protected override void FireAction(HydraSymbol pParent)
		{
			// Clearing first drops the symbol's earlier animations, so the list holds the main
			// composition and then the overlay.
			pParent.ClearListOfAECompsAsSymbolsAnimations();
			pParent.SetAECompAsSymbolAnimation(aeComp);
			pParent.SetAECompAsSymbolAnimation(aeCompOverlay);
            pParent.SetSymbolAsDirty();

            // Index 1 is taken to be the overlay because of the clear-then-add order above.
            if (bDoClipRect)
			    pParent.GetAECompSymbolAnimations()[1].GetAEComp().CreateRelativeClipRect(pSymbolRect);

			pParent.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
		}

		/// <summary>
		/// All of the action's work is done when it fires.
		/// </summary>
		protected override void UpdateAction(HydraSymbol pParent)
		{
		}

		protected override void EndAction(HydraSymbol pParent)
		{
		}
	}
}
