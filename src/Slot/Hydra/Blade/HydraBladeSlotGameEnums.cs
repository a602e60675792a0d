/// <summary>
/// File with all enums used by the Hydra blade slot game
/// </summary>

namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
/// <summary>
/// Integer constants for the blade slot game, grouped into three index ranges. REEL_SET_MAIN and
/// REEL_SET_FREE are reel set indices 0 and 1, and REEL_SET_MAX equals their count of 2.
/// BONUS_FREE_SPINS through BONUS_CLICK_TO_CONTINUE are consecutive bonus IDs from 92 to 97. The
/// COORDS_BLADE values number positioning slots 0 to 30 with no gaps, and COORDS_BLADE_COUNT is 31,
/// so a new slot takes the next number and raises the count. Because they are const, the values are
/// copied into the code that uses them, and that code must be rebuilt after a change.
/// </summary>
public class HydraBladeSlotGameEnums
{
    /// RENNOTIA DEFAULT/BASE ENUMS
    public const int REEL_SET_MAIN = 0;
    public const int REEL_SET_FREE = 1;
    public const int REEL_SET_MAX = 2;

    public const int BONUS_FREE_SPINS = 92;
    public const int BONUS_TRANS_IN = 93;
    public const int BONUS_TRANS_OUT = 94;
    public const int BONUS_RETRIGGER = 95;
    public const int BONUS_TALLY = 96;
    public const int BONUS_CLICK_TO_CONTINUE = 97;
    
    //- OBJECT POSITIONING ENUMS -//
    public const int COORDS_BLADE_REELPLATE_MAX = 0;
    public const int COORDS_BLADE_REELPLATE_MIN = 1;
    public const int COORDS_BLADE_WINSTACK_PANEL = 2;
    public const int COORDS_BLADE_LEFT_LINE_PANEL = 3;
    public const int COORDS_BLADE_RIGHT_LINE_PANEL = 4;
    public const int COORDS_BLADE_WINSTACK_MINI_REEL = 5;
    public const int COORDS_BLADE_LINES_LEFT = 6;
    public const int COORDS_BLADE_LINES_RIGHT = 7;
    public const int COORDS_BLADE_LINES_TEXT_LEFT = 8;
    public const int COORDS_BLADE_LINES_TEXT_RIGHT = 9;
    public const int COORDS_BLADE_CREDITS_METER_BACKGROUND = 10;
    public const int COORDS_BLADE_CREDITS_METER_TEXT = 11;
    public const int COORDS_BLADE_TOTAL_BET_BACKGROUND = 12;
    public const int COORDS_BLADE_TOTAL_BET_TEXT = 13;
    public const int COORDS_BLADE_WIN_METER_BACKGROUND = 14;
    public const int COORDS_BLADE_WIN_METER_TEXT = 15;
    public const int COORDS_BLADE_WIN_METER_BACKGROUND_BIG_WIN = 16;
    public const int COORDS_BLADE_WIN_METER_TEXT_BIG_WIN = 17;
    public const int COORDS_BLADE_HELP_MENU_BUTTON = 18;
    public const int COORDS_BLADE_WINSTACK_PAYS = 19;
    public const int COORDS_BLADE_WINSTACK_PAY_FONT = 20;
    public const int COORDS_BLADE_DENOM_BUTTON = 21;
    public const int COORDS_BLADE_WIN_METER_FLASH_SMALL = 22;
    public const int COORDS_BLADE_WIN_METER_FLASH_LARGE = 23;
    public const int COORDS_BLADE_WIN_METER_GLOW_SMALL = 24;
    public const int COORDS_BLADE_WIN_METER_GLOW_LARGE = 25;
    public const int COORDS_BLADE_WIN_METER_LIGHTBEAMS = 26;
    public const int COORDS_BLADE_WINSTACK_MINIREEL_TEXT = 27;
    public const int COORDS_BLADE_WINSTACK_LINE_COUNT = 28;
    public const int COORDS_BLADE_WINSTACK_LINE_TEXT = 29;
    public const int COORDS_BLADE_BONUS_GUARANTEE = 30;

    public const int COORDS_BLADE_COUNT = 31;
}
}
