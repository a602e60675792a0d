/*
 * Builds the bonus entries queued after a spin, picks and stages the mystery features on the base
 * reels, resolves wheel bonus results and moves the game between the base reel set and the two
 * free-spin reel sets. Queue builders fill a BonusInformation and may record landed bonus symbols
 * from reel set 0 on its line. They then pass it to AddBonusToQueue, and InitBonus and UpdateBonus
 * later dispatch on that entry's unique ID. Shared state links the steps: the free-spin setup
 * methods set iCurrentReelSet to 1 or 2, the calibrate methods read it, and the
 * iCurrentMysteryFeature chosen during prep work selects the later symbol swap and cleanup. Visual
 * steps queue timed sprite actions from the current millisecond clock, and many of them are
 * skipped when insta spins are on while their state changes still happen.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	public partial class TitanicSlotGame : HydraReelSlotGame
	{
		#region Bonus Helpers
			
		/// <summary>
		/// Queues a plain BONUS task with no payline display, no symbol line and zero show and
		/// transition times. Its unique ID is the only thing InitBonus and UpdateBonus use to route
		/// it to the HOTO tally handlers.
		/// </summary>
		private void AddHotoTallyAndTransOutBonusesToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation tallyAndTransOutBonus = new BonusInformation();
			tallyAndTransOutBonus.bHideHUDItems = false;
			tallyAndTransOutBonus.bNeedsToShowPaylineInfo = false;
			tallyAndTransOutBonus.bNeedToShowFreeSpinsRemainText = false;
			tallyAndTransOutBonus.eTaskType = BonusRoundTasks.BONUS;		
			tallyAndTransOutBonus.iUniqueID = TitanicConstants.nHotoTallyAndTransOutBonusIndex;
			tallyAndTransOutBonus.m_bUsePayoutTaskQueue = false;
			tallyAndTransOutBonus.fTimeToShowTriggered = 0.0f;
			tallyAndTransOutBonus.fTimeToTransitionOutOf = 0.0f;
		
			AddBonusToQueue(tallyAndTransOutBonus, theQueue);
		}

		/// <summary>
		/// Same shape as the HOTO tally entry, but its ID routes InitBonus and UpdateBonus to the
		/// MIC tally handlers.
		/// </summary>
		private void AddMicTallyAndTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation tallyAndTransOutBonus = new BonusInformation();
			tallyAndTransOutBonus.bHideHUDItems = false;
			tallyAndTransOutBonus.bNeedsToShowPaylineInfo = false;
			tallyAndTransOutBonus.bNeedToShowFreeSpinsRemainText = false;
			tallyAndTransOutBonus.eTaskType = BonusRoundTasks.BONUS;		
			tallyAndTransOutBonus.iUniqueID = TitanicConstants.nMicTallyAndTransitionOutIndex;
			tallyAndTransOutBonus.m_bUsePayoutTaskQueue = false;
			tallyAndTransOutBonus.fTimeToShowTriggered = 0.0f;
			tallyAndTransOutBonus.fTimeToTransitionOutOf = 0.0f;

			AddBonusToQueue(tallyAndTransOutBonus, theQueue);
		}
		
		/// <summary>
		/// Unlike the tally entries, this one sets bNeedsToShowPaylineInfo before filling its line.
		/// That makes AddBonusSymbolsToBonusInfoWinningLine also attach the line to reel set 0, so
		/// the landed bonus symbols are shown as a win.
		/// </summary>
		private void AddWheelCashoutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation wheelCashoutBonus = new BonusInformation();
			wheelCashoutBonus.bHideHUDItems = false;
			wheelCashoutBonus.bNeedsToShowPaylineInfo = true;
			wheelCashoutBonus.bNeedToShowFreeSpinsRemainText = false;
			wheelCashoutBonus.eTaskType = BonusRoundTasks.BONUS;		
			wheelCashoutBonus.iUniqueID = TitanicConstants.nWheelCashoutBonusIndex;
			wheelCashoutBonus.m_bUsePayoutTaskQueue = false;
			wheelCashoutBonus.fTimeToShowTriggered = 0.0f;
			wheelCashoutBonus.fTimeToTransitionOutOf = 0.0f;
			wheelCashoutBonus.line.winningLineType = WinningLineTypes.BONUS;
					
			// Must come after the flag and line type are set, because the helper reads
			// bNeedsToShowPaylineInfo to decide whether to add the line to the reel set.
			AddBonusSymbolsToBonusInfoWinningLine(wheelCashoutBonus, 0);
			AddBonusToQueue(wheelCashoutBonus, theQueue);	
		}
		
		/// <summary>
		/// Built exactly like the wheel cashout entry; only the unique ID differs, so InitBonus
		/// dispatches to the safe bonus.
		/// </summary>
		private void AddSafeBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation safeBonus = new BonusInformation();
			safeBonus.bHideHUDItems = false;
			safeBonus.bNeedsToShowPaylineInfo = true;
			safeBonus.bNeedToShowFreeSpinsRemainText = false;
			safeBonus.eTaskType = BonusRoundTasks.BONUS;		
			safeBonus.iUniqueID = TitanicConstants.nSafeBonusIndex;
			safeBonus.m_bUsePayoutTaskQueue = false;
			safeBonus.fTimeToShowTriggered = 0.0f;
			safeBonus.fTimeToTransitionOutOf = 0.0f;
			safeBonus.line.winningLineType = WinningLineTypes.BONUS;
				
			AddBonusSymbolsToBonusInfoWinningLine(safeBonus, 0);	
			AddBonusToQueue(safeBonus, theQueue);
		}

		/// <summary>
		/// Built like the wheel cashout and safe entries; only the ID differs, which selects the
		/// pickup bonus handlers.
		/// </summary>
		private void AddPickupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pickupBonus = new BonusInformation();
			pickupBonus.bHideHUDItems = false;
			pickupBonus.bNeedsToShowPaylineInfo = true;
			pickupBonus.bNeedToShowFreeSpinsRemainText = false;
			pickupBonus.eTaskType = BonusRoundTasks.BONUS;		
			pickupBonus.iUniqueID = TitanicConstants.nPickupBonusIndex;
			pickupBonus.m_bUsePayoutTaskQueue = false;
			pickupBonus.fTimeToShowTriggered = 0.0f;
			pickupBonus.fTimeToTransitionOutOf = 0.0f;
			pickupBonus.line.winningLineType = WinningLineTypes.BONUS;
		
			AddBonusSymbolsToBonusInfoWinningLine(pickupBonus, 0);
			AddBonusToQueue(pickupBonus, theQueue);
		}

		/// <summary>
		/// Builds a nested pair. The free-spins entry goes into theQueue, while the wait-to-start
		/// entry goes into the free-spins entry's own m_TaskQueue instead. m_bUsePayoutTaskQueue is
		/// true only on the free-spins entry.
		/// </summary>
		private void AddMicBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation ticketBonus = new BonusInformation();
			ticketBonus.bHideHUDItems = false;
			ticketBonus.bNeedsToShowPaylineInfo = false;
			ticketBonus.bNeedToShowFreeSpinsRemainText = false;
			ticketBonus.eTaskType = BonusRoundTasks.BONUS;		
			ticketBonus.iUniqueID = TitanicConstants.nMicWaitToStartBonusIndex;
			ticketBonus.m_bUsePayoutTaskQueue = false;
			ticketBonus.fTimeToShowTriggered = 0.0f;
			ticketBonus.fTimeToTransitionOutOf = 0.0f;
			
			BonusInformation freeSpinsBonus = new BonusInformation();
			freeSpinsBonus.bHideHUDItems = false;
			freeSpinsBonus.bNeedsToShowPaylineInfo = true;
			freeSpinsBonus.bNeedToShowTriggeredText = true;
			freeSpinsBonus.eTaskType = BonusRoundTasks.FREE_SPINS;		
			freeSpinsBonus.iUniqueID = TitanicConstants.nMicFreeSpinsBonusIndex;
			freeSpinsBonus.fTimeToShowTriggered = 0.0f;
			freeSpinsBonus.fTimeToTransitionOutOf = 0.0f;
			freeSpinsBonus.m_bUsePayoutTaskQueue = true;
			// The entry's spin count is nMicSpins; SetupMICFreeSpinsReelplateAndSounds passes the
			// same value to SetNumberOfFreeSpins.
			freeSpinsBonus.iFreeSpinCount = nMicSpins;
			freeSpinsBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			// Symbols are read from reel set 0 here, before the setup call below switches
			// iCurrentReelSet to 2.
			AddBonusSymbolsToBonusInfoWinningLine(freeSpinsBonus, 0);
		
			AddBonusToQueue(ticketBonus, freeSpinsBonus.m_TaskQueue);
			AddBonusToQueue(freeSpinsBonus, theQueue);
			
			SetupMICFreeSpinsReelplateAndSounds();
		}
		
		/// <summary>
		/// Payline display is turned on only when some clock this spin awards a real prize. In that
		/// case the line is added straight to the current reel set rather than through
		/// AddBonusSymbolsToBonusInfoWinningLine, so no bonus symbols are recorded on it here.
		/// </summary>
		private void AddClockAwardBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation ticketBonus = new BonusInformation();
			ticketBonus.bHideHUDItems = false;
			ticketBonus.bNeedsToShowPaylineInfo = WillAtLeastOneClockThisSpinAwardCredits();
			ticketBonus.bNeedToShowTriggeredText = true;
			ticketBonus.eTaskType = BonusRoundTasks.BONUS;		
			ticketBonus.iUniqueID = TitanicConstants.nMicClockAwardBonusIndex;
			ticketBonus.m_bUsePayoutTaskQueue = false;
			ticketBonus.fTimeToShowTriggered = 0.0f;
			ticketBonus.fTimeToTransitionOutOf = 0.0f;
			ticketBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		
			if (ticketBonus.bNeedsToShowPaylineInfo)
			{
				HydraReelSet currentReelSet = pListReelSets.At(iCurrentReelSet);
				currentReelSet.AddWinningLine(ticketBonus.line);
			}
		
			AddBonusToQueue(ticketBonus, theQueue);
		}

		/// <summary>
		/// A bare BONUS entry with no payline display, no triggered text and no symbols; its ID
		/// selects the five-of-a-kind handlers.
		/// </summary>
		void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation ticketBonus = new BonusInformation();
			ticketBonus.bHideHUDItems = false;
			ticketBonus.bNeedsToShowPaylineInfo = false;
			ticketBonus.bNeedToShowTriggeredText = false;
			ticketBonus.eTaskType = BonusRoundTasks.BONUS;		
			ticketBonus.iUniqueID = TitanicConstants.nMicFiveOfAKindBonusIndex;
			ticketBonus.m_bUsePayoutTaskQueue = false;
			ticketBonus.fTimeToShowTriggered = 0.0f;
			ticketBonus.fTimeToTransitionOutOf = 0.0f;
			ticketBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		
			AddBonusToQueue(ticketBonus, theQueue);
		}

		/// <summary>
		/// Returns true if any clock landed this spin sits on a reel whose iMicPrizes entry is
		/// neither the ticket prize nor the empty prize. Prizes are looked up per reel, so two
		/// clocks on one reel share a prize, and an empty position list returns false. Example:
		/// clocks on reels 1 and 3 with a ticket prize and a credit prize return true because of
		/// reel 3.
		/// </summary>
		bool WillAtLeastOneClockThisSpinAwardCredits()
		{
			bool willSomethingHappen = false;
			
			for (int i = 0; i < pList_ClockPositionsThisSpin.Size(); ++i)
			{
				SlotSymbolPosition pos = pList_ClockPositionsThisSpin.At(i);
			
				if ((iMicPrizes[pos.reel] != TitanicConstants.nTicketClockPrizeIndex) &&
					(iMicPrizes[pos.reel] != TitanicConstants.nEmptyClockPrizeIndex))
				{
					willSomethingHappen = true;
				}
			}
		
			return willSomethingHappen;
		}
		
		/// <summary>
		/// Creates a new reel-plate sprite on each call, placed at the free-game reel plate tile
		/// and left fully transparent so a later fade can reveal it. The free-spin loop and credit
		/// sounds are registered only when insta spins are off. Sets iCurrentReelSet to 1, which
		/// CalibrateFreeSpins then activates.
		/// </summary>
		private void SetupHotoFreeSpinsReelplateAndSounds()
		{
			spriteFreeSpinReelPlate = new PhantomSprite();
			spriteFreeSpinReelPlate.CreateFromPhantomTexture(pAssetMap_Titanic.pTexture_HOTOReelPlate);
		
			spriteFreeSpinReelPlate.SetMidPosition(pAssetMap_Titanic.pCoords.GetMidPoint(TitanicConstants.nFGReelPlateTile));
			spriteFreeSpinReelPlate.SetFadeLevel(0.0f);
		
			if (!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_Sounds.pSample_TI_HOTO_FGLoop, 
														pAssetMap_Sounds.pSample_TI_HOTO_CreditSync, 
														pAssetMap_Sounds.pSample_TI_HOTO_CreditStop);
			}

			iCurrentReelSet = 1;
		}

		/// <summary>
		/// Same steps as the HOTO setup but with the MIC texture and sounds. It selects reel set 2
		/// and sets the free-spin count to nMicSpins.
		/// </summary>
		void SetupMICFreeSpinsReelplateAndSounds()
		{
			spriteFreeSpinReelPlate = new PhantomSprite();
			spriteFreeSpinReelPlate.CreateFromPhantomTexture(pAssetMap_Titanic.pTexture_MICReelPlate);
			
			spriteFreeSpinReelPlate.SetMidPosition(pAssetMap_Titanic.pCoords.GetMidPoint(TitanicConstants.nFGReelPlateTile));
			spriteFreeSpinReelPlate.SetFadeLevel(0.0f);
			
			if (!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_Sounds.pSample_TI_MIC_FGLoop, 
														pAssetMap_Sounds.pSample_TI_MIC_CreditSync, 
														pAssetMap_Sounds.pSample_TI_MIC_CreditStop);
			}

			iCurrentReelSet = 2;
			 
			SetNumberOfFreeSpins(nMicSpins);
		}

		/// <summary>
		/// Scans every reel of the given reel set, visible rows 1 through that reel's visible row
		/// count inclusive, and records each bonus symbol as a symbol of interest on the entry's
		/// line. The winning symbol is overwritten on each hit, so it ends as the last bonus symbol
		/// found in reel-then-row order. With no bonus symbols the count is 0 and the list is
		/// empty. Example: bonus symbols at reel 0 row 2 and reel 4 row 1 give winningSymbolCount
		/// 2.
		/// </summary>
		private void AddBonusSymbolsToBonusInfoWinningLine(BonusInformation bonusInfo, int iReelSetID)
		{
			HydraReelSet set = pListReelSets.At(iReelSetID);

			PhantomArrayList<HydraSymbol> symbolsInLine = new PhantomArrayList<HydraSymbol>();
		
			for (int iReel = 0; iReel < set.GetNumberOfReels(); iReel++)
			{
				// Row indexing starts at 1 here; row 0 is never read.
				for (int iRow = 1; iRow <= set.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				{
					HydraSymbol currentTile = set.GetHydraSymbolImage(iReel, iRow);
			
					if (currentTile.IsBonusSymbol())
					{
						bonusInfo.line.AddSymbolOfInterest(iReel, iRow);
						bonusInfo.line.SetWinningHydraSymbol(currentTile);
						symbolsInLine.Add(currentTile);
					}
				}
			}
				
			bonusInfo.line.winningSymbolCount = symbolsInLine.Size();	
			bonusInfo.line.SetSymbolsInPayline(symbolsInLine);
		
			// The line is attached to the reel set only when the caller set
			// bNeedsToShowPaylineInfo before this call.
			if (bonusInfo.bNeedsToShowPaylineInfo)
			{
				set.AddWinningLine(bonusInfo.line);
			}
		}
	
		/// <summary>
		/// True only for the jackpot pick'em and no-wheel bonus spin features; every other feature
		/// index returns false. DoesCurrentMysteryFeatureTriggerAPrePayBonus accepts the same two
		/// cases.
		/// </summary>
		private bool ShouldMysteryFeatureBonusLineBeAttachedToReelset(int iFeature)
		{
			bool shouldAttach = false;

			switch (iFeature)
			{
				case TitanicConstants.nFeatureJackpotPickem:			
				case TitanicConstants.nFeatureNoMysteryWheelBonusSpin:
					shouldAttach = true;
					break;
				default:
					shouldAttach = false;
					break;
			}
			
			return shouldAttach;
		}
		
		/// <summary>
		/// Maps the no-wheel bonus spin feature to the drawing pick'em bonus. Every other feature
		/// index, including jackpot pick'em, falls through to the jackpot pick'em bonus ID.
		/// </summary>
		private int GetBonusIdFromMysteryFeature(int iFeature)
		{
			switch (iFeature)
			{
				case TitanicConstants.nFeatureNoMysteryWheelBonusSpin:	return TitanicConstants.nMysteryDrawingPickemBonusIndex;
			}
			
			return TitanicConstants.nMysteryJackpotPickemBonusIndex;
		}
		#endregion
		
		/// <summary>
		/// The base cleanup runs first. During MIC spins the five-of-a-kind sound and sprite are
		/// then faded, and the locked wild payline overlays are halted once the paylines stop
		/// cycling.
		/// </summary>
		protected override void EndPaylineCycling()
		{
			base.EndPaylineCycling();
			
			if (DoingMicSpins())
			{
				FadeOutFiveOfAKindNow();
				StopWildOverlayAnimations();
			}
		}
		
		/// <summary>
		/// Clears both sprites' queued actions before queuing new ones, so every pending action on
		/// the shared sound sprite is dropped, not only this sample. The fade starts from the
		/// current fade level and reaches 0 over 500 ms.
		/// </summary>
		void FadeOutFiveOfAKindNow()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();

			pSprite_Sounds.ClearActionsQueue();
			pSprite_Sounds.QueueStopSound(fNow, pAssetMap_Sounds.pSample_TI_BG_5aK);
			
			pSprite_FoaK.ClearActionsQueue();
			pSprite_FoaK.QueueFade(fNow, pSprite_FoaK.GetFadeLevel(), 0.0f, 500.0f);
		}

		void StopWildOverlayAnimations()
		{
			// Stops the re-used Locked Wild overlays from showing wrong frames when they show up again
			float now = PhantomUtil.PhantomGetTimeMS();
			
			// Walks the whole jagged overlay grid indexed [reel][row]. Clearing first keeps an
			// earlier queued action on an overlay from running after the stop.
			for (int i = 0; i < pSprites_LockWildsOnPaylines.Length; i++)
			{
				for (int j = 0; j < pSprites_LockWildsOnPaylines[i].Length; j++)
				{
					pSprites_LockWildsOnPaylines[i][j].ClearActionsQueue();
					pSprites_LockWildsOnPaylines[i][j].QueueStopAnimation(now);
				}
			}
		}

		/// <summary>
		/// Unlike the stop above, this takes effect at once rather than through the queue: after
		/// its pending actions are cleared, every overlay is rewound to tile 0 and made fully
		/// transparent.
		/// </summary>
		private void ResetWildOverlayAnimations()
		{
			for (int i = 0; i < pSprites_LockWildsOnPaylines.Length; i++)
			{
				for (int j = 0; j < pSprites_LockWildsOnPaylines[i].Length; j++)
				{
					pSprites_LockWildsOnPaylines[i][j].ClearActionsQueue();
					pSprites_LockWildsOnPaylines[i][j].SetCurrentTile(0);
					pSprites_LockWildsOnPaylines[i][j].SetFadeLevel(0.0f);
				}
			}
		}

		/// <summary>
		/// Switches from the base reel set to the free-spin set chosen earlier by a setup method,
		/// and only that free-spin set is randomized. Set 0 is deactivated before iCurrentReelSet
		/// is activated, so if iCurrentReelSet is still 0, set 0 ends up active again.
		/// </summary>
		override public void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();

			pListReelSets.At(0).SetIsActive(false);
			pListReelSets.At(0).SetIsVisible(false);
			pListReelSets.At(0).SetDoBroadcastLineInfo(false);

			pListReelSets.At(iCurrentReelSet).RandomizeReels();			
			pListReelSets.At(iCurrentReelSet).SetIsActive(true);
			pListReelSets.At(iCurrentReelSet).SetIsVisible(true);
			pListReelSets.At(iCurrentReelSet).SetDoBroadcastLineInfo(true);
		}

		override public void TriggerFreeSpins()
		{
			// Saves m_iNumberOfFreeSpins before the base call and writes it back afterwards
			// through SetNumberOfFreeSpins, so any count the base call assigns is replaced.
			int nMicSpinsSaved = m_iNumberOfFreeSpins;
			
			base.TriggerFreeSpins();

			SetNumberOfFreeSpins(nMicSpinsSaved);
		}
		
		/// <summary>
		/// Mirrors CalibrateFreeSpins. The free-spin set is deactivated before set 0 is activated,
		/// so set 0 ends active even if iCurrentReelSet was already 0. The index is then reset to
		/// 0, which base-game checks such as DidBaseReelSetTriggerWheelBonus rely on.
		/// </summary>
		override public void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();

			pListReelSets.At(iCurrentReelSet).SetIsActive(false);
			pListReelSets.At(iCurrentReelSet).SetIsVisible(false);
			pListReelSets.At(iCurrentReelSet).SetDoBroadcastLineInfo(false);

			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
			
			iCurrentReelSet = 0;
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			// Insta spins use their own constant for the delay before the bonus transition out
			// that follows the HUD reset.
			return bInstaSpinsEnabled ? TitanicConstants.fTimeBeforeBonusTransOutAfterHUDResetInInstaSpins : TitanicConstants.fTimeBeforeBonusTransOutAfterHUDReset;
		}
		
		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			// The displayed free-spin total adds three parts: the accumulated free-spin win, the
			// bet per line times i64BaseCreditsForFreeSpins, and the wheel bonus award. Example:
			// 1200 won, plus 5 per line times 40 base credits, plus a 300 wheel award, gives 1700
			// credits.
			line.creditsWon = m_i64FreeSpinWinAmount + (m_iBetPerLine * i64BaseCreditsForFreeSpins) + i64WheelBonusAward;
			line.text = GetFreeSpinsPaidText(line.creditsWon);
		}
		
		#region Bonus Inits
		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		override public void InitBonusTriggered()
		{
			base.InitBonusTriggered();
		}
				
		/// <summary>
		/// The base setup runs first, then the current bonus ID picks the game-specific init. IDs
		/// with no case, such as the MIC free-spins ID, get only the base setup. The no-wheel bonus
		/// spin mystery ID is handled by the wheel bonus init.
		/// </summary>
		override public void InitBonus()
		{
			base.InitBonus();

			switch (GetCurrentBonusID()) 
			{
				case TitanicConstants.nMysteryJackpotPickemBonusIndex:		InitMysteryFeatureJackpotPickemBonus(); 		break;
				case TitanicConstants.nMysteryDrawingPickemBonusIndex:		InitMysteryFeatureDrawingPickemBonus(); 		break;
				case TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex:	InitWheelBonus();						break;
				case TitanicConstants.nSafeBonusIndex:						InitSafeBonus(); 						break;
				case TitanicConstants.nPickupBonusIndex:					InitPickupBonus(); 						break;
				case TitanicConstants.nWheelCashoutBonusIndex:				InitWheelCashoutBonus(); 				break;
				case TitanicConstants.nHotoPickBonusIndex:					InitHotoPickBonus(); 					break;
				case TitanicConstants.nHotoExpandingSymbolBonusIndex:		InitHotoExpandingSymbolBonus(); 		break;
				case TitanicConstants.nHotoTallyAndTransOutBonusIndex:		InitHotoTallyBonus(); 					break;
				case TitanicConstants.nMicWaitToStartBonusIndex:			InitMicWaitToStartBonus(); 				break;
				case TitanicConstants.nMicClockAwardBonusIndex:				InitClockLandingsBonus(); 				break;
				case TitanicConstants.nMicTallyAndTransitionOutIndex:		InitMicTallyBonus(); 					break;
				case TitanicConstants.nMicFiveOfAKindBonusIndex:			InitFiveOfAKindBonus(); 				break;
			}
		}
		#endregion

		#region Bonus Updates
		/// <summary>
		/// Runs the base update, then the handler for the same set of IDs that InitBonus switches
		/// on, so each game-specific init has a matching update.
		/// </summary>
		override public void UpdateBonus()
		{
			base.UpdateBonus();

			switch (GetCurrentBonusID()) 
			{
				case TitanicConstants.nMysteryJackpotPickemBonusIndex:		UpdateMysteryFeatureJackpotPickemBonus(); 	break;
				case TitanicConstants.nMysteryDrawingPickemBonusIndex:		UpdateMysteryFeatureDrawingPickemBonus(); 	break;				
				case TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex:	UpdateWheelBonus(); 						break;
				case TitanicConstants.nSafeBonusIndex:						UpdateSafeBonus(); 							break;
				case TitanicConstants.nPickupBonusIndex:					UpdatePickupBonus(); 						break;
				case TitanicConstants.nWheelCashoutBonusIndex:				UpdateWheelCashoutBonus(); 					break;
				case TitanicConstants.nHotoPickBonusIndex:					UpdateHotoPickBonus(); 						break;
				case TitanicConstants.nHotoExpandingSymbolBonusIndex:		UpdateHotoExpandingSymbolBonus(); 			break;
				case TitanicConstants.nHotoTallyAndTransOutBonusIndex:		UpdateHotoTallyBonus(); 					break;
				case TitanicConstants.nMicWaitToStartBonusIndex:			UpdateMicWaitToStartBonus(); 				break;
				case TitanicConstants.nMicClockAwardBonusIndex:				UpdateClockLandingsBonus(); 				break;
				case TitanicConstants.nMicTallyAndTransitionOutIndex:		UpdateMicTallyBonus(); 						break;
				case TitanicConstants.nMicFiveOfAKindBonusIndex:			UpdateFiveOfAKindBonus(); 					break;
			}
		}
		#endregion
		
		/// <summary>
		/// Chooses the mystery feature for this spin, then stages any reel effects it needs. A
		/// cheat index other than -1 overrides the math result, and -1 means no cheat is set. The
		/// choice stays in iCurrentMysteryFeature for the later symbol swap and cleanup.
		/// </summary>
		private void DoMysteryFeaturePrepWork()
		{
			bool willWheelBonusOccur = WillWheelBonusOccurThisSpin();

			//If cheat, we want to use the cheat, and if we are not, then we use real value
			iCurrentMysteryFeature = GetCheatingMysteryFeatureIndex(willWheelBonusOccur);
			
			if (iCurrentMysteryFeature == -1)
			{
				iCurrentMysteryFeature = GetMysteryFeatureIndex(willWheelBonusOccur);
			}
				
			DoSpecificMysteryFeaturePrepWork(iCurrentMysteryFeature);
		}
				
		private void DoSpecificMysteryFeaturePrepWork(int iFeature)
		{
			// Only wild reels and scattered wilds have prep work; any other feature index does
			// nothing here.
			switch (iFeature)
			{
				case TitanicConstants.nFeatureWildReels:		DoWildReelsPrepWork();		break;
				case TitanicConstants.nFeatureScatteredWilds:	DoScatteredWildsPrepWork();	break;
			}
		}

		private void QueueMysteryFeatureBannerAction(int iTile, float fFadeStartTime, float fMoveStartTime,
														PhantomSprite bannerSprite,
														float fStartFade, float fEndFade, 
														PhantomPoint startPos, PhantomPoint endPos,
														float fFadeDuration, float fMoveDuration)
		{
			// Sets the banner tile and queues a fade and a move, each with its own start time and
			// duration. In insta spins nothing changes, not even the tile.
			if (!bInstaSpinsEnabled)
			{
				bannerSprite.SetCurrentTile(iTile);
				bannerSprite.QueueFade(fFadeStartTime, fStartFade, fEndFade, fFadeDuration);
				bannerSprite.QueueMove(fMoveStartTime, startPos, endPos, fMoveDuration);
			}
		}

		private bool IsSpinDelaying()
		{		
			// Always returns false.
			return false; 
		}

		protected override void HandleShowWinningLine(SlotEvent e)
		{
			/* This overriding function exists to call a special animation when wilds occur on paylines, only done during free
			 * spins */
			if (DoingMicSpins())
			{
				SlotEventShowWinningLine showWinningLine = e as SlotEventShowWinningLine;
				
				if (showWinningLine != null)
				{
					WinningLineInfo payline = showWinningLine.winningLines.At(showWinningLine.currentShowingIndex);
					
					if (IsThereAtLeastOneLockedWildInPayline(payline))
					{
						ShowLockedWildPaylineAnimation(payline);
					}
				}
			}
		}

		/// <summary>
		/// Starts overlays only on cells that form the win: the first winningSymbolCount reels,
		/// each at the row the payline shape gives for that reel, and only where isALockedWild
		/// marks that cell. Example: a winning count of 3 with shape rows 1, 0, 2 checks cells
		/// [0][1], [1][0] and [2][2].
		/// </summary>
		void ShowLockedWildPaylineAnimation(WinningLineInfo payline)
		{
			int[] payLineShape = pPaylineConfiguration.GetPaylineShapes()[payline.paylineIndex];
			
			float now = PhantomUtil.PhantomGetTimeMS();
			
			for (int iReel = 0; iReel < payline.winningSymbolCount; iReel++)
			{
				int iRow = payLineShape[iReel];
				
				if (isALockedWild[iReel][iRow])
				{
					pSprites_LockWildsOnPaylines[iReel][iRow].QueueStartAnimation(now);
				}
			}
		}
		
		int GetStartFrameForLockedOverlay(int iRow)
		{
			// The middle payline row gets frame 8; every other row gets frame 7.
			return (iRow == TitanicConstants.nPaylineMiddleRow ? 8 : 7);
		}
		
		/// <summary>
		/// A null symbol list counts as no locked wild. Otherwise the method returns true on the
		/// first symbol whose index is the 2x wild.
		/// </summary>
		bool IsThereAtLeastOneLockedWildInPayline(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> paylineSymbols = payline.GetSymbolsInPayline();
			
			if (paylineSymbols == null)
			{
				return false;
			}

			for (int i = 0; i < paylineSymbols.Size(); i++)
			{
				HydraSymbol symbol = paylineSymbols.At(i);

				if (symbol.GetIndex() == TitanicConstants.nHydraSymbolIndex2xWild)
				{
					return true;
				}
			}
			
			return false;
		}
		
		/* All the other processing is done at the payout finish for this stuff */
		void HandlePayoutFinished(SlotEvent e)
		{
			// restart OST
			StartStoryboardMusic(1000.0f);
		}

		/// <summary>
		/// Switches the sprite to tile iIndex at once and returns an elapsed time of 0, because the
		/// end time equals the start time.
		/// </summary>
		private float SwitchInfotext(PhantomSprite pSprite, float fStartTime, int iIndex)
		{
			float fFadeTime = fStartTime;

			pSprite.SetCurrentTile(iIndex);
			return (fFadeTime - fStartTime);
		}

		/// <summary>
		/// Changes nothing and also returns 0, matching the signature and result of SwitchInfotext.
		/// </summary>
		private float DoNothing(PhantomSprite pSprite, float fStartTime, int iIndex)
		{
			float fFadeTime = fStartTime;
			return (fFadeTime - fStartTime);
		}

		/// <summary>
		/// Cleanup follows the feature stored by DoMysteryFeaturePrepWork; features other than wild
		/// reels and scattered wilds need none.
		/// </summary>
		private void CleanUpMysteryFeatures()
		{
			switch (iCurrentMysteryFeature)
			{
				case TitanicConstants.nFeatureWildReels:		DoWildReelsCleanup();		break;
				case TitanicConstants.nFeatureScatteredWilds:	DoScatteredWildsCleanup();	break;
			}
		}

		/// <summary>
		/// Fades the wild-reels reel plate from its current level over 250 ms and hides every
		/// passing and landing overlay at once with a zero-length fade from 1. The banner step runs
		/// even in insta spins: its move is skipped there, but the infotext re-enable is still
		/// queued.
		/// </summary>
		private void DoWildReelsCleanup()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled)
			{
				pSprite_M_FullReelWildsReelplate.QueueFade(fNow, pSprite_M_FullReelWildsReelplate.GetFadeLevel(), 0.0f, 250.0f);

				for (int i = 0; i < pSprites_M_FullReelWildsOverlaysPassing.Length; i++)
				{
					pSprites_M_FullReelWildsOverlaysPassing[i].QueueFade(fNow, 1.0f, 0.0f, 0.0f);
					pSprites_M_FullReelWildsOverlaysLanding[i].QueueFade(fNow, 1.0f, 0.0f, 0.0f);
				}
			}
			
			MoveMysteryFeatureBannerOffscreenAndRestoreInfotext();
		}

		private void DoScatteredWildsCleanup()
		{
			// With fTotalFeatureDur at 700 ms, the black overlay fades from half level to 0 over
			// 2100 ms. The scattered wilds overlay fades out over 700 ms and its animation stops
			// at now + 700. In insta spins none of this is queued, including the banner and
			// infotext step.
			float fTotalFeatureDur = 700.0f;
			
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_M_BlackOverlay.QueueFade(fNow, fBackdropOverlayFadeHalf, 0.0f, fTotalFeatureDur * 3);
				
				pSprite_ScatteredWildsOverlay.QueueFade(fNow, fOverlayFadeMax, 0.0f, fTotalFeatureDur);
				fNow += fTotalFeatureDur;
			
				pSprite_ScatteredWildsOverlay.QueueStopAnimation(fNow);
				
				MoveMysteryFeatureBannerOffscreenAndRestoreInfotext();
			}
		}
		
		/// <summary>
		/// Applies the feature's symbol changes to the base reels. For wild reels the full-reel
		/// overlays are then slid off, since the reels themselves now hold wilds.
		/// </summary>
		private void DoMysteryFeatureClearOverlaysAndSetSymbolTypes()
		{
			switch (iCurrentMysteryFeature)
			{
				case TitanicConstants.nFeatureWildReels:
					SetWildReelSymbols();
					AnimateWildReelOverlaysOffReels();
					break;
				
				case TitanicConstants.nFeatureScatteredWilds:
					SetScatteredWildsSymbols();
					break;
			}
		}

		/// <summary>
		/// The banner slides from its on tile to its off tile over 500 ms starting now, then its
		/// zero-length fade at now + 500 hides it. The base infotext is re-enabled at that same
		/// moment, in insta spins too.
		/// </summary>
		private void MoveMysteryFeatureBannerOffscreenAndRestoreInfotext()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled)
			{
				QueueMysteryFeatureBannerAction(	TitanicConstants.nMysteryFeatureBannerNormalSpinTile,
													fNow + 500, fNow,
													pSprite_M_MysteryFeatureBanner,
													1.0f, 0.0f,
													pAssetMap_Titanic.pCoords.GetMidPoint(TitanicConstants.nMysteryFeatureBannerOnTile), 
													pAssetMap_Titanic.pCoords.GetMidPoint(TitanicConstants.nMysteryFeatureBannerOffTile),
													0.0f, 500.0f);
			}

			QueueSetBaseInfotextEnabled(fNow + 500, true);
		}

		private bool DidBaseReelSetTriggerWheelBonus()
		{
			// Needs exactly nBonusSymbolsToTriggerMysteryWheelBonus bonus symbols, so more or
			// fewer do not count, and only while base reel set 0 is current.
			return (nBonusSymbolsLanded == TitanicConstants.nBonusSymbolsToTriggerMysteryWheelBonus && iCurrentReelSet == 0);
		}

		/// <summary>
		/// Accepts the same two features as ShouldMysteryFeatureBonusLineBeAttachedToReelset.
		/// </summary>
		private bool DoesCurrentMysteryFeatureTriggerAPrePayBonus(int iFeature)
		{
			switch (iFeature)
			{
				case TitanicConstants.nFeatureJackpotPickem:
				case TitanicConstants.nFeatureNoMysteryWheelBonusSpin:
					return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Draws wheel stops from the math model in order until one is a feature wedge (HOTO pick,
		/// mystery change, pick up or safe) or the list holds 9 stops, and the last stop decides
		/// the bonus ID. Example: stops credit, credit, safe leave 3 entries and return
		/// nSafeBonusIndex. Nine credit stops in a row end on a credit and return the wheel cashout
		/// ID. An active wheel cheat replaces the whole list.
		/// </summary>
		private int DoWheelBonusPrepWork()
		{
			pList_WheelBonusPrizes.Clear();
			int iPrizeIndex = 0;
			
			int iCurrentPrize = -1;
			
			TitanicMathModel tMathModel = mathModel as TitanicMathModel;

			while (DidWheelPrizeResultInASpin(iCurrentPrize) && pList_WheelBonusPrizes.Size() < 9) // max of 8 spin results on wheel wedges
			{
				iCurrentPrize = tMathModel.GetWheelStop(iPrizeIndex++);
				pList_WheelBonusPrizes.Add(iCurrentPrize);
			}
			
			// Cheat flags and the cheat spin count are cleared once they are used, so a cheat
			// applies to one wheel bonus.
			if (IsCheatingAWheelBonus())
			{
				SetWheelCheatPrize();
				ResetAllWheelCheats();
				ResetSpinCountCheat();
			}
		
			return GetWheelBonusIdFromPrize(pList_WheelBonusPrizes.Last());
		}

		/// <summary>
		/// Zeroes the cheat spin count and updates its cheat window label to match.
		/// </summary>
		void ResetSpinCountCheat()
		{
			nCheatSpins = 0;
			pCheatWindow.SetCheatText(iCheatExtraSpinsIndex, "Wheel Spins - 0");
		}

		bool IsCheatingAWheelBonus()
		{
			return ((bIsCheatingWheelHoto) ||
					(bIsCheatingWheelMIC) ||
					(bIsCheatingWheelPickUp) ||
					(bIsCheatingWheelSafe));
		}

		/// <summary>
		/// Rebuilds the prize list as nCheatSpins random credit wedges followed by one feature
		/// wedge. The post-decrement loop adds exactly nCheatSpins entries and leaves the count at
		/// -1, which ResetSpinCountCheat sets back to 0. Example: a count of 3 gives three random
		/// credit stops, then the flagged feature wedge. At a count of 9 or more, no feature wedge
		/// is added and the last stop is a credit.
		/// </summary>
		void SetWheelCheatPrize()
		{
			pList_WheelBonusPrizes.Clear();
			
			while (0 < nCheatSpins--)
			{
				pList_WheelBonusPrizes.Add(iWheelCreditIndices[UnityEngine.Random.Range(0, iWheelCreditIndices.Length)]);
			}
			
			if (pList_WheelBonusPrizes.Size() < 9)
			{
				// Only one feature wedge is added. If several cheat flags are set, safe takes
				// priority, then pick up, then mystery change, then HOTO pick.
				if (bIsCheatingWheelSafe)
				{
					pList_WheelBonusPrizes.Add(TitanicConstants.nWheelIndex_Safe);
				}
				else if (bIsCheatingWheelPickUp)
				{
					pList_WheelBonusPrizes.Add(TitanicConstants.nWheelIndex_PickUp);
				}
				else if (bIsCheatingWheelMIC)
				{
					pList_WheelBonusPrizes.Add(TitanicConstants.nWheelIndex_MysteryChange);
				}
				else if (bIsCheatingWheelHoto)
				{
					pList_WheelBonusPrizes.Add(TitanicConstants.nWheelIndex_HotoPick);
				}
			}
		}

		private int GetWheelBonusIdFromPrize(int iPrizeId)
		{
			// Feature wedges map to their bonus IDs; any other stop value is treated as cash and
			// gives the wheel cashout ID.
			switch (iPrizeId)
			{
				case TitanicConstants.nWheelIndex_HotoPick:
					return 104;

				case TitanicConstants.nWheelIndex_MysteryChange:
					return TitanicConstants.nMicFreeSpinsBonusIndex;

				case TitanicConstants.nWheelIndex_PickUp:
					return TitanicConstants.nPickupBonusIndex;
					
				case TitanicConstants.nWheelIndex_Safe:
					return TitanicConstants.nSafeBonusIndex;
			}
			
			//Cash
			return TitanicConstants.nWheelCashoutBonusIndex;
		}

		private bool DidWheelPrizeResultInASpin(int iPrize)
		{
			// True for any prize that is not one of the four feature wedges, so credit stops keep
			// the wheel drawing.
			return !(iPrize == TitanicConstants.nWheelIndex_HotoPick ||
					 iPrize == TitanicConstants.nWheelIndex_MysteryChange ||
					 iPrize == TitanicConstants.nWheelIndex_PickUp ||
					 iPrize == TitanicConstants.nWheelIndex_Safe);
		}

		/// <summary>
		/// Stops reel 0 of the base set after fMysteryWildReelsFirstSpinStopDelay. Then, from now
		/// plus the effects start delay, it hides the base infotext, fades the wild-reels reel
		/// plate in to the free-game plate alpha and brings the banner in. iMysteryWildReels must
		/// be filled before SetupWildReelPassAndLandEffects runs, because that method reads it.
		/// </summary>
		private void DoWildReelsPrepWork()
		{
			// Stop first reel here, after one of the b1 symbols lands
			pListReelSets.At(0).StopReel(0, fMysteryWildReelsFirstSpinStopDelay);

			float fNow = PhantomUtil.PhantomGetTimeMS() + fMysteryWildReelsEffectsStartDelay;

			// Show banner and black overlay
			QueueSetBaseInfotextEnabled(fNow, false);
			
			pSprite_M_FullReelWildsReelplate.QueueFade(fNow, 0.0f, TitanicConstants.fFGReelPlateAlpha, fMysteryWildReelsReelplateFadeDuration);
		
			// The banner appears at full opacity at once, through a zero-length fade, and slides
			// from its off tile to its on tile over 500 ms.
			QueueMysteryFeatureBannerAction(TitanicConstants.nMysteryFeatureBannerNormalSpinTile, 
											fNow, fNow,
											pSprite_M_MysteryFeatureBanner,
											0.0f, 1.0f,
											pAssetMap_Titanic.pCoords.GetMidPoint(TitanicConstants.nMysteryFeatureBannerOffTile), 
											pAssetMap_Titanic.pCoords.GetMidPoint(TitanicConstants.nMysteryFeatureBannerOnTile),
											0.0f, 500.0f);

			iMysteryWildReels = GetReelsForWildReelsMysteryFeature();
			
			if (!bInstaSpinsEnabled)
			{
				SetupWildReelPassAndLandEffects();
			}
		}
		
		/// <summary>
		/// Builds the effect timeline. Every reel's passing overlay plays twice in a shuffled reel
		/// order, one fTimeBetweenWildReelOverlayPasses apart, then each chosen wild reel lands one
		/// fTimeAfterPassesUntilWildReelOverlaysLand apart. Example: with 5 reels, a 100 ms step, a
		/// 400 ms landing gap and start T, passes start at T through T + 900. The first landing is
		/// at T + 1400 and the second at T + 1800, each shining 250 ms after it lands.
		/// </summary>
		private void SetupWildReelPassAndLandEffects()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS() + fMysteryWildReelsEffectsStartDelay + fMysteryWildReelsFirstWildPassDelay;

			int nTimesOverlayPass = 2;

			PhantomArrayList<int> queue = new PhantomArrayList<int>();

			HydraReelSet set = pListReelSets.At(0);

			for (int i = 0; i < set.GetNumberOfReels(); i++)
			{
				queue.PushBack(i);
			}

			// Shuffling only changes the order in which reels show their passing overlay; every
			// reel still appears once per pass.
			for (int i = 0; i < 20; ++i)
			{
				queue.Shuffle();
			}
			
			for (int i = 0; i < pSprites_M_FullReelWildsOverlaysPassing.Length; i++)
			{
				// Passing overlays are rewound to their first tile before their fades and
				// animations are queued.
				pSprites_M_FullReelWildsOverlaysPassing[i].SetCurrentTile(0);
			}
			
			float fTime = fNow;

			//First, we have nTimesOverlayPass passes of the wild reel symbols
			//Reel plates S1 - S5
			for (int i = 0; i < nTimesOverlayPass; i++)
			{
				for (int j = 0; j < queue.Size(); j++)
				{
					int iReel = queue.At(j);

					pSprites_M_FullReelWildsOverlaysPassing[iReel].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprites_M_FullReelWildsOverlaysPassing[iReel].QueueStartAnimation(fTime);
					
					fTime += fTimeBetweenWildReelOverlayPasses;
				}
			}
			
			//Then, we have all the reel overlays pour onto the wild reels
			//Reel big wild overlays
			fTime += fTimeAfterPassesUntilWildReelOverlaysLand;

			for (int i = 0; i < iMysteryWildReels.Length; i++)
			{
				int iReel = iMysteryWildReels[i];
			
				pSprites_M_FullReelWildsOverlaysLanding[iReel].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprites_M_FullReelWildsOverlaysLanding[iReel].QueueStartAnimation(fTime);
				
				//Then, we have all the wild sprites shine at once, ending with sound effect!
				//Wild sprites on reels overlay
				float fShineTime=fTime+250;
				// Each landing reel gets its shine overlay and hit sound 250 ms after its landing
				// overlay starts.
				pSprites_M_FullReelWildsOverlays[iReel].QueueFade(fShineTime, 0.0f, 1.0f, 0.0f);
				pSprites_M_FullReelWildsOverlays[iReel].QueueStartAnimation(fShineTime);
				pSprite_Sounds.QueuePlaySound(fShineTime, pAssetMap_Sounds.pSample_TI_MysteryWildReels_Hit);
				
				fTime += fTimeAfterPassesUntilWildReelOverlaysLand;
			}
		}
		
		/// <summary>
		/// On each chosen wild reel of the base set, replaces every visible symbol (rows 1 through
		/// the visible count) with its 1x wild variant.
		/// </summary>
		private void SetWildReelSymbols()
		{
			HydraReelSet set = pListReelSets.At(0);

			for (int i = 0; i < iMysteryWildReels.Length; i++)
			{
				for (int j = iMysteryWildReels[i], k = 1; k <= set.GetNumberOfVisibleRowsForReel(j); k++)
				{
					int thisSymbol = set.GetSymbolImageIndex(j, k);

					thisSymbol = GetAppropriate1xWildIndexForSymbol(thisSymbol);

					set.SetSymbolType(j, k, thisSymbol);
				}
			}
		}

		private int GetAppropriate1xWildIndexForSymbol(int iSymbolIndex)
		{
			int iIndex = TitanicConstants.nHydraSymbolIndex1xWild;

			// 2x blue and 2x white map to their 1x variants; every other symbol maps to the plain
			// 1x wild.
			switch (iSymbolIndex)
			{
				case TitanicConstants.nHydraSymbolIndex2xBLUE: 		iIndex = TitanicConstants.nHydraSymbolIndex1xBLUE;		break;
				case TitanicConstants.nHydraSymbolIndex2xWHITE: 	iIndex = TitanicConstants.nHydraSymbolIndex1xWHITE;		break;
			}

			return iIndex;
		}

		private int GetAppropriate2xWildIndexForSymbol(int iSymbolIndex)
		{
			int iIndex = 15;

			// Same mapping as the 1x version but with literal results: 2x blue gives 16, 2x white
			// gives 17, and anything else gives 15.
			switch (iSymbolIndex)
			{
				case TitanicConstants.nHydraSymbolIndex2xBLUE: 		iIndex = 16;		break;
				case TitanicConstants.nHydraSymbolIndex2xWHITE: 	iIndex = 17;		break;
			}

			return iIndex;
		}

		/// <summary>
		/// Acts on every full-reel wild overlay, not only the reels chosen this spin. Each one
		/// moves one unit in y from its current position over fWildReelOverlayMoveDuration. It is
		/// then hidden at once and snapped back to its starting position, ready for its next use.
		/// </summary>
		private void AnimateWildReelOverlaysOffReels()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled)
			{
				for (int i = 0; i < pSprites_M_FullReelWildsOverlays.Length; i++)
				{
					PhantomPoint onPos = pSprites_M_FullReelWildsOverlays[i].GetMidPosition();
					PhantomPoint offPos = onPos.Clone(); offPos.y++;
				
					pSprites_M_FullReelWildsOverlays[i].QueueMove(fNow, onPos, offPos, fWildReelOverlayMoveDuration);
				
					float fVanishTime = fNow + fWildReelOverlayMoveDuration;
				
					pSprites_M_FullReelWildsOverlays[i].QueueFade(fVanishTime, 1.0f, 0.0f, 0.0f);
					pSprites_M_FullReelWildsOverlays[i].QueueMove(fVanishTime, offPos, onPos, 0);
				}
			}
		}
		
		/// <summary>
		/// Runs the old substate's exit and the new substate's enter at the same timestamp, then
		/// stores the new substate. In insta spins, entering wait-for-pick clicks a random enabled
		/// pick'em object automatically. The retry loop needs at least one of the first
		/// nDrawingPickemCount objects to be enabled, or it never ends.
		/// </summary>
		private void SwitchToDrawingSubstate(int iSubstateToBecome)
		{		
			float fNow = PhantomUtil.PhantomGetTimeMS();

			ExitCurrentDrawingSubstate(iSubstateToBecome, iBonusSubstate, fNow);
			EnterNewDrawingSubstate(iSubstateToBecome, iBonusSubstate, fNow);
			
			iBonusSubstate = iSubstateToBecome;
			
			if (bInstaSpinsEnabled)
			{
				if (iBonusSubstate == TitanicConstants.nBonusSubstateWaitForPick)
				{
					int iRandomPickemIndex;
				
					do 
					{
						iRandomPickemIndex = UnityEngine.Random.Range(0, nDrawingPickemCount);
					} while (!pList_PickemObjects.At(iRandomPickemIndex).GetButtonEnabled());
				
					pList_PickemObjects.At(iRandomPickemIndex).Handle_AutomatedClick();
				}
			}
		}
		
		/// <summary>
		/// Each exit handler receives the substate being entered; a previous substate with no case
		/// runs no exit.
		/// </summary>
		private void ExitCurrentDrawingSubstate(int iSubstateToBecome, int iPreviousSubstate, float fTime)
		{
			switch (iPreviousSubstate)
			{
				case TitanicConstants.nBonusSubstateIntroMovie:		ExitDrawingIntroMovieState(iSubstateToBecome, fTime);	break;
				case TitanicConstants.nBonusSubstateSetup:			ExitDrawingSetupState(iSubstateToBecome, fTime);		break;
				case TitanicConstants.nBonusSubstateWaitForPick:	ExitDrawingWaitForPickState(iSubstateToBecome, fTime);	break;
				case TitanicConstants.nBonusSubstateRevealPick:		ExitDrawingRevealPickState(iSubstateToBecome, fTime);	break;
				case TitanicConstants.nBonusSubstateEvaluate:		ExitDrawingEvaluatePickState(iSubstateToBecome, fTime);	break;
				case TitanicConstants.nBonusSubstateWinHighlight:	ExitDrawingHighlightWinState(iSubstateToBecome, fTime);	break;
				case TitanicConstants.nBonusSubstateTally:			ExitDrawingTallyState(iSubstateToBecome, fTime);		break;
				case TitanicConstants.nBonusSubstateExit:			ExitDrawingExitState(iSubstateToBecome, fTime);			break;
			}
		}
		
		/// <summary>
		/// Each enter handler receives the previous substate, except the intro movie handler, which
		/// is passed the target substate itself.
		/// </summary>
		private void EnterNewDrawingSubstate(int iSubstateToBecome, int iPreviousSubstate, float fTime)
		{
			switch (iSubstateToBecome)
			{
				case TitanicConstants.nBonusSubstateIntroMovie:		EnterDrawingIntroMovieState(iSubstateToBecome, fTime);	break;
				case TitanicConstants.nBonusSubstateSetup:			EnterDrawingSetupState(iPreviousSubstate, fTime);		break;
				case TitanicConstants.nBonusSubstateWaitForPick:	EnterDrawingWaitForPickState(iPreviousSubstate, fTime);	break;
				case TitanicConstants.nBonusSubstateRevealPick:		EnterDrawingRevealPickState(iPreviousSubstate, fTime);	break;
				case TitanicConstants.nBonusSubstateEvaluate:		EnterDrawingEvaluatePickState(iPreviousSubstate, fTime);	break;
				case TitanicConstants.nBonusSubstateWinHighlight:	EnterDrawingHighlightWinState(iPreviousSubstate, fTime);	break;
				case TitanicConstants.nBonusSubstateTally:			EnterDrawingTallyState(iPreviousSubstate, fTime);		break;
				case TitanicConstants.nBonusSubstateExit:			EnterDrawingExitState(iPreviousSubstate, fTime);			break;
			}
		}
	}
}
