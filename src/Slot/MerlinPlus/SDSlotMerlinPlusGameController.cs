using UnityEngine;

namespace RENNOTIA.Foundation.Slot.MerlinPlus {
    /// <summary>
    /// RequireComponent makes Unity add MerlinPlusSlotGame with this controller; the game sets its own reel
    /// strips and pays, so there is no math model to set.
    /// </summary>
    [RequireComponent(typeof(MerlinPlusSlotGame))]
    public class SDSlotMerlinPlusGameController : SGSlotGameController<MerlinPlusSlotGame> {
    }
}
