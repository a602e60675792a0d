/*
 * Supplies the game-specific random choices for a slot with two symbol arrays: the symbols that
 * fill clump positions on the main reels and on the colossal reels, plus bonus-symbol tests, the
 * free-spins colossal multiplier and the trigger-pay table. The constructor registers table key
 * names with the base model, and InitMathVars loads the trigger-pay data. SetHydraClumpSymbols
 * draws one pair of symbols into iTempClump. GetHydraClumpSymbol then reads that pair for each
 * clump position, so the draw must come before the lookups.
 */
using System.Resources;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk
{
	public class MonopolyBoardwalkMathModel : HydraPhantomMathModel
	{
		private const string CONST_STR_REEL_KEY_MAIN = "Main";
		private const string CONST_STR_REEL_KEY_FREE = "Free";
		private const string CONST_STR_NUM_FREE_SPINS = "FreeSpins";
		private const string CONST_STR_FREE_SPINS_LARGE_ARRAY_MULT = "FS_LargeArray_Mult";
		private const string CONST_STR_FREE_SPINS_TRIG_PAY = "FreeSpins_TrigPay";
		private const string CONST_STR_SMALL_ARRAY_SYMBOL = "SmallArray_Symbol";
		private const string CONST_STR_LARGE_ARRAY_SYMBOL = "LargeArray_Symbol";
		private const string CONST_STR_FS_SMALL_ARRAY_SYMBOL = "FSSmallArray_Symbol";
		private const string CONST_STR_FS_LARGE_ARRAY_SYMBOL = "FSLargeArray_Symbol";
		private const string CONST_STR_SYMBOL_CHOICE_INDEX = "SymbolChoice_Index";
		private const string CONST_STR_FS_SYMBOL_CHOICE_INDEX = "FSSymbolChoice_Index";

		/// <summary>
		/// Current clump picks: slot 0 holds the small-array symbol (reels below 5) and slot 1 the
		/// large-array symbol (reels 5 and up). Each SetHydraClumpSymbols call overwrites both.
		/// </summary>
		private int[] iTempClump;
		/// <summary>
		/// Copy of the FreeSpins_TrigPay list, filled by InitMathVars and handed out by
		/// GetScatterPayout.
		/// </summary>
		private int[] iTriggerPay;


		public MonopolyBoardwalkMathModel()
		{
			// Registers the key names the base model uses to find each table. The same constants
			// are later passed to GetArrayList, GetWeightTable and GetArrayListValueAt, so they
			// must match the names in the loaded data.
			this.sReelProbKeys.Add(CONST_STR_REEL_KEY_MAIN);
			this.sReelProbKeys.Add(CONST_STR_REEL_KEY_FREE);

			this.sFSKeys.Add(CONST_STR_NUM_FREE_SPINS);
			this.sFSKeys.Add(CONST_STR_NUM_FREE_SPINS);

			this.sValueKeys.Add(CONST_STR_FREE_SPINS_LARGE_ARRAY_MULT);
			this.sValueKeys.Add(CONST_STR_FREE_SPINS_TRIG_PAY);
			this.sValueKeys.Add(CONST_STR_SMALL_ARRAY_SYMBOL);
			this.sValueKeys.Add(CONST_STR_LARGE_ARRAY_SYMBOL);
			this.sValueKeys.Add(CONST_STR_FS_SMALL_ARRAY_SYMBOL);
			this.sValueKeys.Add(CONST_STR_FS_LARGE_ARRAY_SYMBOL);

			this.sWeightKeys.Add(CONST_STR_SYMBOL_CHOICE_INDEX);
			this.sWeightKeys.Add(CONST_STR_FS_SYMBOL_CHOICE_INDEX);
		}

		public override void InitMathVars()
		{
			// Allocated before the base initialisation, so the two-slot array exists ahead of any
			// clump lookup.
			this.iTempClump = new int[2];

			base.InitMathVars();

			int i;
			// Copies the list element by element into a plain array; an empty list yields an empty
			// array.
			PhantomArrayList<int> intTable = GetArrayList(CONST_STR_FREE_SPINS_TRIG_PAY);
			this.iTriggerPay = new int[intTable.Size()];
			for(i=0; i<intTable.Size(); i++)
			{
				this.iTriggerPay[i] = intTable.At(i);
			}

		}

		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			// Free spins draw from the FS-prefixed weight table and symbol lists, and the base
			// game draws from the unprefixed ones.
			string symbolChoiceKey = (bDoingFreeSpins) ? CONST_STR_FS_SYMBOL_CHOICE_INDEX : CONST_STR_SYMBOL_CHOICE_INDEX;
			PhantomWeightTable symbolChoice = GetWeightTable(symbolChoiceKey);
			// One weighted draw indexes both lists, so the small and large symbols stay paired: an
			// ID of 2 takes element 2 of the small list and element 2 of the large list.
			int iIndex = symbolChoice.GetRandomID();
			this.iTempClump[0] = (bDoingFreeSpins) ? GetArrayListValueAt(CONST_STR_FS_SMALL_ARRAY_SYMBOL, iIndex) : GetArrayListValueAt(CONST_STR_SMALL_ARRAY_SYMBOL, iIndex);
			this.iTempClump[1] = (bDoingFreeSpins) ? GetArrayListValueAt(CONST_STR_FS_LARGE_ARRAY_SYMBOL, iIndex) : GetArrayListValueAt(CONST_STR_LARGE_ARRAY_SYMBOL, iIndex);
			// The picks are kept in iTempClump rather than returned, and callers receive null.
			return null;
		}

		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			int iSymbol;
			int iT = 0;
			// Reels 0 to 4 read the small-array pick, and reels 5 and up read the large-array
			// pick.
			if(iReel >= 5)
			{
				iT = 1;
			}

			// Indexes that are not clump IDs pass through unchanged as the symbol itself.
			if(IsClumpSymbol(iClumpIndex))
			{
				iSymbol = this.iTempClump[iT];
				if(iSymbol == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_A_1 || iSymbol == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_B_1)
				{
					// A first-of-group pick is shifted by the clump's position in its group, so
					// each clump cell gets a different member. For example, MAIN_SYMBOL_A_1 (1) at
					// MAIN_SYMBOL_CLUMP_C (21) gives 1 + 21 - 19 = 3, which is MAIN_SYMBOL_A_3.
					// Any other pick fills every clump cell with the same symbol.
					iSymbol = iSymbol + iClumpIndex - MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_CLUMP_A;
				}
				else if(iSymbol == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_A_1 || iSymbol == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_B_1)
				{
					// The same shift applies to the colossal groups: COLOSSAL_SYMBOL_B_1 (32) at
					// COLOSSAL_SYMBOL_CLUMP_D (53) gives 32 + 53 - 50 = 35, which is
					// COLOSSAL_SYMBOL_B_4.
					iSymbol = iSymbol + iClumpIndex - MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_A;
				}
			}
			else
			{
				iSymbol = iClumpIndex;
			}

			return iSymbol;
		}

		protected bool IsMainClumpSymbol(int iClumpIndex)
		{
			return (iClumpIndex == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_CLUMP_A 
				|| iClumpIndex == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_CLUMP_B 
				|| iClumpIndex == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_CLUMP_C 
				|| iClumpIndex == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_CLUMP_D);
		}

		protected bool IsColossalClumpSymbol(int iClumpIndex)
		{
			return (iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_A 
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_B 
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_C 
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_D
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_E
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_F
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_G
				 || iClumpIndex == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_CLUMP_H);
		}

		/// <summary>
		/// True for IDs 19 to 22 and 50 to 57.
		/// </summary>
		protected bool IsClumpSymbol(int iClumpIndex)
		{
			return (IsMainClumpSymbol(iClumpIndex) || IsColossalClumpSymbol(iClumpIndex));
		}

		/// <summary>
		/// Matches IDs 17, 18, 48 and 49.
		/// </summary>
		public bool IsBonusSymbol(int iSymbolID)
		{
			return (IsMainBonusSymbol(iSymbolID) || IsColossalBonusSymbol(iSymbolID));
		}

		protected bool IsMainBonusSymbol(int iSymbolID)
		{
			bool bBonus = false;
			if(iSymbolID == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_BONUS_1 
				|| iSymbolID == MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_BONUS_2)
			{
				bBonus = true;
			}
			return bBonus;
		}

		protected bool IsColossalBonusSymbol(int iSymbolID)
		{
			bool bBonus = false;
			if(iSymbolID == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_BONUS_1 
				|| iSymbolID == MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_BONUS_2)
			{
				bBonus = true;
			}
			return bBonus;
		}

		/// <summary>
		/// Reads only the first element of the FS_LargeArray_Mult list.
		/// </summary>
		public int GetFreeSpinsColossalMultiplier()
		{
			return GetArrayListValueAt(CONST_STR_FREE_SPINS_LARGE_ARRAY_MULT, 0);
		}

		/// <summary>
		/// Returns the array built in InitMathVars itself, so changes a caller makes to it show up
		/// in later calls.
		/// </summary>
		public int[] GetScatterPayout(int iSymbolID)
		{
			return this.iTriggerPay;
		}
	}
}
