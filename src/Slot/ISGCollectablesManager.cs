/*
 * Declares a client-side collectables manager: init, symbol spawn and despawn hooks, reel state
 * changes with the visible symbols, a slot info object, and slot teardown.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ISGCollectablesManager
{
	void Init();

    ICollectablesSlotInfo collectableSlotInfo { get; } 

    void OnSymbolSpawn(SymbolInfo info);
    
    void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols);
    
    void OnSymbolDeSpawn(SymbolInfo info);

    void SetCollectablesSlotInfoObject(ICollectablesSlotInfo slotInfo);

    void OnSlotDestroy();
}
}
