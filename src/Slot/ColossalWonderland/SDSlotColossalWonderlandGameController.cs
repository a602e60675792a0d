/*
 * Binds a controller to the ColossalWonderland slot component. Awake sets shared static display
 * flags, installs the math model and subscribes three external paychart events, and OnDestroy
 * removes the same three listeners. Each handler forwards to the matching paychart call on Slot.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.ColossalWonderland
{
    /// <summary>
    /// Unity adds a ColossalWonderlandSlotGame to the GameObject alongside this controller if one
    /// is missing.
    /// </summary>
    [RequireComponent(typeof(ColossalWonderlandSlotGame))]
    public class SDSlotColossalWonderlandGameController : SGSlotGameController<ColossalWonderlandSlotGame>
    {

        protected override void Awake()
        {
            base.Awake();

            // These are static fields, so the values hold for every instance of those game types,
            // not only this game.
            TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;

            TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;
            TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons = false;

            TORVOVANColossalReelsSlotGame.CONFIG_bUseChangeDenomButton = false;
            TORVOVANColossalReelsSlotGame.CONFIG_bDisplayColossalUI = false;
            TORVOVANColossalReelsSlotGame.CONFIG_bDisplayInvertedHeatMeter = true;

            this.Slot.mathModel = new ColossalWonderland96Percent();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleNextPaychart);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandlePreviousPaychart);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleReturnToGamePaychart);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The event types and handlers match those added in Awake, so a destroyed controller
            // stops receiving paychart requests.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleNextPaychart);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandlePreviousPaychart);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleReturnToGamePaychart);
        }

        /// <summary>
        /// The event argument is ignored; the request only forwards to Slot.
        /// </summary>
        public virtual void HandleNextPaychart(SlotEvent e)
        {
            Slot.DoShowNextPaychart();
        }

        public virtual void HandlePreviousPaychart(SlotEvent e)
        {
            Slot.DoShowPreviousPaychart();
        }

        public virtual void HandleReturnToGamePaychart(SlotEvent e)
        {
            Slot.DoClosePaycharts();
        }
    }
}
