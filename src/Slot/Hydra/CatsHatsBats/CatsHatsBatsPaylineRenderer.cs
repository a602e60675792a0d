/*
 * Payline renderer for this game that calls UpdatePaylines before each base draw and stores the
 * given payline and paybox textures in its fields.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
	public class CatsHatsBatsPaylineRenderer : HydraPaylineRendererHD
	{
		public CatsHatsBatsPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable) : base(paylineDrawable, payboxDrawable)
		{
			pTexture_Payline = paylineDrawable;
			pTexture_Paybox = payboxDrawable;
		}

		override public void Draw()
		{
			UpdatePaylines();
			base.Draw();
		}
	}
}
