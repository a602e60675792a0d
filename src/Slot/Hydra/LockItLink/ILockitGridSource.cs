/*
 * Supplies the cells to add to a lockit grid, given the cells already present.
 */
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	public interface ILockitGridSource
	{

		List<CellContainer> GetNewCells( List<CellContainer> currentCells );

	}
}
