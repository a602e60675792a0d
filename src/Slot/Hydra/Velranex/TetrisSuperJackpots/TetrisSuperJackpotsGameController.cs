using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots {
	[RequireComponent(typeof (TetrisSuperJackpotsSlotGame))] 
	public class TetrisSuperJackpotsGameController : SGSlotGameController<TetrisSuperJackpotsSlotGame> {
		public TetrisSuperJackpotsGameController () {
		}

		protected override void Awake () {
			base.Awake();

			//TetrisSuperJackpots uses plain Hydra rules except here:
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true; 

			//Hydra games generally do not show the game behind the paycharts
			//TetrisSuperJackpots wants to show the game behind the paycharts when playing regular slot games.
			//TetrisSuperJackpots wants to hide the game behind the paycharts when transitioning/playing the bonus game.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true; 
		}//end Awake
	}
}//end namespace
