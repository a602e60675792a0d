/*
 * Infotext that runs its update check only for special-slot events carrying its own special event
 * id.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class SpecialEventInfotext : HydraInfotext
    {
        public SpecialEventInfotext(int _iUpdateStyle, int _iUpdatesTilChange, int _iSpecialEventId)
            : base(_iUpdateStyle, _iUpdatesTilChange)
        {
            iSpecialEventId = _iSpecialEventId;
            SetUpdateCheckSlotEvent(SlotEventTypes.SLOT_SPECIAL_EVENT);
        }

        /// <summary>
        /// Other special event ids are ignored, so several instances can each listen to
        /// SLOT_SPECIAL_EVENT for a different id.
        /// </summary>
        protected override void HandleUpdateInfoTextCheck(SlotEvent e)
        {
            SlotEventSlotSpecialEvent sEvent = e as SlotEventSlotSpecialEvent;
            if (sEvent.specialEventID == iSpecialEventId)
            {
                base.HandleUpdateInfoTextCheck(e);
            }
        }


        private int iSpecialEventId;
    }
}
