using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// The reel set of the colossal games: the normal reels and the colossal (tall) reels in one
    /// set. Each winning line is also multiplied by the colossal multiplier the game gives for its
    /// payline (a free spin multiplier, say); the lines can be listed in payline order; the scatter
    /// is not paid again once free spins have ended, until the game clears that; and the payline
    /// thickness can be changed line by line as they are shown.
    /// </summary>
    public class HydraColossalReelSet : HydraReelSet
    {
        public delegate int DelegateGetColossalReelMultiplierForPayout(int iPaylineID);
        protected DelegateGetColossalReelMultiplierForPayout getColossalReelMultiplierForPayout;

        protected bool bSortLinesNumerically;
        protected bool bIgnoreScatterPayoutAfterFreeSpins;

        public void AttachGetColossalReelMultiplierForPayoutDelegate(DelegateGetColossalReelMultiplierForPayout delegateMethod)
        {
            getColossalReelMultiplierForPayout = delegateMethod;
        }

        public int GetColossalReelMultiplierForPayout(int iPaylineID)
        {
            return (getColossalReelMultiplierForPayout != null) ? getColossalReelMultiplierForPayout(iPaylineID) : 1;
        }

        public void SetSortLinesNumerically(bool bSort)
        {
            bSortLinesNumerically = bSort;
        }

        public void IgnoreScatterPayoutAfterFreeSpins(bool bIgnore)
        {
            bIgnoreScatterPayoutAfterFreeSpins = bIgnore;
        }

        public void SetDrawWithinWidthForMessageFont(float fWidth)
        {
            SetMessageDrawWithinWidth(fWidth);
        }

        public void SetPaylineThickness(float fThickness)
        {
            if (paylineRenderer != null)
            {
                paylineRenderer.SetPaylineThickness(fThickness);
            }
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
        }

        protected virtual void HandleFreeSpinsEnded(SlotEvent e)
        {
            bIgnoreScatterPayoutAfterFreeSpins = true;
        }

        public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            if (bIgnoreScatterPayoutAfterFreeSpins)
            {
                return;
            }
            base.SetScatterPayout(totalBet, betPerLine, doingFreeSpins);
        }

        /// <summary>
        /// The base line, with its credits and shown multiplier also times the colossal
        /// multiplier of its payline.
        /// </summary>
        protected override void CreateNewPayline(HydraSymbol pPayingSymbol, int iSymbolCount, int iMultiplier, long lCreditsWon, PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            PhantomArrayList<WinningLineInfo> pLines = GetWinningLineList();
            int nLinesBefore = pLines.Size();

            base.CreateNewPayline(pPayingSymbol, iSymbolCount, iMultiplier, lCreditsWon, pList_PaylineSymbols, iPaylineIndex);

            int iColossalMultiplier = GetColossalReelMultiplierForPayout(iPaylineIndex);
            if (iColossalMultiplier > 1 && pLines.Size() > nLinesBefore)
            {
                WinningLineInfo line = pLines.At(pLines.Size() - 1);
                line.creditsWon *= iColossalMultiplier;
                line.iPaylineMultiplier *= iColossalMultiplier;
                line.text = GetLinePayTextForPayline(iPaylineIndex + 1, line.creditsWon, line.iPaylineMultiplier);
            }
        }

        /// <summary>
        /// In payline order when asked (the scatter, payline -1, last); otherwise as the base set.
        /// </summary>
        public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
        {
            if (!bSortLinesNumerically)
            {
                return base.ReSortWinningLines(pList_Lines);
            }

            List<WinningLineInfo> lines = new List<WinningLineInfo>();
            for (int i = 0; i < pList_Lines.Size(); i++)
            {
                lines.Add(pList_Lines.At(i));
            }

            // OrderBy keeps the order of lines with the same payline.
            List<WinningLineInfo> sorted = lines.OrderBy(line => (line.paylineIndex < 0) ? int.MaxValue : line.paylineIndex).ToList();

            PhantomArrayList<WinningLineInfo> pSorted = new PhantomArrayList<WinningLineInfo>();
            for (int i = 0; i < sorted.Count; i++)
            {
                pSorted.Add(sorted[i]);
            }
            return pSorted;
        }
    }
}
