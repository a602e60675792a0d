/*
 * Unity's RequireComponent keeps a MoonDynastyHDSlotGame on the same object. Awake runs the base
 * setup first and then sets two static HydraReelSlotGame paychart flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonDynastyHD
{
  /// <summary>MoonDynastyHD Game Controller (simple subclass of SGSlotGameController)</summary>
  [RequireComponent(typeof(MoonDynastyHDSlotGame))]
  public class MoonDynastyHDGameController : SGSlotGameController<MoonDynastyHDSlotGame>
  {
    protected override void Awake()
    {
      base.Awake();

      HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
      HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
    }
  }
}
