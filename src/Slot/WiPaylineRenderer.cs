/*
 * Draws slot-game payline overlays: solid lines with payboxes on the symbols they cross, and
 * payboxes alone for symbol-based wins. Setup runs in two coroutines on InitCoroutineQueue:
 * InitAssetBundles loads sounds and textures from the bundle, then LoadAssets wraps them and
 * finally registers the slot event listeners. The event handlers only record state (the current
 * list of winning lines, solid-line counts, the per-bet flag), and Draw reads that state every
 * frame to choose what to render. GetQuad, GetLineIntersection and the two clip methods are
 * geometry helpers for shaping line quads against symbol boxes.
 */
namespace RENNOTIA.Foundation.Slot
{
    using System.Collections;
    using UnityEngine;

    public partial class WiPaylineRenderer : PaylineRenderer
    {
        /// <summary>
        /// Version passed to PhantomAssetBundle.Init together with the bundle file name and
        /// resource path.
        /// </summary>
        public static int WiPaylineRendererBundleVersion = 1;
        public static string WiPaylineRendererResourcePath = "OriginalIP2014BaseSlotAssets/BundleAssets/";
        /// <summary>
        /// Loaded from the "PayBox_Grey" and "PayBox" images in InitAssetBundles; both must be
        /// non-null before InitPhantomTextures runs.
        /// </summary>
        protected Texture2D paylineTexture = null;
        protected Texture2D payboxTexture = null;
        /// <summary>
        /// Wrappers sized to the textures' pixel dimensions; payboxDrawable is what DrawPaybox and
        /// DrawPayline draw.
        /// </summary>
        protected PhantomTexture paylineDrawable = null;
        protected PhantomTexture payboxDrawable = null;
        private SlotGameDisplayConfiguration displayConfiguration = null;
        private SlotPaylineConfiguration paylineConfiguration = null;
        /// <summary>
        /// List taken from the latest SHOW_SINGLE_LINE or SHOW_WINNING_LINE event; Draw indexes
        /// into it.
        /// </summary>
        private PhantomArrayList<WinningLineInfo> currentWinningLines;
        /// <summary>
        /// Line highlighted when no solid lines are shown; set by SHOW_WINNING_LINE and nulled by
        /// CLEAR_WINNING_LINES.
        /// </summary>
        private WinningLineInfo currentWinningLine;
        /// <summary>
        /// -1 means no index yet; Draw replaces it with 0 the first time it shows a single solid
        /// line.
        /// </summary>
        private int iCurrentSolidLineToShow = -1;
        /// <summary>
        /// Any value above zero makes Draw show solid lines instead of currentWinningLine.
        /// </summary>
        private int nSolidLinesToShow = 0;
        /// <summary>
        /// Count from the previous SHOW_SINGLE_LINE event, so a cycle sound plays only when the
        /// count changes.
        /// </summary>
        private int nOldSolidLinesCount;
        /// <summary>
        /// True after CHANGE_PAYLINES_BET and false after SPIN_STARTED; when true, Draw shows
        /// payline indices 0..n-1 instead of lines from the winning list.
        /// </summary>
        private bool bShowingLinesPerBet = false;
        private PhantomAssetBundle bundle;
        /// <summary>
        /// Indexed by count % 10; slot i holds the sound loaded as "line" + (i + 1), so a count of
        /// 3 plays "line4" and a count of 10 plays "line1".
        /// </summary>
        private PhantomSample[] pSample_QuickCycle = new PhantomSample[10];
        /// <summary>
        /// Played instead of a cycle sound once the solid-line count equals the size of the winning
        /// list.
        /// </summary>
        private PhantomSample pSample_QuickCycleStinger;

        /// <summary>
        /// Only stores the configurations; StartAssetInitSequence must run before Draw can use any
        /// texture.
        /// </summary>
        public WiPaylineRenderer(SlotGameDisplayConfiguration configuration, SlotPaylineConfiguration paylineConfiguration)
        {
            displayConfiguration = configuration;
            this.paylineConfiguration = paylineConfiguration;
        }

        /// <summary>
        /// Unregisters the five handlers after base teardown so events stop changing state on a
        /// deinitialized renderer.
        /// </summary>
        public override void DeInit()
        {
            base.DeInit();
            RemoveSlotEventListeners();
        }

        public void StartAssetInitSequence()
        {
            // Needs an active scene object named "ParentObject" with a GameRenderer;
            // GameObject.Find returns null otherwise and the GetComponent call throws.
            InitCoroutineQueue.Init(GameObject.Find("ParentObject").GetComponent<GameRenderer>());
            // Bundle loaders are queued ahead of LoadAssets, because InitPhantomTextures reads the
            // textures they load.
            AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(LoadAssets());
        }

        /// <summary>
        /// Virtual so a subclass can queue further bundle loaders at this point in the sequence.
        /// </summary>
        public virtual void AddInitAssetBundlesMethods()
        {
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Creates the bundle, waits until it can load, loads ten cycle sounds, the stinger and
        /// both textures, unloads the bundle, then tells the queue this step has ended.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            this.bundle = new PhantomAssetBundle();
            this.bundle.Init("WiPaylineRenderer.unity3d", WiPaylineRendererBundleVersion, WiPaylineRendererResourcePath);
            // A do-while, so the coroutine yields at least one frame even when the bundle is ready
            // at once.
            do
            {
                yield return null;
            }
            while (!this.bundle.ReadyForLoad());
            string str_PaylineSoundsDir = "Sounds/Paylines/";
            // Loads "line1" through "line10" from the payline sounds folder into slots 0 to 9.
            for (int i = 0; i < 10; i++)
            {
                this.pSample_QuickCycle[i] = new PhantomSample();
                this.pSample_QuickCycle[i].LoadSound(this.bundle, str_PaylineSoundsDir + "line" + (i + 1));
            }
            this.pSample_QuickCycleStinger = new PhantomSample();
            this.pSample_QuickCycleStinger.LoadSound(this.bundle, str_PaylineSoundsDir + "stinger");
            this.paylineTexture = this.bundle.Load<Texture2D>("PayBox_Grey", "Gfx/");
            this.payboxTexture = this.bundle.Load<Texture2D>("PayBox", "Gfx/");
            // Every load happens before this call; later loads would need a new bundle.
            this.bundle.Unload();
            // Tells InitCoroutineQueue that this coroutine has finished.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Spreads setup over several frames, yielding once after each stage; listeners are
        /// registered in the last stage, so events sent earlier are not seen by this renderer.
        /// </summary>
        public IEnumerator LoadAssets()
        {
            this.InitPhantomTextures();
            yield return null;
            this.InitPhantomTileMaps();
            yield return null;
            this.InitAnimatingTileMaps();
            yield return null;
            this.InitPhantomSprites();
            yield return null;
            this.InitAllOtherAssets();
            yield return null;
            this.InitPostAssetVariables();
            yield return null;
            InitCoroutineQueue.EndInitCoroutine();
        }

        public virtual void InitPhantomTextures()
        {
            // Throws if InitAssetBundles has not assigned the textures yet.
            this.paylineDrawable = new PhantomTexture(this.paylineTexture, (float) this.paylineTexture.width, (float) this.paylineTexture.height);
            this.payboxDrawable = new PhantomTexture(this.payboxTexture, (float) this.payboxTexture.width, (float) this.payboxTexture.height);
        }

        /// <summary>
        /// Empty hooks, called in order by LoadAssets, for subclasses to build extra assets.
        /// </summary>
        public virtual void InitPhantomTileMaps()
        {
        }

        public virtual void InitAnimatingTileMaps()
        {
        }

        public virtual void InitPhantomSprites()
        {
        }

        public virtual void InitAllOtherAssets()
        {
        }

        /// <summary>
        /// Registers the slot event listeners as the final stage of LoadAssets, after base setup.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            this.AddSlotEventListeners();
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
        }

        /// <summary>
        /// Maps five event types to their handlers; RemoveSlotEventListeners undoes the same five.
        /// </summary>
        public override void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_SINGLE_LINE, new SlotEventDispatcher.EventHandler(this.HandleSingleSolidLine));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, new SlotEventDispatcher.EventHandler(this.HandleNewWinningLine));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, new SlotEventDispatcher.EventHandler(this.HandleClearWinningLines));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, new SlotEventDispatcher.EventHandler(this.HandleSpinStarted));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_PAYLINES_BET, new SlotEventDispatcher.EventHandler(this.HandleChangePaylines));
        }

        public override void RemoveSlotEventListeners()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_SINGLE_LINE, new SlotEventDispatcher.EventHandler(this.HandleSingleSolidLine));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, new SlotEventDispatcher.EventHandler(this.HandleNewWinningLine));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, new SlotEventDispatcher.EventHandler(this.HandleClearWinningLines));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, new SlotEventDispatcher.EventHandler(this.HandleSpinStarted));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_PAYLINES_BET, new SlotEventDispatcher.EventHandler(this.HandleChangePaylines));
        }

        /// <summary>
        /// Stores the event's list, index and count, then picks a sound: none when the list holds
        /// only scatter entries, the stinger when the count equals the list size, otherwise the
        /// cycle sound for the new count if it differs from the old one. With a list of 5, counts 2
        /// then 3 play slot 3, a repeated 3 plays nothing, and 5 plays the stinger.
        /// </summary>
        public void HandleSingleSolidLine(SlotEvent e)
        {
            SlotEventShowSinglePayline payline = (SlotEventShowSinglePayline) e;
            this.nOldSolidLinesCount = this.nSolidLinesToShow;
            this.currentWinningLines = payline.currentWinningLines;
            this.iCurrentSolidLineToShow = payline.currentPaylineIndex;
            this.nSolidLinesToShow = payline.nLinesToShow;
            // An empty list counts as not only scatters here, so sounds still play for it.
            if (!this.DoesListOfLinesHaveOnlyScatters(this.currentWinningLines))
            {
                if (this.nSolidLinesToShow == this.currentWinningLines.Size())
                {
                    this.pSample_QuickCycleStinger.Play();
                }
                else if (this.nOldSolidLinesCount != this.nSolidLinesToShow)
                {
                    this.pSample_QuickCycle[this.nSolidLinesToShow % 10].Play();
                }
            }
        }

        /// <summary>
        /// Selects the entry at currentShowingIndex when the list is non-empty; an empty list
        /// leaves the previous line in place. Zeroing the solid-line state makes Draw switch to
        /// winning-line mode.
        /// </summary>
        public void HandleNewWinningLine(SlotEvent e)
        {
            SlotEventShowWinningLine line = (SlotEventShowWinningLine) e;
            if (line.winningLines.Size() > 0)
            {
                this.currentWinningLines = line.winningLines;
                this.currentWinningLine = this.currentWinningLines[line.currentShowingIndex];
            }
            this.iCurrentSolidLineToShow = -1;
            this.nSolidLinesToShow = 0;
            this.nOldSolidLinesCount = 0;
        }

        public void HandleClearWinningLines(SlotEvent e)
        {
            // Only the single line is cleared; currentWinningLines stays for later solid-line
            // drawing.
            this.currentWinningLine = null;
        }

        public void HandleSpinStarted(SlotEvent e)
        {
            this.bShowingLinesPerBet = false;
        }

        public void HandleChangePaylines(SlotEvent e)
        {
            this.bShowingLinesPerBet = true;
        }

        /// <summary>
        /// Builds a rectangle of the given thickness around a segment, offsetting each end by half
        /// the thickness along the perpendicular (angle + 90 degrees). Corners come in the order
        /// start-, end-, end+, start+, so edges 0→1 and 3→2 are the long sides. For (0,0) to
        /// (10,10) with thickness 2 the corners are about (0.71,-0.71), (10.71,9.29), (9.29,10.71),
        /// (-0.71,0.71).
        /// </summary>
        public Quad GetQuad(PhantomPoint startPos, PhantomPoint endPos, float thickness)
        {
            float Pi = 3.14159274f;
            float HalfPi = Pi / 2f;
            float difY = endPos.y - startPos.y;
            float difX = endPos.x - startPos.x;
            float theta = 0f;
            float t = 0f;
            float r = 0f;
            float halfThick = thickness / 2f;
            if (difY != 0f)
            {
                theta = Mathf.Atan2(difY, difX);
                theta += HalfPi;
                t = Mathf.Cos(theta);
                r = Mathf.Sin(theta);
                return new Quad(new PhantomPoint(startPos.x - (halfThick * t), startPos.y - (halfThick * r)), new PhantomPoint(endPos.x - (halfThick * t), endPos.y - (halfThick * r)), new PhantomPoint(endPos.x + (halfThick * t), endPos.y + (halfThick * r)), new PhantomPoint(startPos.x + (halfThick * t), startPos.y + (halfThick * r)));
            }
            // Horizontal segments (including zero length) skip the trigonometry and offset only in
            // y; vertical ones go through Atan2 above and end up offset in x.
            return new Quad(new PhantomPoint(startPos.x, startPos.y - halfThick), new PhantomPoint(endPos.x, endPos.y - halfThick), new PhantomPoint(endPos.x, endPos.y + halfThick), new PhantomPoint(startPos.x, startPos.y + halfThick));
        }

        /// <summary>
        /// Intersects the two infinite lines, with no segment limits.
        /// </summary>
        public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            return this.GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
        }

        /// <summary>
        /// Parametric line intersection: ua is the position along the first line, ub along the
        /// second, and the point is taken on the first line. Segments (0,0)-(4,0) and (2,-1)-(2,1)
        /// give denom 8, ua 0.5 and the point (2,0).
        /// </summary>
        public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment)
        {
            float denom = ((y4 - y3) * (x2 - x1)) - ((x4 - x3) * (y2 - y1));
            if (denom == 0f)
            {
                // Parallel or coincident lines have no single point; callers treat (-1,-1) as no
                // intersection by checking both coordinates.
                return new PhantomPoint(-1f, -1f);
            }
            float ua = (((x4 - x3) * (y1 - y3)) - ((y4 - y3) * (x1 - x3))) / denom;
            // With segment limits, both parameters must lie in 0..1 or the sentinel is returned.
            if (constrainToSegment)
            {
                if ((ua < 0f) || (ua > 1f))
                {
                    return new PhantomPoint(-1f, -1f);
                }
                float ub = (((x2 - x1) * (y1 - y3)) - ((y2 - y1) * (x1 - x3))) / denom;
                if ((ub < 0f) || (ub > 1f))
                {
                    return new PhantomPoint(-1f, -1f);
                }
            }
            return new PhantomPoint(x1 + (ua * (x2 - x1)), y1 + (ua * (y2 - y1)));
        }

        /// <summary>
        /// Shortens a line quad so it stops at the paybox of the last winning symbol. The quad's
        /// two long edges are tested against the box's left, right, top and bottom sides in turn,
        /// and each hit overwrites a corner. Later tests use the already moved corners, so a later
        /// side that also hits wins.
        /// </summary>
        public virtual void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
        {
            // A count of zero leaves the quad untouched.
            if (symbolCount != 0)
            {
                // The box is centred on the midpoint of reel symbolCount - 1, in the row that
                // payline's shape uses on that reel.
                PhantomPoint symbolPosition = this.displayConfiguration.GetSymbolMidPosition(symbolCount - 1, this.paylineConfiguration.GetRowForPaylineShape(payline, symbolCount - 1));
                PhantomRect payboxRect = new PhantomRect(symbolPosition.x - (this.displayConfiguration.GetPayboxWidth() / 2f), symbolPosition.y - (this.displayConfiguration.GetPayboxHeight() / 2f), this.displayConfiguration.GetPayboxWidth(), this.displayConfiguration.GetPayboxHeight());
                int index1;
                int index2;
                // A quad starting left of the box has its end corners (1 and 2) moved; otherwise
                // its start corners (0 and 3). For a horizontal quad from x=0 to 100 at y 48..52
                // and a box spanning x 80..120, y 30..70, the left side moves corners 1 and 2 to
                // (80,48) and (80,52), and the right, top and bottom sides then miss the shortened
                // edges.
                if (quad.points[0].x < payboxRect.x)
                {
                    index1 = 1;
                    index2 = 2;
                }
                else
                {
                    index1 = 0;
                    index2 = 3;
                }
                PhantomPoint pt = this.GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, payboxRect.x, payboxRect.y, payboxRect.x, payboxRect.y + payboxRect.h, true);
                PhantomPoint p2 = this.GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, payboxRect.x, payboxRect.y, payboxRect.x, payboxRect.y + payboxRect.h, true);
                if ((pt.x != -1f) && (pt.y != -1f))
                {
                    quad.points[index1].x = pt.x;
                    quad.points[index1].y = pt.y;
                }
                if ((p2.x != -1f) && (p2.y != -1f))
                {
                    quad.points[index2].x = p2.x;
                    quad.points[index2].y = p2.y;
                }
                pt = this.GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, payboxRect.x + payboxRect.w, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true);
                p2 = this.GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, payboxRect.x + payboxRect.w, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true);
                if ((pt.x != -1f) && (pt.y != -1f))
                {
                    quad.points[index1].x = pt.x;
                    quad.points[index1].y = pt.y;
                }
                if ((p2.x != -1f) && (p2.y != -1f))
                {
                    quad.points[index2].x = p2.x;
                    quad.points[index2].y = p2.y;
                }
                pt = this.GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, payboxRect.x, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y, true);
                p2 = this.GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, payboxRect.x, payboxRect.y, payboxRect.x + payboxRect.w, payboxRect.y, true);
                if ((pt.x != -1f) && (pt.y != -1f))
                {
                    quad.points[index1].x = pt.x;
                    quad.points[index1].y = pt.y;
                }
                if ((p2.x != -1f) && (p2.y != -1f))
                {
                    quad.points[index2].x = p2.x;
                    quad.points[index2].y = p2.y;
                }
                pt = this.GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, payboxRect.x, payboxRect.y + payboxRect.h, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true);
                p2 = this.GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, payboxRect.x, payboxRect.y + payboxRect.h, payboxRect.x + payboxRect.w, payboxRect.y + payboxRect.h, true);
                if ((pt.x != -1f) && (pt.y != -1f))
                {
                    quad.points[index1].x = pt.x;
                    quad.points[index1].y = pt.y;
                }
                if ((p2.x != -1f) && (p2.y != -1f))
                {
                    quad.points[index2].x = p2.x;
                    quad.points[index2].y = p2.y;
                }
            }
        }

        /// <summary>
        /// Same clipping idea against a hexagon around the last winning symbol, testing all six
        /// edges in order.
        /// </summary>
        public void ClipQuadToHex(Quad quad, int payline, int symbolCount)
        {
            // Six fixed vertex offsets added to the symbol midpoint, in the same units as
            // GetSymbolMidPosition.
            PhantomPoint[] hexPoly = new PhantomPoint[6];
            hexPoly[0] = new PhantomPoint(-0.049804688f, -0.067708336f);
            hexPoly[1] = new PhantomPoint(0.048828125f, -0.067708336f);
            hexPoly[2] = new PhantomPoint(0.07714844f, 0f);
            hexPoly[3] = new PhantomPoint(0.048828125f, 0.06640625f);
            hexPoly[4] = new PhantomPoint(-0.049804688f, 0.06640625f);
            hexPoly[5] = new PhantomPoint(-0.078125f, 0f);
            if (symbolCount != 0)
            {
                PhantomPoint symbolPosition = this.displayConfiguration.GetSymbolMidPosition(symbolCount - 1, this.paylineConfiguration.GetRowForPaylineShape(payline, symbolCount - 1));
                // Unlike the paybox variant, only the start corners 0 and 3 are ever moved.
                int index1 = 0;
                int index2 = 3;
                for (int i = 0; i < hexPoly.Length; i++)
                {
                    PhantomPoint pt;
                    PhantomPoint p2;
                    PhantomPoint p;
                    PhantomPoint p3;
                    // Edges 0→1 through 4→5 use the next vertex; the else branch closes the ring
                    // with edge 5→0.
                    if (i < 5)
                    {
                        p = new PhantomPoint {
                            x = symbolPosition.x + hexPoly[i].x,
                            y = symbolPosition.y + hexPoly[i].y
                        };
                        p3 = new PhantomPoint {
                            x = symbolPosition.x + hexPoly[i + 1].x,
                            y = symbolPosition.y + hexPoly[i + 1].y
                        };
                        pt = this.GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, p.x, p.y, p3.x, p3.y, true);
                        p2 = this.GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, p.x, p.y, p3.x, p3.y, true);
                    }
                    else
                    {
                        p = new PhantomPoint {
                            x = symbolPosition.x + hexPoly[5].x,
                            y = symbolPosition.y + hexPoly[5].y
                        };
                        p3 = new PhantomPoint {
                            x = symbolPosition.x + hexPoly[0].x,
                            y = symbolPosition.y + hexPoly[0].y
                        };
                        pt = this.GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, p.x, p.y, p3.x, p3.y, true);
                        p2 = this.GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, p.x, p.y, p3.x, p3.y, true);
                    }
                    if ((pt.x != -1f) && (pt.y != -1f))
                    {
                        quad.points[index1].x = pt.x;
                        quad.points[index1].y = pt.y;
                    }
                    if ((p2.x != -1f) && (p2.y != -1f))
                    {
                        quad.points[index2].x = p2.x;
                        quad.points[index2].y = p2.y;
                    }
                }
            }
        }

        /// <summary>
        /// Draws one tinted paybox sized from the display configuration and centred on the given
        /// symbol.
        /// </summary>
        public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
        {
            float width = this.displayConfiguration.GetPayboxWidth();
            float height = this.displayConfiguration.GetPayboxHeight();
            RenderTransform transform = new RenderTransform();
            transform.color = color;
            PhantomRect dst = new PhantomRect(0f, 0f, width, height);
            PhantomPoint midPosition = this.displayConfiguration.GetSymbolMidPosition(reel, row);
            dst.x = midPosition.x - (width / 2f);
            dst.y = midPosition.y - (height / 2f);
            this.payboxDrawable.Draw(dst, transform);
        }

        /// <summary>
        /// With four rows every payline below 20, negatives included, counts as left; otherwise
        /// only 0–8 and 19–22 do. Payline 20 is therefore false with four rows and true with any
        /// other row count.
        /// </summary>
        protected virtual bool IsLeftSidePayline(int payline)
        {
            bool isLeft = false;
            // Returns early so the four-row rule never falls through to the ranges below.
            if (this.displayConfiguration.GetSlotRowCount() == 4)
            {
                if (payline < 20)
                {
                    isLeft = true;
                }
                return isLeft;
            }
            if (((payline >= 0) && (payline <= 8)) || ((payline >= 19) && (payline <= 22)))
            {
                isLeft = true;
            }
            return isLeft;
        }

        /// <summary>
        /// Fetches or creates a cached line mesh keyed by payline, symbol count and offset flag,
        /// draws it, then draws a paybox on each of the first symbolCount reels. The name for
        /// payline 3 with 5 symbols is "payline_3-5", or "freespin_payline3-5" in free-spin mode.
        /// </summary>
        public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
        {
            PhantomQuadArrayMeshRenderable m_Payline = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(new int[] { payline, symbolCount, useOffset ? 1 : 0 }, (this.m_freeSpinMode ? "freespin_payline" : "payline_") + payline + "-" + symbolCount, new GameRenderer.CreateQuadArrayDelegate(this.CreatePaylineQuadArray));
            // Nothing is drawn for the line when the renderer returns no mesh, but the payboxes
            // below still are.
            if (m_Payline != null)
            {
                m_Payline.Draw(default(Vector2?), null);
            }
            RenderTransform transform = new RenderTransform();
            float width = this.displayConfiguration.GetPayboxWidth();
            float height = this.displayConfiguration.GetPayboxHeight();
            PhantomRect dst = new PhantomRect(0f, 0f, width, height);
            // Draw passes zero symbols for solid lines, so those show the line without payboxes.
            for (int i = 0; i < symbolCount; i++)
            {
                transform.color = this.paylineConfiguration.GetPaylineColor(payline);
                int reel = i;
                // The row comes from the payline's shape on that reel, putting each box on the
                // symbol the line crosses.
                int reelSymbol = this.paylineConfiguration.GetRowForPaylineShape(payline, reel);
                PhantomPoint symbolPosition = this.displayConfiguration.GetSymbolMidPosition(reel, reelSymbol);
                dst.x = symbolPosition.x - (width / 2f);
                dst.y = symbolPosition.y - (height / 2f);
                this.payboxDrawable.Draw(dst, transform);
            }
        }

        public override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// Calls base drawing first, then draws solid lines when nSolidLinesToShow is above zero
        /// and the current winning line otherwise.
        /// </summary>
        public override void Draw()
        {
            SlotSymbolPosition symbolPosition = null;
            base.Draw();
            if (this.nSolidLinesToShow > 0)
            {
                if (this.nSolidLinesToShow > 1)
                {
                    if (this.currentWinningLines.Size() > 0)
                    {
                        // Uses the first n list entries and skips SPECIFIC_SYMBOLS ones; n must
                        // not exceed the list size.
                        if (!this.bShowingLinesPerBet)
                        {
                            for (int i = 0; i < this.nSolidLinesToShow; i++)
                            {
                                if (this.currentWinningLines[i].winningLineType != WinningLineTypes.SPECIFIC_SYMBOLS)
                                {
                                    this.DrawPayline(this.currentWinningLines[i].paylineIndex, 0, 0L, true);
                                }
                            }
                        }
                        else
                        {
                            // Here j is used directly as a payline index, not as a list position.
                            for (int j = 0; j < this.nSolidLinesToShow; j++)
                            {
                                this.DrawPayline(j, 0, 0L, true);
                            }
                        }
                    }
                    else
                    {
                        for (int k = 0; k < this.nSolidLinesToShow; k++)
                        {
                            this.DrawPayline(k, 0, 0L, true);
                        }
                    }
                }
                else
                {
                    bool onlyScatters = this.DoesListOfLinesHaveOnlyScatters(this.currentWinningLines);
                    // Stored back into the field, so later frames keep index 0.
                    if (this.iCurrentSolidLineToShow == -1)
                    {
                        this.iCurrentSolidLineToShow = 0;
                    }
                    // Skipped when every entry is a scatter; an empty list still draws the line.
                    if (!onlyScatters || (this.currentWinningLines.Size() == 0))
                    {
                        // iCurrentSolidLineToShow is passed as a payline index, not as a position
                        // in the list.
                        this.DrawPayline(this.iCurrentSolidLineToShow, 0, 0L, true);
                    }
                }
            }
            else if (this.currentWinningLine != null)
            {
                // PAYLINE wins draw the line with payboxes on the winning symbols;
                // SPECIFIC_SYMBOLS wins draw only boxes; other types draw nothing.
                if (this.currentWinningLine.winningLineType == WinningLineTypes.PAYLINE)
                {
                    this.DrawPayline(this.currentWinningLine.paylineIndex, this.currentWinningLine.winningSymbolCount, this.currentWinningLine.creditsWon, false);
                }
                else if (this.currentWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    for (int l = 0; l < this.currentWinningLine.symbolsOfInterest.Size(); l++)
                    {
                        symbolPosition = this.currentWinningLine.symbolsOfInterest[l];
                        this.DrawPaybox(symbolPosition.reel, symbolPosition.row, this.currentWinningLine.creditsWon, this.currentWinningLine.payboxColor);
                    }
                }
            }
        }

        /// <summary>
        /// True only when the list is non-empty and has no PAYLINE entry; every other type counts
        /// as a scatter. [SPECIFIC_SYMBOLS] gives true, [SPECIFIC_SYMBOLS, PAYLINE] gives false at
        /// index 1, and [] gives false.
        /// </summary>
        public bool DoesListOfLinesHaveOnlyScatters(PhantomArrayList<WinningLineInfo> listOfLines)
        {
            bool isScatter = true;
            bool atLeastOneNonScatter = false;
            for (int i = 0; i < listOfLines.Size(); i++)
            {
                if (listOfLines[i].winningLineType == WinningLineTypes.PAYLINE)
                {
                    atLeastOneNonScatter = true;
                }
                if (atLeastOneNonScatter)
                {
                    isScatter = false;
                    break;
                }
            }
            // An empty list is reported as not only scatters.
            if (listOfLines.Size() == 0)
            {
                isScatter = false;
            }
            return isScatter;
        }
    }
}
