namespace RENNOTIA.Foundation.Slot.WildZone
{
    using UnityEngine;

    /// <summary>
    /// The math of the three mechanical reels: their strips, the three-of-a-kind pays (the top
    /// award rises on a max bet spin), bars that count as any bar, and double wilds that double a
    /// win. The strip and pay values are made for this build. Strips hold math symbol ids, turned
    /// into the game's image indices through the table the game sets.
    /// </summary>
    public class WildZoneTORVOVAN96Percent : WildZoneSlotGame.WildZoneMathClass
    {
        private const int DOUBLE_WILD = (int)BaseMathSymbols.SYMBOL_WILD_MULT;
        private const int WILDZONE_TOP = (int)BaseMathSymbols.SYMBOL_SPECIAL_TALL_TOP;
        private const int WILDZONE_MID = (int)BaseMathSymbols.SYMBOL_SPECIAL_TALL_MIDDLE_A;
        private const int WILDZONE_BOT = (int)BaseMathSymbols.SYMBOL_SPECIAL_TALL_BOTTOM;
        private const int BLANK = (int)BaseMathSymbols.SYMBOL_BLANK;
        private const int SINGLE_BAR = (int)BaseMathSymbols.SYMBOL_SINGLE_BAR;
        private const int DOUBLE_BAR = (int)BaseMathSymbols.SYMBOL_DOUBLE_BAR;
        private const int TRIPLE_BAR = (int)BaseMathSymbols.SYMBOL_TRIPLE_BAR;
        private const int SEVEN = (int)BaseMathSymbols.SYMBOL_RED_SEVEN;

        /// <summary>
        /// One strip for each reel; the Wild Zone pieces stand together, top to bottom, once a
        /// strip, and a blank lies between the other symbols.
        /// </summary>
        private static readonly int[][] REEL_STRIPS = new int[][]
        {
            new int[] { SEVEN, BLANK, SINGLE_BAR, BLANK, DOUBLE_BAR, BLANK, WILDZONE_TOP, WILDZONE_MID, WILDZONE_BOT, BLANK, TRIPLE_BAR, BLANK, SINGLE_BAR, BLANK, DOUBLE_WILD, BLANK, DOUBLE_BAR, BLANK, SINGLE_BAR, BLANK },
            new int[] { SINGLE_BAR, BLANK, DOUBLE_BAR, BLANK, SEVEN, BLANK, SINGLE_BAR, BLANK, WILDZONE_TOP, WILDZONE_MID, WILDZONE_BOT, BLANK, TRIPLE_BAR, BLANK, DOUBLE_WILD, BLANK, SINGLE_BAR, BLANK, DOUBLE_BAR, BLANK },
            new int[] { DOUBLE_BAR, BLANK, SINGLE_BAR, BLANK, TRIPLE_BAR, BLANK, DOUBLE_WILD, BLANK, SINGLE_BAR, BLANK, SEVEN, BLANK, WILDZONE_TOP, WILDZONE_MID, WILDZONE_BOT, BLANK, SINGLE_BAR, BLANK, DOUBLE_BAR, BLANK },
        };

        private int[][] iStrips;

        public override void InitMathVars()
        {
            base.InitMathVars();
            iStrips = new int[REEL_STRIPS.Length][];
            for (int reel = 0; reel < REEL_STRIPS.Length; reel++)
            {
                iStrips[reel] = new int[REEL_STRIPS[reel].Length];
                for (int stop = 0; stop < REEL_STRIPS[reel].Length; stop++)
                {
                    iStrips[reel][stop] = symbolImageIndices[REEL_STRIPS[reel][stop]];
                }
            }
        }

        public override void InitReelProbs(SlotReel[] slotReels)
        {
            for (int reel = 0; reel < slotReels.Length && reel < iStrips.Length; reel++)
            {
                slotReels[reel].InitReelStrip(iStrips[reel], iStrips[reel].Length);
            }
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Pays for three of a kind (the last column of the table); three double wilds pay the top
        /// award, doubled on a max bet spin.
        /// </summary>
        public override void InitSymbolPays(int[,] symbolPays, bool bIsMaxBetSpin)
        {
            symbolPays[symbolImageIndices[DOUBLE_WILD], 2] = bIsMaxBetSpin ? 2000 : 1000;
            symbolPays[symbolImageIndices[WILDZONE_TOP], 2] = 200;
            symbolPays[symbolImageIndices[WILDZONE_MID], 2] = 200;
            symbolPays[symbolImageIndices[WILDZONE_BOT], 2] = 200;
            symbolPays[symbolImageIndices[SEVEN], 2] = 100;
            symbolPays[symbolImageIndices[TRIPLE_BAR], 2] = 40;
            symbolPays[symbolImageIndices[DOUBLE_BAR], 2] = 20;
            symbolPays[symbolImageIndices[SINGLE_BAR], 2] = 10;
        }

        private bool IsBar(int symbol)
        {
            return symbol == symbolImageIndices[SINGLE_BAR] || symbol == symbolImageIndices[DOUBLE_BAR] || symbol == symbolImageIndices[TRIPLE_BAR];
        }

        /// <summary>
        /// Any bar counts as any other bar.
        /// </summary>
        public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
        {
            return IsBar(controlSymbol) && IsBar(candidateSymbol);
        }

        /// <summary>
        /// Three mixed bars pay 5; anything else pays nothing as a group.
        /// </summary>
        public override int GetAnyBarPay(int symbolType, int count)
        {
            return (IsBar(symbolType) && count == 3) ? 5 : 0;
        }

        public override int GetRandomReelStop(int reel)
        {
            return Random.Range(0, iStrips[reel].Length);
        }

        /// <summary>
        /// Each double wild among the winning symbols doubles the win.
        /// </summary>
        public override int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
        {
            int multiplier = 1;
            for (int i = 0; i < winningSymbolCount && i < paylineSymbols.Size(); i++)
            {
                if (paylineSymbols[i] == symbolImageIndices[DOUBLE_WILD])
                {
                    multiplier *= 2;
                }
            }
            return multiplier;
        }
    }
}
