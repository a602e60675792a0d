/*
 * Supplies the slot's math from tables loaded through mathLoader. These cover the main and
 * free-spin reel strips, symbol pays, free-spin counts, and weighted random draws for replacement
 * symbols, replicating wilds, wheel stops, Monopoly money and progressives. Reel entries of -1 are
 * placeholders. Each SetReelProbs call draws a new replacement symbol and rebuilds the live strips
 * from copies taken at load time, so the placeholders last from spin to spin. CreateReelProbs and
 * CreateFreeSpinReelProbs must run first to make those copies.
 */
using System;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class MonopolyCoolNightsMathClass : PhantomMathModel
	{
		protected const int NUM_REELS = 5;

		protected const int REEL_SET_MAIN = 0;

		protected const int REEL_SET_FREE = 1;

		protected const int REEL_SET_COUNT = 2;

		/// <summary>
		/// When true, GetNextReelStop forces reel 2 to a stop from 9 to 11.
		/// </summary>
		public bool bTestRepWildsOnly;

		/// <summary>
		/// The replacement symbol drawn by ChangeClumpSymbols and written over -1 entries.
		/// </summary>
		protected int iClumpSymbol;

		protected int[] iWheelValues;

		protected int[] i2xWheelValues;

		public MonopolyCoolNightsMathClass()
		{
			// The outer arrays hold reel set 0 (main) and reel set 1 (free); the create methods
			// fill the inner arrays.
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			// A deep copy keeps the -1 placeholders that SetReelProbs overwrites in iReelProbs.
			iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
			for (int i = 0; i < iReelProbs[0].Length; i++)
			{
				iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];
				for (int j = 0; j < iReelProbs[0][i].Length; j++)
				{
					iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
				}
			}
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
			iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
			for (int i = 0; i < iReelProbs[1].Length; i++)
			{
				iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];
				for (int j = 0; j < iReelProbs[1][i].Length; j++)
				{
					iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
				}
			}
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			int iReelSetID;
			if (bDoingFreeSpins)
			{
				iReelSetID = 1;
			}
			else
			{
				iReelSetID = 0;
			}
			// Draws a fresh replacement symbol first, so every placeholder on this spin gets the
			// same value.
			ChangeClumpSymbols(iReelSetID, -1);
			for (int i = 0; i < iReelProbs[iReelSetID].Length; i++)
			{
				for (int j = 0; j < iReelProbs[iReelSetID][i].Length; j++)
				{
					// Example: with a drawn symbol of 7, a copied -1 becomes 7 and a copied 4
					// stays 4.
					iReelProbs[iReelSetID][i][j] = GetClumpSymbol(iReelProbsCopy[iReelSetID][i][j], -1);
				}
			}
		}

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			// Only the first 15 rows of pay table 0 are registered. The caller's array must be at
			// least MAX_SYMBOL_COUNT by m_iNumberOfReels.
			int[][] symbolPayArray = mathLoader.GetSymbolPayArray(0);
			for (int i = 0; i < 15; i++)
			{
				AddSymbolPay(i, symbolPayArray[i]);
			}
			for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
			{
				for (int k = 0; k < m_iNumberOfReels; k++)
				{
					slotGameSymbolPays[j][k] = GetSymbolPay(j, k);
				}
			}
		}

		public override void InitMathVars()
		{
			base.InitMathVars();
			PopulateWheelValuesFromTable();
		}

		public void GenerateSymbolLocations(int iNumberOfSymbolsToGenerate, bool[][] bCurrentReelPositions, bool[][] bArray_ReplicatingWildPositions)
		{
			int iPlaced = 0;
			do
			{
				// Unity's integer Random.Range excludes its upper bound, so it picks reels 0 to 4
				// and rows 1 to 3.
				int iReel = UnityEngine.Random.Range(0, 5);
				int iRow = UnityEngine.Random.Range(1, 4);
				// Only unmarked cells count, so the request must not exceed the unmarked cells in
				// that 5 by 3 area, or the loop never ends.
				if (!bCurrentReelPositions[iReel][iRow])
				{
					bCurrentReelPositions[iReel][iRow] = true;
					bArray_ReplicatingWildPositions[iReel][iRow] = true;
					iPlaced++;
				}
			} while (iPlaced < iNumberOfSymbolsToGenerate);
		}

		public int GetNumberOfReplicatingSymbolsToPlace(int numAvailableReplicatingSpots, int iHighestSymbolForReplicatingWild, bool bDoingFreeSpins)
		{
			// Free spins use FSSymbolsToAdd_ and the base game uses SymbolsToAdd_, each followed
			// by the spot count, e.g. SymbolsToAdd_6 for six spots.
			return mathLoader.GetWeightTable((!bDoingFreeSpins) ? ("SymbolsToAdd_" + numAvailableReplicatingSpots) : ("FSSymbolsToAdd_" + numAvailableReplicatingSpots)).GetRandomID();
		}

		protected override int GetClumpSymbol(int iClumpIndex, int iReelSetId)
		{
			if (iClumpIndex == -1)
			{
				return iClumpSymbol;
			}
			return iClumpIndex;
		}

		public override int ChangeClumpSymbols(int iReelSetId, int iClumpIndex)
		{
			// Reel set 1 draws from FSSymbol_Replace and any other set from Symbol_Replace; the
			// index argument is ignored and 0 is always returned.
			iClumpSymbol = (iReelSetId != 1) ? mathLoader.GetWeightTable("Symbol_Replace").GetRandomID() : mathLoader.GetWeightTable("FSSymbol_Replace").GetRandomID();
			return 0;
		}

		protected void PopulateWheelValuesFromTable()
		{
			// The 1X table sets the size, so the 2X table needs at least as many entries.
			int iWheelValueCount = mathLoader.GetValueTable("WheelValues_1X").Size();
			iWheelValues = new int[iWheelValueCount];
			i2xWheelValues = new int[iWheelValueCount];
			for (int i = 0; i < iWheelValueCount; i++)
			{
				iWheelValues[i] = mathLoader.GetValueTable("WheelValues_1X")[i];
				i2xWheelValues[i] = mathLoader.GetValueTable("WheelValues_2X")[i];
			}
		}

		public int[] GetWheelValues(bool bIs2X)
		{
			if (bIs2X)
			{
				return i2xWheelValues;
			}
			return iWheelValues;
		}

		public int GetWheelStop()
		{
			return mathLoader.GetWeightTable("WheelIndex").GetRandomID();
		}

		public PhantomArrayList<int> GetCommunityChestOrChancePrizeList(bool bIsChance, bool bIs2X)
		{
			PhantomArrayList<int> result = new PhantomArrayList<int>();
			// The chosen table replaces the empty list made above: Chance or CommunityChest, in
			// its 1X or 2X form.
			result = ((!bIsChance) ? mathLoader.GetValueTable((!bIs2X) ? "CommunityChest_1X" : "CommunityChest_2X") : mathLoader.GetValueTable((!bIs2X) ? "Chance_1X" : "Chance_2X"));
			return result;
		}

		public int GetMMOnLosingSpin()
		{
			return mathLoader.GetWeightTable("MonopolyMoneyAward").GetRandomID();
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// 3, 4 or 5 bonus symbols give 10, 20 or 40 spins; any other count goes to the base.
			if (nBonusSymbols == 3)
			{
				return 10;
			}
			if (nBonusSymbols == 4)
			{
				return 20;
			}
			if (nBonusSymbols == 5)
			{
				return 40;
			}
			return base.GetNumberOfInitialFreeSpins(nBonusSymbols);
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			// Retriggers use the same 10, 20 and 40 spin counts as the first trigger.
			if (nBonusSymbols == 3)
			{
				return 10;
			}
			if (nBonusSymbols == 4)
			{
				return 20;
			}
			if (nBonusSymbols == 5)
			{
				return 40;
			}
			return base.GetNumberOfRetriggerFreeSpins(nBonusSymbols);
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// In test mode reel 2 is forced to stops 9 to 11; other reels use the normal stop.
			if (bTestRepWildsOnly && iReel == 2)
			{
				return UnityEngine.Random.Range(9, 12);
			}
			return base.GetNextReelStop(iReelSetId, iReel);
		}

		/// <summary>
		/// Places of the progressives in the "ProgValue" table (the order is made for this build).
		/// </summary>
		public enum JackpotRank
		{
			minor = 0,
			major = 1
		}

		public int GetProgressiveWinAmmount(int index)
		{
			return mathLoader.GetValueTable("ProgValue")[index];
		}

		public int GetJackPotReturnIndex()
		{
			return mathLoader.GetWeightTable("ProgTrigger").GetRandomID();
		}

		public int GetCurrentClumpSymbol()
		{
			// Returns the symbol from the last ChangeClumpSymbols draw.
			return GetClumpSymbol(-1, 0);
		}
	}
}
