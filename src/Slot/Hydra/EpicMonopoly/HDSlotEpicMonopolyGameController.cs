using System.Linq;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	// Defines the EpicMonopoly Unity behaviour. All SlotGameControllers should inherit from
	// SGSlotGameController<T>, where T : PhantomSlotGame
	[RequireComponent(typeof(EpicMonopolySlotGame))]
	public class HDSlotEpicMonopolyGameController : SGSlotGameController<EpicMonopolySlotGame>
	{
        /// <summary>
        /// The base Awake runs first, then the static flags are set. These flags are static, so
        /// they apply to every HydraReelSlotGame, not only to this game.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

        HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        //  Check if the attachments supports the transparent paytables (CONFIG: TransparentPaytables)
        HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
