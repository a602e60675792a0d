using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kiss {
    /// <summary>
    /// Unity adds ColossalKissSlotGame automatically; the generic controller needs it alongside.
    /// </summary>
    [RequireComponent(typeof(ColossalKissSlotGame))]
    public class SDSlotKissGameController : SGSlotGameController<ColossalKissSlotGame> {
    }
}
