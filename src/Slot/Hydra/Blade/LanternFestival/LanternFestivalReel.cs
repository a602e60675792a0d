/**
 * LanternFestivelReel Class for Lantern Festival
 * This file contains special reel functionality.  
 */
#region USINGS
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion



namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{	
	/// <summary>
	/// This reel draws its symbols with an alpha driven by its fade state. It can also leave out
	/// its first and last symbol entries.
	/// </summary>
	public class LanternFestivalReel : HydraSlotReel
	{

        /// <summary>
        /// When this is true, RenderSymbols skips the first and last entries of slotSymbolTypes. It
        /// is set through SetIsDoingTransinAnimation, which LanternFestivalReelSet calls on every
        /// reel.
        /// </summary>
        protected bool isDoingTransinAnimation;

        public LanternFestivalReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
		{

        }

        /// <summary>
        /// Draws every symbol with alpha taken from the fade state. While INVISIBLE, nothing at
        /// all is drawn.
        /// </summary>
        public override void RenderSymbols(bool bSecondLayer)
        {
            int i = 0;
            float x = 0;
            float y = 0;
            RenderTransform trans = renderTrans_Symbols;

            for (i = 0 ; i < slotSymbolTypes.Length ; i++)
            {
                // With 6 entries, for example, indices 0 and 5 are skipped and indices 1 to 4 are
                // drawn.
                if (isDoingTransinAnimation && ( i == 0 || i == slotSymbolTypes.Length-1))
                {
                    continue;
                }

                if (iFadeState == ReelFadeStates.INVISIBLE)
                {
                    continue;
                }

                // Alpha is the time elapsed since fFadeTimer divided by fFadeLength. With a 500 ms
                // fade, 250 ms in gives 0.5 on FADE_IN and 1 - 0.5 = 0.5 on FADE_OUT.
                if (iFadeState == ReelFadeStates.FADE_IN)
                {
                    trans.color.a = (PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength;
                }
                else if (iFadeState == ReelFadeStates.FADE_OUT)
                {
                    trans.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength);
                }
                else
                {
                    trans.color.a = 1.0f;
                }

                // The clamp holds alpha in range once the fade runs past its length. For example,
                // 600 ms into a 500 ms fade-in gives 1.2, which is drawn as 1.
                if (trans.color.a > 1.0f)
                {
                    trans.color.a = 1.0f;
                }
                else if (trans.color.a < 0.0f)
                {
                    trans.color.a = 0.0f;
                }

                var centerPoint = GetSymbolMidPosition(i);

                x = centerPoint.x;
                // The symbol's vertical midpoint is shifted by fCurrentYOffset before it is
                // placed.
                y = centerPoint.y + fCurrentYOffset;
                // Scaling always starts from the stored rect for the layer, so the result is
                // rebuilt on each call instead of compounding from frame to frame.
                PhantomRect newClipRect = bSecondLayer ? prSecondLayerClipRect_Stored : prClipRect_Stored;

                // The global scale is applied whenever any of the three scales differs from 1. The
                // x and y scales are then applied on top, all about pPoint_CenterPointMinPos.
                if (renderTrans_Symbols.globalScale != 1.0f || renderTrans_Symbols.xScale != 1.0f || renderTrans_Symbols.yScale != 1.0f)
                {
                    newClipRect = PhantomUtil.GetGlobalScaledRect(newClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.globalScale);
                    if (renderTrans_Symbols.xScale != 1.0f)
                    {
                        newClipRect = PhantomUtil.GetXScaledRect(newClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.xScale);
                    }
                    if (renderTrans_Symbols.yScale != 1.0f)
                    {
                        newClipRect = PhantomUtil.GetYScaledRect(newClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.yScale);
                    }

                }

                // Position and clip are set for every symbol, but only symbols whose layer flag
                // matches bSecondLayer are drawn in this pass.
                slotSymbols[i].SetMidPosition(new PhantomPoint(x, y));
                DrawUtils.SetClipRect(newClipRect);

                if (slotSymbols[i].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
                {
                    slotSymbols[i].Draw(trans);
                }

				// The clip is removed after each symbol, so it never stays active past this
				// symbol's draw.
				DrawUtils.UnSetClipRect();

                // The last scaled rect is kept in the live field for the layer being drawn, and
                // the stored rect is left unchanged.
                if (bSecondLayer)
                {
                    prSecondLayerClipRect = newClipRect;
                }
                else
                {
                    prClipRect = newClipRect;
                }

            }
        }

        public virtual void SetIsDoingTransinAnimation(bool isDoingTransinAnimationInput)
        {
            isDoingTransinAnimation = isDoingTransinAnimationInput;
        }
	}

}
