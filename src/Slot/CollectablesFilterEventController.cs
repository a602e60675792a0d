/*
 * Splits collectables filter events into two contracts: one registers, removes or clears
 * FilterDelegate handlers, and the other dispatches events carrying SymbolInfo arrays.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ICollectablesFilterEventController
{
	void AddHandleFilterEvent(CollectablesFilter.FilterDelegate handleFilterEvent);
	void RemoveHandleFilterEvent(CollectablesFilter.FilterDelegate handleFilterEvent);
	void ClearHandleFilterEvents();
}

public interface ICollectablesFilterEventDispatcher
{
	void DispatchFilterEvent(SymbolInfo[] infos);
}
}
