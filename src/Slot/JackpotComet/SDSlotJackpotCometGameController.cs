/*
 * Sets up the JackpotComet game on Awake: after the base setup it sets static flags on the
 * mechanical five-reel and JackpotComet game classes, then installs the 92-percent math model.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.JackpotComet {
  [RequireComponent(typeof(JackpotCometSlotGame))]
  public class SDSlotJackpotCometGameController : SGSlotGameController<JackpotCometSlotGame> {
    protected override void Awake() {
      base.Awake();
      TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive = true;
      TORVOVANMechanicalFiveReelSlotGame.drawReelsInPaycharts = false;
      TORVOVANMechanicalFiveReelSlotGame.drawSlotInPaycharts = false;

      JackpotCometSlotGame.CONFIG_usingJpscFormat = true;
      JackpotCometSlotGame.ActivateHHSROnMaxBet = true;

      Slot.mathModel = new JackpotComet92Percent();
    }
  }
}
