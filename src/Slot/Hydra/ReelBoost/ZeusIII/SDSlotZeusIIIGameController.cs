/*
 * Component that creates the ZeusIII96Percent math model and assigns it to the slot game during
 * Awake.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII
{
	[RequireComponent (typeof(ZeusIIISlotGame))]
	public class SDSlotZeusIIIGameController : SGSlotGameController<ZeusIIISlotGame>
	{
		protected override void Awake ()
		{
			base.Awake ();

			Slot.mathModel = new ZeusIII96Percent ();
		}
	}
}
