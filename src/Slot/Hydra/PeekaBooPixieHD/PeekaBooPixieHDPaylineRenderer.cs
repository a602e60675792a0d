/*
 * Draws animated payboxes over winning symbols. The constructor builds five sprites, each from its
 * own clone of one animation, so they can play independently. CreateBoxes reuses these sprites on
 * every win, placing one on each winning symbol and starting it. Reset queues a stop on each one,
 * so a reused box restarts its animation from the beginning.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	public class PeekaBooPixieHDPaylineRenderer : HydraPaylineRendererHD
	{
		private PhantomSprite[] payboxSprites = null;
		public PeekaBooPixieHDPaylineRenderer(AnimatingAEComposition payboxAnim, PhantomTexture paylineDrawable, PhantomTexture payboxDrawable) : base(paylineDrawable, payboxDrawable)
		{
			payboxSprites = new PhantomSprite[5];
			for(int i = 0; i < payboxSprites.Length; ++i)
			{
				payboxSprites[i] = new PhantomSprite();
				payboxSprites[i].CreateFromAnimatingTileMap(payboxAnim.Clone());
			}
		}

		public override void CreateBoxes(WinningLineInfo payline)
		{
			// Boxes are drawn only for cascading-reel wins on a real payline. Full-stack wins and
			// every other line type return early and get no boxes.
			if(payline.paylineIndex == PeekaBooPixieHDEnums.PAYLINE_FULLSTACK || payline.winningLineType != WinningLineTypes.CASCADING_REELS)
			{
				return;
			}
			PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();
			int i = 0;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			// Each winning symbol takes the paybox with the same index. The sprite array holds
			// five, so a line can box at most five symbols.
			for(i = 0; i < payline.winningSymbolCount; ++i)
			{
				payboxSprites[i].SetMidPosition(symbols.At(i).GetMidPosition());
				payboxSprites[i].QueueStartAnimation(fCurrentTime);
				pSpriteList_Payboxes.Add(payboxSprites[i]);
			}
		}

		public override void Reset()
		{
			base.Reset();
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			//stop the payboxes animation so that if we re-use a paybox, it starts correctly
			for(int i = 0; i < pSpriteList_Payboxes.Size(); ++i)
			{
				pSpriteList_Payboxes.At(i).QueueStopAnimation(fCurrentTime);
			}
		}
	}
}
