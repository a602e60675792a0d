/*
 * Binds the controller to the DancingInRioHDSlotGame component and, on Awake, turns on two
 * paychart settings of HydraReelSlotGame.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DancingInRioHD
{
    //////////////////////////////////////////////////////////////////
    //// Controller Overrides                                       ////
    //////////////////////////////////////////////////////////////////
	[UnityEngine.RequireComponent(typeof(DancingInRioHDSlotGame))]
	public class DancingInRioHDGameController : SGSlotGameController<DancingInRioHDSlotGame>
	{
		//==================
		//
		protected override void Awake()
		{
			base.Awake();
			
			// Both settings are static, so they apply to the class as a whole, and they are set
			// after base Awake.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
