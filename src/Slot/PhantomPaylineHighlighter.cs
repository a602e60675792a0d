/*
 * Draws a pulsing outline over the winning symbols of a payline or of a scatter pattern, and
 * caches one mesh per layout. CreateHighlight works out open or closed corners from the row shape
 * that GetShape gives for each reel. CreateScatterHighlight works them out from neighbouring cells
 * in a reel grid. Either method builds the quads through CreateQuadsForSymbol, or reuses a cached
 * mesh, and makes it Current. Draw then steps the colour pulse and renders Current. Base-game and
 * free-spin meshes are kept in separate dictionaries, chosen by FreeSpinsMode when a highlight is
 * requested.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public abstract class PhantomPaylineHighlighter
    {
        /// <summary>
        /// Bit flags for which corners of a symbol's left edge join the neighbouring highlight. The
        /// values 1, 2 and 4 can be OR-ed together, as the scatter path does.
        /// </summary>
        protected const int LEFT_SIDE_CLOSED = 0;
        protected const int LEFT_TOP_OPEN = 1;
        protected const int LEFT_MIDDLE_OPEN = 2;
        protected const int LEFT_BOTTOM_OPEN = 4;

        protected const int RIGHT_SIDE_CLOSED = 0;
        protected const int RIGHT_TOP_OPEN = 1;
        protected const int RIGHT_MIDDLE_OPEN = 2;
        protected const int RIGHT_BOTTOM_OPEN = 4;

        protected enum CornerTypes
        {
            TOP_LEFT,
            TOP_RIGHT,
            BOTTOM_RIGHT,
            BOTTOM_LEFT,
            COUNT
        };

        /// <summary>
        /// Backing field for bForceSymbolClosed. Writing it directly skips the cache clearing done
        /// by the property.
        /// </summary>
        public bool m_bForceSymbolClosed;

        /// <summary>
        /// Meshes for the base game, keyed by payline and then by the combined symbol-count and
        /// skip-mask key built in CreateHighlight.
        /// </summary>
        protected Dictionary<int, Dictionary<int, PhantomQuadArrayMeshRenderable>> Paylines { get; private set; }
        /// <summary>
        /// Scatter meshes keyed by the string from GetScatterKey, so identical grids share one
        /// mesh.
        /// </summary>
        protected Dictionary<string, PhantomQuadArrayMeshRenderable> Scatters { get; private set; }

        protected Dictionary<int, Dictionary<int, PhantomQuadArrayMeshRenderable>> FreeSpinPaylines { get; private set; }
        protected Dictionary<string, PhantomQuadArrayMeshRenderable> FreeSpinScatters { get; private set; }

        public bool bForceSymbolClosed
        {
            get { return m_bForceSymbolClosed; }
            // A change drops every cached mesh so later requests rebuild with the new corner rule.
            // Current is left as it is.
            set
            {
                if (value != bForceSymbolClosed)
                {
                    m_bForceSymbolClosed = value;
                    Paylines.Clear();
                    FreeSpinPaylines.Clear();
                    Scatters.Clear();
                    FreeSpinScatters.Clear();
                }
            }
        }
        protected abstract int RowCount { get; }
        protected PhantomTexture PaylineHighlighterDrawable { get; private set; }
        protected Vector2 ScreenSize { get; private set; }
        /// <summary>
        /// Set to -1 while a scatter highlight is active.
        /// </summary>
        protected int CurrentPayline { get; private set; }
        protected int WinningSymbolCount { get; private set; }
        /// <summary>
        /// Reset to 1 each time a different highlight is shown, and lowered in steps by Draw.
        /// </summary>
        protected float ColorPulseFactor { get; private set; }
        protected float LastColorPulseUpdateTime { get; private set; }
        protected PhantomQuadArrayMeshRenderable Current { get; private set; }
        protected int[,] CurrentScatterSymbols { get; private set; }
        public bool FreeSpinsMode { get; set; }


        protected PhantomPaylineHighlighter(PhantomTexture highlighterDrawable, int[,] currentScatterSymbols = null, Vector2? screenSize = null)
        {
            PaylineHighlighterDrawable = highlighterDrawable;
            // The default grid is 5 reels by 4 rows, with every cell empty (-1).
            CurrentScatterSymbols = currentScatterSymbols ?? new[,] {
				{ -1, -1, -1, -1 }, 
				{ -1, -1, -1, -1 }, 
				{ -1, -1, -1, -1 }, 
				{ -1, -1, -1, -1 }, 
				{ -1, -1, -1, -1 } 
			};
            // This must stay false here. The dictionaries do not exist yet, and the setter only
            // touches them when the value actually changes from the default false.
            bForceSymbolClosed = false;

            Paylines = new Dictionary<int, Dictionary<int, PhantomQuadArrayMeshRenderable>>();
            Scatters = new Dictionary<string, PhantomQuadArrayMeshRenderable>();
            FreeSpinPaylines = new Dictionary<int, Dictionary<int, PhantomQuadArrayMeshRenderable>>();
            FreeSpinScatters = new Dictionary<string, PhantomQuadArrayMeshRenderable>();

            Current = null;
            // Falls back to 1280x720 when no screen size is given.
            ScreenSize = screenSize.HasValue ? screenSize.Value : new Vector2(1280f, 720f);
            FreeSpinsMode = false;
        }

        /// <summary>
        /// Destroys the cached meshes of both modes. Current is not cleared by this.
        /// </summary>
        public void ResetCache()
        {
            ResetBaseCache();
            ResetFreeSpinCache();
        }

        /// <summary>
        /// Destroys each cached renderable before emptying the base dictionaries, so no mesh stays
        /// alive after its cache entry is gone.
        /// </summary>
        public void ResetBaseCache()
        {
            foreach (var newPayLineMesh in Paylines.Values)
            {
                foreach (var mesh in newPayLineMesh.Values)
                {
                    UnityEngine.Object.Destroy(mesh);
                }
            }
            foreach (var scatter in Scatters.Values)
            {
                UnityEngine.Object.Destroy(scatter);
            }

            Paylines.Clear();
            Scatters.Clear();
        }

        public void ResetFreeSpinCache()
        {
            foreach (var newPayLineMesh in FreeSpinPaylines.Values)
            {
                foreach (var mesh in newPayLineMesh.Values)
                {
                    UnityEngine.Object.Destroy(mesh);
                }
            }
            foreach (var scatter in FreeSpinScatters.Values)
            {
                UnityEngine.Object.Destroy(scatter);
            }

            FreeSpinPaylines.Clear();
            FreeSpinScatters.Clear();
        }

        /// <summary>
        /// Highlights the first symbolCount reels with none skipped. symbolCount must not exceed 5,
        /// the length of the skip array.
        /// </summary>
        public virtual void CreateHighlight(int payline, int symbolCount)
        {
            var emptyArray = new bool[5];
            CreateHighlight(payline, symbolCount, emptyArray);
        }

        /// <summary>
        /// Lights the last symbolCount reels instead of the first ones. It marks the leading 5 -
        /// symbolCount reels as skipped and builds over all five. For example, symbolCount 3 skips
        /// reels 0 and 1 and lights reels 2 to 4.
        /// </summary>
        public virtual void CreateReverseHighlight(int payline, int symbolCount)
        {
            var emptyArray = new bool[5];
            for (var i = 0; i < 5 - symbolCount; i++)
            {
                emptyArray[i] = true;
            }

            CreateHighlight(payline, 5, emptyArray);
        }

        /// <summary>
        /// bSkipSymbol needs at least symbolCount entries. A skipped reel gets no quads, and the
        /// reel after it gets a closed left side.
        /// </summary>
        public virtual void CreateHighlight(int payline, int symbolCount, bool[] bSkipSymbol)
        {
            CurrentPayline = payline;
            WinningSymbolCount = symbolCount;

            var paylines = FreeSpinsMode ? FreeSpinPaylines : Paylines;
            PhantomQuadArrayMeshRenderable current = null;
            Dictionary<int, PhantomQuadArrayMeshRenderable> lines;
            // Inner key holds the count in the low bits and the skipped reels as high bits.
            var cacheKey = symbolCount;
            for (var i = 0; i < symbolCount; i++)
            {
                // Example: symbolCount 3 with reel 0 skipped gives 3 | 65536 = 65539.
                if (bSkipSymbol[i])
                    cacheKey |= 1 << (16 + i);
            }
            // Same payline, count and skipped reels as the mesh already shown: keep it and leave
            // the pulse running.
            if (paylines.TryGetValue(payline, out lines) && lines.TryGetValue(cacheKey, out current) && current == Current)
            {
                return;
            }

            // Reached when a different highlight is requested, so the pulse restarts from full
            // strength.
            ColorPulseFactor = 1.0f;
            LastColorPulseUpdateTime = PhantomUtil.PhantomGetTimeMS();

            // A cached mesh that is not the one shown becomes Current without being rebuilt.
            if (current != null)
            {
                Current = current;
                return;
            }


            var leftCornerOpen = LEFT_SIDE_CLOSED;
            // rightCornerOpen is also used as scratch space for the difference with the previous
            // reel. It is always overwritten in the right-side step before use.
            var rightCornerOpen = LEFT_SIDE_CLOSED;

            var quads = new List<Vector2[]>();
            var uvs = new List<Rect>();

            int[] shape = GetShape(payline);

            for (int i = 0; i < symbolCount; i++)
            {
                if (bSkipSymbol[i])
                    continue;

                //LEFT SIDE
                if (i == 0)
                {
                    leftCornerOpen = LEFT_SIDE_CLOSED;
                }
                else
                {
                    // A difference of 1, -1 or 0 between neighbouring reels' rows opens the left
                    // edge at top, bottom or middle. Any larger jump keeps it closed. For example,
                    // rows 2 after 1 give 1, so LEFT_TOP_OPEN.
                    rightCornerOpen = shape[i] - shape[i - 1];
                    if (bSkipSymbol[i - 1])
                    {
                        leftCornerOpen = LEFT_SIDE_CLOSED;
                    }
                    else if (rightCornerOpen <= -2 || rightCornerOpen >= 2)
                    {
                        leftCornerOpen = LEFT_SIDE_CLOSED;
                    }
                    else if (rightCornerOpen == 1)
                    {
                        leftCornerOpen = LEFT_TOP_OPEN;
                    }
                    else if (rightCornerOpen == -1)
                    {
                        leftCornerOpen = LEFT_BOTTOM_OPEN;
                    }
                    else if (rightCornerOpen == 0)
                    {
                        leftCornerOpen = LEFT_MIDDLE_OPEN;
                    }
                }

                //RIGHT SIDE
                if (i == symbolCount - 1)
                {
                    rightCornerOpen = RIGHT_SIDE_CLOSED;
                }
                else
                {
                    // The same rule is applied against the next reel. It does not check whether
                    // that next reel is skipped.
                    rightCornerOpen = shape[i] - shape[i + 1];

                    if (rightCornerOpen <= -2 || rightCornerOpen >= 2)
                    {
                        rightCornerOpen = RIGHT_SIDE_CLOSED;
                    }
                    else if (rightCornerOpen == 1)
                    {
                        rightCornerOpen = RIGHT_TOP_OPEN;
                    }
                    else if (rightCornerOpen == -1)
                    {
                        rightCornerOpen = RIGHT_BOTTOM_OPEN;
                    }
                    else if (rightCornerOpen == 0)
                    {
                        rightCornerOpen = RIGHT_MIDDLE_OPEN;
                    }
                }

                // When forced closed, every symbol is drawn as a separate box whatever the payline
                // shape.
                if (bForceSymbolClosed)
                {
                    leftCornerOpen = LEFT_SIDE_CLOSED;
                    rightCornerOpen = RIGHT_SIDE_CLOSED;
                }

                CreateQuadsForSymbol(i, shape[i], leftCornerOpen, rightCornerOpen, false, false, quads, uvs);
            }

            // The mesh name carries the payline and count. The cache key, not the name, tells skip
            // variants apart.
            Current = PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(
                "Payline Highlighter [" + CurrentPayline + ", " + WinningSymbolCount + "]",
                PaylineHighlighterDrawable.texture,
                quads.ToArray(),
                uvs.ToArray(),
                GetColor(),
                ScreenSize
                );

            Dictionary<int, PhantomQuadArrayMeshRenderable> symbolCountDict = null;
            // One inner dictionary per payline, keyed by winning symbol count and skipped reels;
            // Add throws if this pair is already cached, which the early returns above prevent.
            if (!paylines.TryGetValue(CurrentPayline, out symbolCountDict))
            {
                symbolCountDict = new Dictionary<int, PhantomQuadArrayMeshRenderable>();
                paylines.Add(CurrentPayline, symbolCountDict);
            }
            symbolCountDict.Add(cacheKey, Current);
        }

        public virtual void CreateScatterHighlight(int[,] reelPositions)
        {
            CreateScatterHighlight(reelPositions, false);
        }

        /// <summary>
        /// With bLockClosedSides, every marked cell is drawn with closed sides, and
        /// bForceSymbolClosed is not consulted.
        /// </summary>
        public virtual void CreateScatterHighlight(int[,] reelPositions, bool bLockClosedSides)
        {
            // The key is built from the whole grid, so any change in any cell gives a separate
            // cached mesh.
            var key = GetScatterKey(reelPositions);

            CurrentPayline = -1;
            WinningSymbolCount = -1;

            var dict = FreeSpinsMode ? FreeSpinScatters : Scatters;
            PhantomQuadArrayMeshRenderable current;
            // Same check as in CreateHighlight: a grid already on screen keeps its mesh and its
            // pulse phase.
            if (dict.TryGetValue(key, out current) && current == Current)
            {
                return;
            }

            ColorPulseFactor = 1.0f;
            LastColorPulseUpdateTime = PhantomUtil.PhantomGetTimeMS();

            if (current != null)
            {
                Current = current;
                return;
            }

            var quads = new List<Vector2[]>();
            var uvs = new List<Rect>();

            int leftType = 0;
            int rightType = 0;

            bool leftSymbolScatter = false;
            bool rightSymbolScatter = false;
            for (int col = 0; col < 5; col++)
            {
                for (int row = 0; row < RowCount; row++)
                {
                    // Every visited cell is copied into CurrentScatterSymbols, empty cells
                    // included, up to RowCount rows per reel.
                    CurrentScatterSymbols[col, row] = reelPositions[col, row];
                    if (reelPositions[col, row] == -1)
                        continue;

                    leftType = 0;
                    rightType = 0;

                    leftSymbolScatter = false;
                    rightSymbolScatter = false;
                    if (row > 0)
                    {
                        // Reports whether the cells directly above and below are also marked (not
                        // -1), so CreateQuadsForSymbol can join vertically adjacent scatters.
                        leftSymbolScatter = !(reelPositions[col, row - 1] == -1);
                    }
                    // The lower-neighbour check uses a fixed limit of row 3 rather than RowCount.
                    if (row < 3)
                    {
                        rightSymbolScatter = !(reelPositions[col, row + 1] == -1);
                    }

                    if (bLockClosedSides)
                    {
                        CreateQuadsForSymbol(col, row + 1, leftType, rightType, leftSymbolScatter, rightSymbolScatter, quads, uvs);
                    }
                    else
                    {
                        if (col != 0)
                        {
                            // Sides open toward a neighbouring reel only where that neighbour's
                            // cell holds exactly 0. Flags from the same, upper and lower rows are
                            // OR-ed. For example, 0 at the same row and the row above gives 2 | 1
                            // = 3.
                            if (reelPositions[col - 1, row] == 0)
                            {
                                leftType |= LEFT_MIDDLE_OPEN;
                            }
                            if (row != 0 && reelPositions[col - 1, row - 1] == 0)
                            {
                                leftType |= LEFT_TOP_OPEN;
                            }
                            if (row != RowCount - 1 && reelPositions[col - 1, row + 1] == 0)
                            {
                                leftType |= LEFT_BOTTOM_OPEN;
                            }
                        }
                        if (col != 4)
                        {
                            if (reelPositions[col + 1, row] == 0)
                            {
                                rightType |= RIGHT_MIDDLE_OPEN;
                            }
                            if (row != 0 && reelPositions[col + 1, row - 1] == 0)
                            {
                                rightType |= RIGHT_TOP_OPEN;
                            }
                            if (row != RowCount - 1 && reelPositions[col + 1, row + 1] == 0)
                            {
                                rightType |= RIGHT_BOTTOM_OPEN;
                            }
                        }

                        if (bForceSymbolClosed)
                        {
                            leftType = LEFT_SIDE_CLOSED;
                            rightType = RIGHT_SIDE_CLOSED;
                        }

                        // The row is passed as row + 1 here, whereas the payline path passes shape
                        // values directly.
                        CreateQuadsForSymbol(col, row + 1, leftType, rightType, leftSymbolScatter, rightSymbolScatter, quads, uvs);
                    }
                }
            }

            // A grid with no marked cells builds nothing and caches nothing, and Current becomes
            // null so Draw shows nothing.
            if (quads.Count > 0)
            {
                Current = PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(
                    "Scatter Highlighter " + key,
                    PaylineHighlighterDrawable.texture,
                    quads.ToArray(),
                    uvs.ToArray(),
                    GetColor(),
                    ScreenSize
                    );

                dict.Add(key, Current);
            }
            else
            {
                Current = null;
            }
        }
        public virtual void Update()
        {
        }

        /// <summary>
        /// Draw does nothing until a highlight has set Current.
        /// </summary>
        public virtual void Draw()
        {
            if (Current == null)
                return;

            // Every frame more than 50 ms after the last step lowers the pulse by 0.15: 1.0, 0.85,
            // ... 0.10, then -0.05 wraps back to 1. That is seven steps per cycle.
            if ((float)(PhantomUtil.PhantomGetTimeMS() - LastColorPulseUpdateTime) > 50f)
            {
                ColorPulseFactor -= 0.15f;
                if (ColorPulseFactor < 0f)
                {
                    ColorPulseFactor = 1f;
                }
                LastColorPulseUpdateTime = PhantomUtil.PhantomGetTimeMS();
            }

            // The colour is fetched from GetColor again on every draw, after any pulse step.
            Current.Color = GetColor();
            Current.Draw(null, null);
        }
        /// <summary>
        /// Destroys the GameObjects of base-game meshes only. The free-spin dictionaries are left
        /// untouched.
        /// </summary>
        public virtual void OnDestroy()
        {
            foreach (var newPayLineMesh in Paylines.Values)
            {
                foreach (var mesh in newPayLineMesh.Values)
                {
                    UnityEngine.Object.Destroy(mesh.GameObject);
                }
            }
            Paylines.Clear();

            foreach (var scatter in Scatters.Values)
            {
                UnityEngine.Object.Destroy(scatter.GameObject);
            }
            Scatters.Clear();
        }
        /// <summary>
        /// Hides the highlight but keeps the caches. The next request finds a cached mesh that
        /// differs from the null Current, so it reuses it and restarts the pulse.
        /// </summary>
        public virtual void OnApplicationFocus()
        {
            Current = null;
        }

        public virtual void ResetCurrentPayline()
        {
            CurrentPayline = -1;
            Current = null;
        }

        /// <summary>
        /// Returns four corners around centre p, each half a width and half a height away, in the
        /// order +x-y, +x+y, -x+y, -x-y.
        /// </summary>
        protected virtual Vector2[] CreateCornerQuad(PhantomPoint p, float width, float height)
        {
            return new Vector2[]{   new Vector2(p.x+width/2, p.y -height/2),
								    new Vector2(p.x+width/2,p.y+height/2),
								    new Vector2(p.x-width/2, p.y+height/2),
								    new Vector2(p.x-width/2, p.y-height/2)
							    };
        }

        /// <summary>
        /// Example: the grid {{1,-1},{0,2}} yields "[[1, -1], [0, 2]". Each Substring trims the
        /// trailing ", " left by the loops.
        /// </summary>
        protected virtual string GetScatterKey(int[,] reelPositions)
        {
            var output = "[";
            for (var i = 0; i < reelPositions.GetLength(0); i++)
            {
                output += "[";
                for (var j = 0; j < reelPositions.GetLength(1); j++)
                {
                    output += reelPositions[i, j] + ", ";
                }
                output = output.Substring(0, output.Length - 2);
                output += "], ";
            }
            output = output.Substring(0, output.Length - 2);
            return output;
        }

        protected abstract int[] GetShape(int payline);
        protected abstract void CreateQuadsForSymbol(int reel, int row, int leftType, int rightType, bool bHasScatterSymbolAbove, bool bHasScatterSymbolBelow, List<Vector2[]> quads, List<Rect> uvs);
        protected abstract Color32 GetColor();
    }
}
