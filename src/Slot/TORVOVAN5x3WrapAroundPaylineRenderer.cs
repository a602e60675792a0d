/*
 * Draws win highlights for a five-reel slot whose paylines can start on any reel and wrap past
 * reel 4 back to reel 0. RefreshPayline maps each block of twenty payline indices to a starting
 * reel and draws one paybox per winning symbol, stepping right modulo five. DrawPayline calls it
 * and then tracks the current payline. DrawReversePayline counts from reel 4 leftward, picks a
 * win-sized animation when the payline changes, and draws a cached quad array for the line.
 * currentPayline and fLastPaylineChangedTime are the shared state, and ClipQuadToPayBox trims a
 * line quad to the paybox of the last symbol in the run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public partial class TORVOVAN5x3WrapAroundPaylineRenderer : TORVOVANPaylineRenderer
    {
        protected PhantomTileMap bigWinPaylineTilemap;
        protected PhantomTileMap mediumWinPaylineTilemap;

        protected PhantomSprite offScreenSprite;
        protected PhantomSprite[] bigWinParticleSprites = new PhantomSprite[5];
        protected PhantomSprite[] mediumWinParticleSprites = new PhantomSprite[5];
        protected PhantomSprite[] smallWinParticleSprites = new PhantomSprite[5];
        protected PhantomSprite[,] pSprWinBoxes = new PhantomSprite[5, 4];

        protected RenderTransform lastDrawnPaylineTransform = new RenderTransform();

        /// <summary>
        /// currentPayline starts at -1, which no non-negative payline equals, so the first
        /// DrawPayline or DrawReversePayline call takes the change branch. slotType and
        /// numberOfLines are assigned again after the base constructor has received them.
        /// </summary>
        public TORVOVAN5x3WrapAroundPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture torvovanInnerPaybox, PhantomTexture torvovanOuterPaybox,
                PhantomTileMap paylineAnimTileMap, SlotTypes slotType, int numberOfLines)
            : base(paylineDrawable, torvovanInnerPaybox, torvovanOuterPaybox, paylineAnimTileMap, slotType, numberOfLines)
        {
            this.slotType = slotType;
            currentPayline = -1;
            this.numberOfLines = numberOfLines;
        }

        /// <summary>
        /// Always redraws the paybox run through RefreshPayline first, passing winAmount as int.
        /// currentPayline is then updated when the payline differs or more than 1000 ms have passed
        /// since fLastPaylineChangedTime, which SetLastPaylineChangedTime5x4 stamps.
        /// </summary>
        public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
        {
            RefreshPayline(payline, symbolCount, (int)winAmount, useOffset);
            if (currentPayline != payline || PhantomUtil.PhantomGetTimeMS() - fLastPaylineChangedTime > 1000)
            {
                currentPayline = payline;

            }
        }

        /// <summary>
        /// Draws the inner paybox texture centred on the symbol at this reel and row, tinted with
        /// color through a fresh transform; winAmount does not affect the result.
        /// </summary>
        public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
        {
            RenderTransform tempTransform = new RenderTransform();
            tempTransform.color = color;
            torvovanInnerPaybox.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), tempTransform);
        }

        public void DrawReversePayline(int payline, int symbolCount, long winAmount, bool useOffset)
        {
            // The animation is chosen only when the payline changes, so repeated calls for the
            // same line keep the running animation. Tiers by winAmount: 100 or more plays frames
            // 0–31, 50–99 plays frames 32–63 and 25–49 plays frames 64–94, each looping with the
            // same rate argument of 24; below 25 the animation stops.
            if (currentPayline != payline)
            {
                currentPayline = payline;
                if (animatingPaylineTileMap != null)
                {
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
            // The quad array is looked up by payline, symbol count and win amount, plus a name
            // that differs in free-spin mode. CreateReversePaylineQuadArray is passed in to build
            // it when needed, and a null result skips drawing.
            PhantomQuadArrayMeshRenderable pqa = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(new long[3] { (long)payline, (long)symbolCount, (long)winAmount }, (m_freeSpinMode ? "freespin_reverse_payline_" : "reverse_payline_") + payline + "-" + symbolCount,
                    new GameRenderer.CreateQuadArrayDelegate(CreateReversePaylineQuadArray));
            if (pqa != null)
            {
                pqa.Draw(null, null);
            }

            // Reels are counted from the right, so i = 0 is reel 4. A 3-symbol win boxes reels 4,
            // 3 and 2, using the shape's row for each of those reels.
            for (int i = 0; i < symbolCount; i++)
            {
                int currentRow = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(4 - i);
                DrawPaybox(4 - i, currentRow, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
            }

        }

        /// <summary>
        /// Records the time that DrawPayline compares against its 1000 ms window.
        /// </summary>
        public virtual void SetLastPaylineChangedTime5x4()
        {
            fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
        }

        public override void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
        {
            // A zero count has no last symbol to clip against.
            if (symbolCount == 0) { return; }
            PaylineShape paylineShape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
            // The paybox is built around the midpoint of the last symbol in the run, which is reel
            // symbolCount - 1 at the row the shape gives there. It is then moved in y by a fixed
            // amount.
            PhantomPoint point = SlotUtilityFunctions.GetSymbolMidPosition(symbolCount - 1, paylineShape.GetRowForReel(symbolCount - 1), slotType);
            PhantomRect paybox = new PhantomRect(point.x - (SlotUtilityFunctions.GetPayboxWidth(slotType) / 2.0f), point.y - (SlotUtilityFunctions.GetPayboxHeight(slotType) / 2.0f) - 0.06944445f,
                    SlotUtilityFunctions.GetPayboxWidth(slotType), SlotUtilityFunctions.GetPayboxHeight(slotType));

            int i;
            int j;
            // Chooses which end of the quad to move. If corner 0 lies left of the paybox, corners
            // 1 and 2 take the intersections; otherwise corners 0 and 3 do.
            if (quad.points[0].x < paybox.x)
            {
                i = 1;
                j = 2;
            }
            else
            {
                i = 0;
                j = 3;
            }

            // Edges 0-1 and 3-2 are tested against the paybox's left side, then its right, top and
            // bottom sides in turn. A result with x or y equal to -1 counts as no hit. Each later
            // test reads the corners already moved, and a later hit overrides an earlier one.
            PhantomPoint newPoint = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
                    paybox.x, paybox.y, paybox.x, paybox.y + paybox.h, true);
            PhantomPoint newPoint2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
                    paybox.x, paybox.y, paybox.x, paybox.y + paybox.h, true);
            if (newPoint.x != -1 && newPoint.y != -1)
            {
                quad.points[i].x = newPoint.x;
                quad.points[i].y = newPoint.y;
            }
            if (newPoint2.x != -1 && newPoint2.y != -1)
            {
                quad.points[j].x = newPoint2.x;
                quad.points[j].y = newPoint2.y;
            }

            newPoint = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
                    paybox.x + paybox.w, paybox.y, paybox.x + paybox.w, paybox.y + paybox.h, true);
            newPoint2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
                    paybox.x + paybox.w, paybox.y, paybox.x + paybox.w, paybox.y + paybox.h, true);
            if (newPoint.x != -1 && newPoint.y != -1)
            {
                quad.points[i].x = newPoint.x;
                quad.points[i].y = newPoint.y;
            }
            if (newPoint2.x != -1 && newPoint2.y != -1)
            {
                quad.points[j].x = newPoint2.x;
                quad.points[j].y = newPoint2.y;
            }

            newPoint = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
                    paybox.x, paybox.y, paybox.x + paybox.w, paybox.y, true);
            newPoint2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
                    paybox.x, paybox.y, paybox.x + paybox.w, paybox.y, true);
            if (newPoint.x != -1 && newPoint.y != -1)
            {
                quad.points[i].x = newPoint.x;
                quad.points[i].y = newPoint.y;
            }
            if (newPoint2.x != -1 && newPoint2.y != -1)
            {
                quad.points[j].x = newPoint2.x;
                quad.points[j].y = newPoint2.y;
            }

            newPoint = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
                    paybox.x, paybox.y + paybox.h, paybox.x + paybox.w, paybox.y + paybox.h, true);
            newPoint2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
                    paybox.x, paybox.y + paybox.h, paybox.x + paybox.w, paybox.y + paybox.h, true);
            if (newPoint.x != -1 && newPoint.y != -1)
            {
                quad.points[i].x = newPoint.x;
                quad.points[i].y = newPoint.y;
            }
            if (newPoint2.x != -1 && newPoint2.y != -1)
            {
                quad.points[j].x = newPoint2.x;
                quad.points[j].y = newPoint2.y;
            }
        }

        /// <summary>
        /// Every payline is reported as not left-sided.
        /// </summary>
        public override bool IsLeftSidePayline(int payline)
        {
            return false;
        }

        /// <summary>
        /// Payline indices map to a starting reel in blocks of twenty: 0–19 start at reel 0, 20–39
        /// at reel 1, and so on up to 80–99 at reel 4. Indices of 100 or more keep reel 0.
        /// </summary>
        public void RefreshPayline(int payline, int symbolCount, int winAmount, bool useOffset)
        {
            PaylineShape paylineShape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
            int i = 0;
            int wrappedReelForDrawing = 0;

            if (payline < 20)
            {
                wrappedReelForDrawing = 0;
            }
            else if (payline < 40)
            {
                wrappedReelForDrawing = 1;
            }
            else if (payline < 60)
            {
                wrappedReelForDrawing = 2;
            }
            else if (payline < 80)
            {
                wrappedReelForDrawing = 3;
            }
            else if (payline < 100)
            {
                wrappedReelForDrawing = 4;
            }

            // The colour is looked up with a fixed line count of 20.
            PhantomColor paylineColor = SlotUtilityFunctions.GetPaylineColor(payline, slotType, 20);

            // The reel advances modulo 5 while the row comes from the shape's reel i. For example,
            // payline 73 with 4 symbols starts at reel 3 and boxes reels 3, 4, 0 and 1, using the
            // shape's rows for reels 0 to 3.
            for (i = 0; i < symbolCount; i++)
            {
                DrawPaybox((wrappedReelForDrawing + i) % 5, paylineShape.GetRowForReel(i), winAmount, paylineColor);
            }
        }
    }
}
