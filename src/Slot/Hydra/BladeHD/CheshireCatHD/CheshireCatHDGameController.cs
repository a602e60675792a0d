using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD
{
	/// <summary>
	/// Cheshire Cat HD slot game controller.
	/// </summary>
	[RequireComponent(typeof(CheshireCatHDSlotGame))]
	public class CheshireCatHDGameController : SGSlotGameController<CheshireCatHDSlotGame>
	{
		
		/// <summary>
		/// Override Awake
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			// The base setup runs first, then both paytable flags are switched on. These flags are
			// static, so every game on HydraReelSlotGame shares them.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
		
	}
}
