/*
 * Holds the Raging Rhino pay table and wild multiplier draw as an abstract class on the 6x4 math
 * base. InitSymbolPays registers a pay row per symbol and then copies the per-reel pays into the
 * caller's table. GetMultiplierForWild draws from pwtWildMultiplier, which a derived class must
 * assign.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.RagingRhino
{
    public abstract class RagingRhinoMathClass : HydraBlade6X4MathClass
    {
        protected PhantomWeightTable pwtWildMultiplier;

        protected RagingRhinoMathClass()
        {
        }

        #region PhantomSlotMathInterface

        /// <summary>
        /// With the header's columns, symbolImageIndices[8] pays 40 at column 2 and 300 at column
        /// 6, and symbolImageIndices[0] pays nothing. The copy loop writes MAX_SYMBOL_COUNT rows of
        /// m_iNumberOfReels entries, so slotGameSymbolPays must be at least that large.
        /// </summary>
        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            // SYMBOL            --1--  --2--  --3--  --4-- --5-- --6--
            AddSymbolPay(symbolImageIndices[8], new int[] { 0, 40, 150, 200, 250, 300 });
            AddSymbolPay(symbolImageIndices[9], new int[] { 0, 15, 50, 150, 200, 250 });
            AddSymbolPay(symbolImageIndices[10], new int[] { 0, 15, 50, 150, 200, 250 });
            AddSymbolPay(symbolImageIndices[11], new int[] { 0, 10, 30, 75, 150, 200 });
            AddSymbolPay(symbolImageIndices[12], new int[] { 0, 10, 30, 75, 150, 200 });
            AddSymbolPay(symbolImageIndices[13], new int[] { 0, 0, 15, 50, 100, 150 });
            AddSymbolPay(symbolImageIndices[14], new int[] { 0, 0, 15, 50, 100, 150 });
            AddSymbolPay(symbolImageIndices[15], new int[] { 0, 0, 10, 30, 80, 125 });
            AddSymbolPay(symbolImageIndices[16], new int[] { 0, 0, 10, 30, 80, 125 });
            AddSymbolPay(symbolImageIndices[17], new int[] { 0, 0, 10, 25, 75, 100 });
            AddSymbolPay(symbolImageIndices[18], new int[] { 0, 0, 10, 25, 75, 100 });
            AddSymbolPay(symbolImageIndices[0], new int[] { 0, 0, 0, 0, 0, 0 });
            AddSymbolPay(symbolImageIndices[42], new int[] { 0, 0, 2, 10, 50, 1000 });

            for (int symIdx = 0; symIdx < RagingRhinoMathClass.MAX_SYMBOL_COUNT; ++symIdx)
            {
                for (int reelIdx = 0; reelIdx < m_iNumberOfReels; ++reelIdx)
                {
                    slotGameSymbolPays[symIdx][reelIdx] = GetSymbolPay(symIdx, reelIdx);
                }
            }
        }

        #endregion

        #region RagingRhinoMathClass

        public int GetMultiplierForWild()
        {
            // The drawn ID is returned as the multiplier itself, with no mapping.
            return pwtWildMultiplier.GetRandomID();
        }
        #endregion
    }
}
