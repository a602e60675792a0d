/*
 * Covers the Elvivia slot game's end-of-spin payout, GIG bonus helpers, free-spin exit, payline
 * paycode classification and event wiring. SetSlotToPayout runs payline and scatter payouts on the
 * active reel sets and applies the GIG line-bet adjustment to the playing GIG reel set's lines. It
 * then broadcasts a payout event and branches to the winning or losing handler. During the
 * finish-free-spins state, UpdateFinishFreeSpinsTriggeredState waits on the head task's timer
 * before advancing the accumulator and checking payout status. The paycode helpers turn the
 * symbols on one payline into bit flags by counting wilds and specific symbol indices.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
    /// <summary>
    /// This class handles the functionality of the entire slot machine.
    /// </summary>
    public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
    {	
		#region BassicSlotGameFunctions
		/// <summary>
        /// Called by the baseGame and SuperLots bonus game, once the payout has been granted.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)		
		{
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;
			
			if (bDoPaylinePayouts)
			{
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					if (pListReelSets[i].GetIsActive())
					{
						// Reel sets 0 and 1 use the base DoPaylinePayouts; index 2 and above are
						// cast to the GIG reel set type before the call.
						if (i < 2)
						{
							pListReelSets[i].DoPaylinePayouts();
						}
						else
						{
							((pListReelSets.At(i) as ElviviaDontStopThePartyGigReelSet)).DoPaylinePayouts();
						}
					}
				}
			}
			
			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}
			
			if (CONFIG_AntiCheatEnabled)
			{	
				// Only runs when anti-cheat is on: the bet per line is compared against its
				// tracked value and the result is recorded with analytics.
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
			
				//Send the data to analytics.
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}
			
			
			// Runs before GetTotalWinAmount is read, and only on the reel set at the head of the
			// spinning GIG queue. Each line's text is rebuilt from the adjusted credits, with
			// paylineIndex + 1 passed as the payline number.
			if (DoIsGigCurrentlyBeingPlayed())
			{
				// make sure we multiply the line wins here
				int nGigId = pQueue_GigReelsetIdsSpinning.First();
				ElviviaDontStopThePartyGigReelSet pCurrentGigReelset = (pListReelSets.At(nGigId) as ElviviaDontStopThePartyGigReelSet);
				PhantomArrayList<WinningLineInfo> pWinningLines = pCurrentGigReelset.GetCurrentWinningLines();
								
				foreach (WinningLineInfo winningLine in pWinningLines)
				{
					winningLine.creditsWon *= GIG_LINE_BET_ADJUSTMENT;					
					winningLine.text = pCurrentGigReelset.GetLinePayTextForPayline(winningLine.paylineIndex + 1, winningLine.creditsWon, 1);
				}
			}
			
			long i64Winnings = GetTotalWinAmount();
			
			SlotEventPayout pPayoutEvent = new SlotEventPayout(i64Winnings, GetTotalBetAmount(true), m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin());
			
			// Temporary winning lines are set before the payout event is broadcast, so they are in
			// place when listeners receive it.
			if (bDoWeNeedToSetTempWinningLines)
			{
				SetTempWinningLines();
			}
			
			SlotEventDispatcher.Broadcast(pPayoutEvent);
			
			// Session stats are updated only for spins outside free spins.
			if (! m_bDoingFreeSpins)
			{
				UpdateSessionStats(PaidForSpin());
			}
			
			if (i64Winnings > 0)
			{
				HandleWinningSpin(i64Winnings);
			}
			else
			{
				HandleLosingSpin();
			}
			
			// Marks the payout time; UpdateFinishFreeSpinsTriggeredState measures its wait from
			// this timer.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}
        /// <summary>
        /// The function is called at the end of the spin, which was a win, when state is completely
        /// finished/interruptible.
        /// </summary>
        public override void AwardRemainingCredits()
        {
			// Roll up remaining money
		    base.AwardRemainingCredits();
		    
		    // The GIG tally is only forced to finish while it is still adjusting, and its text is
		    // then set from i64Winnings.
		    if (pAccum_GigTally.IsAdjusting())
			{
				pAccum_GigTally.AwardRemainingCredits();
				pAccum_GigTally.pSprite.SetText(HydraUtil.GetMoneyStringFromPennies(i64Winnings, true, (m_iBetPerLine >= 100), true, 1));
			}
        }
        #endregion
        #region GIG Functions
        private void DoInitGigFadeMultiplierBonus()
		{
			// The first queued GIG reel set picks the background composition, looked up under the
			// current GIG id.
			int nGigId = pQueue_GigReelsetIdsSpinning.First();
			
			AnimatingAEComposition pComp = pDict_GigReelsetMultiplierBackgrounds[nCurrentGigId][nGigId].GetAEComp();
			
			// Jumps into frames 72 to 86 while keeping the position within a 15-frame cycle: frame
			// 40 gives 40 % 15 = 10, so frame 82. Looping is then turned off and the end frame is
			// set for the current GIG.
			int nOffset = 72 + pComp.GetCurrentFrame() % 15;
			
			pComp.SetCurrentFrame(nOffset);
			pComp.SetLoopFlag(false);
			pComp.SetEndFrame(pDict_MultiplierEndFrame[nCurrentGigId]);
		}
		
		private void DoUpdateGigFadeMultiplierBonus()
		{
			CheckPayoutStatus();
		}
		
		private void DoSetupGigMovingHelpPageCoordIndices()
		{
			// Rebuilds the whole map on each call. The outer key is GIG id 0 to 3, the inner key
			// is a reel set id from pDict_GigReelsetIds, and the value is a help page coordinate
			// index. Dictionary.Add throws if two reel set ids under one GIG are equal.
			pDict_GigIdsToMovingHelpPageCoordIndices = new Dictionary<int, Dictionary<int, int>>();
			
			Dictionary<int, int> 	pDict_GigIndices = new Dictionary<int, int>();
			
			pDict_GigIndices.Add(pDict_GigReelsetIds[0][0], 194);
			pDict_GigIndices.Add(pDict_GigReelsetIds[0][1], 208);
			
			pDict_GigIdsToMovingHelpPageCoordIndices.Add(0, pDict_GigIndices);
			
			pDict_GigIndices = new Dictionary<int, int>();
			
			pDict_GigIndices.Add(pDict_GigReelsetIds[1][0], 222);
			
			pDict_GigIdsToMovingHelpPageCoordIndices.Add(1, pDict_GigIndices);
			
			pDict_GigIndices = new Dictionary<int, int>();
			
			// GIG 2 registers three of its reel sets, at positions 0, 2 and 5, and two of them
			// share the index 262.
			pDict_GigIndices.Add(pDict_GigReelsetIds[2][0], 262);
			pDict_GigIndices.Add(pDict_GigReelsetIds[2][2], 248);
			pDict_GigIndices.Add(pDict_GigReelsetIds[2][5], 262);
			
			pDict_GigIdsToMovingHelpPageCoordIndices.Add(2, pDict_GigIndices);
			
			pDict_GigIndices = new Dictionary<int, int>();
			
			pDict_GigIndices.Add(pDict_GigReelsetIds[3][0], 276);
			
			pDict_GigIdsToMovingHelpPageCoordIndices.Add(3, pDict_GigIndices);
		}
		
		private int GigGetTileIndexForMultiplier(int nMultiplier)
		{
			// Maps multipliers 2, 3 and 4 to tiles 0, 1 and 2. Any other value logs an error and
			// returns -1.
			switch(nMultiplier)
			{
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 2;
			default:
				Debug.LogError("This shouldn't have happened");
				return -1;
			}
		}
		#endregion
		
		/************************************************************/
		#region FreeSpinFunctions
		private void FadeBackToBaseReelplateFromTimer()
		{
			// Restores the base reel plate, shows reel set 0 again and stops free-spin music with
			// the 2000 argument.
			FadeBackToBaseReelPlate(0);
			UpdateReelPlateLayer();
			HydraReelSet pBaseGameReelset = (pListReelSets.At(0) as HydraReelSet);
			pBaseGameReelset.SetIsVisible(true);
			pSlotCelebrationManager.StopFreeSpinMusic(2000);
		}
		
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			// Leaving free spins uses no fade or transition time.
			return 0.0f;
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 0.0f;
		}
		#endregion
		
		/***********************************************************/
		#region PayLineChecks
		private int GetPaycodeFromSymbolsOnPayline(WinningLineInfo payline)
		{
			// Three wilds return 0x4 at once. With fewer wilds, the count sets bit 0x1 or 0x2, and
			// the later checks OR in one more flag.
			int paycode = 0;
			switch(GetNumberOfWildSymbolsOnPayline(payline))
			{
			case 3:
				paycode |= 0x4;
				return paycode;
			case 2:
				paycode |= 0x2;
				break;
			case 1:
				paycode |= 0x1;
				break;
			}
			
			// These three-of checks use GetNumberOfSameSymbolOnPayline, which also counts any
			// symbol that reports itself wild. The first index from 19 to 23 that reaches exactly
			// three wins.
			if(DoesPaylineContainThreeOfSymbolIndex(payline, 19))
			{
				paycode |= 0x8;
				return paycode;
			}
			if(DoesPaylineContainThreeOfSymbolIndex(payline, 20))
			{
				paycode |= PAYCODE_FULL_TWO_BAR;
				return paycode;
			}
			if(DoesPaylineContainThreeOfSymbolIndex(payline, 21))
			{
				paycode |= PAYCODE_FULL_ONE_BAR;
				return paycode;
			}
			if(DoesPaylineContainThreeOfSymbolIndex(payline, 22))
			{
				paycode |= PAYCODE_FULL_RED_BUNNY;
				return paycode;
			}
			if(DoesPaylineContainThreeOfSymbolIndex(payline, 23))
			{
				paycode |= PAYCODE_FULL_PURPLE_BUNNY;
				return paycode;
			}
			
			// These mixed counts use exact indices only. One each of 19, 20 and 21 gives 1 + 1 + 1
			// + 0 = 3, so 0x100. The symbols 19, 19 and 22 give 2 here and 1 below, so the result
			// falls through to PAYCODE_ANY_SYMBOL.
			int anyThree = GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 19) + 
				GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 20) + 
				GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 21) + 
				GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 18);
			
			if(anyThree == 3)
			{
				paycode |= 0x100;
				return paycode;
			}
			anyThree = GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 22) + 
				GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 23) + 
				GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(payline, 18);
			if(anyThree == 3)
			{
				paycode |= PAYCODE_ANY_BUNNY;
				return paycode;
			}
			paycode |= PAYCODE_ANY_SYMBOL;
			return paycode;
		}
		
		private bool DoesPaylineContainWildSymbol(WinningLineInfo payline)
		{
			int nWildSymbolCount = GetNumberOfWildSymbolsOnPayline(payline);
			return (nWildSymbolCount > 0);
		}
		
		private int GetNumberOfWildSymbolsOnPayline(WinningLineInfo payline)
		{
			int nMatchingSymbols = GetNumberOfSameSymbolOnPayline(payline, 18);
			return nMatchingSymbols;
		}
		
		private bool DoesPaylineContainThreeOfSymbolIndex(WinningLineInfo payline, int nSymbolIndex)
		{
			return DoesPaylineContainNumberOfSameSymbolIndex(payline, nSymbolIndex, 3);
		}
		
		private bool DoesPaylineContainNumberOfSameSymbolIndex(WinningLineInfo payline, int nSymbolIndex, int nDesiredCount)
		{
			int nMatchingSymbols = GetNumberOfSameSymbolOnPayline(payline, nSymbolIndex);
			return (nMatchingSymbols == nDesiredCount);
		}
		
		private int GetNumberOfSameSymbolOnPayline(WinningLineInfo payline, int nSymbolIndex)
		{
			int nCount = 0;
			for(int i = 0; i <  payline.GetSymbolsInPayline().Size(); i++)
			{
				// A position counts when its index matches or the symbol reports itself wild, so
				// with nSymbolIndex 18 this counts both index-18 symbols and any wild.
				if(payline.GetSymbolsInPayline().At(i).GetIndex() == nSymbolIndex ||
					payline.GetSymbolsInPayline().At(i).SymbolIsWild())
				{
					nCount++;
				}
			}
			return nCount;
		}
		
		private int GetNumberOfSameSymbolOnPaylineExcludingSubstituteWilds(WinningLineInfo payline, int nSymbolIndex)
		{
			int nCount = 0;
			for(int i = 0; i <  payline.GetSymbolsInPayline().Size(); i++)
			{
				// Only exact index matches count; a wild adds nothing unless its own index equals
				// nSymbolIndex.
				if(payline.GetSymbolsInPayline().At(i).GetIndex() == nSymbolIndex)
				{
					nCount++;
				}
			}
			return nCount;
		}
		#endregion
		
		/***********************************************************/
		#region FreeSpinl
        public override void UpdateFinishFreeSpinsTriggeredState()
        {
            float timeStamp = PhantomUtil.PhantomGetTimeMS();
            // With insta spins every payline counts as shown and the timer is zeroed, while
            // timeCheck below stays 0, so the wait is skipped.
            if (bInstaSpinsEnabled)
            {
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }
            if (m_bNeedToCheckPayoutStatus)
            {
                float timeCheck = 0f;
                // Outside insta spins, the head task's fTimeToShowTriggered sets the wait, except
                // during a GIG, where the wait is 0.
                if (!bInstaSpinsEnabled && GetRelevantTaskQueue().Size() > 0)
                {
					if(DoIsGigCurrentlyBeingPlayed())
					{
						timeCheck = 0.0f;
					}
					else
					{
						timeCheck = GetRelevantTaskQueue().First().fTimeToShowTriggered;
					}
                }

                // Example: with the timer at 10000 and a wait of 1500, nothing happens at 11000,
                // and the accumulator updates once more than 1500 has passed. An empty queue
                // proceeds at once.
                if (GetRelevantTaskQueue().Size() == 0 || (timeStamp - m_fStateUpdateTimer) > timeCheck)
                {
                    pSlotCelebrationManager.UpdateAccumulator();
                    CheckPayoutStatus();
                }
            }
        }
        #endregion
        #region EventListeners
        public override void AddSlotEventListeners()
        {
        	base.AddSlotEventListeners();
        	// Paired with the removal in RemoveSlotEventListeners. OnPayoutFinished fades out the
        	// base-game ambience each time a payout finishes.
        	SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, OnPayoutFinished);
        }
        
        private void OnPayoutFinished(SlotEvent e)
        {
        	pAmbienceController_BaseGame.FadeOutAmbience();
        }
        
        public override void RemoveSlotEventListeners()
        {
        	base.RemoveSlotEventListeners();
        	SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, OnPayoutFinished);
        }
		#endregion
		
		public override void OnDestroy()
		{
			// The movie's references are cleared before the base teardown, but only if the movie
			// exists.
			if (pSprite_GIGDancingMovie != null)
			{
				pSprite_GIGDancingMovie.nullPointers();
			}
			base.OnDestroy();
		}
	}
}
