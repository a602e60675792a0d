/*
 * Declares adding and removing reel and symbol filters by set ID; reel-stop filters can be added
 * but have no remove call here.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ICollectablesFilterTableController
{
	void ReelFilterAdd(int iSetID, int iReelID);
	void ReelFilterRemove(int iSetID, int iReelID);
	void SymbolFilterAdd(int iSetID, int iSymbolID);
	void SymbolFilterRemove(int iSetID ,int iSymbolID);
	void ReelStopFilterAdd(int iSetID, int iReelID, int iStopID);
}
}
