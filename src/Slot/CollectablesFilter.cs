/*
 * Tracks which reels, symbols and reel stops are excluded from collectable handling, and fans
 * filter events out to registered handlers. Each of the three hashtables records only disabled
 * keys, so a lookup that returns null means enabled, and an empty table enables everything. Add
 * throws on a key that is already present, while Remove of an absent key does nothing.
 * DispatchFilterEvent hands every handler the same iterator, built around the given symbols.
 */
using System;
using System.Collections;

namespace RENNOTIA.Foundation.Slot
{
    public sealed class CollectablesFilter : ICollectablesFilter, ICollectablesFilterTableController, ICollectablesFilterTableChecker, ICollectablesFilterEventController, ICollectablesFilterEventDispatcher
	{
		public delegate void FilterDelegate(ICollectableFilterIterator filter);
		private Hashtable filterTable_RSUID = new Hashtable();
		private Hashtable filterTable_SSUID = new Hashtable();
		private Hashtable filterTable_SUID = new Hashtable();

		private FilterDelegate m_filterEvent;
		private CollectableFilterIterator m_filterIterator;

		public CollectablesFilter(ISGSlotCollectablesManager collectableManager)
		{
			m_filterIterator = new CollectableFilterIterator(collectableManager);
		}

		public void ReelFilterAdd(int iSetID, int iReelID)
		{
			// The key is the set shifted left 8 plus the reel, so set 1, reel 3 gives 259; this
			// equals SymbolInfo.RSUID when the sub-reel is 0, which lets ReelEnabled and
			// SymbolInfoEnabled find it. Keys stay UInt32 on both sides because the boxed key type
			// takes part in Hashtable equality.
			UInt32 hashCode = (UInt32)((iSetID << 8) + iReelID);
			filterTable_RSUID.Add(hashCode, true);
		}

		public void ReelFilterRemove(int iSetID, int iReelID)
		{
			UInt32 hashCode = (UInt32)((iSetID << 8) + iReelID);
			filterTable_RSUID.Remove(hashCode);
		}

		public void SymbolFilterAdd(int iSetID, int iSymbolID)
		{
			UInt32 hashCode = (UInt32)((iSetID << 16) + iSymbolID);
			filterTable_SSUID.Add(hashCode, true);
		}

		public void SymbolFilterRemove(int iSetID, int iSymbolID)
		{
			UInt32 hashCode = (UInt32)((iSetID << 16) + iSymbolID);
			filterTable_SSUID.Remove(hashCode);
		}

		public void ReelStopFilterAdd(int iSetID, int iReelID, int iStopID)
		{
			// Same packing as SymbolInfo.MakeSUID with sub-reel 0: set 1, reel 2, stop 5 gives
			// 16777216 + 131072 + 5 = 16908293.
			UInt32 hashCode = (UInt32)((iSetID << 24) + (iReelID << 16) + iStopID);
			filterTable_SUID.Add(hashCode, true);
		}

		public void ReelStopFilterRemove(int iSetID, int iReelID, int iStopID)
		{
			UInt32 hashCode = (UInt32)((iSetID << 24) + (iReelID << 16) + iStopID);
			filterTable_SUID.Remove(hashCode);
		}

		public bool ReelEnabled(UInt32 RSUID)
		{
			return (filterTable_RSUID[RSUID] == null);
		}

		public bool SymbolEnabled(UInt32 SSUID)
		{
			return (filterTable_SSUID[SSUID] == null);
		}

		public bool StopEnabled(UInt32 SUID)
		{
			return (filterTable_SUID[SUID] == null);
		}

		public bool SymbolInfoEnabled(SymbolInfo symbolInfo)
		{
			// Uses non-short-circuit &, so all three tables are queried; the symbol is enabled
			// only if none of them lists its key.
			return (filterTable_RSUID[symbolInfo.RSUID] == null &
					filterTable_SSUID[symbolInfo.SSUID] == null &
					filterTable_SUID[symbolInfo.SUID] == null);
		}

		public void AddHandleFilterEvent(FilterDelegate handleFilterEvent)
		{
			m_filterEvent += handleFilterEvent;
		}

		public void RemoveHandleFilterEvent(FilterDelegate handleFilterEvent)
		{
			m_filterEvent -= handleFilterEvent;
		}

		public void ClearHandleFilterEvents()
		{
			m_filterEvent = null;
		}

		public void DispatchFilterEvent(SymbolInfo[] infos)
		{
			if( m_filterEvent != null)
			{
				foreach (FilterDelegate handler in m_filterEvent.GetInvocationList())
				{
					// Setup runs before each handler, so every handler starts its walk from the
					// first row rather than where the previous handler stopped.
					m_filterIterator.Setup( infos);
					handler( m_filterIterator);
				}
			}
		}
	}
}
