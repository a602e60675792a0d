/*
 * Formats a pennies amount as a money string, forwarding the abbreviation, decimal and digit
 * settings to PhantomUtil.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
	public  static class LanternFestivalUtil
	{
		public static string GetMoneyStringFromPennies(long number, bool bAbbreviate, bool showDecimal, int significantDigitsAfterDecimal, long m_iBetPerLine)
		{
			return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(number, bAbbreviate, showDecimal, significantDigitsAfterDecimal);
		}
	}

}
