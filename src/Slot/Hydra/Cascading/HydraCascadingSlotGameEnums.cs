/*
 * Holds integer constants for a cascading slot game: reel-set indices with their count, and
 * numeric codes for the stages of a cascading bonus game.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
    public class HydraCascadingSlotGameEnums
    {
        // Reels
        public const int REEL_SET_MAIN= 0;
        public const int REEL_SET_FREE = 1;
        /// <summary>
        /// Equals the number of reel-set indices above, so adding a set means raising it.
        /// </summary>
        public const int REEL_SET_COUNT= 2;

        // Cascading Bonus Gametypes
        public const int BONUS_FINAL_PAYOUT = 91;
        public const int BONUS_FREE_SPINS = 92;
        public const int BONUS_TRANS_IN = 93;
        public const int BONUS_TRANS_OUT = 94;
        public const int BONUS_RETRIGGER = 95;
        public const int BONUS_TALLY = 96;
        public const int BONUS_CLICK_TO_CONTINUE = 97;
        public const int BONUS_FIVE_OF_A_KIND = 98;
        public const int BONUS_AFTER_TRANSITION = 99;

    }
}
