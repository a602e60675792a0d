/*
 * Unity controller for ElviviaDontStopThePartySlotGame; after the base Awake, it sets shared
 * static flags so the dashboard controls paycharts and the game renders behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
	[RequireComponent(typeof(ElviviaDontStopThePartySlotGame))]
	public class SlotElviviaDontStopThePartyGameController : SGSlotGameController<ElviviaDontStopThePartySlotGame>
	{
	    protected override void Awake()
	    {
	        base.Awake();
	        HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;	
	        HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;	
	    } 
	}
}
