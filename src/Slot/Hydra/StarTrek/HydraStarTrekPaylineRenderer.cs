/*
 * Draws animated payboxes over the winning symbols of a payline. SPECIFIC_SYMBOLS wins get the
 * high-pay animation and all other wins get the ordinary one, both read from the shared asset
 * map's Instance. Each box is made of a tinted sprite and an additive sprite that start at the
 * same moment.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public class HydraStarTrekPaylineRenderer : HydraPaylineRenderer
	{
		public HydraStarTrekPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable): base(paylineDrawable, payboxDrawable)
		{
		}

		public override void CreateBoxes(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			PhantomColor color = payline.payboxColor;

			// Nothing is drawn when no paybox texture was supplied or payboxes are switched off.
			// Only the first winningSymbolCount symbols of the line get a box.
			if(pTexture_Paybox != null && bDisplayPayboxes)
			{
				for(int ii = 0; ii < payline.winningSymbolCount; ii++)
				{
					if(payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						CreateAnimatingPayBox(HydraStarTrekAssetMap.Instance.pAnim_HighpayPaybox, pSymbols.At(ii), color);
					}
					else
					{
						CreateAnimatingPayBox(HydraStarTrekAssetMap.Instance.pAnim_Paybox, pSymbols.At(ii), color);
					}
				}
			}
		}

		protected virtual void CreateAnimatingPayBox(AnimatingTileMap pAnimBox, HydraSymbol pSymbol, PhantomColor color)
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			// Stretches the paybox graphic over the symbol: symbol size times screen size over the
			// graphic's pixel size, then times the symbol's axis scale and global scale. For
			// example, a width of 0.2 with SCREEN_WIDTH 1000 and a 100-pixel graphic gives 2.0
			// before those scales.
			float fScreenXScalePaybox = pSymbol.GetSymbolWidth() * SCREEN_WIDTH / (float)fPayboxGraphicWidthPixels * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
			float fScreenYScalePaybox = pSymbol.GetSymbolHeight() * SCREEN_HEIGHT / (float)fPayboxGraphicHeightPixels * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;

			// Both sprites share one start time so they animate in step. The tinted one goes into
			// pSpriteList_PayboxesUnder and the untinted additive one into pSpriteList_Payboxes.
			PhantomSprite pNewBoxColor = new PhantomSprite(pAnimBox);
			pNewBoxColor.SetColor(color);
			pNewBoxColor.SetMidPosition(pSymbol.GetMidPosition());
			pNewBoxColor.SetXScale(fScreenXScalePaybox);
			pNewBoxColor.SetYScale(fScreenYScalePaybox);
			pNewBoxColor.QueueStartAnimation(time);
			pSpriteList_PayboxesUnder.Add(pNewBoxColor);

			PhantomSprite pNewBoxWhite = new PhantomSprite(pAnimBox);
			pNewBoxWhite.SetMidPosition(pSymbol.GetMidPosition());
			pNewBoxWhite.SetXScale(fScreenXScalePaybox);
			pNewBoxWhite.SetYScale(fScreenYScalePaybox);
			pNewBoxWhite.SetAdditive(true);
			pNewBoxWhite.QueueStartAnimation(time);
			pSpriteList_Payboxes.Add(pNewBoxWhite);
		}
	}
}
