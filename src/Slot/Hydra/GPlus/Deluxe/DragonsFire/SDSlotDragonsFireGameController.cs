/*
 * Binds the generic slot controller to DragonsFireSlotGame and requires that component.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	[RequireComponent(typeof(DragonsFireSlotGame))]
	public class SDSlotDragonsFireGameController : SGSlotGameController<DragonsFireSlotGame>
	{
	}
}
