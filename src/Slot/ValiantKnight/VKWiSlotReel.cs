using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
	/// <summary>
	/// <c>VKWiSlotReel</c> represents a single reel on a slot machine and 
	/// contains all the information about that slot reel
	/// and has all the functionality for that slot reel.
	/// Such functionality includes spinning or adding the logic around when the
	/// reel should be spinning/stop spinning.
	/// Also has the reel strip information and the reel symbol types/ID information.
	/// </summary>
	public class VKWiSlotReel
	{
		/// <summary>
    /// The ID for this reel.
    /// </summary>
    private int iSlotReelID = -1;
    /// <summary>
    /// The array of symbol IDs (types)
    /// that represent what this reel has
    /// on it in its reel strip.
    /// </summary>
    public int[] iReelStrip;
    /// <summary>
    /// The idx value of the next
    /// reelstrip position that should be used.
    /// </summary>
    public int iNextReelStop;
    /// <summary>
    /// The idx of the final reel stop to stop on
    /// when this reel is done spinning.
    /// </summary>
    public int iFinalReelStop;
    /// <summary>
    /// The max number of stops on the reel.
    /// Usually the length of the reel strip array.
    /// </summary>
    public int iMaxReelStop;
    /// <summary>
    /// The current state of the reel.
    /// </summary>
    public ReelStates iState;
    /// <summary>
    /// The array of IDs for the symbols
    /// that are currently on this reel, not the whole reel strip.
    /// </summary>
    public int[] slotSymbolTypes;
    /// <summary>
		/// The array of symbol anim states aka the values that
		/// tell us wether or not this symbol should be animating/
		/// invisible/stopped, etc.
		/// </summary>
    public SymbolAnimStates[] slotSymbolAnimStates;

    public float fSlotSymbolHeight;
    public int iVisibleRowCount;
    public float fSpinPixelsPerSecond;
    public float fStandardNorvaTixSpeed;
    public NorvaTixDirections iSpinDirection;

    public float fCurrentYOffset;
    public float fAmountMoved;

    public float fNorvaTixStartTime;
    public float fNorvaTixEndTime;

    public float lastUpdateTimeMS;

    public bool bAlwaysAdjustWhenStopping;
    public bool bOKToStopSpinning;
    public bool bHasMadeReelAdjustment;
    public bool bMovedOneStop;

    public float[] fBounceHeight = {0.0833333333f, 0.0347222222f, 0.0138888889f};
		/// <summary>
		/// Time tracker for how long since/if 
		/// the reel's state has changed.
		/// </summary>
	  public float fFadeTimer;
	  public float fFadeLength;
		/// <summary>
		/// The fade state of the reel.
		/// </summary>
	  public ReelFadeStates iFadeState;
	  public float fReelSlowDownStartTime;
	  public float fReelSlowDownDuration;
	  public float fSlowDownAmount;

    public bool bDoingReelSlowDown;

    public int iStopsToShift;
    public int iShiftedCount;

    public int iBounceCount;
    public float fBouncePixelsPerSecond;
    public int iCurrentBounce;
    public bool bBounceDisabled;

		/// <summary>
		/// The containers and bookkeeper for the symbols
		/// that make up this reel. These are references.
		/// </summary>
	  public PhantomArrayList<VKWiSymbol> pListSymbols;
		/// <summary>
		/// The clipping rectangle.
		/// </summary>
	  public PhantomRect prClipRect;
    protected PhantomArrayList<PhantomSprite> pListSkillStopSprites = new PhantomArrayList<PhantomSprite>();
    protected float skillStopDelay = 500; // ms
    public delegate void DelegateHandleReelLandedEvent(int reelID);
    public DelegateHandleReelLandedEvent handleReelLandedEvent;

    bool bCheatNextSpin = false;
    int iCheatReelStop = 0;

    protected bool bDoingSkillStop = false;
    protected PhantomSprite pSprite_TimerSkillStop;
    protected bool bQueuedSkillStop = false;

		/// <summary>
		/// Constructor 
		/// </summary>
	  /// <param name="id">The ID of this reel.</param>
		/// <param name="pListSymbolsIn">Container of symbols that make up this reel.</param>
		/// <param name="reelProbs">The reel strip array of these specific type of slot.reel</param>
		/// <param name="visibleRowCount">Number of visible symbol rows on this reel.</param>
		/// <param name="clipRectIn">Clipping rectangle for this reel.</param>
    public VKWiSlotReel(
    	int id, 
			PhantomArrayList<VKWiSymbol> pListSymbolsIn,
    	int[] reelProbs,
      int visibleRowCount, 
      PhantomRect clipRectIn
    )
    {
    	pSprite_TimerSkillStop = new PhantomSprite();

      iSlotReelID = id;
        
      pListSymbols = pListSymbolsIn;
      iReelStrip = reelProbs;
      iVisibleRowCount = visibleRowCount;
      prClipRect = clipRectIn;

      fSlotSymbolHeight = pListSymbolsIn[0].GetSymbolHeight(); 

      iState = ReelStates.STOPPED;

      iSpinDirection = NorvaTixDirections.FORWARDS;

      // Slot 0 is an off-screen symbol above the visible rows, slots 1 to visibleRowCount are the
      // visible rows, and the last slot is an off-screen symbol below them.
      slotSymbolTypes = new int[visibleRowCount + 2]; // extra symbol at top and bottom
      slotSymbolAnimStates = new SymbolAnimStates[visibleRowCount + 2]; // extra symbol at top and bottom

      for (int i = 0; i < visibleRowCount + 2; i++)
      {
      	slotSymbolTypes[i] = 0;
        slotSymbolAnimStates[i] = SymbolAnimStates.STOPPED;
      }

      lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
      fStandardNorvaTixSpeed = 0.00355f;
      fSpinPixelsPerSecond = fStandardNorvaTixSpeed; 
      fBouncePixelsPerSecond = 0.00015f;
      iBounceCount = 3;
	 		// The reel stop count always follows the strip length, so all strip indexing below
	 		// wraps with this value.
	 		iMaxReelStop = reelProbs.Length; 

			// wi hook for intermediate landing or retarded stopping of a spinning reel
      bOKToStopSpinning = true;
      bHasMadeReelAdjustment = false;
      bAlwaysAdjustWhenStopping = false;

      iCurrentBounce = 0;
      fCurrentYOffset = 0;
      iNextReelStop = 0;
      iFinalReelStop = 0;

      fNorvaTixStartTime = 0;
      fNorvaTixEndTime = 0;

      iFadeState = ReelFadeStates.VISIBLE;
      bDoingReelSlowDown = false;

      fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
      fReelSlowDownDuration = 3000;
      fSlowDownAmount = 0.00275f;

      iStopsToShift = 0;
      iShiftedCount = 0;

      bMovedOneStop = false;
      bBounceDisabled = false;

      // Starts the reel on a random strip position so each reel shows a full window before the
      // first spin.
      RandomizePosition();
    }

    /// <summary>
    /// Range with an int upper bound excludes the maximum, so the position is 0 to iMaxReelStop -
    /// 1.
    /// </summary>
    public void RandomizePosition()
    {
      SetReelPosition(UnityEngine.Random.Range(0, iMaxReelStop));
    }

		/// <summary>
		/// Sets if the bounce is enabled on the reel or not.
		/// </summary>
		/// <param name="bEnabled">Input bool value if you want to bounce or not.</param>
    public void SetBounceEnabled(bool bEnabled)
    {
      bBounceDisabled = !bEnabled;
    }

		/// <summary>
		/// Sets the position of the reel to the given index.
		/// </summary>
		/// <param name="idx">Index to be set as final/stop position.</param>
    public virtual void SetReelPosition(int idx)
    {
      // Slot i shows strip entry idx + i, wrapped. Example: 20 stops, idx 19 and 3 rows fill the
      // slots with entries 19, 0, 1, 2, 3. idx must not be negative, because the modulo keeps the
      // sign.
      for (int i = 0; i < slotSymbolTypes.Length; ++i)
      {
        slotSymbolTypes[i] = iReelStrip[(idx + i) % iMaxReelStop];
      }
      iNextReelStop = idx % iMaxReelStop;
    }

    public virtual int GetReelPosition()
    {
      return GetReelPosition(0);
    }
    
    /// <summary>
    /// Gets the reel position with an offset.
    /// Used to find a position adjacent 
    /// to the actual reel position.
    /// </summary>
		/// <param name="offset">Amount of symbols away from actual position an index is.</param>
    public virtual int GetReelPosition(int offset)
    {
      int iTempReelPos = iNextReelStop + offset;
      
      while(iTempReelPos < 0)
      {
        iTempReelPos += iMaxReelStop;
      }
      
      while(iTempReelPos >= iMaxReelStop)
      {
        iTempReelPos -= iMaxReelStop;
      }

      return iTempReelPos;
    }

    /// <summary>
    /// Copies the first reelStripSize entries, so reelStrip must hold at least that many. The
    /// position resets to 0, but the visible symbols are not refilled here.
    /// </summary>
    public virtual void InitReelStrip(int[] reelStrip, int reelStripSize)
    {
      if (iReelStrip != null)
      {
        iReelStrip = null;
      }

      iReelStrip = new int[reelStripSize];

      for (int i = 0; i < reelStripSize; i++)
        iReelStrip[i] = reelStrip[i];

      iNextReelStop = 0;
      iMaxReelStop = reelStripSize;
    }

    public virtual int GetNumberOfStops()
    {
      return iMaxReelStop;
    }

		/// <summary>
		/// Main/Game Loop update function. Mainly for reel movement and
		/// reacting to reel movement status changes. Also does some 
		/// minor tracking.
		/// </summary>
    public virtual void Update()
    {
      int i;
      // The frame time step is clamped to 0 to 1000 ms. A stall then moves the reel at most one
      // second's worth, and a backwards clock step never moves it the wrong way.
      float fDelta = Mathf.Min( Mathf.Max( 0, (PhantomUtil.PhantomGetTimeMS() - lastUpdateTimeMS) ), 1000 );
      int iReducedBounceMod = 0;
      bool bTempMadeAdjustment = false;

      // A skill stop requested too soon after the spin start is retried every frame until it is
      // accepted.
      if (bQueuedSkillStop)
      {
        DoSkillStop();
      }

      switch (iState)
      {
        case ReelStates.STOPPED:
          {
            if (bDoingSkillStop)
            {
              pListSkillStopSprites.Clear();
              bDoingSkillStop = false;
            }
          } break;

        case ReelStates.WAITING_TO_START_SPIN:
          {
            if (PhantomUtil.PhantomGetTimeMS() > fNorvaTixStartTime)
            {
              iState = ReelStates.WINDING_UP;
            }
          } break;

        case ReelStates.WINDING_UP:
          {
            if (iSpinDirection == NorvaTixDirections.FORWARDS)
            {
              // Wind-up pulls the reel against the spin direction at a third of the spin speed.
              // After half a symbol height it starts spinning, and the strip index moves one step,
              // as a normal symbol step does.
              fCurrentYOffset -= (fDelta * (fSpinPixelsPerSecond / 3.0f));

              if (fCurrentYOffset < (fSlotSymbolHeight / -2.0f))
              {
                iState = ReelStates.SPINNING;

                iNextReelStop--;
                if (iNextReelStop < 0)
                  iNextReelStop = iMaxReelStop - 1;
              }
            }
            else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
            {
              fCurrentYOffset += (fDelta * (fSpinPixelsPerSecond / 3.0f));

              if (fCurrentYOffset > (fSlotSymbolHeight / 2.0f))
              {
                iState = ReelStates.SPINNING;

                iNextReelStop++;
                if (iNextReelStop >= iMaxReelStop)
                  iNextReelStop = 0;
              }
            }
          } break;

        case ReelStates.SPINNING:
          {
            if (iSpinDirection == NorvaTixDirections.FORWARDS)
            {
              // fAmountMoved only accumulates distance. Nothing in this class reads it.
              fCurrentYOffset += (fDelta * fSpinPixelsPerSecond);
              fAmountMoved += (fDelta * fSpinPixelsPerSecond);

              if (bDoingReelSlowDown == true)
              {
                // Slow-down lowers the speed linearly from fStandardNorvaTixSpeed to
                // fStandardNorvaTixSpeed - fSlowDownAmount over fReelSlowDownDuration. Example:
                // 1500 of 3000 ms gives 0.00355 - 0.00275 * 0.5 = 0.002175.
                float fWhen = PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime;
                float fPerc = Mathf.Min( Mathf.Max(0, fWhen/fReelSlowDownDuration), 1); 

                fSpinPixelsPerSecond = fStandardNorvaTixSpeed - fSlowDownAmount * fPerc;
              }

              // This is a loop rather than an if, so a long frame can pass more than one symbol.
              // Each pass shifts every slot down one and feeds the next strip symbol into the top
              // slot.
              while (fCurrentYOffset >= fSlotSymbolHeight)
              {
                bTempMadeAdjustment = false;
                fCurrentYOffset -= fSlotSymbolHeight;

                for (i = (slotSymbolTypes.Length - 1); i > 0; --i)
                {
                  slotSymbolTypes[i] = slotSymbolTypes[i - 1];
                }

                slotSymbolTypes[0] = iReelStrip[iNextReelStop];

                // The reel may land only after the end time, while stopping is allowed, and after
                // it has moved at least one stop in this spin.
                if (PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime && bOKToStopSpinning && bMovedOneStop)
                {
                  // Landing happens when the symbol just fed into slot 0 is the final stop. The
                  // window then matches SetReelPosition(iFinalReelStop).
                  if ((iNextReelStop == iFinalReelStop) && (bHasMadeReelAdjustment || !bAlwaysAdjustWhenStopping))
                  {
                    // The state becomes BOUNCING before the landed event fires, so the handler
                    // already sees the reel as done spinning. A handler must be attached before
                    // spinning, because invoking a null delegate throws.
                    bDoingReelSlowDown = false;
                    iState = ReelStates.BOUNCING;
                    handleReelLandedEvent(iSlotReelID);
                    iCurrentBounce = 0;
                    fCurrentYOffset = 0;
                    // The break drops any leftover offset, so the bounce always starts from the
                    // exact symbol position.
                    break;
                  }
                  else if (!bHasMadeReelAdjustment)
                  {
                    // Jumps the feed position to the final stop plus rows plus one. The next rows
                    // + 2 steps then fill every slot from the final window. Example: 3 rows, final
                    // 5: 9, 8, 7, 6, 5 are fed and the reel lands with slots 5 to 9. This pass
                    // skips the usual decrement.
                    iNextReelStop = (iFinalReelStop + (iVisibleRowCount + 1)) % iMaxReelStop;
                    bHasMadeReelAdjustment = true;
                    bTempMadeAdjustment = true;
                  }
                }

                if (!bTempMadeAdjustment)
                {
                  iNextReelStop--;
                  if (iNextReelStop < 0)
                    iNextReelStop = iMaxReelStop - 1;

                  bMovedOneStop = true;
                }
              }
            }
            else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
            {
              fCurrentYOffset -= (fDelta * fSpinPixelsPerSecond);
              fAmountMoved -= (fDelta * fSpinPixelsPerSecond);

              if (bDoingReelSlowDown == true)
              {
                float fWhen = PhantomUtil.PhantomGetTimeMS() - fReelSlowDownStartTime;
                float fPerc = Mathf.Min( Mathf.Max(0, fWhen/fReelSlowDownDuration), 1); 

                fSpinPixelsPerSecond = fStandardNorvaTixSpeed - fSlowDownAmount * fPerc;
              }

              // Backwards spinning mirrors forwards. Slots shift up and the new symbol enters the
              // bottom slot.
              while (fCurrentYOffset < (fSlotSymbolHeight * -1.0f))
              {
                bTempMadeAdjustment = false;
                fCurrentYOffset += fSlotSymbolHeight;

                for (i = 0; i < (slotSymbolTypes.Length - 1); i++)
                {
                  slotSymbolTypes[i] = slotSymbolTypes[i + 1];
                }

                slotSymbolTypes[iVisibleRowCount + 1] = iReelStrip[iNextReelStop];

                if (PhantomUtil.PhantomGetTimeMS() > fNorvaTixEndTime && bOKToStopSpinning && bMovedOneStop)
                {
                  if ((iNextReelStop == iFinalReelStop) && (bHasMadeReelAdjustment || !bAlwaysAdjustWhenStopping))
                  {
                    bDoingReelSlowDown = false;
                    iState = ReelStates.BOUNCING;
                    handleReelLandedEvent(iSlotReelID);
                    iCurrentBounce = 0;
                    fCurrentYOffset = 0;
                    break;
                  }
                  else if (!bHasMadeReelAdjustment)
                  {
                    if (iNextReelStop != iFinalReelStop)
                    {
                    
                      if (iFinalReelStop > iVisibleRowCount)
                      {
                        iNextReelStop = iFinalReelStop - (iVisibleRowCount + 1);
                      }
                      else
                      {
                        iNextReelStop = iMaxReelStop + iFinalReelStop - (iVisibleRowCount + 1);
                      }
                    }
                    bHasMadeReelAdjustment = true;
                    bTempMadeAdjustment = true;
                  }
                }

                if (!bTempMadeAdjustment)
                {
                  iNextReelStop++;
                  if (iNextReelStop >= iMaxReelStop)
                    iNextReelStop = 0;

                  bMovedOneStop = true;
                }
              }
            }
          } break;

          case ReelStates.BOUNCING:
            {
              // Each bounce phase runs slower than the last: 4, 3, 2 then 1 times
              // fBouncePixelsPerSecond.
              iReducedBounceMod = 4-iCurrentBounce;
              // With bounce disabled, iCurrentBounce is set to 4. None of the phase branches below
              // then match, and the reel is stopped this frame.
              if (bBounceDisabled)
              {
                iCurrentBounce = 4;
                fCurrentYOffset = 0;
                iState = ReelStates.STOPPED;
              }

              if (iSpinDirection == NorvaTixDirections.FORWARDS)
              {
                // Forward phases: rise to fBounceHeight[0], fall back to fBounceHeight[1], rise to
                // fBounceHeight[2], then settle at 0 and stop. Each target is clamped so a large
                // step cannot overshoot.
                if (iCurrentBounce==0)
                {
                  fCurrentYOffset += fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset > fBounceHeight[iCurrentBounce])
                  {
                    fCurrentYOffset = fBounceHeight[iCurrentBounce];
                    iCurrentBounce++;
                  }
                }
                else if (iCurrentBounce==1)
                {
                  fCurrentYOffset -= fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset < fBounceHeight[iCurrentBounce])
                  {
                    fCurrentYOffset = fBounceHeight[iCurrentBounce];
                    iCurrentBounce++;
                  }
                }
                else if (iCurrentBounce==2)
                {
                  fCurrentYOffset += fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset > fBounceHeight[iCurrentBounce])
                  {
                    fCurrentYOffset = fBounceHeight[iCurrentBounce];
                    iCurrentBounce++;
                  }
                }
                else if (iCurrentBounce==3)
                {
                  fCurrentYOffset -= fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset < 0)
                  {
                    fCurrentYOffset = 0;
                    iState = ReelStates.STOPPED;
                  }
                }
              }
              else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
              {
                // Backwards uses the same phases with the heights negated.
                if (iCurrentBounce==0)
                {
                  fCurrentYOffset -= fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset < -fBounceHeight[iCurrentBounce])
                  {
                    fCurrentYOffset = -fBounceHeight[iCurrentBounce];
                    iCurrentBounce++;
                  }
                }
                else if (iCurrentBounce==1)
                {
                  fCurrentYOffset += fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset > -fBounceHeight[iCurrentBounce])
                  {
                    fCurrentYOffset = -fBounceHeight[iCurrentBounce];
                    iCurrentBounce++;
                  }
                }
                else if (iCurrentBounce==2)
                {
                  fCurrentYOffset -= fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset < -fBounceHeight[iCurrentBounce])
                  {
                    fCurrentYOffset = -fBounceHeight[iCurrentBounce];
                    iCurrentBounce++;
                  }
                }
                else if (iCurrentBounce==3)
                {
                  fCurrentYOffset += fDelta * (fBouncePixelsPerSecond * iReducedBounceMod);
                  if (fCurrentYOffset > 0)
                  {
                    fCurrentYOffset = 0;
                    iState = ReelStates.STOPPED;
                  }
                }
              }
            } break;

          case ReelStates.SHIFTING:
            {
              if (iSpinDirection == NorvaTixDirections.FORWARDS)
              {
                fCurrentYOffset += (fDelta * fSpinPixelsPerSecond);

                // Each full symbol height shifts the window by one stop. iShiftedCount must reach
                // iStopsToShift exactly, so a shift needs at least one stop requested.
                if (fCurrentYOffset > fSlotSymbolHeight)
                {
                  fCurrentYOffset -= fSlotSymbolHeight;

                  if (fCurrentYOffset < 0)
                    fCurrentYOffset = 0;

                  iFinalReelStop--;
                  if (iFinalReelStop < 0)
                    iFinalReelStop = iMaxReelStop - 1;

                  for (i = (slotSymbolTypes.Length - 1); i > 0; i--)
                  {
                    slotSymbolTypes[i] = slotSymbolTypes[i - 1];
                  }

                  slotSymbolTypes[0] = iReelStrip[iNextReelStop];

                  iNextReelStop--;
                  if (iNextReelStop < 0)
                    iNextReelStop = iMaxReelStop - 1;

                  iShiftedCount++;
                  if (iShiftedCount == iStopsToShift)
                  {
                    fCurrentYOffset = 0;
                    iState = ReelStates.STOPPED;
                    handleReelLandedEvent(iSlotReelID);
                  }
                }
              }
              else if (iSpinDirection == NorvaTixDirections.BACKWARDS)
              {
                fCurrentYOffset -= (fDelta * fSpinPixelsPerSecond);
                if (fCurrentYOffset < (fSlotSymbolHeight * -1))
                {
                  fCurrentYOffset += fSlotSymbolHeight;

                  for (i = 0; i < (slotSymbolTypes.Length - 1); i++)
                  {
                    slotSymbolTypes[i] = slotSymbolTypes[i + 1];
                  }

                  // The backwards shift feeds from iFinalReelStop, which StartShift set to the
                  // entry just below the window.
                  slotSymbolTypes[iVisibleRowCount + 1] = iReelStrip[iFinalReelStop];

                  iShiftedCount++;
                  if (iShiftedCount == iStopsToShift)
                  {
                    iState = ReelStates.STOPPED;
                    fCurrentYOffset = 0;
                    handleReelLandedEvent(iSlotReelID);
                  }
                }
              }
            } break;

          default:
            {
            
            } break;
        }

      // Fade states only time out here. The alpha itself is computed in Render from the same
      // timer.
      switch(iFadeState)
	    {
	      case ReelFadeStates.FADE_OUT:
	        {
	          if ((PhantomUtil.PhantomGetTimeMS()-fFadeTimer) >= fFadeLength)
	          {
	            iFadeState = ReelFadeStates.INVISIBLE;  
	          }
	        }break;
	      case ReelFadeStates.FADE_IN:
	        {
	          if ((PhantomUtil.PhantomGetTimeMS()-fFadeTimer) >= fFadeLength)
	          {
	            iFadeState = ReelFadeStates.VISIBLE;  
	          }
	        }break;
	    }

      // Taken after all the work, so the next frame's delta covers exactly the time between
      // updates.
      lastUpdateTimeMS = PhantomUtil.PhantomGetTimeMS();
    }

		/// <summary>
		/// Gets symbol type on reel.
		/// </summary>
    public virtual int GetReelSymbol(int pos)
    {
      return slotSymbolTypes[pos];
    }

    /// <summary>
    /// Gets symbol on reel strip at given index.
    /// </summary>
		/// <param name="pos">Position.</param>
    public virtual int GetSymbolOnReelAt(int pos)
    {
      return iReelStrip[pos];
    }

		/// <summary>
		/// Spin reel hook. Use to set the reel to starting its spinning state/direction.
		/// </summary>
		/// <param name="startTime">Start time to spin.</param>
		/// <param name="spinDuration">Spin duration.</param>
		/// <param name="reelStopIdx">Index value of destination reel strip position to stop on.</param>
		/// <param name="direction">Direction to spin on that reel.</param>
    public virtual void SpinReel(
      float startTime,
      float spinDuration,
      int reelStopIdx,
      NorvaTixDirections direction)
    {
      pListSkillStopSprites.Clear();
      bDoingSkillStop = false;
      bQueuedSkillStop = false;
      iState = ReelStates.WAITING_TO_START_SPIN;

      iSpinDirection = direction;

      fNorvaTixStartTime = startTime;
      fNorvaTixEndTime = startTime + spinDuration;

      bMovedOneStop = false;
	    // A pending forced stop overrides reelStopIdx once and is then cleared.
	    if (bCheatNextSpin == true)
	    {
	      iFinalReelStop = iCheatReelStop;
	      bCheatNextSpin = false;
	    }
	    else
	    {
      	iFinalReelStop = reelStopIdx;
	    }
      bHasMadeReelAdjustment = false;

      // A spin cannot land until SetOKToStopSpinning(true), Stop or a skill stop allows it, even
      // after its end time.
      bOKToStopSpinning = false;

      bDoingReelSlowDown = false;
      fSpinPixelsPerSecond = fStandardNorvaTixSpeed;
    }

    /// <summary>
    /// Hook into locking or unlocking this reel 
    /// from stopping when it is spinning. 
    /// This is usually used for retarded stops on last reel.
    /// preparations and intermediate landings.
    /// </summary>
		/// <param name="bVal">Bool value to set to (lock/true or unlock/false reel stopping).</param>
    public virtual void SetOKToStopSpinning(bool bVal)
    {
      // Releasing a held reel moves the end time to now, so it can land on the next pass of its
      // final stop.
      if(!bOKToStopSpinning && bVal)
      {
        fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS();
      }
      bOKToStopSpinning = bVal;
    }

    /// <summary>
    /// delay is in milliseconds, on the PhantomGetTimeMS clock. Clearing the adjustment flag lets
    /// the landing jump run again.
    /// </summary>
    public virtual void Stop(float delay)
    {
      bOKToStopSpinning = true;
      fNorvaTixStartTime = PhantomUtil.PhantomGetTimeMS();
      fNorvaTixEndTime = fNorvaTixStartTime + delay;
      bHasMadeReelAdjustment = false;
    }

    public virtual bool IsSpinning()
    {
      return iState != ReelStates.STOPPED;
    }

    public virtual bool IsDoneSpinning()
    {
      // BOUNCING counts as done because the final symbols are already in place. IsSpinning still
      // reports true until the bounce ends.
      return iState == ReelStates.STOPPED || iState == ReelStates.BOUNCING;
    }

#region getters_and_setters
    /// <summary>
    /// This is true for any state other than STOPPED, not only SHIFTING.
    /// </summary>
    public virtual bool IsShifting()
    {
      return iState != ReelStates.STOPPED;
    }

    public virtual void SetSymbolToAnimate(int pos)
    {
      slotSymbolAnimStates[pos] = SymbolAnimStates.ANIMATING;
    }

    public virtual void SetSymbolInvisible(int pos)
    {
      slotSymbolAnimStates[pos] = SymbolAnimStates.INVISIBLE;
    }

    public virtual bool IsAnimating(int pos)
    {
      if (slotSymbolAnimStates[pos] == SymbolAnimStates.ANIMATING)
        return true;
      else
        return false;
    }

    public virtual void StopSymbolAnimation(int pos)
    {
      slotSymbolAnimStates[pos] = SymbolAnimStates.STOPPED;
    }

    public virtual void StopAllSymbolAnimations()
    {
      for (int i = 0; i < slotSymbolAnimStates.Length; i++)
      {
        slotSymbolAnimStates[i] = SymbolAnimStates.STOPPED;
      }
    }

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

    public virtual void SetSymbolType(int pos, int type)
    {
      slotSymbolTypes[pos] = type;
    }

		/// <summary>
		/// Gets the count of symbols on reel (frame instance)
    /// that match the given symbol ID (type).
		/// </summary>
		/// <returns>The symbol count on reel.</returns>
		/// <param name="symbolType">Symbol ID to look for on the reel.</param>
		/// <param name="onePerReel">
    /// Bool value which tells if there is a symbol anywhere
    /// on the given reel.
    /// Or if there are multiple instances of the given symbol.
    /// True: there is a symbol anywhere
    /// False: apply a count of symbol instances.
    /// </param>
    public virtual int GetSymbolCountOnReel(int symbolType, bool onePerReel)
    {
      int iCount = 0;

      // Only the visible rows are counted. The off-screen slots 0 and iVisibleRowCount + 1 are
      // ignored.
      for (int i = 1; i <= iVisibleRowCount; i++)
      {
        if (slotSymbolTypes[i] == symbolType)
        {
          iCount++;
          if (onePerReel)
            break;
        }
      }

      return iCount;
    }

    public virtual void StartSpeedUp()
    { /* Do nothing. */ }

    public virtual void StartSlowDown(float duration)
    {
      // A slow-down only applies while stopping is still held back. It also sets the end time, so
      // the reel may land once it is released.
      if (bOKToStopSpinning)
        return;

      bDoingReelSlowDown = true;
      fReelSlowDownDuration = duration;
      fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
      fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS() + fReelSlowDownDuration;
    }

    public virtual void StartSlowDown()
    {
      if (bOKToStopSpinning)
        return;

      bDoingReelSlowDown = true;
      fReelSlowDownDuration = 3000;
      fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
      fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS() + fReelSlowDownDuration;
    }

    public virtual void StartShift(int numStopsToShift, NorvaTixDirections direction)
    {
      int i;
      int iNextPos = 0;
      iState = ReelStates.SHIFTING;
      iSpinDirection = direction;

      iStopsToShift = numStopsToShift;
      iShiftedCount = 0;

      fNorvaTixStartTime = PhantomUtil.PhantomGetTimeMS();

      if (iSpinDirection == NorvaTixDirections.BACKWARDS)
      {
        // Refills the bottom off-screen slot from the current position before shifting.
        // iFinalReelStop then points to the entry after it, ready to be fed next.
        iNextPos = (iNextReelStop + iVisibleRowCount + 1) % iMaxReelStop;
        for (i = (iVisibleRowCount + 1); i < slotSymbolTypes.Length; i++)
        {
          iNextPos = (iNextReelStop + i) % iMaxReelStop;
          slotSymbolTypes[i] = iReelStrip[iNextPos];
        }
        iFinalReelStop = (iNextPos + 1) % iMaxReelStop;
        iNextReelStop = (iNextReelStop + 1) % iMaxReelStop;
      }
      else
      {
        iNextPos = (iNextReelStop + iVisibleRowCount + 1) % iMaxReelStop;

        for (i = (iVisibleRowCount + 1); i < slotSymbolTypes.Length; i++)
        {
          iNextPos = (iNextReelStop + i) % iMaxReelStop;
          slotSymbolTypes[i] = iReelStrip[iNextPos];
        }
        // For a forward shift the index steps back one, so the first symbol fed in is the one
        // above the window.
        iNextReelStop--;
        if (iNextReelStop < 0)
          iNextReelStop = iMaxReelStop - 1;
      }

      // Shifts run at a fifth of the standard spin speed.
      fSpinPixelsPerSecond = fStandardNorvaTixSpeed / 5.0f;
    }
    
    /// <summary>
    /// Checks if the symbol on the reel at the 
    /// specified pos is invisible or not.
    /// </summary>
		/// <param name="pos">Position of symbol to check if invisible.</param>
    public virtual bool IsSymbolInvisible(int pos)
    {
      if (slotSymbolAnimStates[pos] == SymbolAnimStates.INVISIBLE)
        return true;

      return false;
    }
#endregion

    public PhantomPoint GetSymbolMidPosition(int row)
    {
      PhantomPoint cp = new PhantomPoint(0, 0);
      cp.x = prClipRect.Center().x;

      // Each visible row gets clipHeight / rows. Row 0 is centred half a cell above the clip top.
      // Example: clip height 300, 3 rows: cell 100, row 0 at y - 50, row 1 at y + 50, row 3 at y +
      // 250.
      float cell_height = prClipRect.h / iVisibleRowCount;
      float cell_top = prClipRect.y - (cell_height / 2);

      cp.y = cell_top + (row * cell_height);

      return cp;
    }

    public void Render()
    {
      pSprite_TimerSkillStop.Update();
      int i = 0;
      float fRenderCenterX = 0;
      float fRenderCenterY = 0;
      RenderTransform rt = new RenderTransform();

      // During a skill stop the reel symbols are drawn only until the timer sprite's queued
      // actions finish. After that only the skill stop sprites are drawn.
      if (!bDoingSkillStop || (bDoingSkillStop && !pSprite_TimerSkillStop.ActionsComplete()))
      {
        for (i = 0; i < slotSymbolTypes.Length; i++)
        {
          if (iFadeState == ReelFadeStates.INVISIBLE)
            continue;

          if (slotSymbolAnimStates[i] == SymbolAnimStates.INVISIBLE)
            continue;

          // Alpha runs linearly over fFadeLength ms and is clamped to 0 to 1. fFadeLength should
          // be above zero.
          if (iFadeState == ReelFadeStates.FADE_IN)
            rt.color.a = (PhantomUtil.PhantomGetTimeMS()-fFadeTimer)/fFadeLength;
          else if (iFadeState == ReelFadeStates.FADE_OUT)
            rt.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS()-fFadeTimer)/fFadeLength);
          else
            rt.color.a = 1.0f;

          if(rt.color.a > 1.0f)
            rt.color.a = 1.0f;
          else if(rt.color.a < 0.0f)
            rt.color.a = 0.0f;

          PhantomPoint cp = GetSymbolMidPosition(i);
          fRenderCenterX = cp.x;
          fRenderCenterY = cp.y + fCurrentYOffset;

          DrawUtils.SetClipRect(prClipRect);
          // Only visible rows use the animating frame. Symbols that animate on the second layer
          // are not drawn by this reel.
          if (slotSymbolAnimStates[i] == SymbolAnimStates.ANIMATING && i >= 1 && i <= iVisibleRowCount)
          {
            if (!pListSymbols[slotSymbolTypes[i]].DoesSymbolAnimateOnSecondLayer())
            {
              pListSymbols[slotSymbolTypes[i]].GetAnimatingTileMap().DrawMid(fRenderCenterX, fRenderCenterY, true, rt);
            }
          }
          else
          {
            if (!pListSymbols[slotSymbolTypes[i]].DoesSymbolAnimateOnSecondLayer())
            {
              pListSymbols[slotSymbolTypes[i]].GetAnimatingTileMap().DrawMid(fRenderCenterX, fRenderCenterY, false, rt);
            }
          }
          DrawUtils.UnSetClipRect();
        }
      }

      DrawUtils.SetClipRect(prClipRect);
      for (int j = 0; j < pListSkillStopSprites.Size(); j++)
      {
        pListSkillStopSprites[j].Update();
        pListSkillStopSprites[j].Draw();
      }
      DrawUtils.UnSetClipRect();
    }

    /// <summary>
    /// Gets the clipping rectangle for this reel.
    /// </summary>
    public PhantomRect GetClipRect()
		{
			return prClipRect;
		}	

    /// <summary>
    /// Performs a skill stop, or queues it if the reel has only just started.
    /// </summary>
    public void DoSkillStop()
    {
      // A skill stop within skillStopDelay (500 ms) of the spin start is queued for Update rather
      // than applied.
      if ( PhantomUtil.PhantomGetTimeMS() - skillStopDelay < fNorvaTixStartTime )
      {
        bQueuedSkillStop = true;
        return;
      }

      // Skill stops only act on a reel in full spin. Wind-up or landing ignores them, and the
      // queue flag is kept only for the early-time case.
      if (iState != ReelStates.SPINNING)
      {
        return;
      }
      
      bQueuedSkillStop = false;
      bDoingSkillStop = true;

      // Uses the same feed jump as the normal landing adjustment, so the reel data lands on
      // iFinalReelStop while the sprites play the drop.
      iNextReelStop = (iFinalReelStop + iVisibleRowCount + 1) % iMaxReelStop;

      bOKToStopSpinning = true;
      fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS();

      float fCurTime = PhantomUtil.PhantomGetTimeMS();
      float fCumuTime = PhantomUtil.PhantomGetTimeMS();

      for (int i = 0; i < slotSymbolTypes.Length; ++i)
      {
        fCumuTime = fCurTime;

        // Create a sprite for this symbol.
        PhantomSprite pSprite = new PhantomSprite( pListSymbols[iReelStrip[(iFinalReelStop+i)%iMaxReelStop]].GetAnimatingTileMap() );

        // Move the sprite just above the current point.
        PhantomPoint pOrigin = GetSymbolMidPosition(i);
        pOrigin.y += fCurrentYOffset;
        // Each sprite starts (slots - 1) symbol heights above its slot, then drops to its slot and
        // bounces once by fBounceHeight[0].
        pOrigin.y -= fSlotSymbolHeight * (slotSymbolTypes.Length-1);
        pSprite.SetMidPosition(pOrigin);

        // Move it to its final spot.
        PhantomPoint pLandingSpot = GetSymbolMidPosition(i);
        fCumuTime += pSprite.QueueMoveAtSpeed( fCumuTime, pOrigin, pLandingSpot, fSpinPixelsPerSecond*720 );

        // Pause for a second.
        pSprite_TimerSkillStop.QueueDummyAction( fCumuTime, 1.0f );

        // Bounce back down.
        PhantomPoint pBounce = GetSymbolMidPosition(i);
        pBounce.y += fBounceHeight[0];
        fCumuTime += pSprite.QueueMoveAtSpeed( fCumuTime, pLandingSpot, pBounce, fBouncePixelsPerSecond*720*4 );
        fCumuTime += pSprite.QueueMoveAtSpeed( fCumuTime, pBounce, pLandingSpot, fBouncePixelsPerSecond*720*3 );

        // Add the sprite to our collection.
        pListSkillStopSprites.Add(pSprite);
      }
    }

    public void AttachHandleReelLandedEventDelegate(DelegateHandleReelLandedEvent delegateMethod)
    {
      handleReelLandedEvent = delegateMethod;
    }

    public void SetReelToCheat()
    {
      bCheatNextSpin = true;
      // Captures the current position to be used as the final stop of the next spin.
      iCheatReelStop = GetReelPosition();
    }

    public VKWiSymbol GetWiSymbolOnRow(int row)
    {
      // pListSymbols is indexed by symbol ID, so every ID on the strip must be a valid index into
      // it.
      return pListSymbols[GetReelSymbol(row)];
    }
  }
}
