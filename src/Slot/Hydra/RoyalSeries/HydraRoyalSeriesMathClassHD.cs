using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// Hydra math class.
	/// </summary>
	public abstract class HydraRoyalSeriesMathClassHD : PhantomMathModel
	{
		/// <summary>
		/// Progressive rest values.
		/// </summary>
		protected int[] iProgressiveResetValues = new int[3];
		
		/// <summary>
		/// Allocates one reelset slot, matching REELSET_COUNT. Derived classes must fill the reel
		/// odds.
		/// </summary>
		public HydraRoyalSeriesMathClassHD() : base()
		{
			// Define the number of reelsets.
			this.iReelProbs = new int[1][][];
		}
		
		/// <summary>
		/// Returns the stored odds array itself, so changes made by a caller affect the model.
		/// </summary>
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return this.iReelProbs[iReelSetID];
		}

		public int GetProgressiveResetValue(int iProgressiveType)
		{
			// The index must be a PROGRESSIVE_ constant from 0 to 2.
			return this.iProgressiveResetValues[iProgressiveType];
		}
	}
}
