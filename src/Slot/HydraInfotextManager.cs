using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    // This system is a manager class.
    // The purpose of this system is to provide a toolset for projects that contain infotexts.
    // Using this system instead of rolling your own will guarantee that infotexts remain 
    // coordinated across displays
    public class HydraInfotextManager
    {
        /// <summary>
        /// iNumInfotexts is stored as iInfotextCount; the tracker starts at index 0 and subclasses
        /// move it in UpdateInfotextTracker.
        /// </summary>
        public HydraInfotextManager(int iNumInfotexts)
        {
            pSprite_Timer = new PhantomSprite();
            pEventTypes_SwitchInfotext = new PhantomArrayList<SlotEventTypes>();

            // NONE marks that no update-check listener is registered, so RemoveSlotEventHandlers
            // skips removing one.
            pEventType_UpdateCheck = SlotEventTypes.NONE;

            iInfotextTracker = 0;
            iInfotextCount = iNumInfotexts;
        }

        /// <summary>
        /// Calling this again overwrites the stored type, so only the last type is removed later
        /// and earlier listeners stay registered.
        /// </summary>
        public void SetUpdateCheckSlotEvent(SlotEventTypes eventType)
        {
            pEventType_UpdateCheck = eventType;
            SlotEventDispatcher.AddSlotEventListener(eventType, new SlotEventDispatcher.EventHandler(HandleUpdateCheckSlotEvent));
            return;
        }

        /// <summary>
        /// The event type is added to pEventTypes_SwitchInfotext here, so
        /// RemoveSlotEventHandlers removes this listener.
        /// </summary>
        public void SetSwitchInfotextSetEvent(SlotEventTypes eventType)
        {
            pEventTypes_SwitchInfotext.Add(eventType);
            SlotEventDispatcher.AddSlotEventListener(eventType, new SlotEventDispatcher.EventHandler(HandleSwitchInfotextSet));
            return;
        }

        /// <summary>
        /// Removal builds new delegates; this relies on delegate equality matching the same target
        /// and method as the ones added.
        /// </summary>
        public void RemoveSlotEventHandlers()
        {
            if (pEventType_UpdateCheck != SlotEventTypes.NONE)
            {
                SlotEventDispatcher.RemoveSlotEventListener(pEventType_UpdateCheck, new SlotEventDispatcher.EventHandler(HandleUpdateCheckSlotEvent));
            }

            for (int iIndex = 0; iIndex < pEventTypes_SwitchInfotext.Size(); iIndex++)
            {
                SlotEventDispatcher.RemoveSlotEventListener(pEventTypes_SwitchInfotext[iIndex], new SlotEventDispatcher.EventHandler(HandleSwitchInfotextSet));
            }
            // Clearing after the loop keeps a second call from removing the same listeners again.
            pEventTypes_SwitchInfotext.Clear();

            return;
        }

        // Called after being placed in a game to
        // get the required art from the asset map.
        public virtual void InitAssets(AssetMap assetMap) {}


        // Update and Draw are called every frame.
        public virtual void Update()
        {
            // The timer sprite must be updated every frame so time-based infotext changes advance.
            pSprite_Timer.Update();

            return;
        }
        public virtual void Draw() {}

        // Use this to adjust iInfotextTracker.
        protected virtual void UpdateInfotextTracker() {}

        // Use this to set flags so that the infotext 
        // won't change until a set of criteria has been met. 
        protected virtual void DoUpdatePrepWork() {}

        // Check the criteria set by DoUpdatePrepWork() before changing the infotext.
        protected virtual bool IsReadyToChangeInfotext() 
        {
            // By default nothing is ever ready, so the base class never changes the infotext.
            return false; 
        }

        // Perform change and reset flags for the next update.
        protected virtual void ChangeInfotextAndResetPrepWork() {}

        // Use this method to add listeners to switch infotext controllers.
        // Events that may cause a switch would be locales, character switches, credit formatting and such.
        // Triggered in cases that we MUST change the infotext; We CANNOT just push the next infotext.
        protected virtual void HandleSwitchInfotextSet(SlotEvent pEvent) 
        { 
            return; 
        }

        // This handler should never be overriden.
        // If your infotext updates on ActivateWin, it could call DoUpdatePrepWork then broadcast an event
        // that calls IsReadyToChangeInfotext and ChangeInfotext.
        private void HandleUpdateCheckSlotEvent(SlotEvent pEvent)
        {
            // Prep work runs on every matching event, even when the change is not ready yet, so
            // criteria can build up over several events.
            DoUpdatePrepWork();
            if (IsReadyToChangeInfotext())
            {
                ChangeInfotextAndResetPrepWork();
            }
            return;
        }

        ///////////////
        // VARIABLES //
        ///////////////
        protected PhantomSprite pSprite_Timer;    // Controls timing of updates
 
        protected int iInfotextTracker;
        protected int iInfotextCount;

        PhantomArrayList<SlotEventTypes> pEventTypes_SwitchInfotext;
        SlotEventTypes pEventType_UpdateCheck;
    }
}
