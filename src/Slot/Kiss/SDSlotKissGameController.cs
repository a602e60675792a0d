using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kiss {
    /// <summary>
    /// Unity adds ColossalKissSlotGame automatically; the generic controller needs it alongside.
    /// </summary>
    [RequireComponent(typeof(ColossalKissSlotGame))]
    public class SDSlotKissGameController : SGSlotGameController<ColossalKissSlotGame> {
        protected override void Awake() {
            base.Awake();

            // The game reads its math model from its first set-up (InitPreAssetVariables) on.
            Slot.mathModel = new ColossalKissTORVOVAN96Percent();
        }
    }
}
