using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Merlin {
    /// <summary>
    /// RequireComponent makes Unity add MerlinSlotGame with this controller; the game sets its own reel
    /// strips and pays, so there is no math model to set.
    /// </summary>
    [RequireComponent(typeof(MerlinSlotGame))]
    public class SDSlotMerlinGameController : SGSlotGameController<MerlinSlotGame> {
    }
}
