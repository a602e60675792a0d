/*
 * Computes anyway-pay wins for this game, treating groups of symbol numbers as one symbol: the
 * Queen variants, the Jack variants and the Lady Godiva variants. DoAnywayPayPayouts walks each
 * paying symbol across the reels from the left and multiplies per-reel match counts into a payout.
 * It then records the result as a winning line and forwards it to the attached winstack. The
 * equivalence lists can be replaced or emptied at run time, which changes matching for later
 * payouts. SetPaylinesToCycle starts the display of winning lines and applies a one-time credit
 * offset set through SetFSOffsetSpoof.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
    public class LadyGodivaReelSet : HydraReelSet
    {
        /// <summary>
        /// Groups of symbol numbers that match each other; built in the constructor and read by
        /// both equivalence checks below.
        /// </summary>
        private PhantomArrayList<int> equivalentLadyGodivaSymbols;
        private PhantomArrayList<int> equivalentQueenSymbols;
        private PhantomArrayList<int> equivalentJackSymbols;
        /// <summary>
        /// Must be set through AttachWinStack with a LadyGodivaWinstack before any payout, since
        /// DoAnywayPayPayouts reaches it through an as-cast.
        /// </summary>
        HydraWinstack pWinstack;
        /// <summary>
        /// Credits added once to the first winning line shown by SetPaylinesToCycle, then reset to
        /// 0.
        /// </summary>
        private long i64FSOffsetSpoof = 0L;

        public LadyGodivaReelSet()
        {
            this.equivalentLadyGodivaSymbols = new PhantomArrayList<int>();
            equivalentLadyGodivaSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA);
            equivalentLadyGodivaSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3B);
            equivalentLadyGodivaSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3C);
            equivalentLadyGodivaSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA3A);
            this.equivalentQueenSymbols = new PhantomArrayList<int>();
            equivalentQueenSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_QUEEN);
            equivalentQueenSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_QUEEN_A);
            equivalentQueenSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_QUEEN_B);
            equivalentQueenSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_QUEEN_C);
            this.equivalentJackSymbols = new PhantomArrayList<int>();
            equivalentJackSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_JACK);
            equivalentJackSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_JACK_A);
            equivalentJackSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_JACK_B);
            equivalentJackSymbols.Add(LadyGodivaSlotGameEnums.SYMBOL_JACK_C);
        }

        /// <summary>
        /// For each paying symbol, counts how many reels in a row from reel 0 hold a matching
        /// symbol or a contributing wild; no reel after the first miss counts. That count picks the
        /// base pay. The product of per-reel matches plus wilds, times the bet per line and the
        /// reelset multiplier, gives the payout. Example: counts 2, 1 and 3 on three reels give a
        /// multiplier of 6, and with base pay 5 and 10 per line the payout is 300 before the
        /// reelset multiplier.
        /// </summary>
        public override void DoAnywayPayPayouts()
        {
            for (int i = 0; i < this.pList_PayingHydraSymbols.Size(); i++)
            {
                int numOfReelsWithEquivSymbols = 0;
                int[] numOfEquivalentsOnEachReel = new int[this.GetNumberOfReels()];
                PhantomArrayList<HydraSymbol> symbolsInWin = new PhantomArrayList<HydraSymbol>();
                PhantomArrayList<SlotSymbolPosition> symbolPositions = new PhantomArrayList<SlotSymbolPosition>();

                HydraSymbol pSymbol = pList_PayingHydraSymbols[i];

                for (int j = 0; j < this.GetNumberOfReels(); j++)
                {
                    //If there are some equivalent symbols on the reel or there are wilds on the reel
                    if (this.GetNumberOfEquivalentSymbolsOnReel(j, pSymbol) > 0 || this.AreTherePaylineContributingWildsOnReel(j))
                    {
                        numOfReelsWithEquivSymbols++;
                    }
                    else
                        break;
                }


                if (numOfReelsWithEquivSymbols > 0)
                {
                    // look up pay
                    int basePay = pSymbol.GetSymbolPay(numOfReelsWithEquivSymbols);
                    // A zero base pay for this reel count produces no line.
                    if (basePay != 0)
                    {
                        // if wilds substitute, find all wilds
                        for (int j = 0; j < numOfReelsWithEquivSymbols; j++)
                        {
                            // store the exact number of "equivalent symbols" per reel for future use
                            numOfEquivalentsOnEachReel[j] = GetNumberOfEquivalentSymbolsOnReel(j, pSymbol);
                            // Wilds on the reel add to its count, so a reel with two queens and
                            // one wild contributes 3 to the product.
                            numOfEquivalentsOnEachReel[j] += this.GetNumberOfWildsOnReel(j);

                            int numVisibleRows = this.GetNumberOfVisibleRowsForReel(j);

                            // Rows are numbered from 1. This gathers every visible position that
                            // matches by index, by equivalence group, as part of a tall symbol, or
                            // as a wild when the symbol accepts wilds. These positions feed the
                            // line's symbols and the winstack.
                            for (int row = 1; row <= numVisibleRows; row++)
                            {
                                HydraSymbol stopImage = this.GetHydraSymbolImage(j, row);

                                if (pSymbol.GetIndex() == stopImage.GetIndex() ||
                                    this.AreTheyEquivalentSymbols(pSymbol, stopImage) ||
                                     stopImage.SymbolIsTallSymbol(pSymbol.GetIndex()) ||
                                    (stopImage.SymbolIsWild() && pSymbol.WildsCountAsThis()))
                                {

                                    symbolsInWin.Add(stopImage);
                                    symbolPositions.Add(new SlotSymbolPosition(j, row));
                                }
                            }
                        }

                        // multiply number matches together
                        int multiplier = numOfEquivalentsOnEachReel[0];
                        for (int reel = 1; reel < numOfReelsWithEquivSymbols; reel++)
                        {
                            multiplier *= numOfEquivalentsOnEachReel[reel];
                        }

                        // compute payout
                        long payout = (long)(basePay) * (long)(multiplier) * this.m_iBetPerLine;

                        if (payout > 0)
                        {
                            payout *= GetMultiplierForPayout(); // reelset multiplier

                            WinningLineInfo winningLineInfo = new WinningLineInfo();

                            winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            winningLineInfo.paylineIndex = pSymbol.GetIndex();
                            winningLineInfo.winningSymbolCount = symbolsInWin.Size();
                            // The text shows the multiplier including the reelset multiplier,
                            // while creditsWon already has it applied.
                            winningLineInfo.text = this.GetAnywayPayWinningLineText(payout, GetMultiplierForPayout() * multiplier, basePay);
                            winningLineInfo.creditsWon = payout;
                            winningLineInfo.payboxColor = new PhantomColor(.98f, 0, .482f, 1);

                            winningLineInfo.SetSymbolsInPayline(symbolsInWin);
                            winningLineInfo.SetWinningHydraSymbol(symbolsInWin[0]);

                            winningLineInfo.AddWinningSymbol(pSymbol.GetIndex()); // this allows long strings of symbols to track the FIRST payline symbol only, so our % of events work properly

                            for (int j = 0; j < symbolPositions.Size(); j++)
                                winningLineInfo.AddSymbolOfInterest(symbolPositions[j].reel, symbolPositions[j].row);

                            (pWinstack as LadyGodivaWinstack).AddPaylineInformationForAnywayPaylineIndex(pSymbol.GetIndex(), winningLineInfo.symbolsOfInterest,
                                                                                                            winningLineInfo, numOfReelsWithEquivSymbols,
                                                                                                            this.m_iBetPerLine, multiplier);

                            // Reports the winning symbol's rank and reel count to listeners after
                            // the winstack is updated and before the line is stored.
                            SlotEventDispatcher.Broadcast(new SlotEventLinePay(winningLineInfo.GetWinningHydraSymbol().GetSymbolRank(), numOfReelsWithEquivSymbols, true));

                            this.AddWinningLine(winningLineInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the visible rows 1 to iVisibleRowCount on one reel that match the symbol exactly
        /// or share its Queen or Jack group; wilds are not counted here. The Lady Godiva group is
        /// one-way in this method. The plain SYMBOL_LADY_GODIVA counts all four variants, but a 3A,
        /// 3B or 3C target counts only its own number.
        /// </summary>
        private int GetNumberOfEquivalentSymbolsOnReel(int reel, HydraSymbol symbol)
        {
            int count = 0;
            for (int row = 1; row <= pListReels[reel].iVisibleRowCount; row++)
            {
                int symbolType = pListReels[reel].slotSymbolTypes[row];
                if (symbolType == symbol.GetIndex())
                    count++;
                else if ((equivalentQueenSymbols.Contains(symbol.GetIndex()) && equivalentQueenSymbols.Contains(symbolType)) ||
                         (equivalentJackSymbols.Contains(symbol.GetIndex()) && equivalentJackSymbols.Contains(symbolType)))
                    count++;
                else if (symbol.GetIndex() == LadyGodivaSlotGameEnums.SYMBOL_LADY_GODIVA &&
                        this.equivalentLadyGodivaSymbols.Contains(symbolType))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Builds text of the form "Combination pays base x multiplier x bet = won", with money
        /// formatted from pennies; the second formatting argument is true when the bet per line is
        /// 100 or more. Example: base 5 and multiplier 6 give "Combination pays 5x6x" followed by
        /// the bet and the total.
        /// </summary>
        protected virtual String GetAnywayPayWinningLineText(long i64CreditsWon, int iNumUniquePaylines, int iBasePay)
        {
            String sText = String.Empty;

            sText = "Combination pays " + iBasePay + "x" + iNumUniquePaylines + "x" + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(this.m_iBetPerLine, this.m_iBetPerLine >= 100, true, 1) + " = " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64CreditsWon, this.m_iBetPerLine >= 100, true, 1);

            return sText;
        }

        /// <summary>
        /// Unlike GetNumberOfEquivalentSymbolsOnReel, this check is symmetric: any two numbers in
        /// the same group match, including two Lady Godiva variants. Identical indices outside a
        /// group are handled by the caller's own equality test.
        /// </summary>
        private bool AreTheyEquivalentSymbols(HydraSymbol pSymbol, HydraSymbol comparedSymbol)
        {
            if ((this.equivalentQueenSymbols.Contains(pSymbol.GetIndex()) && this.equivalentQueenSymbols.Contains(comparedSymbol.GetIndex())) ||
                (this.equivalentJackSymbols.Contains(pSymbol.GetIndex()) && this.equivalentJackSymbols.Contains(comparedSymbol.GetIndex())) ||
                (this.equivalentLadyGodivaSymbols.Contains(pSymbol.GetIndex()) && this.equivalentLadyGodivaSymbols.Contains(comparedSymbol.GetIndex())))
                return true;

            return false;
        }

        public void AttachWinStack(HydraWinstack winstack)
        {
            this.pWinstack = winstack;
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes to that list, including
        /// ClearEquivalentQueenAndJackSymbolLists, act on the caller's list too.
        /// </summary>
        public void ChangeEquivalentQueenSymbols(PhantomArrayList<int> newequivalentQueenSymbols)
        {
            this.equivalentQueenSymbols = newequivalentQueenSymbols;
        }

        public void ChangeEquivalentJackSymbols(PhantomArrayList<int> newequivalentJackSymbols)
        {
            this.equivalentJackSymbols = newequivalentJackSymbols;
        }

        /// <summary>
        /// Empties the lists in place; afterwards, Queen and Jack symbols match only their own
        /// exact number.
        /// </summary>
        public void ClearEquivalentQueenAndJackSymbolLists()
        {
            this.equivalentQueenSymbols.Clear();
            this.equivalentJackSymbols.Clear();
        }

        /// <summary>
        /// Resets cycling to the first winning line. If there is one, it highlights that line,
        /// draws its payline, shows its text and arms the cycle timer.
        /// </summary>
        public override void SetPaylinesToCycle(float delay)
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            bCyclePaylines = true;
            fPaylineCycleDelay = delay;
            iCurrentWinningLineIndex = 0;
            bShownAllWinningPaylines = false;

            float fDelay = fPaylineCycleDelay;

            if (pCurrentWinningLines.Size() > 0)
            {
                WinningLineInfo pInfo = pCurrentWinningLines[iCurrentWinningLineIndex];
                pInfo.SetAllWinningSymbolsToAnimate();

                // The offset is applied once and cleared, so a second call does not add it again;
                // values of 0 or below are ignored.
                if(i64FSOffsetSpoof > 0)
                {
                    pInfo.creditsWon += i64FSOffsetSpoof;
                    i64FSOffsetSpoof = 0;
                }

                if (paylineRenderer != null)
                {
                    paylineRenderer.Reset();
                    paylineRenderer.CreatePayline(pInfo);
                }
                SetMessageText(pInfo.text, pInfo.payboxColor);

                // With a variable rate, the first line stays up for its longest symbol animation
                // instead of the given delay.
                if (!bUseConstantPaylineCycleRate)
                    fDelay = pInfo.GetLongestAnimationInPayline();

                // Clearing the timer first drops any wait left from an earlier cycle before the
                // new wait is queued from the current time.
                pSprite_PaylineCycleTimer.ClearActionsQueue();
                pSprite_PaylineCycleTimer.QueueDummyAction(fCurTime, fDelay);
            }
            // The index is 0 here, so this fires only when there is at least one winning line.
            if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
            }
        }

        /// <summary>
        /// Takes effect on the next SetPaylinesToCycle call that has a winning line to show.
        /// </summary>
        public void SetFSOffsetSpoof(long i64Spoof)
        {
            i64FSOffsetSpoof = i64Spoof;
        }
    }
}
