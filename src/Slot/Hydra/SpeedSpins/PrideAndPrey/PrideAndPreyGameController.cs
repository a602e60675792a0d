/*
 * Unity controller for PrideAndPreySlotGame; after the base Awake, it turns off the shared static
 * flag that lets the dashboard control paycharts.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
	[RequireComponent(typeof(PrideAndPreySlotGame))]
	public class PrideAndPreyGameController : SGSlotGameController<PrideAndPreySlotGame>
	{	
	    protected override void Awake()
	    {
	        base.Awake();
	        HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = false;
	    } 
	}
}
