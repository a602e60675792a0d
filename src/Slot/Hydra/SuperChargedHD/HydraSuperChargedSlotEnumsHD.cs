
namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD
{
    /// <summary>
    /// Enums used throughout the Super Charged
    /// </summary>
    public class HydraSuperChargedSlotEnumsHD 
    {
        //
        // Reelset Enums
        //
        public const int REEL_SET_MAIN = 0;
        /// <summary>
        /// Indices 1 to 3 are the three top mini sets, in the same order as TOP_SET_LEFT,
        /// TOP_SET_CENTER and TOP_SET_RIGHT, so a top set id can be used directly as a main-game
        /// reel set index.
        /// </summary>
        public const int REEL_SET_TOP_LEFT = 1;
        public const int REEL_SET_TOP_MIDDLE = 2;
        public const int REEL_SET_TOP_RIGHT = 3;
        /// <summary>
        /// Free-spin sets repeat the main layout offset by 4, so a free-spin set index is the
        /// matching main index plus 4 (top middle 2 becomes 6).
        /// </summary>
        public const int REEL_SET_FS_MAIN = 4;
        public const int REEL_SET_FS_TOP_LEFT = 5;
        public const int REEL_SET_FS_TOP_MIDDLE = 6;
        public const int REEL_SET_FS_TOP_RIGHT = 7;
        /// <summary>
        /// Sizes arrays indexed by the REEL_SET values above; keep it one past the highest index
        /// when adding a set.
        /// </summary>
        public const int REEL_SET_COUNT = 8;

        //
        // Top-Set Enums
        //
        public const int TOP_SET_LEFT = 1;
        public const int TOP_SET_CENTER = 2;
        public const int TOP_SET_RIGHT = 3;

        //
        // Reelset Stuff
        //
        public const int REEL_COUNT = 5;                    // How many reels overall, main and top
        /// <summary>
        /// The top sets carry four rows that are never shown, one more than the three visible rows
        /// of the main sets.
        /// </summary>
        public const int ROW_COUNT_NONVISIBLE = 4;          // How many non-visible rows there are in a reelset (this is used for the top sets)
        public const int ROW_COUNT_VISIBLE = 3;             // How many rows are visible in the main reelsets

        //
        // Bonus stuff
        //
        public const int BONUS_FREE_SPINS = 92;             // Bonus for free spins
        /// <summary>
        /// Bonus ids run 92 to 99 in order, with the broadcast award set apart at 86; new ids must
        /// not collide with these.
        /// </summary>
        public const int BONUS_TRANS_IN = 93;               // Bonus for transfering to top reels
        public const int BONUS_TRANS_OUT = 94;              // Bonus for transfering from top reels
        public const int BONUS_RETRIGGER = 95;              // Bonus for retrigger
        public const int BONUS_SUPERCHARGE_SPIN = 96;       // Bonus for supercharge spin
        public const int BONUS_KILL_MINI_SETS = 97;         // Bonus for killing the mini sets
        public const int BONUS_UNLOCK_MINI_SETS = 98;       // Bonus for when the mini sets are unlocked
        public const int BONUS_REDEEM_BUTTON = 99;          // Bonus for when the player can cash their supers out
        public const int BONUS_BROADCAST_SPECIAL_AWARD = 86;// Broadcast award in special situation

        //
        // Bonus mini A's
        //
        public const int SUB_INITIAL = 0;
        /// <summary>
        /// Sub-state values 0 to 3 run the mini spin from setup to end, and the redeem values
        /// continue from 4, so the two groups never share a number.
        /// </summary>
        public const int SUB_MINI_SPIN_SETUP = 1;
        public const int SUB_MINI_SPIN_REELS = 2;
        public const int SUB_MINI_SPIN_END = 3;

        //
        // Redeem A's
        //
        public const int SUB_REDEEM_START = 4;
        public const int SUB_REDEEM_FADED = 5;
        public const int SUB_REDEEM_WAIT_FOR_INPUT = 6;
        public const int SUB_REDEEM_END = 7;

        /// <summary>
        /// Coords used in SuperCharged
        /// </summary>
        public const int COORDS_gameWindow = 0;
        /// <summary>
        /// Frame coords are listed from reel 5 down to reel 1, so index 1 is the rightmost reel
        /// frame, not the leftmost.
        /// </summary>
        public const int COORDS_Coord_FRM_Reel5 = 1;
        public const int COORDS_Coord_FRM_Reel4 = 2;
        public const int COORDS_Coord_FRM_Reel3 = 3;
        public const int COORDS_Coord_FRM_Reel2 = 4;
        public const int COORDS_Coord_FRM_Reel1 = 5;
        public const int COORDS_Coord_SYM = 6;
        public const int COORDS_Coord_MiniReelA = 7;
        /// <summary>
        /// Each mini reel block is its base coord followed by five frames in reel 1 to 5 order, so
        /// a mini reel frame index is the block base plus the reel number (MiniReelB reel 3 is 13 +
        /// 3 = 16).
        /// </summary>
        public const int COORDS_Coord_MiniReelA_FRM_Reel1 = 8;
        public const int COORDS_Coord_MiniReelA_FRM_Reel2 = 9;
        public const int COORDS_Coord_MiniReelA_FRM_Reel3 = 10;
        public const int COORDS_Coord_MiniReelA_FRM_Reel4 = 11;
        public const int COORDS_Coord_MiniReelA_FRM_Reel5 = 12;
        public const int COORDS_Coord_MiniReelB = 13;
        public const int COORDS_Coord_MiniReelB_FRM_Reel1 = 14;
        public const int COORDS_Coord_MiniReelB_FRM_Reel2 = 15;
        public const int COORDS_Coord_MiniReelB_FRM_Reel3 = 16;
        public const int COORDS_Coord_MiniReelB_FRM_Reel4 = 17;
        public const int COORDS_Coord_MiniReelB_FRM_Reel5= 18;
        public const int COORDS_Coord_MiniReelC = 19;
        public const int COORDS_Coord_MiniReelC_FRM_Reel1 = 20;
        public const int COORDS_Coord_MiniReelC_FRM_Reel2 = 21;
        public const int COORDS_Coord_MiniReelC_FRM_Reel3 = 22;
        public const int COORDS_Coord_MiniReelC_FRM_Reel4 = 23;
        public const int COORDS_Coord_MiniReelC_FRM_Reel5 = 24;
        public const int COORDS_Coord_MiniReel_SYM = 25;
        public const int COORDS_Coord_MultiplierBurstA = 26;
        public const int COORDS_Coord_MultiplierBurstB = 27;
        public const int COORDS_Coord_MultiplierBurstC = 28;
        public const int COORDS_Coord_ReelsetA_Tally_WinFont = 29;
        public const int COORDS_Coord_ReelsetA_Tally_MultiplierFont = 30;
        public const int COORDS_Coord_ReelsetA_Tally_MultipliedFont = 31;
        public const int COORDS_Coord_ReelsetB_Tally_WinFont = 32;
        public const int COORDS_Coord_ReelsetB_Tally_MultiplierFont = 33;
        public const int COORDS_Coord_ReelsetB_Tally_MultipliedFont = 34;
        public const int COORDS_Coord_ReelsetC_Tally_WinFont = 35;
        public const int COORDS_Coord_ReelsetC_Tally_MultiplierFont = 36;
        public const int COORDS_Coord_ReelsetC_Tally_MultipliedFont = 37;
        public const int COORDS_Coord_MultipliedTextSetA = 38;
        public const int COORDS_Coord_MultiplierTextSetA = 39;
        public const int COORDS_Coord_MultipliedTextSetB = 40;
        public const int COORDS_Coord_MultiplierTextSetB = 41;
        public const int COORDS_Coord_MultipliedTextSetC = 42;
        public const int COORDS_Coord_MultiplierTextSetC = 43;
        public const int COORDS_Coord_RedeemChargeButton = 44;
        public const int COORDS_Coord_RedeemPanel = 45;
        public const int COORDS_Coord_RedeemPanel_FontRect = 46;
        public const int COORDS_Coord_PanelRedeemButton = 47;
        public const int COORDS_Coord_PanelReturnButton = 48;
        public const int COORDS_Coord_CreditsWonTally = 49;
        /// <summary>
        /// One past the last coord index; raise it whenever a coord is appended.
        /// </summary>
        public const int COORDS_COUNT = 50;
    }
}
