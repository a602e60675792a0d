/*
 * Adapts the base winstack for this game. A payline counts as a free-spins payout only when the
 * current winning line is a bonus line, and paylines with index -2 are never passed on for
 * display. Two public methods hide or show the pay area, the pay text and every winning-symbol
 * sprite together.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;


namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
    public class DragonsOverNanjingHDWinstack : HydraWinstack
    {
        public DragonsOverNanjingHDWinstack(
            PhantomTexture backgroundTexture,
            PhantomRect backgroundCoord,
            float cellScaleFactor) :
            base(
                backgroundTexture,
                backgroundCoord,
                cellScaleFactor)
        {

        }
        /// <summary>
        /// Decides from the currentPayline field rather than the indices passed in, so
        /// currentPayline must already refer to the line being checked.
        /// </summary>
        protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
        {
            if (currentPayline.winningLineType == WinningLineTypes.BONUS)
            {
                return true;
            }
            return false;
        }
        public override void SetPaylineToDisplay(WinningLineInfo payline)
        {
            // Lines with index -2 skip the base display call entirely; every other index,
            // including -1, goes through unchanged.
            if (payline.paylineIndex != -2)
            {
                base.SetPaylineToDisplay(payline);
            }
        }
        /// <summary>
        /// Hides exactly the sprites that MakePayAeraAndMiniSymbolsVisible shows again, so the two
        /// calls undo each other.
        /// </summary>
        public void MakePayAeraAndMiniSymbolsInvisible()
        {
            pSprite_WinstackPays.SetVisible(false);
            pSprite_PayText.SetVisible(false);
            // An empty list leaves only the two pay sprites changed.
            for (int i = 0; i < pList_WinningSymbolSprites.Count; i++)
            {
                pList_WinningSymbolSprites[i].SetVisible(false);
            }
        }

        public void MakePayAeraAndMiniSymbolsVisible()
        {
            pSprite_WinstackPays.SetVisible(true);
            pSprite_PayText.SetVisible(true);
            for (int i = 0; i < pList_WinningSymbolSprites.Count; i++)
            {
                pList_WinningSymbolSprites[i].SetVisible(true);
            }
        }
    }
}
