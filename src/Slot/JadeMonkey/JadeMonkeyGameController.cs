/*
 * Configures Jade Monkey at start-up. It sets static display flags shared by every
 * TORVOVANFiveReelSlotGame, installs JadeMonkey95Percent as the math model, and follows bonus
 * events to switch the dashboard and screen subregion. When bonus 3 starts, the dashboard is
 * hidden and the pickem subregion is shown; when it ends, the bonus subregion is used. Only the
 * end of bonus 4 shows the dashboard again with the aspect subregion.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.JadeMonkey;

namespace RENNOTIA.Foundation.Slot.JadeMonkey
{
    [RequireComponent(typeof(JadeMonkeySlotGame))]
    public class JadeMonkeyGameController : SGSlotGameController<JadeMonkeySlotGame>
    {
        [SerializeField] private SGSlotGameSubregionRect m_bonusSubregionRect;
        [SerializeField] private SGSlotGameSubregionRect m_pickemSubregionRect;
        protected SGSlotGameSubregionRect BonusSubregionRect
        {
            get { return m_bonusSubregionRect; }
        }
        protected SGSlotGameSubregionRect PickemSubregionRect
        {
            get { return m_pickemSubregionRect; }
        }

        protected override void Awake()
        {
            base.Awake();

            // These are static settings, so they affect every TORVOVANFiveReelSlotGame, not just
            // this instance.
            TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
            TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;
            TORVOVANFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.525f, 1.65f, 1.4f);
            TORVOVANFiveReelSlotGame.CONFIG_drawingRetailMessageText = false;

            Slot.mathModel = new JadeMonkey95Percent();

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
        }

        # region Event Handlers
        /// <summary>
        /// A bonus start with any id other than 3 leaves the dashboard and subregion unchanged.
        /// </summary>
        public void OnBonusStarted(SlotEvent se)
        {
            // The as-cast gives null for any other event type, so the bonusID read below would
            // then throw NullReferenceException.
            SlotEventBonusStarted sebs = se as SlotEventBonusStarted;

            if (sebs.bonusID == 3)
            {
                SlotInterface.IsDashboardVisible = false;
                SubregionRect = PickemSubregionRect.Current;
            }
        }

        protected void OnBonusEnded(SlotEvent se)
        {
            SlotEventBonusEnded sebe = se as SlotEventBonusEnded;

            // The end of bonus 3 keeps the dashboard hidden until bonus 4 ends; other ids change
            // nothing.
            if (sebe.bonusID == 3)
            {
                SubregionRect = BonusSubregionRect.Current;
            }
            else if (sebe.bonusID == 4)
            {
                SlotInterface.IsDashboardVisible = true;
                SubregionRect = AspectSubregionRect.Current;
            }
        }
        #endregion
    }
}
