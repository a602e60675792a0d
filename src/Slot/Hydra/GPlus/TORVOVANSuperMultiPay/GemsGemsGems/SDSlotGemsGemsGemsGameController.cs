/*
 * Controller for a Gems Gems Gems slot game that, on Awake, gives Slot a 96 percent math model.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems {
  using UnityEngine;

  [RequireComponent(typeof(GemsGemsGemsSlotGame))]
  public class SDSlotGemsGemsGemsGameController : SGSlotGameController<GemsGemsGemsSlotGame> {
    protected override void Awake() {
      base.Awake();
      // Assigned after base.Awake, so this model replaces any math model the base setup put there.
      Slot.mathModel = new GemsGemsGems96Percent();
    }
  }
}
