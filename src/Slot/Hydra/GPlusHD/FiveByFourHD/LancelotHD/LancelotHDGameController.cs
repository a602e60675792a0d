/*
 * Game controller whose Awake runs the base setup and then sets two static HydraReelSlotGame
 * flags, so the dashboard controls the paycharts and the game renders behind them.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD
{
	/// <summary>
	/// Class that controls the workings of the Slot game.
	/// </summary>
	[RequireComponent(typeof(LancelotHDSlotGame))]
	public class LancelotHDGameController : SGSlotGameController<LancelotHDSlotGame>
	{		
		public LancelotHDGameController ( ) : base ( )
		{
		}		

		protected override void Awake()
		{
			base.Awake();
			// These flags are static, so they apply to every HydraReelSlotGame and not just this
			// controller.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}			
	}
}
