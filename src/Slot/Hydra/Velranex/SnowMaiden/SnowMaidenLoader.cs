namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
    /// <summary>
    /// Indices the asset map reads: the reel symbols (0 to 3 the parts of the tall wild, 4 to 13
    /// the paying symbols, 14 the scatter) and the coord rects (0 the screen, 1 to 5 the reels, 6
    /// to 8 the picks, 10 the symbol size, 13 the win amount). The rect slots of the fonts and
    /// clip rects are made for this build.
    /// </summary>
    public class SnowMaidenLoader
    {
        public enum SymbolIndex
        {
            Wild = 0,
            ASnowSymbol = 4,
            SymbolB,
            SymbolC,
            SymbolD,
            SymbolE,
            SymbolF,
            SymbolG,
            SymbolH,
            SymbolI,
            SymbolJ
        }
    }

    public enum AssetIndices
    {
        Other_base_screen = 0,
        WildClipRect = 9,
        FreeSpinWildClipRect = 11,
        TallyFont = 12,
        bigTallyFont = 14,
        paylineFont = 15
    }
}
