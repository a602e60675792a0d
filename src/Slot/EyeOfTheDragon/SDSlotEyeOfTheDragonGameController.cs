using UnityEngine;

namespace RENNOTIA.Foundation.Slot.EyeOfTheDragon {
    /// <summary>
    /// RequireComponent makes Unity add EyeOfTheDragonSlotGame with this controller.
    /// </summary>
    [RequireComponent(typeof(EyeOfTheDragonSlotGame))]
    public class SDSlotEyeOfTheDragonGameController : SGSlotGameController<EyeOfTheDragonSlotGame> {
        protected override void Awake() {
            // Base setup runs first, so the math model assigned below replaces whatever the base
            // Awake left on Slot.
            base.Awake();

            Slot.mathModel = new EyeOfTheDragon96Percent();
        }
    }
}
