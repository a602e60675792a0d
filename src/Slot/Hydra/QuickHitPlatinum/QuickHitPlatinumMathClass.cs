namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
    public class QuickHitPlatinumMathClass : PhantomMathModel
    {
        /// <summary>
        /// Indexed [reel set][reel], where set 0 is main play and set 1 is free spins.
        /// </summary>
        private PhantomWeightTable[][] pwt_ReelStops;

        public QuickHitPlatinumMathClass()
        {
            iReelProbs = new int[2][][];
            iReelProbsCopy = new int[2][][];
        }

        public override void InitWeightTables()
        {
            int num;
            int num2;
            string name;
            string text = "WeightedReel_";
            string text2 = "Main";
            string text3 = "FreeSpin";
            string text4 = string.Empty;
            base.InitWeightTables();
            pwt_ReelStops = new PhantomWeightTable[2][];
            for (num = 0; num < 2; num++)
            {
                text4 = text2;
                if (num == 1)
                {
                    text4 = text3;
                }
                // The inner array is sized by m_iNumberOfReels, but only five tables are loaded,
                // so this game expects exactly five reels.
                pwt_ReelStops[num] = new PhantomWeightTable[m_iNumberOfReels];
                for (num2 = 0; num2 < 5; num2++)
                {
                    // Table names follow the pattern set + "WeightedReel_" + 1-based reel number,
                    // e.g. "FreeSpinWeightedReel_3".
                    name = text4 + text + (num2 + 1);
                    pwt_ReelStops[num][num2] = mathLoader.GetWeightTable(name);
                }
            }
        }

        public int[][] GetReelProbsForSet(int iSetID)
        {
            return iReelProbs[iSetID];
        }

        protected override void CreateReelProbs()
        {
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int num = iReelProbs[iReelSetId][iReel].Length;
            int randomID = pwt_ReelStops[iReelSetId][iReel].GetRandomID();
            int num2 = 2;
            // The weighted ID is moved back two positions, wrapping on the strip length: on a
            // 20-stop strip, ID 1 gives stop 19 and ID 5 gives stop 3.
            return (randomID + num - num2) % num;
        }
    }
}
