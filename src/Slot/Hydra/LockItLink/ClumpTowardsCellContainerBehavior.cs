using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	//Given a container in this object, rearrange all the other containers to have them joined on some axis (X or Y) with this
	//container.
	public class ClumpTowardsCellContainerBehavior : IClumpingBehavior
	{
		//This is our 'pivot' container - the Container that the AddToLockit
		//plugin will attempt to clump towards.
		//It's position is not changed. Instead, the containers passed to 
		//ClumpCells() are arranged towards this container in a way that
		//makes them do a chain of adjacencies.
		private CellContainer clumpPivotContainer;
		
		public ClumpTowardsCellContainerBehavior (CellContainer containerToClumpTowards)
		{
			this.clumpPivotContainer = containerToClumpTowards;
		}

		//Proceed in this manner:
		// 1. First look to see if any of the containers to be clumped shares
		// a cell with the Pivot container. If so, a copy of it becomes the
		// new pivot container and the original is cleared.
		// 2. If there is none, find the container with the smallest distance
		// to the pivot. All of its cells are translated over that distance,
		// and the translated container becomes the new pivot container.
		// 3. Every remaining non-empty container is then translated so that
		// it sits next to the new pivot container, and is merged into it.
		public ClumpingReport ClumpCells(List<CellContainer> cells)
		{
			// The report's ResultContainer stays null on every early exit, and that is what makes
			// ClumpFailed true.
			ClumpingReport report = new ClumpingReport();
			//First check for cells that are already part of our Pivoting container
			
			CellContainer nearestContainer = null;
			CellContainer chosenContainer = null;
			CellDistance chosenDist = null;
			CellDistance candidateDist = null;
			foreach (CellContainer container in cells) 
			{
				// Every container that overlaps the pivot is cloned and cleared; the first clone
				// becomes chosenContainer and later clones are merged into it.
				foreach (Cell pivotCell in this.clumpPivotContainer.Cells)
				{
					if (container.ContainsCell(pivotCell))
					{
						if (chosenContainer == null) { chosenContainer = container.Clone(); }
						else { chosenContainer.CombineWith(container); }
						for (int i = 0; i < container.Cells.Count; i++)
						{
							report.AddMovedCell(container.Cells[i], container.Cells[i]);
						}
						container.Clear();
						break;
					}
				}
			}
			//If no container was already touching the pivot container, find one.
			if (chosenContainer == null) 
			{
				foreach (CellContainer container in cells)
				{
					// Empty containers measure as (0,0) and would win here, so they are skipped.
					if (container.IsEmpty()) continue;
					candidateDist = this.clumpPivotContainer.GetMinimumDistanceToContainer (container);
					if (chosenDist == null) 
					{
						chosenDist = candidateDist;
						nearestContainer = container;
					}
					else if (candidateDist.IsSmallerThan(chosenDist))
					{
						nearestContainer = container;
						chosenDist = candidateDist;
					}
				}
				//Okay, we found a container that was farther away, so move it towards the pivot container per
				//the instructions above
				if (nearestContainer != null)
				{
					// The full distance puts the nearest cells exactly on top of the pivot cells,
					// which anchors the chain on the pivot's position.
					chosenContainer = nearestContainer.MoveAllCellsOverDistance(chosenDist);
					// Pairs cells by index; this holds only while the move merged no cells, so
					// both containers keep the same count.
					for (int i = 0; i < nearestContainer.CellCount; i++)
					{
						report.AddMovedCell(nearestContainer.Cells[i], chosenContainer.Cells[i]);
					}
					nearestContainer.Clear();
				}
			}
			//If for some reason, we don't have the pivot container at this point, the procedure failed. Give back
			//the false report and return.
			if (chosenContainer == null)
			{
				return report;
			}
			//Okay, if we got to this stage, we have one big container in the middle of the set, and only
			//the original pivot cell to thank.
			foreach (CellContainer container in cells) 
			{
				// Skips the containers already cleared above, so the chosen container is never
				// merged into itself.
				if (container.IsEmpty() == false)
				{
					candidateDist = chosenContainer.GetMinimumAdjacentDistanceToContainer(container);
					nearestContainer = container.MoveAllCellsOverDistance(candidateDist);
					for (int i = 0; i < nearestContainer.CellCount; i++)
					{
						report.AddMovedCell(container.Cells[i], nearestContainer.Cells[i]);
					}
					chosenContainer.Consume(nearestContainer);
				}

			}
			report.ResultContainer = chosenContainer; 
			return report;
		}
	}
}
