/*
 * Integer ids for the 19 symbols, from 0 for the wild to 18 for the bonus, plus three progressive
 * count constants. The ids follow the order of symbol names in the asset map's main tile map and
 * the indices of its per-symbol animation array.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
  public class GameOfDragonsISlotEnums
  {
    public const int SYMBOL_WILD = 0;
    public const int SYMBOL_GIRL = 1;
    public const int SYMBOL_INGOTS = 2;
    public const int SYMBOL_BONSAI = 3;
    public const int SYMBOL_KOI = 4;
    public const int SYMBOL_CRANE = 5;
    public const int SYMBOL_ACE = 6;
    public const int SYMBOL_KING = 7;
    public const int SYMBOL_QUEEN = 8;
    public const int SYMBOL_JACK = 9;
    public const int SYMBOL_TEN = 10;
    public const int SYMBOL_NINE = 11;
    public const int SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_ACE = 12;
    public const int SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_KING = 13;
    public const int SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_QUEEN = 14;
    public const int SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_JACK = 15;
    public const int SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_TEN = 16;
    public const int SYMBOL_GAME_OF_DRAGONS_I_SYMBOL_NINE = 17;
    public const int SYMBOL_BONUS = 18;
    /// <summary>
    /// Equals the number of symbol ids and the length of pAnimTilemaps_Main.
    /// </summary>
    public const int SYMBOL_COUNT = 19;

    public const int PROGRESSIVE_MINOR_COUNT = 3;
    public const int PROGRESSIVE_MAJOR_COUNT = 4;
    public const int PROGRESSIVE_GRAND_COUNT = 5;
  }
}
