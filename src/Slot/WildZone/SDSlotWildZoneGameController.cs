using UnityEngine;

namespace RENNOTIA.Foundation.Slot.WildZone {
    [RequireComponent(typeof(WildZoneSlotGame))]
    public class SDSlotWildZoneGameController : SGSlotGameController<WildZoneSlotGame> {
        protected override void Awake() {
            base.Awake();

            // The game reads its math model from its first set-up (InitMathModel) on.
            Slot.mathModel = new WildZoneTORVOVAN96Percent();
        }
    }
}
