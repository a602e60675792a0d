using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock
{
/// <summary>
/// Reel that can shake in place or nudge a multiplier wild back and forth until stopped, then land
/// it on a chosen row instead of spinning. Timed work goes through its own action queue, which is
/// rebuilt on every SpinReel.
/// </summary>
public  class AfterShockSlotReel : HydraSlotReelMechanical
{
    /// <summary>
    /// Speed of the shake in pixels per second; Update divides by _ONE_SECOND because frame times
    /// are in milliseconds.
    /// </summary>
    private float _fShakePixelsToMovePerSecond         = 4.5f;

    private float _fShakeSymbolHeightMultiplier        = 0.025f; // Two and a half percent of a symbol's height is how much we move up and down
    private float _fShakeStartTime                     = 0.0f;
    private float _fShakeEndTime                       = 0.0f;
    private float _fShakeTotalDistanceTraveled         = 0.0f;
    private float _fShakeDistanceYOffsetWasChanged     = 0.0f;
    private float _fShakeBounceHeight                  = 0.0f;

    /// <summary>
    /// Runs 0 to _iNumOfBounceHeightsInFullShake; each value picks one leg of the down, up, up,
    /// down shake cycle.
    /// </summary>
    private int _iCurrentBounceInFullShake             = 0;
    /// <summary>
    /// Four legs make one full cycle that returns to the starting offset: down one height, up two,
    /// down one.
    /// </summary>
    private int _iNumOfBounceHeightsInFullShake        = 4;

    /// <summary>
    /// Row of the multiplier wild when the nudge begins; 3 is treated as the middle, 2 and 4 as one
    /// row either side.
    /// </summary>
    private int _iStartingSymbolLocationFromCenterPayline = 3;
    private int _iDesiredLandingSpotFromCenterPayline  = 3;
    private int _iStoredNumOfStopsToShift              = 0;
    /// <summary>
    /// Flipped after every ping-pong leg, so it always holds the direction the next shift will use.
    /// </summary>
    private NorvaTixDirections _iStoredPingPongDirection = NorvaTixDirections.FORWARDS;
    private float _fStoredShakePixelsToMovePerSecond   = 0.0f;
    private float _fStoredShiftDuration                = 0.0f;
    private bool _bShouldNudgeInsteadOfSpin            = false;
    private bool _bFinishNudge                         = false;
    private bool _bDoingNudge                          = false;
    private bool _bShouldStopNudging                   = false;

    /// <summary>
    /// Update waits for this action to report ReadyToEnd before queuing more nudge shifts. It is
    /// null right after SpinReel until StartPingPongShifting queues the first pair.
    /// </summary>
    private HydraAction lastActionAddedToQueue         = null;

    /// <summary>
    /// Times in this class are milliseconds, so this converts per-second rates and caps frame time.
    /// </summary>
    private const float _ONE_SECOND = 1000;

    private HydraActionQueue _pActionQueue;

	public AfterShockSlotReel (int                 id ,
                               HydraSymbol[]       pListSymbolsIn                                                          , 
                               int[]               reelProbs                                                               , 
                               int                 visibleRowCount                                                         ,
							   PhantomRect         clipRectIn                 )	:
	base (id                 , 
          pListSymbolsIn                                                        , 
          reelProbs                                                             , 
          visibleRowCount                                                       ,
          clipRectIn                 )
	{

	}//===
	/// <summary>
	/// The queue is created here and again in SpinReel, so actions queued before a spin are dropped
	/// when it starts.
	/// </summary>
	public override void Init (int                 id                                                                      , 
                               HydraSymbol[]       pListSymbolsIn                                                          , 
                               int[]               reelProbs                                                               , 
                               int                 visibleRowCount                                                         ,
							   PhantomRect         clipRectIn                 )
	{
		base.Init(id                                                            , 
                  pListSymbolsIn                                                , 
                  reelProbs                                                     , 
                  visibleRowCount                                               ,
                  clipRectIn                                                    );

        this._pActionQueue               = new HydraActionQueue();
	}//===

    private void SetStartingLocationFromCenterPayline(int iStarting)
    {
        this._iStartingSymbolLocationFromCenterPayline = iStarting;
    }//===

    private void SetDesiredLocationFromCenterPayline(int iDesired)
    {
        this._iDesiredLandingSpotFromCenterPayline     = iDesired;
    }//===

    /// <summary>
    /// This function makes the reels go from one stop to another, then back, several times.
    /// </summary>
    /// <param name="fTime">The start time for the first ping pong effect</param>
    /// <returns>The duration of the ping pong effect</returns>
    public float StartPingPongShifting(float fTime)
    {
        float fStartingPingPongTime = fTime;

        // A nudge always moves one stop per leg.
        this._iStoredNumOfStopsToShift                     = 1;
        this._fStoredShakePixelsToMovePerSecond            = 1.0f;
        // Each leg's duration is symbol height times 1152 times stops divided by the rate.
        // Example: a 100 pixel symbol gives 100 * 1152 * 1 / 1.0 = 115200 ms.
        this._fStoredShiftDuration                         = (fSlotSymbolHeight * 1152) * _iStoredNumOfStopsToShift / _fStoredShakePixelsToMovePerSecond;

        // Figure out which direction we want to start off shifting in.
        if(this.GetStartingPositionFromCenterPayline() == 4)       // Shift DOWN first
        {
            // Starting on row 4, the first leg goes backwards, toward the middle row.
            this._iStoredPingPongDirection = NorvaTixDirections.BACKWARDS;
        }
        else if(this.GetStartingPositionFromCenterPayline() == 3)  // Start off with a down OR up shift (chosen randomly)
        {
            // From the middle row either direction keeps the wild within one row of centre, so the
            // first direction is a coin flip.
            this._iStoredPingPongDirection = (Random.Range(0, 2) == 0) ? NorvaTixDirections.FORWARDS : NorvaTixDirections.BACKWARDS;
        }
        else if(this.GetStartingPositionFromCenterPayline() == 2)  // Shift UP first
        {
            this._iStoredPingPongDirection = NorvaTixDirections.FORWARDS;
        }

        // Only shift to desired location when we aren't starting off in the middle
        if(this.GetStartingPositionFromCenterPayline() != 3)
        {
            // Moves the wild onto the middle row first, so the ping-pong that follows swings
            // around the middle. The stored direction is not flipped here, so the next leg repeats
            // it.
            QueueQueueShift(fTime, this._iStoredNumOfStopsToShift, this._iStoredPingPongDirection, this._fStoredShakePixelsToMovePerSecond / _ONE_SECOND, this._fStoredShiftDuration);
            //No reason here to make sure desired location is the last thing to be shifted.
            fTime += _fStoredShiftDuration;
        }

        // Queues one out-and-back pair, which also sets lastActionAddedToQueue for Update to
        // watch.
        fTime += StartPingPongShift(fTime, this._iStoredNumOfStopsToShift, this._fStoredShakePixelsToMovePerSecond, this._fStoredShiftDuration);

        // Returns the total duration queued, not the end time.
        return fTime - fStartingPingPongTime;
    }//===

    /// <summary>
    /// This function will shift your reels to where they need to land in the end to have the Multiplier Wild symbol be in the third spot off the center payline. Reels will "Nudge" to get
    /// back to this spot, and then slow down to land on 3rd spot off payline.
    /// </summary>
    /// <param name="fTime">The start time for the first effect in this function</param>
    /// <returns>The duration of all the effects in this function</returns>
    private float FinishPingPongShift(float fTime)
    {
        float fStartingPingPongTime = fTime;

        // A desired row of 3 queues nothing; the wild is already back where the ping-pong started.
        if(this.GetDesiredPositionFromCenterPayline() == 4 || this.GetDesiredPositionFromCenterPayline() == 2)
        {
            QueueQueueShift(fTime, this._iStoredNumOfStopsToShift, this._iStoredPingPongDirection, this._fStoredShakePixelsToMovePerSecond / _ONE_SECOND, this._fStoredShiftDuration);
            fTime += _fStoredShiftDuration;

            // After the first leg, in these two cases the wild is on the wrong side of centre. Two
            // reversed legs move it back past the middle onto the desired row.
            if((this.GetDesiredPositionFromCenterPayline() == 2 && _iStoredPingPongDirection == NorvaTixDirections.FORWARDS) ||
               (this.GetDesiredPositionFromCenterPayline() == 4 && _iStoredPingPongDirection == NorvaTixDirections.BACKWARDS))
            {
                if(_iStoredPingPongDirection == NorvaTixDirections.FORWARDS)
                {
                    _iStoredPingPongDirection = NorvaTixDirections.BACKWARDS;
                }
                else
                {
                    _iStoredPingPongDirection = NorvaTixDirections.FORWARDS;
                }

                QueueQueueShift(fTime, this._iStoredNumOfStopsToShift, this._iStoredPingPongDirection, this._fStoredShakePixelsToMovePerSecond / _ONE_SECOND, this._fStoredShiftDuration);
                fTime += _fStoredShiftDuration;

                QueueQueueShift(fTime, this._iStoredNumOfStopsToShift, this._iStoredPingPongDirection, this._fStoredShakePixelsToMovePerSecond / _ONE_SECOND, this._fStoredShiftDuration);
                fTime += _fStoredShiftDuration;
            }
        }

        return fTime - fStartingPingPongTime;
    }//===

    //Just shifts the reels one to and then one back. Multiplier Wild symbol should end in same place it was started with.
    private float StartPingPongShift(float fTime, int iNumOfStopsToShift, float fPixelsToMovePerSecond, float fShiftDuration)
    {
        // Both legs share one direction variable, so calling this twice in a row zig-zags instead
        // of drifting.
        float fStartingPingPongTime = fTime;

        // Start off by shifting in the _iStoredPingPongDirection we were given
        QueueQueueShift(fTime, iNumOfStopsToShift, this._iStoredPingPongDirection, fPixelsToMovePerSecond / _ONE_SECOND, fShiftDuration);
        fTime += fShiftDuration;

        // Invert the _iStoredPingPongDirection so that we can shift back now.
        if(this._iStoredPingPongDirection == NorvaTixDirections.FORWARDS)
        {
            this._iStoredPingPongDirection = NorvaTixDirections.BACKWARDS;
        }
        else
        {
            this._iStoredPingPongDirection = NorvaTixDirections.FORWARDS;
        }

        // Now shift back.
        this.lastActionAddedToQueue = QueueQueueShift(fTime, iNumOfStopsToShift, this._iStoredPingPongDirection, fPixelsToMovePerSecond / _ONE_SECOND, fShiftDuration);
        fTime += fShiftDuration;

        return fTime - fStartingPingPongTime;
    }//===

    public int GetStartingPositionFromCenterPayline()
    {
        return this._iStartingSymbolLocationFromCenterPayline;
    }//===

    public int GetDesiredPositionFromCenterPayline()
    {
        return this._iDesiredLandingSpotFromCenterPayline;
    }//===

    private int FindRowForMultiplierWildSymbol()
    {// Find the row that the Multiplier Wild symbol is located at.
        // Search begins at index 2; rows 0 and 1 are never checked.
        for (int j = 2; j < GetNumberOfVisibleRows(); j++)// For each symbol, see if it is a Multiplier Symbol.
        {
            // The multiplier wild's symbol index depends on the reel: 2 on reel 1, 1 on every
            // other reel.
            if (GetReelSymbol(j).GetIndex() == ((this.iSlotReelID == 1) ? 2 : 1))// We have found the Multiplier Wild Symbol.
            {
                return j;
            }
        }

        // If we didn't find a Multiplier Wild at all.
        return -1;
    }//===

    public override void Stop (float delay)
    {
		// A skill stop already running ignores further Stop calls.
		if(!bDoingSkillStop)
        {
            if(ShouldNudgeInsteadOfSpin())
            {
                // A nudging reel is not stopped here; Update sees this flag and queues the landing
                // sequence once the current pair ends.
                this._bFinishNudge = true;
            }
            else
            {
                bOKToStopSpinning        = true;
                fNorvaTixStartTime       = PhantomUtil.PhantomGetTimeMS();
                fNorvaTixEndTime         = fNorvaTixStartTime + delay;
                bHasMadeReelAdjustment   = false;
                // Re-times the shake so it ends delay after its original start, not after the
                // current time.
                this._fShakeEndTime      = this._fShakeStartTime + delay;
            }
        }
    }//===
    
    public void Shake(float fStartTime, float fShakeSymbolHeightMultiplier, float fShakePixelsToMovePerSecond, float fDuration)
    {
        _fShakeStartTime = fStartTime;
        _fShakeSymbolHeightMultiplier = fShakeSymbolHeightMultiplier;
        _fShakePixelsToMovePerSecond = fShakePixelsToMovePerSecond;
        _fShakeEndTime = fStartTime + fDuration;
        // Bounce height in pixels. Example: a 100 pixel symbol at 0.025 moves 2.5 pixels per leg.
        _fShakeBounceHeight = fSlotSymbolHeight * _fShakeSymbolHeightMultiplier;
        // Shake offsets are measured from zero, so a new shake starts from a clean baseline.
        _fShakeDistanceYOffsetWasChanged = 0.0f;

        iState = ReelStates.SHAKING;
    }//===

    public HydraAction QueueShake(float fStartTime, float fShakeSymbolHeightMultiplier, float fShakePixelsToMovePerSecond, float fDuration)
    {
        AfterShockSlotReelAction pAction = new AfterShockSlotReelActionQueueShake(fStartTime, fShakeSymbolHeightMultiplier, fShakePixelsToMovePerSecond, fDuration);
        this._pActionQueue.AddAction(pAction);
        return pAction;
    }//===

    public void StopShakingReel(float fStopTime)
    {
        this._fShakeEndTime = fStopTime;
    }
    
    /// <summary>
    /// This function sends the reel into a shake state when it is time for it to start shaking.
    /// </summary>
    /// <param name="elapsedTime">The frame duration</param>
    private void UpdateShakingState(float elapsedTime)
    {
        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
        
        // Example: 4.5 pixels per second over a 16 ms frame moves 0.072 pixels.
        float distancePerInterval = _fShakePixelsToMovePerSecond * elapsedTime / _ONE_SECOND;
        float fDistanceToMoveThisInterval = distancePerInterval;

        // Legs are tracked as cumulative distance, so leg n ends at (n+1) bounce heights traveled.
        float maxDistanceToTravelThisInterval = _fShakeBounceHeight * (_iCurrentBounceInFullShake + 1);

        // Nothing moves before the start time, though the state is already SHAKING.
        if (fCurrentTime > _fShakeStartTime)
        {
            if (fCurrentTime > _fShakeEndTime)// The shake time is over
            {
                // Reset everything to stoped state
                _iCurrentBounceInFullShake = 0;
                _fShakeTotalDistanceTraveled = 0.0f;
                _fShakeDistanceYOffsetWasChanged = 0.0f; 
                
                // Clears every counter so a later shake starts from the top of the cycle.
                iState = ReelStates.STOPPED;
            }
            else if (_iCurrentBounceInFullShake == _iNumOfBounceHeightsInFullShake)
            {
                // Snaps back to centre at the cycle boundary so small per-frame overshoot cannot
                // pile up.
                fCurrentYOffset = 0.0f;

                // Starting a new full shake
                _iCurrentBounceInFullShake = 0;
                _fShakeTotalDistanceTraveled = 0.0f;
                _fShakeDistanceYOffsetWasChanged = 0.0f;
            }
            else if (_iCurrentBounceInFullShake == 0) // First bounce, shift down.
            {
                UpdateDownMovement(fDistanceToMoveThisInterval, maxDistanceToTravelThisInterval);
            }
            else if (_iCurrentBounceInFullShake == 1) // Next bounce, shift up.
            {
                UpdateUpMovement(fDistanceToMoveThisInterval, maxDistanceToTravelThisInterval);
            }
            else if (_iCurrentBounceInFullShake == 2) // Next bounce, keep shifting up.
            {
                UpdateUpMovement(fDistanceToMoveThisInterval, maxDistanceToTravelThisInterval);
            }
            else if (_iCurrentBounceInFullShake == 3) // Last bounce, shift back to vertical center.
            {
                UpdateDownMovement(fDistanceToMoveThisInterval, maxDistanceToTravelThisInterval);
            }
        }
    }//===

    /// <summary>
    /// Moves the reel downwards
    /// </summary>
    /// <param name="fDistanceToTravelThisInterval">Distance to move this frame</param>
    /// <param name="fMaxDistanceToTravelThisInterval">Distance to move before switching to next state</param>
    private void UpdateDownMovement(float fDistanceToTravelThisInterval, float fMaxDistanceToTravelThisInterval)
    {
        _fShakeTotalDistanceTraveled += fDistanceToTravelThisInterval;
        fCurrentYOffset += fDistanceToTravelThisInterval;

        // The end of a leg snaps to an exact offset and caps the distance, so the overshoot from a
        // large frame does not carry into the next leg.
        if (_fShakeTotalDistanceTraveled >= fMaxDistanceToTravelThisInterval)
        {
            if (_iCurrentBounceInFullShake == 0) // First shake
            {
                fCurrentYOffset = _fShakeBounceHeight + _fShakeDistanceYOffsetWasChanged;
            }// The Y distance of the reel will have been altered before, so we need to take that into account
            else
            {// when we shift down.
                fCurrentYOffset = _fShakeDistanceYOffsetWasChanged;
            }
            
            _fShakeTotalDistanceTraveled = fMaxDistanceToTravelThisInterval;
            _iCurrentBounceInFullShake++;
        }          
    }//===

    /// <summary>
    /// Moves the reel upwards
    /// </summary>
    /// <param name="fDistanceToTravelThisInterval">Distance to move this frame</param>
    /// <param name="fMaxDistanceToTravelThisInterval">Distance to move before switching to next state</param>
    private void UpdateUpMovement(float fDistanceToTravelThisInterval, float fMaxDistanceToTravelThisInterval)
    {
        _fShakeTotalDistanceTraveled += fDistanceToTravelThisInterval;
        fCurrentYOffset -= fDistanceToTravelThisInterval;

        if (_fShakeTotalDistanceTraveled >= fMaxDistanceToTravelThisInterval)
        {
            if (_iCurrentBounceInFullShake == 2) // Reached the top of the shake
            {
                fCurrentYOffset = -_fShakeBounceHeight + _fShakeDistanceYOffsetWasChanged;
            }// The Y distance of the reel will have been altered before, so we need to take that into account
            else
            {// when we shift up.
                fCurrentYOffset = _fShakeDistanceYOffsetWasChanged;
            }

            _fShakeTotalDistanceTraveled = fMaxDistanceToTravelThisInterval;
            _iCurrentBounceInFullShake++;
        }
    }//===

    public override void Update()
    {
        // Frame time is clamped to 0 to 1000 ms, so a stall or clock skip moves the reel at most
        // one second's worth.
        float elapsedTime = Mathf.Min(Mathf.Max(0.0f, (PhantomUtil.PhantomGetTimeMS() - lastUpdateTimeMS)), _ONE_SECOND);
        float currentTime = PhantomUtil.PhantomGetTimeMS();

        // Do this before hydraReel Updates so that any last minute shifting is taken into account before
        // we Update the hydraReel.
        if(this._bDoingNudge)
        {
            // Ping-pong pairs are queued only after the previous pair's return leg is ready to
            // end, so shifts never overlap.
            if(this.lastActionAddedToQueue.ReadyToEnd())
            {
                if(!this._bShouldStopNudging)
                {
                    if(!this._bFinishNudge)
                    {
                        // Keeps nudging with another out-and-back pair until Stop sets
                        // _bFinishNudge.
                        currentTime += StartPingPongShift(currentTime, this._iStoredNumOfStopsToShift, this._fStoredShakePixelsToMovePerSecond, this._fStoredShiftDuration);
                    }
                    else
                    {
                        currentTime += StartPingPongShift(currentTime, this._iStoredNumOfStopsToShift, this._fStoredShakePixelsToMovePerSecond, this._fStoredShiftDuration);
                        //Shift to the desired landing row, then report the reel as landed
                        currentTime += FinishPingPongShift(currentTime);
                        // The landed event becomes the last tracked action, so the flags clear
                        // only after it is ready to end.
                        this.lastActionAddedToQueue = QueueHandleReelLandedEvent(currentTime, 10.0f);
                        this._bFinishNudge = false;
                        this._bShouldStopNudging = true;
                    }
                }
                else
                {// When "Nudging" is supposed to stop, it usually hasn't finished nudging, so make sure to set all nudge bools to false before leaving Update.
                    // Second pass after the landed event: clearing _bDoingNudge lets IsSpinning
                    // report false.
                    this._bShouldStopNudging = false;
                    this._bFinishNudge = false;
                    this._bDoingNudge = false;
                }
            }
        }//===

        // The base reel updates before shake and queue processing, so the shake offset is applied
        // after the base motion for this frame.
        base.Update();           // Update Hydra Reel FIRST

        switch (iState)
        {
            case ReelStates.SHAKING:
                {
                    UpdateShakingState(elapsedTime);
                }
                break;
        }            

        // Runs queued shifts, shakes and landed events last, after the state updates.
        this._pActionQueue.Update(this);
    }//===

    public HydraAction QueueQueueShift(float fTime, int numStopsToShift, NorvaTixDirections direction, float fPixelsPerSecond, float fDuration)
    {
        HydraSlotReelAction pHydraReelAction = new HydraSlotReelActionQueueShift(fTime, numStopsToShift, direction, fPixelsPerSecond, fDuration);
        this._pActionQueue.AddAction(pHydraReelAction);
        return pHydraReelAction;
    }//===

    public HydraAction QueueHandleReelLandedEvent(float fTime, float fDuration)
    {
        HydraSlotReelAction pHydraReelAction = new HydraSlotReelActionHandleReelLandedEvent(fTime, this.iSlotReelID, fDuration);
        this._pActionQueue.AddAction(pHydraReelAction);
        return pHydraReelAction;
    }//===

    public void SetShouldNudgeInsteadOfSpin(bool bShouldNudge)
    {
        this._bShouldNudgeInsteadOfSpin = bShouldNudge;
    }//===

    public bool ShouldNudgeInsteadOfSpin()
    {
        return this._bShouldNudgeInsteadOfSpin;
    }//===

	public override void SpinReel (float startTime, float spinDuration, int reelStopIdx, NorvaTixDirections direction)
	{
        // The reel's timed spin is stretched to an hour, so during a nudge only Stop ends it, not
        // a timeout.
        float fInfiniteSpinDuration = (1000 * 3600);// One Hour in milliseconds
        
        // Drops any actions left from the previous spin.
        this._pActionQueue = new HydraActionQueue();
        
		if(!this._bShouldNudgeInsteadOfSpin)
        {
            base.SpinReel(startTime, spinDuration, reelStopIdx, direction);
        }
        else
        {
            fNorvaTixStartTime	    = startTime;
            fNorvaTixEndTime		= startTime + fInfiniteSpinDuration;
            bDoingSkillStop			= false;
            bMovedOneStop			= false;
            bHasMadeReelAdjustment  = false;
            bOKToStopSpinning		= false;
            bDoingReelSlowDown		= false;
            this._bDoingNudge       = true;

            this.lastActionAddedToQueue = null;

            iFinalReelStop = reelStopIdx;
            iMaxReelStop = iReelStrip.Length;

            int iEndPosition = 3;
            // Offset of the wild from the middle row: negative above, positive below.
            int multiplierWildRow = FindRowForMultiplierWildSymbol() - 3;
            // Stops the reel must still move to reach reelStopIdx. Together with the wild's
            // offset, this picks the row it should land on.
            int dist = reelStopIdx - iNextReelStop;
            if (dist > iMaxReelStop / 2) { dist -= iMaxReelStop; } else if (dist < -iMaxReelStop / 2) { dist += iMaxReelStop; }

            // Each case allows at most two stops of movement; larger moves keep the default
            // landing row of 3 and only log.
            if (multiplierWildRow < 0)
            {
                if (dist == 0)
                {
                    iEndPosition = 2;
                }
                else if (dist == -1)
                {
                    iEndPosition = 3;
                }
                else if (dist == -2)
                {
                    iEndPosition = 4;
                }
                else
                {
                    Debug.Log("Ooops! You're trying to nudge the reel too far!");
                }
            }
            else if (multiplierWildRow > 0)
            {
                if (dist == 0)
                {
                    iEndPosition = 4;
                }
                else if (dist == 1)
                {
                    iEndPosition = 3;
                }
                else if (dist == 2)
                {
                    iEndPosition = 2;
                }
                else
                {
                    Debug.Log("Ooops! You're trying to nudge the reel too far!");
                }
            }
            else
            {
                if (dist == 0)
                {
                    iEndPosition = 3;
                }
                else if (dist == -1)
                {
                    iEndPosition = 4;
                }
                else if (dist == 1)
                {
                    iEndPosition = 2;
                }
                else
                {
                    Debug.Log("Ooops! You're trying to nudge the reel too far!");
                }
            }

            // This search runs again here, so the starting row is the raw row index, not the
            // offset computed above.
            this.SetStartingLocationFromCenterPayline(this.FindRowForMultiplierWildSymbol());
            this.SetDesiredLocationFromCenterPayline(iEndPosition);
            StartPingPongShifting(startTime);
        }
	}//===

    public override bool IsSpinning()
    {
        // A nudge counts as spinning even while the base reel is idle.
        return this._bDoingNudge || base.IsSpinning();
    }//===
}//===
}
