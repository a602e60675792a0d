/*
 * Pays each paying symbol as an "any way" win across the reels. The pay is the product of
 * matching-symbol counts on consecutive reels, starting from reel 0. DoPaylinePayouts filters
 * symbols by whether they appear among reel 0's inner rows. MakeAnypayWinningLine then builds a
 * single WinningLineInfo per symbol, with its credits, multiplier and highlighted positions, and
 * adds it through AddWinningLine.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD
{
    public class ThunderhornHDReelSet : HydraAnywayPayReelSet
    {
        public ThunderhornHDReelSet()
            : base()
        { }

        override public void DoPaylinePayouts()
        {
            int i, j;

            HydraSymbol[] reel = GetReel(0).slotSymbols;

            // Symbol matching treats a wild as the paying symbol only when that symbol accepts
            // wilds.
            for (i = 0; i < pList_PayingHydraSymbols.Size(); i++)
            {
                HydraSymbol s = pList_PayingHydraSymbols.At(i);
                // Skips the first and last entries of reel 0, so only the rows between them can
                // start a win.
                for (j = 1; j < reel.Length - 1; j++)
                {
                    if (s.GetIndex() == reel[j].GetIndex() ||
                        reel[j].SymbolIsWild() && s.WildsCountAsThis())
                    {
                        MakeAnypayWinningLine(s);
                        // Stops after the first match, so each symbol pays at most once no matter
                        // how many reel 0 rows hold it.
                        break;
                    }
                }
            }
        }

        private void MakeAnypayWinningLine(HydraSymbol payingSymbol)
        {
            // The product of per-reel match counts starts at 1. With counts of 1, 2 and 1 on reels
            // 0 to 2, the result is 2 ways.
            int iTotalMatches = 1;
            int iCurrentMatches = 0;

            int i;

            int iMultiplier = 1;

            int payingSymbolID = payingSymbol.GetIndex();

            int payCount;
            long iTruePay;

            HydraSlotReel reel;
            HydraSymbol hydraSymbol;

            WinningLineInfo info = new WinningLineInfo();
            PhantomArrayList<HydraSymbol> winningList = new PhantomArrayList<HydraSymbol>();

            for (i = 0; i < this.GetNumberOfReels(); i++)
            {
                reel = this.GetReel(i);
                iCurrentMatches = 0;

                // Visible rows start at index 1, so row j sits at slotSymbols[j] for j from 1 to
                // iVisibleRowCount.
                for (int j = 1; j < reel.iVisibleRowCount + 1; j++)
                {
                    hydraSymbol = reel.slotSymbols[j];

                    if (payingSymbolID == hydraSymbol.GetIndex() ||
                        payingSymbol.WildsCountAsThis() && hydraSymbol.SymbolIsWild())
                    {
                        iCurrentMatches++;
                        winningList.Add(hydraSymbol);
                        info.AddSymbolOfInterest(i, j);
                    }
                }

                // The first reel with no match ends the run, and i is left equal to the number of
                // reels matched.
                if (iCurrentMatches > 0)
                {
                    iTotalMatches *= iCurrentMatches;
                }
                else if (payingSymbol.GetSymbolPay(i) > 0)
                {
                    // The loop stops on a reel with no match only when the run so far has a pay;
                    // otherwise the symbol wins nothing.
                    break;
                }
                else
                {
                    return;
                }
            }

            // This is also reached when every reel matched, in which case i equals the reel count.
            // A run length with no pay is discarded.
            if (payingSymbol.GetSymbolPay(i) <= 0)
            {
                return;
            }

            iMultiplier = GetMultiplierForPayline(winningList, winningList.Size());

            info.iPaylineMultiplier = GetMultiplierForPayout() * iMultiplier * iTotalMatches;

            payCount = payingSymbol.GetSymbolPay(i);
            // With a pay of 10, a bet per line of 2, a payout multiplier of 1, a line multiplier
            // of 1 and 2 ways, the line pays 10 × 2 × 2 = 40.
            iTruePay = payCount * m_iBetPerLine * info.iPaylineMultiplier;

            //To get rid of the hydraline and the underline
            info.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            // paylineIndex holds the symbol id because an anyway win has no real payline.
            info.paylineIndex = payingSymbolID;

            // This count is the number of matched symbol positions, which differs from the number
            // of ways in iTotalMatches.
            info.winningSymbolCount = winningList.Size();

            info.text = GetLinePayTextForPayline(-1, iTruePay, info.iPaylineMultiplier);

            info.creditsWon = iTruePay;

            info.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);

            info.SetSymbolsInPayline(winningList);
            info.SetWinningHydraSymbol(payingSymbol);
            info.AddWinningSymbol(payingSymbolID);

            AddWinningLine(info);

            // The line-pay event is not broadcast while bCalculatingFreeSpinWinOffset is set.
            if (!bCalculatingFreeSpinWinOffset)
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(payingSymbol.GetSymbolRank(), i, true));
        }
    }
}
