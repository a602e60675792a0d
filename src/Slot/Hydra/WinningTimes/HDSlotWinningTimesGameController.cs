/*
 * After the base Awake, sets three static HydraReelSlotGame flags: no in-game dashboard, the
 * dashboard controls paycharts, and the game renders behind paycharts.
 */
using RENNOTIA;
using RENNOTIA.Foundation.Slot.Hydra.WinningTimes;

namespace RENNOTIA.Foundation.Slot.Hydra.WinningTimes
{
	[UnityEngine.RequireComponent(typeof(WinningTimesSlotGame))]
	public class HDSlotWinningTimesGameController : SGSlotGameController<WinningTimesSlotGame> 
	{
		protected override void Awake()
		{
			base.Awake();
			
			HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
