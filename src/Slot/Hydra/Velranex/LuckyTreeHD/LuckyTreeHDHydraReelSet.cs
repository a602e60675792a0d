
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
{
    /// <summary>
    /// Reel set that pays a line of five wilds as the first non-wild symbol on that payline.
    /// </summary>
    public class LuckyTreeHDHydraReelSet : HydraReelSet
    {
        // ctr -----------------------------------------------
        public LuckyTreeHDHydraReelSet() { }

        /// <summary>
        /// Modify the winning line function in Framework,
        /// when wild combines with other symbols, show the paying symbol as lead symbol on the display box
        /// </summary>
        protected override void CreateNewPayline(HydraSymbol pPayingSymbol, int iSymbolCount, int iMultiplier, long lCreditsWon, PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            // Multi Max Bet Jackpot option.
            if ((pPayingSymbol.GetIndex() == 0) && (iSymbolCount == 5))
            {
                // Symbol index 0 is treated as the wild. For a five-wild line the paying symbol
                // becomes the first non-wild on the payline, and its five-symbol pay replaces
                // lCreditsWon.
                pPayingSymbol = ValidatePayingWildSymbol(pPayingSymbol, pList_PaylineSymbols);
                lCreditsWon = pPayingSymbol.GetSymbolPay(iSymbolCount);
            }

            WinningLineInfo pWinningLineInfo = new WinningLineInfo();

            // NOTE: Must call this one first because of logic inside of it.
            pWinningLineInfo.SetSymbolsInPayline(pList_PaylineSymbols);

            // The winning symbol is recorded after any swap above, so the display box shows the
            // replacement symbol.
            pWinningLineInfo.AddWinningSymbol(pPayingSymbol.GetIndex());

            /************

             Updated winning functionality to include Hydra Symbol

            ***********/
            pWinningLineInfo.SetWinningHydraSymbol(pPayingSymbol);

            pWinningLineInfo.winningSymbolCount = iSymbolCount;
            pWinningLineInfo.winningLineType = WinningLineTypes.NORMAL_PAYLINE;

            pWinningLineInfo.paylineIndex = iPaylineIndex;

            // Set the paymultiplier before we use GetPaylineColor.
            int additionalMultiplier = 1;
            if (PaylineUsesMultiplierForPayout(pList_PaylineSymbols, iPaylineIndex))
            {
                additionalMultiplier = GetMultiplierForPayout();
            }

            // Example: a symbol pay of 50, an additional multiplier of 2 and 3 credits per line
            // gives 50 × 2 × 3 = 300 credits. iMultiplier takes no part in this sum; it only sets
            // iPaylineMultiplier below.
            pWinningLineInfo.creditsWon = lCreditsWon * additionalMultiplier * m_iBetPerLine;
            pWinningLineInfo.iPaylineMultiplier = iMultiplier * additionalMultiplier;

            // Payline numbers in the text are 1-based, one more than iPaylineIndex.
            pWinningLineInfo.text = GetLinePayTextForPayline(iPaylineIndex + 1, pWinningLineInfo.creditsWon, pWinningLineInfo.iPaylineMultiplier);

            // Populate information about the pay glow effect.
            if(paylineRenderer != null){
                // Set after creditsWon and iPaylineMultiplier, which GetPaylineColor may read.
                pWinningLineInfo.payboxColor = GetPaylineColor(pWinningLineInfo);
            }

            AddWinningLine(pWinningLineInfo);

        } // end CreateNewPayline()

        /// <summary>
        /// Returns the first symbol whose index is not 0. If every symbol on the payline is wild,
        /// or the list is empty, it returns the original paying symbol, so its own five-symbol pay
        /// applies.
        /// </summary>
        private HydraSymbol ValidatePayingWildSymbol(HydraSymbol pPayingSymbol, PhantomArrayList<HydraSymbol> pList_PaylineSymbols)
        {
            // first non-wild symbol of the multimax jackpot payline
            foreach (HydraSymbol pSymbol in pList_PaylineSymbols)
            {
                if (pSymbol.GetIndex() != 0)
                    return pSymbol;
            }

            return pPayingSymbol;
        }
    }// end class LuckyTreeHDHydraReelSet
} // end namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
