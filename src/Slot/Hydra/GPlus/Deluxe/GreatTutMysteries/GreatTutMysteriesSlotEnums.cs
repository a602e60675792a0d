/*
 * Fixes the integer ids that the asset arrays, the math model and the slot game all index by.
 * There are 13 symbol ids, with 11 as the mystery symbol replaced during clumping and 12 as the
 * bonus symbol. There are also 11 indices into the rectangles of the coordinate loader.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatTutMysteries{
using System;

public class GreatTutMysteriesSlotEnums
{
    public const Int32 SYMBOL_WILD = 0;
    public const Int32 SYMBOL_CLEOPATRA = 1;
    public const Int32 SYMBOL_SPHYNX = 2;
    public const Int32 SYMBOL_SNAKE = 3;
    public const Int32 SYMBOL_CROOK = 4;
    public const Int32 SYMBOL_ACE = 5;
    public const Int32 SYMBOL_KING = 6;
    public const Int32 SYMBOL_QUEEN = 7;
    public const Int32 SYMBOL_JACK = 8;
    public const Int32 SYMBOL_TEN = 9;
    public const Int32 SYMBOL_NINE = 10;
    /// <summary>
    /// GreatTutMysteriesMathModel.GetHydraClumpSymbol replaces this id with a symbol drawn from a
    /// weight table.
    /// </summary>
    public const Int32 SYMBOL_MYSTERY = 11;
    public const Int32 SYMBOL_BONUS = 12;
    /// <summary>
    /// Sets the bound of the symbol loops and must equal the length of the 13-entry animation and
    /// symbol arrays.
    /// </summary>
    public const Int32 SYMBOL_COUNT = 13;

    /// <summary>
    /// Indices passed to cl_GreatTutMysteries.GetRect for layout rectangles.
    /// </summary>
    public const Int32 COORDS_WideCase = 0;
    public const Int32 COORDS_960x600 = 1;
    public const Int32 COORDS_Background = 2;
    public const Int32 COORDS_Reelframe = 3;
    public const Int32 COORDS_Dash = 4;
    public const Int32 COORDS_Reel1 = 5;
    public const Int32 COORDS_Reel2 = 6;
    public const Int32 COORDS_Reel3 = 7;
    public const Int32 COORDS_Reel4 = 8;
    public const Int32 COORDS_Reel5 = 9;
    public const Int32 COORDS_Symbol173x119 = 10;
    public const Int32 COORDS_COUNT = 11;
}

}
