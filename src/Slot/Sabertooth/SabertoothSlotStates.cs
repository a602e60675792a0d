/*
 * Game state and bonus round ids. The bonus values count up from zero, so SABER_CLAW_BONUS is 3.
 */
namespace RENNOTIA.Foundation.Slot.Sabertooth
{
    public enum SaberToothSlotGameStates
    {
        INITIAL_STATE = 0,
    }

    public enum SabertoothBonusRound
    {
        SABERTOOTH_BONUS_FS_SETUP = 0,
        SABERTOOTH_BONUS_FREE_SPIN,
        SABERTOOTH_BONUS_RETRIGGER,
        SABER_CLAW_BONUS,
    }
}
