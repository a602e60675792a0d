/*
 * Fixed integer ids shared by the game's code. Symbols run 0 to 18, with SYM_COUNT 19 after them.
 * The four reveal symbols (14–17) are the ones the math model maps to its reveal rows. There are
 * two reel sets, five reels and a state id. There is also a chain of screen-coordinate ids, each
 * one more than the line before.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
    /// <summary>
    /// Fixed ids with no instance state; other code uses them as array indices and lookup keys.
    /// </summary>
    public class BierHaus200HDSlotEnums
    {
        //THE REAL NAMES FOR THE SYMBOLS
        public const int SYM_WILD = 0;
        public const int SYM_HANS = 1;
        public const int SYM_TAVERN = 2;
        public const int SYM_BEERKEG = 3;
        public const int SYM_ACCORDION = 4;
        public const int SYM_MUG = 5;
        public const int SYM_PRETZEL = 6;
        public const int SYM_SPADE = 7;
        public const int SYM_HEART = 8;
        public const int SYM_CLUB = 9;
        public const int SYM_DIAMOND = 10;
        /// <summary>
        /// The math model treats SYM_BONUS as the pick that starts the per-cell bonus reveal, and
        /// turns flagged cells into SYM_BONUS_PURPLE.
        /// </summary>
        public const int SYM_BONUS = 11;
        public const int SYM_BONUS_PURPLE = 12;
        public const int SYM_STICKY_WILD = 13;
        /// <summary>
        /// These four ids must stay 14 to 17 and consecutive, because the math model's lookup maps
        /// exactly these values to reveal rows 0 to 3.
        /// </summary>
        public const int SYM_REVEAL_1 = 14;
        public const int SYM_REVEAL_2 = 15;
        public const int SYM_REVEAL_3 = 16;
        public const int SYM_REVEAL_4 = 17;
        public const int SYM_BONUS_WILD = 18;
        /// <summary>
        /// SYM_COUNT is one past the last symbol id, so it can size per-symbol arrays; a new symbol
        /// goes before it and it moves up by one.
        /// </summary>
        public const int SYM_COUNT = 19;

        /// <summary>
        /// Matches the four reveal ids above and the four rows of the math model's reveal table.
        /// </summary>
        public const int REVEAL_SYMBOL_COUNT = 4;

        /// <summary>
        /// Reel set ids 0 and 1, with the count following them.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        /// <summary>
        /// Five reels, matching the five columns of the reveal table.
        /// </summary>
        public const int NUM_REELS = 5;

        //PRIMETIME STATES
        public const int STATE_BONUS_FS_COUNTUP = 0;
        /// <summary>
        /// Each state is defined as the previous one plus one, so DUMMY_ACTION is 1.
        /// </summary>
        public const int STATE_DUMMY_ACTION = STATE_BONUS_FS_COUNTUP + 1;

        /// <summary>
        /// The coordinate ids count up from 0, so inserting or removing one shifts every id after
        /// it and changes COORDS_COUNT.
        /// </summary>
        public const int COORDS_GameWindow = 0;
        /// <summary>
        /// Reel rectangles are listed from reel 4 down to reel 0, so reel 4 gets id 1 and reel 0
        /// gets id 5.
        /// </summary>
        public const int COORDS_FRM_Reel_Rect_XX_4 = COORDS_GameWindow + 1;
        public const int COORDS_FRM_Reel_Rect_XX_3 = COORDS_FRM_Reel_Rect_XX_4 + 1;
        public const int COORDS_FRM_Reel_Rect_XX_2 = COORDS_FRM_Reel_Rect_XX_3 + 1;
        public const int COORDS_FRM_Reel_Rect_XX_1 = COORDS_FRM_Reel_Rect_XX_2 + 1;
        public const int COORDS_FRM_Reel_Rect_XX_0 = COORDS_FRM_Reel_Rect_XX_1 + 1;
        public const int COORDS_FRM_Sym_Rect_XX_BIG = COORDS_FRM_Reel_Rect_XX_0 + 1;
        public const int COORDS_FRM_Sym_Rect_XX = COORDS_FRM_Sym_Rect_XX_BIG + 1;
        public const int COORDS_FRM_All_Reels_Coords_XX = COORDS_FRM_Sym_Rect_XX + 1;
        /// <summary>
        /// Mini symbol rectangles 3 to 0 take ids 9 to 12, and the mini reel rectangles that follow
        /// the blue back take ids 14 to 18.
        /// </summary>
        public const int COORDS_FRM_MiniSymbol_Rect_3 = COORDS_FRM_All_Reels_Coords_XX + 1;
        public const int COORDS_FRM_MiniSymbol_Rect_2 = COORDS_FRM_MiniSymbol_Rect_3 + 1;
        public const int COORDS_FRM_MiniSymbol_Rect_1 = COORDS_FRM_MiniSymbol_Rect_2 + 1;
        public const int COORDS_FRM_MiniSymbol_Rect_0 = COORDS_FRM_MiniSymbol_Rect_1 + 1;
        public const int COORDS_FRM_MiniReel_BlueBack = COORDS_FRM_MiniSymbol_Rect_0 + 1;
        public const int COORDS_FRM_MiniReel_Rect_0 = COORDS_FRM_MiniReel_BlueBack + 1;
        public const int COORDS_FRM_MiniReel_Rect_1 = COORDS_FRM_MiniReel_Rect_0 + 1;
        public const int COORDS_FRM_MiniReel_Rect_2 = COORDS_FRM_MiniReel_Rect_1 + 1;
        public const int COORDS_FRM_MiniReel_Rect_3 = COORDS_FRM_MiniReel_Rect_2 + 1;
        public const int COORDS_FRM_MiniReel_Rect_4 = COORDS_FRM_MiniReel_Rect_3 + 1;
        public const int COORDS_CEL_BonusGuarantee = COORDS_FRM_MiniReel_Rect_4 + 1;
        public const int COORDS_CEL_BonusGuarantee_Small = COORDS_CEL_BonusGuarantee + 1;
        public const int COORDS_INF_TallyDigits_MoreSpinsAwarded_Rect = COORDS_CEL_BonusGuarantee_Small + 1;
        /// <summary>
        /// This second mini-symbol group counts upward, ids 22 to 26.
        /// </summary>
        public const int COORDS_MiniSymbol_Rect_0 = COORDS_INF_TallyDigits_MoreSpinsAwarded_Rect + 1;
        public const int COORDS_MiniSymbol_Rect_1 = COORDS_MiniSymbol_Rect_0 + 1;
        public const int COORDS_MiniSymbol_Rect_2 = COORDS_MiniSymbol_Rect_1 + 1;
        public const int COORDS_MiniSymbol_Rect_3 = COORDS_MiniSymbol_Rect_2 + 1;
        public const int COORDS_MiniSymbol_Rect__4 = COORDS_MiniSymbol_Rect_3 + 1;
        public const int COORDS_INF_Winstack_Pays_Text = COORDS_MiniSymbol_Rect__4 + 1;
        public const int COORDS_INF_Winstack_MiniReels_Bonus_Text = COORDS_INF_Winstack_Pays_Text + 1;
        public const int COORDS_INF_Winstack_MiniReels_Lines_Text = COORDS_INF_Winstack_MiniReels_Bonus_Text + 1;
        public const int COORDS_INF_Winstack_TouchAnyButton_Text = COORDS_INF_Winstack_MiniReels_Lines_Text + 1;
        public const int COORDS_INF_Winstack_FreeSpinsAwarded_Text = COORDS_INF_Winstack_TouchAnyButton_Text + 1;
        public const int COORDS_INF_Winstack_BonusTriggered_Text = COORDS_INF_Winstack_FreeSpinsAwarded_Text + 1;
        public const int COORDS_INF_Tally_Digits_Rect = COORDS_INF_Winstack_BonusTriggered_Text + 1;
        public const int COORDS_INF_Winstack_PaysNumbers_Rect = COORDS_INF_Tally_Digits_Rect + 1;
        public const int COORDS_INF_Winstack_Lines_Digits_Rect = COORDS_INF_Winstack_PaysNumbers_Rect + 1;
        public const int COORDS_INF_Winstack_Combinations_Rect = COORDS_INF_Winstack_Lines_Digits_Rect + 1;
        public const int COORDS_INF_XX_Logo = COORDS_INF_Winstack_Combinations_Rect + 1;
        /// <summary>
        /// With the chain as written, COORDS_COUNT works out to 38.
        /// </summary>
        public const int COORDS_COUNT = COORDS_INF_XX_Logo + 1;
    }
}
