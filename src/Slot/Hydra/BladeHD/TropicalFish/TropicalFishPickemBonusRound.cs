/*
 * Runs a pick bonus as a state machine advanced by UpdateLogic each frame, with
 * TropicalFishPickemMediaController doing the drawing and input hit tests. InitBonus starts a
 * chain of two timers: the first plays the intro animation and starts the second, whose callback
 * moves the round into the intro state. From there the round alternates between waiting for a pick
 * and showing the picked prize, each step waiting on the animation time queued on _pSprite_Timer.
 * Once every prize in the list has been picked, it passes through the outro states to the end
 * state that IsFinsihed reports. With insta-spins, both timers shrink to 1 ms, picks happen
 * without input, and the outro and the pauses between picks are skipped.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    public class TropicalFishPickemBonusRound
    {

        #region Constants
        private const int _STATE_INTIAL = 0;
        private const int _STATE_INTRO = 1;
        private const int _STATE_WAIT_FOR_PICK = 2;
        private const int _STATE_DISPLAY_PRIZE = 3;
        private const int _STATE_SHOW_PRIZE = 4;
        private const int _STATE_OUTRO = 5;
        private const int _STATE_END = 6;
        #endregion Constants

        #region Constructor
        /// <summary>
        /// Registers both timers with their callbacks once; InitBonus and CallIntroAnimations only
        /// start them by the stored IDs.
        /// </summary>
        public TropicalFishPickemBonusRound(TropicalFishPickemMediaController pMediaController, TropicalFishMathModel pMathModel, int iNumberOfPrizes, bool bInstaSpinsEnabled, int iBonusID)
        {
            _iState = _STATE_INTIAL;
            _pMediaController = pMediaController;
            _pSprite_Timer = new PhantomSprite();
            _bInstaSpinsEnabled = bInstaSpinsEnabled;
            iIntroTimerID = HydraTime.InitializeTimer(iIntroTimerID, CallIntroAnimations);
            iIntroFinishTimerID = HydraTime.InitializeTimer(iIntroFinishTimerID, IntroFinished);
        }
        #endregion Constructor

        #region Accessors
        public bool IsFinsihed { get { return _iState == _STATE_END; } }
        #endregion Accessors

        #region Members
        private int _iState;
        private int _iPickCount;
        private bool _bInstaSpinsEnabled;
        private PhantomSprite _pSprite_Timer;
        private TropicalFishPickemMediaController _pMediaController;

        private PhantomPickemPrizeList _pList_PrizeList;

        private int iIntroTimerID = -1;
        private int iIntroFinishTimerID = -1;

        #endregion Members

        #region Methods

        public void InitBonus(float fTime, PhantomPickemPrizeList pList)
        {
            // State 0 is _STATE_INTIAL, which UpdateLogic ignores, so nothing advances until the
            // timer chain reaches IntroFinished.
            _iState = 0;
            fTime = PhantomUtil.PhantomGetTimeMS();
            _pList_PrizeList = pList;
            _pMediaController.InitPrizeList(pList);
            _iPickCount = 0;

            // Waits 1 ms with insta-spins, otherwise 1500 ms, before CallIntroAnimations runs.
            HydraTime.StartTimer(_bInstaSpinsEnabled == true ? (1) :(1500), false, iIntroTimerID, null);
            
        }

        private void CallIntroAnimations()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            _pMediaController.PerformIntroAnimation(fTime);
            HydraTime.StartTimer(_bInstaSpinsEnabled == true ? (1) : (1500), false, iIntroFinishTimerID, null);
        }

        private void IntroFinished()
        {
            _iState = _STATE_INTRO;
        }
            public void UpdateLogic()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();


            _pSprite_Timer.Update();

            if (_iState == _STATE_INTRO && HydraTime.GetHydraTimerByID(iIntroTimerID).IsFinished())
            {
                // Each wait here queues the duration returned by the media controller on
                // _pSprite_Timer; the next state moves on only when ActionsComplete reports it
                // done.
                _pSprite_Timer.QueueDummyAction(fTime, _pMediaController.PerformWaitForPick(fTime));
                _iState = _STATE_WAIT_FOR_PICK;
            }
            else if (_iState == _STATE_WAIT_FOR_PICK)
            {
                if (_pSprite_Timer.ActionsComplete())
                {
                    // Insta-spins bypass both the mouse press and the button hit test, so a pick
                    // is made on every frame on which the queued actions are complete.
                    if (PhantomUtil.IsMouseButtonDown() || _bInstaSpinsEnabled)
                    {
                        if (_pMediaController.IsClickInsideButton(PhantomUtil.GetCurrentMouseCoord()) || _bInstaSpinsEnabled)
                        {
                            // The count passed before the increment gives the media controller the
                            // 0-based index of this pick.
                            _pSprite_Timer.QueueDummyAction(fTime, _pMediaController.PerformClick(PhantomUtil.GetCurrentMouseCoord(), _iPickCount, fTime));
                            _iPickCount++;
                            _iState = _STATE_DISPLAY_PRIZE;
                        }
                    }
                }
            }
            else if (_iState == _STATE_DISPLAY_PRIZE)
            {
                if (_pSprite_Timer.ActionsComplete())
                {
                    // With a 5-prize list the round ends after the fifth pick; otherwise a 250 ms
                    // pause is queued before the next pick, skipped with insta-spins.
                    if (BonusShouldEnd())
                    {
                        if (!_bInstaSpinsEnabled)
                        {
                            _pSprite_Timer.QueueDummyAction(fTime, _pMediaController.PerformOutro(fTime));
                        }
                        // SHOW_PRIZE and OUTRO each wait for the queued actions again, so the
                        // round reaches END only after the outro animation has finished.
                        _iState = _STATE_SHOW_PRIZE;
                    }
                    else
                    {
                        if (!_bInstaSpinsEnabled)
                        {
                            _pSprite_Timer.QueueDummyAction(fTime, 250);
                        }
                        _iState = _STATE_WAIT_FOR_PICK;
                    }
                }
            }
            else if (_iState == _STATE_SHOW_PRIZE)
            {
                if (_pSprite_Timer.ActionsComplete())
                {
                    _iState = _STATE_OUTRO;
                }
            }
            else if (_iState == _STATE_OUTRO)
            {
                if (_pSprite_Timer.ActionsComplete())
                {
                    _iState = _STATE_END;
                }
            }

        }

        public void UpdateGraphics()
        {
            _pMediaController.UpdateGraphics();
        }

        public void DrawGraphics()
        {
            _pMediaController.DrawGrpahics();
        }

        public void ResetBonus()
        {
            _pMediaController.Reset();
        }

        #endregion Methods

        #region Utility Methods
        /// <summary>
        /// Every prize in the list must be picked before the round ends.
        /// </summary>
        private bool BonusShouldEnd()
        {
            return _iPickCount == _pList_PrizeList.prizes.Count ? true : false;
        }
        #endregion Utility Methods

    }
}
