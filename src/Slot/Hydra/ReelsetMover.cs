/*
 * Moves a reel set between two layouts by interpolating each reel's clip rectangles from start to
 * end, using as factor the fade level of a private sprite that rises from 0 to 1 over the move. A
 * second sprite acts as a start timer: Update does nothing until it completes, then runs the
 * starting actions once, applies the interpolation and runs the ending actions once the move is
 * over. ReelsetMoverList drives a group of movers, buffers new ones until after its update pass
 * and drops finished ones in RemoveFinishedMoves. A mover is set up with ResetReelsetToStart and
 * Start before it is added.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
/// <summary>
/// This class is meant to move a reel set.  It uses the sprites timing mechanism to move semi autonomously.  
/// IT IS NOT participating in the slots main game loop.
/// </summary>
    public class ReelsetMover
    {

        private HydraReelSet pSet_ToMove;
        private List<PhantomRect> pRects_Start;
        private List<PhantomRect> pRects_End;

        /// <summary>
        /// Its fade level, 0 at the start and 1 at the end, is the interpolation factor for the
        /// rectangles.
        /// </summary>
        private PhantomSprite pSprite_Interpolator;
        private PhantomSprite pSprite_StartTimer;

        private List<IReelsetMoveAction> pList_OnMoveCompletedActions;
        private List<IReelsetMoveAction> pList_OnMoveStartedActions;

        public ReelsetMover(HydraReelSet toMove, List<PhantomRect> startRects, List<PhantomRect> endRects)
        {
            if(toMove.GetNumberOfReels() != startRects.Count && toMove.GetNumberOfReels() != endRects.Count)
            {
                throw new System.ArgumentException("Your list of rectangles needs to be the same length as the reels in the reelset you want to move!");
            }

            this.pSet_ToMove    = toMove;
            this.pRects_Start   = startRects;
            this.pRects_End     = endRects;

            this.pSprite_Interpolator = new PhantomSprite();
            this.pSprite_StartTimer = new PhantomSprite();

            this.pList_OnMoveCompletedActions = new List<IReelsetMoveAction>();
            this.pList_OnMoveStartedActions = new List<IReelsetMoveAction>();
        }


        /// <summary>
        /// Done once the interpolator has worked through the fade and the hold action that Start
        /// queues.
        /// </summary>
        public bool IsDone { get { return pSprite_Interpolator.ActionsComplete(); } }

        public void AddEndingAction(IReelsetMoveAction action)     { pList_OnMoveCompletedActions.Add(action); }
        public void AddStartingAction(IReelsetMoveAction action)   { pList_OnMoveStartedActions.Add(action);  }

        /// <summary>
        /// Clears all actions
        /// </summary>
        public void Reset()
        {
            // Clearing both queues drops any pending or running move; fade 0 puts the
            // interpolation back at the start rectangles.
            pSprite_Interpolator.ClearActionsQueue();
            pSprite_StartTimer.ClearActionsQueue();
            pSprite_Interpolator.SetFadeLevel(0.0f);
        }

        public void ResetReelsetToStart()
        {
            Reset();
            // Applies the interpolation once straight after the reset, so the reels take their
            // clip rects from the reset fade level without waiting for Update.
            UpdateSpriteAndInterpolation();
        }

        public void Start(float fStartTime, float fDuration)
        {
            // Example: a start of 1000 and a duration of 500 fade from 0 to 1 over 1000 to 1500,
            // and a dummy action at 1500 keeps the queue busy until the end time.
            pSprite_Interpolator.QueueFade(fStartTime, 0.0f, 1.0f, fDuration);
            pSprite_Interpolator.QueueDummyAction(fStartTime + fDuration, 1.0f);

            pSprite_StartTimer.QueueDummyAction(fStartTime, 1.0f);
        }

        public void Update()
        {
            pSprite_StartTimer.Update();

            // Before the start timer finishes, nothing moves and no actions run.
            if(pSprite_StartTimer.ActionsComplete())
            {
                // Starting actions run before the first interpolation step; clearing the list
                // afterwards makes each one fire only once.
                CheckForStartingActions();
                UpdateSpriteAndInterpolation();
                CheckForEndingActions();
            }
        }

        private void UpdateSpriteAndInterpolation()
        {
            pSprite_Interpolator.Update();

            for (int i = 0; i < pSet_ToMove.GetNumberOfReels(); ++i)
            {
                // Reel i gets the same interpolated rectangle, built from start and end rects i,
                // for both its primary and its secondary clip rect.
                PhantomRect interpolatedRect = HydraUtil.GetInterpolatedRectangle(pRects_Start[i], pRects_End[i], pSprite_Interpolator.GetFadeLevel());
                pSet_ToMove.GetReel(i).SetClipRect(interpolatedRect);
                pSet_ToMove.GetReel(i).SetSecondaryClipRect(interpolatedRect);
            }
        }

        private void CheckForStartingActions()
        {
            foreach (IReelsetMoveAction action in pList_OnMoveStartedActions)
            {
                action.PerformAction();
            }

            pList_OnMoveStartedActions.Clear();
        }

        private void CheckForEndingActions()
        {
            // Ending actions wait until the interpolator's whole queue is done, including the hold
            // action at the end time.
            if (pSprite_Interpolator.ActionsComplete())
            {
                foreach (IReelsetMoveAction action in pList_OnMoveCompletedActions)
                {
                    action.PerformAction();
                }

                pList_OnMoveCompletedActions.Clear();
            }
        }
    }

    public class ReelsetMoverList
    {
        private List<ReelsetMover> pList_ReelsetMover;
        /// <summary>
        /// Movers added since the last pass join the main list only after Update has walked it.
        /// </summary>
        private List<ReelsetMover> pList_Additions;

        private bool instaSpinsEnabled;

        public ReelsetMoverList(bool _instaSpinsEnabled)
        {
            pList_ReelsetMover  = new List<ReelsetMover>();
            pList_Additions = new List<ReelsetMover>();
            instaSpinsEnabled = _instaSpinsEnabled;
        }

        public IReelsetMoverHandle AddMover(ReelsetMover mover)
        {
            BasicReelsetMoverHandle Result = new BasicReelsetMoverHandle(mover);

            pList_Additions.Add(mover);

            // With insta-spins the mover goes through two Update calls and a prune at once: the
            // first call moves it into the main list, the second updates it, and then finished
            // movers are removed.
            if(instaSpinsEnabled)
            {
                Update();   // make sure we run the started actions
                Update();   // make sure we run the ending actions
                RemoveFinishedMoves(); // make sure we remove the mover
            }

            return Result;
        }

        private void AddNewMoversToMoverList()
        {
            for (int i = 0; i < pList_Additions.Count; ++i)
            {
                pList_ReelsetMover.Add(pList_Additions[i]);
            }
            pList_Additions.Clear();
        }

        public void Update()
        {
            // ToArray takes a snapshot, so the loop is not disturbed if the list changes during a
            // mover's update.
            foreach (ReelsetMover it in pList_ReelsetMover.ToArray())
            {
                it.Update();
            }

            AddNewMoversToMoverList();
        }

        /// <summary>
        /// this function will check to see if any of the actions are finished, and will remove them if they are finished.
        /// </summary>
        public void RemoveFinishedMoves()
        {
            // Walking backwards keeps the indexes of movers not yet visited valid after RemoveAt.
            for (int i = pList_ReelsetMover.Count - 1; i > -1; --i)
            {
                if (pList_ReelsetMover[i].IsDone)
                {
                    pList_ReelsetMover.RemoveAt(i);
                }
            }
        }
    }

}
