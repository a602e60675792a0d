namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD
{
	[UnityEngine.RequireComponent(typeof(KronosFatherOfZeusHDSlotGame))]
	public class KronosFatherOfZeusHDGameController : SGSlotGameController<KronosFatherOfZeusHDSlotGame>
	{
	    public KronosFatherOfZeusHDGameController() : base()
		{
		}

		protected override void Awake()
		{
			base.Awake();

			// Set up some case specific rules modifications needed from specific dragon game clients.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			// Both flags are static, so setting them here affects every HydraReelSlotGame in the
			// process, not just this game.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
