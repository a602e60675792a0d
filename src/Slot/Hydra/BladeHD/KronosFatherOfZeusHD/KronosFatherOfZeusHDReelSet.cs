/*
 * Extends the Hydra reel set so that paylines pay in both directions and winning lines cycle on
 * screen in its own way. DoPaylinePayouts checks each bet payline left to right through the base
 * SetPaylinePayout, then right to left through SetReversePayout, which adds at most one reversed
 * WinningLineInfo per payline. Winning lines are stored in pCurrentWinningLines, or in
 * pListDummyPaylines while bCalculatingFreeSpinWinOffset is set. SetPaylinesToCycle shows the
 * first line and resets the cycle. UpdatePaylineCycle moves to the next line each time the cycle
 * timer's queued action completes, and after showing a zero-credit line it drops that line unless
 * the debug stay flag is set.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD
{
	public class KronosFatherOfZeusHDReelSet : HydraReelSet
	{

		/// <summary>
		/// Set when the line shown has credits or no payline renderer exists, and it halves that
		/// line's wait. UpdatePaylineCycle only ever sets it, so within one cycle it stays true
		/// until SetPaylinesToCycle clears it.
		/// </summary>
		private bool bShowSingleLinePay;
		/// <summary>
		/// When true, UpdatePaylineCycle keeps zero-credit lines in the list after showing them.
		/// </summary>
		private bool bCheatTotalPaylinesStay;

		public KronosFatherOfZeusHDReelSet() : base()
		{
		}

        /// <summary>
        /// DEBUG cheat to keep paylines on after payout.
        /// </summary>
		public void SetTotalPaylinesStay(bool stay)
		{
			bCheatTotalPaylinesStay = stay;
		}

		public override void DoPaylinePayouts()
		{
			int i, ii;
			int maxSize												= 0;
			PhantomArrayList<HydraSymbol> symbols					= null;

			List<SlotSymbolPosition> positions						= new List<SlotSymbolPosition>();

			PhantomArrayList<WinningLineInfo> lines					= GetWinningLineList();

			// Any-way-pay games are handed off entirely; otherwise only the first
			// m_iPaylinesBetCount paylines are checked, each one forward and then reversed.
			if (bIsAnyWayPay)
			{
				DoAnywayPayPayouts();
			}
			else
			{
				for (i = 0; i < pActivePaylinesShapes.Length; i++)
				{
					if ( i < m_iPaylinesBetCount)
					{
						// regular paylines pay left to right
						positions			 			= new List<SlotSymbolPosition>();
						symbols				 			= new PhantomArrayList<HydraSymbol>();

						for (ii = 0; ii < pActivePaylinesShapes[i].Length; ii ++)
						{
							symbols.Add(GetHydraSymbolImage(ii, pActivePaylinesShapes[i][ii]));
							positions.Add(new SlotSymbolPosition(ii, pActivePaylinesShapes[i][ii]));
						}

						SetPaylinePayout(symbols, i);

						// A list size above maxSize means the payout just added a line; the
						// backward scan finds the newest line for this payline and attaches the
						// cell positions. For example, if the size is 2 and payline 5 adds a line,
						// the size 3 exceeds maxSize 2, and the last entry with paylineIndex 5
						// gets these positions.
						if (lines.Size() > 0 && maxSize < lines.Size())
						{
							maxSize 					= lines.Size();

							for (int j = lines.Size() - 1; j > -1; j--)
							{
								if (lines.At(j).paylineIndex == i)
								{
									lines.At(j).SetSlotSymbolPositionsForWinningSymbols(positions);
									break;
								}
							}
						}

						// pay reversed
						positions			 			= new List<SlotSymbolPosition>();
						symbols				 			= new PhantomArrayList<HydraSymbol>();

						// Walks from the last reel to reel 0, so symbols[0] and positions[0] are
						// both the rightmost cell and stay aligned.
						for (ii = pActivePaylinesShapes[i].Length - 1; ii >= 0; ii --)
						{
							symbols.Add(GetHydraSymbolImage(ii, pActivePaylinesShapes[i][ii]));
							positions.Add(new SlotSymbolPosition(ii, pActivePaylinesShapes[i][ii]));
						}

						SetReversePayout(symbols, i);

						if (lines.Size() > 0 && maxSize < lines.Size())
						{
							maxSize 					= lines.Size();

							for (int j = lines.Size() - 1; j > -1; j--)
							{
								if (lines.At(j).paylineIndex == i)
								{
									lines.At(j).SetSlotSymbolPositionsForWinningSymbols(positions);
									break;
								}
							}
						}
					}
				}

				// Re-sorts, then stores the list in whichever list belongs to the current mode.
				SetWinningLineList(ReSortWinningLines(lines));
			}
		}

		/// <summary>
		/// Scores a regular-symbol run and a wild-only run in one pass over the reversed symbols,
		/// then records the better qualifying win.
		/// </summary>
		private void SetReversePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
		{
			PhantomArrayList<HydraSymbol> av		 = paylineSymbols;
			int i;
			HydraSymbol paying				 		 = new HydraSymbol(-1, null, 0.0f, 0.0f);
			HydraSymbol payingWild			 		 = new HydraSymbol(-1, null, 0.0f, 0.0f);
			HydraSymbol payingAny			 		 = new HydraSymbol(-1, null, 0.0f, 0.0f);
			HydraSymbol current			 	 		 = null;

			bool checkSymbol				 		 = true;
			bool checkWild					 		 = true;
			bool checkAny					 		 = false;

			int count						 		 = 0;
			int countWild					 		 = 0;
			int countAny					 		 = 0;

			for (i = 0; i < av.Size(); i++)
			{
				current						 		= av.At(i);

				if (checkSymbol)
				{
					if (paying.GetIndex() != -1)
					{
						// A tall symbol that belongs to the paying symbol also extends the run.
						if (current.GetIndex() == paying.GetIndex() || paying.SymbolIsTallSymbol(current.GetIndex()))
						{
							count++;
						}
						else if (current.SymbolIsWild() && paying.WildsCountAsThis())
						{
							count++;
						}
						else
						{
							checkSymbol		 		= false;
						}
					}
					else
					{
						// The first non-wild symbol sets count to i + 1, so leading wilds count
						// toward it: W W K gives 3 of K, but only if K accepts wilds
						// (WildsCountAsThis) or no wilds came first. A scatter, or a symbol
						// without a normal pay, ends the regular run.
						if (!current.SymbolIsWild())
						{
							if (!current.IsScatterSymbol() && current.HasNormalPay())
							{
								if (countWild == 0 || current.WildsCountAsThis())
								{
									count	 		= i + 1;
									paying			= av.At(i);
								}
								else
								{
									checkSymbol = false;
								}
							}
							else
							{
								checkSymbol		 	= false;
							}
						}
					}
				}

				if (checkWild)
				{
					if (payingWild.GetIndex() != -1)
					{
						if (current.SymbolIsWild())
						{
							if (current.GetIndex() == payingWild.GetIndex() || payingWild.WildsCountAsThis() || payingWild.SymbolIsTallSymbol(current.GetIndex()))
							{
								countWild++;
							}
							else
							{
								checkWild	 		= false;
							}
						}
						else
						{
							checkWild		 		= false;
						}
					}
					else
					{
						// The wild-only run needs a wild in the first position. A non-wild at i =
						// 0 ends it at once, so countWild only ever counts leading wilds.
						if (current.SymbolIsWild())
						{
							countWild				= i + 1;
							payingWild				= av.At(i);
						}
						else
						{
							checkWild		 		= false;
						}
					}
				}

				if (checkAny)
				{
					if (payingAny.GetIndex() != -1)
					{
						if (payingAny.SymbolCountsAsSymbol(current.GetIndex()))
						{
							countAny				= countAny + 1;
						}
						else if (current.SymbolIsWild() && payingAny.WildsCountAsThis())
						{
							countAny				= countAny + 1;
						}
						else
						{
							checkAny		 		= false;
						}
					}
					else
					{
						if (!current.SymbolIsWild() || current.IsAnyPaySymbol())
						{
							if (!current.IsScatterSymbol() && current.HasAnyPay())
							{
								if (countWild == 0 || current.WildsCountAsThis() || payingWild.SymbolCountsAsSymbol(current.GetIndex()))
								{
									countAny				= i + 1;
									payingAny				= av.At(i);
								}
								else
								{
									checkAny		 		= false;
								}
							}
							else
							{
								checkAny		 			= false;
							}
						}
					}
				}

				// Leaves the loop once every run it is tracking has ended.
				if (!(checkSymbol || checkWild || checkAny))
				{
					break;
				}
			}

			long finalPay							= 0;
			long finalPayWild						= 0;
			long finalPayAny						= 0;

			int multiplier							= 1;
			int multiplierWild						= 1;
			int multiplierAny						= 1;

			// A run shorter than the payline uses the multiplier from the line's symbols; a
			// full-length run uses it only if the symbol asks for it with max pay. For example, 5
			// of 5 without that flag pays its base value × 1.
			if (paying.GetSymbolPay(count) > 0)
			{
				if (count != av.Size() || paying.GetUsesMultiplierWithMaxPay())
				{
					multiplier						= GetMultiplierForPayline(av, count);
				}

				finalPay							= paying.GetSymbolPay(count) * multiplier;
			}

			if (payingWild.GetWildOnlySymbolPay(countWild) > 0)
			{
				if (countWild != av.Size() || payingWild.GetUsesMultiplierWithMaxPay())
				{
					multiplierWild					= GetWildOnlyMultiplier(av, countWild);
				}

				finalPayWild						= payingWild.GetWildOnlySymbolPay(countWild) * multiplierWild;
			}

			if (payingAny.GetAnySymbolPay(countAny) > 0)
			{
				if (countAny != av.Size() || payingAny.GetUsesMultiplierWithMaxPay())
				{
					multiplierAny			    	= GetMultiplierForPayline(av, countAny);
				}

				finalPayAny							= payingAny.GetAnySymbolPay(countAny) * multiplierAny;
			}

			if (finalPayAny > 0 && finalPayAny >= finalPay && finalPayAny >= finalPayWild)
			{
				CreateNewReversedPayline(payingAny, countAny, multiplierAny, finalPayAny, av, payline);
				
				if ( !bCalculatingFreeSpinWinOffset )
				{
					SlotEventDispatcher.Broadcast( new SlotEventLinePay( payingAny.GetAnyPaySymbolRank() , countAny, true) );
					if( finalPayWild == finalPayAny && countWild > 0 )
						SlotEventDispatcher.Broadcast( new SlotEventLinePay(payingWild.GetSymbolRank(),countWild,true));
				}
			}
			else if (finalPay > 0 && finalPay >= finalPayAny && finalPay >= finalPayWild
				&& DoesSymbolHaveReversePayout(paying.GetIndex())
				&& DoesPreviousPaylineAllowAReversePayOfThisSymbol(paying.GetIndex(), payline))
			{
				// A regular win is chosen only if it at least equals the wild-only pay, its symbol
				// is in the reverse-pay set, and it does not repeat a full-length forward win on
				// this payline.
				CreateNewReversedPayline(paying, count, multiplier, finalPay, av, payline);
				
				if ( !bCalculatingFreeSpinWinOffset )
				{
					SlotEventDispatcher.Broadcast(new SlotEventLinePay(paying.GetSymbolRank(), count, true));
					// On a tie with the wild-only pay, an event for the wild run is also
					// broadcast.
					if( finalPayWild == finalPay && countWild > 0 )
						SlotEventDispatcher.Broadcast( new SlotEventLinePay(payingWild.GetSymbolRank(),countWild,true));
				}
			} 
			else if(finalPayWild > 0 && finalPayWild >= finalPay && finalPayWild >= finalPayAny
				&& DoesSymbolHaveReversePayout(payingWild.GetIndex())
				&& DoesPreviousPaylineAllowAReversePayOfThisSymbol(payingWild.GetIndex(), payline))
			{
				// Reached only when the regular branch did not qualify or paid less, so ties go to
				// the regular symbol.
				CreateNewReversedPayline(payingWild, countWild, multiplierWild, finalPayWild, av, payline);
				
				if ( !bCalculatingFreeSpinWinOffset )
				{
					SlotEventDispatcher.Broadcast( new SlotEventLinePay(payingWild.GetSymbolRank(),countWild,true) );
				}
			}
		}

		/// <summary>
		/// Refuses a reverse win only if the latest winning line is on the same payline, paid the
		/// same symbol, and spanned every reel, because that run covers the same cells in both
		/// directions. For example, a forward 5 of symbol 9 on 5 reels blocks a reversed 5 of 9,
		/// but a forward 3 of 9 does not.
		/// </summary>
		private bool DoesPreviousPaylineAllowAReversePayOfThisSymbol(int _iSymbolIndex, int _iPaylineIndex) {
			
			WinningLineInfo prevLineInfo = GetLastWinningLine();
			if (prevLineInfo == null) {
				return true;
			}

			if (prevLineInfo.paylineIndex != _iPaylineIndex) {
				return true;
			}

			bool isPrevArrowWinAndPastIsAnArrowToo = (prevLineInfo.GetWinningHydraSymbol().GetIndex() == _iSymbolIndex && prevLineInfo.winningSymbolCount == GetNumberOfReels());
			return !isPrevArrowWinAndPastIsAnArrowToo;
		}
		
		private WinningLineInfo GetLastWinningLine() {
			
			// Reads from the same list that SetWinningLineList writes to in the current mode.
			PhantomArrayList<WinningLineInfo> pList = bCalculatingFreeSpinWinOffset ? pListDummyPaylines : pCurrentWinningLines;
			if (pList == null) {
				return null;
			}

			if (pList.Size() == 0) {
				return null;
			}

			if (pList.Last() == null) {
				return null;
			}

			return pList.Last();
		}

		private void CreateNewReversedPayline(HydraSymbol pPayingSymbol, int iSymbolCount, int iMultiplier, long lCreditsWon, PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
		{
			WinningLineInfo newPayline	= new WinningLineInfo();

			newPayline.SetSymbolsInPayline(pList_PaylineSymbols);
			newPayline.AddWinningSymbol(pPayingSymbol.GetIndex());
			newPayline.SetWinningHydraSymbol(pPayingSymbol);
			newPayline.winningSymbolCount					= iSymbolCount;
			newPayline.winningLineType						= WinningLineTypes.NORMAL_PAYLINE;
			newPayline.paylineIndex							= iPaylineIndex;
			newPayline.isBackwardPayline					= true;

			int paylineMultiplier 							= 1;
			if ( PaylineUsesMultiplierForPayout(pList_PaylineSymbols, iPaylineIndex) )
			{
				paylineMultiplier							= GetMultiplierForPayout();
			}

			// Credits are the pay × the payline multiplier × the bet per line. For example, a pay
			// of 20, a payout multiplier of 2 and a bet of 3 give 120 credits. The stored
			// multiplier is the symbol multiplier × the payline multiplier.
			newPayline.creditsWon							= lCreditsWon * paylineMultiplier * m_iBetPerLine;
			newPayline.iPaylineMultiplier					= iMultiplier * paylineMultiplier;

			// Payline numbers in the text are 1-based.
			newPayline.text									= GetLinePayTextForPayline(iPaylineIndex + 1, newPayline.creditsWon, newPayline.iPaylineMultiplier);

			if (paylineRenderer != null)
			{
				newPayline.payboxColor						= GetPaylineColor(newPayline);
			}

			AddWinningLine(newPayline);
		}

		private bool DoesSymbolHaveReversePayout(int symID)
		{
			// Regular and wild-only reverse wins are awarded only for these symbol ids.
			return symID == 9 || symID == 14 || symID == 15 || symID == 16 || symID == 17;
		}

		private void SetWinningLineList(PhantomArrayList<WinningLineInfo> lines)
		{
			if (bCalculatingFreeSpinWinOffset)
			{
				pListDummyPaylines		= lines;
			}
			else
			{
				pCurrentWinningLines	= lines;
			}
		}

		/// <summary>
		/// Resets the cycle to index 0 and shows the first line at once. When rendering is
		/// constrained, every reel is set to constrained too.
		/// </summary>
		public override void SetPaylinesToCycle(float delay)
		{
			int i;
			float current			= PhantomUtil.PhantomGetTimeMS();
			bCyclePaylines			= true;
			fPaylineCycleDelay		= delay;
			
			iCurrentWinningLineIndex		= 0;
			bShownAllWinningPaylines		= false;

			bShowSingleLinePay				= false;

			if (!bRenderInvisibleSymbolsWhenPaylineCycling) {
				for (i = 0; i < pListReels.Size(); i ++) {
					if (!pListReels.At(i).ConstrainRendering) {
						pListReels.At(i).ConstrainRendering	= true;
					}
				}
			}

			float onToDhowMSToWaitWhenAlreadyRendered = fPaylineCycleDelay;

			// With no winning lines, only the state above changes and no timer action is queued.
			if (pCurrentWinningLines.Size() > 0) 
			{
				WinningLineInfo winningLine = pCurrentWinningLines.At(iCurrentWinningLineIndex);
				// Zero-credit lines are drawn by the renderer and get the full delay. Other lines
				// set bShowSingleLinePay and wait half: a delay of 2000 becomes 1000.
				if (paylineRenderer != null && winningLine.creditsWon == 0) 
				{
					paylineRenderer.Reset();
					paylineRenderer.CreatePayline(winningLine);
				} else {
					bShowSingleLinePay = true;
				}

				SetMessageText(winningLine.text, winningLine.payboxColor);
				pSprite_PaylineCycleTimer.ClearActionsQueue();
				pSprite_PaylineCycleTimer.QueueDummyAction(current, bShowSingleLinePay ? onToDhowMSToWaitWhenAlreadyRendered / 2 : onToDhowMSToWaitWhenAlreadyRendered);	
			}

			if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
			}
		}

		public override void UpdatePaylineCycle()
		{
			float current			= PhantomUtil.PhantomGetTimeMS();

			if (bCyclePaylines)
			{
				if (pSprite_PaylineCycleTimer.ActionsComplete()) 
				{
					WinningLineInfo _tWinningLine;
					if ( pCurrentWinningLines.Size() > 0 && iCurrentWinningLineIndex != -1 && iCurrentWinningLineIndex < pCurrentWinningLines.Size() ) 
					{
						_tWinningLine = pCurrentWinningLines.At(iCurrentWinningLineIndex);
						
						if (bStopSymbolAnimationsWhenCyclingPaylines)
						{
							_tWinningLine.StopSymbolAnimations();
						}
						
						// Removing the shown line shifts the later lines down. The decrement makes
						// the increment below land on the line that moved into the freed slot:
						// removing index 2 of 4 brings the index back to 1, and then to 2, which
						// is the former index 3.
						if (_tWinningLine.creditsWon == 0 && !bCheatTotalPaylinesStay) 
						{
							pCurrentWinningLines.RemoveAt(iCurrentWinningLineIndex);
							iCurrentWinningLineIndex--;
						}
					}

					iCurrentWinningLineIndex++;

					if ( bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
					{
						SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
					}

					// Past the end, no new timer action is queued, so no further line is
					// displayed.
					if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1) {
						bShownAllWinningPaylines	= true;
					}
				
					if (!bShownAllWinningPaylines) 
					{
						if (bShouldAnimateAllWinningSymbolsAtOnce) 
						{
							StartAllWinningSymbolAnimations(current);
						}

						_tWinningLine = pCurrentWinningLines.At(iCurrentWinningLineIndex);
						if (paylineRenderer != null && _tWinningLine.creditsWon == 0) 
						{
							_tWinningLine.SetAllWinningSymbolsToAnimate();
							paylineRenderer.Reset();
							paylineRenderer.CreatePayline(_tWinningLine);
						} else {
							// Once set here, the halved wait also applies to every later line in
							// this cycle.
							bShowSingleLinePay = true;
						}

						SetMessageText(_tWinningLine.text, _tWinningLine.payboxColor);
						
						float onToDhowMSToWaitWhenAlreadyRendered = fPaylineCycleDelay;
						pSprite_PaylineCycleTimer.QueueDummyAction(current, bShowSingleLinePay ? onToDhowMSToWaitWhenAlreadyRendered / 2 : onToDhowMSToWaitWhenAlreadyRendered);
					}
				}
			}
		}
	}
}
