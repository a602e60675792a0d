using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ILoveLucy {
    /// <summary>
    /// RequireComponent makes Unity add ILoveLucySlotGame with this controller; the game sets its own reel
    /// strips and pays, so there is no math model to set.
    /// </summary>
    [RequireComponent(typeof(ILoveLucySlotGame))]
    public class SDSlotILoveLucyGameController : SGSlotGameController<ILoveLucySlotGame> {
    }
}
