/*
 * Keeps an event type, a handler and an optional vetoer together, so a SlotEventDispatcher
 * subscription can be added and later removed with the same arguments. Adding and removing both
 * choose the overload by whether a vetoer was given, which keeps registration and removal
 * symmetric.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation;

namespace Solmevio
{
    public class SlotEventListener
    {
        public SlotEventDispatcher.EventHandler handler;
        public SlotEventDispatcher.EventVetoer vetoer;
        public SlotEventTypes eventType;

        public SlotEventListener(SlotEventTypes eventTypeEnum, SlotEventDispatcher.EventHandler handlerFunction, SlotEventDispatcher.EventVetoer vetoFunction = null)
        {
            this.eventType = eventTypeEnum;
            this.handler = handlerFunction;
            this.vetoer = vetoFunction;
        }

        public void AddToDispatcher()
        {
            // Without a vetoer, the two-argument overload is used instead of passing null.
            if (vetoer != null)
            {
                SlotEventDispatcher.AddSlotEventListener(eventType, handler, vetoer);
            }
            else
            {
                SlotEventDispatcher.AddSlotEventListener(eventType, handler);
            }
            
            
        }

        public void RemoveFromDispatcher()

        {
           
            if (vetoer != null)
            {
                SlotEventDispatcher.RemoveSlotEventListener(eventType, handler, vetoer);
            }
            else
            {
                SlotEventDispatcher.RemoveSlotEventListener(eventType, handler);
            }
        }
        
        
    }
}
