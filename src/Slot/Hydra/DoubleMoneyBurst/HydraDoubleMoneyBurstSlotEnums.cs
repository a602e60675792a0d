/*
 * Integer constants for the Double MoneyBurst game: reel set ids, the reel count and bounce time,
 * bonus ids, and indices into two coordinate lists. The reel set, COORDS_ and TRANSITION_COORDS_
 * groups each run from zero with no gaps and end with a count one past the last index, so the
 * count can size an array. The trigger values are bit flags combined with OR, so a combined state
 * is tested by masking bits.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
/// <summary>
/// Hydra double money burst enums.
/// </summary>
public class HydraDoubleMoneyBurstSlotEnums
{
    /// <summary>
    /// Reel set ids index the two-element reel probability arrays in the math model, so
    /// GetReelProbsForSet takes 0 or 1, and REEL_SET_COUNT is 2 to match.
    /// </summary>
    public const int    REEL_SET_MAIN    = 0;
    public const int    REEL_SET_FREE    = 1;
    public const int    REEL_SET_COUNT   = 2;

#region BONUS_ENUMS    
    public const int NUM_REELS = 5;

    //from original bonus enums
    public const float REEL_BOUNCE_TIME = 350f;

    // CheatObjectBonus
    public const int BONUS_BIGWIN_ANIMATION  = 91;
    /// <summary>
    /// Bonus ids run from 91 to 100 with no gaps, so a new id would take 101.
    /// </summary>
    public const int BONUS_FREE_SPINS        = 92;
    public const int BONUS_TRANS_IN_A        = 93;
    public const int BONUS_TRANS_IN_B        = 94;
    public const int BONUS_TRANS_OUT         = 95;
    public const int BONUS_RETRIGGER         = 96;
    public const int BONUS_TALLY             = 97;
    public const int BONUS_CLICK_TO_CONTINUE = 98;
    public const int BONUS_FIVE_OF_A_KIND    = 99;
    public const int BONUS_AFTER_TRANSITION  = 100;

    // These are bonus specific coords.
    public const int COORDS_TopReel_Sqaure1 = 0;
    /// <summary>
    /// Coordinate indices run from 0 to 59 with no gaps, so COORDS_COUNT (60) can size the
    /// coordinate list. A new entry needs the next index and a larger count.
    /// </summary>
    public const int COORDS_TopReel_Sqaure2 = 1;
    public const int COORDS_TopReel_Sqaure3 = 2;
    public const int COORDS_TopReel_Sqaure4 = 3;
    public const int COORDS_BottomReel_Sqaure1 = 4;
    public const int COORDS_BottomReel_Sqaure2 = 5;
    public const int COORDS_BottomReel_Sqaure3 = 6;
    public const int COORDS_BottomReel_Sqaure4 = 7;
    public const int COORDS_Reel1 = 8;
    public const int COORDS_Reel2 = 9;
    public const int COORDS_Reel3 = 10;
    public const int COORDS_ReelFrame = 11;
    public const int COORDS_LinesTop = 12;
    public const int COORDS_LinesBottom = 13;
    public const int COORDS_BurstLinesTop = 14;
    public const int COORDS_BurstLinesBottom = 15;
    public const int COORDS_TeethTop = 16;
    public const int COORDS_TeethBottom = 17;
    public const int COORDS_CreditsMeter = 18;
    public const int COORDS_CreditsFontRect = 19;
    public const int COORDS_LineMultiplierMeter = 20;
    public const int COORDS_LineMultiplierFontRect = 21;
    public const int COORDS_TotalBetMeter = 22;
    public const int COORDS_TotalBetFontRect = 23;
    public const int COORDS_TotalBetMeterWide = 24;
    public const int COORDS_TotalBetWideFontRect = 25;
    public const int COORDS_Win = 26;
    public const int COORDS_WinFontRect = 27;
    public const int COORDS_MenuButton = 28;
    public const int COORDS_DenomButton = 29;
    public const int COORDS_ChangeDenom = 30;
    public const int COORDS_Denom = 31;
    public const int COORDS_InfoText = 32; 
    public const int COORDS_MessageBarFontRect = 33;
    public const int COORDS_MessageFontRect = 34;
    public const int COORDS_BigWinTally = 35;
    public const int COORDS_BigWinFontRect = 36;
    public const int COORDS_BurstNumberTop = 37;
    public const int COORDS_BurstNumberBottom = 38;
    public const int COORDS_BurstMeterTop = 39;
    public const int COORDS_BurstMeterBottom = 40;
    public const int COORDS_DarkenBurstLinesTop = 41;
    public const int COORDS_DarkenBurstLines_Bottom = 42;
    public const int COORDS_BigWinMeter = 43;
    public const int COORDS_Retrigger = 44;
    public const int COORDS_MoreFreeSpinsFontRect = 45;
    public const int COORDS_TransitionBackGround = 46;
    public const int COORDS_HelpPage = 47;
    /// <summary>
    /// Entries 48 to 59 are FS-prefixed counterparts of the win, credits, line multiplier and total
    /// bet entries listed earlier, plus the spins-left meter and its font rect.
    /// </summary>
    public const int COORDS_FSWin = 48;
    public const int COORDS_FSWinFontRect = 49;
    public const int COORDS_FSCreditsMeter = 50;
    public const int COORDS_FSCreditsFontRect = 51;
    public const int COORDS_FSLineMultiplierMeter = 52;
    public const int COORDS_FSLineMultiplierFontRect = 53;
    public const int COORDS_FSTotalBetMeter = 54;
    public const int COORDS_FSTotalBetFontRect = 55;
    public const int COORDS_FSTotalBetMeterWide = 56;
    public const int COORDS_FSTotalBetWideFontRect = 57;     
    public const int COORDS_FSSpinsLeft = 58;
    public const int COORDS_FSSpinsLeftFontRect = 59;
    /// <summary>
    /// This is one past the last index, not a usable position.
    /// </summary>
    public const int COORDS_COUNT = 60;

    /// <summary>
    /// Transition indices run from 0 to 15 with no gaps, and TRANSITION_COORDS_Max (16) is the
    /// count rather than a usable index.
    /// </summary>
    public const int TRANSITION_COORDS_RedBall = 0;
    public const int TRANSITION_COORDS_Message = 1;
    public const int TRANSITION_COORDS_GoldRing = 2;
    public const int TRANSITION_COORDS_TransitionSE = 3;
    public const int TRANSITION_COORDS_TransitionNW = 4;
    public const int TRANSITION_COORDS_TransitionNE = 5;
    public const int TRANSITION_COORDS_TransitionSW = 6;
    public const int TRANSITION_COORDS_CreditsWon     = 7;
    public const int TRANSITION_COORDS_CreditsWonText = 8;
    /// <summary>
    /// Seven line positions run from Line_1 at 9 through Line_7 at 15.
    /// </summary>
    public const int TRANSITION_COORDS_Line_1 = 9;
    public const int TRANSITION_COORDS_Line_2 = 10;
    public const int TRANSITION_COORDS_Line_3 = 11;
    public const int TRANSITION_COORDS_Line_4 = 12;
    public const int TRANSITION_COORDS_Line_5 = 13;
    public const int TRANSITION_COORDS_Line_6 = 14;
    public const int TRANSITION_COORDS_Line_7 = 15;
       
    public const int TRANSITION_COORDS_Max      = 16;
    
    /// <summary>
    /// Zero means no trigger bit is set.
    /// </summary>
    public const int NOT_TRIGGERED              = 0;
    
    /// <summary>
    /// The single flags are powers of two (1, 2 and 4), so each one occupies its own bit.
    /// </summary>
    public const int TOP_SUBREELS_TRIGGERED    = 1;
    public const int BOTTOM_SUBREELS_TRIGGERED = 2;
    public const int THREE_SYMBOLS_TRIGGERED   = 4;
    
    /// <summary>
    /// OR gives 1 | 2 = 3.
    /// </summary>
    public const int BOTH_SUBREELS_TRIGGERED   = TOP_SUBREELS_TRIGGERED | BOTTOM_SUBREELS_TRIGGERED;
    
    /// <summary>
    /// The combinations are 1 | 4 = 5, 2 | 4 = 6 and 1 | 2 | 4 = 7, so every value from 0 to 7
    /// names a distinct flag set. To test one part, mask it: for example, (state &amp;
    /// THREE_SYMBOLS_TRIGGERED) != 0 holds for 4, 5, 6 and 7.
    /// </summary>
    public const int TOP_SUBREELS_AND_SYMBOLS_TRIGGERED    = TOP_SUBREELS_TRIGGERED | THREE_SYMBOLS_TRIGGERED;
    public const int BOTTOM_SUBREELS_AND_SYMBOLS_TRIGGERED = BOTTOM_SUBREELS_TRIGGERED | THREE_SYMBOLS_TRIGGERED;
    public const int BOTH_SUBREELS_AND_SYMBOLS_TRIGGERED   = TOP_SUBREELS_TRIGGERED | BOTTOM_SUBREELS_TRIGGERED | THREE_SYMBOLS_TRIGGERED;

#endregion BONUS ENUMS
}
}
