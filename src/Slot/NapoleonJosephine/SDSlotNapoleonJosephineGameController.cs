/*
 * A Unity controller that, on wake, runs the base setup and then gives its required slot component
 * the NapoleonJosephine96Percent model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.NapoleonJosephine
{
	[RequireComponent(typeof(NapoleonJosephineTORVOVAN5x4SlotGame))]
	public class SDSlotNapoleonJosephineGameController : SGSlotGameController<NapoleonJosephineTORVOVAN5x4SlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new NapoleonJosephine96Percent();
		}
	}
}
