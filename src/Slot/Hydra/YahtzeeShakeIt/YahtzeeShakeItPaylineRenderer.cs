/*
 * Draws the win presentation for Yahtzee Shake It! paylines: an animated paybox behind each paying
 * symbol and, for symbol indices that have one, a cloned win animation drawn in place of the
 * hidden symbol. CreatePayline records the paying symbols and their mid positions, enables or
 * disables paybox layers depending on whether neighbouring symbols share a row, and starts the
 * animations. Update advances every animation and steps a red-to-yellow tint over the paybox
 * layers. Draw renders payboxes and symbol animations from the recorded lists. Reset stops the
 * symbol animations, restores symbol visibility and empties the lists, so it is called between win
 * presentations.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    using System;

    /// <summary>
    /// Handles all logic pertaining to the rendering of a line on a Yahtzee Shake It! paytable
    /// </summary>
    public class YahtzeeShakeItPaylineRenderer : HydraPaylineRendererHD
    {
        /// <summary>
        /// One paybox composition per payline position; Reset and Update index entries 0 through 4,
        /// so the array needs at least MAX_PAYLINE_SIZE entries.
        /// </summary>
        private AnimatingAEComposition[] _aeComps_PayBox;
        /// <summary>
        /// Step in the tint cycle, running from 0 to PAYBOX_NUMBER_TOTAL_FRAMES - 1 and then
        /// wrapping.
        /// </summary>
        private int _iCurrentFrame;
        /// <summary>
        /// Green channel of the paybox tint on a 0 to 255 scale; red stays at full, so 0 is pure
        /// red.
        /// </summary>
        private int _iGreenColorValue;
        /// <summary>
        /// +1 while the green value rises, -1 while it falls.
        /// </summary>
        private int _iColorIncrementer;
        /// <summary>
        /// Last frame id read from the first paybox; -1 makes the first visible Update count as a
        /// new frame.
        /// </summary>
        private int _iPreviousPayboxFrameId;

        /// <summary>
        /// Keyed by symbol index; each list holds MAX_PAYLINE_SIZE clones so one symbol index can
        /// animate at several positions at once.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<AnimatingAEComposition>> _aeComps_PaylineAnimations;   //!< Symbol win animations
        /// <summary>
        /// Keyed by symbol index, filled by CreatePayline and emptied by Reset; entry k of a list
        /// is drawn with clone k of the matching animation list.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<HydraSymbol>> _symbolList_SymbolPositions;          //!< List of winning symbol positions
        /// <summary>
        /// Mid positions of the paying symbols in payline order; entry k places paybox k in
        /// DrawWinningSymbols.
        /// </summary>
        private System.Collections.Generic.List<PhantomPoint> _midPositions_PayboxMidPositions;

        /// <summary>
        /// Duration of the first paybox composition, the starting value for fCycleDuration.
        /// </summary>
        private float fPayBoxDuration;

        /// <summary>
        /// Longest of the paybox and symbol animation durations for the latest payline, plus a
        /// fixed buffer.
        /// </summary>
        private float fCycleDuration;
        private const int MAX_PAYLINE_SIZE = 5;     //!< Maximum number of symbols on a payline

        private const int PAYBOX_NUMBER_TOTAL_FRAMES = 20;           //!< Number of frames in the paybox sequence
        private const int PAYBOX_MIN_COLOR_VALUE = 0;                //!< Minimum color value for the light green setting
        private const int PAYBOX_MAX_COLOR_VALUE = 234;              //!< Maximum color value for the light green setting
        private const int PAYBOX_NUMBER_FRAMES_FOR_COLOR_CHANGE = 9; //!< Number of frames over which the paybox changes color for each individual set of fire and electricity
        private const int PAYBOX_FRAME_FOR_INCREMENT = 0;            //!< Frame in which the first set of fire and electricity is operating
        private const int PAYBOX_FRAME_FOR_DECREMENT = 10;           //!< Frame in which the second set of fire and electricity is operating
        private const int PAYBOX_LAYER_COLOR_CHANGE_VALUE_PER_FRAME = 26; //!< The color value unit that should be increased or decreased in every frame     

        /// <summary>
        /// Number of paying symbols in the latest payline, the bound of the CreatePayline loop.
        /// </summary>
        private int iWinningSymbolCount;
        /// <summary>
        /// True for BONUS and SPECIFIC_SYMBOLS lines, which skip the layer changes that depend on
        /// neighbouring rows.
        /// </summary>
        private bool bIsBonusLine;

        private const int NUM_PAYLINE_CYCLES = 1;                 //!< The number of times the payline should cycle before ending
        private PhantomRect _rect_ReelClipRect;
        /// <summary>
        /// Only its height is read, to build the windows that tell whether a neighbouring symbol
        /// sits one row above or below.
        /// </summary>
        private PhantomRect _rect_SymbolRect;
        private PhantomColor _color_Payline;

        /// <summary>
        /// Constructor.
        /// </summary>
        public YahtzeeShakeItPaylineRenderer(AnimatingAEComposition[] aeComp_Animations, NewPhantomParticleSystem[] particleSystem_Particles, AnimatingAEComposition[] aeComp_PayBox, PhantomTexture texture_Payline = null, PhantomTexture texture_Paybox = null)
        : base(texture_Payline, texture_Paybox)
        {
            // Every one of the 11 symbol indices gets a position list, so CreatePayline can add to
            // it without checking, but only indices with an animation get clones; ContainsKey on
            // the animation dictionary is how the rest of the class decides whether a symbol is
            // replaced.
            _symbolList_SymbolPositions = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<HydraSymbol>>();
            _aeComps_PaylineAnimations = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<AnimatingAEComposition>>();
            _midPositions_PayboxMidPositions = new System.Collections.Generic.List<PhantomPoint>();


            const int SYMBOL_INDEX_COUNT = 11;
            // When aeComp_Animations is non-null, entries 0 through 10 are read, so it must have
            // at least 11 entries.
            for (int i = 0; i < SYMBOL_INDEX_COUNT; ++i)
            {
                _symbolList_SymbolPositions[i] = new System.Collections.Generic.List<HydraSymbol>();

                if (aeComp_Animations != null && aeComp_Animations[i] != null)
                {
                    _aeComps_PaylineAnimations[i] = new System.Collections.Generic.List<AnimatingAEComposition>();
                    for (int j = 0; j < MAX_PAYLINE_SIZE; ++j)
                    {
                        // Each clone keeps its own playback state, and all of them play at 30
                        // frames per second.
                        _aeComps_PaylineAnimations[i].Add(aeComp_Animations[i].Clone() as AnimatingAEComposition);
                        _aeComps_PaylineAnimations[i][j].SetFrameRate(30);
                    }
                }
            }

            if (aeComp_PayBox != null)
            {
                this._aeComps_PayBox = aeComp_PayBox;
                // Only the first composition's duration is read, and CreatePayline copies it into
                // fCycleDuration.
                fPayBoxDuration = this._aeComps_PayBox[0].GetAnimationDuration() * 1f;

                // Layers 24 to 27 of every paybox are started here; the constant passed third has
                // the value 26. The compositions themselves start later in CreatePayline.
                foreach (AnimatingAEComposition payboxComp in this._aeComps_PayBox)
                {
                    //Fire top
                    payboxComp.GetLayer(24).StartAnimating();
                    //Fire bot
                    payboxComp.GetLayer(25).StartAnimating();
                    //Backround_Colorchange, which is a black layer on top that changes opaqueness to reflect the bonus win colors from bright red to dirty brown
                    payboxComp.GetLayer(PAYBOX_LAYER_COLOR_CHANGE_VALUE_PER_FRAME).StartAnimating();
                    //Electricity
                    payboxComp.GetLayer(27).StartAnimating();
                }
            }


            // The tint starts at pure red (green 0) and rises first.
            _iPreviousPayboxFrameId = -1;
            _iCurrentFrame = 0;
            _iGreenColorValue = 0;
            _iColorIncrementer = 1;
            _color_Payline = new PhantomColor((float)1, (float)_iGreenColorValue / (float)255, (float)0, (float)1);
            bIsBonusLine = false;
        }

        /*!
         * \brief Set this flag to visiblize the paybox.
         */
        public bool IsPayboxVisible
        {
            // Set to true by CreatePayline when it starts the payboxes; Reset stops the payboxes
            // only while this is false, so the owner clears it to end the paybox display.
            get;
            set;
        }

        /*
        * \brief Return the clip rect of the payline rendering.
        */
        public PhantomRect ClipRect
        {
            get
            {
                return _rect_ReelClipRect;
            }
            set
            {
                _rect_ReelClipRect = value;
            }
        }

        /*
        * \brief Return the clip rect of the symbol.
        */
        public PhantomRect SymbolRect
        {
            get
            {
                return _rect_SymbolRect;
            }
            set
            {
                _rect_SymbolRect = value;
            }
        }

        /// <summary>
        /// Returns the value computed by the most recent CreatePayline, or 0 before any call.
        /// </summary>
        public float GetPaylineCycleInterval()
        {
            return this.fCycleDuration;
        }

        /// <summary>
        /// Resets all the variables in our payline rendering 
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            int i;
            System.Collections.Generic.List<AnimatingAEComposition> aeComps = null;
            // For each recorded symbol, stops its paired clone and makes the symbol visible again,
            // because CreatePayline hid it.
            foreach (int key in _symbolList_SymbolPositions.Keys)
            {
                System.Collections.Generic.List<HydraSymbol> symbols = _symbolList_SymbolPositions[key];
                if (_aeComps_PaylineAnimations.ContainsKey(key))
                {
                    aeComps = _aeComps_PaylineAnimations[key];
                    for (i = 0; i < symbols.Count; i++)
                    {
                        if (aeComps[i].IsAnimating())
                        {
                            aeComps[i].StopAnimating();
                        }
                        symbols[i].SetVisibility(true);
                    }
                }
                _symbolList_SymbolPositions[key].Clear();
                _midPositions_PayboxMidPositions.Clear();
            }

            // Paybox animations and the tint cycle are reset only once the owner has cleared
            // IsPayboxVisible; otherwise they keep running across paylines.
            if (!this.IsPayboxVisible)
            {
                for (i = 0; i < MAX_PAYLINE_SIZE; ++i)
                {
                    _aeComps_PayBox[i].StopAnimating();
                }

                _iCurrentFrame = 0;
                _iColorIncrementer = 1;
                _iGreenColorValue = 0;
                _iPreviousPayboxFrameId = -1;
            }
            bIsBonusLine = false;
        }

        /**
         * Adds the payline to the payline renderer.  Should be called for each payline win.
         * \param payline the winning payline object which is used to retrieve symbols on the paying line for symbol animations
         **/
        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);
            int i;
            PhantomArrayList<HydraSymbol> payingSymbols = payline.GetPayingSymbolsInPayline();
            // Starts from the paybox duration; the loop raises it to the longest symbol animation
            // on this line.
            fCycleDuration = fPayBoxDuration;

            if (payingSymbols.Count != 0)
            {
                int nCurrentIndex = -1;
                // Symbols are recorded in payline order, and paybox i belongs to paying symbol i,
                // so at most five paying symbols fit the paybox array.
                iWinningSymbolCount = payingSymbols.Count;

                bIsBonusLine = payline.winningLineType == WinningLineTypes.BONUS || payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS;

                if (payingSymbols != null)
                {
                    for (i = 0; i < iWinningSymbolCount; i++)
                    {
                        nCurrentIndex = payingSymbols[i].GetIndex();
                        // Count - 1 after the Add picks the next unused clone: the second paying
                        // symbol with index 3 starts clone 1 of list 3.
                        _symbolList_SymbolPositions[nCurrentIndex].Add(payingSymbols[i]);
                        if (_aeComps_PaylineAnimations.ContainsKey(nCurrentIndex))
                        {
                            // Hidden because its clone is drawn in its place; Reset makes it
                            // visible again.
                            payingSymbols[i].SetVisibility(false);
                            fCycleDuration = Math.Max(fCycleDuration, payingSymbols[i].GetAnimationDuration());
                            _aeComps_PaylineAnimations[nCurrentIndex][_symbolList_SymbolPositions[nCurrentIndex].Count - 1].StartAnimating();
                        }

                        float animationPosition = payingSymbols[i].GetMidPosition().y;
                        // Windows are measured from this symbol's centre: with height 100 and y
                        // 300, the row above is the open range 150 to 250 and the row below is 350
                        // to 450.
                        float topSymbolAnimationPosition = animationPosition - this.SymbolRect.h * 1.5f;
                        float topSymbolAnimationPositionBox1 = animationPosition - this.SymbolRect.h * 0.5f;
                        float bottomSymbolAnimationPositionBox2 = animationPosition + this.SymbolRect.h * 0.5f;
                        float bottomSymbolAnimationPosition = animationPosition + this.SymbolRect.h * 1.5f;

                        if (!bIsBonusLine)
                        {
                            // The previous paybox is adjusted according to where this symbol sits
                            // relative to the previous one; the first symbol has no predecessor.
                            if (i > 0)
                            {
                                // Rows differ: the previous paybox shows its corner, glow, pattern
                                // and background layers; layer 25 is hidden when the previous
                                // symbol lies one row above, the colour-change layer when it lies
                                // one row below. Example: previous y 200, current y 300, height
                                // 100 puts 200 inside 150 to 250, so layer 25 is hidden.
                                if (payingSymbols[i - 1].GetMidPosition().y != payingSymbols[i].GetMidPosition().y)
                                {
                                    float payClip11Position = payingSymbols[i - 1].GetMidPosition().y;
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(13, false);  // "PayLine_ClipCorners"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(12, false);  // "PayLine_InnerCorners"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(14, false);  // "PayLine_RedGlow"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(15, false);  //"PayLine_Pattern"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(16, false);  //"PayLine_BoardBG"

                                    //Top row paylines

                                    bool payirbBox11 = payClip11Position > topSymbolAnimationPosition && payClip11Position < topSymbolAnimationPositionBox1;
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(25, payirbBox11);//"Fire_Bot"

                                    //Bottom Row Paylines 
                                    bool payirIBox11 = payClip11Position > bottomSymbolAnimationPositionBox2 &&
                                        payClip11Position < bottomSymbolAnimationPosition;
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(PAYBOX_LAYER_COLOR_CHANGE_VALUE_PER_FRAME, payirIBox11);//"PayLine_Backround_Colorchange"

                                }
                                else
                                {
                                    // Same row: the previous paybox hides all seven of these
                                    // layers.
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(13, true);//"PayLine_ClipCorners"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(12, true);//"PayLine_InnerCorners"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(14, true);//"PayLine_RedGlow"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(15, true);//"PayLine_Pattern"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(16, true);//"PayLine_BoardBG"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(25, true);//"Fire_Bot"
                                    this._aeComps_PayBox[i - 1].SetLayerDisabled(PAYBOX_LAYER_COLOR_CHANGE_VALUE_PER_FRAME, true);//"PayLine_Backround_Colorchange"

                                }
                            }
                        }

                        // The current paybox starts with every layer shown; the next iteration may
                        // change them, so on a non-bonus line only the last paybox is sure to keep
                        // them all.
                        this._aeComps_PayBox[i].SetLayerDisabled(13, false);//"PayLine_ClipCorners"
                        this._aeComps_PayBox[i].SetLayerDisabled(12, false);//"PayLine_InnerCorners"
                        this._aeComps_PayBox[i].SetLayerDisabled(14, false);//"PayLine_RedGlow"
                        this._aeComps_PayBox[i].SetLayerDisabled(15, false);//"PayLine_Pattern"
                        this._aeComps_PayBox[i].SetLayerDisabled(16, false);  //"PayLine_BoardBG"
                        this._aeComps_PayBox[i].SetLayerDisabled(25, false);  //"Fire_Bot"
                        this._aeComps_PayBox[i].SetLayerDisabled(PAYBOX_LAYER_COLOR_CHANGE_VALUE_PER_FRAME, false);  //"PayLine_Backround_Colorchange"


                        this._midPositions_PayboxMidPositions.Add(payingSymbols[i].GetMidPosition());


                    }

                    // Payboxes start only once; later paylines reuse the running animations while
                    // IsPayboxVisible stays true.
                    if (!this.IsPayboxVisible)
                    {
                        this.IsPayboxVisible = true;
                        for (i = 0; i < 5; ++i)
                        {
                            _aeComps_PayBox[i].StartAnimating();

                        }
                    }

                }
            }

            fCycleDuration += 500; // Add a buffer after, in case of lag

        }


        /// <summary>
        /// Update logic for our animations 
        /// </summary>

        public override void Update()
        {
            base.Update();
            int i;
            System.Collections.Generic.List<AnimatingAEComposition> aeComps = null;
            // Only clones paired with a recorded symbol are advanced.
            foreach (int key in _symbolList_SymbolPositions.Keys)
            {
                System.Collections.Generic.List<HydraSymbol> symbols = _symbolList_SymbolPositions[key];
                if (_aeComps_PaylineAnimations.ContainsKey(key))
                {
                    aeComps = _aeComps_PaylineAnimations[key];
                    for (i = 0; i < symbols.Count; i++)
                    {

                        aeComps[i].Update();

                    }
                }
            }

            if (IsPayboxVisible)
            {
                // The tint steps once per new frame of the first paybox, not once per Update call.
                int iFrameId = _aeComps_PayBox[0].GetCurrentFrame();
                if (iFrameId != _iPreviousPayboxFrameId)
                {
                    _iPreviousPayboxFrameId = iFrameId;
                    // Step 0 resets to green 0 rising, step 10 to 234 falling, and other steps
                    // move 26: steps 1 to 9 climb 26, 52 up to 234, and steps 11 to 19 fall back
                    // to 0.
                    if (_iCurrentFrame == PAYBOX_FRAME_FOR_INCREMENT)
                    {
                        _iColorIncrementer = 1;
                        _iGreenColorValue = PAYBOX_MIN_COLOR_VALUE;

                    }
                    else if (_iCurrentFrame == PAYBOX_FRAME_FOR_DECREMENT)
                    {
                        _iColorIncrementer = -1;
                        _iGreenColorValue = PAYBOX_MAX_COLOR_VALUE;

                    }
                    else
                    {
                        _iGreenColorValue = _iGreenColorValue + (PAYBOX_LAYER_COLOR_CHANGE_VALUE_PER_FRAME * _iColorIncrementer);
                    }

                    // Converts to the 0 to 1 range, so 234 gives about 0.92.
                    _color_Payline.g = (float)_iGreenColorValue / (float)255;

                    // Setting the color of all layers that don't have a red/green component to green
                    foreach (AnimatingAEComposition aecomp in this._aeComps_PayBox)
                    {
                        // Only layers 23 down to 0 are tinted, skipping disabled ones; layers 24
                        // and above keep their own colours.
                        for (int j = 23; j >= 0; j--)
                        {
                            if (!aecomp.GetLayer(j).IsDisabled())
                            {
                                aecomp.SetColorForLayer(j, _color_Payline);
                            }

                        }
                    }

                    // After step 19 the cycle wraps to 0 and the rising half restarts.
                    if (_iCurrentFrame + 1 == PAYBOX_NUMBER_TOTAL_FRAMES)
                    {
                        _iCurrentFrame = 0;

                    }
                    else
                    {
                        _iCurrentFrame = _iCurrentFrame + 1;
                    }
                }
            }

            // All five paybox compositions advance on every Update, visible or not.
            for (i = 0; i < MAX_PAYLINE_SIZE; ++i)
            {
                _aeComps_PayBox[i].Update();
            }
        }

        /// <summary>
        /// Update logic for drawing our animations 
        /// </summary>
        public override void Draw()
        {
            DrawWinningSymbols();
        }

        /// <summary>
        /// Draw the payline/paybox and symbol animations if applicable.
        /// </summary>
        private void DrawWinningSymbols()
        {
            // Running index over all symbols, not reset per key, so the k-th symbol drawn uses
            // paybox k at mid position k.
            int iCurrentFrame = 0;
            int i;
            System.Collections.Generic.List<AnimatingAEComposition> aeComps = null;
            RenderTransform renderTransform = RenderTransform.Default;
            bool bSymbolHasAe = false;

            foreach (int key in _symbolList_SymbolPositions.Keys)
            {
                System.Collections.Generic.List<HydraSymbol> symbols = _symbolList_SymbolPositions[key];
                if (_aeComps_PaylineAnimations.ContainsKey(key))
                {
                    bSymbolHasAe = true;
                    aeComps = _aeComps_PaylineAnimations[key];
                }
                else
                {
                    bSymbolHasAe = false;
                }

                for (i = 0; i < symbols.Count; i++)
                {
                    // The paybox is drawn first, so the symbol animation is drawn over it.
                    if (this._aeComps_PayBox != null)
                    {
                        this._aeComps_PayBox[iCurrentFrame].Draw(this._midPositions_PayboxMidPositions[iCurrentFrame].x,
                        this._midPositions_PayboxMidPositions[iCurrentFrame++].y, renderTransform);
                    }

                    if (bSymbolHasAe)
                    {
                        // Clone i is drawn at the centre of recorded symbol i, the same pairing
                        // CreatePayline used to start it.
                        aeComps[i].Draw(symbols[i].GetMidPosition().x, symbols[i].GetMidPosition().y, renderTransform);
                    }


                }
            }
        }
    }
}
