/*
 * Constants for the Hydra Super Charged slot: reel set indices for the base game and free spins,
 * grid dimensions, bonus type identifiers and sub-state values. Nothing here is computed; other
 * code compares against or indexes by these values, so changing one changes every place that uses
 * it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SuperCharged
{
    /// <summary>
    /// <para>Enumerations for Hydra Super Charged</para>
    ///
    /// <para>REEL_SET_ = the index of each reel set<br />
    /// SUB_ = sub states for standard win presentation state<br />
    /// BONUS_ = bonus types</para>
    /// </summary>
    public class HydraSuperChargedSlotEnums
    {
        /// <summary>
        /// Base-game sets use indices 0 to 3. Each free-spin set is its base counterpart plus 4;
        /// for example, top middle is 2 and free-spin top middle is 6.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_TOP_LEFT = 1;
        public const int REEL_SET_TOP_MIDDLE = 2;
        public const int REEL_SET_TOP_RIGHT = 3;
       
        public const int REEL_SET_FS_MAIN = 4;
        public const int REEL_SET_FS_TOP_LEFT = 5;
        public const int REEL_SET_FS_TOP_MIDDLE = 6;
        public const int REEL_SET_FS_TOP_RIGHT = 7;

        /// <summary>
        /// Equals the number of REEL_SET_ indices above (0 to 7), so it can size an array indexed
        /// by any of them.
        /// </summary>
        public const int REEL_SET_COUNT = 8;
       
        /// <summary>
        /// These match REEL_SET_TOP_LEFT, _MIDDLE and _RIGHT, so a top-set value is also a valid
        /// base-game reel set index.
        /// </summary>
        public const int TOP_SET_LEFT = 1;
        public const int TOP_SET_CENTER = 2;
        public const int TOP_SET_RIGHT = 3;

        public const int REEL_COUNT         = 5;
        public const int ROW_COUNT_NONVISIBLE = 4;
        public const int ROW_COUNT_VISIBLE  = 3;


        public const int BONUS_FREE_SPINS = 92;
        public const int BONUS_TRANS_IN = 93;
        public const int BONUS_TRANS_OUT = 94;
        public const int BONUS_RETRIGGER = 95;
        public const int BONUS_SUPERCHARGE_SPIN = 96;
        public const int BONUS_KILL_MINI_SETS = 97;
        public const int BONUS_UNLOCK_MINI_SETS = 98;
        public const int BONUS_REDEEM_BUTTON = 99;

        public const int BONUS_BROADCAST_SPECIAL_AWARD = 86;

        /// <summary>
        /// Sub states run consecutively from 0 to 7: the mini-spin steps first, then the redeem
        /// steps.
        /// </summary>
        public const int SUB_INITIAL = 0;
        public const int SUB_MINI_SPIN_SETUP = 1;
        public const int SUB_MINI_SPIN_REELS = 2;
        public const int SUB_MINI_SPIN_END = 3;
        public const int SUB_REDEEM_START = 4;
        public const int SUB_REDEEM_FADED = 5;
        public const int SUB_REDEEM_WAIT_FOR_INPUT = 6;
        public const int SUB_REDEEM_END = 7;
    }
}
