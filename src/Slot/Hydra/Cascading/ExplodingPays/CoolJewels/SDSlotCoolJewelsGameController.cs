/*
 * Attaches the CoolJewels game's controller to its slot and gives that slot a new
 * CoolJewelsMathClass math model when Unity wakes the object.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels {

	/// <summary>
	/// Unity adds a CoolJewelsSlotGame when this controller is added in the editor, so the object
	/// has that game component.
	/// </summary>
	[RequireComponent (typeof (CoolJewelsSlotGame))]
	public class SDSlotCoolJewelsGameController : SGSlotGameController<CoolJewelsSlotGame> {

		protected override void Awake () {
			base.Awake ();

			Slot.mathModel = new CoolJewelsMathClass ();
		}

	}

}
