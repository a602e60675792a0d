/*
 * Unity game controller bound to the Lady of Egypt slot game component it requires.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.LadyOfEgypt
{
	[RequireComponent(typeof(LadyOfEgyptSlotGame))]
	public class SDSlotLadyOfEgyptGameController : SGSlotGameController<LadyOfEgyptSlotGame>
	{
		public SDSlotLadyOfEgyptGameController()
		{
		}
	}
}
