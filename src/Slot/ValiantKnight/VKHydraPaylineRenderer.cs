/*
 * Draws winning paylines and their paybox frames using three delegates: symbol centre, payline
 * shape and payline colour. The game attaches them, and the renderer also hands them to an
 * optional VKHydraPaylineHighlighter. DrawPayline is the per-frame entry for a single line: it
 * rebuilds the highlighter and restarts the win-size tile animation only when the payline index
 * changes, draws a quad-array mesh, then draws a paybox on each winning reel. DrawPaylineComposite
 * handles several lines at once, rebuilding a de-duplicated segment list in
 * RefreshPaylineComposite only when the set of lines changes. currentPayline and
 * currentCompositeLines carry this state between frames, and Reset resets both.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
    public class VKHydraPaylineRenderer : PaylineRenderer
    {
        public delegate PhantomPoint DelegateGetSymbolMidPosition(int reel, int row);
        public delegate int[] DelegateGetPaylineShape(int paylineIdx);
        public delegate PhantomColor DelegateGetPaylineColor(int paylineIdx);

        protected PhantomTexture paylineDrawable;
        protected PhantomTileMap paylineAnimationTileMap;
        protected PhantomTexture torvovanInnerPaybox;
        protected PhantomTexture torvovanOuterPaybox;
        protected AnimatingTileMap animatingPaylineTileMap;
        /// <summary>
        /// Index of the payline last passed to DrawPayline, compared on each call to decide whether
        /// to rebuild. It starts at 0, and Reset sets it to -1.
        /// </summary>
        protected int currentPayline;
        protected float fLastPaylineChangedTime;
        /// <summary>
        /// Copy of the line indices last given to DrawPaylineComposite, used to detect a changed
        /// set.
        /// </summary>
        protected PhantomArrayList<int> currentCompositeLines = new PhantomArrayList<int>();
        /// <summary>
        /// Unique segments built by RefreshPaylineComposite, each holding its quad and uv
        /// rectangle.
        /// </summary>
        protected PhantomArrayList<CompLineSeg> pCurrentTotalSegs = new PhantomArrayList<CompLineSeg>();

        /// <summary>
        /// Fractions of the screen width. AttachHighlighter multiplies the thickness by 1280 before
        /// passing it on, and the wing length carries the composite line past the first and last
        /// symbols.
        /// </summary>
        protected float paylineThickness = 0.01333f;
        protected float paylineWingLength = 0.0625f;

        public DelegateGetSymbolMidPosition getSymbolMidPosition;
        public DelegateGetPaylineShape getPaylineShape;
        public DelegateGetPaylineColor getPaylineColor;

        protected float symbolWidth;
        protected float symbolHeight;

        protected VKHydraPaylineHighlighter pHighlighter;

        public VKHydraPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture torvovanInnerPaybox,
            PhantomTexture torvovanOuterPaybox, PhantomTileMap paylineAnimTileMap)
        {
            this.paylineDrawable = paylineDrawable;
            this.torvovanInnerPaybox = torvovanInnerPaybox;
            this.torvovanOuterPaybox = torvovanOuterPaybox;
            paylineAnimationTileMap = paylineAnimTileMap;

            if (paylineAnimTileMap != null)
            {
                // The tile animation exists only when a tile map is given, so each later use
                // checks animatingPaylineTileMap for null.
                animatingPaylineTileMap = new AnimatingTileMap(null, paylineAnimationTileMap, -1, 0, 31, 24);
            }
        }

        /// <summary>
        /// Copies the current symbol size and thickness into the highlighter, so
        /// SetSymbolDimensions must run before this call for the highlighter to get real sizes. The
        /// highlighter's delegates point at this renderer's wrapper methods, which call the
        /// renderer's own delegates, so those must also be attached before the highlighter draws.
        /// </summary>
        public void AttachHighlighter(VKHydraPaylineHighlighter highlighter)
        {
            pHighlighter = highlighter;

            pHighlighter.SetSymbolDimensions(this.symbolWidth, this.symbolHeight);
            pHighlighter.SetPaylineThickness(this.paylineThickness * 1280f);
            pHighlighter.AttachGetPaylineColorDelegate(new VKHydraPaylineHighlighter.DelegateGetPaylineColor(this.GetPaylineColor));
            pHighlighter.AttachGetPaylineShapesDelegate(new VKHydraPaylineHighlighter.DelegateGetPaylineShape(this.GetPaylineShape));
            pHighlighter.AttachGetSymbolMidPositionDelegate(new VKHydraPaylineHighlighter.DelegateGetSymbolMidPosition(this.GetSymbolMidPosition));

            pHighlighter.FreeSpinsMode = this.m_freeSpinMode;
        }

        public void UpdateHighlighter()
        {
            if (pHighlighter != null)
            {
                pHighlighter.Update();
            }
        }

        public void SetSymbolDimensions(float width, float height)
        {
            this.symbolWidth = width;
            this.symbolHeight = height;
        }

        public void SetPaylineThickness(float thickness)
        {
            this.paylineThickness = thickness;
        }

        public void AttachGetSymbolMidPositionDelegate(DelegateGetSymbolMidPosition delegateMethod)
        {
            this.getSymbolMidPosition = delegateMethod;
        }

        public void AttachGetPaylineShapesDelegate(DelegateGetPaylineShape delegateMethod)
        {
            this.getPaylineShape = delegateMethod;
        }

        public void AttachGetPaylineColorDelegate(DelegateGetPaylineColor delegateMethod)
        {
            this.getPaylineColor = delegateMethod;
        }

        /// <summary>
        /// These wrappers pass straight to the attached delegates; calling one before its Attach
        /// method invokes a null delegate and throws NullReferenceException.
        /// </summary>
        public PhantomPoint GetSymbolMidPosition(int reel, int row)
        {
            return getSymbolMidPosition(reel, row);
        }

        public int[] GetPaylineShape(int paylineIdx)
        {
            return getPaylineShape(paylineIdx);
        }

        public PhantomColor GetPaylineColor(int paylineIdx)
        {
            return getPaylineColor(paylineIdx);
        }

        /// <summary>
        /// Builds a rectangle of the given thickness around the segment by offsetting both ends
        /// along the normal, found by turning the segment's angle by π/2. Example: from (0,0) to
        /// (0,4) with thickness 2, the angle is π/2 + π/2 = π, giving corners of about (1,0),
        /// (1,4), (-1,4), (-1,0). Points 0–1 and 3–2 are the two long edges, which ClipQuadToPayBox
        /// relies on.
        /// </summary>
        public Quad GetQuad(PhantomPoint startPos, PhantomPoint endPos, float thickness)
        {
            Quad q;
            float PI = Mathf.PI;
            float halfPI = PI / 2.0f;
            float changeY = endPos.y - startPos.y;
            float changeX = endPos.x - startPos.x;

            float angle = 0.0f;
            float cx = 0.0f;
            float sx = 0.0f;

            {
                float halfThick = thickness / 2.0f;

                // With no change in y the normal lies straight along y, so the offsets need no
                // trigonometry; this covers segments running in either x direction.
                if (changeY != 0)
                {
                    angle = Mathf.Atan2(changeY, changeX);
                    angle += halfPI;
                    cx = Mathf.Cos(angle);
                    sx = Mathf.Sin(angle);

                    q = new Quad(new PhantomPoint(startPos.x - halfThick * cx, startPos.y - halfThick * sx),
                                  new PhantomPoint(endPos.x - halfThick * cx, endPos.y - halfThick * sx),
                                  new PhantomPoint(endPos.x + halfThick * cx, endPos.y + halfThick * sx),
                                  new PhantomPoint(startPos.x + halfThick * cx, startPos.y + halfThick * sx));


                    return q;
                }
                else
                {

                    q = new Quad(new PhantomPoint(startPos.x, startPos.y - halfThick),
                                  new PhantomPoint(endPos.x, endPos.y - halfThick),
                                  new PhantomPoint(endPos.x, endPos.y + halfThick),
                                  new PhantomPoint(startPos.x, startPos.y + halfThick));

                    return q;
                }
            }
        }

        public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2,
            float x3, float y3, float x4, float y4)
        {
            return GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
        }

        /// <summary>
        /// Intersects line p1–p2 with line p3–p4 in parametric form, where ua is how far along
        /// p1–p2 the crossing lies. Example: (0,0)–(2,2) against (0,2)–(2,0) gives denom −8 and ua
        /// 0.5, so the result is (1,1). Parallel lines (denom 0) return (-1,-1), as does, with
        /// constrainToSegment, a crossing outside either segment. Callers read any point with a −1
        /// coordinate as no hit, so a real crossing at x or y equal to −1 is skipped too.
        /// </summary>
        public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2,
            float x3, float y3, float x4, float y4, bool constrainToSegment)
        {
            float denom = (y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1);

            if (denom == 0.0f)
            {
                return new PhantomPoint(-1, -1);
            }

            float ua = ((x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3)) / denom;

            if (constrainToSegment)
            {
                if (ua < 0.0f || ua > 1.0f)
                {
                    return new PhantomPoint(-1, -1);
                }

                float ub = ((x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3)) / denom;

                if (ub < 0.0f || ub > 1.0f)
                {
                    return new PhantomPoint(-1, -1);
                }
            }

            return new PhantomPoint(x1 + ua * (x2 - x1), y1 + ua * (y2 - y1));
        }

        /// <summary>
        /// The paybox is a symbolWidth × symbolHeight rectangle centred on the symbol, in the
        /// delegate's coordinate units.
        /// </summary>
        public PhantomRect GetPayboxRect(int reel, int row)
        {
            PhantomPoint pos = GetSymbolMidPosition(reel, row);
            PhantomRect payboxRect = PhantomUtil.CreateRectFromCenterCoord(pos, symbolWidth, symbolHeight);
            return payboxRect;
        }

        /// <summary>
        /// Trims a payline quad against the paybox of the last winning symbol: reel symbolCount −
        /// 1, at the row the payline takes there. If point 0 lies left of the box, points 1 and 2
        /// move to crossings; otherwise points 0 and 3 do. Each box edge is tested in turn against
        /// both long edges, and a later hit overwrites an earlier one. symbolCount must not exceed
        /// the shape length; 0 does nothing.
        /// </summary>
        public virtual void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
        {
            if (symbolCount == 0)
            {
                return;
            }

            int[] shape = GetPaylineShape(payline);

            PhantomRect curPayboxRect = GetPayboxRect(symbolCount - 1, shape[symbolCount - 1]);

            int idx1;
            int idx2;
            if (quad.points[0].x < curPayboxRect.x)
            {
                idx1 = 1;
                idx2 = 2;
            }
            else
            {
                idx1 = 0;
                idx2 = 3;
            }

            // left clip
            PhantomPoint intersection = GetLineIntersection(quad.points[0].x, quad.points[0].y,
                quad.points[1].x, quad.points[1].y, curPayboxRect.x, curPayboxRect.y,
                curPayboxRect.x, curPayboxRect.y + curPayboxRect.h, true);
            PhantomPoint intersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y,
                quad.points[2].x, quad.points[2].y, curPayboxRect.x, curPayboxRect.y,
                curPayboxRect.x, curPayboxRect.y + curPayboxRect.h, true);
            // A point moves only for a crossing with neither coordinate equal to −1; a miss leaves
            // the quad unchanged for this box edge.
            if (intersection.x != -1 && intersection.y != -1)
            {
                quad.points[idx1].x = intersection.x;
                quad.points[idx1].y = intersection.y;
            }
            if (intersection2.x != -1 && intersection2.y != -1)
            {
                quad.points[idx2].x = intersection2.x;
                quad.points[idx2].y = intersection2.y;
            }

            // right clip
            intersection = GetLineIntersection(quad.points[0].x, quad.points[0].y,
                quad.points[1].x, quad.points[1].y, curPayboxRect.x + curPayboxRect.w, curPayboxRect.y,
                curPayboxRect.x + curPayboxRect.w, curPayboxRect.y + curPayboxRect.h, true);
            intersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y,
                quad.points[2].x, quad.points[2].y, curPayboxRect.x + curPayboxRect.w, curPayboxRect.y,
                curPayboxRect.x + curPayboxRect.w, curPayboxRect.y + curPayboxRect.h, true);
            if (intersection.x != -1 && intersection.y != -1)
            {
                quad.points[idx1].x = intersection.x;
                quad.points[idx1].y = intersection.y;
            }
            if (intersection2.x != -1 && intersection2.y != -1)
            {
                quad.points[idx2].x = intersection2.x;
                quad.points[idx2].y = intersection2.y;
            }

            // bottom clip
            intersection = GetLineIntersection(quad.points[0].x, quad.points[0].y,
                quad.points[1].x, quad.points[1].y, curPayboxRect.x, curPayboxRect.y,
                curPayboxRect.x + curPayboxRect.w, curPayboxRect.y, true);
            intersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y,
                quad.points[2].x, quad.points[2].y, curPayboxRect.x, curPayboxRect.y,
                curPayboxRect.x + curPayboxRect.w, curPayboxRect.y, true);
            if (intersection.x != -1 && intersection.y != -1)
            {
                quad.points[idx1].x = intersection.x;
                quad.points[idx1].y = intersection.y;
            }
            if (intersection2.x != -1 && intersection2.y != -1)
            {
                quad.points[idx2].x = intersection2.x;
                quad.points[idx2].y = intersection2.y;
            }

            // top clip
            intersection = GetLineIntersection(quad.points[0].x, quad.points[0].y,
                quad.points[1].x, quad.points[1].y, curPayboxRect.x, curPayboxRect.y + curPayboxRect.h,
                curPayboxRect.x + curPayboxRect.w, curPayboxRect.y + curPayboxRect.h, true);
            intersection2 = GetLineIntersection(quad.points[3].x, quad.points[3].y,
                quad.points[2].x, quad.points[2].y, curPayboxRect.x, curPayboxRect.y + curPayboxRect.h,
                curPayboxRect.x + curPayboxRect.w, curPayboxRect.y + curPayboxRect.h, true);
            if (intersection.x != -1 && intersection.y != -1)
            {
                quad.points[idx1].x = intersection.x;
                quad.points[idx1].y = intersection.y;
            }
            if (intersection2.x != -1 && intersection2.y != -1)
            {
                quad.points[idx2].x = intersection2.x;
                quad.points[idx2].y = intersection2.y;
            }
        }

        /// <summary>
        /// Refreshes the highlighter's free-spin flag before building and drawing the scatter
        /// highlight; without a highlighter nothing is drawn.
        /// </summary>
        public void DrawScatterHighlight(int[,] tempSymbols)
        {
            if (pHighlighter != null)
            {
                pHighlighter.FreeSpinsMode = this.m_freeSpinMode;

                pHighlighter.CreateScatterHighlight(tempSymbols);
                pHighlighter.Draw();
            }
        }

        /// <summary>
        /// Draws the inner box tinted with the given colour and the outer box additively, both over
        /// the symbol's paybox rect. While the tile animation runs, it is scaled by symbolWidth /
        /// 0.109375 and symbolHeight / 0.18055555, so a symbol of exactly those sizes draws at
        /// scale 1.
        /// </summary>
        public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
        {
            RenderTransform payboxTransform = new RenderTransform();
            payboxTransform.color = color;

            RenderTransform payboxTransform2 = new RenderTransform();
            payboxTransform2.bAdditive = true;

            PhantomRect rect = GetPayboxRect(reel, row);

            // old torvovan boxes (inner/outer), no longer in use as of new torvovan games, might need for older games though
            torvovanInnerPaybox.Draw(rect, payboxTransform);
            torvovanOuterPaybox.Draw(rect, payboxTransform2);

            // animating tile map that draws a flurry around the symbol for matches
            if (animatingPaylineTileMap != null)
            {
                if (animatingPaylineTileMap.IsAnimating())
                {
                    animatingPaylineTileMap.Update();
                    RenderTransform rt = new RenderTransform();
                    rt.xScale = symbolWidth / 0.109375f;
                    rt.yScale = symbolHeight / 0.18055555f;
                    animatingPaylineTileMap.DrawMid(GetSymbolMidPosition(reel, row), rt);
                }
            }
        }

        /// <summary>
        /// Uses reel set 0.
        /// </summary>
        public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
        {
            DrawPayline(payline, symbolCount, winAmount, useOffset, 0);
        }

        /// <summary>
        /// The highlighter rebuild and the animation restart both test currentPayline before it is
        /// updated, so a payline change triggers both in the same call. symbolCount must not exceed
        /// the payline shape's length.
        /// </summary>
        public void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset, int reelSetID)
        {
            if (pHighlighter != null)
            {
                pHighlighter.FreeSpinsMode = this.m_freeSpinMode;

                if (currentPayline != payline)
                {
                    pHighlighter.Update();
                    pHighlighter.CreateHighlight(payline, symbolCount);
                }
                pHighlighter.Draw();
            }

            if (currentPayline != payline)
            {
                currentPayline = payline;


                if (animatingPaylineTileMap != null)
                {
                    // Win size picks the animation band, each with its own draw size: 100 or more
                    // plays frames 0–31, 50–99 frames 32–63, 25–49 frames 64–94. Below 25 the
                    // animation stops. E.g. winAmount 60 plays frames 32–63.
                    if (winAmount >= 100)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.14921875f, 0.24583334f);
                        animatingPaylineTileMap.SetPlaybackInfo(0, 31, 24, true, 0, 0, 0);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else if (winAmount >= 50)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.13359375f, 0.21805556f);
                        animatingPaylineTileMap.SetPlaybackInfo(32, 63, 24, true, 0, 0, 32);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else if (winAmount >= 25)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.12578125f, 0.20416667f);
                        animatingPaylineTileMap.SetPlaybackInfo(64, 94, 24, true, 0, 0, 64);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else
                    {
                        animatingPaylineTileMap.StopAnimating();
                    }
                }
            }
            // The key combines mode, reel set, payline and symbol count, e.g. "payline_0-3-5"
            // normally or "freespin_payline0-3-5" in free spins, so each combination gets its own
            // mesh.
            PhantomQuadArrayMeshRenderable meshRenderable = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(symbolCount,
                                               (m_freeSpinMode ? "freespin_payline" : "payline_") + reelSetID + "-" + payline + "-" + symbolCount,
                                               new GameRenderer.CreateQuadArrayDelegate(CreatePaylineQuadArray));

            if (meshRenderable != null)
            {
                meshRenderable.Draw(null, null);
            }

            // MatchPayboxGlow all the paybox's
            for (int i = 0; i < symbolCount; i++)
            {
                // Draws a paybox on each of the first symbolCount reels at the row the payline
                // takes on that reel, all tinted with the payline's colour.
                int row = GetPaylineShape(payline)[i];
                DrawPaybox(i, row, winAmount, GetPaylineColor(payline));
            }
        }

        /// <summary>
        /// True when the payline's rows on reel lastReelToCompare and the reel before it differ by
        /// at most 1, e.g. rows 2 and 1. Rows 0 and 2 give false, and so does reel 0.
        /// </summary>
        bool DrawnPayboxesAreNeighbors(int payline, int lastReelToCompare)
        {
            bool result = false;

            int[] shape = GetPaylineShape(payline);
            if (lastReelToCompare > 0)
            {
                result = Mathf.Abs(shape[lastReelToCompare] - shape[lastReelToCompare - 1]) < 2;
            }

            return result;
        }

        /// <summary>
        /// Compares the row-1 payboxes of two adjacent reels. It is true when the x gap between
        /// them differs from symbolWidth by more than 0.5/1280, e.g. symbolWidth 0.1 with boxes 0.1
        /// apart gives false. Reel 0 gives true.
        /// </summary>
        bool IsSpaceBetweenReels(int lastReelToCompare)
        {
            bool result = true;

            if (lastReelToCompare > 0)
            {
                int row = 1;
                PhantomRect payboxRectOne = GetPayboxRect(lastReelToCompare - 1, row);
                PhantomRect payboxRectTwo = GetPayboxRect(lastReelToCompare, row);
                float allowableError = 0.5f / 1280;
                result = (Mathf.Abs(payboxRectTwo.x - payboxRectOne.x - symbolWidth) > allowableError);

            }

            return result;
        }

        public override void SetLastPaylineChangedTime()
        {
            fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Rebuilds segments only when the line set changes, meaning a different count or an old
        /// line missing from the new list. Order is ignored, so the same lines in another order
        /// reuse the old segments. So does a same-size list in which every old entry still appears,
        /// e.g. old [1,1] and new [1,2]. DrawCurrentComposite runs on every call either way.
        /// </summary>
        public void DrawPaylineComposite(PhantomArrayList<int> lines, bool useOffset)
        {
            int i, j;
            bool needsRefresh = false, isActive = false;

            // Find out if the paylinecomposite is different from the previous one, if so flag for a refresh
            if (this.currentCompositeLines.Size() != lines.Size())
            {
                this.currentCompositeLines.Clear();
                for (i = 0; i < lines.Size(); i++)
                {
                    this.currentCompositeLines.PushBack(lines[i]);
                }
                needsRefresh = true;
            }
            else
            {
                // Check all the current payline items for presence in new one
                bool notPresentInNewOne = false;
                for (i = 0; i < this.currentCompositeLines.Size(); i++)
                {
                    isActive = false;
                    for (j = 0; j < lines.Size(); j++)
                    {
                        if (lines[j] == this.currentCompositeLines[i])
                        {
                            isActive = true;
                        }
                    }
                    if (isActive == false)
                    {
                        notPresentInNewOne = true;
                        break;
                    }
                }

                // The old line is different from the new one
                if (notPresentInNewOne)
                {
                    this.currentCompositeLines.Clear();
                    for (i = 0; i < lines.Size(); i++)
                    {
                        this.currentCompositeLines.PushBack(lines[i]);
                    }
                    needsRefresh = true;
                }
            }

            // Refresh the current quads if necessary
            if (needsRefresh)
            {
                RefreshPaylineComposite(this.currentCompositeLines, useOffset);
            }

            DrawCurrentComposite();
        }


        /// <summary>
        /// For each payline, builds a point chain: a wing point left of the first symbol, one point
        /// per reel, and a wing point right of the last symbol. A 5-reel shape thus gives 7 points
        /// and 6 segments. A segment matching an existing entry's start and end is not added again;
        /// instead that entry's uv rectangle is reset from the later payline. Segments are matched
        /// only in the same direction.
        /// </summary>
        public void RefreshPaylineComposite(PhantomArrayList<int> paylines, bool useOffset)
        {
            int i, j, k;
            int[] shape;
            bool bCanDraw;

            CompLineSeg tempSeg = new CompLineSeg();
            pCurrentTotalSegs.Clear();
            for (i = 0; i < paylines.Size(); i++)
            {
                shape = GetPaylineShape(paylines[i]);

                PhantomPoint[] paylineSegments = new PhantomPoint[shape.Length + 2];

                // The wings extend paylineWingLength horizontally, keeping the y of the first and
                // last symbol.
                paylineSegments[0] = new PhantomPoint(GetSymbolMidPosition(0, shape[0]).x - this.paylineWingLength,
                                                          GetSymbolMidPosition(0, shape[0]).y);

                for (j = 1; j < shape.Length + 1; j++)
                {
                    // Each interior point takes x from its own reel but y from reel 0 at the same
                    // row.
                    paylineSegments[j] = new PhantomPoint(GetSymbolMidPosition(j - 1, shape[j - 1]).x,
                                                              GetSymbolMidPosition(0, shape[j - 1]).y);
                }

                paylineSegments[shape.Length + 1] = new PhantomPoint(GetSymbolMidPosition(shape.Length - 1, shape[shape.Length - 1]).x + this.paylineWingLength,
                                                                         GetSymbolMidPosition(shape.Length - 1, shape[shape.Length - 1]).y);


                // Build a list of segments that are all unique
                for (j = 0; j < paylineSegments.Length - 1; j++)
                {
                    tempSeg.pStart = paylineSegments[j];
                    tempSeg.pEnd = paylineSegments[j + 1];

                    bCanDraw = true;
                    for (k = 0; bCanDraw == true && k < pCurrentTotalSegs.Size(); k++)
                    {
                        if (pCurrentTotalSegs[k].pStart.Equals(tempSeg.pStart) && pCurrentTotalSegs[k].pEnd.Equals(tempSeg.pEnd))
                        {
                            bCanDraw = false;
                            // Place the payline number into wild symbols in the chronology they're going to be drawn,
                            // should ensure consistent payline colors throughout
                            tempSeg = pCurrentTotalSegs[k];
                            // Payline indices choose a uv strip in bands: 0–14, 15–29, 30–44, and
                            // 45 or more.
                            if (paylines[i] < 15)
                            {
                                tempSeg.uvRect = new PhantomRect(0.828125f, 0.53125f, 0,
                                                                    0.125f);
                            }
                            else if (paylines[i] < 30)
                            {
                                tempSeg.uvRect = new PhantomRect(0.8515625f, 0.53125f, 0f,
                                                                0.125f);
                            }
                            else if (paylines[i] < 45)
                            {
                                tempSeg.uvRect = new PhantomRect(7.0f / 8.0f, 0.53125f, 0f,
                                                                0.125f);
                            }
                            else
                            {
                                tempSeg.uvRect = new PhantomRect(0.8984375f, 0.53125f, 0.0078125f,
                                                                    0.125f);
                            }
                            pCurrentTotalSegs[k] = tempSeg;
                        }
                    }

                    if (bCanDraw)
                    {
                        // Segment quads use the fixed thickness 0.0140625 passed here rather than
                        // paylineThickness.
                        tempSeg.pPaylineQuad = GetQuad(tempSeg.pStart, tempSeg.pEnd, 0.0140625f);
                        if (paylines[i] < 15)
                        {
                            tempSeg.uvRect = new PhantomRect(0.828125f, 0.53125f, 0,
                                                                0.125f);
                        }
                        else if (paylines[i] < 30)
                        {
                            tempSeg.uvRect = new PhantomRect(0.8515625f, 0.53125f, 0f,
                                                            0.125f);
                        }
                        else if (paylines[i] < 45)
                        {
                            tempSeg.uvRect = new PhantomRect(7.0f / 8.0f, 0.53125f, 0f,
                                                            0.125f);
                        }
                        else
                        {
                            tempSeg.uvRect = new PhantomRect(0.8984375f, 0.53125f, 0.0078125f,
                                                                0.125f);
                        }
                        pCurrentTotalSegs.Add(tempSeg);
                    }
                }
            }
        }

        protected void DrawCurrentComposite()
        {
            int i;
            PhantomPoint[] paylinePts = new PhantomPoint[4];

            for (i = 0; i < pCurrentTotalSegs.Size(); i++)
            {
                paylinePts[0] = pCurrentTotalSegs[i].pPaylineQuad.points[0];
                paylinePts[1] = pCurrentTotalSegs[i].pPaylineQuad.points[1];
                paylinePts[2] = pCurrentTotalSegs[i].pPaylineQuad.points[2];
                paylinePts[3] = pCurrentTotalSegs[i].pPaylineQuad.points[3];
            }
        }

        /// <summary>
        /// Lets the highlighter update, then sets currentPayline to -1 so the next DrawPayline with
        /// any index of 0 or more rebuilds. Emptying currentCompositeLines gives the next non-empty
        /// composite list a different count, which triggers a refresh. pCurrentTotalSegs is not
        /// cleared here.
        /// </summary>
        public void Reset()
        {
            UpdateHighlighter();
            currentPayline = -1;
            this.currentCompositeLines.Clear();
        }
    }
}
