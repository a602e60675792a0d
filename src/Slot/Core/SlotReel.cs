using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// One reel of a five reel slot machine. It holds the reel strip and the six symbols around the
    /// window (the top and bottom ones are off screen), and animates a spin: it waits for its start
    /// time, winds up, spins feeding strip symbols in, lands on the final stop once its end time
    /// has passed, and bounces. The game hears of each landing through HandleReelLandedEvent.
    /// </summary>
    public class SlotReel
    {
        // Symbols held by the reel: slot 0 is above the window, then the visible rows, then below.
        protected const int NUMBER_OF_SYMBOL_SLOTS = 6;

        protected FiveReelSlotGame m_pParentGame;
        protected SlotTypes m_eSlotType;

        public int[] slotSymbolTypes;
        public SymbolAnimStates[] slotSymbolAnimStates;
        public int[] iReelStrip;
        public int iMaxReelStop;
        public int iReelIdx;

        public ReelStates iState;
        public NorvaTixDirections iSpinDirection;
        public ReelFadeStates iFadeState;
        public float fFadeTimer;
        public float fFadeLength;

        public float fSlotSymbolHeight;
        public float fCurrentYOffset;
        public float fAmountMoved;
        public float fStandardNorvaTixSpeed;
        public float fSpinPixelsPerSecond;
        public float fBouncePixelsPerSecond;
        public int iBounceCount;
        public int iCurrentBounce;
        public bool bBounceDisabled;

        public int iNextReelStop;
        public int iFinalReelStop;
        public float fNorvaTixStartTime;
        public float fNorvaTixEndTime;
        public bool bOKToStopSpinning;
        public bool bHasMadeReelAdjustment;
        public bool bAlwaysAdjustWhenStopping;
        public bool bMovedMinimumStops;
        public int iMinimumStopsToMovePerSpin;
        public int iNumStopsMovedThisSpin;

        public bool bDoingReelSlowDown;
        public float fReelSlowDownStartTime;
        public float fReelSlowDownDuration;
        public float fSlowDownAmount;

        public int iStopsToShift;
        public int iShiftedCount;

        protected float lastUpdateTimeMS;

        public SlotReel(int reelIdx, int reelStopCount, FiveReelSlotGame parentGame) : this(reelIdx, reelStopCount)
        {
            m_pParentGame = parentGame;
            m_eSlotType = m_pParentGame.GetSlotType();
            InitLayout();
        }

        /// <summary>
        /// A reel whose layout and landing are given by the subclass; it calls InitLayout once it
        /// has what the layout getters read.
        /// </summary>
        protected SlotReel(int reelIdx, int reelStopCount)
        {
            iState = ReelStates.STOPPED;
            iSpinDirection = NorvaTixDirections.FORWARDS;
            iReelIdx = reelIdx;

            slotSymbolTypes = new int[NUMBER_OF_SYMBOL_SLOTS];
            slotSymbolAnimStates = new SymbolAnimStates[NUMBER_OF_SYMBOL_SLOTS];
            // Placeholders until SetReelPosition or a spin fills the slots from the strip.
            for (int i = 0; i < NUMBER_OF_SYMBOL_SLOTS; i++)
            {
                slotSymbolTypes[i] = i;
                slotSymbolAnimStates[i] = SymbolAnimStates.STOPPED;
            }

            iBounceCount = 3;
            iMaxReelStop = reelStopCount;
            bOKToStopSpinning = true;
            bHasMadeReelAdjustment = false;
            bAlwaysAdjustWhenStopping = false;
            iCurrentBounce = 0;
            fCurrentYOffset = 0;
            iReelStrip = null;

            // The first Update sees a large gap; Update clamps a step to one second.
            lastUpdateTimeMS = 0;
            iNextReelStop = 0;
            iFinalReelStop = 0;
            fNorvaTixStartTime = 0;
            fNorvaTixEndTime = 0;

            iFadeState = ReelFadeStates.VISIBLE;

            bDoingReelSlowDown = false;
            fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
            fReelSlowDownDuration = 3000;     // ms slow down goes after reels stop spinning
            fSlowDownAmount = 0.0015f;        // smaller number takes longer to decelerate

            iStopsToShift = 0;
            iShiftedCount = 0;
            bMovedMinimumStops = false;
            bBounceDisabled = false;
        }

        /// <summary>
        /// Sizes and speeds of the machine's layout.
        /// </summary>
        protected void InitLayout()
        {
            fSlotSymbolHeight = GetLayoutSymbolHeight();
            fStandardNorvaTixSpeed = GetLayoutNorvaTixSpeed();
            fSpinPixelsPerSecond = fStandardNorvaTixSpeed;
            fBouncePixelsPerSecond = GetLayoutBouncePixelsPerSecond();
            // Every visible symbol is replaced at least once before the reel may land.
            iMinimumStopsToMovePerSpin = GetNumberOfVisibleRows() + 1;
        }

        protected virtual float GetLayoutSymbolHeight()
        {
            return SlotUtilityFunctions.GetSymbolHeight(m_eSlotType);
        }

        protected virtual float GetLayoutNorvaTixSpeed()
        {
            return SlotUtilityFunctions.GetNorvaTixSpeed(m_eSlotType);
        }

        protected virtual float GetLayoutBouncePixelsPerSecond()
        {
            return SlotUtilityFunctions.GetReelBouncePixelsPerSecond(m_eSlotType);
        }

        protected virtual float GetLayoutBounceHeight(int iBounce)
        {
            return SlotUtilityFunctions.GetReelBounceHeight(iBounce, m_eSlotType);
        }

        /// <summary>
        /// Tells the game the reel has landed (row 0 is where it landed from the top).
        /// </summary>
        protected virtual void OnReelLanded()
        {
            m_pParentGame.HandleReelLandedEvent(iReelIdx, 0);
        }

        #region Strip and position
        public virtual void InitReelStrip(int[] reelStrip, int reelStripSize)
        {
            iReelStrip = reelStrip;
            iMaxReelStop = reelStripSize;
        }

        /// <summary>
        /// Shows the strip from stop idx down: slot 0 (above the window) holds strip[idx].
        /// </summary>
        public virtual void SetReelPosition(int idx)
        {
            // A reel given no strip (a game that spins reels of its own) has no position to take.
            if (iMaxReelStop == 0)
                return;
            for (int i = 0; i < slotSymbolTypes.Length; i++)
            {
                slotSymbolTypes[i] = iReelStrip[(idx + i) % iMaxReelStop];
            }
            iNextReelStop = idx % iMaxReelStop;
        }

        public virtual int GetReelPosition()
        {
            return iNextReelStop;
        }

        /// <summary>
        /// The stop offset rows from the reel's position, wrapped around the strip (-1 is the stop
        /// above it).
        /// </summary>
        public int GetReelPosition(int offset)
        {
            return ((GetReelPosition() + offset) % iMaxReelStop + iMaxReelStop) % iMaxReelStop;
        }

        public int GetNumberOfStops()
        {
            return iMaxReelStop;
        }

        public virtual int GetNumberOfVisibleRows()
        {
            return SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
        }

        public int GetReelSymbol(int row)
        {
            return slotSymbolTypes[row];
        }

        public void SetSymbolType(int row, int symbolType)
        {
            slotSymbolTypes[row] = symbolType;
        }

        public int GetSymbolOnReelAt(int stop)
        {
            return iReelStrip[stop % iMaxReelStop];
        }

        /// <summary>
        /// How many stops of the strip hold the symbol.
        /// </summary>
        public int GetSymbolCountOnReel(int symbol)
        {
            int count = 0;
            for (int i = 0; i < iMaxReelStop; i++)
            {
                if (iReelStrip[i] == symbol)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The last stop of the strip holding the symbol, or -1 when the strip has none.
        /// </summary>
        public int GetLastInstanceOf(int symbol)
        {
            for (int i = iMaxReelStop - 1; i >= 0; i--)
            {
                if (iReelStrip[i] == symbol)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The first stop from startStop on whose symbol is none of the given ones, or -1.
        /// </summary>
        public int GetFirstUnmatchingSymbol(int startStop, int[] symbols)
        {
            for (int i = startStop; i < iMaxReelStop; i++)
            {
                if (System.Array.IndexOf(symbols, iReelStrip[i]) < 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// How far past the final stop the reel jumps when it may land, so that every symbol slot is
        /// fed from the strip before it lands.
        /// </summary>
        public virtual int GetSlotAdjustCount(SlotTypes slotType)
        {
            return SlotUtilityFunctions.GetSlotAdjustCount(slotType);
        }
        #endregion

        #region Spinning
        /// <summary>
        /// Starts a spin at startTime that may land on finalStop once duration has passed (and the
        /// game says it may stop).
        /// </summary>
        public virtual void SpinReel(float startTime, float duration, int finalStop, NorvaTixDirections direction)
        {
            fNorvaTixStartTime = startTime;
            fNorvaTixEndTime = startTime + duration;
            iFinalReelStop = finalStop % iMaxReelStop;
            iSpinDirection = direction;
            iState = ReelStates.WAITING_TO_START_SPIN;

            bHasMadeReelAdjustment = false;
            bMovedMinimumStops = false;
            iNumStopsMovedThisSpin = 0;
            fAmountMoved = 0;
            fSpinPixelsPerSecond = fStandardNorvaTixSpeed;
            bDoingReelSlowDown = false;
            lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
            StopAllSymbolAnimations();
        }

        /// <summary>
        /// True until the reel has landed (it may still be bouncing).
        /// </summary>
        public bool IsSpinning()
        {
            return iState == ReelStates.WAITING_TO_START_SPIN || iState == ReelStates.WINDING_UP || iState == ReelStates.SPINNING;
        }

        /// <summary>
        /// True once the reel has landed and finished bouncing.
        /// </summary>
        public bool IsDoneSpinning()
        {
            return iState == ReelStates.STOPPED;
        }

        public virtual void SetOKToStopSpinning(bool bVal)
        {
            bOKToStopSpinning = bVal;
        }

        public void StartSlowDown()
        {
            StartSlowDown(fReelSlowDownDuration);
        }

        /// <summary>
        /// Eases the spin speed down over the duration (ms) while the reel keeps spinning.
        /// </summary>
        public void StartSlowDown(float duration)
        {
            bDoingReelSlowDown = true;
            fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
            fReelSlowDownDuration = duration;
        }

        public void SetBounceEnabled(bool bEnabled)
        {
            bBounceDisabled = !bEnabled;
        }

        /// <summary>
        /// Advances the reel by the time since the last call: waiting, winding up, spinning,
        /// bouncing or shifting, and the fade.
        /// </summary>
        public virtual void Update()
        {
            int iReelCount = 0;
            bool bOverflowed = false;

            // Clamped to 0..1000 ms, so a stall moves the reel at most one second's travel.
            float fElapsedMS = Mathf.Min(Mathf.Max(0, PhantomUtil.PhantomGetTimeMS() - lastUpdateTimeMS), 1000f);
            int iLastSlot = slotSymbolTypes.Length - 1;

            switch (iState)
            {
                case ReelStates.STOPPED:
                    break;

                case ReelStates.WAITING_TO_START_SPIN:
                    if (PhantomUtil.PhantomGetTimeMS() > fNorvaTixStartTime)
                    {
                        iState = ReelStates.WINDING_UP;
                    }
                    break;

                case ReelStates.WINDING_UP:
                    // The reel is pulled against the spin at a third of the spin speed; past half a
                    // symbol it starts spinning.
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        fCurrentYOffset -= (fElapsedMS * (fSpinPixelsPerSecond / 3));
                        if (fCurrentYOffset < (fSlotSymbolHeight / -2))
                        {
                            iState = ReelStates.SPINNING;
                            if (--iNextReelStop < 0)
                                iNextReelStop = iMaxReelStop - 1;
                        }
                    }
                    else
                    {
                        fCurrentYOffset += (fElapsedMS * (fSpinPixelsPerSecond / 3));
                        if (fCurrentYOffset > (fSlotSymbolHeight / 2))
                        {
                            iState = ReelStates.SPINNING;
                            if (++iNextReelStop >= iMaxReelStop)
                                iNextReelStop = 0;
                        }
                    }
                    break;

                case ReelStates.SPINNING:
                    if (bDoingReelSlowDown)
                    {
                        float f = Mathf.Min(Mathf.Max(0.0f, ((PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime) / fReelSlowDownDuration)), 1.0f);
                        fSpinPixelsPerSecond = fStandardNorvaTixSpeed - (fSlowDownAmount * f);
                    }

                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        fCurrentYOffset += (fElapsedMS * fSpinPixelsPerSecond);
                        fAmountMoved += (fElapsedMS * fSpinPixelsPerSecond);

                        // One strip symbol comes in per symbol height crossed.
                        while (fCurrentYOffset >= fSlotSymbolHeight)
                        {
                            bOverflowed = false;
                            fCurrentYOffset -= fSlotSymbolHeight;

                            for (int i = iLastSlot; i > 0; i--)
                                slotSymbolTypes[i] = slotSymbolTypes[i - 1];
                            slotSymbolTypes[0] = iReelStrip[iNextReelStop];

                            if ((PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime) && bOKToStopSpinning && bMovedMinimumStops)
                            {
                                if (iNextReelStop == iFinalReelStop && (bHasMadeReelAdjustment || !bAlwaysAdjustWhenStopping))
                                {
                                    Land();
                                    break;
                                }

                                // Jump ahead of the final stop once, so the strip feeds every slot
                                // on the way down to it.
                                if (!bHasMadeReelAdjustment)
                                {
                                    iNextReelStop = (iFinalReelStop + GetSlotAdjustCount(m_eSlotType)) % iMaxReelStop;
                                    bHasMadeReelAdjustment = true;
                                    bOverflowed = true;
                                }
                            }

                            if (!bOverflowed)
                            {
                                if (--iNextReelStop < 0)
                                    iNextReelStop = iMaxReelStop - 1;
                                if (++iNumStopsMovedThisSpin >= iMinimumStopsToMovePerSpin)
                                    bMovedMinimumStops = true;
                            }
                        }
                    }
                    else
                    {
                        fCurrentYOffset -= (fElapsedMS * fSpinPixelsPerSecond);
                        fAmountMoved -= (fElapsedMS * fSpinPixelsPerSecond);

                        while (fCurrentYOffset < -fSlotSymbolHeight)
                        {
                            bOverflowed = false;
                            fCurrentYOffset += fSlotSymbolHeight;

                            for (int i = 0; i < iLastSlot; i++)
                                slotSymbolTypes[i] = slotSymbolTypes[i + 1];
                            slotSymbolTypes[iLastSlot] = iReelStrip[iNextReelStop];

                            if ((PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime) && bOKToStopSpinning && bMovedMinimumStops)
                            {
                                if (iNextReelStop == iFinalReelStop && (bHasMadeReelAdjustment || !bAlwaysAdjustWhenStopping))
                                {
                                    Land();
                                    break;
                                }

                                if (!bHasMadeReelAdjustment)
                                {
                                    iNextReelStop = (iFinalReelStop - GetSlotAdjustCount(m_eSlotType) + iMaxReelStop) % iMaxReelStop;
                                    bHasMadeReelAdjustment = true;
                                    bOverflowed = true;
                                }
                            }

                            if (!bOverflowed)
                            {
                                if (++iNextReelStop >= iMaxReelStop)
                                    iNextReelStop = 0;
                                if (++iNumStopsMovedThisSpin >= iMinimumStopsToMovePerSpin)
                                    bMovedMinimumStops = true;
                            }
                        }
                    }
                    break;

                case ReelStates.BOUNCING:
                    iReelCount = (4 - iCurrentBounce);
                    if (bBounceDisabled)
                    {
                        iCurrentBounce = 4;
                        fCurrentYOffset = 0;
                        iState = ReelStates.STOPPED;
                        break;
                    }

                    // Bounces 0 and 2 go with the spin, 1 and 3 back; each is slower than the last
                    // and the last one rests at 0.
                    float fSign = (iSpinDirection == NorvaTixDirections.FORWARDS) ? 1f : -1f;
                    float fStep = fElapsedMS * (fBouncePixelsPerSecond * iReelCount);
                    float fTarget = (iCurrentBounce < 3) ? fSign * GetLayoutBounceHeight(iCurrentBounce) : 0f;
                    bool bOutward = (iCurrentBounce % 2) == 0;
                    fCurrentYOffset += (bOutward ? fSign : -fSign) * fStep;

                    if (bOutward ? (fSign * fCurrentYOffset > fSign * fTarget) : (fSign * fCurrentYOffset < fSign * fTarget))
                    {
                        fCurrentYOffset = fTarget;
                        if (++iCurrentBounce > 3)
                        {
                            iState = ReelStates.STOPPED;
                        }
                    }
                    break;

                case ReelStates.SHIFTING:
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        fCurrentYOffset += fElapsedMS * fSpinPixelsPerSecond;
                        if (fCurrentYOffset > fSlotSymbolHeight)
                        {
                            fCurrentYOffset -= fSlotSymbolHeight;
                            if (fCurrentYOffset < 0)
                                fCurrentYOffset = 0;
                            if (--iFinalReelStop < 0)
                                iFinalReelStop = iMaxReelStop - 1;

                            for (int i = iLastSlot; i > 0; i--)
                                slotSymbolTypes[i] = slotSymbolTypes[i - 1];
                            slotSymbolTypes[0] = iReelStrip[iFinalReelStop];

                            if (++iShiftedCount == iStopsToShift)
                            {
                                fCurrentYOffset = 0;
                                iNextReelStop = iFinalReelStop;
                                iState = ReelStates.STOPPED;
                                OnReelLanded();
                            }
                        }
                    }
                    else
                    {
                        fCurrentYOffset -= fElapsedMS * fSpinPixelsPerSecond;
                        if (fCurrentYOffset < -fSlotSymbolHeight)
                        {
                            fCurrentYOffset += fSlotSymbolHeight;
                            if (++iFinalReelStop >= iMaxReelStop)
                                iFinalReelStop = 0;

                            for (int i = 0; i < iLastSlot; i++)
                                slotSymbolTypes[i] = slotSymbolTypes[i + 1];
                            slotSymbolTypes[iLastSlot] = iReelStrip[(iFinalReelStop + iLastSlot) % iMaxReelStop];

                            if (++iShiftedCount == iStopsToShift)
                            {
                                fCurrentYOffset = 0;
                                iNextReelStop = iFinalReelStop;
                                iState = ReelStates.STOPPED;
                                OnReelLanded();
                            }
                        }
                    }
                    break;

                default:
                    break;
            }

            switch (iFadeState)
            {
                case ReelFadeStates.FADE_OUT:
                    if (PhantomUtil.PhantomGetTimeMS() - fFadeTimer >= fFadeLength)
                        iFadeState = ReelFadeStates.INVISIBLE;
                    break;
                case ReelFadeStates.FADE_IN:
                    if (PhantomUtil.PhantomGetTimeMS() - fFadeTimer >= fFadeLength)
                        iFadeState = ReelFadeStates.VISIBLE;
                    break;
            }

            lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
        }

        private void Land()
        {
            bDoingReelSlowDown = false;
            iState = ReelStates.BOUNCING;
            iCurrentBounce = 0;
            fCurrentYOffset = 0;
            OnReelLanded();
        }
        #endregion

        #region Symbols and fading
        public void SetSymbolToAnimate(int row)
        {
            slotSymbolAnimStates[row] = SymbolAnimStates.ANIMATING;
        }

        public void SetSymbolInvisible(int row)
        {
            slotSymbolAnimStates[row] = SymbolAnimStates.INVISIBLE;
        }

        public virtual void StopAllSymbolAnimations()
        {
            for (int i = 0; i < slotSymbolAnimStates.Length; i++)
            {
                slotSymbolAnimStates[i] = SymbolAnimStates.STOPPED;
            }
        }

        public void SetToFadeIn(float fLength)
        {
            iFadeState = ReelFadeStates.FADE_IN;
            fFadeTimer = PhantomUtil.PhantomGetTimeMS();
            fFadeLength = fLength;
        }

        public void SetToFadeOut(float fLength)
        {
            iFadeState = ReelFadeStates.FADE_OUT;
            fFadeTimer = PhantomUtil.PhantomGetTimeMS();
            fFadeLength = fLength;
        }

        public void SetInvisible()
        {
            iFadeState = ReelFadeStates.INVISIBLE;
        }

        public void SetVisible()
        {
            iFadeState = ReelFadeStates.VISIBLE;
        }

        public void SetVisible(bool bVisible)
        {
            iFadeState = bVisible ? ReelFadeStates.VISIBLE : ReelFadeStates.INVISIBLE;
        }
        #endregion
    }
}
