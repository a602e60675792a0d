using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	//In the AddToLockIt plugin, not only will we need the clumped AddToLockit CellContainer, we will need
	//the CellContainer cells we merged into it so that we can animate them. 
	public class ClumpingReport
	{
		private CellContainer resultContainer;
		private List<Cell> oldPositions;
		private List<Cell> newPositions;
		
		public ClumpingReport()
		{
			oldPositions	= new List<Cell>();
			newPositions	= new List<Cell>();
		}
		
		//For Lockit clumping, we need to store the moved cells so we can animate them if we want.
		public CellContainer ResultContainer
		{
			set {resultContainer = value;}
			get {return resultContainer;}
		}
		
		public List<Cell> OldPositions
		{
			get {return oldPositions;}
		}
		
		public List<Cell> NewPositions
		{
			get {return newPositions;}
		}

		public bool ClumpFailed
		{
			// Success is judged only by whether a result container was set, not by the cells
			// recorded.
			get {return (resultContainer == null) ? true : false ;}
		}
		
		//Convenience method for adding new pairs to both our old / new cell lists at one time. This ensures
		//the index of each corresponding cell will be the same in both lists.
		public void AddMovedCell(Cell oldCell, Cell newCell)
		{
			oldPositions.Add(oldCell);
			newPositions.Add(newCell);	
		}
		
		//Specialized method for the LockItLink plugin - we don't make 'rope' tiles in cells if
		//the cells are already in the correct spot. We confirm this by iterating through the
		//old cells and new cells, making sure that each pair matches in both spots.
		public bool AreOldAndNewPositionsIdentical()
		{
			// An empty report counts as identical, so no rope pieces are built.
			for (int i = 0; i < oldPositions.Count; i++)
			{
				if (!(oldPositions[i].Equals(newPositions[i])))
				{
					return false;
				}
			}
			return true;
		}
	}
}
