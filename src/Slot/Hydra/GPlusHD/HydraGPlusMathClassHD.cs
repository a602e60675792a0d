/*
 * Holds reel probability tables for two reel sets. GetReelProbsForSet returns one set's per-reel
 * tables by index, and InitMathVars sizes the copy before base initialization runs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD
{
	public abstract class HydraGPlusMathClassHD : PhantomMathModel 
	{
		//
		// CONSTRUCTORS
		//
		public HydraGPlusMathClassHD()
		{
			iReelProbs = new int[2][][];
		}

		//
		// METHODS
		//
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		public override void InitMathVars()
		{
			iReelProbsCopy = new int[2][][];

			base.InitMathVars();
		}
	}
}
