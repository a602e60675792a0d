/*
 * Fills the WildShootoutHD math tables from mathLoader: iReelProbs slot 0 takes the "Main" reel
 * set and slot 1 the "Free" set. InitMathVars copies the "Free_Spins_Awarded" values before
 * running the base setup.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD
{
	public class WildShootoutMathModelHD : HydraReelBoostMathClassHD
	{	
		
		public WildShootoutMathModelHD() : base()
		{
		}
		
		
		protected override void CreateReelProbs ()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}
		
		protected override void CreateFreeSpinReelProbs ()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}
		
		public override void InitMathVars ()
		{
			PhantomArrayList<int> arr = mathLoader.GetValueTable("Free_Spins_Awarded");
			
			nFreeSpins = new int[arr.Size()];
			
			int i;
			for(i = 0; i < arr.Size(); i ++)
			{
				nFreeSpins[i] = arr.At(i);
			}
			
			// Both fields now refer to one array, so retriggers award the same counts, and a
			// change through either field shows in the other.
			nRetriggerFreeSpins = nFreeSpins;
			
			base.InitMathVars ();
		}
	}
}
