using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD
{
	/// <summary>
	/// Zeus i h d game controller.
	/// </summary>
	[RequireComponent(typeof(ZeusIHDSlotGame))]
	public class ZeusIHDGameController : SGSlotGameController<ZeusIHDSlotGame>
	{
		/// <summary>
		/// Awake this instance.
		/// </summary>
		protected override void Awake()
		{
			// The base Awake runs first; after it, these static flags are set on HydraReelSlotGame
			// and apply to every game that reads them.
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
