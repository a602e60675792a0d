using UnityEngine;

/// <summary>
///A very simple class for representing an (X,Y) coordinate for a slot
///machine reel grid.
/// </summary>
public class Cell
{
	private int xIndex;
	private	int yIndex;
	public Cell(int x, int y) 
	{
		xIndex = x;
		yIndex = y;
	}

	public int XIndex{ get {return xIndex;} }

	public int YIndex{get {return yIndex;} }

	public bool IsAdjacentTo(Cell otherCell, ICellAdjacencyTest test)
	{
		return test.IsAdjacent(this, otherCell);
	}
	
	/// <summary>
	/// Compares by value and does not override object.Equals, so List.Contains and dictionaries
	/// will still compare by reference.
	/// </summary>
	public bool Equals(Cell cell)
	{
		return (cell.XIndex == this.xIndex && cell.YIndex == this.YIndex);
	}
	public CellDistance GetDistanceToCell(Cell otherCell)
	{
		return new CellDistance(this, otherCell);
	}
	
	public override string ToString()
	{
		return (xIndex.ToString() + ", " + yIndex.ToString());
	}
	/// <summary>
	/// Returns a new cell; (5,2) moved by distance (-3,0) gives (2,2).
	/// </summary>
	public Cell MoveCellOverDistance(CellDistance distance)
	{
		return new Cell(xIndex + distance.XDistance, yIndex + distance.YDistance);
	}
}
