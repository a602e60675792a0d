namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems
{
    /// <summary>
    /// The values here (reel strips and free spin counts) are made for this build. The strips are
    /// written as indices into symbolImageIndices: 0 wild, 8 to 16 the gems, 42 bonus. The main set
    /// and the three small sets share the base strips; the free spin set has its own, with more
    /// wilds. A bonus symbol stands once on the strips of reels 0, 2 and 4, so a set triggers
    /// with one on each of them.
    /// </summary>
    public class GemsGemsGems96Percent : GemsGemsGemsMathClass
    {
        private static readonly int[][] iBaseStrips = new int[][]
        {
            new int[] { 8, 11, 15, 9, 42, 12, 16, 13, 0, 14, 10, 15, 11, 16, 12, 9, 14, 13, 15, 16 },
            new int[] { 9, 14, 12, 16, 10, 0, 13, 15, 11, 15, 16, 8, 14, 12, 15, 13, 9, 16, 11, 14 },
            new int[] { 10, 16, 13, 8, 15, 11, 42, 14, 9, 12, 16, 0, 15, 13, 10, 14, 11, 16, 12, 15 },
            new int[] { 11, 13, 16, 12, 14, 9, 15, 0, 10, 16, 13, 9, 8, 15, 14, 11, 16, 12, 13, 15 },
            new int[] { 12, 15, 14, 10, 16, 13, 11, 9, 42, 15, 14, 16, 0, 12, 13, 8, 15, 16, 11, 14 },
        };

        private static readonly int[][] iFreeStrips = new int[][]
        {
            new int[] { 8, 0, 15, 9, 42, 12, 16, 13, 0, 14, 10, 15, 11, 16, 12, 9, 14, 13, 15, 16 },
            new int[] { 9, 14, 12, 0, 10, 0, 13, 15, 11, 15, 16, 8, 14, 12, 15, 13, 9, 16, 11, 14 },
            new int[] { 10, 16, 13, 8, 15, 0, 42, 14, 9, 12, 16, 0, 15, 13, 10, 14, 11, 16, 12, 15 },
            new int[] { 11, 13, 16, 12, 14, 9, 15, 0, 10, 16, 0, 9, 8, 15, 14, 11, 16, 12, 13, 15 },
            new int[] { 12, 15, 14, 10, 16, 13, 11, 9, 42, 15, 14, 16, 0, 12, 0, 8, 15, 16, 11, 14 },
        };

        public GemsGemsGems96Percent()
        {
            // Three or more bonus symbols on a set start eight free spins, and retrigger eight.
            nFreeSpins = new int[] { 0, 0, 0, 8, 8, 8 };
            nRetriggerFreeSpins = new int[] { 0, 0, 0, 8, 8, 8 };
        }

        protected override void CreateReelProbs()
        {
            iReelProbs = new int[(int)ReelSetEnums.COUNT][][];
            for (int iSet = 0; iSet < (int)ReelSetEnums.COUNT; iSet++)
            {
                int[][] iStrips = (iSet == (int)ReelSetEnums.FREE) ? iFreeStrips : iBaseStrips;
                iReelProbs[iSet] = new int[iStrips.Length][];
                for (int iReel = 0; iReel < iStrips.Length; iReel++)
                {
                    iReelProbs[iSet][iReel] = new int[iStrips[iReel].Length];
                    for (int iStop = 0; iStop < iStrips[iReel].Length; iStop++)
                    {
                        iReelProbs[iSet][iReel][iStop] = symbolImageIndices[iStrips[iReel][iStop]];
                    }
                }
            }
        }
    }
}
