namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// This will only take the winning symbol (ex. 3 Cherries + payline match) and display it for the winstack's mini symbols.
    /// </summary>
    public class WinningSymbolPaylineSearch : IWinstackPaylineSymbolSearch
    {

        public WinningSymbolPaylineSearch()
        {
        }

        /// <summary>
        /// Same reel grouping as SymbolsInPaylineSearch, but every entry repeats the winning
        /// symbol, giving one mini symbol per reel.
        /// </summary>
        public PhantomArrayList<HydraSymbol> GetRelevantSymbolsForWinstackMiniSymbols(WinningLineInfo pWinningLine)
        {
            PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();

            int currentReelSymbolIsOn = -1;

            for (int i = 0; i < pWinningLine.GetSymbolsInPayline().Size(); i++)
            {
                int reel = pWinningLine.symbolsOfInterest.At(i).reel;
                if (currentReelSymbolIsOn != reel)
                {
                    currentReelSymbolIsOn = reel;
                    pSymbols.Add(pWinningLine.GetWinningHydraSymbol());
                }
            }

            return pSymbols;
        }

    }
}
