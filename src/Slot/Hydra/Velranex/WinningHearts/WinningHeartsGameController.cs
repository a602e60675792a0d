using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts
{
	[RequireComponent( typeof( WinningHeartsSlotGame ) ) ]
	public class WinningHeartsGameController : SGSlotGameController< WinningHeartsSlotGame > {

		// Use this for initialization
		protected override void Awake() {
			// Runs the base setup first, so the two flags below are set after it and take
			// precedence over anything it assigns.
			base.Awake();

			// Draw Buttons in front and allow rendering of the game behind the win display.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			// Both flags are set through the type name, not this instance, so they apply wherever
			// HydraReelSlotGame reads them.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
