/*
 * Scaling payline renderer that sets the cycle rate to each payline's longest symbol animation
 * before the base class builds that payline; every constructor argument goes straight through to
 * the base.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
	public class MontezumaScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		public MontezumaScalingPaylineRenderer( ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint, PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset ): base( globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
		{
		}
		
		public override void CreatePayline( WinningLineInfo payline )
		{
			SetPaylineCycleRate( payline.GetLongestAnimationInPayline() );
			base.CreatePayline( payline );
		}
	}
}
