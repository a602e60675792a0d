/*
 * Binds the generic slot game controller to ZeusII and adds nothing further.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.ZeusII {
    /// <summary>
    /// Unity adds a ZeusII component to this GameObject if one is missing.
    /// </summary>
    [RequireComponent(typeof(ZeusII))]
    public class SDSlotZeusIIGameController : SGSlotGameController<ZeusII> {
    }
}
