/*
 * Declares a slot-namespace behaviour class with no members.
 */
using RENNOTIA.Foundation;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
    public class SGSlotVendingMachine : SGMonoBehaviour {
    }
}
