namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
	/**
	 * Slot Game Controller for BierHaus 200 HD Game.
	 *
	 * This is the HD version of the Game Controller for BH200.
	 *
	 * This file should not be edited except when modifying the Game Controller logic as a whole.
	 * When modifying the logic to meet the needs of a specific game, please do that in the appropriate
	 * CustomSlotGameController.cs file in the game's appropriate Custom folder.
	 */
	[UnityEngine.RequireComponent(typeof(BierHaus200HDSlotGame))]
	public class HDSlotBierHaus200GameController : SGSlotGameController<BierHaus200HDSlotGame>
	{
		/**
		 * The Slot Game Controller for BierHaus 200 HD Game.
		 */
		public HDSlotBierHaus200GameController() : base()
		{
		}

		protected override void Awake()
		{
			// The base Awake runs first, and only then are the paychart flags turned on.
			base.Awake ();
			// These are static settings on HydraReelSlotGame, so they apply to every game using
			// that class, not just this one.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
