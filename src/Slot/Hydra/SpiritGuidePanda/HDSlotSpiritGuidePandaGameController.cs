using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda
{
	[RequireComponent(typeof(SpiritGuidePandaSlotGame))]
	public class HDSlotSpiritGuidePandaGameController : SGSlotGameController<SpiritGuidePandaSlotGame>
	{
		#region Unity Methods
		protected override void Awake()
		{
			// Calling the base method. Please do not remove
			base.Awake();
			
			// Both flags are static on HydraReelSlotGame, so setting them here applies to every
			// game using that class, not only this controller.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}

		protected override void OnDestroy()
		{
			// Calling the base method. Please do not remove
			base.OnDestroy();
		}
		#endregion
	}
}
