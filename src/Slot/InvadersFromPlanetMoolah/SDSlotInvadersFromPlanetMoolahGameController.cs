using UnityEngine;

namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah {
    /// <summary>
    /// RequireComponent makes Unity add InvadersFromPlanetMoolahSlotGame with this controller; the game sets its own reel
    /// strips and pays, so there is no math model to set.
    /// </summary>
    [RequireComponent(typeof(InvadersFromPlanetMoolahSlotGame))]
    public class SDSlotInvadersFromPlanetMoolahGameController : SGSlotGameController<InvadersFromPlanetMoolahSlotGame> {
    }
}
