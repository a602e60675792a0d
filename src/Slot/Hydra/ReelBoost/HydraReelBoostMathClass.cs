namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost
{
    /// <summary>
    /// Base of the reel boost games' math: two reel sets (slot 0 the base game strips, slot 1 the
    /// free spin strips, which the games read in CreateReelProbs and CreateFreeSpinReelProbs) on
    /// six reels; the free spins awarded come from the game's own math (GetNumberOfInitialFreeSpins).
    /// </summary>
    public abstract class HydraReelBoostMathClass : PhantomMathModel
    {
        protected HydraReelBoostMathClass()
        {
        }

        public override void InitMathVars()
        {
            iReelProbs = new int[ 2 ][][];
            m_iNumberOfReels = 6;

            base.InitMathVars();
        }

        public int[][] GetReelProbsForSet( int iReelSetID )
        {
            return iReelProbs[ iReelSetID ];
        }

        /// <summary>
        /// Both sets are held at once; the game picks the set it spins, so switching between free
        /// spins and base play changes nothing here.
        /// </summary>
        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
        }
    }
}
