/*
 * Declares getters for win stack art: logo, panel, cell background, pay graphic and font sprites,
 * line-type and mini-symbol sprite arrays, a jagged cell grid and the mini-symbol origin rect.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface IWinstackAssets
    {
        PhantomSprite GetWinstackLogo();
        PhantomSprite GetWinstackPanel();
        PhantomSprite GetWinstackCellBackground();
        PhantomSprite GetWinstackPaysGraphic();
        PhantomSprite GetWinstackPaysFont();
        PhantomSprite GetWinstackLineIndexFont();

        PhantomSprite[] GetWinstackLineType();
        PhantomSprite[] GetWinstackMiniSymbols();

        WinstackGridCell[][] GetWinstackCells();

        PhantomRect GetWinstackMiniSymbolOriginRect();
    }
}
