/*
 * Supplies this game's symbol pays, reel probabilities and bonus prize lists. Weight tables make
 * the random choice between lists. Subclasses fill the lists and tables through InitArrayLists
 * before the getters are used.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/** \ingroup PhantomUsage
	*   @class JackpotBlockPartyMathClass
	*/
	public abstract class JackpotBlockPartyMathClass : PhantomMathModel
	{
		protected const int NUM_REELS = 5;
		
		protected PhantomArrayList<int>[] palThreeTriggerPayArray;
		protected PhantomArrayList<int> palFourTriggerPay;
		protected PhantomArrayList<int> palFiveTriggerPay;
		
		protected PhantomArrayList<int> palSuperPartyPrizes; 
		
		/// <summary>
		/// Indexed by zone: entry 0 is the regular super party list, and entries 1 to 3 are the
		/// mini party zones.
		/// </summary>
		protected PhantomArrayList<int>[] palNonSuperPartyPrizesArrayIndexedByZone = new PhantomArrayList<int>[4];
		
		protected PhantomArrayList<int> palPunchPooperVals_0;
		protected PhantomArrayList<int> palPunchPooperVals_1,
										palPunchPooperVals_Consolation;
		
		protected PhantomArrayList<int> palPrivatePartyValues;

		

		protected PhantomWeightTable pwtPunchPooperIdx;
		protected PhantomWeightTable pwtThreeTriggerIdx;		
		protected PhantomWeightTable pwtSuperPlungerIsAvailable;

		/** JackpotBlockPartyMathClass
		*	constructor
		*/
		public JackpotBlockPartyMathClass()
		{
			// Only two reel sets are allocated, so GetReelProbsForSet accepts only IDs 0 and 1.
			iReelProbs = new int[2][][];
		}

		/** InitSymbolPays
		*	Initialize the symbol's pay
		*   @param slotGameSymbolPays - multidimensional array of the symbol's pay
		*/
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{	
			int[][] array = mathLoader.GetSymbolPayArray(0);			
			
			for(int i= 0; i < 9; i++)
			{
				// Only the first nine symbols get pays from pay array 0. The copy loop below then
				// reads every symbol up to MAX_SYMBOL_COUNT.
				AddSymbolPay(i, array[i] );
			}
			for ( int i = 0; i < MAX_SYMBOL_COUNT; i++ )
			{		
				for ( int j = 0; j < m_iNumberOfReels; j++ )
				{
					// Initialize the symbols here
					slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
				}
			}
		}
		
		protected abstract void InitArrayLists();
		
		public PhantomArrayList<int> GetPunchPooperPrizeList(bool bIsConsolation)
		{
			// this function should handle the logic of whether consolation prize or not
			int r = pwtPunchPooperIdx.GetRandomID();
			// A random ID is drawn even for a consolation request, which ignores it.
			// Non-consolation results other than 0 or 1 return null.
			if (bIsConsolation)
			{
				return palPunchPooperVals_Consolation;
			}
			else
			{
				if (r == 0)
				{
					return palPunchPooperVals_0;
				}
				else if (r == 1)
				{
					return palPunchPooperVals_1;
				}
				else
				{
					// shouldn't get here...
					return null;
				}
			}
		}
		
		public PhantomArrayList<int> GetPrizeListByPartyID(int iID)
		{
			switch (iID)
			{
				// SUPERPARTY
				case 0:
					// Result 0 gives the regular super party list from zone 0 and result 1 gives
					// the super list. Any other result breaks out and returns null.
					int r = pwtSuperPlungerIsAvailable.GetRandomID();
					if (r == 0)
					{
						// REGULAR SUPER PARTY
						return palNonSuperPartyPrizesArrayIndexedByZone[0];
					}
					else if (r == 1)
					{
						return palSuperPartyPrizes;
					}
				break;
				
				// MINIPARTY - Zone 1
				case 1:
					return palNonSuperPartyPrizesArrayIndexedByZone[1];
				
				// MINIPARTY - Zone 2
				case 2:
					return palNonSuperPartyPrizesArrayIndexedByZone[2];
				
				// MINIPARTY - Zone 3
				case 3:
					return palNonSuperPartyPrizesArrayIndexedByZone[3];
			}
			return null;
		}
		
		
		public PhantomArrayList<int> GetPrivatePartyPrizeList()
		{
			return palPrivatePartyValues;
		}
		
		public PhantomArrayList<int> GetTriggerPays(int iTriggerCount)
		{
			switch (iTriggerCount)
			{
				case 3:
					// Three triggers pick one of three pay lists by weight. Four and five triggers
					// return fixed lists, and any other count returns null.
					int r = pwtThreeTriggerIdx.GetRandomID();
					if (r == 0)
					{
						return palThreeTriggerPayArray[0];
					}
					else if (r == 1)
					{
						return palThreeTriggerPayArray[1];
					}
					else if (r == 2)
					{
						return palThreeTriggerPayArray[2];
					}
				break;
				
				case 4: return palFourTriggerPay;
				
				case 5: return palFiveTriggerPay;
			}
			
			return null;
			
		}
		
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}
	}
}
