/*
 * On Awake, after the base setup, sets two static HydraReelSlotGame flags so that the dashboard
 * controls paycharts and the game still renders behind them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.VanHelsing
{
	using UnityEngine;
	
	[RequireComponent(typeof(VanHelsingSlotGame))]
	public class VanHelsingGameController : SGSlotGameController<VanHelsingSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
