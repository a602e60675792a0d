/*
 * Sits between the slot and a client collectables manager, forwarding callbacks and applying a
 * CollectablesFilter. Spawns reach the client only while bEnabled is true and the symbol passes
 * the filter. Reel state changes need bEnabled, and on BOUNCING the filter handlers run first with
 * the visible symbols. Despawns and slot destruction skip both checks.
 * SetClientCollectablesManager must be called before Init, OnSymbolSpawn, OnReelStateChanged,
 * OnSymbolDeSpawn or SetCollectablesSlotInfoObject, because the client starts null and only
 * OnSlotDestroy checks for that.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public sealed class SGSlotCollectablesManager : ISGSlotCollectablesManager, ICollectablesCanForceSpawning
    {
        private CollectablesFilter m_filter;
        private ISGCollectablesManager m_ClientCollectablesManager;

        private bool m_enabled = true;
        public bool bEnabled { get{ return m_enabled; } set{ m_enabled = value; } }

        public bool forceCollectableSpawning
        {
            get
            {
                // Forwarded only when the client implements ICollectablesCanForceSpawning;
                // otherwise reads give false and writes are dropped.
                ICollectablesCanForceSpawning iCanForceSpawning = m_ClientCollectablesManager as ICollectablesCanForceSpawning;

                if( iCanForceSpawning == null)
                    return false;

                return iCanForceSpawning.forceCollectableSpawning; 
            }

            set
            {
                ICollectablesCanForceSpawning iCanForceSpawning = m_ClientCollectablesManager as ICollectablesCanForceSpawning;

                if( iCanForceSpawning != null)
                    iCanForceSpawning.forceCollectableSpawning = value;
            }
        }

        public SGSlotCollectablesManager()
        {
            // The filter's iterator is given this object, so despawns requested by filter handlers
            // go through OnSymbolDeSpawn below and also clear the symbol's renderable.
            m_filter = new CollectablesFilter(this);
        }

        public void SetClientCollectablesManager( ISGCollectablesManager clientManager)
        {
            if(clientManager != m_ClientCollectablesManager)
            {
                // The new client receives the old client's slot info before the swap, and a
                // replaced NullCollectablesManager is destroyed as a ScriptableObject; other
                // previous clients are left alive.
                if( m_ClientCollectablesManager != null)
                {
                    // ensures no NullPtr if the CollectablesManager hasnt been assigned with a SlotInfo Obj
                    clientManager.SetCollectablesSlotInfoObject( m_ClientCollectablesManager.collectableSlotInfo);

                    if( m_ClientCollectablesManager is NullCollectablesManager)
                        Object.Destroy( m_ClientCollectablesManager as ScriptableObject);
                }

                m_ClientCollectablesManager = clientManager;
            }
        }

        public ICollectablesFilterTableController filterTableController { get{ return m_filter; } }
        public ICollectablesFilterTableChecker filterTableChecker { get{ return m_filter; } }

        public ICollectablesFilterEventController filterEventController { get{ return m_filter; } }
        public ICollectablesFilterEventDispatcher filterEventDispatcher { get{ return m_filter; } }

        public void Init()
        {
            m_ClientCollectablesManager.Init();
        }

        ///
        /// Subject to payline filter
        public void OnSymbolSpawn( SymbolInfo info)
        {
            // Non-short-circuit &, so the filter lookup runs even while disabled; the outcome is
            // the same either way.
            if( m_enabled & m_filter.SymbolInfoEnabled(info))
                m_ClientCollectablesManager.OnSymbolSpawn(info);
        }

        public void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols)
        {
            if( m_enabled)
            {
                // Filter handlers run before the client sees BOUNCING, so any symbols they despawn
                // have already been reported to the client when it handles the state.
                if( iReelState == ReelStates.BOUNCING)
                    m_filter.DispatchFilterEvent( visableSymbols);

                ///
                /// Individual Collectable CollectablesManager handles all *Sets*
                m_ClientCollectablesManager.OnReelStateChanged(iReelState, visableSymbols);
            }
        }

        ///
        /// NOT subject to payline filter; we always want to remove symbols
        public void OnSymbolDeSpawn( SymbolInfo info)
        {
            m_ClientCollectablesManager.OnSymbolDeSpawn(info);
            // The renderable is reset only after the client is notified, so the client still sees
            // the old renderable during its OnSymbolDeSpawn.
            info.ClearRenderable();
        }

        /// 
        /// This function can be used to assign a given CollectableManager setup with a CollectableSlotInfo Object
        public void SetCollectablesSlotInfoObject( ICollectablesSlotInfo slotInfo)
        {
            m_ClientCollectablesManager.SetCollectablesSlotInfoObject( slotInfo);
        }

        ///
        /// NOT subject to payline filter; we always want to destroy everything
        public void OnSlotDestroy()
        {
            if( m_ClientCollectablesManager != null)
                m_ClientCollectablesManager.OnSlotDestroy();
        }
    }
}
