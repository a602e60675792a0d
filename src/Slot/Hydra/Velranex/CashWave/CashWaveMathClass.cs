
/*
 * Holds Cash Wave's reel math for two reel sets, main and free, each with five reels. The
 * constructor sizes the outer reel-probability arrays, CreateReelProbs fills them from the
 * inherited mathLoader, and InitWeightTables loads one weight table per reel. GetNextReelStop
 * draws from those tables, so InitWeightTables must run before any stop is drawn.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWave
{
    public class CashWaveMathClass : PhantomMathModel
    {
        public const int NUM_REELS = 5;

        private PhantomWeightTable[][] pwtReelWeights;
        
        public CashWaveMathClass()
        {
            iReelProbs = new int[CashWaveSlotEnums.REEL_SET_COUNT][][];
            iReelProbsCopy = new int[CashWaveSlotEnums.REEL_SET_COUNT][][];
        }

        protected override void CreateReelProbs()
        {
            string[] reelmaps = { "Main", "Free" };

            for (int i = 0; i < CashWaveSlotEnums.REEL_SET_COUNT; i++)
            {
                iReelProbs[i] = mathLoader.GetReelProbs(reelmaps[i]);
            }
        }

        public override void InitWeightTables()
        {
            string[] reelTables = { "BaseR_", "FSR_" };

            pwtReelWeights = new PhantomWeightTable[CashWaveSlotEnums.REEL_SET_COUNT][];

            for (int i = CashWaveSlotEnums.REEL_SET_COUNT - 1; i > -1; i--)
            {
                pwtReelWeights[i] = new PhantomWeightTable[NUM_REELS];
                for (int j = 0; j < NUM_REELS; j++)
                {
                    pwtReelWeights[i][j] = new PhantomWeightTable();
                    pwtReelWeights[i][j] = mathLoader.GetWeightTable(reelTables[i] + j);
                }
            }
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // Draws a weighted index and moves it two places back, wrapping around; adding num
            // first keeps the sum above zero. With 40 entries, a draw of 0 gives 38 and a draw of
            // 5 gives 3.
            int offset = -2;
            int num = pwtReelWeights[iReelSetId][iReel].GetNumberOfItems();
            return (pwtReelWeights[iReelSetId][iReel].GetRandomID() + num + offset) % num;
        }

        public int[][] GetReelProbsForSet(int iReelSetID)
        {
            return iReelProbs[iReelSetID];
        }
    }
}
