/*
 * Controls the CashWaveSlotGame on the same object; Awake runs base setup, then sets two shared
 * HydraReelSlotGame flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWave
{
    [RequireComponent(typeof(CashWaveSlotGame))]
    public class HDSlotCashWaveGameController : SGSlotGameController<CashWaveSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            
            // These flags are static, so they apply to every HydraReelSlotGame.
            HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = false;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
