/*
 * Holds the reel-stop data for two reel sets: set 0 for the main game and set 1 for free spins.
 * The strip arrays come from the loader under "Main" and "Free", and InitWeightTables loads one
 * weight table per reel for each set. GetNextReelStop draws a weighted ID and turns it into a
 * strip position, so that set's weight tables and strip must both be loaded first.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
    public class QuickHitPlatinumMathClass : PhantomMathModel
    {
        /// <summary>
        /// Indexed [set][reel]. The inner arrays are sized by m_iNumberOfReels, and the loop fills
        /// reels 0 to 4.
        /// </summary>
        private PhantomWeightTable[][] pwt_ReelStops;

        public QuickHitPlatinumMathClass()
        {
            iReelProbs = new int[2][][];
            iReelProbsCopy = new int[2][][];
        }

        public override void InitWeightTables()
        {
            int iSet;
            int iReel;
            string name;
            string sWeightedReel = "WeightedReel_";
            string sMain = "Main";
            string sFreeSpin = "FreeSpin";
            string sSet = string.Empty;
            base.InitWeightTables();
            pwt_ReelStops = new PhantomWeightTable[2][];
            for (iSet = 0; iSet < 2; iSet++)
            {
                sSet = sMain;
                if (iSet == 1)
                {
                    sSet = sFreeSpin;
                }
                pwt_ReelStops[iSet] = new PhantomWeightTable[m_iNumberOfReels];
                for (iReel = 0; iReel < 5; iReel++)
                {
                    // Builds names such as MainWeightedReel_1 through FreeSpinWeightedReel_5.
                    name = sSet + sWeightedReel + (iReel + 1);
                    pwt_ReelStops[iSet][iReel] = mathLoader.GetWeightTable(name);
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
            int iStripLength = iReelProbs[iReelSetId][iReel].Length;
            int randomID = pwt_ReelStops[iReelSetId][iReel].GetRandomID();
            // Steps the drawn ID back two places and wraps round the strip, with the strip length
            // added first so the result stays non-negative. With a strip of 50, ID 10 gives stop 8
            // and ID 1 gives 49.
            int iOffset = 2;
            return (randomID + iStripLength - iOffset) % iStripLength;
        }
    }
}
