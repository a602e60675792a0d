namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD
{
	/// <summary>
	/// Payline renderer.
	/// </summary>
	public class ZeusIHDPaylineRenderer : HydraPaylineRenderer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ZeusIHDPaylineRenderer"/> class.
		/// </summary>
		/// <param name="paylineDrawable">Payline drawable.</param>
		/// <param name="payboxDrawable">Paybox drawable.</param>
		public ZeusIHDPaylineRenderer( PhantomTexture paylineDrawable, PhantomTexture payboxDrawable )
			: base( paylineDrawable, payboxDrawable )
		{
			// Sets the line thickness to 8 for this game's payline drawing.
			SetPaylineThickness( 8 );
		}
	}
}
