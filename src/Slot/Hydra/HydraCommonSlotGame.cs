/*
 * Runs a reel slot game that has a main reel set and a free-spin reel set, and walks the free-spin
 * round from entry to exit. InitReelSets builds both sets. Each reel-landed event stops the next
 * reel, so the reels stop one after another. After each spin, AddPrePayBonusRoundsToQueue and
 * AddPostPayBonusRoundsToQueue queue bonus entries keyed by the IDs in HydraCommonSlotEnums.
 * InitBonus and UpdateBonus then send the current bonus ID to its own handler. Those handlers step
 * through eSubGameState and use two dummy sprites as timers, which UpdateGame advances each frame
 * before the base update. Subclasses override the hooks that return false, zero or null here.
 */
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The reel set indices are also positions in pListReelSets, and REEL_SET_COUNT is how many
	/// sets InitReelSets loops over. Bonus IDs 92 to 97 are compared with GetCurrentBonusID in the
	/// dispatchers, and the SUB_STATE values are the steps stored in eSubGameState.
	/// </summary>
	public class HydraCommonSlotEnums
	{
		public const int	FIVE_REELS	= 5;
		public const int	FOUR_ROWS	= 4;
		public const int	THREE_ROWS	= 3;
		public const int	REEL_SET_MAIN	= 0;
		public const int	REEL_SET_FREE	= 1;
		public const int	REEL_SET_COUNT	= 2;
		public const int	BONUS_FREE_SPINS			= 92;
		public const int 	BONUS_TRANS_IN				= 93;
		public const int 	BONUS_TRANS_OUT				= 94;
		public const int 	BONUS_RETRIGGER				= 95;
		public const int	BONUS_CLICK_TO_CONTINUE		= 96;
		public const int	BONUS_FIVE_OF_A_KIND		= 97;
		public const int	SUB_STATE_INITIAL				= 0;
		public const int	SUB_STATE_CLICK_TO_START_WAIT	= 1;
		public const int	SUB_STATE_CLICK_TO_START_CLICKED= 2;
		public const int	SUB_STATE_SWITCH_SYMBOLS		= 3;
		public const int	SUB_STATE_CLICK_TO_START_END	= 4;
	}

	
	public abstract class HydraCommonSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// While these stay -1, IsLastReel matches no valid reel, the bonus counting loops run zero
		/// times, and no reel after the first is ever told to stop.
		/// </summary>
		protected int iNumberOfReels		= -1;
		protected int iNumberOfRows			= -1;
		/// <summary>
		/// InitReelSets reads these arrays, so assign them before it runs: set 0 gets pSymbols_Main
		/// and set 1 gets pSymbols_Free.
		/// </summary>
		protected HydraSymbol[] pSymbols_Main;
		protected HydraSymbol[] pSymbols_Free;
		/// <summary>
		/// Passed to StopReel each time a reel lands and the next reel is told to stop.
		/// </summary>
		protected float fBaseReelStopTime;
		protected int iNumberOfBonusSymbolsLanded;
		/// <summary>
		/// Set when a retrigger is queued, so that AddPostPayBonusRoundsToQueue does not queue a
		/// trans-out in the same spin. It is cleared in ResetSpinBasedVariables.
		/// </summary>
		protected bool bHasRetriggered;
		/// <summary>
		/// Neither dummy sprite draws anything. Handlers queue actions or sounds on them and poll
		/// ActionsComplete to pace bonus steps, and UpdateGameTimers advances both every frame.
		/// </summary>
		protected PhantomSprite	pSprite_BonusTimerDummy = new PhantomSprite();
		protected PhantomSprite	pSprite_ClickToContinueDummy = new PhantomSprite();
		/// <summary>
		/// Lets only the first mouse-up in a five-of-a-kind bonus queue the 50 ms wait. InitBonus
		/// clears it.
		/// </summary>
		protected bool bSkipFoaK;
		/// <summary>
		/// Shared by the click-to-continue and trans-out handlers. Each handler's Init method sets
		/// its starting value.
		/// </summary>
		protected int eSubGameState;	
		
		
		protected HydraCommonSlotGame () : base()
		{
		}
		

		/// <summary>
		/// The base call creates the reel sets, and the loop then configures each one with its own
		/// symbols and reel probabilities.
		/// </summary>
		protected override void InitReelSets()
		{
            // First, create as many reelsets as we will need.
            base.InitReelSets();

            // Then initialize them, and give each of them their special properties.
            for (int i = 0; i < HydraCommonSlotEnums.REEL_SET_COUNT; i++)
            {
                // Index 0 gets the main symbols and any other index gets the free symbols. With
                // REEL_SET_COUNT at 2, that other index is only set 1.
                HydraSymbol[] symbsForSet;
                if (i == HydraCommonSlotEnums.REEL_SET_MAIN)
                    symbsForSet = pSymbols_Main;
                else
                    symbsForSet = pSymbols_Free;

                // mathModel must be a HydraPhantomMathModel, because an `as` cast of any other
                // type yields null before GetReelProbsForSet is called.
                InitReelSet(i, m_iBetPerLine, symbsForSet, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as HydraPhantomMathModel).GetReelProbsForSet(i));
            }
		}
		
		/// <summary>
		/// One stop request reaches every reel in turn: when reel n lands, reel n+1 is stopped with
		/// fBaseReelStopTime. The bonus-anticipation hook and the reel-stop sound also run for
		/// every reel.
		/// </summary>
		public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
		{
		    base.HandleReelLandedEvent(iReelSetID, iReelID);
		    HydraReelSet pReelSet = pListReelSets.At(iReelSetID);
			// With five reels, reel 4 is the last, so its landing asks for no further stop.
			if (!IsLastReel(iReelID))
			    pReelSet.StopReel(iReelID + 1, fBaseReelStopTime);
			if (IsBonusPossible(iReelSetID, iReelID))
				HandlePossibilityOfBonusSymbolLanding(iReelSetID, iReelID);
			PlayReelStop();
		}
		
		    /// <summary>
		    /// After the base class changes the paychart page, plays element [1] of the matching
		    /// help sample array. The two handlers below do the same.
		    /// </summary>
		    public override void HandleNextPaychart(SlotEvent e)
		    {
				base.HandleNextPaychart(e);
				assetMap_HydraBase.pSample_helpNext[1].Play();
			}
		    
		    public override void HandlePreviousPaychart(SlotEvent e)
		    {
				base.HandlePreviousPaychart(e);
				assetMap_HydraBase.pSample_helpPrevious[1].Play();
	        }
		
			public override void HandleClosePaycharts(SlotEvent e)
			{
				base.HandleClosePaycharts(e);
				assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
			}
		
		/// <summary>
		/// Picks the set by m_bDoingFreeSpins alone, so the answer changes only when that flag
		/// changes.
		/// </summary>
		protected virtual int GetAppropriateReelSet()
		{
			if (m_bDoingFreeSpins)
				return HydraCommonSlotEnums.REEL_SET_FREE;
			else
				return HydraCommonSlotEnums.REEL_SET_MAIN;

		}
		
		/// <summary>
		/// Hides the main set's line info and makes the free set active, randomizing its reels
		/// before enabling it.
		/// </summary>
		public override void CalibrateFreeSpins ()
		{
			GetReelSet(HydraCommonSlotEnums.REEL_SET_MAIN).SetIsActive(false);
			GetReelSet(HydraCommonSlotEnums.REEL_SET_MAIN).SetDoBroadcastLineInfo(false);

			GetReelSet(HydraCommonSlotEnums.REEL_SET_FREE).RandomizeReels();
			GetReelSet(HydraCommonSlotEnums.REEL_SET_FREE).SetIsActive(true);
			GetReelSet(HydraCommonSlotEnums.REEL_SET_FREE).SetDoBroadcastLineInfo(true);
		}
		
		/// <summary>
		/// Ends the free set's payline cycle before deactivating it, then gives control and line
		/// broadcasts back to the main set.
		/// </summary>
		public override void CalibrateNormalSpins ()
		{
			GetReelSet(HydraCommonSlotEnums.REEL_SET_MAIN).SetIsActive(true);
			GetReelSet(HydraCommonSlotEnums.REEL_SET_MAIN).SetDoBroadcastLineInfo(true);

			GetReelSet(HydraCommonSlotEnums.REEL_SET_FREE).EndPaylineCycle(true);
			GetReelSet(HydraCommonSlotEnums.REEL_SET_FREE).SetIsActive(false);
			GetReelSet(HydraCommonSlotEnums.REEL_SET_FREE).SetDoBroadcastLineInfo(false);
		}
		
		protected virtual void PlayReelStop()
		{
			assetMap_HydraBase.pSample_reelstop.Play ();
		}
		
		protected virtual bool IsLastReel(int iReelID)
		{
			return iReelID == iNumberOfReels-1;
		}

		/// <summary>
		/// Null means the game has no intro sound, and the loop methods below skip queuing
		/// entirely.
		/// </summary>
		protected virtual PhantomSample GetFSIntroSample()
		{
			return null;
		}
		
		protected virtual PhantomSample GetFSOutroSample()
		{
			return null;
		}
		
		/// <summary>
		/// When true, the click-to-continue wait needs a mouse-up unless insta spins are on. When
		/// false, the wait passes on the next update.
		/// </summary>
		protected virtual bool GameDoesClickToContinue()
		{
			return true;
		}
		
		/// <summary>
		/// When true, bonus symbols count only in an unbroken run of reels from reel 0, with one
		/// symbol per reel.
		/// </summary>
		protected virtual bool GameDoesAdjacentBonusTriggers()
		{
			return false;
		}
		
		protected virtual bool NeedsToShowTallyScreen()
		{
			return true;
		}
		
		protected virtual bool OneTriggerSymbolPerReelMax()
		{
			return false;
		}
		
		/// <summary>
		/// Returns 150, or 1150 when NeedsToShowTallyScreen returns false.
		/// </summary>
		protected virtual float GetFreeSpinMusicFadeOutDuration()
		{
			float fTime = 150.0f;
			if (!NeedsToShowTallyScreen())
				fTime += 1000.0f;
			return fTime;
		}

		#region Special Bonus Landing Handlers
		
		/// <summary>
		/// Counts across all iNumberOfReels reels of the given set.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iReelSetID)
		{
			int iNumberOfBonusSymbols = 0;
			iNumberOfBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iReelSetID, iNumberOfReels);
			return iNumberOfBonusSymbols;
		}
		
		/// <summary>
		/// Sums reels 0 to iCurReelID-1. In adjacent mode it stops after the first reel where the
		/// running total is no longer one per reel, and that reel's symbols are still counted. For
		/// example, per-reel counts 1,1,0,1 return 2, and 1,2 returns 3.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID)
		{
			int iNumberOfBonusSymbols = 0;
			for (int i = 0; i<iCurReelID; i++)
			{
				iNumberOfBonusSymbols += GetNumberOfBonusSymbolsOnReel(iSetID, i);
				if (GameDoesAdjacentBonusTriggers() && (i+1 != iNumberOfBonusSymbols))
					break;
			}
			return iNumberOfBonusSymbols;
		}

		/// <summary>
		/// Rows are 1-based, from 1 to iNumberOfRows. With OneTriggerSymbolPerReelMax, each reel
		/// adds at most 1.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			int iNumberOfBonusSymbols = 0;
			int iRows = 0;

			HydraReelSet curReelSet = GetReelSet(iSetID);

			for (iRows = 1; iRows <= iNumberOfRows; iRows++)
			{
				HydraSymbol theSymbol = curReelSet.GetHydraSymbolImage(iReelID, iRows);
				if (theSymbol.IsBonusSymbol())
				{
					iNumberOfBonusSymbols++;
					if (OneTriggerSymbolPerReelMax())
						break;
				}
			}

			return iNumberOfBonusSymbols;
		}
		
		/// <summary>
		/// Builds a SPECIFIC_SYMBOLS line from the visible bonus symbols of the set and stores it
		/// in pBonusInfo.line. The line is added to the reel set only when bNeedsToShowPaylineInfo
		/// is set. Row counts come from GetNumberOfVisibleRowsForReel, not iNumberOfRows.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> symbolsinpayline 	= new PhantomArrayList<HydraSymbol>();
			HydraSymbol theHydraSymbol							= null;
		   			   
		    int iSetID = iSetIDToQuery;
			
			int iReels 										= 0;
			int iRows	 									= 1;
			int iBonusSymbols								= 0;

			HydraReelSet curReelSet							= GetReelSet(iSetID);
			WinningLineInfo theLine 						= new WinningLineInfo();
			theLine.winningLineType							= WinningLineTypes.SPECIFIC_SYMBOLS;

			for (iReels = 0; iReels < curReelSet.GetNumberOfReels(); iReels++)
			{
				// Counts bonus symbols on the reels before this one, not including it.
				iBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iReels);



				for(iRows = 1; iRows < curReelSet.GetNumberOfVisibleRowsForReel(iReels) + 1 ; iRows++)
				{
					theHydraSymbol = curReelSet.GetHydraSymbolImage(iReels, iRows);
					if (theHydraSymbol.IsBonusSymbol())
					{
						// In adjacent mode a reel is included only if every earlier reel had
						// exactly one bonus symbol. With counts 1,1,0,1, reels 0 to 2 pass (0==0,
						// 1==1, 2==2), but for reel 3 the count through reel 3 is 2, not 3, so it
						// is left out.
						if (!GameDoesAdjacentBonusTriggers() || (iBonusSymbols == iReels))
						{
							theLine.AddSymbolOfInterest(iReels , iRows);
							// Each hit overwrites the winning symbol, so the line keeps the last
							// bonus symbol found.
							theLine.SetWinningHydraSymbol(theHydraSymbol);
							symbolsinpayline.Add( theHydraSymbol );
						}
					}
				}
			}
			theLine.winningSymbolCount = symbolsinpayline.Size();
			theLine.SetSymbolsInPayline( symbolsinpayline );
			theLine.payboxColor = GetBonusPayboxColor();
			if (pBonusInfo.bNeedsToShowPaylineInfo)
				curReelSet.AddWinningLine(theLine);
			pBonusInfo.line = theLine;
			
		}

		/// <summary>
		/// Returns false by default, so HandlePossibilityOfBonusSymbolLanding runs only in
		/// subclasses that override this.
		/// </summary>
		protected virtual bool IsBonusPossible(int iReelSetID, int iReelID)
		{
			return false;
		}
		
		protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{

		}


		#endregion
		
		#region Specific Bonus Queue Setups
		
		/// <summary>
		/// Returns false by default, so this class on its own never queues free spins or
		/// retriggers.
		/// </summary>
		protected virtual bool FreeSpinTriggerConditionsMet()
		{
			return false;
		}
		
		/// <summary>
		/// Skipped when insta spins are on. Otherwise the intro sound fades in over 150 on the
		/// click-to-continue dummy sprite.
		/// </summary>
		protected virtual void PlayFSIntroLoop(float fTime)
		{
			PhantomSample thisSample = GetFSIntroSample();
			if (!bInstaSpinsEnabled && thisSample != null)
				pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 150.0f, thisSample, true, 100);
		}

		protected virtual void StopFSIntroLoop(float fTime)
		{
			PhantomSample thisSample = GetFSIntroSample();
			if (!bInstaSpinsEnabled && thisSample != null)
				pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 150.0f, thisSample, false); 
		}

		/// <summary>
		/// Unlike the intro loop, the outro loop ignores insta spins.
		/// </summary>
		protected virtual void PlayFSOutroLoop(float fTime)
		{
			PhantomSample thisSample = GetFSOutroSample();
			if (thisSample != null)
				pSprite_ClickToContinueDummy.QueuePlaySound(fTime, thisSample, false);
		}
		
		protected virtual void StopFSOutroLoop(float fTime)
		{
			PhantomSample thisSample = GetFSOutroSample();
			if (thisSample != null)
				pSprite_ClickToContinueDummy.QueueStopSound(fTime, thisSample, false);
		}
		
		/// <summary>
		/// A first trigger queues trans-in and then free spins. A trigger during free spins queues
		/// only a retrigger and sets bHasRetriggered.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (FreeSpinTriggerConditionsMet())
			{
				if (! m_bDoingFreeSpins)
				{
					AddTransInBonusToQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue);
				}
				else
				{
					bHasRetriggered = true;				
					AddRetriggerBonusToQueue(theQueue);
				}
			}
		}
		
		/// <summary>
		/// Trans-out is queued only during free spins when no spins remain and no retrigger
		/// happened this spin.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && ! bHasRetriggered)
				AddTransOutBonusToQueue(theQueue);
		}
		
		/// <summary>
		/// The trigger and transition times come from the two ID-keyed tables, so they are fixed
		/// when the entry is created. That includes the insta-spin setting at that moment.
		/// </summary>
		protected virtual BonusInformation CreateBonusInformation(int iUniqueID, bool bShowPaylineInfo=false, bool bShowTriggeredText=true, bool bUsePayoutTaskQueue=false)
		{
			BonusInformation	bonusInfo = new BonusInformation
			{
				bHideHUDItems				= false,
				bNeedsToShowPaylineInfo 	= bShowPaylineInfo,
				bNeedToShowTriggeredText	= bShowTriggeredText,
				iUniqueID					= iUniqueID,
				fTimeToShowTriggered		= GetTimeToShowTriggeredForBonus(iUniqueID),
				fTimeToTransitionOutOf		= GetTimeToTransitionOutOfForBonus(iUniqueID),
				m_bUsePayoutTaskQueue		= bUsePayoutTaskQueue

			};
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			return bonusInfo;
		}
		
		/// <summary>
		/// The free-spins entry carries its own task queue, which starts with a click-to-continue
		/// entry. This method is only called outside free spins, so GetAppropriateReelSet gives the
		/// main set for both the spin count and the bonus line.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraCommonSlotEnums.BONUS_FREE_SPINS, true, true, true);
			AddClickToContinueBonusToFreeSpinsQueue(bonusInfo.m_TaskQueue);

			bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
			SetWinningLinesForBonus(bonusInfo,GetAppropriateReelSet());
			AddBonusToQueue(bonusInfo, theQueue);
		}

		
		/// <summary>
		/// Added to the free-spins entry's task queue, not to the main bonus queue.
		/// </summary>
		protected virtual void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraCommonSlotEnums.BONUS_CLICK_TO_CONTINUE, false, false, false);
			AddBonusToQueue(bonusInfo,theQueue);
		}
		
		/// <summary>
		/// Builds the bonus line but, with payline info off, does not add it to the reel set.
		/// </summary>
		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraCommonSlotEnums.BONUS_TRANS_IN, false, true);
			SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());
			AddBonusToQueue(bonusInfo,theQueue);
		}
		
		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraCommonSlotEnums.BONUS_TRANS_OUT, false, false);
			AddBonusToQueue(bonusInfo,theQueue);
		}

		/// <summary>
		/// Extra spins are granted in InitFSRetrigger when this entry starts, not when it is
		/// queued.
		/// </summary>
		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraCommonSlotEnums.BONUS_RETRIGGER, false, true);
			AddBonusToQueue(bonusInfo,theQueue);			
		}

		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraCommonSlotEnums.BONUS_FIVE_OF_A_KIND, false, true);
			AddBonusToQueue(bonusInfo,theQueue);
		}
		
		/// <summary>
		/// Both award counts default to 0.
		/// </summary>
		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return 0;
		}
		
		protected virtual int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return 0;
		}

		/// <summary>
		/// In milliseconds, by its use alongside PhantomGetTimeMS. With insta spins off, trans-in
		/// takes 3000, trans-out 1800 and unknown IDs 3000, while free spins and most others take
		/// 10. With insta spins on, every ID takes 10.
		/// </summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
			case HydraCommonSlotEnums.BONUS_FREE_SPINS :		return 10;		
			case HydraCommonSlotEnums.BONUS_TRANS_IN :			return bInstaSpinsEnabled ? 10 : 3000;
			case HydraCommonSlotEnums.BONUS_TRANS_OUT :			return bInstaSpinsEnabled ? 10 : 1800;	
			case HydraCommonSlotEnums.BONUS_RETRIGGER :			return bInstaSpinsEnabled ? 10 : 10;
			case HydraCommonSlotEnums.BONUS_CLICK_TO_CONTINUE :	return bInstaSpinsEnabled ? 10 : 10;
			case HydraCommonSlotEnums.BONUS_FIVE_OF_A_KIND :	return bInstaSpinsEnabled ? 10 : 10;
			default : break;
			}
			return bInstaSpinsEnabled ? 10 : 3000;
		}

		/// <summary>
		/// Outside insta spins, only five-of-a-kind and unknown IDs get 3000. Every other ID gets
		/// 10.
		/// </summary>
		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
			case HydraCommonSlotEnums.BONUS_FREE_SPINS :		return bInstaSpinsEnabled ? 10 : 10;		
			case HydraCommonSlotEnums.BONUS_TRANS_IN :			return bInstaSpinsEnabled ? 10 : 10;
			case HydraCommonSlotEnums.BONUS_TRANS_OUT :			return bInstaSpinsEnabled ? 10 : 10;	
			case HydraCommonSlotEnums.BONUS_RETRIGGER :			return bInstaSpinsEnabled ? 10 : 10;
			case HydraCommonSlotEnums.BONUS_CLICK_TO_CONTINUE :	return bInstaSpinsEnabled ? 10 : 10;
			case HydraCommonSlotEnums.BONUS_FIVE_OF_A_KIND : 	return bInstaSpinsEnabled ? 10 : 3000;
			default : break;
			}
			return bInstaSpinsEnabled ? 10 : 3000;
		}

		#endregion
		#region Bonus Initializers

		/// <summary>
		/// At trans-out, fades the free-spin music and starts the outro loop at the current time.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_TRANS_OUT)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(GetFreeSpinMusicFadeOutDuration());
				PlayFSOutroLoop(PhantomUtil.PhantomGetTimeMS());
			}
		}
		
		/// <summary>
		/// Runs after base setup and routes to the per-bonus init hook. Free spins has no hook
		/// here.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_TRANS_IN)
				InitFSTransIn();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_CLICK_TO_CONTINUE)
				InitFSClickToContinue();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_RETRIGGER)
				InitFSRetrigger();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_TRANS_OUT)
				InitFSTransOut();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_FIVE_OF_A_KIND)
			{
				bSkipFoaK = false;
				InitFiveOfAKind();
			}
		}
		
		protected virtual void InitFSTransIn()				{ }


		/// <summary>
		/// Click-to-continue starts at INITIAL, retrigger adds its spins (passing true), and
		/// trans-out starts at SWITCH_SYMBOLS so that it restores the main set first.
		/// </summary>
		protected virtual void InitFSClickToContinue()		{ eSubGameState = HydraCommonSlotEnums.SUB_STATE_INITIAL; }
		protected virtual void InitFSRetrigger()			{ AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(GetAppropriateReelSet()), true); }		
		protected virtual void InitFSTransOut()				{ eSubGameState = HydraCommonSlotEnums.SUB_STATE_SWITCH_SYMBOLS; }
		protected virtual void InitFiveOfAKind()			{ }
		
		#endregion
		#region Bonus State Handlers
		
		public override void UpdateBonus()	
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_TRANS_IN)
				UpdateFSTransIn();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_CLICK_TO_CONTINUE)
				UpdateFSClickToContinue();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_RETRIGGER)
				UpdateFSRetrigger();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_TRANS_OUT)
				UpdateFSTransOut();
			else if (GetCurrentBonusID() == HydraCommonSlotEnums.BONUS_FIVE_OF_A_KIND)
				UpdateFiveOfAKind();
		}
		
		/// <summary>
		/// Finishes once every action on the bonus timer sprite is complete.
		/// </summary>
		protected virtual void UpdateFSTransIn()
		{
			if (pSprite_BonusTimerDummy.ActionsComplete())
				CheckPayoutStatus();
		}

		/// <summary>
		/// Moves INITIAL to WAIT (intro loop plays), then to CLICKED (loop stops) on mouse-up,
		/// insta spins or no click needed, then to SWITCH_SYMBOLS, END, and finally payout. The
		/// chain is else-if and gated on the dummy sprite, so each call advances at most one step.
		/// </summary>
		protected virtual void UpdateFSClickToContinue()
		{
			if (pSprite_ClickToContinueDummy.ActionsComplete())
			{
				if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_INITIAL)
					DoClickToStartInitial();
				else if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_CLICK_TO_START_WAIT)
				{
					if (PhantomUtil.IsMouseButtonUp()  || (bInstaSpinsEnabled) || !GameDoesClickToContinue())
							DoClickToStartMouseButtonUp();
				}
				else if(eSubGameState == HydraCommonSlotEnums.SUB_STATE_CLICK_TO_START_CLICKED)
					DoClickToStartClicked();
				else if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_SWITCH_SYMBOLS)
					SwitchSymbolsAndFinish();
				else if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_CLICK_TO_START_END)
				{
					// Reset before finishing so a later use of the state starts from INITIAL.
					eSubGameState = HydraCommonSlotEnums.SUB_STATE_INITIAL;
					CheckPayoutStatus();
				}
			}
		}		

		protected virtual void DoClickToStartInitial()
		{
			float fTime 		= PhantomUtil.PhantomGetTimeMS();
			PlayFSIntroLoop(fTime);
			eSubGameState 	= HydraCommonSlotEnums.SUB_STATE_CLICK_TO_START_WAIT;
		}

		protected virtual void DoClickToStartMouseButtonUp()
		{
			float fTime 		= PhantomUtil.PhantomGetTimeMS();
			StopFSIntroLoop(fTime);
			eSubGameState = HydraCommonSlotEnums.SUB_STATE_CLICK_TO_START_CLICKED;

		}
		
		/// <summary>
		/// Starts music only if a celebration manager exists, then shows the free set in place of
		/// the main set.
		/// </summary>
		protected virtual void DoClickToStartClicked()
		{
			if (pSlotCelebrationManager != null)
				pSlotCelebrationManager.StartFreeSpinMusic();
			
			pListReelSets.At(HydraCommonSlotEnums.REEL_SET_MAIN).SetIsVisible(false);
			pListReelSets.At(HydraCommonSlotEnums.REEL_SET_FREE).SetIsVisible(true);
			
			eSubGameState = HydraCommonSlotEnums.SUB_STATE_SWITCH_SYMBOLS;
		}
		
		/// <summary>
		/// Overrides must still move the state to END, or this step repeats every update and the
		/// bonus never finishes.
		/// </summary>
		protected virtual void SwitchSymbolsAndFinish()
		{
			eSubGameState = HydraCommonSlotEnums.SUB_STATE_CLICK_TO_START_END;
		}

		protected virtual void UpdateFSRetrigger()
		{
			if (pSprite_BonusTimerDummy.ActionsComplete())
				CheckPayoutStatus();	
		}
		
		/// <summary>
		/// Takes two timer-gated steps: first it shows the main set again and moves to INITIAL,
		/// then it stops the outro loop and finishes.
		/// </summary>
		protected virtual void UpdateFSTransOut()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (pSprite_BonusTimerDummy.ActionsComplete())
			{
				if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_SWITCH_SYMBOLS)
				{
					pListReelSets.At(HydraCommonSlotEnums.REEL_SET_MAIN).SetIsVisible(true);
					pListReelSets.At(HydraCommonSlotEnums.REEL_SET_FREE).SetIsVisible(false);
					
					eSubGameState = HydraCommonSlotEnums.SUB_STATE_INITIAL;
				}
				else if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_INITIAL)
				{
					StopFSOutroLoop(fTime);
					CheckPayoutStatus();
				}
			}
			
		}
		
		/// <summary>
		/// Waits for the first mouse-up, then queues a 50 ms dummy wait and calls the click-through
		/// hook. Payout is checked once that wait is done, so without a click the bonus does not
		/// finish.
		/// </summary>
		protected virtual void UpdateFiveOfAKind()
		{
			if (PhantomUtil.IsMouseButtonUp() && !bSkipFoaK)
			{
				bSkipFoaK = true;
				pSprite_BonusTimerDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 50.0f);
				DoFiveOfKindClickThrough();
			}
				
			if (pSprite_BonusTimerDummy.ActionsComplete() && bSkipFoaK)
		    	CheckPayoutStatus();
		}
		
		protected virtual void DoFiveOfKindClickThrough()
		{
			
		}
		#endregion
		
		/// <summary>
		/// Clears the per-spin bonus count and retrigger flag so each spin is judged on its own.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iNumberOfBonusSymbolsLanded = 0;
			bHasRetriggered = false;
		}
		
		/// <summary>
		/// Advances the dummy timers before the base update so their completion state is current
		/// for this frame.
		/// </summary>
		public override void UpdateGame()
		{
			
			UpdateGameTimers();
			base.UpdateGame();
		}
		
		protected virtual void UpdateGameTimers()
		{
			pSprite_BonusTimerDummy.Update();
			pSprite_ClickToContinueDummy.Update();			
		}
		
		
	}
}
