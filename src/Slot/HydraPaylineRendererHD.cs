namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra payline renderer for the HD games, whose art is made for a 2048 by 1152 screen: the
	/// paybox art is measured in that screen's pixels.
	/// </summary>
	public class HydraPaylineRendererHD : HydraPaylineRenderer
	{
		public const float HD_SCREEN_WIDTH = 2048f;
		public const float HD_SCREEN_HEIGHT = 1152f;

		public HydraPaylineRendererHD(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
			: base(paylineDrawable, payboxDrawable)
		{
			SetScreenSize(HD_SCREEN_WIDTH, HD_SCREEN_HEIGHT);
		}

		public HydraPaylineRendererHD(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomSprite controlSprite_ReelScaling)
			: base(paylineDrawable, payboxDrawable, controlSprite_ReelScaling)
		{
			SetScreenSize(HD_SCREEN_WIDTH, HD_SCREEN_HEIGHT);
		}
	}
}
