/*
 * Configures a six-reel math model that holds two reel-probability sets and hands out one set by
 * index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
    public abstract class HydraReelBoostMathClassHD : PhantomMathModel
    {
        protected HydraReelBoostMathClassHD()
        {    

        }

        public override void InitMathVars()
        {
            // Both values are set before base.InitMathVars runs, so they are already in place
            // during that call.
            iReelProbs = new int[ 2 ][][];
            m_iNumberOfReels = 6;

            base.InitMathVars();
        }

        /// <summary>
        /// iReelSetID must be 0 or 1, the outer length allocated in InitMathVars. Any other value
        /// throws IndexOutOfRangeException.
        /// </summary>
        public int[][] GetReelProbsForSet( int iReelSetID )
        {
            return iReelProbs[ iReelSetID ];
        }

        protected override void CreateReelProbs()
        {
            base.CreateReelProbs();
        }

        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
        }
    }
}
