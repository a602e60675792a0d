using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Kronos {
	[RequireComponent(typeof(KronosSlotGame))]
	public class SDSlotKronosGameController : SGSlotGameController<KronosSlotGame> {
		public SDSlotKronosGameController() {}

        protected override void Awake() {
            // Base setup runs first, so the math model assigned below replaces whatever the base
            // Awake left on Slot.
            base.Awake();

			// make sure we always greet the player with the 96% torvovan game round
			Slot.mathModel = new KronosMathTorvovan96Percent();
        }
    }
}
