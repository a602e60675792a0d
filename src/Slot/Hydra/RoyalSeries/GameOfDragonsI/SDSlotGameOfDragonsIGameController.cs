using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	/// <summary>
	/// RequireComponent makes Unity add GameOfDragonsISlotGame with this controller; the game sets
	/// its own math model.
	/// </summary>
	[RequireComponent(typeof(GameOfDragonsISlotGame))]
	public class SDSlotGameOfDragonsIGameController : SGSlotGameController<GameOfDragonsISlotGame>
	{
	}
}
