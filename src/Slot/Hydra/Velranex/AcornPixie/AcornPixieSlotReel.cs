/*
 * Extends the Hydra reel with per-row active flags and a list of clip rectangles, so that chosen
 * rows can be cut out of the drawn area. ResetClipRect starts the list with the whole reel clip
 * rect, and ResetReel marks every row active. SplitClipRect cuts a band one symbol high out of the
 * rect that holds row iRow and clears the flag at iRow - 1. At draw time, GetClipRect counts how
 * many active runs have ended above a row to choose its rect, and DrawClippedSymbol wraps the draw
 * in that clip.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
    internal class AcornPixieSlotReel : HydraSlotReel
    {
        private const float EPSILLION = 0.0000001F;

        /// <summary>
        /// The constructor leaves every flag false, so until ResetReel runs GetClipRect returns 0
        /// and SplitClipRect returns early.
        /// </summary>
        private bool[] _bActiveRows;
        private List<PhantomRect> _rects_ClipRects;

        public AcornPixieSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn, bool bClipReel = true)
            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, bClipReel)
        {
            _bActiveRows = new bool[visibleRowCount];
            _rects_ClipRects = new List<PhantomRect>();

            ResetClipRect();
        }

        public override void Init(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
        {
            base.Init(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn);
            // An even split of the clip height, for example 300 / 3 rows = 100 per symbol.
            // SplitClipRect cuts bands of exactly this height.
            fSlotSymbolHeight = (float)clipRectIn.h / (float)visibleRowCount;
        }

        public bool IsRowActive(int iRow)
        {
            if (iRow >= _bActiveRows.Length || iRow < 0)
                return false;

            return _bActiveRows[iRow];
        }

        /// <summary>
        /// With more than one rect, walks rows 0 to iRow - 1 and advances once for each active run
        /// that an inactive row ends. Flags T, F, T give row 3 index 1, and the count stops at the
        /// last rect. The result is -1 only when the list is empty, which happens after a
        /// one-symbol rect is removed.
        /// </summary>
        public int GetClipRect(int iRow)
        {
            int iClipRect = 0;
            if (_rects_ClipRects.Count > 0)
            {
                if (_rects_ClipRects.Count > 1)
                {
                    int iCheck = 0;
                    int iLast = iRow - 1;
                    bool bActive = false;

                    while (iCheck <= iLast)
                    {
                        if (!IsRowActive(iCheck))
                        {
                            if (bActive)
                            {
                                iClipRect++;
                                bActive = false;

                                if (iClipRect >= (_rects_ClipRects.Count - 1))
                                    break;
                            }
                        }
                        else
                            bActive = true;

                        iCheck++;
                    }
                }


                return iClipRect;
            }

            return -1;
        }

        public override void Update()
        {
            base.Update();

            UpdateSymbols();
        }

        /// <summary>
        /// True for any value at or below 1e-7, negatives included, so a zero or negative height
        /// counts as empty.
        /// </summary>
        bool Epsillion(float fValue)
        {
            if (fValue <= EPSILLION)
                return true;

            return false;
        }

        public override void SpinReel(float startTime, float spinDuration, int reelStopIdx, NorvaTixDirections direction)
        {
            base.SpinReel(startTime, spinDuration, reelStopIdx, direction);
        }

        public virtual void SplitClipRect(int iRow)
        {
            int iCheckedRow = iRow - 1;
            // iRow has to be at least 1, because the flag read and cleared is at iRow - 1, while
            // the geometry below uses the midpoint of row iRow.
            if (_rects_ClipRects.Count <= 0 || !_bActiveRows[iCheckedRow])
                return;

            int i = 0;
            PhantomPoint ptMid = GetSymbolMidPosition(iRow);
            PhantomRect rectOld = prClipRect;

            _bActiveRows[iCheckedRow] = false;
            for (i = 0; i < _rects_ClipRects.Count; i++)
            {
                if (_rects_ClipRects[i].Contains(ptMid))
                {
                    rectOld = _rects_ClipRects[i];
                    _rects_ClipRects.RemoveAt(i);

                    // A rect no taller than one symbol is simply removed and nothing is added
                    // back.
                    if (Epsillion(rectOld.h - fSlotSymbolHeight))
                        return;

                    break;
                }
            }


            // If no rect contains the midpoint, i ends at the list count and the whole reel rect
            // prClipRect is split instead.
            float fBottom = rectOld.y + rectOld.h;

            // Cuts a symbol-high band centred on the midpoint. For a rect at y 0 with h 300,
            // symbol height 100 and mid 150, the top piece has height 100 and the bottom piece
            // starts at 200 with height 100.
            float fNewHeight0 = (ptMid.y - (fSlotSymbolHeight * 0.5F)) - rectOld.y;
            float fNewY1 = ptMid.y + (fSlotSymbolHeight * 0.5F);
            float fNewHeight1 = fBottom - fNewY1;
            
            if (!Epsillion(fNewHeight0))
                AddClipRect(i, new PhantomRect(rectOld.x, rectOld.y, rectOld.w, fNewHeight0));
            if (!Epsillion(fNewHeight1))
                AddClipRect(i, new PhantomRect(rectOld.x, fNewY1, rectOld.w, fNewHeight1));
        }

        void AddClipRect(int iOffset, PhantomRect rect_ToAdd)
        {
            // Scans forward from iOffset to the first rect with a larger y and inserts before it.
            // This keeps the list sorted by y as long as the entries before iOffset have smaller
            // y.
            for (; iOffset < _rects_ClipRects.Count; iOffset++)
            {
               if (rect_ToAdd.y < _rects_ClipRects[iOffset].y)
                    break;
            }

            _rects_ClipRects.Insert(iOffset, rect_ToAdd);
        }

        public virtual void ResetClipRect()
        {
            _rects_ClipRects.Clear();
            _rects_ClipRects.Add(prClipRect);
        }

        public virtual void ResetReel()
        {
            // Restores only the flags; clip rects are reset separately through ResetClipRect.
            for (int iRow = 0; iRow < GetNumberOfVisibleRows(); iRow++)
                _bActiveRows[iRow] = true;
        }
        
        //======================================================================================================================
        // RENDERER FUNCTIONS.
        //======================================================================================================================
        protected virtual void UpdateSymbols()
        {
            // Gives every rendered row, 0 through LastRenderedRow inclusive, the shared symbol
            // transform.
            for (int row = 0; row <= LastRenderedRow; row++)
                renderTrans_Symbols.CopyTo(slotSymbols[row].GetRenderTransform());
        }

        protected override void RenderSymbol(bool bSecondLayer, int row)
        {
            float fXPos = 0F;
            float fYPos = 0F;
            fXPos = GetSymbolMidPosition(row).x;
            // Adds the reel's current vertical offset to the row's rest position.
            fYPos = GetSymbolMidPosition(row).y + fCurrentYOffset;

            slotSymbols[row].SetMidPosition(new PhantomPoint(fXPos, fYPos));

            // The position is set on both layer passes, but the symbol is drawn only on the pass
            // that matches its layer.
            if (slotSymbols[row].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
                DrawClippedSymbol(slotSymbols[row], row);
        }

        protected virtual void DrawClippedSymbol(HydraSymbol symbol_ToDraw, int iRow)
        {
            // -1 means no clip rects remain and the symbol is skipped. Otherwise the clip is
            // pushed, the symbol drawn and the clip popped, so it does not affect later draws.
            int iClipRect = GetClipRect( iRow);
            if (iClipRect >= 0)
            {
                DrawUtils.AddClipRect(_rects_ClipRects[iClipRect]);
                symbol_ToDraw.Draw(renderTrans_Symbols);
                DrawUtils.RemoveLastClipRectAdded();
            }
        }
    }

}
