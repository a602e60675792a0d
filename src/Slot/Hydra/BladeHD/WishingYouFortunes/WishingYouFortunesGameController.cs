/*
 * Unity component that requires a WishingYouFortunesSlotGame on its object and, on Awake after
 * base setup, turns on two static paycharts settings.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes
{
	[UnityEngine.RequireComponent(typeof(WishingYouFortunesSlotGame))]
	public class WishingYouFortunesGameController : SGSlotGameController<WishingYouFortunesSlotGame>
	{
		/** Will be called first */
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
