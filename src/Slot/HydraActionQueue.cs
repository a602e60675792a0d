using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /**
     * class for handling a queue of animation actions that will be executed sequentially on demand. @see Update
     */
    public class HydraActionQueue
    {
        // -----------------------------------------------------------
        // Construct
        // -----------------------------------------------------------

        protected PhantomArrayList<HydraAction> pList_ActionsQueue;
        /// <summary>
        /// This field is not read anywhere in this class.
        /// </summary>
        protected bool bOkToDoStartAction = true;

        public HydraActionQueue()
        {
            pList_ActionsQueue = new PhantomArrayList<HydraAction>();
        }

        // -----------------------------------------------------------
        // properties
        // -----------------------------------------------------------

        public int NumberOfActionsInQueue { get { return pList_ActionsQueue.Size(); } }

        // -----------------------------------------------------------
        // methods
        // -----------------------------------------------------------

        /**
         * adds an animation action to the queue.
         */
        public void AddAction( HydraAction action )
        {
            pList_ActionsQueue.Add( action );
        }

        /**
         * ends all actions in the queue and releases them.
         */
        public void EndAllActions( object pParent )
        {
            if( pList_ActionsQueue != null )
            {
                // The index never moves, because the decrement and increment cancel out. Each pass
                // finishes the front action and removes it, until the queue is empty.
                for( int i = 0; i < pList_ActionsQueue.Size(); i --, i ++ )
                {
                    HydraAction pAction = pList_ActionsQueue.At( i );
                    pAction.FinishAction( pParent );
                    pList_ActionsQueue.RemoveAt( i );
                }
            }
        }

        /**
         * clears all actions in the queue without ending them.
         */
        public void ClearAllActions()
        {
            if( pList_ActionsQueue != null )
            {
                pList_ActionsQueue.Clear();
            }
        }

        /**
         * updates the queue and iterates through all actions forward one. The action is begun, continued, then ended as it cycles through so this should be called once per frame.
         */
        public void Update( object pParent )
        {
            if( pList_ActionsQueue != null )
            {
                // Runs at most one phase per action per frame, in the order start, continue, end.
                // An action whose window has already passed still gets BeginAction on one frame
                // and FinishAction on a later one.
                for( int i = 0; i < pList_ActionsQueue.Size(); i ++ )
                {
                    HydraAction pAction = pList_ActionsQueue.At( i );
                    if( pAction.ReadyToStart() )
                    {
                        pAction.BeginAction( pParent );
                    }
                    else if( pAction.IsRunning() )
                    {
                        pAction.ContinueAction( pParent );
                    }
                    else if( pAction.ReadyToEnd() )
                    {
                        pAction.FinishAction( pParent );
                        pList_ActionsQueue.RemoveAt( i );
                        // Steps the index back after removal so the action that shifted into slot
                        // i is not skipped.
                        i --;
                    }
                }
            }
        }
    }
}
