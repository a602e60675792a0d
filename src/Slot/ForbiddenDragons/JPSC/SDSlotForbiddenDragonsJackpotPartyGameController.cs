using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ForbiddenDragons.JPSC {
    [RequireComponent(typeof(ForbiddenDragonsJackpotPartySlotGame))]
    public class SDSlotForbiddenDragonsJackpotPartyGameController : SGSlotGameController<ForbiddenDragonsJackpotPartySlotGame> {
        protected override void Awake() {
            base.Awake();

            // The game reads its math model from its first set-up on.
            Slot.mathModel = new ForbiddenDragonsJackpotPartyTORVOVAN96Percent();
        }
    }
}
