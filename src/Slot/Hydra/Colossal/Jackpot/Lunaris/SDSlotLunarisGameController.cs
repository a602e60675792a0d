using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot.Lunaris
{
// Added "RequireComponent" to ensure object has the necessary components for this script
[RequireComponent(typeof(LunarisSlotGame))]
public class SDSlotLunarisGameController : SGSlotGameController<LunarisSlotGame>
{

    /// <summary>
    /// Runs the base Awake first, then turns on the in-game dashboard flag, which is a static on
    /// HydraReelSlotGame and so affects every game that reads it, not just this controller.
    /// </summary>
    protected override void Awake()
    {
        // Calls base class' Awake
        base.Awake();

        // Sets "CONFIG_UsingInGameDashboard" to true
        HydraReelSlotGame.CONFIG_UsingInGameDashboard = true;
    }

}
}
