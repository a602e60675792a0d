/*
 * Reel that keeps two more rows than the base row count and tracks which rows are active. The
 * visible band is the visibleRowCount rows just before the last row. UpdateVisibleRows marks the
 * rows below the band inactive and the band active; it runs after construction, spins and
 * repositioning. SetSymbolType marks each row it sets as active. Counting, row lookup and
 * visible-symbol queries read those flags and bounds, and rendering draws every row inside a
 * separate draw clip rect.
 */
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
    class TetrisSuperJackpotsSlotReel : HydraSlotReel
    {
        PhantomRect clipRect_Draw;
        bool[] _bIsActiveRow;
        int _iTotalRows;

        public TetrisSuperJackpotsSlotReel(
            int id,
            HydraSymbol[] pListSymbolsIn,
            int[] reelProbs,
            int visibleRowCount,
            int totalRowCount,
            PhantomRect clipRectIn,
            PhantomRect clipRectDraw)
            : base (id, pListSymbolsIn, reelProbs, totalRowCount, clipRectIn, true)
        {
            // Example: totalRowCount 5 and visibleRowCount 3 give 7 rows, LastRenderedRow 6 and
            // FirstRenderedRow 3, so rows 3 to 5 form the visible band.
            _iTotalRows = totalRowCount + 2;
            _bIsActiveRow = new bool[_iTotalRows];
            LastRenderedRow = (totalRowCount+1);
            FirstRenderedRow = LastRenderedRow - visibleRowCount;
            clipRect_Draw = clipRectDraw;
            UpdateVisibleRows();
        }
        public int TotalRows
        {
            get { return _iTotalRows; }
        }

        void UpdateVisibleRows()
        {
            if (_bIsActiveRow != null)
            {
                // Only rows below LastRenderedRow are rewritten; the last row keeps its flag,
                // which stays false unless SetSymbolType has set it.
                for (int i = 0; i < LastRenderedRow; ++i)
                {
                    _bIsActiveRow[i] = (i >= FirstRenderedRow);
                }
            }
        }

        public override int GetSymbolCountOnReel(int symbolType, bool onePerReel)
        {
            int gotCount = 0;

            // Scans indexes 1 through iVisibleRowCount inclusive and counts a row only when its
            // active flag is set.
            for (int i = 1; i <= this.iVisibleRowCount; ++i)
            {
                if ((_bIsActiveRow[i] == true) && (slotSymbolTypes[i] == symbolType))
                {
                    gotCount++;
                    if (onePerReel)
                    {
                        // When one per reel is asked for, the first match counts once and ends the
                        // scan.
                        return gotCount;
                    }
                }
            }
            return gotCount;
        }

        public override void SpinReel(float startTime, float spinDuration, int reelStopIdx, NorvaTixDirections direction)
        {
            base.SpinReel(startTime, spinDuration, reelStopIdx, direction);
            // Refreshes the flags after the base spin, so rows that SetSymbolType activated
            // outside the band are cleared again.
            UpdateVisibleRows();
        }

        public override void SetReelPosition(int idx)
        {
            base.SetReelPosition(idx);

            UpdateVisibleRows();
        }

        public override void SetSymbolType(int pos, int type)
        {
            base.SetSymbolType(pos, type);
            this.GetReelSymbol(pos).SetSymbolAsDirty();
            // Activates the row even when it lies outside the visible band; it stays active until
            // UpdateVisibleRows clears it, and rows at or past LastRenderedRow are never cleared.
            _bIsActiveRow[pos] = true;
        }

        public bool IsRowActive(uint iRowID)
        {
            // The uint parameter rules out negative IDs, and IDs past the last row return false
            // instead of indexing out of range.
            if (iRowID >= _iTotalRows)
            {
                return false;
            }
            return _bIsActiveRow[iRowID];
        }

        public override SymbolInfo[] GetVisableSymbolInfos()
        {
            int i;
            // With the example bounds, 6 - 3 gives three symbols, taken from rows 3, 4 and 5.
            int iVisibleSymbolCount = LastRenderedRow - FirstRenderedRow;
            SymbolInfo[] visibleSymbols = new SymbolInfo[iVisibleSymbolCount];
            for (i = 0; i < iVisibleSymbolCount; i++)
            {
                visibleSymbols[i] = slotSymbols[FirstRenderedRow + i].pSymbolInfo;
            }
            return visibleSymbols;
        }
        public int GetSymbolRowOnReel(int symbolType)
        {
            int i;

            // Returns the absolute row index rather than a position within the band, or -1 when no
            // active row in the band holds the symbol.
            for (i=FirstRenderedRow; i<LastRenderedRow; ++i)
            {
                if ((_bIsActiveRow[i] == true) && (slotSymbolTypes[i] == symbolType))
                {
                    return i;  // A match; Easy.
                }
            }
            return(-1);
        }

        public override void RenderSymbols(bool bSecondLayer)
        {
            // A faded-out reel draws nothing and leaves the stored clip rects unchanged.
            if (iFadeState == ReelFadeStates.FADE_OUT) return;

            int i = 0;
            PhantomRect m_prClipRect = bSecondLayer ? prSecondLayerClipRect_Stored : prClipRect_Stored;

            // The stored rect is rescaled only when it is tied to global scale, applying global,
            // then x, then y scaling around pPoint_CenterPointMinPos.
            if (renderTrans_Symbols.globalScale != 1 || renderTrans_Symbols.xScale != 1 || renderTrans_Symbols.yScale != 1)
            {
                if (bIsClipRectTiedToGlobalScale)
                {
                    m_prClipRect = PhantomUtil.GetGlobalScaledRect(m_prClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.globalScale);
                    if (renderTrans_Symbols.xScale != 1f)
                        m_prClipRect = PhantomUtil.GetXScaledRect(m_prClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.xScale);
                    if (renderTrans_Symbols.yScale != 1f)
                        m_prClipRect = PhantomUtil.GetYScaledRect(m_prClipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.yScale);
                }
            }

            // Symbols are clipped to clipRect_Draw; the scaled rect computed above is only stored
            // after drawing. This rect is pushed here and removed after the row loop.
            DrawUtils.AddClipRect(clipRect_Draw);

            if (bRenderSymbolsTopDown)
            {
                // Draws every row from 0 to TotalRows - 1, including the rows outside the visible
                // band.
                for (i = 0; i < TotalRows; i++)
                {
                    RenderSymbol(bSecondLayer, i);
                }
            }
            else
            {
                for (i = 0; i < TotalRows; i++)
                {
                    RenderSymbol(bSecondLayer, i);
                }
            }
            DrawUtils.RemoveLastClipRectAdded();

            // Saves the scaled rect into the field for the layer just drawn.
            if (bSecondLayer)
            {
                prSecondLayerClipRect = m_prClipRect;
            }
            else
            {
                prClipRect = m_prClipRect;
            }
        }
    }
}
