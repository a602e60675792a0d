using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	/// <summary>
	/// Relatively simple class - scans the passed reelset for symbols with indices
	/// that are Lockit, and returns a list of containers with all AddToLockit symbols
	/// on the hydrareelset if invoked. 
	/// </summary>
	public class HydraReelsetLockitGridSource : ILockitGridSource
	{
		private HydraReelSet lockitReelset;
		//Our set of symbols that will be considered 'Lockit' symbols - this Lockit Grid
		//source will give the containers for this list.
		private int[] iLockitSymbolIndices;
		//Debug variable - to indicate if we should count only one cell per reel.
		private bool bCountOnlyOneSymbolPerReel;
		private ICellAdjacencyTest newContainerAdjacencyTest;
		
		public HydraReelsetLockitGridSource (HydraReelSet reelset, int[] iSymbolIndices, ICellAdjacencyTest adjacencyTest)
		{
			this.lockitReelset = reelset;
			this.iLockitSymbolIndices = iSymbolIndices;
			this.newContainerAdjacencyTest = adjacencyTest;
		}
		
		public HydraReelSet LockitReelset{set {lockitReelset = value; } }

		//Scan the hydrareelset for lockit symbols and update the LockitGrid containers. The scan is done
		//in a systematic manner. Cells already in the 'current' containers are skipped. If a
		//cell is adjacent to one of the new containers, it is added to that container. If the
		//cell is not adjacent to any of these, it is added to a new container,
		//and this new container is added to the returned list.
		public List<CellContainer> GetNewCells(List<CellContainer> currentCells)
		{
			List<CellContainer> newCells = new List<CellContainer>();
			// An inactive reelset gives an empty list, and then no trigger check runs.
			if (lockitReelset.GetIsActive())
			{
				bool bRelevantCellFound;
				Cell tempCell;
				HydraSymbol symbol;
				for (int reel = 0; reel < lockitReelset.GetNumberOfReels(); reel++)
				{
					// Rows are 1-based up to the visible count, so the Y indices of every cell
					// start at 1.
					for (int row = 1; row <= lockitReelset.GetNumberOfVisibleRowsForReel(reel); row++)
					{
						//Check if the current cell is already known, or adjacent to any of the new cells
						bRelevantCellFound = false;
						symbol = lockitReelset.GetHydraSymbolImage(reel, row);
						//Shorcircuit if the cell is not lockit...
						if (IsLockItSymbol(symbol.GetIndex()))
						{
							tempCell = new Cell(reel, row);
							foreach (CellContainer container in currentCells)
							{
								if (container.ContainsCell(tempCell))
								{
									bRelevantCellFound = true;
									break;
								}
							}
							if (!bRelevantCellFound)
							{
								// Cells join the first new container they touch; any other new
								// containers they touch are merged into that one, so an L or U
								// shape reached from separate ends ends up in one container.
								CellContainer joined = null;
								for (int i = 0; i < newCells.Count; i++)
								{
									if (newCells[i].IsAdjacentToACell(tempCell))
									{
										if (joined == null)
										{
											joined = newCells[i];
											joined.AddCell(tempCell);
											bRelevantCellFound = true;
										}
										else
										{
											joined.CombineWith(newCells[i]);
											newCells.RemoveAt(i);
											i--;
										}
									}
								}
								if (!bRelevantCellFound)
								{
									CellContainer newContainer = new CellContainer(newContainerAdjacencyTest);
									newContainer.AddCell(tempCell);
									newCells.Add(newContainer);
								}
							}
						}
					}
				}
			}
			return newCells;
		}
		
		/// <summary>
		/// Linear search; a null index array throws here.
		/// </summary>
		private bool IsLockItSymbol(int index)
		{
			foreach (int pickableIndex in iLockitSymbolIndices)
			{
				if (index == pickableIndex)
				{
					return true;
				}
			}
			return false;
		}
	}
}
