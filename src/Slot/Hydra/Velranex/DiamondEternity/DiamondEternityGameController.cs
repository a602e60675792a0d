/*
 * Unity controller for the slot game component; after base Awake it sets two global
 * HydraReelSlotGame flags for dashboard-controlled paycharts and rendering the game behind them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	[UnityEngine.RequireComponent(typeof(DiamondEternitySlotGame))]
	public class DiamondEternityGameController : SGSlotGameController<DiamondEternitySlotGame>
	{
		public DiamondEternityGameController()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
