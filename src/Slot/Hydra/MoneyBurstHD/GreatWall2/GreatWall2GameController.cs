/*
 * Controller for the GreatWall2SlotGame component. After the base Awake, it turns on two static
 * HydraReelSlotGame options: dashboard control of paycharts and rendering the game behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
	[RequireComponent(typeof(GreatWall2SlotGame))]
	public class GreatWall2GameController : SGSlotGameController<GreatWall2SlotGame>
	{
		//============Constructor============
		public GreatWall2GameController()
		{
		}
		
		//=============Awake===============
		protected override void Awake()
		{
			base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
