/*
 * Holds small static helpers for slot machines: one formats a penny amount as a money string, and
 * one writes a reel's strip and visible symbols to the debug log.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class PhantomSlotUtil
    {
        public static string GetCreditsString(long lvalue, SlotMachineDenominations m_eCurrentDenomination,
          bool bShowAsCash, bool abreviate, bool usingCurrentDenomination, float betPerLine)
        {
            // Only lvalue and abreviate affect the result. The denomination, cash,
            // current-denomination and bet-per-line arguments are ignored.
            var value = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lvalue, abreviate, false);

            return value;
        }

        public static void DumpReel(PhantomDebug.DebugLevelEnum debugLevel, SlotReel slotReel, int reelNumber)
        {
            int totalReelSets = slotReel.iReelStrip.Length;
            string symbolsOnReel = string.Empty;

            PhantomDebug.Log(debugLevel, " Reel " + reelNumber + " has " + totalReelSets + "symbols. " + PhantomUtil.PhantomGetTimeMS());

            for (int a = 0; a < totalReelSets; a++)
            {
                // The "{" is written right after the symbol at the final stop and the "}" right
                // after the symbol four places later. So with stop 2 the braces enclose entries 3
                // to 6. No "}" appears when stop + 4 runs past the strip.
                symbolsOnReel += slotReel.iReelStrip[a] + " ";

                if (a == slotReel.iFinalReelStop)
                {
                    symbolsOnReel += "{ ";
                }

                if (a == slotReel.iFinalReelStop + 4)
                {
                    symbolsOnReel += "} ";
                }
            }

            PhantomDebug.Log(debugLevel, symbolsOnReel + PhantomUtil.PhantomGetTimeMS());

            symbolsOnReel = "Set Symbols {";
            // Reads reel positions 1 to 4 through GetReelSymbol rather than from the strip.
            for (int a = 1; a <= 4; a++)
            {
                symbolsOnReel += slotReel.GetReelSymbol(a) + " ";
            }

            symbolsOnReel += "}";
            PhantomDebug.Log(debugLevel, symbolsOnReel);
        }
    }
}
