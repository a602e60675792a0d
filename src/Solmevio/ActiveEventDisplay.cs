/*
 * Shows one active event (hot offer, sneak peek or spin-2-win) as a dashboard cell with a
 * countdown, a fill meter and, for spin-2-win, a counter. SetupCell binds delegates to the
 * matching event manager, and Update polls them every frame, so nothing is stored beyond the
 * callbacks. When the time left reaches zero the cell swaps to its disabled sprite, waits a few
 * seconds, then hands itself to the dismiss callback. A coroutine started by SetupCell enables the
 * sprite animator only once no modal is showing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class ActiveEventDisplay : MonoBehaviour
    {
        /// <summary>
        /// Seconds a cell keeps its disabled sprite after its event runs out, before Update closes
        /// it.
        /// </summary>
        protected readonly static float CELL_DISABLED_TIME = 5f;

        protected readonly static float CELL_DISMISS_TIME = 0.4f;

        public enum ActiveEventType
        {
            HOT_OFFER,
            SNEAK_PEEK,
            SPIN_2_WIN
        };

        /// <summary>
        /// ACTIVE is the default value, so a fresh cell starts active; it moves to DISABLED when
        /// time runs out and to CLOSING once the delay ends. Update does nothing in CLOSING, so the
        /// dismiss callback fires only once.
        /// </summary>
        protected enum CellState
        {
            ACTIVE,
            DISABLED,
            CLOSING
        };

        [SerializeField]
        protected Image eventImage;
        [SerializeField]
        protected Text timeRemainingText;
        [SerializeField]
        protected Image eventTimeRemainingMeter;
        [SerializeField]
        protected Text eventCounterText;

        [SerializeField]
        protected CasinoTintBehaviour tintBehaviour;

        protected Action<ActiveEventDisplay> onDismissedAction;
        /// <summary>
        /// These delegates are bound by SetupCell to the manager for the chosen event type, so
        /// Update reads live values rather than stored copies.
        /// </summary>
        protected Func<long> millisRemainingFunction;
        protected Func<long> eventDurationFunction;
        protected Func<float> meterFillRemainingFunction;
        protected Func<bool> showMeterClockwiseFunction;
        protected Func<long> eventCounterFunction;
        protected float disabledSecondsRemaining;
        protected Action cellSelectedAction;
        protected CellState state;
        protected ActiveEventType activeEventType;

        public Sprite activeSprite;
        public Sprite disabledSprite;
        public Animator spriteAnimator;

        [SerializeField]
        private Color whiteDashBgTextColor = new Color(0.18f, 0.18f, 0.18f);

        [SerializeField]
        private Color grayDashBgTextColor = new Color(0.95f, 0.95f, 0.95f);

        [SerializeField]
        private Color blackDashBgTextColor = new Color(0.95f, 0.95f, 0.95f);

        private void Update()
        {
            // Until SetupCell binds millisRemainingFunction, Update does nothing.
            if (state == CellState.ACTIVE && millisRemainingFunction != null)
            {
                long remainingMillis = millisRemainingFunction();
                if (timeRemainingText != null)
                {
                    // Integer division drops the milliseconds, so 90,500 ms is formatted as 90
                    // seconds.
                    timeRemainingText.text = StringUtils.ShortFormStringFromSeconds(remainingMillis / 1000);
                }
                // Only SPIN_2_WIN binds eventCounterFunction, so cells of other types need
                // eventCounterText left unassigned.
                if (eventCounterText != null)
                {
                    eventCounterText.text = eventCounterFunction().ToString();
                }
                // With a zero duration the time-based fill would divide by zero, so the meter is
                // emptied instead.
                if (eventDurationFunction() > 0)
                {
                    eventTimeRemainingMeter.fillAmount = meterFillRemainingFunction();
                }
                else
                {
                    eventTimeRemainingMeter.fillAmount = 0;
                }
                // Only SNEAK_PEEK binds showMeterClockwiseFunction here. The direction is written
                // only when it differs from the meter's current setting, and SNEAK_PEEK applies
                // the inverse value.
                if (showMeterClockwiseFunction != null &&
                    showMeterClockwiseFunction() != eventTimeRemainingMeter.fillClockwise)
                {
                    if (activeEventType == ActiveEventType.SNEAK_PEEK)
                    {
                        eventTimeRemainingMeter.fillClockwise = !showMeterClockwiseFunction();
                    }
                    else
                    {
                        eventTimeRemainingMeter.fillClockwise = showMeterClockwiseFunction();
                    }
                }
                // This check runs after the display update, so the last active frame shows zero
                // time before the disabled sprite appears.
                if (remainingMillis <= 0)
                {
                    DisableCell();
                }
            }
            else if (state == CellState.DISABLED)
            {
                // The countdown uses frame time: 5 seconds at 60 fps is about 300 frames.
                disabledSecondsRemaining -= Time.deltaTime;
                if (disabledSecondsRemaining <= 0)
                {
                    CloseCell();
                }
            }
        }

        /// <summary>
        /// Must be called before the cell is used. It stores both callbacks, resets the sprite and
        /// colours, and binds the per-type delegates that Update and CloseCell rely on.
        /// </summary>
        public virtual void SetupCell(ActiveEventType type, Action<ActiveEventDisplay> onCellClosed, Color tintColor, DashboardColorScheme colorScheme, Action cellSelected)
        {
            cellSelectedAction = cellSelected;
            onDismissedAction = onCellClosed;
            eventTimeRemainingMeter.color = CasinoInfo.DashboardTintColor;
            eventImage.sprite = activeSprite;
            activeEventType = type;
            if (tintBehaviour != null)
            {
                tintBehaviour.ColorizeElements();
            }

            // Set typeface color on some elements (but not everything)
            if (timeRemainingText != null)
            {
                // Schemes other than these three leave the text colour as it is.
                switch (colorScheme)
                {
                    case DashboardColorScheme.WHITE:
                        timeRemainingText.color = whiteDashBgTextColor;
                        break;
                    case DashboardColorScheme.GRAY:
                        timeRemainingText.color = grayDashBgTextColor;
                        break;
                    case DashboardColorScheme.BLACK:
                        timeRemainingText.color = blackDashBgTextColor;
                        break;
                }
            }

            switch (type)
            {
                case ActiveEventType.HOT_OFFER:
                    {
                        millisRemainingFunction = () => HotOfferManager.MillisRemaining;
                        eventDurationFunction = () => HotOfferManager.EventDurationMillis;
                        // The cast to float comes before the divide, so 30,000 of 120,000 ms gives
                        // 0.25 rather than a truncated 0.
                        meterFillRemainingFunction = () => (float)millisRemainingFunction() / eventDurationFunction();
                    }
                    break;

                case ActiveEventType.SNEAK_PEEK:
                    {
                        millisRemainingFunction = () => SneakPeekManager.MillisRemaining;
                        eventDurationFunction = () => SneakPeekManager.EventDurationMillis;
                        meterFillRemainingFunction = () =>
                        {
                            // Before unlock, the meter shows progress toward unlocking instead of
                            // time left.
                            if (SneakPeekManager.SneakPeekUnlocked)
                            {
                                return (float)millisRemainingFunction() / eventDurationFunction();
                            }
                            else
                            {
                                return SneakPeekManager.ProgressPercentage;
                            }
                        };
                        showMeterClockwiseFunction = () => false;
                    }
                    break;

                case ActiveEventType.SPIN_2_WIN:
                    {
                        millisRemainingFunction = () => Spin2WinManager.MillisRemaining;
                        eventDurationFunction = () => Spin2WinManager.EventDurationMillis;
                        // For spin-2-win the meter tracks progress, not time.
                        meterFillRemainingFunction = () => Spin2WinManager.ProgressPercentage;
                        eventCounterFunction = () => Spin2WinManager.SpinCount;
                    }
                    break;
            }

            StartCoroutine(StartSpriteAnimation());
        }

        /// <summary>
        /// Waits for the end of the frame, then until no modal is active, then one more second, and
        /// only then enables the animator.
        /// </summary>
        private IEnumerator StartSpriteAnimation()
        {
            yield return new WaitForEndOfFrame();
            while (ModalManager.ModalIsActive)
            {
                yield return null;
            }
            yield return new WaitForSeconds(1f);

            if (spriteAnimator != null)
            {
                spriteAnimator.enabled = true;
            }
        }

        /// <summary>
        /// After the animator is disabled, the sprite is reset to match the cell's current state.
        /// </summary>
        public void StopAnimation()
        {
            if (spriteAnimator != null)
            {
                spriteAnimator.enabled = false;
            }
            if (state == CellState.ACTIVE)
            {
                eventImage.sprite = activeSprite;
            }
            else
            {
                eventImage.sprite = disabledSprite;
            }
        }

        public void CellSelected()
        {
            if (cellSelectedAction != null)
            {
                cellSelectedAction();
            }
            else
            {
                Debug.LogWarning("Selecting DashboardActiveEventListCell with no Selected action!");
            }
        }

        /// <summary>
        /// Public, so the cell can also be ended early. Each call restarts the full disabled
        /// countdown.
        /// </summary>
        public void DisableCell()
        {
            state = CellState.DISABLED;
            disabledSecondsRemaining = CELL_DISABLED_TIME;
            eventImage.sprite = disabledSprite;
        }

        /// <summary>
        /// onDismissedAction comes from SetupCell and is not null-checked, so a cell must be set up
        /// before it can close.
        /// </summary>
        protected virtual void CloseCell()
        {
            state = CellState.CLOSING;
            onDismissedAction(this);
        }
    }
}
