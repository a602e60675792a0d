/*
 * Adds lookup of reel-probability tables by reel-set ID, using the IDs in HydraBladeMathEnums: 0
 * main, 1 free spins.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	public abstract class HydraBladeMathClass : PhantomMathModel
	{
		protected HydraBladeMathClass(){}

		public int [] [] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}
	}

	public class HydraBladeMathEnums
	{
		public const int MAIN_REEL_SET = 0;
		public const int FREE_SPINS_REEL_SET = 1;
		public const int REEL_SET_COUNT = 2;
	}
}
