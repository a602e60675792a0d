/*
 * Declares the slot-side collectables manager. It builds on ICollectablesCanForceSpawning with an
 * enable flag and with filter-table and filter-event controllers, a checker and a dispatcher. It
 * shares the spawn, reel-state and teardown hooks of ISGCollectablesManager and adds a setter for
 * the client manager.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ISGSlotCollectablesManager : ICollectablesCanForceSpawning
{
    bool bEnabled { get; set; }

    ICollectablesFilterTableController filterTableController { get; }
	ICollectablesFilterTableChecker filterTableChecker { get; }

	ICollectablesFilterEventController filterEventController { get; }
	ICollectablesFilterEventDispatcher filterEventDispatcher { get; }

    void Init();
    
    void OnSymbolSpawn( SymbolInfo info );

	void OnReelStateChanged( ReelStates iReelState, SymbolInfo[] visableSymbols );
	
	void OnSymbolDeSpawn( SymbolInfo info );
	
	void SetCollectablesSlotInfoObject(ICollectablesSlotInfo slotInfo);

    void SetClientCollectablesManager(ISGCollectablesManager clientManager);

    void OnSlotDestroy();

}
}
