/*
 * Unity controller for this slot game; it requires the game component on the same object and sets
 * shared reel-game configuration on Awake.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
    [RequireComponent(typeof(MonopolyBigMoneyReelSlotGame))]
    public class MonopolyBigMoneyReelGameController : SGSlotGameController<MonopolyBigMoneyReelSlotGame>
    {
        public MonopolyBigMoneyReelGameController() {
        }

        protected override void Awake() {
            base.Awake();
        	// These are static flags, so they apply to every HydraReelSlotGame, not just this
        	// instance.
        	HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
        	HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        	HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;

        }
    }
}
