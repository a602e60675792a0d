/*
 * Abstract ScriptableObject base for client collectables managers. Subclasses implement the spawn,
 * despawn, reel state and destroy callbacks, while the base stores the slot info object.
 * CreateNull builds a named NullCollectablesManager through ScriptableObject.CreateInstance.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public abstract class SGCollectablesManager : ScriptableObject, ISGCollectablesManager
    {
        public abstract void Init();
        
        public abstract void OnSymbolSpawn( SymbolInfo info);
        public abstract void OnSymbolDeSpawn( SymbolInfo info);

        public abstract void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols);

        public abstract void OnSlotDestroy();

        private ICollectablesSlotInfo m_collectableSlotInfo;

        public static SGCollectablesManager CreateNull()
        {
            NullCollectablesManager manager = ScriptableObject.CreateInstance<NullCollectablesManager>();
            manager.name = "NullCollectablesManager";
            return manager;
        }
        
        public ICollectablesSlotInfo collectableSlotInfo
        {
            get
            {
                // Created lazily, so the getter never returns null; setting null through
                // SetCollectablesSlotInfoObject brings back a fresh NullCollectablesSlotInfo on
                // the next read.
                if( m_collectableSlotInfo == null)
                    m_collectableSlotInfo = new NullCollectablesSlotInfo();

                return m_collectableSlotInfo;
            }
        }

        public void SetCollectablesSlotInfoObject( ICollectablesSlotInfo slotInfo)
        {
            m_collectableSlotInfo = slotInfo;
        }
    }
}
