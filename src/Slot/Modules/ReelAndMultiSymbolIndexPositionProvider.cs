#region File Description
//-----------------------------------------------------------------------------
// An ISpritePositionProvider to return the position of any one of multiple symbol index on a reel
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Asks each position provider in list order and returns the first point whose x and y are both
    /// nonzero.
    /// </summary>
    public class ReelAndMultiSymbolIndexPositionProvider : ISpritePositionProvider
    {
        List<ISpritePositionProvider> spritePositionProviders_PositionProviders;

        public ReelAndMultiSymbolIndexPositionProvider(List<ISpritePositionProvider> spritePositionProviders_Provs)
        {
            spritePositionProviders_PositionProviders = spritePositionProviders_Provs;
        }

        public PhantomPoint GetSpriteMidPosition()
        {
            PhantomPoint phantomPoint_Position;
            phantomPoint_Position = new PhantomPoint();

            foreach(var spritePositionProvider in spritePositionProviders_PositionProviders)
            {
                phantomPoint_Position = spritePositionProvider.GetSpriteMidPosition();
                // A point with even one zero coordinate, such as (0, 240), counts as not found. If
                // no provider qualifies, the last provider's point is returned; an empty list
                // returns new PhantomPoint().
                if (phantomPoint_Position.x != 0.0f && phantomPoint_Position.y != 0.0f)
                {
                    return phantomPoint_Position;
                }
            }

            return phantomPoint_Position;
        }
    }
}
