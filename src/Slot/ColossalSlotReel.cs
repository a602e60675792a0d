/*
 * Drives one reel of a colossal-symbol slot layout as a per-frame state machine. The constructor
 * fills a 15-entry symbol window and reads timing values from SlotUtilityFunctions for the parent
 * game's slot type. Update, called each frame, moves the reel through waiting, winding up,
 * spinning, bouncing and shifting. While spinning, a vertical offset grows with elapsed time, and
 * each time it passes one symbol height the window scrolls by one and the next strip entry is fed
 * in. The reel lands once the end time has passed, stopping is allowed and a minimum number of
 * stops has moved, and it reports this through the parent game's HandleReelLandedEvent. A strip
 * must be in place before spinning, since iReelStrip is null after construction and the spin reads
 * it by index.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// This class holds data for/represents an individual reel in the slot machine. It
    /// animates the symbols of the reel using basic canvas/sprite concepts, setting the X and
    /// Y offsets of the symbols at the front of the reel when spinning, bouncing when stopped to
    /// emulate reel tension.
    ///
    /// Animates/controls states of symbols on the reel.
    /// </summary>
    public class ColossalSlotReel : SlotReel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="reelIdx"></param>
        /// <param name="reelStopCount"></param>
        /// <param name="parentGame"></param>
        public ColossalSlotReel(int reelIdx, int reelStopCount, TORVOVANFiveReelSlotGame parentGame) : base(reelIdx, reelStopCount, parentGame)
        {
            // Kept so the slot type can be read from it next and landed events can be reported
            // back to it from Update.
            m_pParentGame = parentGame;

            // get appropriate info for standard or bonus slot.
            m_eSlotType = m_pParentGame.GetSlotType();

            // Added method to handle colossal payline changes.
            fSlotSymbolHeight = SlotUtilityFunctions.GetColossalSymbolHeight(m_eSlotType);

            // Set other variables that control behavior and/or state of the object.
            iState = ReelStates.STOPPED;
            iSpinDirection = NorvaTixDirections.FORWARDS;
            iReelIdx = reelIdx;

            // Set up the reels and set their states
            slotSymbolTypes = new int[15];
            slotSymbolAnimStates = new SymbolAnimStates[15];

            // Until SetReelPosition fills the window from the strip, each slot holds its own index
            // as its symbol type (for example, slot 4 holds 4) and every animation is stopped.
            for (int i = 0; i < 15; i++)
            {
                slotSymbolTypes[i] = i;
                slotSymbolAnimStates[i] = SymbolAnimStates.STOPPED;
            }

            lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();

            fStandardNorvaTixSpeed = SlotUtilityFunctions.GetColossalNorvaTixSpeed(m_eSlotType);
            fSpinPixelsPerSecond = fStandardNorvaTixSpeed;
            fBouncePixelsPerSecond = SlotUtilityFunctions.GetReelBouncePixelsPerSecond(m_eSlotType);
            iBounceCount = 3;
            // The strip length, used for every wrap of the stop indices in Update and
            // SetReelPosition.
            iMaxReelStop = reelStopCount;
            // With stopping allowed and no forced adjustment, a spin can land on the final stop as
            // soon as its time and minimum-stop conditions hold, unless SetOKToStopSpinning(false)
            // is called.
            bOKToStopSpinning = true;
            bHasMadeReelAdjustment = false;
            bAlwaysAdjustWhenStopping = false;
            iCurrentBounce = 0;
            fCurrentYOffset = 0;
            iReelStrip = null;

            // Zeroing the last update time makes the first Update see a large gap, and the 1000 ms
            // clamp in Update limits that first step.
            lastUpdateTimeMS = 0;
            iNextReelStop = 0;
            iFinalReelStop = 0;

            fNorvaTixStartTime = 0;
            fNorvaTixEndTime = 0;

            iFadeState = ReelFadeStates.VISIBLE;

            bDoingReelSlowDown = false;
            fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
            fReelSlowDownDuration = 3000;     // ms slow down goes after reels stop spinning

            fSlowDownAmount = 0.00275f;

            iStopsToShift = 0;
            iShiftedCount = 0;

            bMovedMinimumStops = false;
            bBounceDisabled = false;
            fSlowDownAmount = 0.0015f;     // smaller number takes longer to decelerate

            // A spin must scroll at least one more stop than the visible rows before it may land;
            // with 3 rows, for example, the reel moves at least 4 stops.
            iMinimumStopsToMovePerSpin = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
        }

        /// <summary>
        /// Advances the reel by one frame, scaling all movement by the milliseconds since the
        /// previous call, then advances the fade state and records the time for the next call.
        /// </summary>
        public override void Update()
        {
            int iReelCount = 0;
            float fElapsedMS = 0.0f;

            bool bOverflowed = false;

            // Elapsed time is clamped to 0..1000 ms, so a clock that goes backwards gives no
            // movement and a long stall counts as at most 1000 ms; a 2500 ms gap, for example,
            // counts as 1000.
            fElapsedMS = Mathf.Min(Mathf.Max(0, PhantomUtil.PhantomGetTimeMS() - lastUpdateTimeMS), 1000f);
            iReelCount = 0;
            bOverflowed = false;

            switch (iState)
            {
                case ReelStates.STOPPED:
                    // do nothing
                    break;

                // The reel waits until the clock passes the scheduled start time and then begins
                // winding up.
                case ReelStates.WAITING_TO_START_SPIN:
                    if (PhantomUtil.PhantomGetTimeMS() > fNorvaTixStartTime)
                    {
                        iState = ReelStates.WINDING_UP;
                    }
                    break;

                // Winding up moves the reel against its spin direction at a third of the spin
                // speed; once it has pulled back past half a symbol height, spinning starts and
                // the stop index steps once.
                case ReelStates.WINDING_UP:
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        fCurrentYOffset -= (fElapsedMS * (fSpinPixelsPerSecond / 3));
                        if (fCurrentYOffset < (fSlotSymbolHeight / -2))
                        {
                            iState = ReelStates.SPINNING;
                            // Wraps below zero to the last stop; with 30 stops, for example, index
                            // 0 becomes 29.
                            if (--iNextReelStop < 0)
                                iNextReelStop = iMaxReelStop - 1;
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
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
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        // fAmountMoved keeps a running total of travel for the spin, separate from
                        // the offset, which wraps at each symbol height.
                        fCurrentYOffset += (fElapsedMS * fSpinPixelsPerSecond);
                        fAmountMoved += (fElapsedMS * fSpinPixelsPerSecond);

                        // While bDoingReelSlowDown is set, the speed falls linearly from the
                        // standard speed by up to fSlowDownAmount over fReelSlowDownDuration;
                        // halfway through the 3000 ms, f is 0.5 and the speed is the standard
                        // speed minus 0.00075.
                        if (bDoingReelSlowDown)
                        {
                            float fTimeElapsed = PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime;
                            float f = Mathf.Min(Mathf.Max(0.0f, (fTimeElapsed / fReelSlowDownDuration)), 1.0f);
                            fSpinPixelsPerSecond = fStandardNorvaTixSpeed - ((fSlowDownAmount * f));
                        }

                        // A loop rather than a single test, so a long frame that covers several
                        // symbol heights scrolls once per height; an offset of 2.3 heights, for
                        // example, scrolls twice and leaves 0.3.
                        while (fCurrentYOffset >= fSlotSymbolHeight)
                        {
                            bOverflowed = false;
                            fCurrentYOffset -= fSlotSymbolHeight;

                            // Shifts the whole window down one place, dropping the last entry, so
                            // index 0 is free for the incoming strip symbol.
                            for (int i = 14; i > 0; i--)
                                slotSymbolTypes[i] = slotSymbolTypes[i - 1];

                            slotSymbolTypes[0] = iReelStrip[iNextReelStop];

                            // Landing is considered only after the end time has passed, while
                            // stopping is allowed and once the minimum number of stops has moved.
                            if ((PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime) && (bOKToStopSpinning) && (bMovedMinimumStops))
                            {
                                // If the incoming stop is the final stop, the reel lands unless an
                                // adjustment is required and has not yet been made; landing zeroes
                                // the offset, resets the bounce counter, notifies the parent game
                                // and breaks out of the scroll loop.
                                if (iNextReelStop == iFinalReelStop)
                                {
                                    if ((bHasMadeReelAdjustment) || (!bAlwaysAdjustWhenStopping))
                                    {
                                        bDoingReelSlowDown = false;
                                        iState = ReelStates.BOUNCING;
                                        m_pParentGame.HandleReelLandedEvent(iReelIdx, 0);
                                        iCurrentBounce = 0;
                                        fCurrentYOffset = 0;
                                        break;
                                    }
                                }

                                if (!bHasMadeReelAdjustment)
                                {
                                    // On the first scroll that meets the landing conditions, the
                                    // next stop jumps to a fixed distance past the final stop, so
                                    // counting down brings the final stop in; with 30 stops, final
                                    // stop 5 and an adjust count of 14, it becomes 19 and then
                                    // counts down to 5.
                                    iNextReelStop = (iFinalReelStop + GetSlotAdjustCount(m_eSlotType)) % iMaxReelStop;
                                    bHasMadeReelAdjustment = true;
                                    // Marks that the stop index was just set, so the usual step
                                    // and stop count below are skipped for this scroll.
                                    bOverflowed = true;
                                }
                            }

                            // Normal scroll: step the stop index back one, wrapping, and count the
                            // stop toward the per-spin minimum.
                            if (!bOverflowed)
                            {
                                if (--iNextReelStop < 0)
                                    iNextReelStop = iMaxReelStop - 1;

                                if (++iNumStopsMovedThisSpin >= iMinimumStopsToMovePerSpin)
                                {
                                    bMovedMinimumStops = true;
                                }
                            }
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                    {
                        // Backwards spin mirrors the forward path: the offset falls, and each full
                        // symbol height below zero scrolls the window the other way.
                        fCurrentYOffset -= (fElapsedMS * fSpinPixelsPerSecond);
                        fAmountMoved -= (fElapsedMS * fSpinPixelsPerSecond);

                        if (bDoingReelSlowDown)
                        {
                            float fTimeElapsed = PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime;
                            float f = Mathf.Min(Mathf.Max(0.0f, (fTimeElapsed / fReelSlowDownDuration)), 1.0f);
                            fSpinPixelsPerSecond = fStandardNorvaTixSpeed - ((fSlowDownAmount * f));
                        }

                        // scroll reels into position
                        while (fCurrentYOffset < -fSlotSymbolHeight)
                        {
                            bOverflowed = false;
                            fCurrentYOffset += fSlotSymbolHeight;

                            // Moves entries 1 to 12 up one place, into indices 0 to 11.
                            for (int i = 0; i < 12; i++)
                                slotSymbolTypes[i] = slotSymbolTypes[i + 1];

                            slotSymbolTypes[GetSlotAdjustCount(m_eSlotType) + 1] = iReelStrip[iNextReelStop];

                            if ((PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime) && (bOKToStopSpinning) && (bMovedMinimumStops))
                            {
                                if (iNextReelStop == iFinalReelStop)
                                {
                                    if ((bHasMadeReelAdjustment) || (!bAlwaysAdjustWhenStopping))
                                    {
                                        bDoingReelSlowDown = false;
                                        iState = ReelStates.BOUNCING;
                                        m_pParentGame.HandleReelLandedEvent(iReelIdx, 0);
                                        iCurrentBounce = 0;
                                        fCurrentYOffset = 0;
                                        break;
                                    }
                                }

                                if (!bHasMadeReelAdjustment)
                                {
                                    // If the next stop already equals the final stop it is left as
                                    // it is, but the adjustment is still marked done so a later
                                    // scroll can land.
                                    if (iNextReelStop != iFinalReelStop)
                                    {
                                        int iVal = 0;
                                        // Sets the next stop to the adjust count before the final
                                        // stop, adding the strip length when that would go below
                                        // zero; with 30 stops, final stop 5 and an adjust count of
                                        // 14, 5 is not above 13, so it becomes 30 + (5 - 14) = 21
                                        // and then counts up through 0 to 5.
                                        if (iFinalReelStop > (GetSlotAdjustCount(m_eSlotType) - 1))
                                        {
                                            iVal = (iFinalReelStop - GetSlotAdjustCount(m_eSlotType));
                                        }
                                        else
                                        {
                                            iVal = (iMaxReelStop + (iFinalReelStop - (GetSlotAdjustCount(m_eSlotType))));
                                        }
                                        iNextReelStop = iVal;
                                    }
                                    bHasMadeReelAdjustment = true;
                                    bOverflowed = true;
                                }
                            }

                            if (!bOverflowed)
                            {
                                // Normal backward scroll: step the stop index forward, wrapping to
                                // 0 at the strip length, and count the stop toward the minimum.
                                if (++iNextReelStop >= iMaxReelStop)
                                    iNextReelStop = 0;

                                if (++iNumStopsMovedThisSpin >= iMinimumStopsToMovePerSpin)
                                {
                                    bMovedMinimumStops = true;
                                }
                            }
                        }
                    }
                    break;

                case ReelStates.BOUNCING:
                    // Bounce speed scales with the phases left, 4 in the first phase down to 1 in
                    // the last, so each rebound moves more slowly.
                    iReelCount = (4 - iCurrentBounce);

                    // With bouncing disabled, the reel goes straight to stopped at zero offset.
                    if (bBounceDisabled)
                    {
                        iCurrentBounce = 4;
                        fCurrentYOffset = 0;
                        iState = ReelStates.STOPPED;
                    }

                    // Forward bounce: rise until past the first bounce height, fall until below
                    // the second, rise until past the third, then fall to 0; each phase clamps to
                    // its target and advances iCurrentBounce.
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        // do bounce
                        if (iCurrentBounce == 0)
                        {
                            fCurrentYOffset += fElapsedMS * (fBouncePixelsPerSecond * iReelCount);
                            if (fCurrentYOffset > SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType))
                            {
                                fCurrentYOffset = SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType);
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 1)
                        {
                            fCurrentYOffset -= fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            if (fCurrentYOffset < SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType))
                            {
                                fCurrentYOffset = SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType);
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 2)
                        {
                            fCurrentYOffset += fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            if (fCurrentYOffset > SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType))
                            {
                                fCurrentYOffset = SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType);
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 3)
                        {
                            fCurrentYOffset -= fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            // The last phase ends when the offset crosses 0, clamping it there and
                            // stopping the reel.
                            if (fCurrentYOffset < 0)
                            {
                                fCurrentYOffset = 0;
                                iState = ReelStates.STOPPED;
                            }
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                    {
                        // do bounce
                        if (iCurrentBounce == 0)
                        {
                            // Backward bounce mirrors the forward one with negated heights and
                            // settles when the offset rises past 0.
                            fCurrentYOffset -= fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            if (fCurrentYOffset < -SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType))
                            {
                                fCurrentYOffset = -SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType);
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 1)
                        {
                            fCurrentYOffset += fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            if (fCurrentYOffset > -SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType))
                            {
                                fCurrentYOffset = -SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType);
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 2)
                        {
                            fCurrentYOffset -= fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            if (fCurrentYOffset < -SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType))
                            {
                                fCurrentYOffset = -SlotUtilityFunctions.GetReelBounceHeight(iCurrentBounce, m_eSlotType);
                                iCurrentBounce++;
                            }
                        }
                        else if (iCurrentBounce == 3)
                        {
                            fCurrentYOffset += fElapsedMS * (fBouncePixelsPerSecond * iReelCount);

                            if (fCurrentYOffset > 0)
                            {
                                fCurrentYOffset = 0;
                                iState = ReelStates.STOPPED;
                            }
                        }
                    }
                    break;

                case ReelStates.SHIFTING:
                    // Shifting moves the reel on by iStopsToShift more stops, feeding symbols from
                    // the final-stop index rather than the next-stop index, and reports a landing
                    // again when it is done.
                    if (iSpinDirection == NorvaTixDirections.FORWARDS)
                    {
                        fCurrentYOffset += fElapsedMS * fSpinPixelsPerSecond;
                        // The symbol height is re-read on every forward shifting frame.
                        fSlotSymbolHeight = SlotUtilityFunctions.GetColossalSymbolHeight(m_eSlotType);

                        if (fCurrentYOffset > fSlotSymbolHeight)
                        {
                            fCurrentYOffset -= fSlotSymbolHeight;
                            if (fCurrentYOffset < 0)
                                fCurrentYOffset = 0;

                            // Forward shift steps the final stop back one, wrapping, and scrolls
                            // only the first six window entries.
                            if (--iFinalReelStop < 0)
                                iFinalReelStop = iMaxReelStop - 1;

                            for (int i = 5; i > 0; i--)
                            {
                                slotSymbolTypes[i] = slotSymbolTypes[i - 1];
                            }

                            slotSymbolTypes[0] = iReelStrip[iFinalReelStop];

                            // The shift ends only when the count equals iStopsToShift exactly, so
                            // iStopsToShift must be above the count at the start of the shift.
                            if (++iShiftedCount == iStopsToShift)
                            {
                                fCurrentYOffset = 0;
                                iState = ReelStates.STOPPED;
                                m_pParentGame.HandleReelLandedEvent(iReelIdx, 0);
                            }
                        }
                    }
                    else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
                    {
                        fCurrentYOffset -= fElapsedMS * fSpinPixelsPerSecond;

                        if (fCurrentYOffset < -fSlotSymbolHeight)
                        {
                            fCurrentYOffset += fSlotSymbolHeight;

                            // Backward shift moves entries 1 to 5 up into 0 to 4 and writes the
                            // symbol at the current final stop into index 5.
                            for (int i = 0; i < 5; i++)
                                slotSymbolTypes[i] = slotSymbolTypes[i + 1];

                            slotSymbolTypes[5] = iReelStrip[iFinalReelStop];

                            if (++iShiftedCount == iStopsToShift)
                            {
                                iState = ReelStates.STOPPED;
                                fCurrentYOffset = 0;
                                m_pParentGame.HandleReelLandedEvent(iReelIdx, 0);
                            }
                        }
                    }
                    break;
                default: break;
            }

            // Fade state advances apart from the reel state: once fFadeLength ms have passed since
            // fFadeTimer, a fade-out becomes invisible and a fade-in becomes visible; other fade
            // states are left alone.
            switch (iFadeState)
            {
                case ReelFadeStates.FADE_OUT:
                    // pulse fade off timer
                    if (PhantomUtil.PhantomGetTimeMS() - fFadeTimer >= fFadeLength)
                        iFadeState = ReelFadeStates.INVISIBLE;
                    break;
                case ReelFadeStates.FADE_IN:
                    if (PhantomUtil.PhantomGetTimeMS() - fFadeTimer >= fFadeLength)
                        iFadeState = ReelFadeStates.VISIBLE;
                    break;
            }

            // Recording the time last makes the next call's elapsed time cover the gap between the
            // two calls.
            lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Sets our internal referece to a reelstrip and initializes state/display.
        /// </summary>
        /// <param name="reelStrip"></param>
        public override void InitReelStrip(int[] reelStrip, int reelStripSize)
        {
            // call the base class to do the operation
            base.InitReelStrip(reelStrip, reelStripSize);
        }

        /// <summary>
        /// Sets reel Position
        /// </summary>
        /// <param name="idx"></param>
        public override void SetReelPosition(int idx)
        {
            // Fills the window from the strip starting at idx and wrapping; with 30 stops and idx
            // 20, for example, slot 12 reads strip entry 2. The next stop is set to the wrapped
            // idx.
            for (int i = 0; i < 15; i++)
            {
                slotSymbolTypes[i] = iReelStrip[(idx + i) % iMaxReelStop];
            }
            iNextReelStop = idx % iMaxReelStop;
        }

        /// <summary>
        /// Get the number of slots for the colossal type to adjust.
        /// </summary>
        /// <returns></returns>
        public override int GetSlotAdjustCount(SlotTypes slotType)
        {
            // The colossal adjust count is the slot type's value plus 13; both spin directions use
            // it to place the next stop at that distance from the final stop when a landing is
            // due.
            return SlotUtilityFunctions.GetColossalSlotAdjustCount(slotType) + 13;
        }

        /// <summary>
        /// Stops all symbol animations
        /// </summary>
        public override void StopAllSymbolAnimations()
        {
            // Resets the animation state for the first 13 of the 15 window entries.
            for (int i = 0; i < 13; i++)
            {
                slotSymbolAnimStates[i] = SymbolAnimStates.STOPPED;
            }
        }

        /// <summary>
        /// Sets a bool that tells the reel whether or not it is to stop spinning.
        /// </summary>
        /// <param name="bVal"></param>
        public override void SetOKToStopSpinning(bool bVal)
        {
            // While this is false, the spinning branch of Update keeps scrolling past the final
            // stop, since landing is checked only while it is true.
            bOKToStopSpinning = bVal;
        }
    }
}
