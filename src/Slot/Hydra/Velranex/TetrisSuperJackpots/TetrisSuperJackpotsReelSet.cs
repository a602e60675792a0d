using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
    /// <summary>
    /// The all-ways reel set, where the cells the blocks landed on take the blocks' symbol before
    /// the pays are counted.
    /// </summary>
    public class TetrisSuperJackpotsReelSet : HydraAnywayPayReelSet
    {
        /// <summary>
        /// Sets every block cell (each symbol's reel and row) to the symbol.
        /// </summary>
        public void SetSymbolsActive(int iSymbol, List<HydraSymbol> symbolPositions)
        {
            if (symbolPositions == null)
            {
                return;
            }
            foreach (HydraSymbol pCell in symbolPositions)
            {
                SetSymbolType(pCell.SymbolPosition.reel, pCell.SymbolPosition.row, iSymbol);
            }
        }

        /// <summary>How many of the reel's symbols are the given (bonus) symbol.</summary>
        public int GetNumberOfBonusSymbolsOnReel(int iReelID, int iBonusSymbol)
        {
            return GetNumberOfSymbolsOnReel(iReelID, iBonusSymbol);
        }
    }
}
