/*
 * Declares a sprite handle identified by its own ID and an owner ID.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface ISpriteHandle
    {
        int ID { get; }
        int OwnerID { get; }
    }
}
