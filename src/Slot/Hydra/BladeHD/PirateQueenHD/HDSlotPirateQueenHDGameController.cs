/*
 * Unity component that requires a PirateQueenHDSlotGame on its GameObject and, in Awake after the
 * base setup, turns on two static HydraReelSlotGame paychart flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.PirateQueenHD
{
	[RequireComponent(typeof(PirateQueenHDSlotGame))]
	public class HDSlotPirateQueenHDGameController : SGSlotGameController<PirateQueenHDSlotGame>
	{
		public HDSlotPirateQueenHDGameController()
		{

		}

		protected override void Awake()
		{
			base.Awake();
			
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}

}
