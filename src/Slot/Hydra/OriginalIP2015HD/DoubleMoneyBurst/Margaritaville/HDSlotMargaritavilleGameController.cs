/*
 * Runs the base controller's Awake setup for the Margaritaville slot game, then switches on a
 * shared reel-game setting.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville
{
    [RequireComponent(typeof (MargaritavilleSlotGame))]
    public class HDSlotMargaritavilleGameController : SGSlotGameController<MargaritavilleSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // This flag is static, so it stays set for every game after this controller wakes.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
