using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
[RequireComponent(typeof(SnowLeopardHDSlotGame))]
public class SnowLeopardHDGameController : SGSlotGameController<SnowLeopardHDSlotGame>
{
	protected override void Awake()
	{
		base.Awake();
		
		// optionally here you can modify the behavior of the parent game
		// to give the game unique behavior for this too specific game
		// such as accessing variables inside of game
		// setting these may effect behavior
		HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		// Setting these static flags affects every HydraReelSlotGame, not just this one.
		HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
	}
}
}
