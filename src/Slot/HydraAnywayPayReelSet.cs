/*
 * Scores wins where a symbol pays for showing in any visible row of consecutive reels from the
 * left, rather than along fixed paylines. DoPaylinePayouts looks in reel 0 for each paying symbol,
 * or for a wild that counts as it, and hands each match once to CreateAnypayWinningLine. That
 * method counts matches per reel and multiplies the counts into a number of ways. It then computes
 * credits and text and records the result with AddWinningLine. SetUseUniqueNumberOfLines picks
 * between the two text formats.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraAnywayPayReelSet : HydraReelSet
    {
        protected int iNumberOfUniqueLines;
        protected bool bUseGetAnywayPayText;

        public HydraAnywayPayReelSet()
            : base()
        {
            this.iNumberOfUniqueLines = 0;
            this.bUseGetAnywayPayText = false;
        }

        public override void DoPaylinePayouts()
        {
            HydraSymbol[] slotSymbolToCheck = this.GetReel(0).slotSymbols;
            for (int j = 0; j < this.pList_PayingHydraSymbols.Size(); j++)
            {
                HydraSymbol pSymbolOfInterest = this.pList_PayingHydraSymbols.At(j);
                // Checks array entries 1 through Length-2 of reel 0, skipping the first and last
                // entries; the break limits each paying symbol to at most one win even when it
                // shows on several rows.
                for (int columnIndex = 1; columnIndex < slotSymbolToCheck.Length - 1; columnIndex++)
                {
                    if (pSymbolOfInterest.GetIndex() == slotSymbolToCheck[columnIndex].GetIndex() || (slotSymbolToCheck[columnIndex].SymbolIsWild() == true && pSymbolOfInterest.WildsCountAsThis() == true))
                    {
                        this.CreateAnypayWinningLine(pSymbolOfInterest);
                        break;
                    }
                }
            }

        }

        public virtual void CreateAnypayWinningLine(HydraSymbol payingSymbol)
        {
            int uniquePaylines = 1;
            int repeatSymbolCount = 0;
            int iWildMultiplier = 1;
            int payingSymbolIndex = payingSymbol.GetIndex();
            WinningLineInfo pWinningLineInfo = new WinningLineInfo();
            PhantomArrayList<HydraSymbol> pSymbolsForLine = new PhantomArrayList<HydraSymbol>();
            List<SlotSymbolPosition> pList_SlotSymbolPositions = new List<SlotSymbolPosition>();
            if (payingSymbol.IsScatterSymbol() == true && this.bScattersAreLinesAlso == false)
            {
                return;
            }
            int i;
            for (i = 0; i < this.GetNumberOfReels(); i++)
            {
                repeatSymbolCount = 0;
                HydraSlotReel reel = this.GetReel(i);
                // Visible rows are entries 1 to iVisibleRowCount of slotSymbols; a wild matches
                // only when the paying symbol accepts wilds.
                for (int j = 1; j < reel.iVisibleRowCount + 1; j++)
                {
                    HydraSymbol symbolToCheck = reel.slotSymbols[j];
                    if (payingSymbolIndex == symbolToCheck.GetIndex() || (payingSymbol.WildsCountAsThis() == true && symbolToCheck.SymbolIsWild()))
                    {
                        repeatSymbolCount++;
                        pSymbolsForLine.Add(symbolToCheck);
                        pWinningLineInfo.AddSymbolOfInterest(i, j);
                        pList_SlotSymbolPositions.Add(new SlotSymbolPosition(i, j));
                    }
                }

                // Example: matches of 2, 1 and 3 on reels 0 to 2 and none on reel 3 give
                // uniquePaylines 6, and the loop leaves with i = 3.
                if (repeatSymbolCount > 0)
                {
                    uniquePaylines *= repeatSymbolCount;
                }
                else //doesn't pay, break
                {
                    // On the first reel without a match, a symbol with no pay for i reels yields
                    // no win at all; otherwise the loop stops and i holds the count of consecutive
                    // matching reels, which also indexes GetSymbolPay below. If every reel
                    // matches, i ends at GetNumberOfReels().
                    if (payingSymbol.GetSymbolPay(i) <= 0)
                        return;
                    else
                        break; //This is for payouts on reel 1, but not on reel 2, and so on.

                }
            }
            iWildMultiplier = this.GetMultiplierForPayline(pSymbolsForLine, pSymbolsForLine.Size());
            //just started using default 1 multipliers so this works in both cases.
            pWinningLineInfo.iNumberOfUniquePaylines = uniquePaylines;
            pWinningLineInfo.iPaylineMultiplier = this.GetMultiplierForPayout() * iWildMultiplier * uniquePaylines;
            int iBasePay = payingSymbol.GetSymbolPay(i);
            // m_iBetPerLine is a long, so the product is computed in long and kept in full.
            long creditsWon = iBasePay * m_iBetPerLine * pWinningLineInfo.iPaylineMultiplier;
            pWinningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            pWinningLineInfo.paylineIndex = payingSymbolIndex;
            pWinningLineInfo.winningSymbolCount = pSymbolsForLine.Size();
            if (this.bUseGetAnywayPayText == true)
            {
                pWinningLineInfo.text = this.GetAnywayPayWinningLineText(creditsWon, pWinningLineInfo.iNumberOfUniquePaylines, iBasePay, this.GetMultiplierForPayout(), iWildMultiplier);
            }
            else
            {
                pWinningLineInfo.text = this.GetLinePayTextForPayline(-1, creditsWon, pWinningLineInfo.iPaylineMultiplier);
            }
            pWinningLineInfo.creditsWon = creditsWon;
            pWinningLineInfo.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);

            pWinningLineInfo.SetSymbolsInPayline(pSymbolsForLine);
            pWinningLineInfo.SetWinningHydraSymbol(payingSymbol);
            pWinningLineInfo.AddWinningSymbol(payingSymbolIndex);
            pWinningLineInfo.SetSlotSymbolPositionsForWinningSymbols(pList_SlotSymbolPositions);

            this.AddWinningLine(pWinningLineInfo);
            // The event is skipped while a free-spin win offset is being calculated; it carries
            // the symbol rank and the matching reel count i.
            if (this.bCalculatingFreeSpinWinOffset == false)
            {
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(payingSymbol.GetSymbolRank(), i, true));
            }
        }

        protected virtual string GetAnywayPayWinningLineText(long i64CreditsWon, int iNumUniquePaylines, int iBasePay, int iMultiplier, int iWildMultiplier)
        {
            // Example: base pay 5 with 6 ways starts the text as "Combination pays 5 x 6 x "; the
            // payout and wild multipliers are added only when greater than 1.
            string sWinningLineText = "Combination pays " + iBasePay + " x " + iNumUniquePaylines + " x ";
            if (iMultiplier > 1)
            {
                sWinningLineText += iMultiplier + " x ";
            }
            if (iWildMultiplier > 1)
            {
                sWinningLineText += iWildMultiplier + " x ";
            }

            // Both amounts are formatted with the same flag, whether the bet per line is at least
            // 100, so bet and win share one format.
            sWinningLineText += HydraUtil.GetMoneyStringFromPennies(this.m_iBetPerLine, true, this.m_iBetPerLine >= 100, true, 1) + " = " + HydraUtil.GetMoneyStringFromPennies(i64CreditsWon, true, this.m_iBetPerLine >= 100, true, 1);
            return sWinningLineText;
        }

        public void SetUseUniqueNumberOfLines(bool bUseAnyway, int numberOfLines)
        {
            this.bUseGetAnywayPayText = bUseAnyway;
            // The stored count is only returned by GetNumberOfUniqueLines; each win's number of
            // ways is computed in CreateAnypayWinningLine.
            this.iNumberOfUniqueLines = numberOfLines;
        }

        public int GetNumberOfUniqueLines()
        {
            return this.iNumberOfUniqueLines;
        }
    }
}
