/*
 * Abstract math model that hands out per-reel-set probability tables from iReelProbs, keyed by a
 * reel-set ID.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
	public abstract class VKWMSSuperMultiPayMathClass : PhantomMathModel
	{
		protected VKWMSSuperMultiPayMathClass ()
		{
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return (iReelProbs[iReelSetID]);
		}

		/// <summary>
		/// COUNT evaluates to 5, one past FREE, giving the number of reel sets.
		/// </summary>
		public enum ReelSetEnums {MAIN=0, MINI_TOP, MINI_MID, MINI_BOT, FREE, COUNT};
	}
}
