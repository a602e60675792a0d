/*
 * Animates one vertical slot reel that shows a window of a circular strip of symbol ids.
 * slotSymbols holds clones of template symbols for each visible row plus one clipped buffer row
 * above and one below. SpinReel only records the target stop and timing, and Update then runs a
 * state machine: waiting, an optional wind-up, spinning, bouncing and stopped, with a separate
 * shifting mode for short scrolls. Each frame, elapsed milliseconds move fCurrentYOffset; each
 * time it crosses a symbol height the rows move by one, a new clone enters at the open end, and
 * iNextReelStop steps along the strip. The reel lands when that cursor reaches iFinalReelStop
 * after the end time has passed and stopping is allowed, optionally after a one-time jump so the
 * landing symbols scroll into view. Spawns, despawns and state changes are reported to a
 * collectables manager, and Render draws the rows clipped and offset on two layers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



namespace RENNOTIA.Foundation.Slot
{
    //------------------------------------------------------------------------------------
    //---------- HydraSlotReel -------------------------------------------------
    //------------------------------------------------------------------------------------
    public class HydraSlotReel
    {
    #region Public Members

        /// <summary>
        /// Sentinel for iParentReelID meaning this reel is not a subreel; it selects the
        /// single-reel form of the symbol info and of the RSUID.
        /// </summary>
        public const int REEL_ID_PARENTLESS = -1;

        /// <summary>
        /// Reel-set unique id built in SetupReelForCollectables; the iState setter passes it to the
        /// collectables filter to decide whether state changes are reported.
        /// </summary>
        protected uint iRSUID;

        /// <summary>
        /// Symbol type ids in strip order; each entry is an index into pListSymbols.
        /// </summary>
        public int[] iReelStrip;
        /// <summary>
        /// Strip cursor: the strip index whose symbol fills row 0 (the top buffer row) after the
        /// latest forward step, and the value GetReelPosition reports.
        /// </summary>
        public int iNextReelStop;
        /// <summary>
        /// Landing target compared with iNextReelStop; when they match, row 0 holds this index and
        /// the visible rows show the indices that follow it, the same layout SetReelPosition
        /// builds.
        /// </summary>
        public int iFinalReelStop;
        /// <summary>
        /// Strip length; every wrap of a stop index is taken modulo this, so it must be positive.
        /// </summary>
        public int iMaxReelStop;

        /// <summary>
        /// Used only when bConstrainRendering is true; the last row is drawn inclusively because
        /// GetLastRenderedRow adds one.
        /// </summary>
        private int iFirstRenderedRow = 0;
        private int iLastRenderedRow = 0;
        private bool bConstrainRendering = false;
        /// <summary>
        /// Single listener called on each forward spin step with the reel id, the new top clone and
        /// the clone that has just moved into the bottom buffer row.
        /// </summary>
        private Action<int, HydraSymbol, HydraSymbol> symbolsHaveChangedNotify;

        /// <summary>
        /// The setter is protected and reports only real changes, so assigning the current state
        /// again sends nothing to the collectables manager.
        /// </summary>
        public ReelStates iState { protected set
            {
                if(m_iState != value)
                {
                    m_iState = value;
                    if (pCollectablesFilter.ReelEnabled(iRSUID))
                    {
                        pCollectablesManager.OnReelStateChanged(m_iState, GetVisableSymbolInfos());
                    }
                }
            }
            get { return m_iState; }
        }

        private ReelStates m_iState;
        /// <summary>
        /// Parallel to slotSymbols and visibleRowCount + 2 long: index 0 is the top buffer row, 1
        /// to visibleRowCount are the visible rows, and the last index is the bottom buffer row.
        /// </summary>
        public int[] slotSymbolTypes;
        /// <summary>
        /// Each non-null entry is a pooled clone; it is released back to the pool whenever it is
        /// replaced or shifted off the end.
        /// </summary>
        public HydraSymbol[] slotSymbols;

        /// <summary>
        /// Read from the first template in Init; one row shift happens each time the offset crosses
        /// this distance.
        /// </summary>
        public float fSlotSymbolHeight;
        public int iVisibleRowCount;
        // first row and last row are symbols that are getting clipped, must account for that
        public float fSpinPixelsPerSecond;
        public float fStandardNorvaTixSpeed;
        public NorvaTixDirections iSpinDirection;

        public float fCurrentYOffset;           // -fSlotSymbolHeight -> +fSlotSymbolHeight
        public float fAmountMoved;
        /// <summary>
        /// Motion begins only once the clock passes fNorvaTixStartTime, and landing is checked only
        /// after fNorvaTixEndTime.
        /// </summary>
        public float fNorvaTixStartTime;
        public float fNorvaTixEndTime;
        /// <summary>
        /// Clock value at the end of the previous Update, used to work out how far to move in the
        /// next frame.
        /// </summary>
        public float lastUpdateTimeMS;

        /// <summary>
        /// When true and stop adjustment is still due, reaching the final stop does not land at
        /// once; the adjustment jump runs first.
        /// </summary>
        public bool bAlwaysAdjustWhenStopping = false;
        /// <summary>
        /// Landing gate: SpinReel clears it, while Stop, DoSkillStop and SetOKToStopSpinning set
        /// it; StartSlowDown does nothing once it is set.
        /// </summary>
        public bool bOKToStopSpinning;
        /// <summary>
        /// Limits the stop adjustment to one per spin; cleared by SpinReel, Stop and DoSkillStop.
        /// </summary>
        public bool bHasMadeReelAdjustment;
        /// <summary>
        /// Set by the first ordinary step in SPINNING; landing requires it, so the first step of a
        /// spin can never be the landing step.
        /// </summary>
        public bool bMovedOneStop;

        /// <summary>
        /// Clock time at which the current fade began; RenderSymbol measures fade progress from
        /// here over fFadeLength.
        /// </summary>
        public float fFadeTimer;
        public float fFadeLength;
        public ReelFadeStates iFadeState;

        //Start and end times of deceleration
        public float fReelSlowDownStartTime;
        /// <summary>
        /// Slowdown timing in milliseconds; the speed formula in Update clamps progress to the
        /// range 0 to 1 over this duration.
        /// </summary>
        public float fReelSlowDownDuration;
        public float fSlowDownAmount;
        public bool bDoingReelSlowDown;
        //Used for shifting reels
        public int iStopsToShift;
        public int iShiftedCount;
        public int iBounceCount;
        /// <summary>
        /// Base bounce speed per millisecond; Update multiplies it by the number of remaining
        /// bounce phases, so each phase moves more slowly than the one before.
        /// </summary>
        public float fBouncePixelsPerSecond;
        /// <summary>
        /// Bounce phase from 0 to 3; it is set to 4 when bouncing is disabled so that no phase
        /// branch matches.
        /// </summary>
        public int iCurrentBounce;
        public bool bBounceDisabled = false;

        /// <summary>
        /// Template symbols indexed by symbol type id; every row holds a clone of one of these.
        /// </summary>
        public HydraSymbol[] pListSymbols;

        /// <summary>
        /// Live clip rects; RenderSymbols overwrites them each frame with the stored rects after
        /// scaling, and symbol positions are computed from prClipRect.
        /// </summary>
        public PhantomRect prClipRect;
        public PhantomRect prSecondLayerClipRect;

        /// <summary>
        /// Clip rect before a Presentation has applied a zoom. Reset to prClipRect after zoom to fullscreen reset.
        /// </summary>
        public PhantomRect prClipRect_Stored;
        /// <summary>
        /// Clip rect before a Presentation has applied a zoom for the hightlight symbols. Reset to prSecondLayerClipRect after zoom to fullscreen reset.
        /// </summary>
        public PhantomRect prSecondLayerClipRect_Stored;

        // Bounce Height
        public float[] fBounceHeight = {.083333336f, .034722224f, .013888889f};

        public delegate void DelegateOnBounceFinished(int reelID);
        public DelegateOnBounceFinished onBounceFinished;

        public delegate void DelegateHandleReelLandedEvent(int reelID);
        public DelegateHandleReelLandedEvent handleReelLandedEvent;

        /// <summary>
        /// Set by SetReelToCheat and used once: the next SpinReel lands on iCheatReelStop in place
        /// of the stop it is given.
        /// </summary>
        private bool bCheatNextSpin;
        private int iCheatReelStop;

        /// <summary>
        /// While set, Stop calls are ignored; DoSkillStop sets it, and it is cleared by SpinReel
        /// and again when a waiting reel is updated.
        /// </summary>
        public bool bDoingSkillStop;

    #endregion

    #region Protected Members
        
        protected PhantomSample m_pSampleReelStop;
        protected PhantomSample m_pSampleReelSlowDown;
        /// <summary>
        /// When set, SetReelPosition and SpinReel return without changing anything.
        /// </summary>
        protected bool bIsLockedReel;

        /// <summary>
        /// Text sprite showing the current reel position; SetReelStopFont must create it before
        /// RenderCheatStops or SetReelStopDisplayPositions are used.
        /// </summary>
        protected PhantomSprite pSprite_CheatStop;

        /// <summary>
        /// Pivot about which RenderSymbols scales the clip rect when the render transform scales
        /// are not 1.
        /// </summary>
        protected PhantomPoint pPoint_CenterPointMinPos;

        public bool bInstaSpinsEnabled;

        /// <summary>
        /// When true, RenderSymbol leaves the alpha of the render transform untouched and the fade
        /// state does not affect drawing.
        /// </summary>
        protected bool bFadingControlledByRenderTransform;

        protected bool bRenderSymbolsTopDown = true;
        /// <summary>
        /// Default instances are in place so spawn, despawn and state reports have a target before
        /// SetupReelForCollectables replaces them.
        /// </summary>
        protected ISGSlotCollectablesManager pCollectablesManager = new NullSlotCollectablesManager();
        private ICollectablesFilterTableChecker pCollectablesFilter = new NullCollectablesFilter();
        protected RenderTransform renderTrans_Symbols = new RenderTransform();

        /// <summary>
        /// Reel set and parent ids stamped into each symbol info and into the RSUID;
        /// SetupReelForCollectables overwrites them.
        /// </summary>
        protected int iReelSetID = 255;
        protected int iSlotReelID = REEL_ID_PARENTLESS;
        protected int iParentReelID = REEL_ID_PARENTLESS;
        /// <summary>
        /// When false, RenderSymbols draws without pushing or popping a clip rect.
        /// </summary>
        bool _bClipReel = true;

        //If true, the reelset wind up up/down animation will play; false -> no wind up animation
        bool bDoesReelWindUpBeforeSpinning; 
        
        //If clip rect should be tied to Global Scale of RenderTransform
        protected bool bIsClipRectTiedToGlobalScale = true;
        
        //How much height of the reel the windup will use
        //        Height of reel = 5.0
        //        Height of windup will be (5.0/fWindupRiseDivisor)
        //
        //e.g. fWindupRiseDivisor = 2.0 -> Height of windup will be (5.0/2.0) = 2.5
        //e.g. fWindupRiseDivisor = 1.5 -> Height of windup will be (5.0/1.5) = 3.3
        //e.g. fWindupRiseDivisor = 100 -> Height of windup will be (5.0/100) = .05
        protected float fWindupRiseDivisor = 2.0f;

        //Time spent performing windup animation
        //Duration of animation = (norvaTixDuration/fWindupDurationDivisor)
        //i.e.sg.reels.move.up[0].speed * (norvaTixDuration / fWindupDurationDivisor)
        //
        //e.g. fWindupDurationDivisor = 3.0 -> Windup animation will spend
        //         (3.0/3.0) = 1    seconds performing windup animation
        //e.g. fWindupDurationDivisor = 4.0 -> Windup animation will spend
        //         (3.0/4.0) = .75  seconds performing windup animation
        //e.g. fWindupDurationDivisor = 2.0 -> Windup animation will spend
        //         (3.0/2.0) = 1.5  seconds performing windup animation
        protected float fWindupDurationDivisor = 3.0f;
        /// <summary>
        /// Master switch for the stop adjustment in Update, set through SetDoesAdjustReelStops.
        /// </summary>
        private bool _bDoesAdjustReelStops = true;

        /// <summary>
        /// Direct Symbols on Hydra Reels should always be the first thing rendered on the base layer. 
        /// In cases where symbols are directly attached to a reel set a tremendous amount of depth complexity is used if it is drawn first.
        /// See UseDirectSymbolOption in the explicitly render direct symbols call for more details.
        /// </summary>
        protected bool bUsesDirectSymbolSizingOption = false;

        /// <summary>
        /// Queue of symbol ids that CloneSymbolAtPoint uses front first in place of the strip
        /// symbol; OkayToDoSkillStop refuses while it is not empty.
        /// </summary>
        protected List<int> list_TempSymbols = new List<int>();

    #endregion

    #region Constructors / Destructors

        /// <summary>
        /// Init runs before _bClipReel and the spin speed are set. Init copies
        /// fStandardNorvaTixSpeed into fSpinPixelsPerSecond while that field is still 0, so the
        /// speed is only filled in properly by the next SpinReel.
        /// </summary>
        public HydraSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn, bool bClipReel = true)
        {
            Init(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn);
            _bClipReel = bClipReel;
            bDoesReelWindUpBeforeSpinning = true;
            bAlwaysAdjustWhenStopping = true;
            // Defaults are per millisecond, matching the millisecond delta used in Update.
            fStandardNorvaTixSpeed = 3.55f / 1000; // MS
            // With FirstRenderedRow at 0, a constrained render draws rows 0 to visibleRowCount,
            // which is every row except the bottom buffer row.
            iLastRenderedRow = visibleRowCount;
            // Fills every row with a clone, so no entry of slotSymbols is null before the first
            // Update or Render.
            RandomizePosition();
        }

    #endregion

    #region Properties

        public int FirstRenderedRow
        {
            get { return iFirstRenderedRow; }
            set { iFirstRenderedRow = value; }
        }

        public int LastRenderedRow
        {
            get { return iLastRenderedRow; }
            set { iLastRenderedRow = value; }
        }

        public bool ConstrainRendering
        {
            get { return bConstrainRendering; }
            set { bConstrainRendering = value; }
        }

        protected bool bClipReel
        {
            get { return _bClipReel; }
            set { _bClipReel = value; }
        }

    #endregion

    #region Class Methods

        /// <summary>
        /// Binds the strip and templates, sizes the row arrays and resets all motion, bounce, fade
        /// and slowdown state; the rows are left null until SetReelPosition or CloneSymbolAtPoint
        /// fills them.
        /// </summary>
        public virtual void Init(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
        {
            iSlotReelID = id;
            pListSymbols = pListSymbolsIn;
            iReelStrip = reelProbs;
            iVisibleRowCount = visibleRowCount;

            // All four clip rects start equal, so scaling in RenderSymbols begins from the rect
            // passed in here.
            prClipRect = clipRectIn;
            prSecondLayerClipRect = clipRectIn;
            prClipRect_Stored = clipRectIn;
            prSecondLayerClipRect_Stored = clipRectIn;

            // The shift distance uses the first template's height for every row, so pListSymbolsIn
            // must hold at least one symbol.
            fSlotSymbolHeight = pListSymbolsIn[0].GetSymbolHeight();

            iState = ReelStates.STOPPED;
            iSpinDirection = NorvaTixDirections.FORWARDS;

            // allocate memory for reel rows
            // include extra rows at top and bottom for clipping effect
            slotSymbolTypes = new int[visibleRowCount + 2];
            slotSymbols = new HydraSymbol[visibleRowCount + 2];
            for (int i = 0; i < visibleRowCount + 2; ++i)
            {
                slotSymbolTypes[i] = 0;
                slotSymbols[i] = null;
            }

            // Seeding the timestamp here means the first Update measures its delta from
            // initialisation, capped at 1000 ms.
            lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
            fSpinPixelsPerSecond = fStandardNorvaTixSpeed;
            fBouncePixelsPerSecond = 0.15f / 1000; // MS
            iBounceCount = 3;
            // The strip length becomes the wrap modulus for every stop index.
            iMaxReelStop = reelProbs.Length;

            bOKToStopSpinning = true;
            bHasMadeReelAdjustment = false;
            iCurrentBounce = 0;
            fCurrentYOffset = 0;
            iNextReelStop = 0;
            iFinalReelStop = 0;

            fNorvaTixStartTime = 0;
            fNorvaTixEndTime = 0;

            iFadeState = ReelFadeStates.VISIBLE;

            bDoingReelSlowDown = false;
            fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
            fReelSlowDownDuration = 3000;  //3 seconds
            fSlowDownAmount = 2.75f / 1000;  //2.75 pixels / second

            iStopsToShift = 0;
            iShiftedCount = 0;
            bMovedOneStop = false;

            bBounceDisabled = false;
        }

        //  Default value of true is used to maintain previous behavior.
        //  If bAdjustWhenStopping value = false -> will not attempt to adjust reelstop for win segmentation
        public void SetAlwaysAdjustReelWhenStopping(bool bAdjustWhenStopping)
        {
            bAlwaysAdjustWhenStopping = bAdjustWhenStopping;
        }

        public void SetDoesReelWindUpBeforeSpinning(bool bDoesReelWindUp)
        {
            bDoesReelWindUpBeforeSpinning = bDoesReelWindUp;
        }

        public void SetStandardNorvaTixSpeed(float fSpinSpeed)
        {
            fStandardNorvaTixSpeed = fSpinSpeed;
        }

        public void SetSlowDownAmount(float fSlowAmount)
        {
            fSlowDownAmount = fSlowAmount;
        }
        
        /// <summary>
        /// Random.Range with integer bounds excludes the upper bound, so the position is drawn from
        /// 0 to iMaxReelStop - 1.
        /// </summary>
        public virtual void RandomizePosition()
        {
            SetReelPosition(UnityEngine.Random.Range(0, iMaxReelStop));
        }

        //  Implemented to maintain previous dual bounce behavior for COTC
        public void SetBounceEnabled(bool bEnabled)
        {
            bBounceDisabled = !bEnabled;
        }

        public void SetFadingControlledByRenderTransform(bool option)
        {
            bFadingControlledByRenderTransform = option;
            foreach(HydraSymbol symbol in pListSymbols)
            {
                symbol.SetReelSetAlsoControlsFadeLevel(option);
            }
        }

        public virtual void SetBounceHeight(float fBounceOne, float fBounceTwo, float fBounceThree)
        {
            fBounceHeight[0] = fBounceOne;
            fBounceHeight[1] = fBounceTwo;
            fBounceHeight[2] = fBounceThree;
        }

        /// <summary>
        /// Row i gets the strip symbol at idx + i. For example, with 20 stops, idx 19 and 3 visible
        /// rows, rows 0 to 4 get strip indices 19, 0, 1, 2 and 3, and both cursors become 19.
        /// </summary>
        public virtual void SetReelPosition(int idx)
        {
            if (GetIsReelLocked())
            {
                return;
            }

            for (int i = 0; i < slotSymbolTypes.Length; i++)
            {
                CloneSymbolAtPoint(i, HydraUtil.Mod(idx + i, iMaxReelStop));
            }
            iNextReelStop = HydraUtil.Mod(idx, iMaxReelStop);
            iFinalReelStop = HydraUtil.Mod(idx, iMaxReelStop);
        }

        /// <summary>
        /// The sprite starts with the text "0", placed at the middle of the bottom visible row.
        /// </summary>
        public virtual void SetReelStopFont(PhantomFont stopFont)
        {
            pSprite_CheatStop = new PhantomSprite();
            pSprite_CheatStop.CreateFromText("0", stopFont);
            pSprite_CheatStop.SetMidPosition(GetSymbolMidPosition(iVisibleRowCount));
        }

        //Simple example:
        //    pPoints[0] = GetSymbolMidPosition(2);
        //    pPoints[1] = GetSymbolMidPosition(3);
        public virtual void SetReelStopDisplayPositions(PhantomPoint[] newPoints)
        {
            // Only the first point of the array is used.
            pSprite_CheatStop.SetMidPosition(newPoints[0]);
        }

        public virtual void SetUseDirectSymbolSizeOption(bool useDirectSymbolSize)
        {
            bUsesDirectSymbolSizingOption = useDirectSymbolSize;
        }

        public virtual int GetNumberOfVisibleRows()
        {
            return iVisibleRowCount;
        }

        public virtual int GetReelPosition()
        {
            return GetReelPositionWithOffset(0);
        }

        /// <summary>
        /// Returns a one-element array holding GetReelPosition().
        /// </summary>
        public virtual int[] GetAllReelPositions()
        {
            int[] iReelPositions = { GetReelPosition()};
            return iReelPositions;
        }

        /// <summary>
        /// The loops wrap offsets of any size. For example, iNextReelStop 2, offset -5 and 20 stops
        /// gives -3 and then 17.
        /// </summary>
        public virtual int GetReelPositionWithOffset(int offset)
        {
            int iNextIndex = iNextReelStop + offset;
            while (iNextIndex < 0)
            {
                iNextIndex += iMaxReelStop;
            }
            while (iNextIndex >= iMaxReelStop)
            {   
                iNextIndex -= iMaxReelStop;
            }  

            return iNextIndex;
        }

        public virtual bool GetUsingDirectSymbolSizeOption()
        {
            return bUsesDirectSymbolSizingOption;
        }

        /// <summary>
        /// Copies the first reelStripSize entries and resets the cursor to 0, but it leaves
        /// iFinalReelStop and the clones already on screen unchanged.
        /// </summary>
        public virtual void InitReelStrip(int[] reelStrip, int reelStripSize)
        {
            if (iReelStrip != null)
            {
                iReelStrip = null;
            }

            iReelStrip = new int[reelStripSize];
            for (int i = 0; i < reelStripSize; i++)
            {
                iReelStrip[i] = reelStrip[i];
            }
            iNextReelStop = 0;
            iMaxReelStop = reelStripSize;
        }

        /// <summary>
        /// Shows the current top-row strip index, so the sprite must already exist from
        /// SetReelStopFont.
        /// </summary>
        public virtual void RenderCheatStops()
        {
            pSprite_CheatStop.SetText(GetReelPosition().ToString());
            pSprite_CheatStop.Update();
            pSprite_CheatStop.Draw();
        }

        public virtual int GetNumberOfStops()
        {
            return iMaxReelStop;
        }

        /// <summary>
        /// Called once per frame: it moves the reel by the time since the last call, runs the
        /// current motion state and then advances the fade state.
        /// </summary>
        public virtual void Update()
        {
            const int MaximumUpdateDuration = 1000;
            // The delta is clamped to the range 0 to 1000 ms, so after a five-second stall the
            // reel moves as if one second had passed, and a clock that goes backwards gives no
            // movement.
            float timePassedMS = Mathf.Min(Mathf.Max(0, PhantomUtil.PhantomGetTimeMS() - lastUpdateTimeMS), MaximumUpdateDuration);

            int remainingBounces = 0;

            bool success = false;

            switch (iState)
            {
                // spin wheel delayed onset
                case ReelStates.STOPPED:
                    break;

                // spin wheel delayed onset
                case ReelStates.WAITING_TO_START_SPIN:
                    if (bDoingSkillStop)
                    {
                        bDoingSkillStop = false;
                    }

                    // The spin starts on the first frame after the start time set by SpinReel.
                    if (PhantomUtil.PhantomGetTimeMS() > fNorvaTixStartTime)
                    {
                        iState = bDoesReelWindUpBeforeSpinning ? ReelStates.WINDING_UP : ReelStates.SPINNING;

                        //Perform slot symbol manipulation immediately to avoid off by one issue when winding up happens a while after speed up is called
                        if (iState == ReelStates.SPINNING)
                        {
                            if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                            {
                                if (++iNextReelStop >= iMaxReelStop)
                                {
                                    iNextReelStop = 0;
                                }
                            }
                            else if (--iNextReelStop < 0)
                            {
                                iNextReelStop = iMaxReelStop - 1;
                            }
                        }
                    }

                    break;

                // pull up slightly for wind-up
                case ReelStates.WINDING_UP:
                    // Forward wind-up pulls the reel back against the spin at the spin speed
                    // divided by fWindupDurationDivisor. With height 1, rise divisor 2, speed
                    // 3.55/1000 and duration divisor 3, it moves about 0.00118 per ms and switches
                    // after roughly 423 ms, past an offset of -0.5.
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        // calculate reel offset
                        fCurrentYOffset -= timePassedMS * (fSpinPixelsPerSecond / fWindupDurationDivisor);
                        // transistion state if far enough
                        if (fCurrentYOffset < fSlotSymbolHeight / -fWindupRiseDivisor)
                        {
                            iState = ReelStates.SPINNING;

                            // update slot symbols
                            if (--iNextReelStop < 0)
                            {
                                iNextReelStop = iMaxReelStop - 1;
                            }
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                    {
                        // calculate reel offset
                        fCurrentYOffset += timePassedMS * (fSpinPixelsPerSecond / fWindupDurationDivisor);
                        // transistion state if far enough
                        if (fCurrentYOffset >= -(fSlotSymbolHeight / -fWindupRiseDivisor))
                        {
                            iState = ReelStates.SPINNING;

                            // update slot symbols
                            if (++iNextReelStop >= iMaxReelStop)
                            {
                                iNextReelStop = 0;
                            }
                        }
                    }
                    break;

                // normal spinning
                case ReelStates.SPINNING:

                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        // calculate reel offset
                        fCurrentYOffset += timePassedMS * fSpinPixelsPerSecond;
                        fAmountMoved += timePassedMS * fSpinPixelsPerSecond;
                        if (bDoingReelSlowDown)
                        {
                            // Speed falls linearly from fStandardNorvaTixSpeed to
                            // fStandardNorvaTixSpeed minus fSlowDownAmount over
                            // fReelSlowDownDuration. It holds the lower value afterwards. With the
                            // defaults, 3.55/1000 falls to 0.8/1000 per ms over 3000 ms.
                            float timePassed = PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime;
                            float timeRatio = Mathf.Min(Mathf.Max(0, timePassed / fReelSlowDownDuration), 1);
                            fSpinPixelsPerSecond = fStandardNorvaTixSpeed - fSlowDownAmount * timeRatio;
                        }

                        // loop over potentially many symbol shifts to account for frame rate changes
                        while (fCurrentYOffset >= fSlotSymbolHeight)
                        {
                            success = false;
                            fCurrentYOffset -= fSlotSymbolHeight;

                            // The bottom buffer clone is released and row 0 is left null, so it
                            // has to be refilled right away below.
                            ShiftSlotSymbols(true);

                            HydraSymbol symbolToMoveOffSlotSymbolArray = slotSymbols[slotSymbols.Length - 1];
                            // update slot symbols
                            // calculate next index to show at top of reel strip
                            CloneSymbolAtPoint(0, iNextReelStop);

                            // notify so highlighted symbols can be removed
                            if (symbolsHaveChangedNotify != null)
                            {
                                // the clipped symbol should never be returned as part of the update. ie from Highlight systems
                                // hence the 'removed' symbol below is at a strip point beyond the slot symbol array length.
                                symbolsHaveChangedNotify(iSlotReelID, slotSymbols[0], symbolToMoveOffSlotSymbolArray);
                            }

                            // Landing and adjustment are considered only on steps after the end
                            // time, once stopping is allowed and after at least one ordinary step.
                            if ((PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime) && bOKToStopSpinning && bMovedOneStop)
                            {
                                // A match means row 0 now holds the final stop, so the visible
                                // rows show final + 1 onwards.
                                if (iNextReelStop == iFinalReelStop)
                                {
                                    if (_bDoesAdjustReelStops && !bHasMadeReelAdjustment && bAlwaysAdjustWhenStopping)
                                    {
                                        //The reel stop is adjusted below before landing
                                    }
                                    else
                                    {
                                        // Landing: the offset is zeroed so the bounce starts from
                                        // rest, and break leaves only the step loop, so any
                                        // leftover offset from this frame is discarded.
                                        bDoingReelSlowDown = false;
                                        iState = ReelStates.BOUNCING;

                                        HandleReelLandedEvent(iSlotReelID);
                                        iCurrentBounce = 0;
                                        fCurrentYOffset = 0.0f;
                                        break;
                                    }
                                }

                                // The adjustment can run on any qualifying step, not only at the
                                // final stop; if ShouldAdjustNextReelStop refuses, it is tried
                                // again on later steps.
                                if (_bDoesAdjustReelStops && !bHasMadeReelAdjustment)
                                {
                                    if (ShouldAdjustNextReelStop(true))
                                    {
                                        // Jumps the cursor so the final window scrolls in from the
                                        // top. With 3 visible rows, final 10 and 30 stops, the
                                        // cursor becomes 14; the next steps fill row 0 with 14,
                                        // 13, 12, 11 and 10, and the reel lands on 10.
                                        iNextReelStop = HydraUtil.Mod(iFinalReelStop + (iVisibleRowCount + 1), iMaxReelStop);

                                        // Moves further up the strip until an adjustable symbol
                                        // would enter next, which lengthens the run-in; the strip
                                        // needs at least one adjustable symbol for this loop to
                                        // end.
                                        while (!(pListSymbols[iReelStrip[iNextReelStop]].IsAdjustableSymbol()))
                                        {
                                            iNextReelStop++;

                                            if (iNextReelStop == iReelStrip.Length)
                                            {
                                                iNextReelStop = 0;
                                            }
                                        }
                                        bHasMadeReelAdjustment = true;
                                        // success skips the ordinary decrement below, so the
                                        // jumped-to index is the next one cloned into row 0.
                                        success = true;
                                    }
                                }
                            }
                            // An ordinary step moves the cursor to the previous strip index,
                            // wrapping 0 to the last stop.
                            if (!success)
                            {
                                if (--iNextReelStop < 0)
                                {
                                    iNextReelStop = iMaxReelStop - 1;
                                }
                                bMovedOneStop = true;
                            }
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                    {
                        // calculate reel offset
                        fCurrentYOffset -= timePassedMS * fSpinPixelsPerSecond;
                        fAmountMoved -= timePassedMS * fSpinPixelsPerSecond;
                        if (bDoingReelSlowDown)
                        {
                            float timePassed = PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime;
                            float timeRatio = Mathf.Min(Mathf.Max(0, timePassed / fReelSlowDownDuration), 1);

                            fSpinPixelsPerSecond = fStandardNorvaTixSpeed - fSlowDownAmount * timeRatio;
                        }

                        // loop over potentially many symbol shifts to account for frame rate changes
                        while (fCurrentYOffset < -fSlotSymbolHeight)
                        {
                            success = false;
                            fCurrentYOffset += fSlotSymbolHeight;

                            // The top buffer clone is released and the last slot is left null
                            // until the clone below fills it.
                            ShiftSlotSymbols(false);

                            // update slot symbols
                            // calculate next index to show at top of reel strip
                            CloneSymbolAtPoint(
                            slotSymbolTypes.Length - 1,
                            HydraUtil.Mod(iNextReelStop + iVisibleRowCount + 1, iMaxReelStop));
                            
                            if ((PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime) && bOKToStopSpinning && bMovedOneStop)
                            {
                                if (iNextReelStop == iFinalReelStop)
                                {
                                    if (_bDoesAdjustReelStops && !bHasMadeReelAdjustment && bAlwaysAdjustWhenStopping)
                                    {
                                        //The reel stop is adjusted below before landing
                                    }
                                    else
                                    {
                                        bDoingReelSlowDown = false;
                                        iState = ReelStates.BOUNCING;

                                        HandleReelLandedEvent(iSlotReelID);
                                        iCurrentBounce = 0;
                                        fCurrentYOffset = 0.0f;
                                        break;
                                    }
                                }

                                if (_bDoesAdjustReelStops && !bHasMadeReelAdjustment)
                                {
                                    if (ShouldAdjustNextReelStop(false))
                                    {
                                        // Places the cursor visibleRowCount + 2 stops before the
                                        // final stop. With 3 visible rows, final 10 and 30 stops,
                                        // it becomes 5; the bottom row then receives 9, 10, 11,
                                        // 12, 13 and 14, and the reel lands with the cursor at 10.
                                        iNextReelStop = HydraUtil.Mod(iFinalReelStop + iMaxReelStop - slotSymbolTypes.Length, iMaxReelStop);

                                        // Steps back until the symbol that would enter at the
                                        // bottom is adjustable.
                                        while (!(pListSymbols[iReelStrip[HydraUtil.Mod(iNextReelStop + iVisibleRowCount + 1, iMaxReelStop)]].IsAdjustableSymbol()))
                                        {
                                            iNextReelStop--;

                                            if (iNextReelStop < 0)
                                            {
                                                iNextReelStop = iMaxReelStop - 1;
                                            }
                                        }
                                        bHasMadeReelAdjustment = true;
                                        success = true;
                                    }
                                }
                            }
                            if (!success)
                            {
                                // An ordinary backward step moves the cursor to the next strip
                                // index, wrapping the last stop to 0.
                                if (++iNextReelStop >= iMaxReelStop)
                                {
                                    iNextReelStop = 0;
                                }
                                bMovedOneStop = true;
                            }
                        }
                    }
                    break;

                // reel is bouncing
                case ReelStates.BOUNCING:
                    // The speed multiplier is 4, 3, 2 and then 1 for phases 0 to 3. For example,
                    // with the default base speed, phase 0 moves 0.0006 per ms.
                    remainingBounces = 4 - iCurrentBounce;

                    // With bouncing disabled, the reel finishes on the landing frame;
                    // iCurrentBounce = 4 matches no phase branch below.
                    if (bBounceDisabled)
                    {
                        iCurrentBounce = 4;
                        fCurrentYOffset = 0;
                        OnBounceFinished(iSlotReelID);
                        iState = ReelStates.STOPPED;
                    }

                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        // Forward phases alternate: up to the first height, down to the second, up
                        // to the third, then down to zero, where the bounce-finished callback
                        // fires and the reel stops.
                        if (iCurrentBounce == 0)
                        {
                            fCurrentYOffset += timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset > fBounceHeight[iCurrentBounce])
                            {
                                fCurrentYOffset = fBounceHeight[iCurrentBounce];
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 1)
                        {
                            fCurrentYOffset -= timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset < fBounceHeight[iCurrentBounce])
                            {
                                fCurrentYOffset = fBounceHeight[iCurrentBounce];
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 2)
                        {
                            fCurrentYOffset += timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset > fBounceHeight[iCurrentBounce])
                            {
                                fCurrentYOffset = fBounceHeight[iCurrentBounce];
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 3)
                        {
                            fCurrentYOffset -= timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset < 0)
                            {
                                fCurrentYOffset = 0;
                                OnBounceFinished(iSlotReelID);
                                iState = ReelStates.STOPPED;
                            }
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                    {
                        // Backward phases mirror the forward ones with negated heights, ending
                        // when the offset rises back to zero.
                        if (iCurrentBounce == 0)
                        {
                            fCurrentYOffset -= timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset < -fBounceHeight[iCurrentBounce])
                            {
                                fCurrentYOffset = -fBounceHeight[iCurrentBounce];
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 1)
                        {
                            fCurrentYOffset += timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset > -fBounceHeight[iCurrentBounce])
                            {
                                fCurrentYOffset = -fBounceHeight[iCurrentBounce];
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 2)
                        {
                            fCurrentYOffset -= timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset < -fBounceHeight[iCurrentBounce])
                            {
                                fCurrentYOffset = -fBounceHeight[iCurrentBounce];
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 3)
                        {
                            fCurrentYOffset += timePassedMS * (fBouncePixelsPerSecond * remainingBounces);

                            if (fCurrentYOffset > 0)
                            {
                                fCurrentYOffset = 0;
                                OnBounceFinished(iSlotReelID);
                                iState = ReelStates.STOPPED;
                            }
                        }
                    }
                    break;

                case ReelStates.SHIFTING:
                    // Shifting waits for the queued start time and then scrolls at the speed
                    // QueueShift set, taking one step per symbol height.
                    if (PhantomUtil.PhantomGetTimeMS() >= fNorvaTixStartTime)
                    {
                        if (iSpinDirection == NorvaTixDirections.FORWARDS)
                        {
                            fCurrentYOffset += timePassedMS * fSpinPixelsPerSecond;
                            if (fCurrentYOffset > fSlotSymbolHeight)
                            {
                                // Only one step is taken per frame here, unlike the loop in
                                // SPINNING.
                                fCurrentYOffset = fCurrentYOffset - fSlotSymbolHeight;
                                if (fCurrentYOffset < 0)
                                {
                                    fCurrentYOffset = 0;
                                }

                                // update slot symbols
                                if (--iFinalReelStop < 0)
                                {
                                    iFinalReelStop = iMaxReelStop - 1;
                                }
                                ShiftSlotSymbols(true);
                                // QueueShift already took the first cursor step, so the first
                                // shift reuses it and later shifts step first. With cursor 10 and
                                // 2 stops, QueueShift makes it 9, shift one clones 9 and shift two
                                // clones 8.
                                if (iShiftedCount > 0 && --iNextReelStop < 0)
                                {
                                    iNextReelStop = iMaxReelStop - 1;
                                }
                                CloneSymbolAtPoint(0, iNextReelStop);
                                // Completion is found by equality after the increment, so
                                // iStopsToShift must be at least 1.
                                if (++iShiftedCount == iStopsToShift)
                                {
                                    fCurrentYOffset = 0;
                                    iState = ReelStates.STOPPED;
                                }
                            }
                        }
                        else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                        {
                            fCurrentYOffset -= timePassedMS * fSpinPixelsPerSecond;
                            if (fCurrentYOffset < -fSlotSymbolHeight)
                            {
                                fCurrentYOffset += fSlotSymbolHeight;

                                ShiftSlotSymbols(false);
                                // As in the forward case, QueueShift already took the first
                                // increment.
                                if (iShiftedCount > 0 && ++iNextReelStop >= iMaxReelStop)
                                {
                                    iNextReelStop = 0;
                                }
                                // In backward shifting, iFinalReelStop serves as the cursor for
                                // the symbol that enters the bottom buffer row, and QueueShift set
                                // it one past the previous bottom row.
                                CloneSymbolAtPoint(iVisibleRowCount + 1, iFinalReelStop);
                                if (++iFinalReelStop >= iMaxReelStop)
                                {
                                    iFinalReelStop = 0;
                                }
                                if (++iShiftedCount == iStopsToShift)
                                {
                                    iState = ReelStates.STOPPED;
                                    fCurrentYOffset = 0;
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }

            // Fades only change state here once their duration has passed; RenderSymbol computes
            // the alpha while a fade is running.
            switch (iFadeState)
            {
                case ReelFadeStates.FADE_OUT:
                    if ((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) >= fFadeLength)
                    {
                        iFadeState = ReelFadeStates.INVISIBLE;
                    }
                    break;

                case ReelFadeStates.FADE_IN:
                    if ((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) >= fFadeLength)
                    {
                        iFadeState = ReelFadeStates.VISIBLE;
                    }
                    break;
            }

            // Read again after all work so that time spent in this Update is not counted twice.
            lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// For forced reelstop support: if the effective top or bottom symbol of the reel is NOT adjustable AND the reel tx is landing on is a FRS (passed as iTargetReelStop),
        /// don't do reelstop adjustment (prevents forcing symbols off the reel)
        /// </summary>
        /// <param name="bForwards">Based on the spin direction of the reel, determines if reel scroll direction is up or down</param>
        /// <returns>Bool that says whether it is OKAY to adjust next reel stop or not</returns>
        public virtual bool ShouldAdjustNextReelStop(bool bForwards)
        {
            // Decides whether the stop adjustment may run on this step; a refusal only postpones
            // it to a later step.
            int iReelStrip_NewReelStop = 0;
  
            // Forward direction
            if (bForwards)
            {
                // Forward spinning checks the strip index just before the cursor, the one the next
                // ordinary step clones into row 0, wrapping from 0 to the last stop.
                iReelStrip_NewReelStop = iNextReelStop - 1;

                if (iReelStrip_NewReelStop < 0)
                {
                    iReelStrip_NewReelStop = iReelStrip.Length - 1;
                }
                if (!(pListSymbols[iReelStrip[iReelStrip_NewReelStop]].IsAdjustableSymbol()))
                {
                    return false;
                }
            }
            // Backwards direction
            else
            {
                // Backward spinning checks the strip index just after the cursor, wrapping to 0 at
                // the strip end.
                iReelStrip_NewReelStop = iNextReelStop + 1;

                if (iReelStrip_NewReelStop >= iReelStrip.Length)
                {
                    iReelStrip_NewReelStop = 0;
                }
                 if (!(pListSymbols[iReelStrip[iReelStrip_NewReelStop]].IsAdjustableSymbol()))
                { 
                    return false; 
                }
            }
            return true;
        }

        public virtual HydraSymbol GetReelSymbol(int pos)
        {
            // Valid rows run from 0 to visibleRowCount + 1, and no wrapping is done.
            return slotSymbols[pos];
        }

        public virtual int GetSymbolIDAtReelStop(int pos)
        {
            // The position is a raw strip index and is not wrapped.
            return iReelStrip[pos];
        }

        /// <summary>
        /// Does nothing while the reel is locked, so a locked reel keeps its current rows and
        /// state.
        /// </summary>
        public virtual void SpinReel(float startTime, float spinDuration, int reelStopIdx, NorvaTixDirections direction)
        {
            if (GetIsReelLocked())
            {
                return;
            }

            bDoingSkillStop = false;
                        
            // Only the target and timing are set up here. Motion begins in Update once
            // fNorvaTixStartTime has passed, and landing waits until SetOKToStopSpinning or Stop
            // allows it.
            iState = ReelStates.WAITING_TO_START_SPIN;
            iSpinDirection = direction;

            fNorvaTixStartTime = startTime;
            fNorvaTixEndTime = startTime + spinDuration;
            bMovedOneStop = false;

            // A queued cheat stop is used once and overrides reelStopIdx.
            if (bCheatNextSpin)
            {
                iFinalReelStop = iCheatReelStop;
                bCheatNextSpin = false;
            }
            else
            {
                // Landing compares this with a wrapped cursor by equality, so the value must
                // already lie between 0 and iMaxReelStop - 1.
                iFinalReelStop = reelStopIdx;
            }

            // The strip length is read again so a strip replaced since Init applies to this spin.
            iMaxReelStop = iReelStrip.Length;
            bHasMadeReelAdjustment = false;
            bOKToStopSpinning = false;
            bDoingReelSlowDown = false;
            // Any slowdown from the last spin is cleared and the full speed restored.
            fSpinPixelsPerSecond = fStandardNorvaTixSpeed;
        }

        public virtual void SetOKToStopSpinning(bool bVal)
        {
            bOKToStopSpinning = bVal;
        }

        public virtual bool GetOKToStopSpinning()
        {
            return bOKToStopSpinning;
        }

        /// <summary>
        /// Permits landing after the delay from now; it is ignored during a skill stop, and
        /// resetting the adjustment flag allows one more adjustment jump.
        /// </summary>
        public virtual void Stop(float delay)
        {
            if(bDoingSkillStop)
                return;

            bOKToStopSpinning = true;
            fNorvaTixStartTime = PhantomUtil.PhantomGetTimeMS();
            fNorvaTixEndTime = fNorvaTixStartTime + delay;
            bHasMadeReelAdjustment = false;
        }

        public virtual bool IsSpinning()
        {
            // True in every state except STOPPED, including waiting, wind-up, bouncing and
            // shifting.
            return (iState == ReelStates.STOPPED) ? false : true;
        }

        public virtual bool IsDoneSpinning()
        {
            // Bouncing counts as done because the strip position is already final and only the
            // offset is still moving.
            return ((iState == ReelStates.STOPPED) || (iState == ReelStates.BOUNCING)) ? true : false;
        }

        public virtual bool IsShifting()
        {
            // Uses the same test as IsSpinning, so it is true in every state except STOPPED.
            return (iState == ReelStates.STOPPED) ? false : true;
        }

        /// <summary>
        /// Starts a timed fade; Update changes it to VISIBLE after fDuration ms, and RenderSymbol
        /// raises the alpha from 0 to 1 in the meantime.
        /// </summary>
        public virtual void SetToFadeIn(float fDuration)
        {
            fFadeLength = fDuration;
            fFadeTimer = PhantomUtil.PhantomGetTimeMS();
            iFadeState = ReelFadeStates.FADE_IN;
        }

        public virtual void SetToFadeOut(float fDuration)
        {
            fFadeLength = fDuration;
            fFadeTimer = PhantomUtil.PhantomGetTimeMS();
            iFadeState = ReelFadeStates.FADE_OUT;
        }
        public virtual void SetVisible()
        {
            iFadeState = ReelFadeStates.VISIBLE;
        }

        public virtual void SetInvisible()
        {
            iFadeState = ReelFadeStates.INVISIBLE;
        }
        
        /// <summary>
        /// Replaces the clone in one row with a new symbol type while keeping its strip position
        /// and reporting the despawn and release of the old clone.
        /// </summary>
        public virtual void SetSymbolType(int pos, int type)
        {
            // The strip position is read from the old clone before it is released so the new clone
            // can carry it over.
            int reelPos = slotSymbols[pos].GetPositionOnReelStrip();

            slotSymbolTypes[pos] = type;

            if (slotSymbols[pos] != null)
            {
                pCollectablesManager.OnSymbolDeSpawn(slotSymbols[pos].pSymbolInfo);
                slotSymbols[pos].ReleaseToPool();
            }
            slotSymbols[pos] = pListSymbols[type].Clone(false);
            slotSymbols[pos].SetMidPosition(GetSymbolMidPosition(pos));

            slotSymbols[pos].SetPositionOnReelStrip(reelPos);

            SlotSymbolPosition pos1 = slotSymbols[pos].SymbolPosition;
            pos1.reel = iSlotReelID;
            pos1.row = pos;
        }

        public virtual int GetSymbolCountOnReel(int symbolType, bool onePerReel)
        {
            int numberOfSymbols = 0;
            // Counts only visible rows 1 to visibleRowCount; with onePerReel, the result is at
            // most 1.
            for (int row = 1; row <= iVisibleRowCount; row++)
            {
                if (slotSymbolTypes[row] == symbolType)
                {
                    numberOfSymbols++;
                    if (onePerReel)
                    {
                        break;
                    }
                }
            }
            return numberOfSymbols;
        }

        public virtual void StartSpeedUp()
        {
        }

        //Start a slow down over the given duration
        public virtual void StartSlowDown(float duration)
        {
            // Once stopping is allowed the slowdown is skipped, so the reel lands at its current
            // speed.
            if(bOKToStopSpinning)
            {
                return;
            }

            bDoingReelSlowDown = true;
            fReelSlowDownDuration = duration;
            fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
            // The end time moves to the end of the slowdown, so landing cannot start until the
            // speed has bottomed out, and it still needs stopping to be allowed.
            fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS() + fReelSlowDownDuration; 
            
            if (m_pSampleReelSlowDown != null)
            {
                m_pSampleReelSlowDown.Play();
            }
        }

        /// <summary>
        /// Allows slowdown to be executed at a specified future time
        /// </summary>
        /// <param name="fTime">Time that the slowdown should occur</param>
        /// <param name="duration">The duration of the slowdown</param>
        public virtual void QueueSlowDown(float fTime, float duration)
        {
            bDoingReelSlowDown = true;
            fReelSlowDownDuration = duration;
            fReelSlowDownStartTime = fTime;

            if (m_pSampleReelSlowDown != null)
            {
                m_pSampleReelSlowDown.Play();
            }//end if
        }//end QueueSlowDown()

        /// Need to spin the reel X amount of times
        /// 
        public virtual void StartShift(int numStopsToShift, NorvaTixDirections direction)
        {
            //Scroll at 1/5 th's of typical reelstop scroll speed to match anticipation turn speed.
            QueueShift(PhantomUtil.PhantomGetTimeMS(), numStopsToShift, direction, fStandardNorvaTixSpeed / 5);
        }

        /// <summary>
        /// Switches to SHIFTING immediately, although motion waits for fTime; it refills the bottom
        /// buffer row from the strip and sets up the cursors so each shift step continues the
        /// strip.
        /// </summary>
        public virtual void QueueShift(float fTime, int numStopsToShift, NorvaTixDirections direction, float fPixelsPerSecond)
        {
            iState = ReelStates.SHIFTING;
            iSpinDirection = direction;
            iStopsToShift = numStopsToShift;
            iShiftedCount = 0;

            int index;
            int endSymbol = 0;

            fNorvaTixStartTime = fTime;
            if (iSpinDirection == NorvaTixDirections.BACKWARDS)
            {
                // The row loop only covers the bottom buffer row, because slotSymbolTypes has
                // visibleRowCount + 2 entries.
                endSymbol = HydraUtil.Mod(iNextReelStop + iVisibleRowCount + 1, iMaxReelStop);
                // Choosing symbols to stop reels on
                for (index = iVisibleRowCount +1; index < slotSymbolTypes.Length; index++)
                {
                    endSymbol = HydraUtil.Mod(iNextReelStop + index, iMaxReelStop);
                    CloneSymbolAtPoint(index, endSymbol);
                }
                // set final destination
                iFinalReelStop = HydraUtil.Mod(endSymbol + 1, iMaxReelStop);
                iNextReelStop = HydraUtil.Mod(iNextReelStop + 1, iMaxReelStop);
 
            }
            else
            {
                endSymbol = HydraUtil.Mod(iNextReelStop + iVisibleRowCount + 1, iMaxReelStop);
                // Choosing hydraSymbols to stop reels on
                for (index = iVisibleRowCount + 1; index < slotSymbolTypes.Length; index++)
                {
                    endSymbol = HydraUtil.Mod(iNextReelStop + index, iMaxReelStop);
                    CloneSymbolAtPoint(index, endSymbol);
                }
                // The first forward shift clones this already-decremented index into row 0.
                if (--iNextReelStop < 0)
                {
                    iNextReelStop = iMaxReelStop - 1;
                }                
            }
            // Set last, so this speed replaces whatever the spin or slowdown left behind.
            fSpinPixelsPerSecond = fPixelsPerSecond;
        }

        /// <summary>
        /// Gives the time in milliseconds to finish the shift, not counting the wait for the start
        /// time. For example, height 1 at 3.55/5/1000 per ms over 2 stops gives about 2817 ms.
        /// </summary>
        public virtual float GetShiftDuration()
        {
            return (fSlotSymbolHeight / fSpinPixelsPerSecond) * ((float)(iStopsToShift));
        }

        /// <summary>
        /// Fills one row with a fresh clone and stamps its symbol info; a queued temporary id
        /// overrides the symbol type, but stripIndex is still recorded and used for the grid row.
        /// </summary>
        public virtual void CloneSymbolAtPoint(int row, int stripIndex)
        {
            if(list_TempSymbols.Count > 0)
            {
                slotSymbolTypes[row] = list_TempSymbols[0];
                list_TempSymbols.RemoveAt(0);

            }
            else
            {
                slotSymbolTypes[row] = GetSymbolIDAtReelStop(stripIndex);
            }
            
            // The old clone must be reported and released before the slot is overwritten, or it
            // would never return to the pool.
            if (slotSymbols[row] != null)
            {
                pCollectablesManager.OnSymbolDeSpawn(slotSymbols[row].pSymbolInfo);
                slotSymbols[row].ReleaseToPool();
            }
            slotSymbols[row] = pListSymbols[slotSymbolTypes[row]].Clone(false);

            slotSymbols[row].SetMidPosition(GetSymbolMidPosition(row));

            // The grid row stays 255 unless stripIndex lies in the visible window of the final
            // stop.
            int gridRow = 255;

            // Finds the visible row this strip index will occupy at landing. For example, final 10
            // with 3 rows gives row 2 for stripIndex 12; a single wrap handles windows that cross
            // the strip end.
            for (int i = iVisibleRowCount; i > 0; --i)
            {
                int possibleFinalReelStop = stripIndex - i;
                if (possibleFinalReelStop < 0)
                {
                    possibleFinalReelStop += iMaxReelStop;
                }

                if (possibleFinalReelStop == iFinalReelStop)
                {
                    gridRow = i;
                }
            }
            
            if (iParentReelID == REEL_ID_PARENTLESS)
            {
                slotSymbols[row].SetupSymbolInfo(
                    stripIndex,             // The symbolInfo's textureIndex -- determine the symbolType of a clone symbol
                    iReelSetID,             // The symbolInfo's reel set - pre-assigned
                    gridRow,       // The symbolInfo's grid row
                    iSlotReelID,            // The symbolInfo's reel-id [1]
                    63);
            }
            else
            {
                slotSymbols[row].SetupSymbolInfo(
                    stripIndex,             // The symbolInfo's textureIndex -- determine the symbolType of a clone symbol
                    iReelSetID,             // The symbolInfo's reel set - pre-assigned
                    gridRow,       // The symbolInfo's grid row
                    iParentReelID,          // The symbolInfo's reel-id [0]
                    iSlotReelID);           // The symbolInfo's reel-id [1]
            }

            // Spawn is reported after SetupSymbolInfo so the manager receives the completed info.
            pCollectablesManager.OnSymbolSpawn(slotSymbols[row].pSymbolInfo);
        }

        /// <summary>
        /// Moves every row one place and releases the clone that leaves; the opposite end is left
        /// null, and callers fill it at once with CloneSymbolAtPoint before anything renders.
        /// </summary>
        public virtual void ShiftSlotSymbols(bool forward)
        {
            int i;

            if (forward)
            {
                // The row leaving must hold a clone here, because its info and pool release are
                // read without a null check.
                pCollectablesManager.OnSymbolDeSpawn(slotSymbols[slotSymbols.Length - 1].pSymbolInfo);
                slotSymbols[slotSymbols.Length - 1].ReleaseToPool();
                for (i = slotSymbolTypes.Length - 1; i > 0; --i)
                {
                    slotSymbolTypes[i] = slotSymbolTypes[i - 1];
                    slotSymbols[i] = slotSymbols[i - 1];
                }
                slotSymbols[0] = null;
            }
            else
            {
                pCollectablesManager.OnSymbolDeSpawn(slotSymbols[0].pSymbolInfo);
                slotSymbols[0].ReleaseToPool();
                for (i = 0; i < slotSymbolTypes.Length - 1; ++i)
                {
                    slotSymbolTypes[i] = slotSymbolTypes[i + 1];
                    slotSymbols[i] = slotSymbols[i + 1];
                }
                slotSymbols[slotSymbolTypes.Length - 1] = null;
            }
        }
        /// <summary>
        /// This is the over riding method for calculating the symbol positions
        /// This can only handle the centering off the X axis!
        /// </summary>
        /// <returns> A phantom point object containing the new position values for the symbol</returns>
        public virtual PhantomPoint GetSymbolMidPosition(int row)
        {
            // first calculate what the symbol x position and width should be
            PhantomPoint pPoint = new PhantomPoint(0, 0);

            pPoint.x = prClipRect.Center().x; // It is easier to calculate from the center of the reelset so the symbols are always in the center of the reelset

            float fSymbolPositionDecrement;
            float fYPoint;

            if(bUsesDirectSymbolSizingOption)
            {
                // The direct option spaces rows by the scaled template height and centres all
                // visibleRowCount + 2 rows on the clip centre; a step of 100 around a centre of
                // 250 gives the same 50 to 450.
                fSymbolPositionDecrement = pListSymbols[0].GetSymbolHeight() * renderTrans_Symbols.globalScale * renderTrans_Symbols.yScale;
                fYPoint = prClipRect.Center().y - (((GetNumberOfVisibleRows()+ 1) * fSymbolPositionDecrement)) * 0.5f;
            }
            else
            {
                fSymbolPositionDecrement = prClipRect.h / ((float)iVisibleRowCount);
                fYPoint = prClipRect.y - ((fSymbolPositionDecrement) / 2);
            }
           
            pPoint.y = fYPoint + row * fSymbolPositionDecrement;
            return pPoint;
        }

        //  Sets the render transform used when drawing the symbols of this reel.
        public virtual void SetRenderTransformOnSymbols(RenderTransform trans)
        {
            renderTrans_Symbols = trans;
        }

        public virtual void SetMinimumScalePosition(PhantomPoint pPoint_Mid)
        {
            pPoint_CenterPointMinPos = pPoint_Mid;
        }

        public virtual void Render()
        {
            // The base layer is drawn first, so second-layer symbols draw over it.
            RenderSymbols(false);
            RenderSymbols(true);
        }
        
        /// <summary>
        /// Draws one layer of rows inside the clip rect, scaling the stored rect when the transform
        /// is scaled and saving the result as the live rect.
        /// </summary>
        public virtual void RenderSymbols(bool bSecondLayer)
        {
            if (iFadeState == ReelFadeStates.INVISIBLE)
            {
                return;
            }

            int row = 0;
            // Scaling always starts from the stored rect, so repeated frames do not compound the
            // scale.
            PhantomRect clipRect = bSecondLayer ? prSecondLayerClipRect_Stored : prClipRect_Stored;


            if ((renderTrans_Symbols.globalScale != 1) || (renderTrans_Symbols.xScale != 1) || (renderTrans_Symbols.yScale != 1))
            {
                //NOTE: bIsClipRectTiedToGlobalScale is the only way that globalScale is used, else the way this is written falls down
                if (bIsClipRectTiedToGlobalScale)
                {
                    // Global scale is applied first, then x scale, then y scale, all about
                    // pPoint_CenterPointMinPos.
                    clipRect = PhantomUtil.GetGlobalScaledRect(clipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.globalScale);

                    if(renderTrans_Symbols.xScale != 1)
                    {
                        clipRect = PhantomUtil.GetXScaledRect(clipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.xScale);
                    }

                    if (renderTrans_Symbols.yScale != 1)
                    {
                       clipRect = PhantomUtil.GetYScaledRect(clipRect, pPoint_CenterPointMinPos, renderTrans_Symbols.yScale);

                    }
                }
            }//end if

            if (_bClipReel)
            {
                DrawUtils.AddClipRect(clipRect);
            }
            
            if(bRenderSymbolsTopDown)
            {
                // The upper bound is exclusive, so by default rows 0 to the last buffer row are
                // drawn.
                for (row = GetFirstRenderedRow(); row < GetLastRenderedRow(); row++)
                {
                    RenderSymbol(bSecondLayer, row);
                }
            }
            else
            {
                for (row = GetLastRenderedRow() - 1; row >= GetFirstRenderedRow(); row--)
                {
                    RenderSymbol(bSecondLayer, row);
                }
            }

            if (_bClipReel)
            {
                DrawUtils.RemoveLastClipRectAdded();
            }

            // The live rect takes the scaled value, so GetSymbolMidPosition and GetClipRect follow
            // the zoom; with unit scales, this restores the stored rect.
            if (bSecondLayer)
            {
                prSecondLayerClipRect = clipRect;
            }
            else
            {
                prClipRect = clipRect;
            }
        }

        /// <summary>
        /// Positions one row at its layout centre plus the current scroll offset and draws it only
        /// when its layer matches.
        /// </summary>
        protected virtual void RenderSymbol(bool bSecondLayer, int row)
        {
            float x = 0, y = 0;
            
            RenderTransform renderTransObjectForDrawingIdiom = renderTrans_Symbols;
            
            if (!bFadingControlledByRenderTransform) 
            {
                // The alpha follows fade progress. For example, 250 ms into a 500 ms fade gives
                // 0.5 both fading in and fading out, and the value is then clamped to the range 0
                // to 1.
                if (iFadeState == ReelFadeStates.FADE_IN)
                {
                    renderTransObjectForDrawingIdiom.color.a =((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength);
                }
                else if (iFadeState == ReelFadeStates.FADE_OUT)
                {
                    renderTransObjectForDrawingIdiom.color.a = (1.0f - ((PhantomUtil.PhantomGetTimeMS() - fFadeTimer) / fFadeLength));
                }
                else
                {
                    renderTransObjectForDrawingIdiom.color.a = 1f;
                }

                if(renderTransObjectForDrawingIdiom.color.a > 1.0f)
                {
                    renderTransObjectForDrawingIdiom.color.a = 1.0f;
                }
                else if (renderTransObjectForDrawingIdiom.color.a < 0.0f)
                {
                    renderTransObjectForDrawingIdiom.color.a = 0.0f;
                }
            }
            

            PhantomPoint symbolMidPosition = GetSymbolMidPosition(row);
            x = symbolMidPosition.x;

            y = symbolMidPosition.y + fCurrentYOffset;

            // The position is set on every draw, so the clones follow the offset and clip changes
            // without any other bookkeeping.
            slotSymbols[row].SetMidPosition(new PhantomPoint(x, y));

            if (slotSymbols[row].DoesSymbolRenderOnSecondLayer() == bSecondLayer)
            {
                slotSymbols[row].Draw(renderTransObjectForDrawingIdiom);
            }
        }

        public PhantomRect GetClipRect()
        {
            return prClipRect;
        }

        public PhantomRect GetSecondaryClipRect()
        {
            return prSecondLayerClipRect;
        }

        /// <summary>
        /// Used in special circumstances by the presentation to reset the gameplay stored clip rects. When switching from fullscreen to WLA. Important specifically in rust - explains the parameter name.
        /// </summary>
        /// <param name="pRect"></param>
        public void SetSecondaryClipRect(PhantomRect pRect)
        {
            prSecondLayerClipRect_Stored = pRect;
        }

        /// <summary>
        /// Works like Stop, but it also sets bDoingSkillStop, so later Stop calls are ignored until
        /// the next spin.
        /// </summary>
        public virtual void DoSkillStop(float fDelay)
        {
            bDoingSkillStop = true;
            bOKToStopSpinning = true;
            fNorvaTixStartTime = PhantomUtil.PhantomGetTimeMS();
            fNorvaTixEndTime = fNorvaTixStartTime + fDelay;
            bHasMadeReelAdjustment = false;
        }

        public virtual bool OkayToDoSkillStop()
        {
            bool canSkillStopNow = false;
            // A skill stop is allowed only while SPINNING and when no temporary symbols are still
            // waiting to be placed.
            if(iState == ReelStates.SPINNING && list_TempSymbols.Count == 0)
            {
                canSkillStopNow = true;
            }
            return canSkillStopNow;
        }

        //  Setting this up with delegates so I can handle reelstrip-specific events where needed for anticipation

        public void AttachOnBounceFinishedDelegate(DelegateOnBounceFinished delegateMethod)
        {
            onBounceFinished = delegateMethod;
        }

        /// <summary>
        /// Called when the bounce ends or is skipped, after the offset is back at zero.
        /// </summary>
        public virtual void OnBounceFinished(int iReelID)
        {
            if (onBounceFinished != null)
            {
                onBounceFinished(iReelID);
            }
        }
        
        public void AttachHandleReelLandedEventDelegate(DelegateHandleReelLandedEvent delegateMethod)
        {
            handleReelLandedEvent = delegateMethod;
        }

        /// <summary>
        /// Row positions are stamped before the listener runs, so the listener sees the landed reel
        /// and row of each symbol.
        /// </summary>
        protected virtual void HandleReelLandedEvent(int iReelID)
        {
            AssignSymbolPositionsToSymbols();

            if (handleReelLandedEvent != null)
            {
                handleReelLandedEvent(iReelID);
            }

            if (m_pSampleReelStop != null)
            {
                m_pSampleReelStop.Play();
            }
        }

        /// <summary>
        /// Stamps row positions without calling the landed delegate or playing the stop sound.
        /// </summary>
        public void InstaSpinHandleReelLandedEvent(int iReel)
        {
            AssignSymbolPositionsToSymbols();
        }

        /// <summary>
        /// Stamps every row, the buffer rows included, so every entry of slotSymbols must hold a
        /// clone.
        /// </summary>
        private void AssignSymbolPositionsToSymbols()
        {
            int i = 0;
            SlotSymbolPosition symbolPosition;
            for (; i < slotSymbols.Length; i++)
            {
                symbolPosition = slotSymbols[i].SymbolPosition;
                symbolPosition.reel = iSlotReelID;
                symbolPosition.row = i;
            }
        }

        /// <summary>
        /// Out-of-range values are clamped to the opposite end rather than wrapped: any negative
        /// value becomes the last stop, and any value at or above the strip length becomes 0.
        /// </summary>
        public virtual void SetReelToCheat(int cheatedReelStop)
        {
            bCheatNextSpin = true;
            iCheatReelStop = cheatedReelStop;

            if (iCheatReelStop < 0)
            {
                iCheatReelStop = iMaxReelStop - 1;
            }
            else if (iCheatReelStop >= iMaxReelStop)
            {
                iCheatReelStop = 0;
            }
        }

        public virtual HydraSymbol GetHydraSymbolOnRow(int row)
        {
            // Returns the template matching the index of the clone in that row, not the clone
            // itself.
            return pListSymbols[GetReelSymbol(row).GetIndex()];
        }

        public void SetReelStopSound(PhantomSample pSample )
        {
            m_pSampleReelStop = pSample;
        }

        public void SetReelSlowDownSound(PhantomSample pSample)
        {
            m_pSampleReelSlowDown = pSample;
        }
        
        /// <summary>
        /// Uniform over 0 to GetNumberOfStops() - 1.
        /// </summary>
        public int GetRandomReelStop()
        {
            return UnityEngine.Random.Range(0, GetNumberOfStops());
        }

        //  This returns a random reel stop that contains the symbol you pass in.
        //  This is accomplished by getting all possible reelstops that will land that symbol,
        //  putting it in a List, and choosing a random item off of that list.
        
        public int GetRandomReelStopForDesiredLandingSymbol(int iDesiredSymbol) 
        {
            // Collects every stop whose visible window contains the symbol; when none does, it
            // falls back to any random stop, so the result does not guarantee the symbol lands.
            PhantomArrayList<int> pReelStopList = new PhantomArrayList<int>();
            int iReelStopToReturn = -1; //always invalid unless changed to valid int.
            int i = 0;

            int numberOfStops = GetNumberOfStops();

            for(i=0; i<numberOfStops; i++)
            {
                if(SymbolLandsGivenReelStop(i, iDesiredSymbol))
                {
                    pReelStopList.Add(i);
                }
            }

            int iRandomIndex = -1;
            int listSize = pReelStopList.Size();
            if(listSize > 0)
            {
                iRandomIndex = UnityEngine.Random.Range(0, listSize);
                iReelStopToReturn = pReelStopList.At(iRandomIndex);
            }
            else
            {
                iReelStopToReturn = GetRandomReelStop();
            }

            return iReelStopToReturn;
        }

        /// <summary>
        /// Same selection as above but restricted to one row, with the same random fallback when no
        /// stop fits.
        /// </summary>
        public int GetRandomReelStopForDesiredLandingSymbolInPosition(int iDesiredSymbol, int iRow)
        {
            PhantomArrayList<int> pReelStopList = GetPossibleReelStopsForDesiredLandingSymbolInPosition(iDesiredSymbol, iRow);

            int iReelStopToReturn = -1; //always invalid unless changed to valid int.
            int iRandomIndex = -1;
            int listSize = pReelStopList.Size();

            if(listSize > 0)
            {
                iRandomIndex = UnityEngine.Random.Range(0, listSize);
                iReelStopToReturn = pReelStopList.At(iRandomIndex);
            }
            else
            {
                iReelStopToReturn = GetRandomReelStop();
            }

            return iReelStopToReturn;
        }

        //  This goes through each reel stop and determines if the iDesiredSymbol lands on it.
        //  If so, it adds it to the PhantomArrayList<int> of reel stops and returns that list.

        public PhantomArrayList<int> GetPossibleReelStopsForDesiredLandingSymbolInPosition(int iDesiredSymbol, int iRow)
        {
            // Checks every stop in turn, so the cost grows with the strip length.
            PhantomArrayList<int> pReelStopList = new PhantomArrayList<int>();

            for (int i = 0; i < GetNumberOfStops(); i++)
            {
                if (SymbolLandsGivenReelStopInPosition(i, iRow, iDesiredSymbol))
                {
                    pReelStopList.Add(i);
                }
            }
            return pReelStopList;
        }

        public bool SymbolLandsGivenReelStop(int reelStop, int iDesiredSymbol)
        {
            bool bSymbolLanded = false;
            // Checks rows 1 to visibleRowCount, which at stop s show strip indices s + 1 to s +
            // visibleRowCount, wrapped.
            for (int i = 1; i <= GetNumberOfVisibleRows(); i++)
            {
                int wrappedIndex = i + reelStop;
                wrappedIndex = HydraUtil.Mod(wrappedIndex, GetNumberOfStops());
                if (GetSymbolIDAtReelStop(wrappedIndex) == iDesiredSymbol)
                {
                    bSymbolLanded = true;
                }
            }
            return bSymbolLanded;
        }

        public bool SymbolLandsGivenReelStopInPosition(int reelStop, int iRow, int iDesiredSymbol)
        {
            bool bSymbolLanded = false;

            // Row iRow at stop s shows strip index s + iRow, wrapped, so row 1 is the top visible
            // row.
            int wrappedIndex = iRow + reelStop;
            wrappedIndex = HydraUtil.Mod(wrappedIndex, GetNumberOfStops());
            if (GetSymbolIDAtReelStop(wrappedIndex) == iDesiredSymbol)
            {
                bSymbolLanded = true;
            }
            return bSymbolLanded;
        }

        //  This function should be overrided in the reelset and not called directly, since some reelsets have different
        //  mechanism for locking reels.
        //  by default it only sets the bool, which may be used by some classes.

        public virtual void SetReelLocked(bool bLocked)
        {
            // Only stores the flag, which SetReelPosition and SpinReel check.
            bIsLockedReel = bLocked;
        }

        public virtual bool GetIsReelLocked()
        {
            return bIsLockedReel;
        }

        //  Setting one reel is tied to global scale is a bad design choice 
        //  but this is to work around other problems occurring in reels that have this tied to global scale
        //  unintentionally.

        public virtual void SetClipRectTiedToGlobalScale(bool bIsTied)
        {
            bIsClipRectTiedToGlobalScale = bIsTied;
        }

        //  This tells the analytics reelset where to call functions in the reel and subreels to record slot analytics data.
        //  It does a 'default' slot analytics setup if the function is not overriden by a child, which is what this is.
        public virtual void InitSubreelCountForAnalytics(int iSetID, HydraSlotAnalytics pAnalytics)
        {
            // Registers this reel as having a single subreel.
            pAnalytics.InitSubreelCountForReelAtSetID(iSetID, iSlotReelID, 1);
        }

        public virtual void RecordSlotAnalyticsThisSpin(int iSetID, int iReelID, HydraSlotAnalytics pAnalytics)
        {
            // Records the landing stop as subreel 0.
            SetReelStopIndexForAnalytics(iSetID, iReelID, 0, pAnalytics);
        }

        //Currently this is only a 1:1 mapping of a reel to a subreel if called from the regular reelset.
        //        You can (and should) do weird logic inside the overriden RecordSlotAnalyticsForThisSpin and handle it per-reelset presentation.
        //        Function below this should only be used in those cases to record the reel's reelstop on the set.

        public void SetReelStopIndexForAnalytics(int iSetID, int iReelID, int iSubReelID, HydraSlotAnalytics pAnalytics)
        {
            // The recorded value is iFinalReelStop, the stop targeted by the spin.
            pAnalytics.SetReelstopIndexThisSpin(iSetID, iReelID, iSubReelID, iFinalReelStop);
        }

        public void SetWindupDurationDivisor(float fDurationDivisor)
        {
            fWindupDurationDivisor = fDurationDivisor;
        }
        
        public void SetWindupRiseDivisor(float fRiseDivisor)
        {
            fWindupRiseDivisor = fRiseDivisor;
        }

        /// <summary>
        /// Updates both the live and stored main rects, so the next render scales from this rect;
        /// the second-layer rects are left unchanged.
        /// </summary>
        public void SetClipRect(PhantomRect pRectIn)
        {
            prClipRect = pRectIn;
            prClipRect_Stored = pRectIn;
        }

        public int GetSymbolImageIndexOffReelStrip(int row)
        {
            // Adding the stop count keeps the argument non-negative for negative rows; row 1 is
            // the top visible row of the landing window.
            return iReelStrip[HydraUtil.Mod(iFinalReelStop + row + GetNumberOfStops(), GetNumberOfStops())];
        }

        public int GetSymbolImageIndex(int row)
        {
            // While the reel moves, the answer is predicted from the strip at the final stop; once
            // landed or bouncing, it is read from the clone, which reflects SetSymbolType and
            // temporary symbols.
            if (!IsDoneSpinning())
            {
                int symbolImageIndexOffTheReelStrip = GetSymbolImageIndexOffReelStrip(row);
                return symbolImageIndexOffTheReelStrip;
            }
            else
            {
                return GetReelSymbol(row).GetIndex();
            }
        }

        public int GetSymbolRowOnReel(int symbolType)
        {
            bool foundSymbol = false;
            int row;

            int foundReelRow = -1;
            // Returns the first visible row, from 1 to visibleRowCount, holding the symbol, or -1
            // when none does.
            for (row = 1; !foundSymbol && row <= iVisibleRowCount; ++row)
            {
                if (symbolType == GetSymbolImageIndex(row))
                {
                    foundSymbol = true;
                    foundReelRow = row;
                }
            }
            return foundReelRow;
        }
       
        public int GetSlotReelID()
        {
            return iSlotReelID;
        }

        public void SetDoesAdjustReelStops(bool bAdjust)
        {
            _bDoesAdjustReelStops = bAdjust;
        }

    // Reel Stop Symbol Temporary Protect -----------------------------------------------------

    // Adding this system so that the upcoming shuffle of the reel stop data
    // doesn't lose the spectacular "Flower vs Leaf" detail.

    // The real work gets done in CloneSymbolAtPoint above

        // Should never have more than 2 in the temp at a time
        public void AddTemporarySymbolToList(int iSymbolToAdd)
        {
            // Queued ids are taken first in, first out, by the next CloneSymbolAtPoint calls,
            // whichever row they fill.
            list_TempSymbols.Add(iSymbolToAdd);
        }

        /// <summary>
        /// Must run before spinning for reports to reach this manager; the RSUID and every later
        /// symbol info carry the set and parent ids given here.
        /// </summary>
        public virtual void SetupReelForCollectables(ISGSlotCollectablesManager collectablesManager, int iSetID, int iParentReelID = REEL_ID_PARENTLESS)
        {
            iReelSetID = iSetID;
            this.iParentReelID = iParentReelID;

            if(iParentReelID == REEL_ID_PARENTLESS)
            {
                // A parentless reel puts its own id in the middle position and 255 in the last.
                iRSUID = SymbolInfo.MakeRSUID(iReelSetID, iSlotReelID, 255);
            }
            else
            {
                iRSUID = SymbolInfo.MakeRSUID(iReelSetID, iParentReelID, iSlotReelID);
            }
            
            pCollectablesManager = collectablesManager;
            // The filter comes from the manager, so the iState setter checks this manager's table.
            pCollectablesFilter = collectablesManager.filterTableChecker;
        }

        public virtual SymbolInfo[] GetVisableSymbolInfos()
        {
            int i;
            SymbolInfo[] visableSymbols = new SymbolInfo[iVisibleRowCount];
            //Skip over the top buffer Symbol, and bottom buffer symbol
            for(i = 0; i < iVisibleRowCount; ++i)
            {
                // Row i + 1 is read so both buffer rows are skipped; every visible row must hold a
                // clone.
                visableSymbols[i] = slotSymbols[i + 1].pSymbolInfo;
            }

            return visableSymbols;
        }

        public virtual void AddOnSymbolsChangedNotify(Action<int, HydraSymbol, HydraSymbol> notify)
        {
            // Replaces any earlier listener rather than adding to it.
            symbolsHaveChangedNotify = notify;
        }

        /// <summary>
        /// Determines the order in which the reel renders its symbols.
        /// </summary>
        /// <param name="bTopDown">True to render the rows top-down, false to render them bottom-up.</param>
        public void SetRenderSymbolsOrder(bool bTopDown)
        {
            bRenderSymbolsTopDown = bTopDown;
        }

        /// <summary>
        /// Without constraint, drawing starts at the top buffer row.
        /// </summary>
        private int GetFirstRenderedRow()
        {
            if(bConstrainRendering)
            {
                return iFirstRenderedRow;
            }
            return 0;
        }

        private int GetLastRenderedRow()
        {
            if (bConstrainRendering)
            {
                return iLastRenderedRow + 1; // NOTE: This gets rendered exclusively
            }
            // Without constraint, drawing runs through the bottom buffer row, since the loop bound
            // is exclusive.
            return slotSymbolTypes.Length;
        }
    #endregion 
}

//------------------------------------------------------------------------------------
//---------- CLASS : HydraSlotReel ---------------------------------------------------
//------------------------------------------------------------------------------------
}
