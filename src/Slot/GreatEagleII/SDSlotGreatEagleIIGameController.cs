using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GreatEagleII {
    /// <summary>
    /// RequireComponent makes Unity add GreatEagleIISlotGame with this controller.
    /// </summary>
    [RequireComponent(typeof(GreatEagleIISlotGame))]
    public class SDSlotGreatEagleIIGameController : SGSlotGameController<GreatEagleIISlotGame> {
        protected override void Awake() {
            // Base setup runs first, so the math model assigned below replaces whatever the base
            // Awake left on Slot.
            base.Awake();

            Slot.mathModel = new GreatEagleII96Percent();
        }
    }
}
