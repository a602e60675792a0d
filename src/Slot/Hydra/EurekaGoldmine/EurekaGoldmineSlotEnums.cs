/*
 * Holds fixed integer codes, grouped by region, for symbols, reel sets, bonus stages, tunnels,
 * sub-game states, mine prizes, top and bottom positions, and screen coordinate entries. Each
 * group counts up from zero without gaps. Most groups end with a COUNT constant equal to the
 * number of codes before it, so it can size an array or bound a loop over that group. The class
 * holds no state, only const values, which C# copies into calling code at compile time, so code
 * that uses a changed value must be rebuilt.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
    public class EurekaGoldmineSlotEnums
    {
        #region SYMBOLS
        /// <summary>
        /// Wild takes code 0 and the lettered symbols A to J run 1 to 10, so a letter's code is its
        /// position in the alphabet; for example, D is 4.
        /// </summary>
        public const int SYMBOL_WILD      = 0;
        public const int SYMBOL_A         = 1;
        public const int SYMBOL_B         = 2;
        public const int SYMBOL_C         = 3;
        public const int SYMBOL_D         = 4;
        public const int SYMBOL_E         = 5;
        public const int SYMBOL_F         = 6;
        public const int SYMBOL_G         = 7;
        public const int SYMBOL_H         = 8;
        public const int SYMBOL_I         = 9;
        public const int SYMBOL_J         = 10;
        /// <summary>
        /// Bonus and dynamite follow the ten lettered symbols as codes 11 and 12.
        /// </summary>
        public const int SYMBOL_BONUS     = 11;
        public const int SYMBOL_DYNAMITE  = 12;
        /// <summary>
        /// Thirteen symbol codes, 0 to 12. A new symbol has to go below this value and raise it by
        /// one, or arrays sized by it will be one slot short.
        /// </summary>
        public const int SYMBOL_COUNT     = 13;
        #endregion

        #region REEL_SETS
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        /// <summary>
        /// Two reel sets, main at 0 and free at 1.
        /// </summary>
        public const int REEL_SET_COUNT = 2;
        #endregion

        #region BONUS
        /// <summary>
        /// These bonus codes, 0 to 4, have no COUNT constant, so a table over them needs its size
        /// of 5 written separately.
        /// </summary>
        public const int BONUS_FREE_SPINS_INTRO = 0;
        public const int BONUS_FREE_SPINS       = 1;
        public const int BONUS_FREE_SPINS_OUTRO = 2;
        public const int BONUS_RETRIGGER        = 3;
        public const int BONUS_TUNNEL_FEATURE   = 4;
        #endregion

        #region TUNNELS
        public const int TUNNEL_CC    = 0;
        public const int TUNNEL_SH    = 1;
        public const int TUNNEL_VP    = 2;
        /// <summary>
        /// Three tunnel codes, 0 to 2.
        /// </summary>
        public const int TUNNEL_COUNT = 3;
        #endregion

        #region SUB_GAME
        /// <summary>
        /// Sub-game states run 0 to 11 in the listed order, with no COUNT constant. Inserting a
        /// state in the middle shifts every later code.
        /// </summary>
        public const int SUB_GAME_STATE_INITIAL                     = 0;
        public const int SUB_GAME_STATE_WAITING_FOR_USER_TO_PICK_TUNNEL = 1;
        public const int SUB_GAME_STATE_USER_HAS_PICKED_TUNNEL      = 2;
        public const int SUB_GAME_STATE_ENTERING_TUNNEL             = 3;
        public const int SUB_GAME_STATE_TRAVELING_THROUGH_TUNNEL    = 4;
        public const int SUB_GAME_STATE_PRIZES_DRAWN                = 5;
        public const int SUB_GAME_STATE_JACKPOT_DRAW   = 6;
        public const int SUB_GAME_STATE_MAJOR_DRAW     = 7;
        public const int SUB_GAME_STATE_MINOR_DRAW     = 8;
        public const int SUB_GAME_STATE_INIT_TALLY_SCREEN = 9;
        public const int SUB_GAME_STATE_SHOWING_TALLY_SCREEN = 10;
        public const int SUB_GAME_STATE_EXITING_TALLY_SCREEN = 11;

        /// <summary>
        /// Three mine prize kinds, 0 to 2, with MINE_PRIZE_COUNT as their size.
        /// </summary>
        public const int MINE_PRIZE_MAJOR_JACKPOT = 0;
        public const int MINE_PRIZE_MINOR_JACKPOT = 1;
        public const int MINE_PRIZE_CREDIT_PRIZE  = 2;
        public const int MINE_PRIZE_COUNT         = 3;

        /// <summary>
        /// A two-way index, 0 for top and 1 for bottom.
        /// </summary>
        public const int TOP_BOTTOM_TOP    = 0;
        public const int TOP_BOTTOM_BOTTOM = 1;
        public const int TOP_BOTTOM_COUNT  = 2;
        #endregion

        #region COORDS
        public const int COORDS_Reelplate                = 0;
        /// <summary>
        /// Reel1 to Reel5 are consecutive, so zero-based reel r maps to COORDS_Reel1 + r. For
        /// example, r = 2 gives 3, which is COORDS_Reel3.
        /// </summary>
        public const int COORDS_Reel1                    = 1;
        public const int COORDS_Reel2                    = 2;
        public const int COORDS_Reel3                    = 3;
        public const int COORDS_Reel4                    = 4;
        public const int COORDS_Reel5                    = 5;
        public const int COORDS_Symbol                   = 6;
        public const int COORDS_JackpotBar               = 7;
        public const int COORDS_CreditMeter              = 8;
        public const int COORDS_BetMeter                 = 9;
        public const int COORDS_WinMeter                 = 10;
        public const int COORDS_HelpButton               = 11;
        public const int COORDS_Credit_FontRect          = 12;
        public const int COORDS_Bet_FontRect             = 13;
        public const int COORDS_Win_FontRect             = 14;
        public const int COORDS_Major_FontRect           = 15;
        public const int COORDS_Mini_FontRect            = 16;
        public const int COORDS_Message_FontRect         = 17;
        public const int COORDS_Barrels                  = 18;
        public const int COORDS_FeatureFrame_Top         = 19;
        public const int COORDS_FeatureFrame_Bottom      = 20;
        public const int COORDS_Tally_Start              = 21;
        public const int COORDS_Tally_End                = 22;
        public const int COORDS_Tally_FontRect           = 23;
        /// <summary>
        /// The fifteen prize entries are consecutive, so prize n maps to COORDS_Prize1 + n - 1. For
        /// example, prize 10 gives 24 + 9 = 33, which is COORDS_Prize10.
        /// </summary>
        public const int COORDS_Prize1                   = 24;
        public const int COORDS_Prize2                   = 25;
        public const int COORDS_Prize3                   = 26;
        public const int COORDS_Prize4                   = 27;
        public const int COORDS_Prize5                   = 28;
        public const int COORDS_Prize6                   = 29;
        public const int COORDS_Prize7                   = 30;
        public const int COORDS_Prize8                   = 31;
        public const int COORDS_Prize9                   = 32;
        public const int COORDS_Prize10                  = 33;
        public const int COORDS_Prize11                  = 34;
        public const int COORDS_Prize12                  = 35;
        public const int COORDS_Prize13                  = 36;
        public const int COORDS_Prize14                  = 37;
        public const int COORDS_Prize15                  = 38;
        /// <summary>
        /// Help screen navigation entries occupy codes 39 to 42.
        /// </summary>
        public const int COORDS_HelpScreen               = 39;
        public const int COORDS_PrevButton               = 40;
        public const int COORDS_ReturnButton             = 41;
        public const int COORDS_NextButton               = 42;
        public const int COORDS_CrystalCavern_Select     = 43;
        public const int COORDS_SleepyHollow_Select      = 44;
        public const int COORDS_VulturePass_Select       = 45;
        /// <summary>
        /// Forty-six coordinate entries, 0 to 45.
        /// </summary>
        public const int COORDS_COUNT                    = 46;
        #endregion
    }
}
