using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	/// <summary>
	/// Unity adds a WickedBeautySlotGame to the object with this controller; the game sets its
	/// own math model when its assets are in.
	/// </summary>
	[RequireComponent(typeof(WickedBeautySlotGame))]
	public class SDSlotWickedBeautyGameController : SGSlotGameController<WickedBeautySlotGame>
	{
	}
}
