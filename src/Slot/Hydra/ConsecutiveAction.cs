using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A chain of queued actions run one after another. Each action is enqueued with the delay that
    /// the next one waits after it starts; the chain lasts the sum of those delays.
    /// </summary>
    public class ConsecutiveAction : IQueuedAction
    {
        private List<IQueuedAction> pList_Actions = new List<IQueuedAction>();
        private List<float> pList_Delays = new List<float>();
        private QueuedActionTimeInfo timeInfo = new QueuedActionTimeInfo(0.0f, 0.0f);

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void Enqueue(IQueuedAction pAction, float fDelay = 0.0f)
        {
            pList_Actions.Add(pAction);
            pList_Delays.Add(fDelay);
            timeInfo = new QueuedActionTimeInfo(timeInfo.StartTime, timeInfo.Duration + fDelay);
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);
            float fTime = timeInfo.StartTime;

            for (int i = 0; i < pList_Actions.Count; i++)
            {
                pList_Actions[i].QueueAction(new QueuedActionTimeInfo(fTime, pList_Actions[i].TimeInfo.Duration));
                fTime += pList_Delays[i];
            }
        }

        public void Stop()
        {
            for (int i = 0; i < pList_Actions.Count; i++)
            {
                pList_Actions[i].Stop();
            }
        }
    }
}
