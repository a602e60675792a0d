using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	/// <summary>
	/// The game's controller: attaching it brings the slot game, which sets its own math model in
	/// InitMathModel.
	/// </summary>
	[RequireComponent(typeof(QuickHitProBGFGFSlotGame))]
	public class QuickHitProBGFGFGameController : SGSlotGameController<QuickHitProBGFGFSlotGame>
	{
		/// <summary>
		/// The dashboard flags are static on HydraReelSlotGame, so they affect every game using it
		/// once this Awake runs.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
