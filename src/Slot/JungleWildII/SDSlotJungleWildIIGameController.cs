/*
 * Ties this controller to the Jungle Wild II game and, after base Awake, installs a
 * JungleWildII96Percent instance as the slot's math model.
 */
namespace RENNOTIA.Foundation.Slot.JungleWildII {
	using RENNOTIA.Foundation.Slot;
	using UnityEngine;


	/// <summary>
	/// Jungle Wild II Game Controller.
	/// </summary>
	[RequireComponent(typeof(JungleWildIISlotGame))]
	public class SDSlotJungleWildIIGameController : SGSlotGameController<JungleWildIISlotGame> {
		protected override void Awake() {
			base.Awake();

			Slot.mathModel = new JungleWildII96Percent();
		}
	}
}
