/*
 * Math model that registers the Main and Free reel sets, a stacked-symbol weight table and one
 * weight table per reel. It picks reel stops from the per-reel tables and one clump symbol per
 * spin. The clump symbol is forced when SetForceClumpSymbol gets a positive index, kept as it is
 * while locked, and otherwise drawn from Stacked_Symbol_Choice.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	public class ChinaRiverHDMathClass : HydraPhantomMathModel
	{
		protected bool bClumpSymbolLocked;

		protected int iClumpSymbolForcedIndex;

		public ChinaRiverHDMathClass()
		{
			iHydraClumpSymbol = new int[1][][] { new int[1][] { new int[1] { -1 } } };
			iHydraClumpIndices = new int[1] { -1 };
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			string weightKeyPrefix = "Weighted_Reel_";
			sWeightKeys.Add("Stacked_Symbol_Choice");
			for (int i = 0; i < 5; i++)
			{
				sWeightKeys.Add(weightKeyPrefix + i);
			}
			sFSKeys.Add("FreeGames");
			sFSKeys.Add("FreeGames");
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			PhantomWeightTable weightTable = GetWeightTable("Weighted_Reel_" + iReel);
			int numberOfItems = weightTable.GetNumberOfItems();
			int randomID = weightTable.GetRandomID();
			// Stops are shifted back by two and wrapped, so with 50 items, ID 5 gives 3 and ID 0
			// gives 48.
			int offset = -2;
			return ((randomID + offset + numberOfItems) % numberOfItems);
		}

		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			// Zero or negative means not forced, and a positive forced index overrides the lock.
			if (iClumpSymbolForcedIndex > 0)
			{
				iHydraClumpSymbol[0][0][0] = iClumpSymbolForcedIndex;
			}
			else if (!bClumpSymbolLocked)
			{
				iHydraClumpSymbol[0][0][0] = GetWeightTable("Stacked_Symbol_Choice").GetRandomID();
			}
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			if (iClumpIndex == iHydraClumpIndices[0])
			{
				return iHydraClumpSymbol[0][0][0];
			}
			return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
		}

		public int GetClumpReelStop(int iReelSetId, int iReel)
		{
			int reelStop = 0;
			// Returns the first position with a negative entry in this reel's probability copy, or
			// 0 when no entry is negative.
			for (int i = 0; i < iReelProbsCopy[iReelSetId][iReel].Length; i++)
			{
				if (iReelProbsCopy[iReelSetId][iReel][i] < 0)
				{
					reelStop = i;
					break;
				}
			}
			return reelStop;
		}

		public void SetLockClumpSymbol(bool bLocked)
		{
			bClumpSymbolLocked = bLocked;
		}

		public void SetForceClumpSymbol(int iForcedIndex)
		{
			iClumpSymbolForcedIndex = iForcedIndex;
		}
	}
}
