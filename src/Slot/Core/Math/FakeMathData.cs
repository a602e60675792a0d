/*
 * Builds placeholder reel strips and pay tables. Each strip is filled with symbol ids drawn from
 * one generator shared by all reels, and the pay tables are fixed arrays.
 */
namespace RENNOTIA.Foundation.Slot
{
	public static class FakeMathData
	{
		public static int[][] GetFakeMechReelProbs(int iNumberOfReels, int iNumOfStops, int iSymbolCount, int iBlankSymbolType)
		{
			int iReelIndex;
			int iStop;
			int[][] iFakeReelProbs = new int[iNumberOfReels][];
			RandomWithoutRepeat rGenerator = new RandomWithoutRepeat(0, iSymbolCount);

			for (iReelIndex = 0; iReelIndex < iFakeReelProbs.Length; iReelIndex++)
			{
				// Random.Range with int bounds excludes the top value, so this is a coin flip that
				// decides whether the strip starts on a symbol or a blank.
				bool fill = UnityEngine.Random.Range(0, 2) == 0 ? false : true;
				// Each strip gets max(iNumOfStops, iSymbolCount) entries, so 3 stops with 8
				// symbols gives 8.
				if (iNumOfStops > iSymbolCount)
				{
					iFakeReelProbs[iReelIndex] = new int[iNumOfStops];
				}
				else
				{
					iFakeReelProbs[iReelIndex] = new int[iSymbolCount];
				}
				for (iStop = 0; iStop < iFakeReelProbs[iReelIndex].Length; iStop++)
				{
					int sym = -1;
					// A symbol is drawn for every stop, blank or not, and drawn again while it
					// equals the blank type.
					do
					{
						sym = rGenerator.GetNextIndex();
					} while (sym == iBlankSymbolType);
					// Stops alternate between a drawn symbol and a blank, giving blank, 4, blank,
					// 7 when fill starts false.
					iFakeReelProbs[iReelIndex][iStop] = fill ? sym : iBlankSymbolType;
					fill = !fill;
				}



			}
			return iFakeReelProbs;
		}

		public static int[][] GetFakeReelProbs(int iNumberOfReels, int iNumOfStops, int iSymbolCount)
		{
			int iReelIndex;
			int iStop;
			int[][] iFakeReelProbs = new int[iNumberOfReels][];
			RandomWithoutRepeat rGenerator = new RandomWithoutRepeat(0, iSymbolCount);

			for (iReelIndex = 0; iReelIndex < iFakeReelProbs.Length; iReelIndex++)
			{
				if (iNumOfStops > iSymbolCount)
				{
					iFakeReelProbs[iReelIndex] = new int[iNumOfStops];
				}
				else
				{
					iFakeReelProbs[iReelIndex] = new int[iSymbolCount];
				}
				for (iStop = 0; iStop < iFakeReelProbs[iReelIndex].Length; iStop++)
				{
					iFakeReelProbs[iReelIndex][iStop] = rGenerator.GetNextIndex(); ;
				}
			}

			return iFakeReelProbs;
		}

		public static int[] GetFakeHydraPay(int iSymbolType)
		{
			int[] iPayTable = new int[] { 0, 0, 10, 20, 100 };

			return iPayTable;
		}

		public static int[] GetFakeMechPay(int iSymbolType)
		{
			int[] iPayTable = new int[] { 0, 10, 200 };

			return iPayTable;
		}
	}
}
