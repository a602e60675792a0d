/*
 * Controller for AfterShockSlotGame. After the base Awake it sets two static HydraReelSlotGame
 * paychart flags, which are class-wide settings and not per-instance ones.
 */
using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock {
	[RequireComponent( typeof( AfterShockSlotGame ) )]
	public class AfterShockGameController : SGSlotGameController<AfterShockSlotGame> {
		protected override void Awake() {
			base.Awake();

			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
