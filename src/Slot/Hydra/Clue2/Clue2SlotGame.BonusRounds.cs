/*
 * Builds the Clue2 bonus-round queue entries and starts each bonus when it becomes current. Each
 * builder fills a BonusInformation with display flags, timing and a unique ID. Where a bonus needs
 * a highlight, the builder gathers symbol positions into its winning line, adds that line to a
 * reel set, and passes the entry to AddBonusToQueue. Nested steps go into the parent entry's own
 * m_TaskQueue rather than the outer queue. After pays, AddPostPayBonusRoundsToQueue appends
 * trans-outs and reel-set shifts based on the current bonus ID and the remaining spins. InitBonus
 * and InitBonusTriggered dispatch on GetCurrentBonusID, and the free-spins trans-out moves the
 * current and neighbouring reel sets off screen through reelsetMoverList.
 */
using System;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
        #region Single Spin Necessities
        /// <summary>
        /// Queues an INDIVIDUAL_REELSET_TRANS_IN entry with zero show and transition times.
        /// AddRoomSingleSpinBonusToQueue passes its own single spin's m_TaskQueue here, so the
        /// trans-in is nested inside that spin and is not in the outer queue.
        /// </summary>
        private void AddIndividualTransInBonusForSingleSpins(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation individualTransIn = new BonusInformation();

			individualTransIn.bHideHUDItems = false;
			individualTransIn.bNeedsToShowPaylineInfo = true;
			individualTransIn.bNeedToShowTriggeredText = true;
			individualTransIn.eTaskType = BonusRoundTasks.BONUS;
			individualTransIn.fTimeToShowTriggered = 0f;
			individualTransIn.fTimeToTransitionOutOf = 0f;
			individualTransIn.iUniqueID = Clue2BonusConstants.INDIVIDUAL_REELSET_TRANS_IN;

			AddBonusToQueue(individualTransIn, theQueue);
		}

		/// <summary>
		/// Builds a one-spin FREE_SPINS entry for one room bonus ID and highlights that room's
		/// special symbol on pSet. It also adds a second winning line that shows the trigger pay,
		/// and adds that pay to i64TotalSingleSpinTriggerPays.
		/// </summary>
		private void AddRoomSingleSpinBonusToQueue(HydraReelSet pSet, PhantomArrayList<BonusInformation> theQueue, int nBonusId)
		{
			BonusInformation roomSingleSpinBonus = new BonusInformation();

			roomSingleSpinBonus.bHideHUDItems = false;
			roomSingleSpinBonus.bNeedsToShowPaylineInfo = true;
			roomSingleSpinBonus.bNeedToShowTriggeredText = true;
			roomSingleSpinBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			roomSingleSpinBonus.fTimeToShowTriggered = 0f;
			roomSingleSpinBonus.fTimeToTransitionOutOf = 0f;
			roomSingleSpinBonus.iFreeSpinCount = 1;
			roomSingleSpinBonus.iUniqueID = nBonusId;
			roomSingleSpinBonus.m_bUsePayoutTaskQueue = true;

			// The trans-in goes into this entry's own task queue, not into theQueue.
			AddIndividualTransInBonusForSingleSpins(roomSingleSpinBonus.m_TaskQueue);

			// The reel and symbol come from two paired switches, so GREEN_SINGLE_SPIN searches
			// reel 1 for SPECIAL_SYMBOL_GREEN.
			int nReelToSearchForSymbol = GetReelToSearchForSymbolFromBonusId(nBonusId);
			int nSymbolIdToSearchFor = GetSymbolIdToSearchForFromBonusId(nBonusId);
			int nRowToStopAt;
			HydraSymbol pWinningSymbol = null;
			PhantomArrayList<HydraSymbol> pListWinningSymbols = new PhantomArrayList<HydraSymbol>();

			// Rows are 1-based up to the reel's visible row count. The loop breaks at the first
			// match, so the list holds one symbol on a match and none otherwise, and
			// winningSymbolCount below is 1 or 0.
			for (nRowToStopAt = 1;
			     nRowToStopAt <= pSet.GetNumberOfVisibleRowsForReel(nReelToSearchForSymbol);
			     nRowToStopAt++) {
				pWinningSymbol = pSet.GetHydraSymbolImage(nReelToSearchForSymbol, nRowToStopAt);
				if (pWinningSymbol.GetIndex() == nSymbolIdToSearchFor) {
					pListWinningSymbols.Add(pWinningSymbol);
					break;
				}
			}

			roomSingleSpinBonus.line.AddSymbolOfInterest(nReelToSearchForSymbol, nRowToStopAt);
			roomSingleSpinBonus.line.SetWinningHydraSymbol(pWinningSymbol);
			roomSingleSpinBonus.line.winningSymbolCount = pListWinningSymbols.Size();
			roomSingleSpinBonus.line.SetSymbolsInPayline(pListWinningSymbols);

			// bNeedsToShowPaylineInfo was set true above, so this line is added to pSet on every
			// call.
			if (roomSingleSpinBonus.bNeedsToShowPaylineInfo) {
				pSet.AddWinningLine(roomSingleSpinBonus.line);
			}

			AddBonusToQueue(roomSingleSpinBonus, theQueue);

			// The trigger pay is formatted from pennies, and the third argument is true when
			// m_iBetPerLine is at least ON_DOLLAR.
			long nTriggerPaysForSingleRoomSpin = GetTriggerPayForSingleRoomSpin();
			string sPayString = HydraUtil.GetMoneyStringFromPennies(
				nTriggerPaysForSingleRoomSpin, true, m_iBetPerLine >= Clue2Constants.ON_DOLLAR, false, 1);
			// The cloned line carries the trigger pay amount and the sTriggerPaysText label, while
			// the bonus entry's own line is left as built above.
			WinningLineInfo pExtraLineInfo = roomSingleSpinBonus.line.Clone();

			pExtraLineInfo.creditsWon = nTriggerPaysForSingleRoomSpin;
			pExtraLineInfo.text = sTriggerPaysText + sPayString;

			pSet.AddWinningLine(pExtraLineInfo);
			// This accumulates across every single spin queued and is not reset in this method.
			i64TotalSingleSpinTriggerPays += nTriggerPaysForSingleRoomSpin;
		}

		/// <summary>
		/// Queues the final SINGLE_REELSET_TRANS_OUT. AddPostPayBonusRoundsToQueue calls this only
		/// when pList_TriggeredSingleSpinBonusIds is empty.
		/// </summary>
		private void AddRoomSingleSpinTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation singleSpinTransOut = new BonusInformation();

			singleSpinTransOut.bHideHUDItems = false;
			singleSpinTransOut.bNeedsToShowPaylineInfo = true;
			singleSpinTransOut.bNeedToShowTriggeredText = true;
			singleSpinTransOut.eTaskType = BonusRoundTasks.BONUS;
			singleSpinTransOut.fTimeToShowTriggered = 0f;
			singleSpinTransOut.fTimeToTransitionOutOf = 0f;
			singleSpinTransOut.iUniqueID = Clue2BonusConstants.SINGLE_REELSET_TRANS_OUT;

			AddBonusToQueue(singleSpinTransOut, theQueue);
		}

		#endregion

		#region Detective Single Spin Bonus
		/// <summary>
		/// Maps a single-spin bonus ID to the reel to search: colonel 0, green 1, plum 2, yellow 3.
		/// Scarlet and any unlisted ID fall to REEL_4. Keep the cases in step with
		/// GetSymbolIdToSearchForFromBonusId.
		/// </summary>
		private int GetReelToSearchForSymbolFromBonusId(int nBonusId)
		{
			switch (nBonusId) {

				case Clue2BonusConstants.COLONEL_SINGLE_SPIN:
				{
					return 0;
				}

				case Clue2BonusConstants.GREEN_SINGLE_SPIN:
				{
					return 1;
				}

				case Clue2BonusConstants.PLUM_SINGLE_SPIN:
				{
					return 2;
				}

				case Clue2BonusConstants.YELLOW_SINGLE_SPIN:
				{
					return 3;
				}

				case Clue2BonusConstants.SCARLET_SINGLE_SPIN:
				default:
				{
                    return Clue2Constants.REEL_4;	
				}
			}
		}

		/// <summary>
		/// Gives the special symbol for the same bonus IDs, with scarlet as the default for any
		/// unlisted ID, matching the reel chosen above.
		/// </summary>
		private int GetSymbolIdToSearchForFromBonusId(int nBonusId)
		{
			switch (nBonusId) {

				case Clue2BonusConstants.COLONEL_SINGLE_SPIN:
				{
					return Clue2Constants.SPECIAL_SYMBOL_COLONEL;
				}

				case Clue2BonusConstants.GREEN_SINGLE_SPIN:
				{
					return Clue2Constants.SPECIAL_SYMBOL_GREEN;
				}

				case Clue2BonusConstants.PLUM_SINGLE_SPIN:
				{
					return Clue2Constants.SPECIAL_SYMBOL_PLUM;
				}

				case Clue2BonusConstants.YELLOW_SINGLE_SPIN:
				{
					return Clue2Constants.SPECIAL_SYMBOL_YELLOW;
				}

				case Clue2BonusConstants.SCARLET_SINGLE_SPIN:
				default:
				{
                    return Clue2Constants.SPECIAL_SYMBOL_SCARLET;	
				}
			}
		}

		/// <summary>
		/// The count must equal DETECTIVE_NEEDED_TO_TRIGGER_BONUS exactly, so any other count,
		/// higher or lower, returns false.
		/// </summary>
		private bool DidTriggerDetectiveBonus()
		{
			return iDetectiveSymbolsLanded == Clue2Constants.DETECTIVE_NEEDED_TO_TRIGGER_BONUS;
		}

		/// <summary>
		/// Scans the base reel set for every detective symbol and builds a highlight line with a
		/// blue (0,0,1,1) pay box. The entry has no triggered text and does not use the payout task
		/// queue.
		/// </summary>
		private void AddDetectiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			PhantomArrayList<HydraSymbol> pWinningSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pCurrent;
			BonusInformation pDetectiveBonus = new BonusInformation();

			pDetectiveBonus.eTaskType = BonusRoundTasks.BONUS;
			pDetectiveBonus.iUniqueID = Clue2BonusConstants.DETECTIVE_PICKEM_BONUS;
			pDetectiveBonus.bHideHUDItems = false;
			pDetectiveBonus.bNeedsToShowPaylineInfo = true;
			pDetectiveBonus.fTimeToShowTriggered = 0f;
			pDetectiveBonus.fTimeToTransitionOutOf = 0f;
			pDetectiveBonus.m_bUsePayoutTaskQueue = false;
			pDetectiveBonus.bNeedToShowTriggeredText = false;

			for (int nReel = 0; nReel < Clue2Constants.REELS_ON_REELSET; nReel++) {
				// Rows run from FIRST_VISIBLE_ROW through NUMBER_OF_VISIBLE_ROWS inclusive. Each
				// hit is recorded, and the winning symbol ends up as the last detective found in
				// reel-then-row order.
				for (int nRow = Clue2Constants.FIRST_VISIBLE_ROW; nRow <= Clue2Constants.NUMBER_OF_VISIBLE_ROWS; nRow++) {
					pCurrent = pListReelSets.At(Clue2Constants.REEL_SET_BASE).GetHydraSymbolImage(nReel, nRow);
					if (pCurrent.GetIndex() == Clue2Constants.SPECIAL_SYMBOL_DETECTIVE) {
						pWinningSymbols.Add(pCurrent);
						pDetectiveBonus.line.AddSymbolOfInterest(nReel, nRow);
						pDetectiveBonus.line.SetWinningHydraSymbol(pCurrent);
					}
				}
			}

			pDetectiveBonus.line.winningSymbolCount = pWinningSymbols.Size();
			pDetectiveBonus.line.SetSymbolsInPayline(pWinningSymbols);
			pDetectiveBonus.line.payboxColor = new PhantomColor(0f, 0f, 1f, 1.0f);
			pListReelSets.At(Clue2Constants.REEL_SET_BASE).AddWinningLine(pDetectiveBonus.line);

			AddBonusToQueue(pDetectiveBonus, theQueue);
		}

		#endregion

		#region Free Spins Necessities
		/// <summary>
		/// Free spins trigger on three or more consecutive free-spins symbols on the base reel set.
		/// </summary>
		private bool DidTriggerFreeSpins()
		{
			return GetConsecutiveFreeSpinsSymbolsLandedOnReelset(pReelset_Base, false) > 2;
		}

		/// <summary>
		/// Queues two entries in order: a trans-in, then the free-spins bonus worth
		/// FREE_SPINS_PER_TRIGGER_WITH_BONUS spins. A reel-set shift is then nested in the bonus's
		/// own task queue. The delays use the shorter insta-spin scatter time when
		/// bInstaSpinsEnabled is set.
		/// </summary>
		private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pTransIn = new BonusInformation();

			pTransIn.bHideHUDItems = false;
			pTransIn.bNeedsToShowPaylineInfo = false;
			pTransIn.bNeedToShowTriggeredText = false;
			pTransIn.eTaskType = BonusRoundTasks.BONUS;
			pTransIn.fTimeToShowTriggered = this.bInstaSpinsEnabled ? Clue2Constants.INSTASPIN_TIME_TO_RESOLVE_SCATTERS :
				Clue2Constants.TIME_TO_RESOLVE_SCATTERS;
			pTransIn.fTimeToTransitionOutOf = 0f;
			pTransIn.iUniqueID = Clue2BonusConstants.FREESPINS_TRANSIN;
			AddBonusToQueue(pTransIn, theQueue);

			BonusInformation pFSBonus = new BonusInformation();

			pFSBonus.bHideHUDItems = false;
			pFSBonus.bNeedsToShowPaylineInfo = true;
			pFSBonus.bNeedToShowTriggeredText = true;
			pFSBonus.m_bUsePayoutTaskQueue = true;
			pFSBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			pFSBonus.iFreeSpinCount = Clue2Constants.FREE_SPINS_PER_TRIGGER_WITH_BONUS;
			pFSBonus.fTimeToShowTriggered = this.bInstaSpinsEnabled ? Clue2Constants.INSTASPIN_TIME_TO_RESOLVE_SCATTERS :
				Clue2Constants.TIME_TO_RESOLVE_SCATTERS;
			pFSBonus.fTimeToTransitionOutOf = this.bInstaSpinsEnabled ? 
				Clue2Constants.INSTASPIN_TIME_TO_RESOLVE_SCATTERS :
				Clue2Constants.TIME_TO_RESOLVE_SCATTERS;

			pFSBonus.iUniqueID = Clue2BonusConstants.FREE_SPINS_BONUS;

			int nReel;
			int nClueFolderSymbol = Clue2Constants.CLUE_FOLDER_SYMBOL_IND;
			int nRow;
			HydraSymbol pWinningSymbol = null;
			PhantomArrayList<HydraSymbol> pWinningSymbols = new PhantomArrayList<HydraSymbol>();

			// Collects every visible clue folder symbol on the base reel set into the payline and
			// its symbols of interest.
			for (nReel = 0; nReel < this.pReelset_Base.GetNumberOfReels(); nReel++) {
				for (nRow = 1; nRow <= this.pReelset_Base.GetNumberOfVisibleRowsForReel(nReel); nRow++) {
					pWinningSymbol = this.pReelset_Base.GetHydraSymbolImage(nReel, nRow);

					if (pWinningSymbol.GetIndex() == nClueFolderSymbol) {
						pFSBonus.line.AddSymbolOfInterest(nReel, nRow);
						pWinningSymbols.Add(pWinningSymbol);
					}
				}
			}

			pFSBonus.line.SetWinningHydraSymbol(pWinningSymbol);
			pFSBonus.line.winningSymbolCount = pWinningSymbols.Size();
			pFSBonus.line.SetSymbolsInPayline(pWinningSymbols);

			if (pFSBonus.bNeedsToShowPaylineInfo) {
				this.pReelset_Base.AddWinningLine(pFSBonus.line);
			}

			AddBonusToQueue(pFSBonus, theQueue);

			// The reel shift is placed inside the free-spins entry's task queue, not after it in
			// theQueue.
			AddFreeSpinsReelShiftBonusToQueue(pFSBonus.m_TaskQueue);
		}

		/// <summary>
		/// Queues a FREESPINS_TRANSITION_TO_NEXT_REELSET step. It is used at the start of free
		/// spins and again after any spin that lands the event symbol.
		/// </summary>
		private void AddFreeSpinsReelShiftBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pFSReelShift = new BonusInformation();

			pFSReelShift.bHideHUDItems = false;
			pFSReelShift.bNeedsToShowPaylineInfo = false;
			pFSReelShift.bNeedToShowTriggeredText = false;
			pFSReelShift.eTaskType = BonusRoundTasks.BONUS;
			pFSReelShift.fTimeToShowTriggered = 0f;
			pFSReelShift.fTimeToTransitionOutOf = 0f;
			pFSReelShift.iUniqueID = Clue2BonusConstants.FREESPINS_TRANSITION_TO_NEXT_REELSET;
			AddBonusToQueue(pFSReelShift, theQueue);
		}

		/// <summary>
		/// True only while free spins run and the current bonus is FREE_SPINS_BONUS itself. It is
		/// false during the pick'em, trans-in and shift entries.
		/// </summary>
		private bool DoingTheActualFreeSpins()
		{
			return this.m_bDoingFreeSpins && GetCurrentBonusID() == Clue2BonusConstants.FREE_SPINS_BONUS;
		}

		/// <summary>
		/// A new reel set is reached when REEL_4 of the current single-spin reel set shows at least
		/// one FS_EVENT_SYMBOL.
		/// </summary>
		private bool DidTransitionToNewFreeSpinsReelset()
		{
            return pSet_CurrentSingleSpin.GetNumberOfSymbolsOnReel(Clue2Constants.REEL_4,
                Clue2Constants.FS_EVENT_SYMBOL) > 0;
		}

        /// <summary>
        /// Queues a PROGRESSIVE_PAY entry whose line highlights every progressive symbol on pSet.
        /// The line's credits are the current room's progressive award.
        /// </summary>
        private void AddProgressivePayoutBonusToQueue(HydraReelSet pSet,
            PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pProgressive = new BonusInformation();

			pProgressive.bHideHUDItems = false;
			pProgressive.bNeedsToShowPaylineInfo = true;
			pProgressive.bNeedToShowTriggeredText = true;
			pProgressive.eTaskType = BonusRoundTasks.BONUS;
			pProgressive.fTimeToShowTriggered = 0f;
			pProgressive.fTimeToTransitionOutOf = 0f;
			pProgressive.iUniqueID = Clue2BonusConstants.PROGRESSIVE_PAY;

			PhantomArrayList<HydraSymbol> pProgressivesOnReelSet = GetProgressiveSymbols(pSet);

			for (int nReel = 0; nReel < pSet.GetNumberOfReels(); nReel++) {
				for (int nRow = 1; nRow <= pSet.GetNumberOfVisibleRowsForReel(nReel); nRow++) {
					HydraSymbol pCurrent = pSet.GetHydraSymbolImage(nReel, nRow);

					if (IsSymbolAProgressive(pCurrent.GetIndex())) {
						pProgressive.line.AddSymbolOfInterest(nReel, nRow);
					}
				}
			}

			// At(0) expects GetProgressiveSymbols to have returned at least one symbol, so queue
			// this only when a progressive landed.
			pProgressive.line.SetWinningHydraSymbol(pProgressivesOnReelSet.At(0));
			pProgressive.line.winningSymbolCount = pProgressivesOnReelSet.Size();
			pProgressive.line.SetSymbolsInPayline(pProgressivesOnReelSet);

			pProgressive.line.creditsWon = GetProgressiveAwardForRoom(this.nCurrentReelSet);

			pSet.AddWinningLine(pProgressive.line);

			AddBonusToQueue(pProgressive, theQueue);
		}
		#endregion

		#region Free Spins Pickem Necessities
		/// <summary>
		/// Queues the FREESPINS_PICKEM entry. It waits TIME_TO_RESOLVE_SCATTERS_GR, or the
		/// insta-spin scatter time when insta-spins are on.
		/// </summary>
		private void AddFreeSpinsReelsetProgressionPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pFSPickem = new BonusInformation();

			pFSPickem.bHideHUDItems = false;
			pFSPickem.bHideHUDItems = false;
			pFSPickem.bNeedsToShowPaylineInfo = false;
			pFSPickem.bNeedToShowTriggeredText = true;
			pFSPickem.eTaskType = BonusRoundTasks.BONUS;
			pFSPickem.fTimeToShowTriggered = this.bInstaSpinsEnabled ? Clue2Constants.INSTASPIN_TIME_TO_RESOLVE_SCATTERS : 
				Clue2Constants.TIME_TO_RESOLVE_SCATTERS_GR;
			pFSPickem.fTimeToTransitionOutOf = 0;
			pFSPickem.iUniqueID = Clue2BonusConstants.FREESPINS_PICKEM;
			AddBonusToQueue(pFSPickem, theQueue);
		}

		/// <summary>
		/// Only rooms two through five have a cheat, and every other room number returns false.
		/// </summary>
		private bool DoesCheatExistForRoom(int iRoom)
		{
			switch (iRoom) {
				case Clue2Constants.ROOM_NUMBER_TWO:
				case Clue2Constants.ROOM_NUMBER_THREE:
				case Clue2Constants.ROOM_NUMBER_FOUR:
				case Clue2Constants.ROOM_NUMBER_FIVE:
					return true;
				default:
					return false;
			}
		}

		private bool IsCheatingRoomCheats()
		{
			return this.m_bPauseBetweenFreeSpins;
		}
		#endregion

		#region Reelset-Specific Bonus Methods
		/// <summary>
		/// Queues the room's own bonus every time. When the room has a cheat and bIsCheatingEffect
		/// is set, a CHEAT_IN_EFFECT entry is queued first, so it runs before the room bonus.
		/// </summary>
		private void AddRoomSpecificBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (DoesCheatExistForRoom(nCurrentReelSet) && bIsCheatingEffect) {
				BonusInformation pCheatInBonus = new BonusInformation();

				pCheatInBonus.bHideHUDItems = false;
				pCheatInBonus.bNeedsToShowPaylineInfo = false;
				pCheatInBonus.bNeedToShowTriggeredText = false;
				pCheatInBonus.eTaskType = BonusRoundTasks.BONUS;
				pCheatInBonus.fTimeToShowTriggered = 0f;
				pCheatInBonus.fTimeToTransitionOutOf = 0f;
				pCheatInBonus.iUniqueID = Clue2BonusConstants.CHEAT_IN_EFFECT;

				AddBonusToQueue(pCheatInBonus, theQueue);
			}

			BonusInformation pIndivReelsetBonus = new BonusInformation();

			pIndivReelsetBonus.bHideHUDItems = false;
			pIndivReelsetBonus.bNeedsToShowPaylineInfo = false;
			pIndivReelsetBonus.bNeedToShowTriggeredText = true;
			pIndivReelsetBonus.eTaskType = BonusRoundTasks.BONUS;
			pIndivReelsetBonus.fTimeToShowTriggered = 0f;
			pIndivReelsetBonus.fTimeToTransitionOutOf = 0f;
			pIndivReelsetBonus.iUniqueID = this.GetRoomBonusIdFromCurrentReelSetId();

			AddBonusToQueue(pIndivReelsetBonus, theQueue);
		}

		/// <summary>
		/// The room bonus ID comes from pDict_ReelSetIdsToRoomBonuses, keyed by the current reel
		/// set.
		/// </summary>
		private int GetRoomBonusIdFromCurrentReelSetId()
		{
			return pDict_ReelSetIdsToRoomBonuses[nCurrentReelSet];
		}
		#endregion

		#region TransOut Bonus Methods

		/// <summary>
		/// Runs after the base post-pay entries. For a single room spin it queues the individual
		/// trans-out, and also the whole single-spin trans-out once no triggered single spins
		/// remain. During free spins it queues a reel-set shift when the event symbol landed and a
		/// trans-out when the spins are over.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (IsCurrentBonusASingleRoomSpin()) {
				AddIndividualReelsetTransOutBonusToQueue(theQueue);

				if(!DoAnyOtherSingleRoomSpinsRemain())
				{
					AddRoomSingleSpinTransOutBonusToQueue(theQueue);
				}
			}

			if(DoingTheActualFreeSpins())
			{
				if(DidTransitionToNewFreeSpinsReelset())
				{
					AddFreeSpinsTransitionToNewReelsetBonusToQueue(theQueue);
				}

				if(AreFreeSpinsOver())
				{
					AddFreeSpinsTransOutBonusToQueue(theQueue);
				}
			}
		}

		/// <summary>
		/// Spins end only when the counter is zero and no shift is pending. If the last spin lands
		/// FS_EVENT_SYMBOL on REEL_4, the shift is queued and no trans-out follows.
		/// </summary>
		private bool AreFreeSpinsOver()
		{
			return !DidTransitionToNewFreeSpinsReelset() && m_iNumberOfFreeSpins == 0;
		}

		private void AddFreeSpinsTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pSSTransOut = new BonusInformation();

			pSSTransOut.bHideHUDItems = false;
			pSSTransOut.bNeedsToShowPaylineInfo = false;
			pSSTransOut.bNeedToShowTriggeredText = false;
			pSSTransOut.eTaskType = BonusRoundTasks.BONUS;
			pSSTransOut.fTimeToShowTriggered = 0f;
			pSSTransOut.fTimeToTransitionOutOf = 0f;
			pSSTransOut.iUniqueID = Clue2BonusConstants.FREESPINS_TRANSOUT;
			AddBonusToQueue(pSSTransOut, theQueue);
		}

		/// <summary>
		/// Queues INDIVIDUAL_REELSET_TRANS_OUT after each single room spin's pays, with payline
		/// info and triggered text shown.
		/// </summary>
		private void AddIndividualReelsetTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pSSTransOut = new BonusInformation();

			pSSTransOut.bHideHUDItems = false;
			pSSTransOut.bNeedsToShowPaylineInfo = true;
			pSSTransOut.bNeedToShowTriggeredText = true;
			pSSTransOut.eTaskType = BonusRoundTasks.BONUS;
			pSSTransOut.fTimeToShowTriggered = 0f;
			pSSTransOut.fTimeToTransitionOutOf = 0f;
			pSSTransOut.iUniqueID = Clue2BonusConstants.INDIVIDUAL_REELSET_TRANS_OUT;

			AddBonusToQueue(pSSTransOut, theQueue);
		}

		/// <summary>
		/// A single room spin is any bonus whose ID is in pList_AllSingleSpinBonusIds.
		/// </summary>
		private bool IsCurrentBonusASingleRoomSpin()
		{
			return pList_AllSingleSpinBonusIds.Contains(GetCurrentBonusID());
		}

		/// <summary>
		/// True while pList_TriggeredSingleSpinBonusIds still holds at least one ID.
		/// </summary>
		private bool DoAnyOtherSingleRoomSpinsRemain()
		{
			return !(pList_TriggeredSingleSpinBonusIds.Size() == 0);
		}

		/// <summary>
		/// Sets the shared nReelsetsToAdvance to 1 before the shift step is queued, so each event
		/// symbol moves one reel set.
		/// </summary>
		private void AddFreeSpinsTransitionToNewReelsetBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			nReelsetsToAdvance = 1;
			AddFreeSpinsReelShiftBonusToQueue(theQueue);
		}
		#endregion
		
		#region In-Slot Class Overrides
		private bool IsCurrentReelsetBase()
		{
			return nCurrentReelSet == Clue2Constants.REEL_SET_BASE;
		}

		/// <summary>
		/// During free spins this clears the animation lists on the current reel set's progressive
		/// symbols before the base class sets up payouts.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			if(m_bDoingFreeSpins)
			{
				PhantomArrayList<HydraSymbol> pCurrentProgressives = GetProgressiveSymbols(pSet_CurrentSingleSpin);
				foreach(HydraSymbol pCurrent in pCurrentProgressives)
				{
					pCurrent.ClearListOfAECompsAsSymbolsAnimations();
				}
			}

			base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
		}

		/// <summary>
		/// The free-spins trans-in fades the ambience and queues the triggered sound, and the
		/// pick'em queues its folder-hit sound. Any other bonus is handled by the base class.
		/// </summary>
		public override void InitBonusTriggered()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			switch(GetCurrentBonusID())
			{
				case Clue2BonusConstants.FREESPINS_TRANSIN:
				{
					FadeOutAmbience(2000f);
					pSprite_Sounds.QueuePlaySound(currentTime,			
					                              pAssetMap.pSample_FREESPINS_TRIGGERED);
					return;
				}

				case Clue2BonusConstants.FREESPINS_PICKEM:
				{
					pSprite_Sounds.QueuePlaySound(currentTime,
					                              pAssetMap.pSample_FS_wild_folder_hit_extrasparkle);
					return;
				}
				
				default:
				{
					base.InitBonusTriggered();
					return;
				}
			}
		}

		/// <summary>
		/// Routes the current bonus ID to its Init method, with the four room-effect IDs sharing
		/// InitRoomEffectBonus. Any ID not listed falls through to base.InitBonus.
		/// </summary>
		public override void InitBonus()
		{
			switch (GetCurrentBonusID()) {
			
				case Clue2BonusConstants.SHOW_JACKPOT_BANNER:
				{
					InitShowJackpotBannerBonus();
					break;
				}

                case Clue2BonusConstants.CHEAT_IN_EFFECT:
                {
                    InitCheatRoomBonus();
                    break;
                }

				case 100:
				{
					InitSingleSpinTransInBonus();
					break;
				}

				case Clue2BonusConstants.SINGLE_REELSET_TRANS_OUT:
				{
					InitSingleSpinTransOutBonus();
					break;
				}

				case Clue2BonusConstants.INDIVIDUAL_REELSET_TRANS_IN:
				{
					InitIndividualReelsetTransInBonus();
					break;
				}

				case Clue2BonusConstants.INDIVIDUAL_REELSET_TRANS_OUT:
				{
					InitIndividualReelsetTransOutBonus();
					break;
				}

				case Clue2BonusConstants.INDIVIDUAL_ROOM_EFFECT:
				case Clue2BonusConstants.INDIVIDUAL_ROOM_EFFECT_2:
				case Clue2BonusConstants.INDIVIDUAL_ROOM_EFFECT_3:
				case Clue2BonusConstants.INDIVIDUAL_ROOM_EFFECT_4:
				{
					InitRoomEffectBonus();
					break;
				}

				case Clue2BonusConstants.PROGRESSIVE_PAY:
				{
					InitProgressivePayoutBonus();
					break;
				}

				case Clue2BonusConstants.FREESPINS_TRANSIN:
				{
					InitFreeSpinsTransInBonus();
					break;
				}

				case Clue2BonusConstants.FREESPINS_TRANSITION_TO_NEXT_REELSET:
				{
					InitFreeSpinsReelSetShiftBonus();
					break;
				}

				case Clue2BonusConstants.FREESPINS_TRANSOUT:
				{
					InitFreeSpinsTallyAndTransOutBonus();
					break;
				}

				case Clue2BonusConstants.FREESPINS_PICKEM:
				{
					InitFreeSpinsPickemBonus();
					break;
				}

				case Clue2BonusConstants.DETECTIVE_PICKEM_BONUS:
				{
					InitDetectivePickemBonus();
					break;
				}

				default:
				{
					base.InitBonus();
					break;
				}
			}
		}

		/// <summary>
		/// Sets the jackpot text. Unless insta-spins are on, it un-flips the banner if needed,
		/// plays it forward now, then flips it and plays it back after the animation length plus
		/// fTimeToShowBanner. For example, a 500 ms animation with fTimeToShowBanner at 2000 starts
		/// the reverse 2500 ms later. Under insta-spins only the text changes.
		/// </summary>
		private void InitShowJackpotBannerBonus()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			string sMoney = HydraUtil.GetMoneyStringFromPennies(
				i64JackpotValue, true, m_iBetPerLine >= Clue2Constants.ON_DOLLAR, false, 1);

			pSprite_JackpotText.SetText(sMoney);

			if (!bInstaSpinsEnabled) {
				if (pSprite_JackpotBanner.GetAnimatingTileMap().IsFlippedPlayback()) {
					pSprite_JackpotBanner.FlipAnimationPlayback();
				}
				pSprite_JackpotBanner.ClearActionsQueue();

				pSprite_JackpotBanner.QueueStartAnimation(currentTime);
				currentTime += pSprite_JackpotBanner.GetAnimatingTileMap().GetAnimationDuration() + fTimeToShowBanner;

				pSprite_JackpotBanner.QueueFlipAnimationPlayback(currentTime);
				pSprite_JackpotBanner.QueueStartAnimation(currentTime);
			}
		}

		/// <summary>
		/// Rooms three and five light the per-reel cheat sprites, and any other room lights every
		/// per-symbol cheat sprite. In both cases the go-cheat sprite turns red at
		/// CHEAT_FADE_LEVEL.
		/// </summary>
		private void InitCheatRoomBonus()
		{
			if(this.nCurrentReelSet == Clue2Constants.ROOM_NUMBER_THREE 
               || this.nCurrentReelSet == Clue2Constants.ROOM_NUMBER_FIVE) {
				for (int i = 0; i < pSprites_ReelCheats.Length; i++) {
					pSprites_ReelCheats[i].SetColor(new PhantomColor(1f, 1f, 1f, 1f));
					pSprites_ReelCheats[i].SetFadeLevel(Clue2Constants.CHEAT_FADE_LEVEL);
				}
			} else {
				foreach (PhantomSprite[] pCheatSet in pSprites_SymbolCheats) {
					foreach (PhantomSprite pCurrent in pCheatSet) {
						pCurrent.SetColor(new PhantomColor(1f, 1f, 1f, 1f));
						pCurrent.SetFadeLevel(Clue2Constants.CHEAT_FADE_LEVEL);
					}
				}
			}

			pSprite_GoCheat.SetColor(new PhantomColor(1f, 0f, 0f, 1f));
			pSprite_GoCheat.SetFadeLevel(Clue2Constants.CHEAT_FADE_LEVEL);
		}
		#endregion
		
		#region Free Spins Pick-Em State Management
		/// <summary>
		/// Setting the substate to -1 first makes the switch call the exit handler keyed -1.
		/// pDict_ExitFuncs needs that key, because the exit lookup, unlike the enter lookup, is not
		/// guarded by ContainsKey.
		/// </summary>
		private void InitFreeSpinsPickemBonus()
		{
			nFSPickemSubstate = -1;
			SwitchToFreeSpinsPickemSubstate(Clue2Constants.FREEPICK_STATE_FLASHING);
		}

		/// <summary>
		/// Exits the old substate, then enters the new one, then records it. The exit handler
		/// receives the target state and the enter handler receives the state being left.
		/// </summary>
		private void SwitchToFreeSpinsPickemSubstate(int nStateToBecome)
		{
			ExitCurrentFreeSpinsPickemSubstate(nFSPickemSubstate, nStateToBecome);
			EnterNewFreeSpinsPickemSubstate(nFSPickemSubstate, nStateToBecome);

			nFSPickemSubstate = nStateToBecome;
		}

		private void ExitCurrentFreeSpinsPickemSubstate(int nStateToExit, int nStateToBecome)
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			pDict_ExitFuncs[nStateToExit].Invoke(currentTime, nStateToBecome);
		}

		private void EnterNewFreeSpinsPickemSubstate(int nStateToExit, int nStateToBecome)
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			if (pDict_EnterFuncs.ContainsKey(nStateToBecome)) {
				pDict_EnterFuncs[nStateToBecome].Invoke(currentTime, nStateToExit);
			}
		}
		#endregion

		#region ReelSet-Specific Overrides
		/// <summary>
		/// Shows the free-spins tally, then slides the current room's reel set off to the right,
		/// plus any following and previous reel sets. It also clears the active room effect. Under
		/// insta-spins the tally, sounds and mover starts are skipped, but the movers are still
		/// registered and the sprite elements still moved.
		/// </summary>
		private void InitFreeSpinsTallyAndTransOutBonus()
		{
			nFreeSpinsTypeEnding = Clue2BonusConstants.FREESPINS_TRANSOUT;
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled) {
				string pMoney = HydraUtil.GetMoneyStringFromPennies(
					m_i64FreeSpinWinAmount, true, m_iBetPerLine >= Clue2Constants.ON_DOLLAR, false, 1);

				pSprite_TallyText.SetText(pMoney);

				if (pSprite_TallyMagGlass.GetAnimatingTileMap().IsFlippedPlayback()) {
					pSprite_TallyMagGlass.GetAnimatingTileMap().FlipPlayback();
				}

				pSprite_TallyMagGlass.QueueStartAnimation(currentTime);
			}

			// Anchor points are fetched by index from the asset map's coordinate table.
			PhantomPoint leftPt = pAssetMap.pCoords.GetMidPoint(56);
			PhantomPoint midPt = pAssetMap.pCoords.GetMidPoint(49);
			PhantomPoint rightPt = pAssetMap.pCoords.GetMidPoint(70);
			PhantomPoint hiddenPt = pAssetMap.pCoords.GetMidPoint(77);
			
			IReelsetMoveAction pFadeOutSpriteAction;
			IReelsetMoveAction pResetReelsetActionStarting;
			IReelsetMoveAction pFadeOutRoomInfotextAction;
			IReelsetMoveAction pHideReelsetActionEnding;
			float fPercTimeOffset = GetPercTimeToMoveFromOffscreen();
			PhantomPoint off = pAssetMap.pCoords.GetMidPoint(62);
			PhantomPoint infoOff = pAssetMap.pCoords.GetMidPoint(55);
			PhantomPoint progOff = pAssetMap.pCoords.GetMidPoint(76);
			PhantomPoint bannerOff = pAssetMap.pCoords.GetMidPoint(83);

			// Moving currentTime past the tally animation makes the moves and the transition sound
			// below start after the tally has played.
			if (!bInstaSpinsEnabled) {
				pSlotCelebrationManager.StopFreeSpinMusic(1000);
				pSet_CurrentSingleSpin.EndPaylineCycle();
				pSprite_Sounds.QueuePlaySound(currentTime, pAssetMap.pSample_FREESPINS_END);
                currentTime += pSprite_TallyMagGlass.GetAnimatingTileMap().GetAnimationDuration();
            }

			// These look up the reel sets after and before the current one, and a value of 0 skips
			// that side below.
			int nToRemoveIndex = pDict_ReelSetsAndTheirFollowingSet[nCurrentReelSet];
			int nToRemoveIndexRight = pDict_ReelSetsAndTheirPreviousSet[nCurrentReelSet];

			// Set up each one.
			ReelsetMover pMoverOut = new ReelsetMover(
			                                 pSet_CurrentSingleSpin,
			                                 pDict_ReelRects[nCurrentReelSet],
			                                 pDict_ReelRectsRightOffScreen[nCurrentReelSet]);

			pFadeOutSpriteAction = new FadeSpriteAction(
                pDict_ProgressiveTextSprites[nCurrentReelSet], Clue2Constants.FADED);
			pResetReelsetActionStarting = new SetReelsetActivityAction(
                pSet_CurrentSingleSpin, false, true, true);

			IReelsetMoveAction pFadeBackgroundAction = new FadeSpriteAction(
				pDict_RoomBackgroundSprites[nCurrentReelSet], Clue2Constants.FADED);
			pFadeOutRoomInfotextAction = new EnableInfotextAction(
                pDict_RoomInfotexts[nCurrentReelSet], false);
			pHideReelsetActionEnding = new SetReelsetActivityAction(
                pSet_CurrentSingleSpin, false, false, false);

			// Starting actions run when the move begins and ending actions run when it finishes,
			// each in the order added.
			pMoverOut.AddStartingAction(pResetReelsetActionStarting);
			pMoverOut.AddStartingAction(pFadeOutSpriteAction);
			pMoverOut.AddEndingAction(pFadeBackgroundAction);
			pMoverOut.AddEndingAction(pFadeOutRoomInfotextAction);
			pMoverOut.AddEndingAction(pHideReelsetActionEnding);

			// The outgoing move lasts out × (1 + perc), so with fReelSetMoveOutDuration 1000 and
			// fPercTimeOffset 0.25 it lasts 1250.
			if (!bInstaSpinsEnabled) {
				pMoverOut.Start(
					currentTime, 
                    fReelSetMoveOutDuration + fReelSetMoveOutDuration * fPercTimeOffset);
			}

			// The mover is registered even under insta-spins, where Start is never called.
			reelsetMoverList.AddMover(pMoverOut);

			MoveReelsetSpriteElements(nCurrentReelSet, currentTime,
			                          midPt, hiddenPt, infoOff, bannerOff,
			                          fReelSetMoveOutDuration + fReelSetMoveOutDuration * 
                                      fPercTimeOffset,
			                          1f, 0f,
			                          pVector_ScaleCenter, pVector_ScaleRight,
			                          pVector_InfotextScaleCenter, pVector_InfotextScaleRight);

			if (!bInstaSpinsEnabled) {
				pSprite_Sounds.QueuePlaySound(currentTime,
				                              pAssetMap.pSample_FS_room_transition_next);
			}

			// The following reel set slides from its left rect to offscreen over in + out × (1 +
			// perc). With in 800, out 1000 and perc 0.25, that is 2050, the longest of the three
			// moves.
			if (nToRemoveIndex != 0) {
				HydraReelSet pCurrentReelset = pListReelSets.At(nToRemoveIndex);
				ReelsetMover pMoverOut2 = new ReelsetMover(
					pCurrentReelset,
					pDict_ReelRectsLeft[nToRemoveIndex],
					pDict_ReelRectsRightOffScreen[nToRemoveIndex]);

				IReelsetMoveAction pFadeBackgroundAction2 = new FadeSpriteAction(
					pDict_RoomBackgroundSprites[nToRemoveIndex],
                    Clue2Constants.FADED);
				pFadeOutRoomInfotextAction = new EnableInfotextAction(
                    pDict_RoomInfotexts[nToRemoveIndex], false);
				pHideReelsetActionEnding = new SetReelsetActivityAction(
                    pCurrentReelset, false, false, false);

				pMoverOut2.AddEndingAction(pFadeBackgroundAction2);
				pMoverOut2.AddEndingAction(pFadeOutRoomInfotextAction);
				pMoverOut2.AddEndingAction(pHideReelsetActionEnding);

				if (!bInstaSpinsEnabled) {
					pMoverOut2.Start(currentTime, fReelSetMoveInDuration + 
						fReelSetMoveOutDuration + fReelSetMoveOutDuration * fPercTimeOffset);
				}

				reelsetMoverList.AddMover(pMoverOut2);

				MoveReelsetSpriteElements(nToRemoveIndex, currentTime,
				                          leftPt, hiddenPt, off, bannerOff,
				                          fReelSetMoveInDuration + fReelSetMoveOutDuration +
                                          fReelSetMoveOutDuration * fPercTimeOffset,
				                          1f, 0f,
				                          pVector_ScaleLeft, pVector_ScaleRight,
				                          pVector_InfotextScaleLeft,
                                          pVector_InfotextScaleRight);
			}

			// The previous reel set slides from its right rect over only out × perc, which is 250
			// with the numbers above, the shortest of the three moves.
			if (nToRemoveIndexRight != 0) {
				HydraReelSet nCurrentReelset = pListReelSets.At(nToRemoveIndexRight);
				ReelsetMover pMoverOut3 = new ReelsetMover(
				                                 nCurrentReelset,
				                                 pDict_ReelRectsRight[nToRemoveIndexRight],
				                                 pDict_ReelRectsRightOffScreen
						                                 [nToRemoveIndexRight]);

				IReelsetMoveAction pFadeBackgroundAction3 = new FadeSpriteAction(
					pDict_RoomBackgroundSprites[nToRemoveIndexRight],
                    Clue2Constants.FADED);
				pFadeOutRoomInfotextAction = new EnableInfotextAction(
					pDict_RoomInfotexts[nToRemoveIndexRight], false);
				pHideReelsetActionEnding = new SetReelsetActivityAction(
                    nCurrentReelset, false, false, false);

				pMoverOut3.AddEndingAction(pFadeBackgroundAction3);
				pMoverOut3.AddEndingAction(pFadeOutRoomInfotextAction);
				pMoverOut3.AddEndingAction(pHideReelsetActionEnding);

				if (!bInstaSpinsEnabled) {
					pMoverOut3.Start(
						currentTime,
                        fReelSetMoveOutDuration * fPercTimeOffset);
				}

				reelsetMoverList.AddMover(pMoverOut3);

				MoveReelsetSpriteElements(nToRemoveIndexRight, currentTime,
				                          rightPt, hiddenPt, progOff, bannerOff,
				                          fReelSetMoveOutDuration * fPercTimeOffset,
				                          1f,
						                          0f,
				                          pVector_ScaleRight, pVector_ScaleRight,
				                          pVector_InfotextScaleRight,
						                          pVector_InfotextScaleRight);
			}

			// The room effect is reset, then dropped, so later code sees no active effect.
			if (_pRoomEffect_CurrentEffect != null) {
				_pRoomEffect_CurrentEffect.Reset();
				_pRoomEffect_CurrentEffect = null;
			}
			// The bonus timer's dummy action is queued 2000 ms after the tally end, while the glow
			// sprites are faded and stopped at the present time.
			currentTime += 2000f;

			if (!bInstaSpinsEnabled) {
				pSprite_BonusTimer.QueueDummyAction(currentTime, 1f);
				pSprite_ProgressivePayoutGlow.SetFadeLevel(Clue2Constants.FADED);
				pSprite_MeterMagGlassGlow.ClearActionsQueue();
				pSprite_MeterMagGlassGlow.QueueStopAnimation(
                    PhantomUtil.PhantomGetTimeMS());
				pSprite_MeterMagGlassGlow.SetFadeLevel(Clue2Constants.FADED);
				pSprite_ProgressiveWonInfotext.SetFadeLevel(Clue2Constants.FADED);
			}
		}
		#endregion
	}
}
