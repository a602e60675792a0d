/*
 * Ties this controller to its required slot game component and, after base setup, turns on two
 * static HydraReelSlotGame paychart flags, which apply to every HydraReelSlotGame, not just this
 * one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.JungleWildIIIHD {
	using RENNOTIA.Foundation.Slot;
	using UnityEngine;


	/// <summary>
	/// Jungle Wild III.
	/// </summary>
	[RequireComponent(typeof(JungleWildIIIHDSlotGame))]
	public class JungleWildIIIGameController : SGSlotGameController<JungleWildIIIHDSlotGame> {
		protected override void Awake() {
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
