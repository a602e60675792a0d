/*
 * Declares an iterator that exposes set, reel, row and symbol IDs, with filter calls for the
 * current symbol or a given row.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ICollectableFilterIterator
{
	int iSetID { get; }
	int iReelID { get; }
	int iRowID { get; }
	int iSymbolID { get; }
	
	bool GetNext();
	
	void FilterCurrentSymbol();
	
	void FilterTargetSymbol(int iRowID);
}
}
