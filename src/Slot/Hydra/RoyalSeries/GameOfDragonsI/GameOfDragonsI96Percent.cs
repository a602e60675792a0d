/*
 * Math variant that gives 4 randomly triggered free spins and makes a retrigger award whatever
 * GetNumberOfInitialFreeSpins returns for the same count.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	public class GameOfDragonsI96Percent : GameOfDragonsIMathClass
	{
		public GameOfDragonsI96Percent()
			: base()
		{

		}

		public int GetNumberOfRandomlyTriggeredFreeSpins()
		{
			return 4;
		}

		public override int GetNumberOfRetriggerFreeSpins(int nCascades)
		{
			return GetNumberOfInitialFreeSpins(nCascades);
		}

	}
}
