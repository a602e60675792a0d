/*
 * Active-event widget that opens and closes through the animator's "open" bool and closes itself
 * whenever a spin starts. It also swaps its inherited image between the active and disabled
 * sprites, depending on whether the dashboard's total bet reaches Spin2WinManager.MinBet. Both
 * slot listeners are added in Start and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    public class Spin2WinActiveEventDisplay : InGameActiveEventDisplay
    {
        [SerializeField] private Animator widgetAnimator = null;

        /// <summary>
        /// Mirrors the animator's "open" parameter; change it only through HandleWidgetClick so the
        /// two stay in step.
        /// </summary>
        private bool isWidgetOpen;

        private SlotEventListener slotEventListener;
        private SlotEventListener slotEventSpinListener;

        public void ForceWidgetClose()
        {
            // HandleWidgetClick toggles, so this check keeps a closed widget from being opened.
            if (isWidgetOpen)
            {
                HandleWidgetClick();
            }
        }

        public void HandleWidgetClick()
        {
            isWidgetOpen = !isWidgetOpen;
            widgetAnimator.SetBool("open", isWidgetOpen);
        }

        public void Start()
        {
            slotEventListener = new SlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
            slotEventListener.AddToDispatcher();

            slotEventSpinListener = new SlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            slotEventSpinListener.AddToDispatcher();
        }

        public void OnDestroy()
        {
            slotEventListener.RemoveFromDispatcher();
            slotEventSpinListener.RemoveFromDispatcher();
        }

        private void HandleSpinStarted(SlotEvent e)
        {
            ForceWidgetClose();
        }

        private void HandleDashInfo(SlotEvent e)
        {
            SlotEventDashInfo evt = e as SlotEventDashInfo;
            long totalBet = evt.totalBetAmount;
            // Without a minimum the sprite is left as it was. With a minimum of 500, a total bet
            // of 250 shows disabled and 500 shows active.
            if (Spin2WinManager.MinBet.HasValue)
            {
                long minBet = Spin2WinManager.MinBet.Value;
                if (totalBet < minBet)
                {
                    eventImage.sprite = disabledSprite;
                }
                else
                {
                    eventImage.sprite = activeSprite;
                }
            }
        }
    }
}
