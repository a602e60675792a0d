using RENNOTIA.Foundation;
using UnityEngine;
using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Foundation.Slot.Hydra
{
	// Sometimes the SlotTime override class overrides the time to an odd time function and this ATG overrides to unscaled time.
	// Sometimes we want the normal "local" game time (with possible overridden SlotTime), and sometimes we want the "global" unscaled
	// game time (so our displays and input are responsive and smooth). This wrapper makes switching between the two explicit.
    public interface ITimeAccessor
    {
        /// <summary>
        /// Implementations choose between slot-local time, which may be overridden, and global
        /// unscaled time; callers should not assume either.
        /// </summary>
        float GetTime();
    }
}
