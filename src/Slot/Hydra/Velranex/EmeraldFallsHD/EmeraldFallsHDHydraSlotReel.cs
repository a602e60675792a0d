/*
 * A reel subclass whose symbol drawing always clips to a rectangle given at construction, not the
 * reel's stored clip rectangle. RenderSymbols walks every symbol slot and sets the alpha from the
 * fade state when the reel owns fading. It places each symbol at its mid position plus the current
 * scroll offset and draws only those whose layer matches the one requested. It still computes the
 * scaled clip rectangle on each pass and writes it back to prClipRect or prSecondLayerClipRect, so
 * code reading those fields sees the scaled value.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD
{
    public class EmeraldFallsHDHydraSlotReel : HydraSlotReel
    {
        /// <summary>
        /// A fixed rectangle used for every symbol draw in RenderSymbols; it is not scaled with the
        /// reel.
        /// </summary>
        private PhantomRect pRect_HackedClipRect;

        public EmeraldFallsHDHydraSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs,
                                            int visibleRowCount, PhantomRect clipRectIn, PhantomRect hackedClipRect)
                                            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
        {
            pRect_HackedClipRect = hackedClipRect;
        }

        /// <summary>
        /// Called once per layer; bSecondLayer picks which symbols draw and which stored clip
        /// rectangle is updated.
        /// </summary>
        public override void RenderSymbols(bool bSecondLayer)
        {
            int i = 0;
            float fx = 0f;
            float fy = 0f;
            RenderTransform reelRenderTransform = renderTrans_Symbols;

            for (i = 0; i < slotSymbolTypes.Length; ++i)
            {
                // An invisible reel skips all drawing and leaves the clip rectangles unchanged.
                if (iFadeState == ReelFadeStates.INVISIBLE)
                {
                    continue;
                }

                if (bFadingControlledByRenderTransform == false)
                {
                    if (iFadeState == ReelFadeStates.FADE_IN)
                    {
                        // Alpha is the elapsed time over fFadeLength: with fFadeLength 500 and 250
                        // elapsed, it is 0.5 when fading in and 0.5 when fading out.
                        reelRenderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength;
                    }
                    else if (iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        reelRenderTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength;
                    }
                    else
                    {
                        reelRenderTransform.color.a = 1.0f;
                    }

                    // Clamping keeps alpha between 0 and 1 once the fade time has passed or before
                    // it starts.
                    if (reelRenderTransform.color.a > 1.0f)
                    {
                        reelRenderTransform.color.a = 1.0f;
                    }
                    else if (reelRenderTransform.color.a < 0.0f)
                    {
                        reelRenderTransform.color.a = 0.0f;
                    }
                }

                {
                    PhantomPoint pp = GetSymbolMidPosition(i);
                    fx = pp.x;
                    fy = pp.y + fCurrentYOffset;
                }

                {
                    // Starts from the stored unscaled rectangle for this layer. Scaling is applied
                    // only if some scale differs from 1 and the clip is tied to global scale.
                    PhantomRect prectTempClipRect = bSecondLayer ? prSecondLayerClipRect_Stored : prClipRect_Stored;

                    if ((renderTrans_Symbols.globalScale != 1.0f) || (renderTrans_Symbols.xScale != 1.0f) || (renderTrans_Symbols.yScale != 1.0f))
                    {
                        if (bIsClipRectTiedToGlobalScale)
                        {
                            // Global scale is applied first, then x and y, each around
                            // pPoint_CenterPointMinPos.
                            prectTempClipRect = PhantomUtil.GetGlobalScaledRect(prectTempClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.globalScale);

                            if (renderTrans_Symbols.xScale != 1.0f)
                            {
                                prectTempClipRect = PhantomUtil.GetXScaledRect(prectTempClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.xScale);
                            }

                            if (renderTrans_Symbols.yScale != 1.0f)
                            {
                                prectTempClipRect = PhantomUtil.GetYScaledRect(prectTempClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.yScale);
                            }
                        }
                    }

                    slotSymbols[i].SetMidPosition(new PhantomPoint(fx, fy));

                    // The clip is set and cleared around each symbol so it is not left set after
                    // this draw; prectTempClipRect plays no part in this draw.
                    DrawUtils.SetClipRect(pRect_HackedClipRect);
                    if (slotSymbols[i].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
                    {
                        slotSymbols[i].Draw(reelRenderTransform);
                    }
                    DrawUtils.UnSetClipRect();

                    if (bSecondLayer == true)
                    {
                        prSecondLayerClipRect = prectTempClipRect;
                    }
                    else
                    {
                        prClipRect = prectTempClipRect;
                    }
                }
            }
        }
    }
}
