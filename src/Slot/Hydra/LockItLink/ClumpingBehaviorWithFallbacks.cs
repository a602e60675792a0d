using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	//Utility derivative of IClumpingBehavior - allows you to add multiple behaviors. The first behviors will be used
	//to execute the first clump attempt. If these behaviors fail, the 'fallback' behaviors will be used,
	//in the order they are added. As soon as one behavior succeeds, the method breaks out.
	public class ClumpingBehaviorWithFallbacks : IClumpingBehavior
	{
		List<IClumpingBehavior> clumpingBehaviors;
		
		public ClumpingBehaviorWithFallbacks(IClumpingBehavior initialMethod)
		{
			clumpingBehaviors = new List<IClumpingBehavior>();
			clumpingBehaviors.Add(initialMethod);
		}
		
		public void AddFallbackMethod(IClumpingBehavior method)
		{
			clumpingBehaviors.Add (method);
		}
		
		//Try each behavior in the order they were added, until one of them succeeds.
		public ClumpingReport ClumpCells(List<CellContainer> cells)
		{
			// Holds at least the initial behaviour; if every behaviour fails, the last failed
			// report is returned.
			ClumpingReport result = new ClumpingReport();
			int index = 0;
			do 
			{
				// Each behaviour receives the same list, and the pivot behaviour clears containers
				// even when it fails, so a fallback may see fewer cells.
				result = clumpingBehaviors[index].ClumpCells(cells);
				index++;
			}while (result.ClumpFailed == true && index < clumpingBehaviors.Count);
			return result;
		}
	
	}
}
