using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Outlines the symbols of a winning line or scatter set on the classic five reel games. The
    /// shapes, symbol positions and sizes and the colours all come from SlotUtilityFunctions for the
    /// game's slot type; the line thickness is the surround drawable's size.
    /// </summary>
    public class TORVOVANPaylineHighlighter : PhantomPaylineHighlighter
    {
        private SlotTypes m_slotType;
        private int m_numberOfPaylines;
        private int m_rowCount;

        public TORVOVANPaylineHighlighter(PhantomTexture highlighterDrawable, SlotTypes slotType, int numberOfPaylines) : base(highlighterDrawable, null, null)
        {
            m_slotType = slotType;
            m_numberOfPaylines = numberOfPaylines;
            m_rowCount = SlotUtilityFunctions.GetSlotRowCount(slotType);
        }

        protected override int RowCount
        {
            get { return m_rowCount; }
        }

        protected override int[] GetShape(int payline)
        {
            PaylineShape paylineShape = SlotUtilityFunctions.GetPaylineShape(payline, m_slotType);
            int[] shape = new int[5];
            for (int reel = 0; reel < shape.Length; reel++)
            {
                shape[reel] = paylineShape.GetRowForReel(reel);
            }
            return shape;
        }

        protected override Color32 GetColor()
        {
            // Scatter outlines (no payline selected) take the slot type's scatter paybox colour.
            PhantomColor phantomColor;
            if (CurrentPayline != -1)
            {
                phantomColor = SlotUtilityFunctions.GetPaylineColor(CurrentPayline, m_slotType, m_numberOfPaylines);
            }
            else
            {
                phantomColor = SlotUtilityFunctions.GetScatterPayboxColor(m_slotType);
            }
            // The pulse brightens toward white; at factor 1 each channel gains 0.5.
            return new Color(phantomColor.r + 0.5f * ColorPulseFactor, phantomColor.g + 0.5f * ColorPulseFactor, phantomColor.b + 0.5f * ColorPulseFactor, phantomColor.a);
        }

        protected override void CreateQuadsForSymbol(int reel, int row, int leftType, int rightType, bool bHasScatterSymbolAbove, bool bHasScatterSymbolBelow, List<Vector2[]> quads, List<Rect> uvs)
        {
            // Positions and sizes are screen fractions; the quads are built in pixels.
            PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_slotType);
            float midX = mid.x * ScreenSize.x;
            float midY = mid.y * ScreenSize.y;
            const float margin = 2.0f;
            float halfWidth = SlotUtilityFunctions.GetSymbolWidth(m_slotType) * ScreenSize.x / 2.0f + margin;
            float halfHeight = SlotUtilityFunctions.GetSymbolHeight(m_slotType) * ScreenSize.y / 2.0f + margin;
            float thicknessX = PaylineHighlighterDrawable.GetWidth() * ScreenSize.x;
            float thicknessY = PaylineHighlighterDrawable.GetHeight() * ScreenSize.y;

            float left = midX - halfWidth;
            float right = midX + halfWidth;
            float top = midY - halfHeight;
            float bottom = midY + halfHeight;

            // A corner is drawn unless the neighbour on that side joins there (middle, or the
            // matching top/bottom bit) or a scatter symbol continues the outline above or below.
            bool topLeft = (leftType & (LEFT_TOP_OPEN | LEFT_MIDDLE_OPEN)) == 0 && !bHasScatterSymbolAbove;
            bool bottomLeft = (leftType & (LEFT_BOTTOM_OPEN | LEFT_MIDDLE_OPEN)) == 0 && !bHasScatterSymbolBelow;
            bool topRight = (rightType & (RIGHT_TOP_OPEN | RIGHT_MIDDLE_OPEN)) == 0 && !bHasScatterSymbolAbove;
            bool bottomRight = (rightType & (RIGHT_BOTTOM_OPEN | RIGHT_MIDDLE_OPEN)) == 0 && !bHasScatterSymbolBelow;

            // The negative widths and heights of the UV rects mirror the one corner/edge image.
            if (topLeft)
            {
                quads.Add(CreateCornerQuad(new PhantomPoint(left, top), thicknessX, thicknessY));
                uvs.Add(new Rect(1, 1, -1, -1));
            }
            if (bottomLeft)
            {
                quads.Add(CreateCornerQuad(new PhantomPoint(left, bottom), thicknessX, thicknessY));
                uvs.Add(new Rect(1, 0, -1, 1));
            }
            if (topRight)
            {
                quads.Add(CreateCornerQuad(new PhantomPoint(right, top), thicknessX, thicknessY));
                uvs.Add(new Rect(0, 1, 1, -1));
            }
            if (bottomRight)
            {
                quads.Add(CreateCornerQuad(new PhantomPoint(right, bottom), thicknessX, thicknessY));
                uvs.Add(new Rect(0, 0, 1, 1));
            }

            // Side edges are left out where the neighbour continues level with this symbol; a
            // neighbour one row up or down opens only the top or bottom part of the side, so the
            // edge stops a line thickness short of that corner.
            if ((leftType & LEFT_MIDDLE_OPEN) == 0)
            {
                float from = topLeft ? top + thicknessY / 2.0f : ((leftType & LEFT_TOP_OPEN) != 0 ? top + thicknessY : top);
                float to = bottomLeft ? bottom - thicknessY / 2.0f : ((leftType & LEFT_BOTTOM_OPEN) != 0 ? bottom - thicknessY : bottom);
                quads.Add(CreateEdgeQuad(left, from, left, to, thicknessX, true));
                uvs.Add(new Rect(1, 1, -1, 0));
            }
            if ((rightType & RIGHT_MIDDLE_OPEN) == 0)
            {
                float from = topRight ? top + thicknessY / 2.0f : ((rightType & RIGHT_TOP_OPEN) != 0 ? top + thicknessY : top);
                float to = bottomRight ? bottom - thicknessY / 2.0f : ((rightType & RIGHT_BOTTOM_OPEN) != 0 ? bottom - thicknessY : bottom);
                quads.Add(CreateEdgeQuad(right, from, right, to, thicknessX, true));
                uvs.Add(new Rect(0, 1, 1, 0));
            }

            // Top and bottom edges run between the corners, or on to the joined neighbour.
            if (!bHasScatterSymbolAbove)
            {
                float from = topLeft ? left + thicknessX / 2.0f : left - ((leftType & LEFT_TOP_OPEN) != 0 ? thicknessX / 2.0f : 0.0f);
                float to = topRight ? right - thicknessX / 2.0f : right + ((rightType & RIGHT_TOP_OPEN) != 0 ? thicknessX / 2.0f : 0.0f);
                quads.Add(CreateEdgeQuad(from, top, to, top, thicknessY, false));
                uvs.Add(new Rect(1, 1, 0, -1));
            }
            if (!bHasScatterSymbolBelow)
            {
                float from = bottomLeft ? left + thicknessX / 2.0f : left - ((leftType & LEFT_BOTTOM_OPEN) != 0 ? thicknessX / 2.0f : 0.0f);
                float to = bottomRight ? right - thicknessX / 2.0f : right + ((rightType & RIGHT_BOTTOM_OPEN) != 0 ? thicknessX / 2.0f : 0.0f);
                quads.Add(CreateEdgeQuad(from, bottom, to, bottom, thicknessY, false));
                uvs.Add(new Rect(1, 0, 0, 1));
            }
        }

        /// <summary>
        /// A straight band of the given thickness from (x1, y1) to (x2, y2), vertical or horizontal,
        /// with its corners in the same order as CreateCornerQuad.
        /// </summary>
        private Vector2[] CreateEdgeQuad(float x1, float y1, float x2, float y2, float thickness, bool bVertical)
        {
            if (bVertical)
            {
                return new Vector2[] {
                    new Vector2(x1 + thickness / 2.0f, y1),
                    new Vector2(x1 + thickness / 2.0f, y2),
                    new Vector2(x1 - thickness / 2.0f, y2),
                    new Vector2(x1 - thickness / 2.0f, y1)
                };
            }
            return new Vector2[] {
                new Vector2(x2, y1 - thickness / 2.0f),
                new Vector2(x2, y1 + thickness / 2.0f),
                new Vector2(x1, y1 + thickness / 2.0f),
                new Vector2(x1, y1 - thickness / 2.0f)
            };
        }
    }
}
