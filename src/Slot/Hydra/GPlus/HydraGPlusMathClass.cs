/*
 * Abstract math-model base for GPlus that sizes its reel-probability tables for two reel sets and
 * returns one set's table by index.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	public abstract class HydraGPlusMathClass : PhantomMathModel 
	{

		public HydraGPlusMathClass() {
			iReelProbs = new int[2][][];
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			// Valid IDs are 0 and 1, because the outer array has length 2; any other ID throws
			// IndexOutOfRangeException.
			return iReelProbs[iReelSetID];
		}

		public override void InitMathVars() {
			iReelProbsCopy = new int[2][][];

            base.InitMathVars();
        }
	}
}
