using UnityEngine;
using System.Collections.Generic;

using System;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
    public class MoonGoddessSlotReel : HydraSlotReel
    {
        /// <summary>
        /// The offsets that the symbols will be rendered at
        /// </summary>
        float[] posTable;

        /// <summary>
        /// The scales that the symbols will be rendered at
        /// </summary>
        float[] scaleTable;

        /// <summary>
        /// A scaled version of the clipping rectangle
        /// </summary>
        PhantomRect pRect_Scaled;

        int iMiddleRow;

        /// <summary>
        /// id: the reel's id (NOT the same as its index!)
        /// pListSymbolsIn: All the symbols that exist in the game, as a list. (This list passes without being copied to slot symbol types, to later be passed to the respective slotsymboltype objects)
        /// reelProbs: The reel probabilities, indicating how many of each symbol appear on the symbol record
        ///		(NOT the array of indexes nor the array of types -- it is passed on a store only)
        /// visibleRowCount: the number of rows visible
        /// clipRectIn: The reel's clippingrect
        /// </summary>
        public MoonGoddessSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, true)
        {
            // With 3 visible rows this gives 2, so the wild loop touches rows 1 to 3; with 5 it
            // gives 3 and touches rows 2 to 4. The symbol array must hold at least iMiddleRow + 2
            // entries.
            this.iMiddleRow = (visibleRowCount / 2) + 1;
        }

        public void SetPosTable(float[] p)
        {
            this.posTable = p;
        }

        public void SetScaleTable(float[] s)
        {
            this.scaleTable = s;
        }

        public void SetReelWild(bool isWild, bool disableLayer)
        {
            // Only affects the middle three symbols
            for (int i = this.iMiddleRow - 1; i <= this.iMiddleRow + 1; i++)
            {
                // The pre-symbol layer is dropped only when the reel turns wild, not when wild is
                // cleared. Once dropped, it does not come back through this method.
                if (isWild && disableLayer)
                {
                    (this.slotSymbols[i] as MoonGoddessSymbol).DisablePreSymbolLayer();
                }

                // Symbols with index 0 or 10 keep their normal behavior when the reel turns wild.
                if (this.slotSymbols[i].GetIndex() != 0 && this.slotSymbols[i].GetIndex() != 10)
                {
                    this.slotSymbols[i].SetWildBehavior(isWild, true);
                }
            }
        }

        public void SetSymbolWild(int row, bool isWild)
        {
            this.slotSymbols[row].SetWildBehavior(isWild, true);
        }

        /// <summary>
        /// Play the symbol hit animation
        /// </summary>
        /// <param name="row"></param>
        /// <param name="hitSample"></param>
        public void SymbolHit(int row, PhantomSample hitSample)
        {
            MoonGoddessSymbol symbol = this.slotSymbols[row] as MoonGoddessSymbol;
            if (symbol != null)
            {
                symbol.SymbolHit(hitSample);
            }
        }

        public void RenderPreSymbolLayer()
        {
            // Nothing is drawn at all in the INVISIBLE state, for this layer or for the
            // two below.
            if (this.iFadeState != ReelFadeStates.INVISIBLE)
            {
                this.SetClippingRect(false);
                // The loop length comes from slotSymbolTypes, while the elements come from
                // slotSymbols. Both arrays must be at least this long.
                for (int i = 0; i < this.slotSymbolTypes.Length; i++)
                {
                    MoonGoddessSymbol symbol = this.slotSymbols[i] as MoonGoddessSymbol;
                    if (symbol != null)
                    {
                        // Each symbol gets special scaling based on y offset and how close to the top it sits
                        symbol.DrawPreSymbolLayer(this.GetRenderTransform(i));
                    }
                }
                this.UnsetClippingRect(false);
            }
        }

        override public void RenderSymbols(bool bSecondLayer)
        {
            if (this.iFadeState != ReelFadeStates.INVISIBLE)
            {
                this.SetClippingRect(bSecondLayer);
                for (int i = 0; i < this.slotSymbolTypes.Length; i++)
                {
                    // Each symbol is drawn in exactly one of the two passes, the one that matches
                    // its second-layer flag.
                    if (this.slotSymbols[i].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
                    {
                        this.slotSymbols[i].Draw(this.GetRenderTransform(i));
                    }
                }
                this.UnsetClippingRect(bSecondLayer);
            }
        }

        public void RenderSymbolOverlayLayer()
        {
            if (this.iFadeState != ReelFadeStates.INVISIBLE)
            {
                this.SetClippingRect(false);
                for (int i = 0; i < this.slotSymbolTypes.Length; i++)
                {
                    // Each symbol gets special scaling based on y offset and how close to the top it sits
                    MoonGoddessSymbol symbol = this.slotSymbols[i] as MoonGoddessSymbol;
                    if (symbol != null)
                    {
                        symbol.DrawSymbolOverlayLayer(this.GetRenderTransform(i));
                    }
                }
                this.UnsetClippingRect(false);
            }
        }

        public float GetPosOffset(int row, float currentOffset)
        {
            // Row indices past either end are clamped, so the first and last rows reuse the edge
            // entries instead of reading outside the table.
            float rowOffset = this.posTable[Mathf.Clamp(row, 0, this.posTable.Length - 1)];
            float rowOffset1 = this.posTable[Mathf.Clamp(row + 1, 0, this.posTable.Length - 1)];

            // We're making a weighted number that will determine how strongly
            // weighted towards the higher or lower index the result is
            float percent = rowOffset + ((rowOffset1 - rowOffset) * (currentOffset / this.pListSymbols[0].GetSymbolHeight()));

            // The weight is applied to the full symbol height. For example, this gives
            // 0.15 * 100 = 15. At offset 0 the result is the row's table value
            // times the full symbol height.
            return percent * this.pListSymbols[0].GetSymbolHeight();
        }

        public float GetScale(int row, float currentOffset)
        {
            float rowScale = this.scaleTable[Mathf.Clamp(row, 0, this.scaleTable.Length - 1)];
            float rowScale1 = this.scaleTable[Mathf.Clamp(row + 1, 0, this.scaleTable.Length - 1)];

            // We're making a weighted number that will determine how strongly
            // weighted towards the higher or lower index the result is
            float percent = rowScale + ((rowScale1 - rowScale) * (currentOffset / this.pListSymbols[0].GetSymbolHeight()));

            return (percent);
        }

        public void SetSymbolPosition()
        {
            int i = 0;
            float x = 0.0f;
            float y = 0.0f;

            for (i = 0; i < this.slotSymbolTypes.Length; i++)
            {
                PhantomPoint midPos = this.GetSymbolMidPosition(i);

                x = midPos.x;
                // Every row moves by the same scroll offset. Each row also gets its own offset
                // from the position table on top of that.
                y = midPos.y + this.fCurrentYOffset;

                // Add an extra offset by those provided by the animation track
                y += this.GetPosOffset(i, this.fCurrentYOffset);

                this.slotSymbols[i].SetMidPosition(new PhantomPoint(x, y));
            }
        }

        private RenderTransform GetRenderTransform(int row)
        {
            RenderTransform transform = new RenderTransform();

            // Copy the render transform for all the symbols, and then add to it
            this.renderTrans_Symbols.CopyTo(transform);

            if (this.iFadeState == ReelFadeStates.FADE_IN)
            {
                // Alpha grows with the time since fFadeTimer, measured in milliseconds. For
                // example, 250 ms into a 500 ms fade gives 0.5. The value is clamped below, so a
                // finished fade holds at 1.
                transform.color.a = (PhantomUtil.PhantomGetTimeMS() - this.fFadeTimer) / this.fFadeLength;
            }
            else if (this.iFadeState == ReelFadeStates.FADE_OUT)
            {
                transform.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - this.fFadeTimer) / this.fFadeLength);
            }
            else
            {
                transform.color.a = 1.0f;
            }

            // Elapsed time can go past fFadeLength, and a fade out then goes negative. Clamping
            // keeps alpha within 0 to 1.
            if (transform.color.a > 1.0f)
            {
                transform.color.a = 1.0f;
            }
            else if (transform.color.a < 0.0f)
            {
                transform.color.a = 0.0f;
            }

            // Only the vertical scale takes the per-row table value. Horizontal scale and global
            // scale come unchanged from the shared symbol transform.
            transform.yScale *= this.GetScale(row, this.fCurrentYOffset);

            return transform;
        }

        private void SetClippingRect(bool secondLayer)
        {
            // Each call starts again from the stored, unscaled rectangle, so scaling is never
            // applied twice across frames.
            this.pRect_Scaled = (secondLayer) ? this.prSecondLayerClipRect_Stored : this.prClipRect_Stored;

            if (this.renderTrans_Symbols.globalScale != 1.0f ||
                this.renderTrans_Symbols.xScale != 1.0f || this.renderTrans_Symbols.yScale != 1.0f)
            {
                // The rectangle follows the reel's scale only when this flag is set. Otherwise the
                // stored rectangle is used as is, even when the reel is scaled.
                if (this.bIsClipRectTiedToGlobalScale)
                {
                    // Global scale is applied first, then x scale and y scale. All three scale
                    // about the same center point.
                    this.pRect_Scaled = PhantomUtil.GetGlobalScaledRect(this.pRect_Scaled, this.pPoint_CenterPointMinPos, this.renderTrans_Symbols.globalScale);
                    if (this.renderTrans_Symbols.xScale != 1.0f)
                        this.pRect_Scaled = PhantomUtil.GetXScaledRect(this.pRect_Scaled, this.pPoint_CenterPointMinPos, this.renderTrans_Symbols.xScale);
                    if (this.renderTrans_Symbols.yScale != 1.0f)
                        this.pRect_Scaled = PhantomUtil.GetYScaledRect(this.pRect_Scaled, this.pPoint_CenterPointMinPos, this.renderTrans_Symbols.yScale);
                }
            }

            DrawUtils.SetClipRect(this.pRect_Scaled);
        }

        /// <summary>
        /// Must pair with SetClippingRect and use the same layer flag. The rectangle that was
        /// actually used is written back to the matching prClipRect field.
        /// </summary>
        private void UnsetClippingRect(bool secondLayer)
        {
            DrawUtils.UnSetClipRect();
            if (secondLayer)
            {
                this.prSecondLayerClipRect = this.pRect_Scaled;
            }
            else
            {
                this.prClipRect = this.pRect_Scaled;
            }
        }
    }
}
