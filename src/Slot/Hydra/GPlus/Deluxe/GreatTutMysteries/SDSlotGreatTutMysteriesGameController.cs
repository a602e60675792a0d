/*
 * Game controller tied to the GreatTutMysteriesSlotGame component. After the base Awake runs, it
 * sets the static HydraReelSlotGame option that renders the game behind paycharts.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatTutMysteries
{
	[RequireComponent(typeof(GreatTutMysteriesSlotGame))]
	public class SDSlotGreatTutMysteriesGameController : SGSlotGameController<GreatTutMysteriesSlotGame>
	{
		//============Constructor============
		public SDSlotGreatTutMysteriesGameController()
		{
		}
		
		//=============Awake===============
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
	}	
}
