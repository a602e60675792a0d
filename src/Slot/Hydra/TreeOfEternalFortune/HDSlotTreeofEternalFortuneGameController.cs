/*
 * Game controller tied to TreeOfEternalFortuneSlotGame, which Unity requires on the same object;
 * on Awake it turns on two paychart settings.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	[UnityEngine.RequireComponent(typeof(TreeOfEternalFortuneSlotGame))]
	public class HDSlotTreeofEternalFortuneGameController : SGSlotGameController<TreeOfEternalFortuneSlotGame>
	{	
		public HDSlotTreeofEternalFortuneGameController():base()
		{
			
		}
		protected override void Awake()
		{
			base.Awake();
			
			// These are set on the HydraReelSlotGame type rather than on one instance, after base
			// setup finishes.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts      = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
	
	
}
