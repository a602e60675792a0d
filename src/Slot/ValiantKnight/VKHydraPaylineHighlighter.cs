/*
 * Builds the outline quads that highlight a winning payline's symbols. It gets colours, shapes and
 * symbol centres through three delegates that the owner attaches. The base highlighter calls
 * RowCount, GetShape, GetColor and CreateQuadsForSymbol, and the overrides here answer by
 * forwarding to those delegates, so every delegate must be attached before the base draws. For
 * each symbol, CreateQuadsForSymbol scales the delegate's centre by ScreenSize and builds a box
 * around it. It appends corner, edge and side quads into the caller's lists, pushing one uv
 * rectangle per quad so the two lists stay index-aligned. Bit flags in leftType and rightType
 * decide which pieces are drawn and how far edges extend.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
    public class VKHydraPaylineHighlighter : PhantomPaylineHighlighter
    {
        public delegate PhantomPoint DelegateGetSymbolMidPosition(int reel, int row);
        public delegate int[] DelegateGetPaylineShape(int paylineIdx);
        public delegate PhantomColor DelegateGetPaylineColor(int paylineIdx);

        private DelegateGetSymbolMidPosition m_getSymbolMidPosition;
        private DelegateGetPaylineShape m_getPaylineShape;
        private DelegateGetPaylineColor m_getPaylineColor;
        /// <summary>
        /// SymbolWidth and SymbolHeight hold sizes already multiplied by ScreenSize in
        /// SetSymbolDimensions, while PaylineThickness is stored exactly as given, so callers pass
        /// thickness in the same scaled units the quads use.
        /// </summary>
        private float m_symbolWidth;
        private float m_symbolHeight;
        private float m_paylineThickness;
        /// <summary>
        /// Reported to the base class through RowCount; it stays 0 until SetRowCount is called.
        /// </summary>
        private int m_rowCount;

        /// <summary>
        /// The default thickness scales with ScreenSize.x, e.g. 0.01333 × 1280 ≈ 17.06;
        /// SetPaylineThickness later replaces it with a value that is not rescaled here.
        /// </summary>
        public VKHydraPaylineHighlighter(PhantomTexture highlighterDrawable) : base(highlighterDrawable, null, null)
        {
            // Defaults
            PaylineThickness = 0.01333f * ScreenSize.x;
        }

        public DelegateGetSymbolMidPosition GetSymbolMidPosition
        {
            get { return m_getSymbolMidPosition; }
            set { m_getSymbolMidPosition = value; }
        }

        public DelegateGetPaylineShape GetPaylineShape
        {
            get { return m_getPaylineShape; }
            set { m_getPaylineShape = value; }
        }

        public DelegateGetPaylineColor GetPaylineColor
        {
            get { return m_getPaylineColor; }
            set { m_getPaylineColor = value; }
        }

        float SymbolWidth
        {
            get { return m_symbolWidth; }
            set { m_symbolWidth = value; }
        }

        float SymbolHeight
        {
            get { return m_symbolHeight; }
            set { m_symbolHeight = value; }
        }

        float PaylineThickness
        {
            get { return m_paylineThickness; }
            set { m_paylineThickness = value; }
        }

        public void SetRowCount(int rows)
        {
            m_rowCount = rows;
        }

        /// <summary>
        /// Inputs are fractions of the screen: width 0.1 with a ScreenSize.x of 1280 becomes 128.
        /// These scaled values drive both the box size and the small-symbol test in
        /// CreateQuadsForSymbol.
        /// </summary>
        public void SetSymbolDimensions(float width, float height)
        {
            SymbolWidth = width * ScreenSize.x;
            SymbolHeight = height * ScreenSize.y;
        }

        public void SetPaylineThickness(float thickness)
        {
            PaylineThickness = thickness;
        }

        public void AttachGetSymbolMidPositionDelegate(DelegateGetSymbolMidPosition delegateMethod)
        {
            GetSymbolMidPosition = delegateMethod;
        }

        public void AttachGetPaylineShapesDelegate(DelegateGetPaylineShape delegateMethod)
        {
            GetPaylineShape = delegateMethod;
        }

        public void AttachGetPaylineColorDelegate(DelegateGetPaylineColor delegateMethod)
        {
            GetPaylineColor = delegateMethod;
        }

        /// <summary>
        /// Gives the base class the value stored by SetRowCount rather than computing one.
        /// </summary>
        protected override int RowCount
        {
            get
            {
                return m_rowCount;
            }
        }

        /// <summary>
        /// Forwards to the attached shape delegate; calling this before
        /// AttachGetPaylineShapesDelegate invokes a null delegate and throws
        /// NullReferenceException.
        /// </summary>
        protected override int[] GetShape(int payline)
        {
            return GetPaylineShape(payline);
        }

        /// <summary>
        /// When no payline is current (CurrentPayline is -1), payline 0's colour is used. Each RGB
        /// channel is then raised by half of ColorPulseFactor while alpha is left as is, e.g. red
        /// 0.4 with a pulse factor of 0.6 becomes 0.7.
        /// </summary>
        protected override Color32 GetColor()
        {
            UnityEngine.Color payboxColor;
            PhantomColor phantomColor;
            if (CurrentPayline != -1) {
                phantomColor = GetPaylineColor(CurrentPayline);
            }
            else {
                phantomColor = GetPaylineColor(0);
            }
            phantomColor.r += 0.5f * ColorPulseFactor;
            phantomColor.g += 0.5f * ColorPulseFactor;
            phantomColor.b += 0.5f * ColorPulseFactor;

            payboxColor = new UnityEngine.Color(phantomColor.r, phantomColor.g, phantomColor.b, phantomColor.a);

            return payboxColor;
        }

        /// <summary>
        /// Appends the outline pieces for one symbol in a fixed order, each piece optional:
        /// top-left corner, left side, bottom-left corner, top edge, bottom edge, top-right corner,
        /// right side, bottom-right corner. Bit 2 in a type suppresses that side and both its
        /// corners; bit 1 concerns the top and bit 4 the bottom. A scatter above or below drops
        /// that edge and its corners and extends the sides by 12 toward it.
        /// </summary>
        protected override void CreateQuadsForSymbol(int reel, int row, int leftType, int rightType, bool bHasScatterSymbolAbove, bool bHasScatterSymbolBelow, List<Vector2[]> quads, List<Rect> uvs)
        {
            // Prep
            PhantomPoint symbolMidPosition = GetSymbolMidPosition(reel, row);
            // Scaling by ScreenSize treats the delegate's position as screen fractions, matching
            // the units SetSymbolDimensions expects.
            symbolMidPosition.x *= ScreenSize.x;
            symbolMidPosition.y *= ScreenSize.y;
            // All four box corners start at the centre and are pushed outward below, with smaller
            // y treated as the top.
            PhantomPoint unscaledTopLeft = symbolMidPosition;
            PhantomPoint unscaledTopRight = symbolMidPosition;
            PhantomPoint unscaledBottomLeft = symbolMidPosition;
            PhantomPoint unscaledBottomRight = symbolMidPosition;
            float xMargin = 0f;
            float yMargin = 0f;
            float topOffset = 0.0f;
            float bottomOffset = 0.0f;

            // Symbols under 5% of screen width and 8% of screen height get a 0.5 margin, all
            // others 2.0; the remaining offsets are the same in both branches. Example: with a
            // 1280×720 ScreenSize, width 60 < 64 and height 50 < 57.6 selects the small branch.
            if (SymbolWidth < 0.05f * ScreenSize.x && SymbolHeight < 0.08f * ScreenSize.y)
            {
                xMargin = 0.5f;
                yMargin = 0.0f;
                topOffset = 3.0f;
                bottomOffset = -1.0f;
                // Each corner lies half a symbol plus the margin from the centre on both axes:
                // centre (100,200), width 80, height 100 and margin 2 give top-left (58,148) and
                // bottom-right (142,252).
                unscaledTopLeft.x -= SymbolWidth / 2 + xMargin;
                unscaledTopLeft.y -= SymbolHeight / 2 + xMargin;
                unscaledTopRight.x += SymbolWidth / 2 + xMargin;
                unscaledTopRight.y -= SymbolHeight / 2 + xMargin;
                unscaledBottomLeft.x -= SymbolWidth / 2 + xMargin;
                unscaledBottomLeft.y += SymbolHeight / 2 + xMargin;
                unscaledBottomRight.x += SymbolWidth / 2 + xMargin;
                unscaledBottomRight.y += SymbolHeight / 2 + xMargin;
            }
            else
            {
                xMargin = 2.0f;
                yMargin = 0.0f;
                topOffset = 3.0f;
                bottomOffset = -1.0f;
                unscaledTopLeft.x -= SymbolWidth / 2 + xMargin;
                unscaledTopLeft.y -= SymbolHeight / 2 + xMargin;
                unscaledTopRight.x += SymbolWidth / 2 + xMargin;
                unscaledTopRight.y -= SymbolHeight / 2 + xMargin;
                unscaledBottomLeft.x -= SymbolWidth / 2 + xMargin;
                unscaledBottomLeft.y += SymbolHeight / 2 + xMargin;
                unscaledBottomRight.x += SymbolWidth / 2 + xMargin;
                unscaledBottomRight.y += SymbolHeight / 2 + xMargin;
            }

            // Revised line thickness
            float lineThicknessX = this.PaylineThickness;
            float lineThicknessY = this.PaylineThickness;

            // Define quad points
            float cornerOffsetLeft = 0.0f;
            float cornerOffsetRight = 0.0f;
            float cornerYOffsetTop = 0.0f;
            float cornerYOffsetBottom = 0.0f;
            float topLeftCornerY = 0.0f;
            float bottomLeftCornerY = 0.0f;
            float topRightCornerY = 0.0f;
            float bottomRightCornerY = 0.0f;

            // Corner piece segment: top left
            bool[] quadShouldRender = new bool[]{
                false, false, false, false
            };
            // Indexes 0 to 3 are top-left, top-right, bottom-right and bottom-left. A top corner
            // is kept only when its type has neither bit 1 nor bit 2 set and no scatter sits
            // above.
            if (leftType == 0 || ((leftType & 1) == 0 && (leftType & 2) == 0))
            {
                if (!bHasScatterSymbolAbove)
                {
                    quadShouldRender[0] = true;
                }
            }

            // Bottom corners use bit 4 in place of bit 1 and check for a scatter below instead.
            if (leftType == 0 || ((leftType & 4) == 0 && (leftType & 2) == 0))
            {
                if (!bHasScatterSymbolBelow)
                {
                    quadShouldRender[3] = true;
                }
            }

            // Top right and bottom right pieces
            if (rightType == 0 || ((rightType & 1) == 0 && (rightType & 2) == 0))
            {
                if (!bHasScatterSymbolAbove)
                {
                    quadShouldRender[1] = true;
                }
            }
            if (rightType == 0 || ((rightType & 4) == 0 && (rightType & 2) == 0))
            {
                if (!bHasScatterSymbolBelow)
                {
                    quadShouldRender[2] = true;
                }
            }

            // Top left quad
            if (quadShouldRender[0]) {
                quads.Add(CreateCornerQuad(unscaledTopLeft, lineThicknessX, lineThicknessY));
                // Each uv rectangle pushed pairs with the quad just added. The corner uvs share
                // one region and differ only in origin and in the signs of width and height.
                uvs.Add(new Rect(1, 1, -1, -1));
            }

            // The left side is drawn unless bit 2 is set. Its top end moves 12 toward smaller y
            // when a scatter is above and bit 1 is clear, and moves 1 further that way when bit 1
            // is set (bottomOffset is -1). The bottom end mirrors this with bit 4, e.g. leftType 4
            // with no scatter gives offsets 0 and +1.
            if ((leftType & 2) == 0)
            {
                cornerOffsetLeft = 0.0f;
                cornerOffsetRight = 0.0f;

                if (bHasScatterSymbolAbove && (leftType & 1) == 0)
                {
                    cornerOffsetLeft = -12.0f;
                }
                if (bHasScatterSymbolBelow && (leftType & 4) == 0)
                {
                    cornerOffsetRight = 12.0f;
                }
                if ((leftType & 1) != 0)
                {
                    cornerOffsetLeft += bottomOffset;
                }
                if ((leftType & 4) != 0)
                {
                    cornerOffsetRight -= bottomOffset;
                }

                topLeftCornerY = unscaledTopLeft.y + (lineThicknessY / 2.0f) + cornerOffsetLeft;
                bottomLeftCornerY = unscaledBottomLeft.y - (lineThicknessY / 2.0f) + cornerOffsetRight;

                // Draw main verticle line
                Vector2[] quad = new Vector2[] {
                    new Vector2(unscaledTopLeft.x + lineThicknessX / 2.0f, topLeftCornerY),
                    new Vector2(unscaledTopLeft.x + lineThicknessX / 2.0f, bottomLeftCornerY),
                    new Vector2(unscaledTopLeft.x - lineThicknessX / 2.0f, bottomLeftCornerY),
                    new Vector2(unscaledTopLeft.x - lineThicknessX / 2.0f, topLeftCornerY),
                };

                quads.Add(quad);
                uvs.Add(new Rect(1, 1, -1, 0));
            }

            // Bottom left quad
            if (quadShouldRender[3]) {
                quads.Add(CreateCornerQuad(unscaledBottomLeft, lineThicknessX, lineThicknessY));
                uvs.Add(new Rect(1, 0, -1, 1));
            }

            // Paylines with no scatter just up or below them
            // Draw top line segment between left and right symbols
            if (!bHasScatterSymbolAbove)
            {
                // The top edge spans between the two top corners. On the left, bit 1 extends it by
                // 5 and bit 2 by 18, since yMargin is 0. On the right, bit 1 extends it by 8 (5 +
                // topOffset) and bit 2 by 15 (18 − topOffset). Otherwise the edge stops half a
                // thickness inside the corner.
                if ((leftType & 1) != 0)
                {
                    cornerOffsetLeft = -(5.0f + yMargin);
                }
                else if ((leftType & 2) != 0)
                {
                    cornerOffsetLeft = -(18.0f - yMargin);
                }
                else
                {
                    cornerOffsetLeft = 0.0f;
                }

                if ((rightType & 1) != 0)
                {
                    cornerOffsetRight = 5.0f + topOffset;
                }
                else if ((rightType & 2) != 0)
                {
                    cornerOffsetRight = 18.0f - topOffset;
                }
                else
                {
                    cornerOffsetRight = 0.0f;
                }

                // Here topLeftCornerY and topRightCornerY hold x coordinates: the left and right
                // ends of the top edge.
                topLeftCornerY = unscaledTopLeft.x + lineThicknessX / 2.0f + cornerOffsetLeft;
                topRightCornerY = unscaledTopRight.x - lineThicknessX / 2.0f + cornerOffsetRight;

                Vector2[] quad = new Vector2[]
                {
                    new Vector2(topRightCornerY, unscaledTopLeft.y - lineThicknessY / 2.0f),
                    new Vector2(topRightCornerY, unscaledTopLeft.y + lineThicknessY / 2.0f),
                    new Vector2(topLeftCornerY, unscaledTopLeft.y + lineThicknessY / 2.0f),
                    new Vector2(topLeftCornerY, unscaledTopLeft.y - lineThicknessY / 2.0f)
                };
                quads.Add(quad);
                uvs.Add(new Rect(1, 1, 0, -1));
            }

            // Draw Bottom Line segment between the two symbol positions
            if (!bHasScatterSymbolBelow)
            {
                // The bottom edge follows the same rules with bit 4 in place of bit 1, e.g.
                // rightType 4 extends the right end by 8.
                if ((leftType & 4) != 0)
                {
                    cornerOffsetLeft = -(5.0f + yMargin);
                }
                else if ((leftType & 2) != 0)
                {
                    cornerOffsetLeft = -(18.0f - yMargin);
                }
                else
                {
                    cornerOffsetLeft = 0.0f;
                }

                if ((rightType & 4) != 0)
                {
                    cornerOffsetRight = 5.0f + topOffset;
                }
                else if ((rightType & 2) != 0)
                {
                    cornerOffsetRight = 18.0f - topOffset;
                }
                else
                {
                    cornerOffsetRight = 0.0f;
                }

                topLeftCornerY = unscaledBottomLeft.x + lineThicknessX / 2.0f + cornerOffsetLeft;
                topRightCornerY = unscaledBottomRight.x - lineThicknessX / 2.0f + cornerOffsetRight;

                Vector2[] quad = new Vector2[]
                {
                    new Vector2(topRightCornerY, unscaledBottomLeft.y - lineThicknessY / 2.0f),
                    new Vector2(topRightCornerY, unscaledBottomLeft.y + lineThicknessY / 2.0f),
                    new Vector2(topLeftCornerY, unscaledBottomLeft.y + lineThicknessY / 2.0f),
                    new Vector2(topLeftCornerY, unscaledBottomLeft.y - lineThicknessY / 2.0f)
                };
                quads.Add(quad);
                uvs.Add(new Rect(1, 0, 0, 1));
            }
            
                       
            // Top right quad
            if (quadShouldRender[1]) {
                quads.Add(CreateCornerQuad(unscaledTopRight, lineThicknessX, lineThicknessY));
                uvs.Add(new Rect(0, 1, 1, -1));
            }

            // The right side repeats the left side's rules, using rightType and the right-hand
            // corners.
            if ((rightType & 2) == 0)
            {
                cornerOffsetLeft = 0.0f;
                cornerOffsetRight = 0.0f;

                if (bHasScatterSymbolAbove && (rightType & 1) == 0)
                {
                    cornerOffsetLeft = -12.0f;
                }
                if (bHasScatterSymbolBelow && (rightType & 4) == 0)
                {
                    cornerOffsetRight = 12.0f;
                }
                if ((rightType & 1) != 0)
                {
                    cornerOffsetLeft += bottomOffset;
                }
                if ((rightType & 4) != 0)
                {
                    cornerOffsetRight -= bottomOffset;
                }

                topLeftCornerY = unscaledTopRight.y + (lineThicknessY / 2.0f) + cornerOffsetLeft;
                bottomLeftCornerY = unscaledBottomRight.y - (lineThicknessY / 2.0f) + cornerOffsetRight;

                // Draw main verticle line
                Vector2[] quad = new Vector2[] {
                    new Vector2(unscaledTopRight.x + lineThicknessX / 2.0f, topLeftCornerY),
                    new Vector2(unscaledTopRight.x + lineThicknessX / 2.0f, bottomLeftCornerY),
                    new Vector2(unscaledTopRight.x - lineThicknessX / 2.0f, bottomLeftCornerY),
                    new Vector2(unscaledTopRight.x - lineThicknessX / 2.0f, topLeftCornerY),
                };

                quads.Add(quad);
                uvs.Add(new Rect(0, 1, 1, 0));
            }

            // Bottom right quad
            if (quadShouldRender[2]) {
                quads.Add(CreateCornerQuad(unscaledBottomRight, lineThicknessX, lineThicknessY));
                uvs.Add(new Rect(0, 0, 1, 1));
            }
        }
    }
}
