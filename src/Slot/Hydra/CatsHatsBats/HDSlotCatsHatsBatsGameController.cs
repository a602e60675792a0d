using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
	/// <summary>
	/// HD slot cats hats bats game controller.
	/// </summary>
	[RequireComponent(typeof(CatsHatsBatsSlotGame))]
	public class HDSlotCatsHatsBatsGameController : SGSlotGameController<CatsHatsBatsSlotGame>
	{
		
		/// <summary>
		/// Override Awake
		/// </summary>
		protected override void Awake()
		{
			// The base setup runs first, then both paytable flags are switched on. These flags are
			// static on HydraReelSlotGame, so they apply to every game that shares it.
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
		
	}
}
