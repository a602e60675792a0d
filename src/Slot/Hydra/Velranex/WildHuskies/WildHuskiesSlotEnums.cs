/*
 * Holds the integer IDs for this game: reel sets, bonus kinds, pick-one bonus states, symbols and
 * screen coordinate slots.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies {


public class WildHuskiesSlotEnums {
public const int REEL_SET_MAIN = 0x0;
public const int REEL_SET_FREE = 0x1;
/// <summary>
/// Equals the number of reel set IDs, so it can size an array indexed by them; SYMBOL_COUNT and
/// COORDS_COUNT follow the same rule for their groups.
/// </summary>
public const int REEL_SET_COUNT = 0x2;

/// <summary>
/// Bonus IDs run from 0 to 6 and, like the states below, have no count entry.
/// </summary>
public const int BONUS_FIVE_OF_A_KIND = 0x0;
public const int BONUS_PICK_ONE = 0x1;
public const int BONUS_FREE_GAMES = 0x2;
public const int BONUS_TRANSIN_A = 0x3;
public const int BONUS_TRANSIN_B = 0x4;
public const int BONUS_TRANSOUT = 0x5;
public const int BONUS_FREE_GAMES_RETRIGGER = 0x6;

/// <summary>
/// State values run from 0 to 3 with no count entry.
/// </summary>
public const int STATE_INITIAL = 0x0;
public const int STATE_PICK_ONE_INTRO = 0x1;
public const int STATE_PICK_ONE_PLAYER_INPUT = 0x2;
public const int STATE_PICK_ONE_SHOW_RESULT = 0x3;

public const int SYMBOL_WILD = 0x0;
public const int SYMBOL_KODAJUNO = 0x1;
public const int SYMBOL_HUSKYSTARE = 0x2;
public const int SYMBOL_SNOWFLAKE = 0x3;
public const int SYMBOL_ACE = 0x4;
public const int SYMBOL_KING = 0x5;
public const int SYMBOL_QUEEN = 0x6;
public const int SYMBOL_JACK = 0x7;
public const int SYMBOL_TEN = 0x8;
public const int SYMBOL_NINE = 0x9;
public const int SYMBOL_BONUS = 0xa;
public const int SYMBOL_FREEGAME = 0xb;
/// <summary>
/// Twelve symbol IDs, numbered 0 to 11.
/// </summary>
public const int SYMBOL_COUNT = 0xc;

public const int COORDS_ReelPlate = 0x0;
public const int COORDS_ReelFrame = 0x1;
public const int COORDS_Reel_1 = 0x2;
public const int COORDS_Reel_2 = 0x3;
public const int COORDS_Reel_3 = 0x4;
public const int COORDS_Reel_4 = 0x5;
public const int COORDS_Reel_5 = 0x6;
public const int COORDS_SymbolSize = 0x7;
public const int COORDS_TallyFont = 0x8;
public const int COORDS_PickNumberFontOffSet = 0x9;
public const int COORDS_FiveOfAKind = 0xa;
public const int COORDS_WildHuskieLogo = 0xb;
public const int COORDS_HelpScreen = 0xc;
public const int COORDS_HelpScreenOpen = 0xd;
public const int COORDS_BackgroundLeft = 0xe;
public const int COORDS_BackgroundRight = 0xf;
public const int COORDS_BackgrounfTop = 0x10;
public const int COORDS_BackgroundBottom = 0x11;
/// <summary>
/// Eighteen coordinate slots, numbered 0 to 17; references must use COORDS_BackgrounfTop with its
/// spelling as it stands.
/// </summary>
public const int COORDS_COUNT = 0x12;
}
}//end namespace
