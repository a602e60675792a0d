using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	/// <summary>
	/// The game's controller: its object brings the slot game, whose math model the game sets up
	/// itself in InitMathModel.
	/// </summary>
	[RequireComponent(typeof(EurekaGoldmineSlotGame))]
	public class HDSlotEurekaGoldmineGameController : SGSlotGameController<EurekaGoldmineSlotGame>
	{
	}
}
