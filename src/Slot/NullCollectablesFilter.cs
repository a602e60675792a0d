/*
 * Do-nothing filter: adding, removing, registering handlers and dispatching have no effect, and
 * every check reports enabled. NullSlotCollectablesManager returns one instance of it from all
 * four of its filter accessors.
 */
namespace RENNOTIA.Foundation.Slot
{
    public sealed class NullCollectablesFilter : ICollectablesFilter, ICollectablesFilterTableController, ICollectablesFilterTableChecker, ICollectablesFilterEventController, ICollectablesFilterEventDispatcher
    {
        public void DispatchFilterEvent( SymbolInfo[] infos)
        {
        
        }

        public void AddHandleFilterEvent( CollectablesFilter.FilterDelegate handleFilterEvent){}
        public void RemoveHandleFilterEvent( CollectablesFilter.FilterDelegate handleFilterEvent){}
        public void ClearHandleFilterEvents(){}

        /// <summary>
        /// Returning true matches CollectablesFilter with empty tables, so code using this object
        /// never excludes a reel, symbol or stop.
        /// </summary>
        public bool ReelEnabled(uint RSUID){ return true;}
        public bool SymbolEnabled(uint SSUID){ return true;}
        public bool StopEnabled(uint SUID){ return true;}
        public bool SymbolInfoEnabled(SymbolInfo symbolInfo){ return true;}

        public void ReelFilterAdd(int iSetID, int iReelID){}
        public void ReelFilterRemove(int iSetID, int iReelID){}

        public void SymbolFilterAdd(int iSetID, int iSymbolID){}
        public void SymbolFilterRemove(int iSetID, int iSymbolID){}

        public void ReelStopFilterAdd(int iSetID, int iReelID, int iStopID){}
    }
}
