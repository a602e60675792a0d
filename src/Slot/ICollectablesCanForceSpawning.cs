/*
 * Declares a read-write flag that forces collectable spawning.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ICollectablesCanForceSpawning
{
    bool forceCollectableSpawning { get; set; }
}
}
