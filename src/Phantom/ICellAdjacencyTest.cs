/// <summary>
/// Decides whether two cells of a grid count as neighbours.
/// </summary>
public interface ICellAdjacencyTest
{
	bool IsAdjacent(Cell a, Cell b);
}
