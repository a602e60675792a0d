/*
 * Declares a single-method action that moves a reelset when performed.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface IReelsetMoveAction
    {
        void PerformAction();
    }
}
