/*
 * Supplies the Dragons Fire math: free-spin award counts, weight tables, and the base and
 * free-spin reel strips. Each strip set is loaded once and copied. On every SetReelProbs call, one
 * replacement symbol is drawn from the mystery table for the current mode, and the live strips are
 * rebuilt from the copy with each mystery position set to that symbol. GetNumberOfSymbolsToAdd
 * draws a count for a given number of eligible positions.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	public class DragonsFireMathClass : HydraGPlusMathClass
	{
		protected int                          iTempClump;
        
		const int                              CONST_MAX_NUMBER_ELIGIBLE_SYMBOL_POSITIONS = 15;
        
		PhantomWeightTable[]                   pwt_MysterySymbol;
		PhantomWeightTable[][]                 pwt_SymbolsToAdd;
        
		
		public DragonsFireMathClass() : base()
		{
		}
		
		
		public override void InitMathVars()
		{
			int i;
			
			PhantomArrayList<int> list = mathLoader.GetValueTable("Free_Spins_Awarded");
			nFreeSpins = new int[list.Size()]; 
			for(i = 0; i < list.Size(); i++)
			{
				nFreeSpins[i] = list.At(i);
			}
			
            // Retriggers share the same array object, so both award lists read the same values.
            nRetriggerFreeSpins = nFreeSpins;
			
			base.InitMathVars();
		}
		
		public override void InitWeightTables()
		{
			int i = 0;
			int j = 0;
            
			base.InitWeightTables();
            
			// Index 0 holds the base-game tables and index 1 the free-spin tables, matching the
			// reel set IDs used in SetReelProbs.
			pwt_MysterySymbol = new PhantomWeightTable[2];
			pwt_MysterySymbol[0] = mathLoader.GetWeightTable("Symbol_Replace");
			pwt_MysterySymbol[1] = mathLoader.GetWeightTable("FSSymbol_Replace");
            
			pwt_SymbolsToAdd = new PhantomWeightTable[2][];
			// This is indexed directly by the number of eligible positions: the loop fills 1 to
			// 15, and slot 0 is left unset.
			pwt_SymbolsToAdd[0] = new PhantomWeightTable[16];
			pwt_SymbolsToAdd[1] = new PhantomWeightTable[16];
            
			string strTableSet = string.Empty;
			string strTablePrefix = "SymbolsToAdd_";
			
			for(i = 0; i < 2; i++)
			{
				if(i == 1)
				{
					strTableSet = "FS";
				}
				else
				{
					strTableSet = string.Empty;
				}
				
				for(j = 1; j <= CONST_MAX_NUMBER_ELIGIBLE_SYMBOL_POSITIONS; j++)
				{
					pwt_SymbolsToAdd[i][j] = mathLoader.GetWeightTable(strTableSet + strTablePrefix + j.ToString());
				}
			}
		}
		
		protected override void CreateReelProbs()
		{			
			iReelProbs[0]  = mathLoader.GetReelProbs("Main");
			// The untouched copy keeps the mystery markers. SetReelProbs overwrites iReelProbs on
			// every call, so without the copy the markers would be gone after the first
			// replacement.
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
			iReelProbs[1]  = mathLoader.GetReelProbs("Free");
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
		
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			base.SetReelProbs(bDoingFreeSpins);

			int i, j;
			int iReelSetID = bDoingFreeSpins ? 1 : 0;

			// This must run before the loop, because GetClumpSymbol reads the symbol drawn here.
			// Drawing once per call gives every mystery position on every reel the same symbol,
			// e.g. all 14s become 7 on a call where 7 is drawn.
			SetTempClump(bDoingFreeSpins);

			for (i = 0; i < iReelProbs[iReelSetID].Length; i++) 
			{
				for (j = 0; j < iReelProbs[iReelSetID][i].Length; j++) 
				{
					iReelProbs[iReelSetID][i][j] = GetClumpSymbol(iReelProbsCopy[iReelSetID][i][j], iReelSetID); 
				}
			}
		}
		
        private void SetTempClump(bool bDoingFreeSpins)
		{
			iTempClump = pwt_MysterySymbol[bDoingFreeSpins ? 1 : 0].GetRandomID();
		}
        
		/// <summary>
		/// Any index other than SYMBOL_MYSTERY passes through unchanged.
		/// </summary>
		protected override int GetClumpSymbol(int iClumpIndex, int iReelSetId)
		{
			int iRetVal;

			if(IsMysterySymbol(iClumpIndex))
			{
				iRetVal = iTempClump;
			}
			else
			{
				iRetVal = iClumpIndex;
			}

			return iRetVal;
		}
        
		private bool IsMysterySymbol(int iCandidateSymbol)
		{
			return (iCandidateSymbol == DragonsFireSlotEnums.SYMBOL_MYSTERY);
		}
		
		public int GetNumberOfSymbolsToAdd(int iSetID, int nEligiblePositions)
		{
			return pwt_SymbolsToAdd[iSetID][nEligiblePositions].GetRandomID();
		}			
	}
}
