/*
 * Sets the game's math model to JackpotPartyWIA96Percent in Awake and reshapes the screen around
 * bonuses. When a started bonus sets bHideHUDItems, the dashboard is hidden and the bonus
 * subregion is used, and any bonus end restores both. Listeners added in Awake are removed in
 * OnDestroy.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JackpotParty
{
    [RequireComponent(typeof(JackpotParty_WIASlotGame))]
    public class SDSlotJackpotParty_WIAGameController : SGSlotGameController<JackpotParty_WIASlotGame>
    {
        [SerializeField] private SGSlotGameSubregionRect m_bonusSubRegionRect;

        public SGSlotGameSubregionRect BonusSubRegionRect
        {
            get { return m_bonusSubRegionRect; }
        }

        protected override void Awake()
        {
            base.Awake();

            Slot.mathModel = new JackpotPartyWIA96Percent();

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        }

        protected override void UpdateProjection()
        {
            base.UpdateProjection();
        }
        
        protected void OnBonusStarted(SlotEvent se)
        {
            // This is a direct cast, so an event of any other type throws InvalidCastException
            // instead of being skipped.
            SlotEventBonusStarted sebs = (SlotEventBonusStarted)se;
            if (sebs.bHideHUDItems)
            {
                SlotInterface.IsDashboardVisible = false;
                SubregionRect = BonusSubRegionRect.Current;
            }
        }

        protected void OnBonusEnded(SlotEvent se)
        {
            // Runs on every bonus end, even one whose start left the dashboard visible.
            SlotInterface.IsDashboardVisible = true;
            SubregionRect = AspectSubregionRect.Current;
        }
    }
}
