/*
 * Abstract math model that allocates three empty reel-set slots for reel probabilities and returns
 * one set by index.
 */
using UnityEngine;



namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst {
	public abstract class HydraMoneyBurstMathClass : PhantomMathModel {

		// base constructor
		public HydraMoneyBurstMathClass () : base()  {
			iReelProbs = new int[3][][];
			iReelProbsCopy = new int[3][][];
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return this.iReelProbs[iReelSetID];
		}
	}
}
