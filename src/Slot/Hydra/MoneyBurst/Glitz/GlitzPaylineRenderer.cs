/*
 * Draws payline boxes and switches to animated boxes for wins of more than four symbols.
 * CreateBoxes walks the winning symbols of a payline and, when a paybox texture exists and boxes
 * are enabled, calls either CreateAnimatingBox or the base CreateBox for each one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
    public class GlitzPaylineRenderer : HydraPaylineRenderer
    {
        #region Variables
        /// <summary>
        /// The constructor does not set this map, so it must be assigned before CreateAnimatingBox
        /// runs.
        /// </summary>
        public AnimatingTileMap	pAnimTileMap_SpecialPaybox;
        #endregion

        #region Slot Game Init
        public GlitzPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable) : base(paylineDrawable, payboxDrawable)
        {
        }
        #endregion

        //#######################################
        #region Payline Boxes Rendering
        override public void CreateBoxes(WinningLineInfo payline)
        {
            PhantomArrayList<HydraSymbol> l = payline.GetSymbolsInPayline();
            PhantomColor color = payline.payboxColor;

            if ( pTexture_Paybox != null && bDisplayPayboxes )
            {
		        // Create animating boxes for wins of more than four symbols, plain boxes otherwise
				for (int i = 0 ; i < payline.winningSymbolCount ; i++)
				{
                    // Create paybox
					if (payline.winningSymbolCount > 4)
                        CreateAnimatingBox(l.At(i), color);
					else
                        CreateBox(l.At(i), color);
                }
            }
        }

        protected void CreateAnimatingBox(HydraSymbol pSymbol, PhantomColor color)
        {
          	// The scale is the symbol size converted to screen units and divided by the paybox
          	// graphic's pixel size, then multiplied by the symbol's own axis scale and its global
          	// scale.
          	float width = pSymbol.GetSymbolWidth() * SCREEN_WIDTH / fPayboxGraphicWidthPixels * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
          	float height = pSymbol.GetSymbolHeight() * SCREEN_HEIGHT / fPayboxGraphicHeightPixels * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;

			// Adds two sprites from the same map: an idle one in the under-list, and an active one
			// in full white whose animation is queued to start at the current time.
			PhantomSprite spriteIdle = new PhantomSprite(pAnimTileMap_SpecialPaybox);
			spriteIdle.SetMidPosition(pSymbol.GetMidPosition());
			spriteIdle.SetXScale(width);
			spriteIdle.SetYScale(height);
			pSpriteList_PayboxesUnder.Add(spriteIdle);
			
			PhantomSprite spriteActive = new PhantomSprite(pAnimTileMap_SpecialPaybox);
			spriteActive.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			spriteActive.SetMidPosition(pSymbol.GetMidPosition());
			spriteActive.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			spriteActive.SetXScale(width);
			spriteActive.SetYScale(height);
			pSpriteList_Payboxes.Add(spriteActive);
        }
        #endregion Payline Boxes Rendering
    }
}
