/*
 * Shows one of several registered sprites at a time and cycles through them. Each sprite is added
 * with transition-in and transition-out delegates, and the display order is an index list built by
 * the update style. Each time a chosen slot event fires, a counter is raised; at the threshold the
 * current sprite transitions out. Update then waits on a timer sprite, moves to the next position,
 * transitions that sprite in, and goes stable.
 */
using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// With ALTERNATING, sprite 0 is placed before every sprite after index 1: adding sprites 0 to
	/// 3 gives the order 0,1,0,2,0,3. SEQUENTIAL gives 0,1,2,3.
	/// </summary>
	public class HydraInfotextEnums
	{
		public const int UPDATE_STYLE_ALTERNATING 	= 0;
		public const int UPDATE_STYLE_SEQUENTIAL 	= 1;

		public const int STATE_STABLE 			= 0;
		public const int STATE_TRANS_OUT		= 1;
		public const int STATE_TRANS_IN 		= 2;
		public const int STATE_STARTING 		= 3;
	}


	public class HydraInfotext
	{
		/// <summary>
		/// Returns a delay that is added to the start time before the timer sprite's wait is
		/// queued.
		/// </summary>
		public delegate float TransitionDelegate(PhantomSprite transitioningSprite, float fStartTime, int iInfotextIndex);		
		
	    /// <summary>
	    /// A position in iInfoTextIndices, not a sprite index. GetCurrentlyShownInfotextIndex maps
	    /// it to a sprite index.
	    /// </summary>
	    private int iInfotextIndexTracker;
		private int iUpdateCheckCounter;
	    private bool bIsEnabled;
	    /// <summary>
	    /// How many update-check events must arrive before the current sprite is switched out.
	    /// </summary>
	    private int iUpdateChecksUntilInfotextChange;
		private int iCurrentState;
	    private PhantomSprite pSprite_Timer;
	    private PhantomArrayList<int> iInfoTextIndices;
		private PhantomArrayList<PhantomSprite> pSprites_Infotexts;
        private PhantomArrayList<TransitionDelegate> pDelegates_TransitionIns;
		private PhantomArrayList<TransitionDelegate> pDelegates_TransitionOuts;
		/// <summary>
		/// NONE means no listener has been registered.
		/// </summary>
		SlotEventTypes eInfotextUpdateCheckEvent;
		int iInfotextUpdateStyle;
	    
		/// <summary>
		/// Starts in STARTING, so the first Update transitions in the first sprite without a
		/// preceding transition out.
		/// </summary>
		public HydraInfotext(int iUpdateStyle, int iUpdateChecksUntilChange)
		{
			iInfoTextIndices = new PhantomArrayList<int>();
			pSprites_Infotexts = new PhantomArrayList<PhantomSprite>();
            pDelegates_TransitionIns  = new PhantomArrayList<TransitionDelegate>();
			pDelegates_TransitionOuts = new PhantomArrayList<TransitionDelegate>();
			
	    	pSprite_Timer = new PhantomSprite();
			iCurrentState = HydraInfotextEnums.STATE_STARTING;
			
			iUpdateChecksUntilInfotextChange = iUpdateChecksUntilChange;
			iInfotextUpdateStyle = iUpdateStyle;
			bIsEnabled = true;
	    	
			eInfotextUpdateCheckEvent = SlotEventTypes.NONE;
			
			Reset();
		}
		
		/// <summary>
		/// Null delegates become the fade templates. The new index equals the sprite count, so the
		/// sprite and both delegate lists stay aligned by sprite index.
		/// </summary>
		public virtual void AddInfotextSpriteAndTransitionDelegates(PhantomSprite pSprite, TransitionDelegate pTransInDelegate, TransitionDelegate pTransOutDelegate)
		{
			if (pTransInDelegate == null)
				pTransInDelegate = BaseTransitionInTemplate;
				
			if (pTransOutDelegate == null)
				pTransOutDelegate = BaseTransitionOutTemplate;

			int iIndex = pSprites_Infotexts.Size();	
			
			pSprites_Infotexts.PushBack(pSprite);
			pDelegates_TransitionIns.PushBack(pTransInDelegate);
			pDelegates_TransitionOuts.PushBack(pTransOutDelegate);
			AddNewInfotextIndexToIndices(iIndex);
		}
	    
		/// <summary>
		/// Advances the state machine first, then every sprite, then the timer sprite.
		/// </summary>
		public virtual void Update()
		{
			if (bIsEnabled)
			{
				int i = 0;
				if (IsInfotextReadyToBeUpdated())
		    		UpdateInfotextState();
		
				for (i = 0; i < pSprites_Infotexts.Size(); i ++)
					pSprites_Infotexts[i].Update();

				pSprite_Timer.Update();		
			}						
		}
		
		/// <summary>
		/// Needs at least one sprite added, since it indexes the order list at the current
		/// position.
		/// </summary>
		public virtual void Draw()
		{
			if (bIsEnabled)
	    		pSprites_Infotexts[GetCurrentlyShownInfotextIndex()].Draw();	
		}
		
		public void SetEnabled(bool bEnabled)
		{
	    	bIsEnabled = bEnabled;
		}
		
	    public int GetCurrentlyShownInfotextIndex()
		{
	    	return iInfoTextIndices[iInfotextIndexTracker];
		}

		/// <summary>
		/// RemoveSlotEventListeners removes the listener only for the event type stored here.
		/// </summary>
		public void SetUpdateCheckSlotEvent(SlotEventTypes eventType)
		{
			eInfotextUpdateCheckEvent = eventType;
			SlotEventDispatcher.AddSlotEventListener(eInfotextUpdateCheckEvent, HandleUpdateInfoTextCheck);
		}

		public virtual void RemoveSlotEventListeners()
		{
			if (eInfotextUpdateCheckEvent != SlotEventTypes.NONE)
				SlotEventDispatcher.RemoveSlotEventListener(eInfotextUpdateCheckEvent, HandleUpdateInfoTextCheck);
		}

		/// <summary>
		/// Ready when the timer sprite is idle and a transition is still in progress.
		/// </summary>
		protected bool IsInfotextReadyToBeUpdated()
		{
			return (pSprite_Timer.ActionsComplete() && (iCurrentState != HydraInfotextEnums.STATE_STABLE));
		}
		
		/// <summary>
		/// TRANS_OUT and STARTING both transition in the current sprite and wait the returned delay
		/// plus 1; TRANS_OUT first moves to the next position. TRANS_IN only marks the cycle as
		/// stable.
		/// </summary>
		private void UpdateInfotextState()
		{
			float fTimeDelay;
			float fTime = PhantomUtil.PhantomGetTimeMS();
	    	switch(iCurrentState)
			{
		    	case HydraInfotextEnums.STATE_TRANS_OUT :
		    	    UpdateInfotextIndex();
  	    	    	fTimeDelay = pDelegates_TransitionIns[GetCurrentlyShownInfotextIndex()](pSprites_Infotexts[GetCurrentlyShownInfotextIndex()], fTime, GetCurrentlyShownInfotextIndex());
		    	    fTime += fTimeDelay;

		    	    iCurrentState = HydraInfotextEnums.STATE_TRANS_IN;
		    	    pSprite_Timer.QueueDummyAction(fTime, 1.0f);
				break;
				
				case HydraInfotextEnums.STATE_TRANS_IN :
		    	    iCurrentState = HydraInfotextEnums.STATE_STABLE;
		    	break;
				
				case HydraInfotextEnums.STATE_STARTING :
  	    	    	fTimeDelay = pDelegates_TransitionIns[GetCurrentlyShownInfotextIndex()](pSprites_Infotexts[GetCurrentlyShownInfotextIndex()], fTime, GetCurrentlyShownInfotextIndex());
		    	    fTime += fTimeDelay;
		    	    iCurrentState = HydraInfotextEnums.STATE_TRANS_IN;
		    	    pSprite_Timer.QueueDummyAction(fTime, 1.0f);
				break;
	    	}

		}
		
		protected virtual void Reset()
		{
			iInfotextIndexTracker = 0;
			iUpdateCheckCounter = 0;
		}

		/// <summary>
		/// Jumps back to position 0 and fades that sprite in at once. The state and the previously
		/// shown sprite are left untouched.
		/// </summary>
		public virtual void ResetToFirstFrame()
		{
			iInfotextIndexTracker = 0;
			iUpdateCheckCounter = 0;
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			BaseTransitionInTemplate(pSprites_Infotexts[GetCurrentlyShownInfotextIndex()], fStartTime, 0);
		}
		
		/// <summary>
		/// The bound is checked against the number of positions in the order list. The old sprite
		/// fades out and the new one fades in at the same start time.
		/// </summary>
		public virtual void SetToFrame(int iInfoTextIndex, bool bResetCounter)
		{
			if (iInfoTextIndex < iInfoTextIndices.Size())
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				BaseTransitionOutTemplate(pSprites_Infotexts[GetCurrentlyShownInfotextIndex()], fStartTime, 0);
				iInfotextIndexTracker = iInfoTextIndex;
				if (bResetCounter)
					iUpdateCheckCounter = 0;

				BaseTransitionInTemplate(pSprites_Infotexts[GetCurrentlyShownInfotextIndex()], fStartTime, 0);
			}
		}

		/// <summary>
		/// With a threshold of 3, the third event triggers the switch and resets the counter.
		/// Nothing happens while the infotext is disabled.
		/// </summary>
		protected virtual void HandleUpdateInfoTextCheck(SlotEvent e)
		{
			if (bIsEnabled)
			{
				DoUpdateInfoTextPrepWork();
				if (IsInfotextReadyToUpdate())
				{
					SwitchOutInfoText();
					ResetUpdateInfotextPrepWork();
				}
			}
		}

		protected virtual bool IsInfotextReadyToUpdate()
		{
			return (iUpdateCheckCounter == iUpdateChecksUntilInfotextChange);
		}

		protected void DoUpdateInfoTextPrepWork()
		{
			iUpdateCheckCounter++;
		}

		protected void ResetUpdateInfotextPrepWork()
		{
			iUpdateCheckCounter = 0;
		}

		/// <summary>
		/// Queues the wait on the timer sprite after the transition-out delay, so Update moves to
		/// the next sprite only once it has passed.
		/// </summary>
		protected virtual void SwitchOutInfoText()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (pDelegates_TransitionOuts[GetCurrentlyShownInfotextIndex()] != null)
			    fTime += pDelegates_TransitionOuts[GetCurrentlyShownInfotextIndex()](pSprites_Infotexts[GetCurrentlyShownInfotextIndex()], fTime, GetCurrentlyShownInfotextIndex());
			iCurrentState = HydraInfotextEnums.STATE_TRANS_OUT;
			pSprite_Timer.QueueDummyAction(fTime, 1.0f);
		}

		protected void UpdateInfotextIndex()
		{
	    	// Wraps around: with six positions, position 5 is followed by 0.
	    	iInfotextIndexTracker = (iInfotextIndexTracker + 1) % iInfoTextIndices.Size();
		}
		
	    private void AddNewInfotextIndexToIndices(int iNewestInfotextIndex)
		{
			switch(iInfotextUpdateStyle)
			{
				case HydraInfotextEnums.UPDATE_STYLE_ALTERNATING :
					if (iNewestInfotextIndex < 2)
		    	    	iInfoTextIndices.PushBack(iNewestInfotextIndex);
					else
					{
						iInfoTextIndices.PushBack(0);
						iInfoTextIndices.PushBack(iNewestInfotextIndex);
					}
	    	    break;
	    	    case HydraInfotextEnums.UPDATE_STYLE_SEQUENTIAL :
	    	        iInfoTextIndices.PushBack(iNewestInfotextIndex);
	    	    break;
			}
		}

		/// <summary>
		/// fCurTime is never advanced, so both templates return 0 and the caller waits only its
		/// extra 1.
		/// </summary>
		float BaseTransitionInTemplate(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fCurTime = fStartTime;
			
			pSprite.QueueFade(fCurTime, 0.0f, 1.0f, 0.0f);
			return fCurTime - fStartTime;
		}
		
		/// <summary>
		/// Queues nothing and returns no delay. Passing it keeps a sprite unchanged, whereas
		/// passing null would be replaced by a fade template.
		/// </summary>
		public static float DoNothing(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			return 0.0f;
		}

		float BaseTransitionOutTemplate(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fCurTime = fStartTime;

			pSprite.QueueFade(fCurTime, 1.0f, 0.0f, 0.0f);
			return fCurTime - fStartTime;
		}
	}
}
