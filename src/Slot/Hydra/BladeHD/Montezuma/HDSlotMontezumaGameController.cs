/*
 * Controller that requires a MontezumaSlotGame component; after the base Awake it sets two static
 * HydraReelSlotGame flags so the dashboard controls the paycharts and the game is drawn behind
 * them.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
	[RequireComponent(typeof(MontezumaSlotGame))]
	public class HDSlotMontezumaGameController : SGSlotGameController<MontezumaSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			
			// Hydra-specific settings
			// DASHBOARD
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
