/*
 * Controller that requires a MonopolyWheelLuxuryDiamondsSlotGame component; after the base Awake
 * it sets the same two static HydraReelSlotGame flags, so the dashboard controls the paycharts and
 * the game is drawn behind them.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds
{
	[RequireComponent(typeof(MonopolyWheelLuxuryDiamondsSlotGame))]
	public class SlotMonopolyWheelLuxuryDiamondsGameController : SGSlotGameController<MonopolyWheelLuxuryDiamondsSlotGame>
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
