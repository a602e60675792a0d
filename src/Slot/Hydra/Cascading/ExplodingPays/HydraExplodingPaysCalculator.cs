namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// Finds what explodes in an exploding pays picture. Arrays are [reel][row], rows 1 to
	/// iNumberOfRows. A group is a run of the same symbol joined side by side or up and down
	/// (wilds join any group) of at least iMinimumGroupSize symbols. A special wild in a group
	/// destroys more places by its wild type: square (the 3x3 around it), cross (its reel and
	/// row) or X (its diagonals). A bonus symbol next to a destroyed place is destroyed as well.
	/// Every destroyed place pays the pay per symbol times the bet per line.
	/// </summary>
	public class HydraExplodingPaysCalculator
	{
		public const int WILD_TYPE_SQUARE = 0;
		public const int WILD_TYPE_CROSS = 1;
		public const int WILD_TYPE_X = 2;

		protected int iNumberOfReels;
		protected int iNumberOfRows;
		protected int iMinimumGroupSize = 5;
		protected int[] iWildTypeForUniqueID;
		protected int[] iSpecialWildIDs = new int[0];
		protected bool[][] bArray_Matches;
		protected bool[][] bArray_ManualDestruction;
		protected bool[][] bArray_Destroyed;
		protected int[][] iArray_WildIDAndLocation;
		protected PhantomArrayList<bool[][]> pList_WildDestructionArrays = new PhantomArrayList<bool[][]>();
		protected HydraSymbol[][] pSymbols;
		protected long lWinningsForThisPass;
		protected int iNumberDestroyedThisPass;
		protected int iNumberOfBonusSymbolsDestroyed;
		protected System.Func<int, int> GetPayPerSymbol;

		public HydraExplodingPaysCalculator(int numberOfReels, int numberOfRows, System.Func<int, int> payPerSymbol)
		{
			iNumberOfReels = numberOfReels;
			iNumberOfRows = numberOfRows;
			GetPayPerSymbol = payPerSymbol;
			bArray_Matches = GetEmptyArray();
			bArray_ManualDestruction = GetEmptyArray();
			bArray_Destroyed = GetEmptyArray();
			iArray_WildIDAndLocation = new int[iNumberOfReels][];
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				iArray_WildIDAndLocation[iReel] = new int[iNumberOfRows + 1];
			}
			SetTotalNumberOfUniqueIDs(0);
		}

		protected bool[][] GetEmptyArray()
		{
			bool[][] bArray = new bool[iNumberOfReels][];
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				bArray[iReel] = new bool[iNumberOfRows + 1];
			}
			return bArray;
		}

		public void SetTotalNumberOfUniqueIDs(int iTotal)
		{
			iWildTypeForUniqueID = new int[iTotal];
			for (int i = 0; i < iTotal; i++)
			{
				iWildTypeForUniqueID[i] = -1;
			}
		}

		public void AddUniqueIDAndCorrespondingWildType(int iUniqueID, int iWildType)
		{
			iWildTypeForUniqueID[iUniqueID] = iWildType;
		}

		/// <summary>
		/// The game's square, cross and X wilds; kept apart from the unique ids the game adds.
		/// </summary>
		public void SetSpecialWildIDs(int iSquareWildID, int iCrossWildID, int iXWildID)
		{
			iSpecialWildIDs = new int[] { iSquareWildID, iCrossWildID, iXWildID };
		}

		public int GetWildTypeForID(int iUniqueID)
		{
			for (int iType = 0; iType < iSpecialWildIDs.Length; iType++)
			{
				if (iSpecialWildIDs[iType] >= 0 && iSpecialWildIDs[iType] == iUniqueID)
					return iType;
			}
			return (iUniqueID >= 0 && iUniqueID < iWildTypeForUniqueID.Length) ? iWildTypeForUniqueID[iUniqueID] : -1;
		}

		protected bool IsWild(int iReel, int iRow)
		{
			return pSymbols[iReel][iRow].SymbolIsWild();
		}

		protected bool IsBonus(int iReel, int iRow)
		{
			return pSymbols[iReel][iRow].IsBonusSymbol();
		}

		/// <summary>
		/// Marks every place of a group of at least iMinimumGroupSize symbols.
		/// </summary>
		public void InitializeSearch(HydraSymbol[][] pSymbolsIn)
		{
			pSymbols = pSymbolsIn;
			bArray_Matches = GetEmptyArray();
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					if (IsWild(iReel, iRow) || IsBonus(iReel, iRow))
					{
						continue;
					}
					bool[][] bGroup = GetEmptyArray();
					int iSize = FillGroup(iReel, iRow, pSymbols[iReel][iRow].GetIndex(), bGroup);
					if (iSize >= iMinimumGroupSize)
					{
						AddArray(bArray_Matches, bGroup);
					}
				}
			}
		}

		protected int FillGroup(int iReel, int iRow, int iSymbolID, bool[][] bGroup)
		{
			if (iReel < 0 || iReel >= iNumberOfReels || iRow < 1 || iRow > iNumberOfRows || bGroup[iReel][iRow])
			{
				return 0;
			}
			if (IsBonus(iReel, iRow) || (!IsWild(iReel, iRow) && pSymbols[iReel][iRow].GetIndex() != iSymbolID))
			{
				return 0;
			}
			bGroup[iReel][iRow] = true;
			return 1 + FillGroup(iReel + 1, iRow, iSymbolID, bGroup) + FillGroup(iReel - 1, iRow, iSymbolID, bGroup)
				+ FillGroup(iReel, iRow + 1, iSymbolID, bGroup) + FillGroup(iReel, iRow - 1, iSymbolID, bGroup);
		}

		protected void AddArray(bool[][] bTo, bool[][] bFrom)
		{
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					bTo[iReel][iRow] |= bFrom[iReel][iRow];
				}
			}
		}

		/// <summary>
		/// Every special wild of a group makes its destruction array; its symbol id is kept at its
		/// place in the array of wild ids (-1 elsewhere).
		/// </summary>
		public void InitializeWildSearch(HydraSymbol[][] pSymbolsIn)
		{
			pSymbols = pSymbolsIn;
			pList_WildDestructionArrays.Clear();
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					iArray_WildIDAndLocation[iReel][iRow] = -1;
					int iWildType = GetWildTypeForID(pSymbols[iReel][iRow].GetIndex());
					if (bArray_Matches[iReel][iRow] && IsWild(iReel, iRow) && iWildType >= 0)
					{
						iArray_WildIDAndLocation[iReel][iRow] = pSymbols[iReel][iRow].GetIndex();
						pList_WildDestructionArrays.Add(GetWildDestruction(iReel, iRow, iWildType));
					}
				}
			}
		}

		protected bool[][] GetWildDestruction(int iReel, int iRow, int iWildType)
		{
			bool[][] bArray = GetEmptyArray();
			for (int i = 0; i < iNumberOfReels; i++)
			{
				for (int j = 1; j < iNumberOfRows + 1; j++)
				{
					int iDX = System.Math.Abs(i - iReel);
					int iDY = System.Math.Abs(j - iRow);
					if (iWildType == WILD_TYPE_SQUARE)
						bArray[i][j] = iDX <= 1 && iDY <= 1;
					else if (iWildType == WILD_TYPE_CROSS)
						bArray[i][j] = iDX == 0 || iDY == 0;
					else
						bArray[i][j] = iDX == iDY;
				}
			}
			return bArray;
		}

		public PhantomArrayList<bool[][]> GetWildDestructionArrayList()
		{
			return pList_WildDestructionArrays;
		}

		public bool[][] GetBoolArrayOfMatchingSymbols()
		{
			return bArray_Matches;
		}

		public int[][] GetArrayWithWildIDAndLocation()
		{
			return iArray_WildIDAndLocation;
		}

		public void ResetManualDestructionArray()
		{
			bArray_ManualDestruction = GetEmptyArray();
		}

		public void AddPositionToManualDestructionArray(int iReel, int iRow, bool bDestroy)
		{
			bArray_ManualDestruction[iReel][iRow] = bDestroy;
		}

		/// <summary>
		/// Manual places (set by the game's own features) are destroyed only when something else
		/// explodes in the pass.
		/// </summary>
		public void CalculateManualDestructionArray()
		{
			if (!AnyMatches())
			{
				ResetManualDestructionArray();
			}
		}

		protected bool AnyMatches()
		{
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
					if (bArray_Matches[iReel][iRow])
						return true;
			return false;
		}

		public void SetThisPositionFromAllDestructionArrays(int iReel, int iRow, bool bValue)
		{
			bArray_Matches[iReel][iRow] = bValue;
			bArray_ManualDestruction[iReel][iRow] = bValue;
			for (int i = 0; i < pList_WildDestructionArrays.Size(); i++)
			{
				pList_WildDestructionArrays.At(i)[iReel][iRow] = bValue;
			}
		}

		/// <summary>
		/// Sums the destroyed places (a bonus symbol beside one is destroyed too) and their pay.
		/// </summary>
		public void CalculateWinningsForThisPass(long lBetPerLine)
		{
			bArray_Destroyed = GetEmptyArray();
			AddArray(bArray_Destroyed, bArray_Matches);
			AddArray(bArray_Destroyed, bArray_ManualDestruction);
			for (int i = 0; i < pList_WildDestructionArrays.Size(); i++)
			{
				AddArray(bArray_Destroyed, pList_WildDestructionArrays.At(i));
			}
			iNumberDestroyedThisPass = 0;
			iNumberOfBonusSymbolsDestroyed = 0;
			long lPaidSymbols = 0;
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					if (IsBonus(iReel, iRow) && IsNextToDestroyed(iReel, iRow))
					{
						bArray_Destroyed[iReel][iRow] = true;
						iNumberOfBonusSymbolsDestroyed++;
					}
					else if (bArray_Destroyed[iReel][iRow])
					{
						lPaidSymbols += pSymbols[iReel][iRow].GetPaylineMultiplier();
					}
					if (bArray_Destroyed[iReel][iRow])
					{
						iNumberDestroyedThisPass++;
					}
				}
			}
			lWinningsForThisPass = lPaidSymbols * GetPayPerSymbol(iNumberDestroyedThisPass) * lBetPerLine;
		}

		protected bool IsNextToDestroyed(int iReel, int iRow)
		{
			return (iReel > 0 && bArray_Destroyed[iReel - 1][iRow] && !IsBonus(iReel - 1, iRow))
				|| (iReel < iNumberOfReels - 1 && bArray_Destroyed[iReel + 1][iRow] && !IsBonus(iReel + 1, iRow))
				|| (iRow > 1 && bArray_Destroyed[iReel][iRow - 1] && !IsBonus(iReel, iRow - 1))
				|| (iRow < iNumberOfRows && bArray_Destroyed[iReel][iRow + 1] && !IsBonus(iReel, iRow + 1));
		}

		public bool[][] GetDestroyedArray() { return bArray_Destroyed; }

		public long GetWinningsForThisPass() { return lWinningsForThisPass; }

		public int GetNumberDestroyedThisPass() { return iNumberDestroyedThisPass; }

		public int GetNumberOfBonusSymbolsDestroyed() { return iNumberOfBonusSymbolsDestroyed; }

		/// <summary>
		/// Whether the pass destroys anything, so that the explosion, its payout and a cascade
		/// follow.
		/// </summary>
		public bool NeedsToAddExplodingPaysBonus()
		{
			return iNumberDestroyedThisPass > 0;
		}
	}
}
