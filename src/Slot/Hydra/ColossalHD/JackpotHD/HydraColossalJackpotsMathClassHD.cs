/*
 * Abstract base for the HD jackpot math that adds mystery-symbol hooks to
 * HydraColossalMathClassHD. Each default here turns the feature off (zero symbols, no mystery ids,
 * reveal id -1, a no-op conversion) until a subclass overrides it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD{
	public abstract class HydraColossalJackpotsMathClassHD : HydraColossalMathClassHD{
		public HydraColossalJackpotsMathClassHD() : base() {
		}
		
		
		
		
		public virtual int GetNumberOfMysterySymbolsToCreate(int iSymbolID, bool bDoingFreeSpins){	
			return 0;
		}
		
		public virtual bool[][] GetMysterySymbolPositions(int iNumberOfSymbolsToGenerate, bool bDoingFreeSpins){
			int i, j;
			
			
			// The default grid is 5 reels by 12 rows, with every position false.
			bool[][] bMysteryPositions = new bool[5][];
			for(i = 0; i < 5; i++){
				bMysteryPositions[i] = new bool[12];
				
				for(j = 0; j < 12; j++){
					bMysteryPositions[i][j] = false;
				}//end for each row
			}//end for each reel
			
			
			
			return bMysteryPositions;
		}
		
		public virtual bool IsThisSymbolAMysterySymbol(int iSymbolID){
			
			return false;
		}
		
		public virtual int GetSymbolForMysterySymbolReveal(bool bDoingFreeSpins){
			int iReplace = -1;
			
			
			return iReplace;
		}
		
		
		public virtual void ChangeTallSymbolsToIndividual(bool bDoingFreeSpins){
		}
		
		
	}//end class
}//end namespace
