/*
 * Unity controller for BlackWhiteDoubleJackpotHDSlotGame; after the base Awake it sets two static
 * HydraReelSlotGame flags, so the game renders behind paycharts and the dashboard controls them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.BlackWhiteDoubleJackpotHD {
	[RequireComponent(typeof(BlackWhiteDoubleJackpotHDSlotGame))]
	public class HDSlotBlackWhiteDoubleJackpotGameController : SGSlotGameController<BlackWhiteDoubleJackpotHDSlotGame>
	{
		protected override void Awake()
		{
            base.Awake ();
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}

	}
}
