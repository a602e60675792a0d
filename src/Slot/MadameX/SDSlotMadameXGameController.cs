using UnityEngine;

namespace RENNOTIA.Foundation.Slot.MadameX {
    /// <summary>
    /// RequireComponent makes Unity add MadameXSlotGame with this controller.
    /// </summary>
    [RequireComponent(typeof(MadameXSlotGame))]
    public class SDSlotMadameXGameController : SGSlotGameController<MadameXSlotGame> {
        protected override void Awake() {
            // Base setup runs first, so the math model assigned below replaces whatever the base
            // Awake left on Slot.
            base.Awake();

            Slot.mathModel = new MadameX96Percent();
        }
    }
}
