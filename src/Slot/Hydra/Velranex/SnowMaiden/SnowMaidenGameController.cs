/*
 * Game controller that requires the slot game component and, on Awake, sets static flags giving
 * paycharts to the dashboard with the game rendered behind.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden {
	[UnityEngine.RequireComponent(typeof(SnowMaidenSlotGame))]
	public class SnowMaidenGameController : SGSlotGameController<SnowMaidenSlotGame>
	{
		public SnowMaidenGameController () : base() {}
		
		protected override void Awake() {
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
