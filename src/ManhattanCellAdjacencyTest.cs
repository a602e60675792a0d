using UnityEngine;

/// <summary>
///Two cells are adjacent when they share a side, i.e. their Manhattan
///distance on the reel grid is exactly one.
/// </summary>
public class ManhattanCellAdjacencyTest : ICellAdjacencyTest
{
	public ManhattanCellAdjacencyTest()
	{
	}

	/// <summary>
	/// Only side neighbours qualify: (2,3)-(2,4) gives 0+1=1, while the diagonal (2,3)-(3,4) gives
	/// 2.
	/// </summary>
	public bool IsAdjacent(Cell a, Cell b)
	{
		return (Mathf.Abs(a.XIndex - b.XIndex) + Mathf.Abs(a.YIndex - b.YIndex) == 1);
	}
}
