/*
 * Turns on two shared paychart settings after the base controller finishes its own Awake setup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    [RequireComponent(typeof(LightningJackpotsSlotGame))]
    public class LightningJackpotsGameController : SGSlotGameController<LightningJackpotsSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // These are static fields on HydraReelSlotGame, so they apply to the whole class, not
            // just this instance.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
