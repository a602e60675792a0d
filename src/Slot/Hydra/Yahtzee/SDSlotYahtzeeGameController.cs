/*
 * Binds the generic slot controller to a required YahtzeeSlotGame component.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    [RequireComponent(typeof(YahtzeeSlotGame))]
	public class SDSlotYahtzeeGameController : SGSlotGameController<YahtzeeSlotGame>
	{
	}
}
