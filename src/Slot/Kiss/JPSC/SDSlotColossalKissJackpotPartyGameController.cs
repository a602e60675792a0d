using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kiss.JPSC {
    [RequireComponent(typeof(ColossalKissJackpotPartySlotGame))]
    public class SDSlotColossalKissJackpotPartyGameController : SGSlotGameController<ColossalKissJackpotPartySlotGame> {
        protected override void Awake() {
            base.Awake();

            // The game reads its math model from its first set-up (InitPreAssetVariables) on.
            Slot.mathModel = new ColossalKissJackpotPartyTORVOVAN96Percent();
        }
    }
}
