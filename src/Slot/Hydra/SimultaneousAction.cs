using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A group of queued actions that all start together. The group lasts as long as the longest of
    /// the actions added with bUseAsDelay set; the others run alongside without lengthening it.
    /// </summary>
    public class SimultaneousAction : IQueuedAction
    {
        private List<IQueuedAction> pList_Actions = new List<IQueuedAction>();
        private QueuedActionTimeInfo timeInfo = new QueuedActionTimeInfo(0.0f, 0.0f);

        public QueuedActionTimeInfo TimeInfo
        {
            get { return timeInfo; }
        }

        public void AddAction(IQueuedAction pAction, bool bUseAsDelay = false)
        {
            pList_Actions.Add(pAction);

            if (bUseAsDelay && pAction.TimeInfo.Duration > timeInfo.Duration)
            {
                timeInfo = new QueuedActionTimeInfo(timeInfo.StartTime, pAction.TimeInfo.Duration);
            }
        }

        public void QueueAction(QueuedActionTimeInfo _timeInfo)
        {
            timeInfo = new QueuedActionTimeInfo(_timeInfo.StartTime, timeInfo.Duration);

            for (int i = 0; i < pList_Actions.Count; i++)
            {
                pList_Actions[i].QueueAction(new QueuedActionTimeInfo(timeInfo.StartTime, pList_Actions[i].TimeInfo.Duration));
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
