/*
 * Formats an amount in pennies as a money string by handing the amount and its abbreviation and
 * decimal options to PhantomUtil's formatter.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
    public class PrideAndPreyUtil
    {
        public static string MoneyStringFromPennies(long number, bool bAbbreviate, bool showDecimal, int significantDigitsAfterDecimal, long m_iBetPerLine)
        {
            return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(number, bAbbreviate, showDecimal, significantDigitsAfterDecimal);
        }
    }
}
