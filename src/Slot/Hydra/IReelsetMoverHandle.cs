/*
 * Declares a handle that exposes a ReelsetMover from the GARRETRA namespace.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface IReelsetMoverHandle
    {
        ReelsetMover Item { get; }
    }
}
