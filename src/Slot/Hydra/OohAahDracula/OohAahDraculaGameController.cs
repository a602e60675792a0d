/*
 * Sets up the Ooh Aah Dracula slot game controller and, after the base setup, switches two shared
 * Hydra reel flags for the paycharts.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
	[RequireComponent(typeof(OohAahDraculaSlotGame))]
	public class OohAahDraculaGameController : SGSlotGameController<OohAahDraculaSlotGame>
	{
		// Implementation
		protected override void Awake()
		{
			base.Awake();
			// These are static settings on HydraReelSlotGame, so setting them here changes them
			// for every reel game that reads them, not just this one. They are set after
			// base.Awake(), so they are the values in place once this Awake returns.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = false;
		}
	}
}
