/*
 * These index constants address the rectangle list passed to
 * InitDoubleMoneyBurstCelebrationCoords. Celebration code reads entries 1 to 5 by these names, and
 * POSITION_COUNT is the number of entries the list needs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
/// <summary>
/// Hydra double money burst celebration coords.
/// </summary>
public class HydraDoubleMoneyBurstSlotCelebrationsEnums
{   
    // Enums 
    public const int POSITION_WIN_METER_RECT                    = 0;   
    public const int POSITION_BIG_WIN_TALLY_FONT_RECT           = 1;
    public const int POSITION_BIG_WIN_TALLY_METER_LEFT_RECT     = 2;
    public const int POSITION_BIG_WIN_TALLY_METER_RIGHT_RECT    = 3;
    public const int POSITION_BIG_WIN_START_RECT                = 4;
    public const int POSITION_BIG_WIN_END_RECT                  = 5;
    public const int POSITION_COUNT                             = 6;
}
}
