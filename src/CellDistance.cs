using UnityEngine;

//An utility class for keeping track of X and Y axis displacements between two cells on a slot
//machine reel grid. Our grid is based on a dekstop GUI coordinate system, so that
//1. The Origin (0,0) is the top-left of the grid.
//2. The X axis increases willy nilly in the direction of the the right of the screen.
//3. The Y axis increases willy nilly in the direction of the bottom of the screen.
public class CellDistance
{
	private int xDistance;
	private int yDistance;
	//Store reference to the cells that gave rise to this distance, we can then do some 
	//comparisons.
	private Cell cellA;
	private Cell cellB;
	
	//Remember that since the x-axis is positive to the right (meaning that
	//going to the left increase the X axis) and the y axis is positive toward the
	//bottom, a positive XDistance means to your left and a positive Y distance means
	//to your bottom.
	public CellDistance(Cell a, Cell b)
	{	
		Init(a,b);
	}
	
	public int XDistance
	{	get	{return xDistance;} }
	
	public int YDistance
	{	get {return yDistance;} }
	
	public void Init(Cell a, Cell b)
	{
		cellA = a;
		cellB = b;
		// a minus b: from a=(4,1) and b=(1,1), xDistance is 3. Adding it to b's coordinates gives
		// a.
		xDistance = a.XIndex - b.XIndex;
		yDistance = a.YIndex - b.YIndex;
	}
	
	//Moves the X displacement towards 0 by the given amount.
	public void DecreaseXDistanceBy(int amount)
	{
		//We don't want to move past 0 - so we don't...
		if (xDistance == 0)
		{
			return;
		}

		// Only the size of amount is used; the direction comes from the sign of xDistance.
		int sign = Mathf.Abs(amount);
		if (xDistance > 0) 
		{
			sign *= -1;
		}
		xDistance += sign;
	}
	
	//Essentially just a reversed method to the one above. We will increase the displacement away
	//from 0.
	public void IncreaseXDistanceBy(int amount)
	{
		// When xDistance is 0 the shift is always positive.
		int sign = Mathf.Abs(amount);
		if (xDistance < 0)
		{
			sign *= -1;
		}
		xDistance += sign;
	}
	
	//Tells whether or not the distance between two cells of the grid is smaller than the distance between
	//between the given candidate cells.
	public bool IsSmallerThan(CellDistance candidate)
	{
		// Compares squared Euclidean lengths, so no square root is needed; (3,0) is 9 and (2,2) is
		// 8, so (2,2) counts as smaller.
		return ((xDistance * xDistance + yDistance * yDistance) < (candidate.xDistance * candidate.xDistance + candidate.yDistance * candidate.yDistance));
	}
	
	//Tells whether or not the distance between two cells is larger than the given candidate
	public bool IsLargerThan(CellDistance candidate)
	{
		return ((xDistance * xDistance + yDistance * yDistance) > (candidate.xDistance * candidate.xDistance + candidate.yDistance * candidate.yDistance)); 
	}
	
	//Tells if the distance is the same as the candidate...
	public bool IsSameDistanceAs(CellDistance candidate)
	{
		return ((xDistance * xDistance + yDistance * yDistance) == (candidate.xDistance * candidate.xDistance + candidate.yDistance * candidate.yDistance)); 
	}
	
	//Convenience method for debugging
	public override string ToString()
	{
		return ("X Distance: " + xDistance.ToString() + " Y Distance: " + yDistance.ToString());
	}
	
	//Clone method - needed to save distances for CellContainers
	public CellDistance Clone()
	{
		// The cells are shared and not copied; the two fields are copied again for distances that
		// were later changed through DecreaseXDistanceBy.
		CellDistance clone = new CellDistance(cellA, cellB);
		clone.xDistance = this.xDistance;
		clone.yDistance = this.yDistance;
		return clone;
	}
}
