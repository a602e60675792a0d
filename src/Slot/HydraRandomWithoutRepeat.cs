using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Picks ints in [min, maxExclusive) and never returns the same value twice in a row, unless
	/// only one value is possible.
	/// </summary>
	public class HydraRandomWithoutRepeat
	{
		protected int		iMinNumber;
		protected int		iMaxNumber;
		protected int		iLastIndex;

		public HydraRandomWithoutRepeat(int min, int maxExclusive)
		{
			iMinNumber = min;
			iMaxNumber = maxExclusive;
			SetFirstIndex();
		}
		
		public void SetFirstIndex()
		{
			// Random.Range with int bounds leaves out the max, so the first pick lies in [min,
			// maxExclusive).
			iLastIndex = Random.Range(iMinNumber, iMaxNumber);
		}
		
		public int GetCurrentIndex()
		{
			return iLastIndex;
		}
		
		public int GetNextIndex()
		{
			// With one possible value or fewer there is no other number to pick.
			if (iMaxNumber - iMinNumber <= 1)
			{
				return iLastIndex;
			}

			int newIndex;
			do
			{
				// With two values this loop always flips to the other one; with more it retries
				// until it differs from the last.
				newIndex = Random.Range(iMinNumber, iMaxNumber);
			}
			while (newIndex == iLastIndex);	// Make sure the next number Index does not match the last.
			
			// Store and return new Index.
			iLastIndex = newIndex;
			return iLastIndex;
		}
	}
}
