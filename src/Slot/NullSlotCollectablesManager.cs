/*
 * Do-nothing ISGSlotCollectablesManager: every callback and setter is empty, so spawns, state
 * changes and any client manager passed to it are ignored. All four filter accessors return the
 * single NullCollectablesFilter held in nullFilter.
 */
namespace RENNOTIA.Foundation.Slot
{
    public sealed class NullSlotCollectablesManager : ISGSlotCollectablesManager, ICollectablesCanForceSpawning
    {
        private ICollectablesFilter nullFilter = new NullCollectablesFilter();
        
        public void Init(){}

        public void OnSymbolSpawn( SymbolInfo info){}

        public void OnReelStateChanged( ReelStates iReelState, SymbolInfo[] visableSymbols){}

        public void OnSymbolDeSpawn( SymbolInfo info){}

        public void SetCollectablesSlotInfoObject( ICollectablesSlotInfo slotInfo){}

        public void OnSlotDestroy(){}
        

        /// <summary>
        /// Reads always report enabled and no forced spawning; assignments are discarded.
        /// </summary>
        public bool bEnabled { get{ return true;} set{} }

        public bool forceCollectableSpawning { get{ return false;} set{} }

        public ICollectablesFilterTableController filterTableController { get{ return nullFilter;} }
        public ICollectablesFilterTableChecker filterTableChecker { get{ return nullFilter;} }

        public ICollectablesFilterEventController filterEventController { get{ return nullFilter;} }
        public ICollectablesFilterEventDispatcher filterEventDispatcher { get{ return nullFilter;} }

        public void SetClientCollectablesManager( ISGCollectablesManager clientManager){}
    }
}
