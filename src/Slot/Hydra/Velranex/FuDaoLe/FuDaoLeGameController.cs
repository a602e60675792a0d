/*
 * Unity controller for this slot game that, after the base Awake, turns on two static
 * HydraReelSlotGame paychart settings.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe
{
    [RequireComponent(typeof(FuDaoLeSlotGame))]
    public class FuDaoLeGameController : SGSlotGameController<FuDaoLeSlotGame>
    {
        protected override void Awake()
	   	{
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
	}
}
