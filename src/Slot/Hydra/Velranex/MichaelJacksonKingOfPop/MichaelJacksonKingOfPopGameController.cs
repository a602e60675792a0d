/*
 * Prepares the controller for its required slot game component: after the base Awake runs, it
 * switches on two static HydraReelSlotGame configuration flags, one for dashboard-controlled
 * paycharts and one for drawing the game behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
	[RequireComponent(typeof(MichaelJacksonKingOfPopSlotGame))]
    public class MichaelJacksonKingOfPopGameController : SGSlotGameController< MichaelJacksonKingOfPopSlotGame >
    {        
        // Virtual AWAKE function
        protected override void Awake()
        {

           base.Awake();   // Always the first call.   

            // Configuration for THE GAME.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;

        } 
    }
}
