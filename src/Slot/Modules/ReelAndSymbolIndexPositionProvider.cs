#region File Description
//-----------------------------------------------------------------------------
// An ISpritePositionProvider to return the position of a symbol index on a reel
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    public class ReelAndSymbolIndexPositionProvider : ISpritePositionProvider
    {
        private HydraSlotReel hydraSlotReel_ReelToExamine;
        private int iSymbolIndexToSearchFor;

        public ReelAndSymbolIndexPositionProvider(HydraSlotReel hydraSlotReel_Reel, int iSymbolIndex)
        {
            hydraSlotReel_ReelToExamine = hydraSlotReel_Reel;
            iSymbolIndexToSearchFor = iSymbolIndex;
        }

        /// <summary>
        /// Only the visible positions are searched, since the first and last slots are skipped. If
        /// several symbols match, the last match wins. With no match, a default point is returned.
        /// </summary>
        public PhantomPoint GetSpriteMidPosition()
        {
            PhantomPoint phantomPoint_Position;
            phantomPoint_Position = new PhantomPoint();

            //Assumption - The slot reel carries a single symbol from start to stop and will have a symbol 
            //matching the provided symbol index. No check is currently performed other than == match.
            for(int i = 1; i < hydraSlotReel_ReelToExamine.slotSymbols.Length - 1; i++)
            {
                if(hydraSlotReel_ReelToExamine.slotSymbols[i].GetIndex() == iSymbolIndexToSearchFor)
                {
                    phantomPoint_Position = hydraSlotReel_ReelToExamine.slotSymbols[i].GetMidPosition();
                }
            }

            return phantomPoint_Position;
        }
    }
}
