/*
 * Builds the mini symbol list by walking the payline symbols alongside symbolsOfInterest, keeping
 * the payline symbol wherever the reel differs from the previous entry.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class SymbolsInPaylineSearch : IWinstackPaylineSymbolSearch
    {
        public SymbolsInPaylineSearch()
        {

        }

        public PhantomArrayList<HydraSymbol> GetRelevantSymbolsForWinstackMiniSymbols(WinningLineInfo pWinningLine)
        {
            PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();

            int currentReelSymbolIsOn = -1;

            for (int i = 0; i < pWinningLine.GetSymbolsInPayline().Size(); i++)
            {
                int reel = pWinningLine.symbolsOfInterest.At(i).reel;
                // Example: reels 0, 0, 1, 2, 2 keep the symbols at indices 0, 2 and 3.
                if (currentReelSymbolIsOn != reel)
                {
                    currentReelSymbolIsOn = reel;
                    pSymbols.Add(pWinningLine.GetSymbolsInPayline().At(i));
                }
            }

            return pSymbols;
        }

    }
}
