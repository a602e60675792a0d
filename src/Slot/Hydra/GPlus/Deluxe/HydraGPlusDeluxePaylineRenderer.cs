namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Payline renderer of the G+ Deluxe games: under each winning symbol's tinted paybox it plays
	/// the animated gold box, and its lines follow the reels' scaling sprite, which the game hands
	/// over once the reel sets exist (SetScaleSprite).
	/// </summary>
	public class HydraGPlusDeluxePaylineRenderer : HydraPaylineRenderer
	{
		protected AnimatingTileMap pAnim_PayboxGold;

		public HydraGPlusDeluxePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold)
			: base(paylineDrawable, payboxDrawable)
		{
			pAnim_PayboxGold = payboxGold;
		}

		public HydraGPlusDeluxePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold, PhantomSprite controlSprite_ReelScaling)
			: base(paylineDrawable, payboxDrawable, controlSprite_ReelScaling)
		{
			pAnim_PayboxGold = payboxGold;
		}

		/// <summary>
		/// The lines are scaled with this sprite around its middle.
		/// </summary>
		public void SetScaleSprite(PhantomSprite pScaleSprite)
		{
			pControlSprite_ReelScaling = pScaleSprite;
		}

		/// <summary>
		/// The gold box animates under the symbol at the symbol's size; the tinted paybox goes on
		/// top.
		/// </summary>
		protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			if (pAnim_PayboxGold != null)
			{
				PhantomSprite pGold = new PhantomSprite();
				pGold.CreateFromAnimatingTileMap(pAnim_PayboxGold.Clone());
				pGold.SetMidPosition(pSymbol.GetMidPosition());
				pGold.SetXScale(GetPayboxXScale(pSymbol));
				pGold.SetYScale(GetPayboxYScale(pSymbol));
				pGold.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				pSpriteList_PayboxesUnder.Add(pGold);
			}

			base.CreateBox(pSymbol, color);
		}
	}
}
