/*
 * Feeds this game's reel probabilities and free-spin counts from the loaded math tables into the
 * six-by-four math base class.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	public class LadyGodivaMathClass : HydraBlade6X4MathClass
	{
		public LadyGodivaMathClass() 
		{
			iReelProbs = new int[2][][];
		}

		protected override void CreateReelProbs() 
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}

		public override void InitValueTables() 
		{
			int i, iNumIndices = 7;

			nFreeSpins = new int[iNumIndices];
			for (i = 0; i < iNumIndices; i++) 
			{
                // Indices 0 and 1 award nothing; index 2 reads table entry 0, up to index 6
                // reading entry 4.
                nFreeSpins[i] = (i < 2) ? 0 : mathLoader.GetValueTable("FreeSpinCount").At(i - 2);
			}
		}
	}
}
