/*
 * Sets up the Wizard Spins game component, then sets three HydraReelSlotGame configuration flags;
 * they are assigned only after base.Awake returns, so base.Awake runs before they change.
 */
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins
{
    [RequireComponent(typeof(WizardSpinsSlotGame))]
    public class SDSlotWizardSpinsGameController : SGSlotGameController< WizardSpinsSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_UsingSlimmedAssets = true;
        }
    }
}
