/*
 * Game controller bound to the Triple Golden Cherries slot game component. After base setup in
 * Awake, it sets two static HydraReelSlotGame flags for paycharts.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	[RequireComponent(typeof(TripleGoldenCherriesWithSprinklesOnTopSlotGame))]
	public class TripleGoldenCherriesWithSprinklesOnTopGameController : SGSlotGameController<TripleGoldenCherriesWithSprinklesOnTopSlotGame>
	{	
		protected override void Awake() 
		{
			base.Awake();
			
			// These fields are static, so the settings apply to HydraReelSlotGame as a whole, not
			// just this instance.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}		
	}
}
