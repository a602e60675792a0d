/*
 * Compile-time constants shared by the Shoji game: float values, screen size, help counts, reel
 * set indices, reel and row counts for the main and top layouts, door settings, wild animation
 * parameters, symbol indices and layout coordinate indices. ShojiReelSet reads one door flag per
 * top reel and pairs top reel k with main reel k+1, which fits six main reels under five top
 * reels.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
// This class is for defining all the enums we use 
public class ShojiSlotEnums
{
    //Update the variables when scaling it down
    public const float      _FLOAT_ZERO				= 0.0f;
    public const float      _FLOAT_ONE				= 1.0f;
    public const float		_FLOAT_16				= 16.0f;
    public const float		_FLOAT_1000				= 1000.0f;
    /// <summary>
    /// 2048 by 1152 is a 16:9 ratio.
    /// </summary>
    public const float		SCREEN_WIDTH			= 2048.0f;
    public const float		SCREEN_HEIGHT			= 1152.0f;

    /// <summary>
    /// Twelve matches the COORDS_HelpPageText entries numbered 01 through 12, and seven matches
    /// COORDS_HelpSymbol_01 through _07.
    /// </summary>
    public const int HELP_SCREEN_TEXT       =   12;
    public const int HELP_SYMBOLS           =    7;

    /// <summary>
    /// The indices run 0 through 3, so REEL_SET_COUNT is one past the last and can size an array of
    /// reel sets.
    /// </summary>
    public const int    REEL_SET_MAIN       =   0;          //The index for the main reel array
    public const int    REEL_SET_FREE       =   1;          //The index for the freegames reel array
    public const int    REEL_SET_MAIN_TOP   =   2;          //The index for the second layout
    public const int    REEL_SET_FREE_TOP   =   3;          //The index for the quads in freegames
    public const int    REEL_SET_COUNT      =   4;          //The number of reelsSets being used.

    /// <summary>
    /// With top reel k beside main reel k+1 in ShojiReelSet, main reel 0 is the only main reel
    /// without a top reel.
    /// </summary>
    public const int    NUM_REELS_BASE      =   6;          //number of reels in base game
    public const int    NUM_ROWS_BASE       =   3;          //number of rows in base game

    public const int    NUM_REELS_TOP       =   5;
    public const int    NUM_ROWS_TOP        =   2;

    public const bool   BONUS_FEATURE_LOCK      =    true;      //Dictates whether or not the item is access hindered or removed
    public const bool   BONUS_FEATURE_COVERED   =    true;

    public const bool   DOOR_IS_OPEN            =    true;
    /// <summary>
    /// Equals NUM_REELS_TOP, so there is one door flag for each top reel index that ShojiReelSet
    /// checks.
    /// </summary>
    public const int    NUM_OF_DOORS            =    5;

    /// <summary>
    /// The four values 0 to 3 are distinct, so each can select one case.
    /// </summary>
    public const int    WILDS_TRANSFER          =   0;          //param to wild transfer animations
    public const int    SUBSTATE_BONUS_GUAR     =   1;
    public const int    CHANGING_WILDS          =   2;
    public const int    EXITING_WILDS_BONUS     =   3;

    /// <summary>
    /// The indices run 0 through 11 without gaps, and SYMBOL_COUNT is one past the last. A new
    /// symbol must take the next index, and the count must be raised with it.
    /// </summary>
    public const int SYMBOL_WILD    = 0;
    public const int SYMBOL_A       = 1;
    public const int SYMBOL_B       = 2;
    public const int SYMBOL_C       = 3;
    public const int SYMBOL_D       = 4;
    public const int SYMBOL_E       = 5;
    public const int SYMBOL_F       = 6;
    public const int SYMBOL_G       = 7;
    public const int SYMBOL_H       = 8;
    public const int SYMBOL_I       = 9;
    public const int SYMBOL_J       = 10;
    public const int SYMBOL_BONUS   = 11;
    public const int SYMBOL_COUNT   = 12;

    /// <summary>
    /// Indices run 0 through 64 without gaps, and COORDS_COUNT is one past the last. An entry
    /// inserted in the middle means renumbering everything after it and raising the count.
    /// </summary>
    public const int COORDS_ReelFrame       = 0;
    public const int COORDS_ReelBottom_01   = 1;
    public const int COORDS_ReelBottom_02   = 2;
    public const int COORDS_ReelBottom_03   = 3;
    public const int COORDS_ReelBottom_04   = 4;
    public const int COORDS_ReelBottom_05   = 5;
    /// <summary>
    /// The six ReelBottom entries match NUM_REELS_BASE, and the five ReelTop entries match
    /// NUM_REELS_TOP.
    /// </summary>
    public const int COORDS_ReelBottom_06   = 6;
    public const int COORDS_ReelTop_01      = 7;
    public const int COORDS_ReelTop_02      = 8;
    public const int COORDS_ReelTop_03      = 9;
    public const int COORDS_ReelTop_04      = 10;
    public const int COORDS_ReelTop_05      = 11;
    public const int COORDS_SymbolBottomSize = 12;
    public const int COORDS_SymbolTopSize    = 13;
    public const int COORDS_BonusScreen     = 14;
    public const int COORDS_DoorLockFourInfo = 15;
    /// <summary>
    /// The LockAEComp, ScreenDoorOpen and ScreenDoorClose groups each have five entries, the same
    /// as NUM_OF_DOORS.
    /// </summary>
    public const int COORDS_LockAEComp_01   = 16;
    public const int COORDS_LockAEComp_02   = 17;
    public const int COORDS_LockAEComp_03   = 18;
    public const int COORDS_LockAEComp_04   = 19;
    public const int COORDS_LockAEComp_05   = 20;
    public const int COORDS_ScreenDoorOpen_01  = 21;
    public const int COORDS_ScreenDoorOpen_02  = 22;
    public const int COORDS_ScreenDoorOpen_03  = 23;
    public const int COORDS_ScreenDoorOpen_04  = 24;
    public const int COORDS_ScreenDoorOpen_05  = 25;
    public const int COORDS_ScreenDoorClose_01 = 26;
    public const int COORDS_ScreenDoorClose_02 = 27;
    public const int COORDS_ScreenDoorClose_03 = 28;
    public const int COORDS_ScreenDoorClose_04 = 29;
    public const int COORDS_ScreenDoorClose_05 = 30;
    public const int COORDS_TallyFont_01    = 31;
    public const int COORDS_TallyFont_02    = 32;
    public const int COORDS_HelpScreenBG    = 33;
    public const int COORDS_PayTable        = 34;
    public const int COORDS_HelpPageText_01 = 35;
    public const int COORDS_HelpSymbol_01   = 36;
    public const int COORDS_HelpSymbol_02   = 37;
    public const int COORDS_HelpSymbol_03   = 38;
    public const int COORDS_HelpSymbol_04   = 39;
    public const int COORDS_HelpPageText_02 = 40;
    public const int COORDS_HelpPageText_03 = 41;
    public const int COORDS_HelpSymbol_05   = 42;
    public const int COORDS_HelpSymbol_06   = 43;
    public const int COORDS_HelpSymbol_07   = 44;
    public const int COORDS_ShojiScreen      =   45;
    public const int COORDS_HelPageText_04  =   46;
    public const int COORDS_HelpPageText_05 =   47;  
    public const int COORDS_HelpPageText_06 =   48;
    public const int COORDS_HelpPageText_07 =   49;
    public const int COORDS_FreeSpinBonus   = 50;
    public const int COORDS_HelpPageText_08 = 51;
    public const int COORDS_HelpPageText_09 = 52;
    public const int COORDS_HelpPageText_10 = 53;
    public const int COORDS_AnyWay          = 54;
    public const int COORDS_Grid            = 55;
    public const int COORDS_HelpPageText_11 = 56;
    public const int COORDS_BonusGuarantee  = 57;
    public const int COORDS_HelpPageText_12 = 58;
    /// <summary>
    /// Five WildTransfer entries run from 59 to 63.
    /// </summary>
    public const int COORDS_WildTransfer_01 = 59;
    public const int COORDS_WildTransfer_02 = 60;
    public const int COORDS_WildTransfer_03 = 61;
    public const int COORDS_WildTransfer_04 = 62;
    public const int COORDS_WildTransFer_05 = 63;
    public const int COORDS_BonusGuarnateeLogo = 64;
    public const int COORDS_COUNT = 65;
}
}
