/*
 * Declares an action that is queued with timing info, exposes that timing, and can be stopped.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface IQueuedAction
    {
        QueuedActionTimeInfo TimeInfo { get; }
        void QueueAction(QueuedActionTimeInfo _timeInfo);
        void Stop();
    }
}
