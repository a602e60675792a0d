/*
 * Draws winning paylines for the deluxe game and lets each win decide whether payboxes are shown.
 * CreatePayline copies the win's paybox setting into bDisplayPayboxes and then hands the win to
 * the base renderer. CreateBox draws each paybox as two sprites of the same texture, size and
 * position. The untinted one goes into the under list and the tinted one into the main paybox
 * list.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatTutMysteries
{
	public class GreatTutPaylineRenderer : HydraGPlusDeluxePaylineRenderer
	{
		//=============Constructor==============
		public GreatTutPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold)
            : base(paylineDrawable, payboxDrawable, payboxGold)
		{
		}
		
		//=============Constructor==============
		public GreatTutPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold, PhantomSprite controlSprite_ReelScaling)
            : base(paylineDrawable, payboxDrawable, payboxGold, controlSprite_ReelScaling)
		{
		}

        // Called when the Line Renderer should show a win
        public override void CreatePayline(WinningLineInfo payline)
        {
            // This is assigned before calling the base, so the flag already matches this win while
            // the base method runs.
            bDisplayPayboxes = payline.bUsePayboxes;
            base.CreatePayline(payline);
        }

        protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
        {
            // The symbol size is converted to screen units, divided by the paybox graphic's pixel
            // size, then multiplied by the symbol's axis scale and global scale. For example,
            // width 0.2 × SCREEN_WIDTH 1920 / 384 px gives 1.0 before the transform scales are
            // applied.
            float fPayboxScaleX = (float)pSymbol.GetSymbolWidth() * SCREEN_WIDTH / fPayboxGraphicWidthPixels * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
            float fPayboxScaleY = (float)pSymbol.GetSymbolHeight() * SCREEN_HEIGHT / fPayboxGraphicHeightPixels * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;

            //Scaled to full size in order to get the barely visible gold slot edge behind slot border.
            PhantomSprite pBox0 = new PhantomSprite(pTexture_Paybox);
            pBox0.SetMidPosition(pSymbol.GetMidPosition());
            pBox0.SetXScale(fPayboxScaleX);
            pBox0.SetYScale(fPayboxScaleY);
            // The untinted copy keeps the texture's own colors and goes to the under list,
            // separate from the tinted copy below.
            pSpriteList_PayboxesUnder.Add(pBox0);

            PhantomSprite pBox = new PhantomSprite(pTexture_Paybox);
            // Only this second sprite takes the win color.
            pBox.SetColor(color);
            pBox.SetMidPosition(pSymbol.GetMidPosition());
            pBox.SetXScale(fPayboxScaleX);
            pBox.SetYScale(fPayboxScaleY);
            pSpriteList_Payboxes.Add(pBox);
        }
	}
}
