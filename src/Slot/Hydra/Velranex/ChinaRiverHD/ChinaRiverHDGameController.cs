/*
 * On Awake, after the base controller setup, turns on two static HydraReelSlotGame switches so the
 * game renders behind paycharts and the dashboard controls them.
 */
using System.Runtime.CompilerServices;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	[UnityEngine.RequireComponent(typeof(ChinaRiverHDSlotGame))]
	public class ChinaRiverHDGameController : SGSlotGameController<ChinaRiverHDSlotGame>
	{
		public ChinaRiverHDGameController()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}
	}
}
