using System.Linq;



namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
    [UnityEngine.RequireComponent(typeof(RainbowRichesSlotGame))]
    public class SlotRainbowRichesGameController : SGSlotGameController<RainbowRichesSlotGame>
    {
		//-----------------------------------------------------------------------
		// Constructors & Destructors
		//-----------------------------------------------------------------------

		public SlotRainbowRichesGameController()
        {
           
        }
         
		/// <summary>
		/// These settings are static, so they apply to every reel game in the process, not only
		/// this controller.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			// Rainbow Riches should dashboard control the paycharts this way they overlay the reels, but this behavior is likely to change in
			// the future to be controlled by the prefab and not from code
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			// The game is still rendered behind the pay charts the dashboard draws, so the reels
			// stay visible under them.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;

		}
	}   // End class SlotRainbowRichesGameController
}
