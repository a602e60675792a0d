/*
 * Specializes the HydraDoubleMoneyBurst math base for this game: it loads the "Main" and "Free"
 * reel weights into slots 0 and 1 of the copy array, registers the pay rows, fills the caller's
 * pay table and maps bonus-symbol counts to free spin awards.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest
{
	public class NeptunesQuestMathClass : HydraDoubleMoneyBurstMathClass 
	{
		public NeptunesQuestMathClass() 
		{
		}
		
		protected override void CreateReelProbs()
		{
			iReelProbsCopy[ 0] = mathLoader.GetReelProbs( "Main"); 
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbsCopy[ 1] = mathLoader.GetReelProbs( "Free"); 
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			// The whole two-slot array is used in both modes, since the flag is not read here.
			iReelProbs = iReelProbsCopy;
		}

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			int[][] iPayArray = mathLoader.GetSymbolPayArray(0);

			for(int nHandPayLoop = 0; nHandPayLoop < NeptunesQuestSlotEnums.SYMBOL_COUNT; nHandPayLoop++)
			{
				AddSymbolPay(nHandPayLoop, iPayArray[nHandPayLoop]);
			}

			// init all symbol pays
			for (int i = 0; i < MAX_SYMBOL_COUNT; ++i)
			{
				for (int j = 0; j < m_iNumberOfReels; ++j)
				{
					// The caller's array must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels.
					slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
				}
			}
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// Example: 3 bonus symbols give 5 spins and 6 give 20, while 0 or 8 or more give none.
			switch(nBonusSymbols)
			{
				case 1:
				case 2:
				case 3:
				case 4:
				{
					return 5;
				}
				case 5:
				case 6: 
				case 7:  
				{
					return 20;
				}
				default:  
				{
					return 0;
				}
			}
		}

		//for a retrigger
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return 5;
		}
	}
	
}
