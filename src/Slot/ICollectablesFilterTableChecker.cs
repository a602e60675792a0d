/*
 * Declares enabled checks for a reel, a symbol or a stop by unsigned ID, or for a SymbolInfo.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
public interface ICollectablesFilterTableChecker
{
    bool ReelEnabled(uint RSUID);
    bool SymbolEnabled(uint SSUID);
    bool StopEnabled(uint SUID);
    bool SymbolInfoEnabled(SymbolInfo symbolInfo);
}
}
