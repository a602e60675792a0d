using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	//Given a list of containers, this class will find the one with the most cells and then expand out from
	//it. The container with the most cells, after all containers have been chained together, is returned
	//as the 'result container'.
	public class ClumpTowardsLargestContainerBehavior : IClumpingBehavior
	{
		public ClumpTowardsLargestContainerBehavior()
		{
		}
		
		//Basically, you should select the largest container in the list, assign it to the
		//a temporary CellContainer. You should then iterate throught the list again,
		//moving the other containers over to be adjacent with the growing
		//Temporary container. When you're done, give away this container as the
		//result.
		public ClumpingReport ClumpCells(List<CellContainer> cells)
		{
			// Needs a non-empty list; an empty list throws at cells[largestIndex].
			int largestIndex = 0;
			for (int i = 1; i < cells.Count; i++)
			{
				if (cells[i].CellCount > cells[largestIndex].CellCount)
				{
					largestIndex = i;
				}
			}
			//Make sure there is only ONE container with the most cells - if
			//there is a tie, don't do any clumping, so as to avoid randomness.
			for (int i = 0; i < cells.Count; i++)
			{
				// A tie leaves ResultContainer null, so a fallback behaviour is tried next.
				if (i != largestIndex && cells[i].CellCount == cells[largestIndex].CellCount)
				{
					return new ClumpingReport();
				}
			}
			//OK, we're all good - make an Adjacent container out of the largest,
			//and start clumping
			CellContainer resultContainer = cells[largestIndex].Clone();
			CellDistance distance;
			CellContainer movedCells;
			ClumpingReport report = new ClumpingReport();
			// The largest container stays in place, so each of its cells is reported as moving
			// onto itself.
			foreach (Cell cell in cells[largestIndex].Cells)
			{
				report.AddMovedCell(cell, cell);
			}
			for (int i = 0; i < cells.Count; i++)
			{
				if (i != largestIndex)
				{
					// Distances are taken to the growing result, so containers merged earlier can
					// become the nearest target for later ones.
					distance = resultContainer.GetMinimumAdjacentDistanceToContainer(cells[i]);
					movedCells = cells[i].MoveAllCellsOverDistance(distance);
					for (int j = 0; j < movedCells.CellCount; j++)
					{
						// Assumes the move kept the cell count; if moved cells merged, later
						// indices would not match.
						report.AddMovedCell(cells[i].Cells[j], movedCells.Cells[j]);
					}
					resultContainer.Consume(movedCells);
				}
			}
			report.ResultContainer = resultContainer;
			return report;
		}
	}
}
