/*
 * Six-reel math model with room for two reel-probability sets. A subclass supplies
 * SetupReelStrips, which is called with bCreating true for both the normal and free-spin cases,
 * and with false to switch to the set needed for a spin.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	public abstract class TORVOVANReelBoostMathClass : PhantomMathModel
    {
		protected abstract void SetupReelStrips(bool bCreating, bool bFreeSpins);

		protected TORVOVANReelBoostMathClass()
		{

		}

		public override void InitMathVars()
        {
			iReelProbs = new int[2][][];
			m_iNumberOfReels = 6;

			base.InitMathVars();
		}
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}
		override protected void CreateReelProbs()
		{
			base.CreateReelProbs();
			
			SetupReelStrips(true, false);
			SetupReelStrips(true, true);
			
		}
		override protected void SetReelProbs(bool bDoingFreeSpins)
		{
			SetupReelStrips(false, bDoingFreeSpins);
		}
    }
}
