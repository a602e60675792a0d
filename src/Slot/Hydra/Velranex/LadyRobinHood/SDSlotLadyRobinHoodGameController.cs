/*
 * Game controller that runs the base Awake and then sets the same two static HydraReelSlotGame
 * paychart flags.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	/// <summary>
	/// Class that controls the workings of the Slot game.
	/// </summary>
	[UnityEngine.RequireComponent(typeof(LadyRobinHoodSlotGame))]
	public class SDSlotLadyRobinHoodGameController : SGSlotGameController<LadyRobinHoodSlotGame>
	{
		public SDSlotLadyRobinHoodGameController ( ) : base ( )
		{
		}		

		protected override void Awake()
		{
			base.Awake();
			// Both flags are static, so setting them affects every HydraReelSlotGame.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}			
	}
}
