#region File Description
//-----------------------------------------------------------------------------
// An ISpriteTextProvider for a money string in the form $X.XX
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Builds money text from a long value, which the formatter's name indicates is in pennies.
    /// Both providers are queried on every call, so the text follows the current value and bet.
    /// </summary>
    public class DollarValueTextProvider : ISpriteTextProvider
    {
        private ILongProvider longProvider_ValueProvider;
        private IBetPerLineProvider betPerLineProvider_BetPerLine;

        public DollarValueTextProvider(ILongProvider longProvider_Provider, IBetPerLineProvider betPerLineProvider_Provider)
        {
            longProvider_ValueProvider = longProvider_Provider;
            betPerLineProvider_BetPerLine = betPerLineProvider_Provider;
        }

        public string GetTextForSprite()
        {
            string sValue = string.Empty;

            long lValue = longProvider_ValueProvider.GetLongValue();
            long lBetPerLine = betPerLineProvider_BetPerLine.GetBetPerLine();

            // The third argument is true only when the bet per line is at least 100: a bet of 100
            // passes true and a bet of 99 passes false. The other arguments are fixed.
            sValue = HydraUtil.GetMoneyStringFromPennies(lValue, true, ((lBetPerLine >= 100L) ? true : false), false, 1);

            return sValue;
        }
    }
}
