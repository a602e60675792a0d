/*
 * Runs the base Awake, then sets the static CONFIG_DashboardControlsPaycharts and
 * CONFIG_ShouldRenderGameBehindPaycharts flags on HydraReelSlotGame to true.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
	[UnityEngine.RequireComponent(typeof(RubyStarHDSlotGame))]
	public class RubyStarHDGameController : SGSlotGameController<RubyStarHDSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();

			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
