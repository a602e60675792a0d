#region File Description
//-----------------------------------------------------------------------------
// An ISpriteTextProvider implementation for a ILongProvider
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Turns the provider's current value into plain decimal text on every call; for example, 1500
    /// becomes "1500", with no grouping or currency symbol.
    /// </summary>
    public class LongTextSetter : ISpriteTextProvider
    {
        ILongProvider longProvider_ValueProvider;

        public LongTextSetter(ILongProvider longProvider_Provider)
        {
            longProvider_ValueProvider = longProvider_Provider;
        }

        public string GetTextForSprite()
        {
            return longProvider_ValueProvider.GetLongValue().ToString();
        }
    }
}
