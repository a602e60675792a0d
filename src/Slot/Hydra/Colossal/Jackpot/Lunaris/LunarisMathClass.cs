/*
 * Sets the Lunaris game's math rules on top of the colossal jackpot base class. It loads the main
 * and free-spin reel weights and keeps an untouched copy of each set. Before a spin, the live
 * weights are either restored from that copy or rebuilt from it with the colossal flower variants
 * merged. It also supplies the pay table, the bonus and colossal bonus tests, the scatter payout
 * and the free-spin counts. Mystery symbols get their count, their 60-cell layout and their
 * revealed symbol from named weight tables. CreateReelProbs and CreateFreeSpinReelProbs must run
 * before SetReelProbs or ChangeTallSymbolsToIndividual, because those two read the copies.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot.Lunaris
{
	public class LunarisMathClass : HydraColossalJackpotsMathClass
	{

		public LunarisMathClass() : base()
		{
			// Outer index 0 holds the main reel set and index 1 the free-spin set. The inner
			// arrays stay null until the Create methods fill them.
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}
		
		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			// A deep copy is made reel by reel, so later writes into iReelProbs can always be
			// undone from iReelProbsCopy.
			iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
			for(int nIdx1 = 0; nIdx1 < iReelProbs[0].Length; nIdx1++)
			{
				iReelProbsCopy[0][nIdx1] = new int[iReelProbs[0][nIdx1].Length];
				for(int nIdx2 = 0; nIdx2 < iReelProbsCopy[0][nIdx1].Length; nIdx2++)
				{
					iReelProbsCopy[0][nIdx1][nIdx2] = iReelProbs[0][nIdx1][nIdx2];
				}
			}
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
			iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
			for(int nIdx1 = 0; nIdx1 < iReelProbs[1].Length; nIdx1++)
			{
				iReelProbsCopy[1][nIdx1] = new int[iReelProbs[1][nIdx1].Length];
				for(int nIdx2 = 0; nIdx2 < iReelProbs[1][nIdx1].Length; nIdx2++)
				{
					iReelProbsCopy[1][nIdx1][nIdx2] = iReelProbs[1][nIdx1][nIdx2];
				}
			}
		}
		
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			// The base work runs first, and then every weight is overwritten from the copy. This
			// undoes any merge left by ChangeTallSymbolsToIndividual.
			base.SetReelProbs(bDoingFreeSpins);
			int nReelArrayIndex = (bDoingFreeSpins) ? 1 : 0;
			
			for(int nReelID = 0; nReelID < iReelProbs[nReelArrayIndex].Length; nReelID++)
			{
				for(int nSyIdx = 0; nSyIdx < iReelProbs[nReelArrayIndex][nReelID].Length; nSyIdx++)
				{
					iReelProbs[nReelArrayIndex][nReelID][nSyIdx] = iReelProbsCopy[nReelArrayIndex][nReelID][nSyIdx];
				}
			}
		}

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			// Pay array 0 is registered for all 55 symbol ids. The caller's table is then filled
			// for MAX_SYMBOL_COUNT rows by m_iNumberOfReels columns, so it must be at least that
			// large.
			int[][] symbolPayArray = mathLoader.GetSymbolPayArray(0);
			for(int iSymbolID = 0; iSymbolID < LunarisSlotEnums.SYMBOL_COUNT_TOTAL; iSymbolID++)
			{
				AddSymbolPay(iSymbolID, symbolPayArray[iSymbolID]);
			}
			for(int iSymbolID = 0; iSymbolID < MAX_SYMBOL_COUNT; iSymbolID++)
			{
				for(int iReelID = 0; iReelID < m_iNumberOfReels; iReelID++)
				{
					slotGameSymbolPays[iSymbolID][iReelID] = GetSymbolPay(iSymbolID, iReelID);
				}
			}

		}

		protected override bool IsMainBonusSymbol(int iSymbolID)
		{
			return (iSymbolID == LunarisSlotEnums.SYMBOL_BONUS_A || iSymbolID == LunarisSlotEnums.SYMBOL_BONUS_B ) ? true : false;
		}
		
		protected override bool IsColossalBonusSymbol(int iSymbolID)
		{
			return (iSymbolID == LunarisSlotEnums.SYMBOL_COLOSSAL_BONUS_A || iSymbolID == LunarisSlotEnums.SYMBOL_COLOSSAL_BONUS_B ) ? true : false;
		}

		public override int[] GetScatterPayout(int iSymbolID)
		{
			// A new array is built on each call, so a caller can change it without affecting later
			// calls.
			return new int[] { 0, 0, 2, 10, 20, 25 };
		}
		
		public override int GetNumberOfMysterySymbolsToCreate(int iSymbolID, bool bDoingFreeSpins)
		{
			// The table suffix is 1 + 2 * (id % 50). For SYMBOL_MYST_C (52) that gives 52 % 50 = 2
			// and 1 + 4 = 5, so the table is "MysterySwarmReel5". Ids 50 to 54 map to suffixes 1,
			// 3, 5, 7 and 9.
			return mathLoader.GetWeightTable( (bDoingFreeSpins ? "FSMysterySwarmReel" : "MysterySwarmReel") + (1 + 2 * (iSymbolID % 50))).GetRandomID();
		}
		public override bool[][] GetMysterySymbolPositions(int iNumberOfSymbolsToGenerate, bool bDoingFreeSpins)
		{
			// The grid is 5 columns of 12 rows, which is 60 cells numbered 0 to 59.
			bool[][] symbolPositions = new bool[5][];
			for(int i = 0; i < 5; i++)
			{
				symbolPositions[i] = new bool[12];
			}
			PhantomArrayList<int> list = new PhantomArrayList<int>();
			// A result of 0 picks distinct random cells, and any other result loads a scripted
			// layout. The loop keeps drawing until it holds the requested count of distinct cells.
			// Random.Range excludes 60, so draws fall in 0 to 59.
			if(mathLoader.GetWeightTable((bDoingFreeSpins ? "FSRandomOrScript_" : "RandomOrScript_") + iNumberOfSymbolsToGenerate).GetRandomID() == 0)
			{
				do
				{
					int nPos = UnityEngine.Random.Range(0, 60); 
					if(!list.Contains(nPos))
					{
						list.Add(nPos);
					}
				} while(list.Size() < iNumberOfSymbolsToGenerate);
			}
			else
			{
				int nScriptID = mathLoader.GetWeightTable((bDoingFreeSpins ? "FSScriptTable" : "ScriptTable") + iNumberOfSymbolsToGenerate).GetRandomID();
				// For example, count 4 with script 2 reads "SwarmScript4_2".
				list = mathLoader.GetValueTable("SwarmScript" + iNumberOfSymbolsToGenerate + "_" + nScriptID);
			}
			for(int i = 0; i < 60; i++)
			{
				// Cell i goes to column i % 5, row i / 5. For example, cell 17 lands in column 2,
				// row 3.
				symbolPositions[i % 5][i / 5] = list.Contains(i);
			}

			return symbolPositions;
		}
		
		public override bool IsThisSymbolAMysterySymbol(int iSymbolID)
		{
			bool bResult = false;
			// These are ids 50 to 54, the five mystery symbols.
			if( iSymbolID == LunarisSlotEnums.SYMBOL_MYST_A ||
				iSymbolID == LunarisSlotEnums.SYMBOL_MYST_B ||
				iSymbolID == LunarisSlotEnums.SYMBOL_MYST_C ||
				iSymbolID == LunarisSlotEnums.SYMBOL_MYST_D ||
				iSymbolID == LunarisSlotEnums.SYMBOL_MYST_E 
			)
			{
				bResult = true;
			}
			return bResult;
		}
		
		
		public override int GetSymbolForMysterySymbolReveal(bool bDoingFreeSpins)
		{
			return mathLoader.GetWeightTable(bDoingFreeSpins ? "FSMystSymbol" : "MystSymbol").GetRandomID();
		}
		public override void InitWeightTables()
		{
		}
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			int nRes = 0;
			// 3 bonus symbols give 8 spins, 4 give 12, 5 give 20 and 6 give 25. Any other count
			// falls back to 8.
			switch(nBonusSymbols)
			{
			case 3:
				nRes = 8;
				break;
			case 4:
				nRes = 12;
				break;
			case 5:
				nRes = 20;
				break;
			case 6:
				nRes = 25;
				break;
			default:
				nRes = 8;
				break;
			}
			return nRes;
		}
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
		public override void ChangeTallSymbolsToIndividual(bool bDoingFreeSpins)
		{
			int nReelArrayIndex = (bDoingFreeSpins) ? 1 : 0;
			
			for(int nReelID = 0; nReelID < iReelProbs[nReelArrayIndex].Length; nReelID++)
			{
				for(int nSyIdx = 0; nSyIdx < iReelProbs[nReelArrayIndex][nReelID].Length; nSyIdx++)
				{
					// The source is the untouched copy, not the current weights, so repeated calls
					// do not compound.
					iReelProbs[nReelArrayIndex][nReelID][nSyIdx] = GetSymbolToChangeTo(iReelProbsCopy[nReelArrayIndex][nReelID][nSyIdx]);
				}
			}
		}
		
		/// <summary>
		/// Retrieves the symbol to change to.
		/// </summary>
		/// <returns>The symbol to change to.</returns>
		/// <param name="iSymbolIn">The symbol to convert.</param>
		public int GetSymbolToChangeTo(int iSymbolIn)
		{
			// Ids 23 to 30 become 22, and ids 31 to 39 become 31. For example, 27 gives 22 and 35
			// gives 31. Id 22 and every id outside 23 to 39 come back unchanged.
			if(iSymbolIn > LunarisSlotEnums.SYMBOL_A_COLOSSAL_RED_FLOWER_SYMBOL && 
			   iSymbolIn <= LunarisSlotEnums.SYMBOL_B_COLOSSAL_BLUE_FLOWER_H)
			{
				//Colossal Red Flowers
				if(iSymbolIn < LunarisSlotEnums.SYMBOL_B_COLOSSAL_BLUE_FLOWER_SYMBOL)
				{
					return LunarisSlotEnums.SYMBOL_A_COLOSSAL_RED_FLOWER_SYMBOL;
				}
				//Colossal Blue Flowers
				else
				{
					return LunarisSlotEnums.SYMBOL_B_COLOSSAL_BLUE_FLOWER_SYMBOL;
				}
			}
			return iSymbolIn;
		}
	}
}
