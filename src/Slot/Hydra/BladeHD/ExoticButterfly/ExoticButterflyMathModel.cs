/*
 * Registers this game's reel-probability keys "Main" and "Free" and its free-spin keys with the
 * base math model. It also adds a helper that writes symbol 14 at a stop on reel set 1.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	public class ExoticButterflyMathModel : HydraPhantomMathModel
	{
			
		const string STR_CONST_MAIN = "Main";
		const string STR_CONST_FREE = "Free";

		//FREESPIN KEYS
		const string STR_CONST_NUM_FREE_SPINS = "FreeSpins";
		const string STR_CONST_NUM_RETRIGGERS = "Free_Spin_Retriggers_For_Bonus_Code_4";

		public ExoticButterflyMathModel() : base()
		{
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);
			
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
			sFSKeys.Add(STR_CONST_NUM_RETRIGGERS);

		}
		
		
		public void ChangeFSButterflySymbolsOnReels(int[][] iCurrentReelPositions, int reel, int row)
		{
			
			int i = 0;
			{
				// Wraps the stop index around the reel strip. With a strip of 50 stops, position
				// 48 and row 3 give (48 + 3) % 50 = 1.
				ChangeSymbolOnReelAtStop(1, reel, (iCurrentReelPositions[reel][i] + row) % iReelProbs[1][reel].Length, 14);
			}
		}

		protected override void SetReelProbs (bool bDoingFreeSpins)
		{           
		}
		
		public void SetFreeSpinReelProbsToRemoveWilds()
		{
			base.SetReelProbs (true);
		}
	}
}
