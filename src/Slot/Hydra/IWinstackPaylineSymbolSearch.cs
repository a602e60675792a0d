/*
 * Declares a search for the symbols of a winning line that are used as win stack mini symbols.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface IWinstackPaylineSymbolSearch
    {
        PhantomArrayList<HydraSymbol> GetRelevantSymbolsForWinstackMiniSymbols(WinningLineInfo pWinningLine);
    }
}
