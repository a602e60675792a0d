using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Steps through states in the order they were added. Each state may have a handler per state
    /// type: the type 0 handler runs once on the first UpdateState after the state is entered, a
    /// handler of any other type runs on every UpdateState while the state lasts. AdvanceState
    /// (often a timer's callback) moves to the next state; after the last it stays there.
    /// </summary>
    public class StateManager
    {
        public const int STATE_TYPE_ENTER = 0;

        private List<int> pList_StateOrder = new List<int>();
        private Dictionary<int, Dictionary<int, System.Action>> pDict_Handlers = new Dictionary<int, Dictionary<int, System.Action>>();
        private int iCurrentIndex;
        private bool bEntered;

        public int CurrentState
        {
            get { return pList_StateOrder.Count > 0 ? pList_StateOrder[iCurrentIndex] : -1; }
        }

        public void AddStateIDToStateType(int iStateType, int iStateID, System.Action handler)
        {
            if (!pDict_Handlers.ContainsKey(iStateType))
            {
                pDict_Handlers.Add(iStateType, new Dictionary<int, System.Action>());
            }
            pDict_Handlers[iStateType][iStateID] = handler;
        }

        public void AddStateToOrder(int iStateID)
        {
            pList_StateOrder.Add(iStateID);
            if (pList_StateOrder.Count == 1)
            {
                iCurrentIndex = 0;
                bEntered = false;
            }
        }

        public void AdvanceState()
        {
            if (iCurrentIndex < pList_StateOrder.Count - 1)
            {
                ++iCurrentIndex;
                bEntered = false;
            }
        }

        /// <summary>Back to the first state; with bRunEnterHandler its type 0 handler runs again.</summary>
        public void ResetStateToFirst(bool bRunEnterHandler)
        {
            iCurrentIndex = 0;
            bEntered = !bRunEnterHandler;
        }

        public void UpdateState()
        {
            int iState = CurrentState;
            foreach (KeyValuePair<int, Dictionary<int, System.Action>> pair in pDict_Handlers)
            {
                System.Action handler;
                if (!pair.Value.TryGetValue(iState, out handler) || handler == null)
                {
                    continue;
                }
                if (pair.Key != STATE_TYPE_ENTER)
                {
                    handler();
                }
                else if (!bEntered)
                {
                    bEntered = true;
                    handler();
                }
            }
        }
    }
}
