using UnityEngine;
using System.Collections.Generic;

/// <summary>
///A class for packaging a group of slot machine reel grid
///cells together. An important piece of the AddToLockIt plugin
/// </summary>
public class CellContainer
{
	//A list holding the Cell objects in this container
	private List<Cell> cells;
	//An object that determines adjacency for this container
	private ICellAdjacencyTest adjacencyTest;
	

	public CellContainer(ICellAdjacencyTest adjacencyFunc)
	{
		cells = new List<Cell >();
		adjacencyTest = adjacencyFunc;
	}

	public List<Cell> Cells{ get {return cells;} }

	public void Clear()
	{
		cells.Clear();
	}

	public bool IsEmpty()
	{
		return (cells.Count == 0);
	}
	//Adds the cells from the given container to this container (if they
	//are not already in it)...
	public void CombineWith(CellContainer container)
	{
		foreach (Cell c in container.Cells)
		{
			this.AddCell(c);
		}
	}

	//Adds the cells from the given container to this container (if they
	//are not already in it). The donating CellContainer is then cleared.
	public void Consume(CellContainer container)
	{
		this.CombineWith(container);
		container.Clear();
	}
	
	//Tells whether or not the given cell is in this container
	public bool ContainsCell(Cell candidate)
	{
		foreach (Cell c in this.cells)
		{
			if (c.Equals(candidate))
			{
				return true;
			}
		}
		return false;
	}
	
	//Tells whether or not the given cell is adjacent to any cell in
	//this container.
	public bool IsAdjacentToACell(Cell candidate)
	{
		foreach (Cell c in this.Cells)
		{
			if (c.IsAdjacentTo(candidate, adjacencyTest))
			{
				return true;
			}
		}
		return false;
	}
	
	//Tells whether or not the given container is adjacent to any cell in
	//this container.
	public bool IsAdjacentToAContainer(CellContainer candidate)
	{
		if (!this.Equals(candidate))
		{
			for (int i = 0; i < candidate.Cells.Count; i++)
			{
				if (this.IsAdjacentToACell(candidate.Cells[i]))
				{
					return true;
				}
			}
		}
		return false;
	}
	
	//Tells whether or not this container contains exactly the same things as the
	//given container
	public bool Equals(CellContainer candidate)
	{
		// Count plus containment; because AddCell rejects duplicates, equal counts with every cell
		// matched means the two sets are equal.
		if (this.Cells.Count != candidate.Cells.Count)
		{
			return false;
		}
		else
		{
			bool match = false;
			for (int i = 0; i < this.Cells.Count; i++)
			{
				match = false;
				for (int j = 0; j < candidate.Cells.Count; j++)
				{
					if (this.Cells[i].Equals(candidate.Cells[j]))
					{
						match = true;
						break;
					}
				}
				if (match == false)
				{
					return false;
				}
			}
		}
		return true;
	}

	//Convenience method for adding in a new cell, if it is not already inside this container
	public void AddCell(Cell toAdd)
	{
		if (!this.ContainsCell(toAdd)) 
		{
			cells.Add(toAdd);
		}
	}
	
	//Sort this container's cells from lower rows to higher rows and from
	//left to right
	public void Sort()
	{
		Cell temp;
		for (int i = 0; i < this.cells.Count - 1; i++)
		{
			for (int j = i+1; j < this.cells.Count; j++)
			{
				if (IsCellALesser(this.cells[j], this.cells[i]))	
				{
					temp = this.cells[j];
					this.cells[j] = this.cells[i];
					this.cells[i] = temp;
				}
			}
		}
	}
	
	//Tells whether or not cell A is 'lessthan' cell B. They are compared as so:
	//	1. If they are the same, the answer is false. Equality is not lessthan.
	//  2. If they are on different rows, the one lower (smaller yIndex) is the
	//   	smaller.
	//  3. If they are on the same row, the one leftmost (smallest xIndex) is the smaller.
	//  4. If none of the above has tripped, cell A must be larger than cell B.
	private bool IsCellALesser(Cell a, Cell b)
	{
		if (a.Equals(b))
		{
			return false;
		}
		
		if (a.YIndex < b.YIndex)
		{
			return true;
		}
		
		if (a.YIndex == b.YIndex)
		{
			return (a.XIndex < b.XIndex);
		}
		
		return false;
	}
	/// <summary>
	/// Shrinks x (or y, when the closest cells share a column) by one toward zero so the moved
	/// container lands beside the target instead of on top of it. A distance of (3,0) becomes (2,0);
	/// a distance of (0,2) becomes (0,1).
	/// </summary>
	public CellDistance GetMinimumAdjacentDistanceToContainer(CellContainer container)
	{
		CellDistance answer = this.GetMinimumDistanceToContainer(container);
		bool bMoveOutX = (answer.XDistance != 0 || answer.YDistance == 0);
		//We want the elegible container to join the triggering container right next to the triggering container,
		//in the direction mentioned by the bool bMoveOutX.
		if (bMoveOutX) 
		{
			answer.DecreaseXDistanceBy(1);
		}
		else
		{
			answer = new CellDistance(new Cell(0, answer.YDistance - (answer.YDistance > 0 ? 1 : -1)), new Cell(0, 0));
		}
		return answer;
	}
	
	//This method returns the distance between the two cells which are closest
	//to each other in this container and the given container. On ties, the first
	//pair found is kept.
	public CellDistance GetMinimumDistanceToContainer(CellContainer container)
	{
		// With either container empty the result is a zero distance, so a move over it leaves the
		// cells where they are.
		if (this.IsEmpty() || container.IsEmpty()) 
		{
			Cell tempCell = new Cell(0,0);
			return new CellDistance (tempCell, tempCell);
		}
		// Measured as this cell minus the other cell, so adding the result to the other
		// container's cells moves them onto this container.
		CellDistance answer = new CellDistance(this.cells[0], container.cells[0]);
		CellDistance testDist = new CellDistance(this.cells[0], container.cells[0]);
		for (int i = 0; i < this.cells.Count; i++)
		{
			for (int j = 0; j < container.CellCount; j++) 
			{
				testDist.Init(this.cells[i], container.Cells[j]);
				if (testDist.IsSmallerThan(answer))
				{
					//We have to clone the distance, because in the loop we keep changing the test distance object
					//in place (it is more efficient to have it this way). Giving back the test object would result
					//in losing the answer...
					answer = testDist.Clone();
				}
			}
		}
		return answer;
	}
	
	//Convenience method for querying the number of cells in this container
	public int CellCount
	{
		get {return cells.Count;}
	}

	/// <summary>
	/// The original container is left unchanged; moved cells that land on the same spot are merged
	/// by AddCell, so the counts can differ.
	/// </summary>
	public CellContainer MoveAllCellsOverDistance(CellDistance distance)
	{
		CellContainer movedCells = new CellContainer(adjacencyTest);
		foreach (Cell cell in this.Cells)
		{
			movedCells.AddCell(cell.MoveCellOverDistance(distance));
		}
		return movedCells;
	}
	
	/// <summary>
	/// Deep copy: each cell is a new object, so clearing or moving the original does not affect the
	/// clone.
	/// </summary>
	public CellContainer Clone()
	{
		CellContainer clone = new CellContainer(adjacencyTest);
		Cell tempCell;
		foreach (Cell c in cells)
		{
			tempCell = new Cell(c.XIndex, c.YIndex);
			clone.AddCell(tempCell);
		}
		return clone;
	}
	
}
