
/*
 * Draws a symbol with the active draw clip changed for the duration of the base draw, then puts
 * the clip back. In special mode it clips to its own rectangle, or draws with no clip when that is
 * switched off. Otherwise it removes an active clip only while the symbol is animating.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
    public class HydraActionBankSymbol : HydraSymbol
    {
        private bool _bClipToSpecialClipRect = false;
        private bool _bUseSpecialClipRect = true;
        private PhantomRect _rect_SpecialClip = new PhantomRect();

        public HydraActionBankSymbol(int iIndex, AnimatingTileMap animTileMap_Symbol, float fWidth, float fHeight, bool bUnclipWidth = false, PhantomRect rect_SpecializedClip = new PhantomRect())
            : base(iIndex, animTileMap_Symbol, fWidth, fHeight)
        {
            // The bUnclipWidth argument is what turns on special clip mode.
            _bClipToSpecialClipRect = bUnclipWidth;
            _rect_SpecialClip = rect_SpecializedClip;
        }

        public override void Draw(RenderTransform renderTransform)
        {
            // The clip state is captured before any change so the block after the base draw can
            // restore it exactly.
            bool bUsingClipRect = DrawUtils.GetUsingClipRect();
            PhantomRect rect_ClipRect = DrawUtils.GetClipRect();

            if (_bClipToSpecialClipRect)
            {
                if (_bUseSpecialClipRect)
                {
                    DrawUtils.SetClipRect(_rect_SpecialClip);
                }
                else
                {
                    DrawUtils.UnSetClipRect();
                }
            }
            else
            {

                // Outside special mode, a non-animating symbol draws under whatever clip is
                // already active.
                if (bIsAnimating && bUsingClipRect)
                {
                    DrawUtils.UnSetClipRect();
                }
            }

            base.Draw(renderTransform);

            // Restore only when clipping was changed above: always in special mode, or when an
            // animating draw removed an active clip. A clip that was unset before is unset again.
            if ((bIsAnimating && bUsingClipRect) || _bClipToSpecialClipRect)
            {
                if (bUsingClipRect)
                {
                    DrawUtils.SetClipRect(rect_ClipRect);
                }
                else
                {
                    DrawUtils.UnSetClipRect();
                }
            }
        }

        /// <summary>
        /// This only has an effect when special mode was enabled at construction, and it applies
        /// from the next draw.
        /// </summary>
        public void SetUseSpecialClipRect(bool bUseSpecialClipRect)
        {
            _bUseSpecialClipRect = bUseSpecialClipRect;
        }

        protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
        {
            // The clone keeps the special mode and rectangle, but its use flag starts at true
            // whatever this instance was set to.
            return new HydraActionBankSymbol(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight, _bClipToSpecialClipRect, _rect_SpecialClip);
        }
    }
}
