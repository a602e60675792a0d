/*
 * Computes wins for a layout made of this main reel set plus a top reel set, whose reels are
 * counted only where their shoji door flag is open, and then cycles the winning lines on screen.
 * SetScatterPayout and CreateShojiAnypayWinningLine both read the main reels and the open top
 * reels, so SetTopReelSet and SetDoors must be called before any payout. DoPaylinePayouts decides
 * which paying symbols get an anyway-pays line. Each payout builds a WinningLineInfo, passes it to
 * AddWinningLine and broadcasts a slot event unless bCalculatingFreeSpinWinOffset is set.
 * SetPaylinesToCycle shows the first line, and UpdatePaylineCycle steps through the rest on a
 * timer, calling the attached bonus-animation callback for each line it shows.
 */
using UnityEngine;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    public class ShojiReelSet : HydraAnywayPayReelSet
    {
	    #region Member Variables
        /// <summary>
        /// One flag per top reel, indexed by top reel number. SetDoors stores the caller's array
        /// itself, so later changes the caller makes to it are seen here.
        /// </summary>
        private bool[]			        bOpenShojiDoors;
        /// <summary>
        /// Dereferenced without a null check by both payout paths, so SetTopReelSet must run before
        /// them.
        /// </summary>
        private HydraReelSet			pSetTop;

        /// <summary>
        /// Invoked without a null check each time a line is shown, so it must be attached before
        /// SetPaylinesToCycle runs.
        /// </summary>
        public DelegateSetBonusSymbolsAnimation setBonusSymbolAnimations;
        #endregion

        #region Member Classes
        public delegate void DelegateSetBonusSymbolsAnimation(  WinningLineInfo tempLine   );
        #endregion

        public ShojiReelSet()
        {

        }

        public void SetTopReelSet( HydraReelSet pSet )
        {
            pSetTop = pSet;
        }

        #region SCATTER PAYOUTS
        /// <summary>
        /// Counts scatters on the visible rows of the main reels, then on the top reels behind open
        /// doors. It prices the total, plus nHiddenScatterSymbols, against totalBet and adds one
        /// line only when the result is positive. betPerLine is not read.
        /// </summary>
        public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {
	        int		    iIndex			= 0;
            // The scatter's identity is the first non-null entry in reel 0's symbol list that
            // reports IsScatterSymbol. If there is none, no scatter pay is possible and the method
            // returns.
            HydraSymbol[]	slotSymbols		= pListReels[0].pListSymbols;
            HydraSymbol	pScatterSymbol	= null;

            //find scatter symbol
            for(iIndex = 0; iIndex < slotSymbols.Length; iIndex++)
	        {
	            if( (slotSymbols[iIndex] != null) && (slotSymbols[iIndex].IsScatterSymbol()) )
	            {
                    pScatterSymbol = slotSymbols[iIndex];
		            break;
	            }
	        }

	        if(pScatterSymbol == null)
	        {
		        return;
	        }

	        bool	bPayMustBeAdjacent	= pScatterSymbol.ScatterPayMustBeAdjacent();

	        int		reel				= 0;
	        int		row					= 0;
            PhantomArrayList<HydraSymbol>		pListScatterSymbols	= new PhantomArrayList<HydraSymbol>();
            HydraSymbol pCurrentSymbol;

	        int		iNumScatter			= 0;

            //loop through all symbols
	        for(reel = 0; reel < this.GetNumberOfReels(); reel++)		//go through each reel
	        {
                bool bFoundScatter = false;		    //reset

                // Visible rows run from 1 to iVisibleRowCount inclusive, so index 0 is never
                // counted. For example, 3 visible rows means rows 1, 2 and 3.
                for (row = 1; row < pListReels[reel].iVisibleRowCount + 1; row++)	  //go through each row of symbols on the reel
                {
                    pCurrentSymbol = GetHydraSymbolImage(reel, row);

                    //if the scatter matches the target
                    if (pCurrentSymbol.IsScatterSymbol())
                    {
                        bFoundScatter = true;                        //we found a scatter on this reel

                        //store off the symbol
                        pListScatterSymbols.Add(pCurrentSymbol);
                        iNumScatter++;

                        //scatters only count once, so stop searching down this reel for more
                        if (pCurrentSymbol.CountOneScatterPerReel())
                        {
                            break; //on to the next reel
                        }
                    }
                }

                //no scatters were found, and we're looking at consecutively adjacent reels
                if( bPayMustBeAdjacent && !bFoundScatter	)
                {
                    // When pays must be adjacent, counting stops at the first reel without a
                    // scatter. With scatters on reels 0 and 1 but not on reel 2, reels 3 and up
                    // are never examined.
                    break;	//we're done here, no need to continue searching
                }	
	        }

            //add on the door symbols 
            for (reel = 0; reel < pSetTop.GetNumberOfReels(); reel++)		//go through each reel
            {
                // The top reels run their own adjacency check starting at top reel 0. A closed
                // door leaves bFoundScatter false, so under the adjacency rule a closed door ends
                // the top-reel count.
                bool bFoundScatter = false;		    //reset

                //only add the door symbols if they're open
                if(CheckIfDoorIsOpen(reel))
                {
                    for (row = 1; row < pSetTop.GetReel(reel).iVisibleRowCount + 1; row++)	  //go through each row of symbols on the reel
                    {
                        pCurrentSymbol = pSetTop.GetHydraSymbolImage(reel, row);

                        //if the scatter matches the target
                        if (pCurrentSymbol.IsScatterSymbol())
                        {
                            bFoundScatter = true;                        //we found a scatter on this reel

                            //store off the symbol
                            pListScatterSymbols.Add(pCurrentSymbol);
                            iNumScatter++;

                            //scatters only count once, so stop searching down this reel for more
                            if (pCurrentSymbol.CountOneScatterPerReel())
                            {
                                break; //on to the next reel
                            }
                        }
                    }
                }

                //no scatters were found, and we're looking at consecutively adjacent reels
                if( bPayMustBeAdjacent && !bFoundScatter	)
                {
                    break;	//we're done here, no need to continue searching
                }	
            }

	        //store off the paylines
	        WinningLineInfo	pTempLine = new WinningLineInfo();
            // Stays 1 unless PaylineUsesMultiplierForPayout accepts the collected scatters. The
            // scatter pay uses -1 as its payline index throughout.
            int             iMultiplier = 1;

            //does this symbol count as a multiplier pay?
            if( PaylineUsesMultiplierForPayout( pListScatterSymbols, -1 ) )
            {
                iMultiplier = GetMultiplierForPayout();
            }

	        //only add the paylines if they were successful
	        long	i64CreditsWon = (long)(pScatterSymbol.GetSymbolPay(iNumScatter + nHiddenScatterSymbols) * totalBet * iMultiplier);
	        // The pay is looked up by the total count including hidden scatters. For example, 3
	        // visible plus 1 hidden, a pay of 5 at count 4, totalBet 100 and multiplier 1 give 500
	        // credits. A zero result adds no line and broadcasts nothing.
	        if(i64CreditsWon > 0)	//there are no "free" wins...
	        {
	            pTempLine.SetWinningHydraSymbol(pScatterSymbol);
                pTempLine.SetSymbolsInPayline(pListScatterSymbols);
		        pTempLine.winningLineType		= WinningLineTypes.SPECIFIC_SYMBOLS;
                pTempLine.paylineIndex = -1;
		        pTempLine.payboxColor			= new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);	//Pink
		        pTempLine.creditsWon			= i64CreditsWon;
		        pTempLine.winningSymbolCount	= iNumScatter;
		        pTempLine.ClearWinningSymbols();
                pTempLine.AddWinningSymbol(pScatterSymbol.GetIndex());
                pTempLine.iPaylineMultiplier    = iMultiplier;

                //add the normal reels
                for (int reelIdx = 0; reelIdx < pListReels.Size(); reelIdx++)
                {
                    // Highlight positions are found by symbol index on every visible row,
                    // separately from the counting loops above, so they can include reels past an
                    // adjacency stop.
                    for (int rowIdx = 1; rowIdx <= pListReels[reelIdx].iVisibleRowCount; rowIdx++)
                    {
                        if (GetSymbolImageIndex(reelIdx, rowIdx) == pScatterSymbol.GetIndex())
                        {
                            pTempLine.AddSymbolOfInterest(reelIdx, rowIdx);
                        }
                    }
                }


                //add top reels as well
                for (int reelIdx = 0; reelIdx < pSetTop.GetNumberOfReels(); reelIdx++)
                {
                    for (int rowIdx = 1; rowIdx <= pSetTop.GetReel(reelIdx).iVisibleRowCount; rowIdx++)
                    {
                        if (pSetTop.GetSymbolImageIndex(reelIdx, rowIdx) == pScatterSymbol.GetIndex())
                        {
                            pTempLine.AddSymbolOfInterest(reelIdx, rowIdx);
                        }
                    }
                }

		        pTempLine.text = GetLinePayTextForPayline(-1, i64CreditsWon, GetMultiplierForPayout());

                AddWinningLine(pTempLine);

	            // While bCalculatingFreeSpinWinOffset is set, the line is still added but no
	            // scatter event is sent.
	            if( !bCalculatingFreeSpinWinOffset )
	            {
                    SlotEventDispatcher.Broadcast(   new SlotEventScatterPay(   iNumScatter, doingFreeSpins, pTempLine.creditsWon  )   );	//slot event
	            }
	        }
        }
        #endregion

        #region PAYLINE PAYOUTS
        /// <summary>
        /// For each symbol in pList_PayingHydraSymbols, scans reel 0 over slotSymbols indices 1
        /// through Length-2. At the first row holding that symbol, or a wild it accepts, it calls
        /// CreateShojiAnypayWinningLine once and ends the scan. Each paying symbol therefore yields
        /// at most one line, and a symbol absent from reel 0 yields none.
        /// </summary>
        public override void DoPaylinePayouts()
        {
            int                     row;
            int                     iIndex;

            HydraSymbol[]	ReelSymbols		= GetReel(0).slotSymbols;
            HydraSymbol[]	ReelSymbolsTop	= pSetTop.GetReel(0).slotSymbols;

            for (iIndex = 0; iIndex < pList_PayingHydraSymbols.Size(); iIndex++)
            {
                HydraSymbol SymbolOfInterest = pList_PayingHydraSymbols.At(iIndex);

                for (row = 1; row < ReelSymbols.Length - 1; row++)
                {
                    HydraSymbol firstReelSymbol = ReelSymbols[row];
                    if (SymbolOfInterest.GetIndex() != firstReelSymbol.GetIndex() && !(firstReelSymbol.SymbolIsWild() && SymbolOfInterest.WildsCountAsThis()))
                    {
                        continue;
                    }

                    HydraSymbol topReelSymbol = ReelSymbolsTop[row];
                    if (SymbolOfInterest.GetIndex() == topReelSymbol.GetIndex() || (topReelSymbol.SymbolIsWild() && SymbolOfInterest.WildsCountAsThis()))
                    {
                        if(row < 3) 
                        {
                            CreateShojiAnypayWinningLine(SymbolOfInterest);
                            break;
                        }
                    }

                    CreateShojiAnypayWinningLine(SymbolOfInterest);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Counts matches reel by reel from the left and multiplies the per-reel counts into the
        /// number of ways, stopping at the first reel with no match. The reel index where it stops
        /// equals the number of consecutive matching reels, and that number is used as the pay
        /// index.
        /// </summary>
        public void CreateShojiAnypayWinningLine(HydraSymbol payingSymbol)
        {
            int numUniquePaylines = 1;
            int iSymbolCount = 0;
            int reel;
            int row;
            int iPaylineMultiplier = 1;
            int iBasePay;
            long creditsWon;
            int symbolIndex = payingSymbol.GetIndex();
            
            HydraSlotReel reelInfo;
            HydraSlotReel reelInfoTop;
            HydraSymbol reelSymbol;
            HydraSymbol reelSymbolTop;
            WinningLineInfo newWinningLine = new WinningLineInfo();
            PhantomArrayList<HydraSymbol> payingSymbols = new PhantomArrayList<HydraSymbol>();

            // When the loop ends, reel holds the count of consecutive matching reels: either the
            // reel where it broke, or GetNumberOfReels() when every reel matched.
            for (reel = 0; reel < GetNumberOfReels(); reel++)
            {
                reelInfo = GetReel(reel);
                iSymbolCount = 0;
                for (row = 1; row < reelInfo.iVisibleRowCount + 1; row++)
                {
                    reelSymbol = reelInfo.slotSymbols[row];

                    if (symbolIndex == reelSymbol.GetIndex() || (payingSymbol.WildsCountAsThis() && reelSymbol.SymbolIsWild()))
                    {
                        iSymbolCount++;
                        payingSymbols.Add(reelSymbol);
                        newWinningLine.AddSymbolOfInterest(reel, row);
                    }
                }

                // Top reel k is paired with main reel k+1, so main reel 0 has no top partner. A
                // top match counts only when that top reel's door is open.
                if (reel > 0)
                {
                    reelInfoTop = pSetTop.GetReel(reel - 1);
                    for (row = 1; row < reelInfoTop.iVisibleRowCount + 1; row++)
                    {
                        if(CheckIfDoorIsOpen(reel - 1))
                        {
                            reelSymbolTop = reelInfoTop.slotSymbols[row];
                            if (symbolIndex == reelSymbolTop.GetIndex() || (payingSymbol.WildsCountAsThis() && reelSymbolTop.SymbolIsWild()))
                            {
                                iSymbolCount++;
                                payingSymbols.Add(reelSymbolTop);
                                newWinningLine.AddSymbolOfInterest(reel, row);
                            }
                        }
                    }
                }

                // For example, counts of 1, 2 and 1 on reels 0 to 2, with none on reel 3, give
                // numUniquePaylines 2 and stop at reel 3.
                if (iSymbolCount > 0)
                {
                    numUniquePaylines *= iSymbolCount;
                }
                else
                {
                    //only generate pays down the reels where the actual winning symbols occur, so if we hit a payout of 0, we can leave early...
                    if (payingSymbol.GetSymbolPay(reel) <= 0)
                    {
                        // If the pay for this many consecutive reels is zero or less, no line is
                        // made. A symbol found only on reel 0 stops at reel 1 and returns here
                        // when its one-reel pay is zero.
                        return;
                    }

                    break;
                }
            }

            iPaylineMultiplier = GetMultiplierForPayline(payingSymbols, payingSymbols.Size()); 

            //if everything is successful store off the payline
            newWinningLine.iPaylineMultiplier = GetMultiplierForPayout() * iPaylineMultiplier * numUniquePaylines;

            //Offset the window based on the # of winning reels
            iBasePay = payingSymbol.GetSymbolPay(reel);

            creditsWon = (long)(iBasePay * m_iBetPerLine * newWinningLine.iPaylineMultiplier);

            newWinningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            // Holds the paying symbol's index, not a payline number.
            newWinningLine.paylineIndex = symbolIndex;
            newWinningLine.winningSymbolCount = payingSymbols.Size();
            newWinningLine.text = GetAnywayPayWinningLineText(creditsWon, numUniquePaylines, iBasePay, GetMultiplierForPayout(), iPaylineMultiplier);
            newWinningLine.creditsWon = creditsWon;
            newWinningLine.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);    //Pink
            newWinningLine.SetSymbolsInPayline(payingSymbols);
            newWinningLine.SetWinningHydraSymbol(payingSymbol);
            newWinningLine.AddWinningSymbol(symbolIndex);

            AddWinningLine(newWinningLine);
            if (!bCalculatingFreeSpinWinOffset)
            {
                // The reel argument is the consecutive matching reel count from the loop above.
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(payingSymbol.GetSymbolRank(), reel, true));
            }
        }
        #endregion

        #region AUX METHODS
        //determine if the door is open
        private bool	CheckIfDoorIsOpen(	int iReelID	)
        {
            // Indexed by top reel number. It throws a NullReferenceException if SetDoors was never
            // called, and an IndexOutOfRangeException if the array is shorter than the top reel
            // count.
            return bOpenShojiDoors[iReelID];
        }

        public void     SetDoors(   bool[]      bOpenDoors  )
        {
            // Keeps the reference rather than a copy, so the caller's later changes to the array
            // take effect.
            bOpenShojiDoors = bOpenDoors;
        }

        protected override string GetAnywayPayWinningLineText(long i64CreditsWon, int iNumUniquePaylines, int iBasePay, int iMultiplier, int iWildMultiplier)
        {
            // Adds nothing to the base text; it passes every argument through.
            return base.GetAnywayPayWinningLineText(i64CreditsWon, iNumUniquePaylines, iBasePay, iMultiplier, iWildMultiplier);
        }
        #endregion

        public override void            SetPaylinesToCycle(float delay)
        {
            float	time = PhantomUtil.PhantomGetTimeMS();
	        float	duration = fPaylineCycleDelay;

	        //assume we want to cycle paylines from here on out
	        bCyclePaylines						= true;		//this sets a flag in the ticker
	        fPaylineCycleDelay					= delay;
	        iCurrentWinningLineIndex			= 0;

	        bShownAllWinningPaylines			= false;

	        if (pCurrentWinningLines.Size() > 0)
	        {
                if (bShouldAnimateAllWinningSymbolsAtOnce)
                {
                    StartAllWinningSymbolAnimations(time);
                }

		        // The index was just reset to 0, so this is always the first line.
		        WinningLineInfo		pTempLine = pCurrentWinningLines.At(iCurrentWinningLineIndex);

                //Apply the multi accumulators to the bonus symbols
                setBonusSymbolAnimations(pTempLine);

	            if(paylineRenderer != null)
		        {
                    paylineRenderer.Reset();
			        paylineRenderer.CreatePayline(pTempLine);
		        }

		        //start them all at once
		        pTempLine.SetAllWinningSymbolsToAnimate();

		        SetMessageText(pTempLine.text, pTempLine.payboxColor);

		        if(!bUseConstantPaylineCycleRate)
		        {
			        duration = pTempLine.GetLongestAnimationInPayline();
		        }

	            // Clearing first means the first line's wait starts now instead of after any
	            // action still queued.
	            pSprite_PaylineCycleTimer.ClearActionsQueue();
		        pSprite_PaylineCycleTimer.QueueDummyAction(time, duration);
	        }

            // True here only when at least one line exists, since the index is 0.
            if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
            }
        }

        public void AttatchSetBonusSymbolAnimationsDelegate(DelegateSetBonusSymbolsAnimation delegateFunction)
        {
            setBonusSymbolAnimations = delegateFunction;
        }

        /// <summary>
        /// Must be called repeatedly. It advances only once the timer's actions are complete, and
        /// each line it shows queues a new dummy action, so the next advance waits for that line's
        /// duration.
        /// </summary>
        public override void UpdatePaylineCycle()
        {
            float	time			= PhantomUtil.PhantomGetTimeMS();
	        float	duration		= fPaylineCycleDelay;

	        //time to move to the next line?
            if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
	        {
		        //move along
		        iCurrentWinningLineIndex++;

                // Broadcasting before the end check means no event goes out for an index past the
                // last line.
                if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                {
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
                }

		        //no more to play
		        if(iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1)
		        {
			        // With 3 lines, the index reaching 3 exceeds 2, so cycling stops showing new
			        // lines.
			        bShownAllWinningPaylines = true;
		        }

		        if(!bShownAllWinningPaylines)	//move onto the next line if we haven't shown all of them yet
		        {
                    if (bShouldAnimateAllWinningSymbolsAtOnce)
                    {
                        StartAllWinningSymbolAnimations(time);
                    }

			        WinningLineInfo	pTempLine = pCurrentWinningLines.At(iCurrentWinningLineIndex);

			        //start them all at once
			        pTempLine.SetAllWinningSymbolsToAnimate();

                    //Apply the multi accumulators to the bonus symbols
                    setBonusSymbolAnimations(pTempLine);

                    if(paylineRenderer != null)
			        {
                        paylineRenderer.Reset();
				        paylineRenderer.CreatePayline(pTempLine);
			        }

			        SetMessageText(pTempLine.text, pTempLine.payboxColor);

			        // Resets to the current fPaylineCycleDelay, which the line's longest animation
			        // replaces when the rate is not constant.
			        duration = fPaylineCycleDelay;

			        if(!bUseConstantPaylineCycleRate)
			        {
				        duration = pTempLine.GetLongestAnimationInPayline();
			        }

			        // No queue clear is needed here, because this point is reached only after
			        // ActionsComplete.
			        pSprite_PaylineCycleTimer.QueueDummyAction(time, duration);
		        }
	        }
        }
    }
}
