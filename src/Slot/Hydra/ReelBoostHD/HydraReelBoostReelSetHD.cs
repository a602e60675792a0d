/*
 * Reorders a spin's winning lines so that entries without a payline come first, followed by
 * payline wins from 6 symbols down to 3. It remembers the highest payline symbol count found.
 * Payline colors are chosen by symbol count.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
    public class HydraReelBoostReelSetHD : HydraReelSet
    {
        protected int iCurrentHighestCount;

        public HydraReelBoostReelSetHD() : base()
        {

        }

        /// <summary>
        /// Entries are moved out of pList_Lines, so the caller's list keeps only payline wins whose
        /// count falls outside 3 to 6, and those are not returned. Each pass scans from the end,
        /// which reverses order within a group. For example, [A(3), B(-1), C(5), D(5)] returns [B,
        /// D, C, A] with a highest count of 5.
        /// </summary>
        public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
        {
            PhantomArrayList<WinningLineInfo> returnList = new PhantomArrayList<WinningLineInfo>();
            returnList.Clear();
            iCurrentHighestCount = 0;

            WinningLineInfo posWL;

            int i = pList_Lines.Size() - 1;
            for (; i > -1; i--)
            {
                posWL = pList_Lines.At(i);
                if (posWL.paylineIndex == -1)
                {
                    returnList.PushBack(posWL);
                    pList_Lines.RemoveAt(i);
                }
            }

            for (int maxCounts = 6; maxCounts >= 3; maxCounts--)
            {
                i = pList_Lines.Size() - 1;
                for (; i > -1; i--)
                {
                    posWL = pList_Lines.At(i);
                    if (posWL.winningSymbolCount == maxCounts && posWL.paylineIndex != -1)
                    {
                        // The counts are visited from 6 down, so the first payline win found
                        // already sets the final highest value.
                        if (iCurrentHighestCount < maxCounts)
                        {
                            iCurrentHighestCount = maxCounts;
                        }
                        returnList.PushBack(pList_Lines.At(i));
                        pList_Lines.RemoveAt(i);
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// This returns the value from the last ReSortWinningLines call. It is 0 before any call,
        /// or when no payline win had 3 to 6 symbols.
        /// </summary>
        public virtual int GetHighsestMaxWinningSymbolCount()
        {
            return iCurrentHighestCount;
        }

        public override PhantomColor GetPaylineColor(WinningLineInfo payline)
        {
            // The color array is indexed by symbol count, so a 5-symbol win reads element 5 of
            // pActivePaylineColors.
            return pActivePaylineColors[payline.winningSymbolCount];
        }
    }
}
