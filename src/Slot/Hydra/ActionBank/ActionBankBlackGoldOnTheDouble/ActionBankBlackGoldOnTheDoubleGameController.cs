/*
 * Sets up the controller for this slot game: Awake runs the base setup, then sets the static
 * HydraReelSlotGame flags CONFIG_DashboardControlsPaycharts and
 * CONFIG_ShouldRenderGameBehindPaycharts to true.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble
{
    [RequireComponent(typeof(ActionBankBlackGoldOnTheDoubleSlotGame))]
    public class ActionBankBlackGoldOnTheDoubleGameController : SGSlotGameController<ActionBankBlackGoldOnTheDoubleSlotGame>
    {
        public ActionBankBlackGoldOnTheDoubleGameController() : base() { }

        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
