/*
 * A concrete FireQueen math variant that loads base and free-spin reel probabilities from the math
 * loader under "Main" and "Free" into iReelProbs slots 0 and 1, and fixes the free-spin awards.
 */
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
	public class FireQueen96Percent : FireQueenMathClass
	{	
		public FireQueen96Percent()
		{	
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}
		
		public override int GetNumberOfInitialFreeSpins( int nBonusSymbols )
		{
			// input = 1 - 7
			int iResult;
			// Counts 1 to 4 give 5 spins and 5 to 7 give 20; zero or any count outside 1 to 7
			// gives 0.
			switch (nBonusSymbols)
			{
			case	1:	//5 Spins
			case	2:
			case	3:
			case	4:
                    iResult = 5;
				break;
			case	5:  //20 spins
			case	6:
			case	7:
                iResult = 20;
				break;
			default:
				iResult = 0;	//should be no other case
				break;
			}
			
			return	iResult;
		}

		public override int GetNumberOfRetriggerFreeSpins( int nBonusSymbols )
		{          
            // Every retrigger awards 5 spins, whatever the bonus count.
            return 5;
		}
	};
}
