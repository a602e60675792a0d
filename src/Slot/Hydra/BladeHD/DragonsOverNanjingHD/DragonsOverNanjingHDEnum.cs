/*
 * Holds the constants this game shares: symbol ids, animation composition slots, substates, reel
 * set ids, screen rectangle slots and prize levels. Most groups are array indices that run from 0
 * upward without gaps, and each *_COUNT constant is one past the highest index in its group, which
 * sizes an array for that group. Some groups reuse the same numbers, so a value only has meaning
 * together with the group it came from.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
    /// <summary>
    /// Holds only const members; other code reads them through the class name, as the math model
    /// does with PROG_AWARD_LEVEL_10.
    /// </summary>
    public class DragonsOverNanjingHDEnum
    {
        #region Symbols
        /// <summary>
        /// Symbol ids 0 to 15 for the main and free-spin reels; SYMBOL_BG_FS_COUNT gives their
        /// count, 16.
        /// </summary>
        public const int SYMBOL_WILD_1                    = 0;
        public const int SYMBOL_WILD_2                    = 1;
        public const int SYMBOL_A_1                       = 2;
        public const int SYMBOL_A_2                       = 3;
        public const int SYMBOL_A_3                       = 4;
        public const int SYMBOL_A_4                       = 5;
        public const int SYMBOL_B                         = 6;
        public const int SYMBOL_C                         = 7;
        public const int SYMBOL_D                         = 8;
        public const int SYMBOL_E                         = 9;
        public const int SYMBOL_F                         = 10;
        public const int SYMBOL_G                         = 11;
        public const int SYMBOL_H                         = 12;
        public const int SYMBOL_I                         = 13;
        public const int SYMBOL_J                         = 14;
        public const int SYMBOL_BONUS                     = 15;
        /// <summary>
        /// The transparent dragon reel set has its own symbol ids 0 to 4, which overlap the ids
        /// above, so an id only has meaning together with its reel set.
        /// </summary>
        public const int SYMBOL_TRANSPARENT_DRG1          = 0;
        public const int SYMBOL_TRANSPARENT_DRG2          = 1;
        public const int SYMBOL_TRANSPARENT_DRG3          = 2;
        public const int SYMBOL_TRANSPARENT_DRG4          = 3;
        public const int SYMBOL_BANK                      = 4;
        /// <summary>
        /// 21 equals SYMBOL_BG_FS_COUNT plus SYMBOL_DRG_REEL_COUNT, 16 + 5.
        /// </summary>
        public const int SYMBOL_TOTAL_COUNT               = 21;
        public const int SYMBOL_BG_FS_COUNT               = 16;
        public const int SYMBOL_DRG_REEL_COUNT            = 5;
        #endregion

        #region Animations/Anims
        /// <summary>
        /// Composition slots 0 to 83. The first sixteen use the same values as the symbol ids 0 to
        /// 15, e.g. SYMBOL_BONUS and AECOMP_XX_SYM_BONUS are both 15.
        /// </summary>
        public const int AECOMP_BG_SYM_DRGN_1          = 0;
        public const int AECOMP_BG_SYM_DRGN_2          = 1;
        public const int AECOMP_BG_SYM_TEMPLE_1        = 2;
        public const int AECOMP_BG_SYM_TEMPLE_2        = 3;
        public const int AECOMP_BG_SYM_TEMPLE_3        = 4;
        public const int AECOMP_BG_SYM_TEMPLE_4        = 5;
        public const int AECOMP_BG_SYM_LADY            = 6;
        public const int AECOMP_BG_SYM_LION            = 7;
        public const int AECOMP_BG_SYM_FISH            = 8;
        public const int AECOMP_BG_SYM_LANTERN         = 9;
        public const int AECOMP_BG_SYM_RED_MAH         = 10;
        public const int AECOMP_BG_SYM_BLUE_MAH        = 11;
        public const int AECOMP_BG_SYM_ACE             = 12;
        public const int AECOMP_BG_SYM_KING            = 13;
        public const int AECOMP_BG_SYM_QUEEN           = 14;
        public const int AECOMP_XX_SYM_BONUS           = 15;
        public const int AECOMP_BG_REELS               = 16;
        public const int AECOMP_FS_REELS               = 17;
        public const int AECOMP_GREY_REELS             = 18;
        public const int AECOMP_XX_REELPLATE           = 19;
        /// <summary>
        /// Six paychart slots, 20 to 25.
        /// </summary>
        public const int AECOMP_PAYCHART_1             = 20;
        public const int AECOMP_PAYCHART_2             = 21;
        public const int AECOMP_PAYCHART_3             = 22;
        public const int AECOMP_PAYCHART_4             = 23;
        public const int AECOMP_PAYCHART_5             = 24;
        public const int AECOMP_PAYCHART_6             = 25;
        public const int AECOMP_BONUS_HIT_ANIM         = 26;
        /// <summary>
        /// The progressive slots form a triangle: one for _1, two for _2, three for _3 and four for
        /// _4, ten in all. The COORDS_Prog*Rect values below follow the same shape.
        /// </summary>
        public const int AECOMP_PROGRESSIVE_1          = 27;
        public const int AECOMP_PROGRESSIVE_2_0        = 28;
        public const int AECOMP_PROGRESSIVE_2_1        = 29;
        public const int AECOMP_PROGRESSIVE_3_0        = 30;
        public const int AECOMP_PROGRESSIVE_3_1        = 31;
        public const int AECOMP_PROGRESSIVE_3_2        = 32;
        public const int AECOMP_PROGRESSIVE_4_0        = 33;
        public const int AECOMP_PROGRESSIVE_4_1        = 34;
        public const int AECOMP_PROGRESSIVE_4_2        = 35;
        public const int AECOMP_PROGRESSIVE_4_3        = 36;
        /// <summary>
        /// Dragon animations come in three blocks of six (in, loop and out) with the same color
        /// order in each block. A color's loop slot is therefore its in slot plus 6 and its out
        /// slot its in slot plus 12, e.g. red is 37, 43 and 49.
        /// </summary>
        public const int AECOMP_DRAGON_RED_IN          = 37;
        public const int AECOMP_DRAGON_BLUE_IN         = 38;
        public const int AECOMP_DRAGON_GREEN_IN        = 39;
        public const int AECOMP_DRAGON_PURPLE_IN       = 40;
        public const int AECOMP_DRAGON_AQUA_IN         = 41;
        public const int AECOMP_DRAGON_GOLD_IN         = 42;
        public const int AECOMP_DRAGON_RED_LOOP        = 43;
        public const int AECOMP_DRAGON_BLUE_LOOP       = 44;
        public const int AECOMP_DRAGON_GREEN_LOOP      = 45;
        public const int AECOMP_DRAGON_PURPLE_LOOP     = 46;
        public const int AECOMP_DRAGON_AQUA_LOOP       = 47;
        public const int AECOMP_DRAGON_GOLD_LOOP       = 48;
        public const int AECOMP_DRAGON_RED_OUT         = 49;
        public const int AECOMP_DRAGON_BLUE_OUT        = 50;
        public const int AECOMP_DRAGON_GREEN_OUT       = 51;
        public const int AECOMP_DRAGON_PURPLE_OUT      = 52;
        public const int AECOMP_DRAGON_AQUA_OUT        = 53;
        public const int AECOMP_DRAGON_GOLD_OUT        = 54;
        public const int AECOMP_BLACKOUT_OVERLAY       = 55;
        public const int AECOMP_FS_RETRIGGER_CEL       = 56;
        /// <summary>
        /// Ten award slots whose offsets from 57 line up with PROG_AWARD_LEVEL_1 to _10 (0 to 9).
        /// </summary>
        public const int AECOMP_PROG_AWARD_1           = 57;
        public const int AECOMP_PROG_AWARD_2           = 58;
        public const int AECOMP_PROG_AWARD_3           = 59;
        public const int AECOMP_PROG_AWARD_4           = 60;
        public const int AECOMP_PROG_AWARD_5           = 61;
        public const int AECOMP_PROG_AWARD_6           = 62;
        public const int AECOMP_PROG_AWARD_7           = 63;
        public const int AECOMP_PROG_AWARD_8           = 64;
        public const int AECOMP_PROG_AWARD_9           = 65;
        public const int AECOMP_PROG_AWARD_10          = 66;
        public const int AECOMP_WILD_DRG_FRAME         = 67;
        public const int AECOMP_WILD_DRG_LOOP          = 68;
        public const int AECOMP_WILD_DRG_OUT           = 69;
        public const int AECOMP_DRAGON_GLOW_IN         = 70;
        public const int AECOMP_DRAGON_GLOW_LOOP       = 71;
        public const int AECOMP_DRAGON_GLOW_OUT        = 72;
        public const int AECOMP_DRAGON_CELEBRATION       = 73;
        /// <summary>
        /// Ten more award slots whose offsets from 74 likewise run 0 to 9.
        /// </summary>
        public const int AECOMP_WS_DRAGON_AWARD_1        = 74;
        public const int AECOMP_WS_DRAGON_AWARD_2        = 75;
        public const int AECOMP_WS_DRAGON_AWARD_3        = 76;
        public const int AECOMP_WS_DRAGON_AWARD_4        = 77;
        public const int AECOMP_WS_DRAGON_AWARD_5        = 78;
        public const int AECOMP_WS_DRAGON_AWARD_6        = 79;
        public const int AECOMP_WS_DRAGON_AWARD_7        = 80;
        public const int AECOMP_WS_DRAGON_AWARD_8        = 81;
        public const int AECOMP_WS_DRAGON_AWARD_9        = 82;
        public const int AECOMP_WS_DRAGON_AWARD_10        = 83;
        /// <summary>
        /// One past the last slot, 83.
        /// </summary>
        public const int AECOMP_COUNT                   = 84;
        #endregion

        #region Paylines
        /// <summary>
        /// Negative, so it cannot clash with an index into the forty paylines (0 to 39).
        /// </summary>
        public const int PAYLINE_INDEX_TRANSIN        = -2;
        #endregion

        public const float STANDARD_FRAMERATE = 30.0f;

        #region Bonus Symbols
        public const int BONUS_DRAGON_BOOST = 98;
        #endregion

        #region Substates
        /// <summary>
        /// Five distinct substate values, 0 to 4, numbered in the order the names are listed.
        /// </summary>
        public const int SUBSTATE_DRGBOOST_SPINNING                                = 0;
        public const int SUBSTATE_DRGBOOST_TRIGGERED_FIRST_TIME                    = 1;
        public const int SUBSTATE_DRGBOOST_WAIT_FOR_DRG_LOOP_HIT_LAST_FRAME        = 2;
        public const int SUBSTATE_DRGBOOST_SHOW_WINNINGS                           = 3;
        public const int SUBSTATE_DRGBOOST_FINISH                                  = 4;
        #endregion

        #region Reelsets
        /// <summary>
        /// The transparent dragon set is 0, the id that
        /// DragonsOverNanjingHDMathModel.GetNextReelStop serves from its own queued spins, while
        /// ids 1 and 2 go to the base class. The math model registers its reel keys as Dragon, Main
        /// and Free, the same order as these ids.
        /// </summary>
        public const int REEL_SET_MAIN                    = 1;
        public const int REEL_SET_FREE                    = 2;
        public const int REEL_SET_TRANSPARENT_DRGS        = 0;
        public const int REEL_SET_COUNT                   = 3;
        #endregion

        #region Misc
        /// <summary>
        /// Three wild dragon layers, 0 to 2, with WILD_DRG_COUNT sizing an array that holds them.
        /// </summary>
        public const int WILD_DRG_GREY_SCALE_BACKGROUND    = 0;
        public const int WILD_DRG_GOLD_BORDER              = 1;
        public const int WILD_DRG_GOLD_DRAGON              = 2;
        public const int WILD_DRG_COUNT                    = 3;

        /// <summary>
        /// Screen rectangle slots 0 to 43; COORDS_COUNT (44) sizes the array that holds them.
        /// </summary>
        public const int COORDS_BackgroundRect             = 0;
        public const int COORDS_PayTallyRect               = 1;
        public const int COORDS_PaysRectws                 = 2;
        public const int COORDS_ScatterPayRectws           = 3;
        public const int COORDS_FreeSpinTriggeredRectws    = 4;
        public const int COORDS_TouchRectws                = 5;
        public const int COORDS_BonusTriggeredRectws       = 6;
        public const int COORDS_LineRectws                 = 7;
        public const int COORDS_LineNumberRectws           = 8;
        public const int COORDS_BonusRectws                = 9;
        public const int COORDS_Prog1Rect00                = 10;
        public const int COORDS_Prog2Rect01                = 11;
        public const int COORDS_Prog2Rect00                = 12;
        public const int COORDS_Prog3Rect00                = 13;
        public const int COORDS_Prog3Rect01                = 14;
        public const int COORDS_Prog3Rect02                = 15;
        public const int COORDS_Prog4Rect00                = 16;
        public const int COORDS_Prog4Rect01                = 17;
        public const int COORDS_Prog4Rect02                = 18;
        public const int COORDS_Prog4Rect03                = 19;
        /// <summary>
        /// Six reel rectangles, one per reel of the six-reel layout. The MiniSymbol and PayLineReel
        /// groups below also have six entries each, 00 to 05.
        /// </summary>
        public const int COORDS_Reel1                      = 20;
        public const int COORDS_Reel2                      = 21;
        public const int COORDS_Reel3                      = 22;
        public const int COORDS_Reel4                      = 23;
        public const int COORDS_Reel5                      = 24;
        public const int COORDS_Reel6                      = 25;
        public const int COORDS_MiniSymbolRect00           = 26;
        public const int COORDS_MiniSymbolRect01           = 27;
        public const int COORDS_MiniSymbolRect02           = 28;
        public const int COORDS_MiniSymbolRect03          = 29;
        public const int COORDS_MiniSymbolRect04          = 30;
        public const int COORDS_MiniSymbolRect05          = 31;
        public const int COORDS_SpinNumberws              = 32;
        public const int COORDS_ProgressCelRect           = 33;
        public const int COORDS_AddSpinsRect              = 34;
        public const int COORDS_PaylineBoxTextureRect     = 35;
        public const int COORDS_PayLineBoxRectws          = 36;
        public const int COORDS_PayLineReelRectws00       = 37;
        public const int COORDS_PayLineReelRectws01       = 38;
        public const int COORDS_PayLineReelRectws02       = 39;
        public const int COORDS_PayLineReelRectws03       = 40;
        public const int COORDS_PayLineReelRectws04       = 41;
        public const int COORDS_PayLineReelRectws05       = 42;
        public const int COORDS_SymbolRect                = 43;
        public const int COORDS_COUNT                     = 44;

        #endregion

        #region Wild Progressive Awards
        /// <summary>
        /// Prize level indices 0 to 9. The math model uses them to index its ten iWinningWildBins
        /// rows and its Prizes and JackpotLevel lists. It compares against PROG_AWARD_LEVEL_10 to
        /// skip the closing dragon-free spin after that level.
        /// </summary>
        public const int PROG_AWARD_LEVEL_1              = 0;
        public const int PROG_AWARD_LEVEL_2              = 1;
        public const int PROG_AWARD_LEVEL_3              = 2;
        public const int PROG_AWARD_LEVEL_4              = 3;
        public const int PROG_AWARD_LEVEL_5              = 4;
        public const int PROG_AWARD_LEVEL_6              = 5;
        public const int PROG_AWARD_LEVEL_7              = 6;
        public const int PROG_AWARD_LEVEL_8              = 7;
        public const int PROG_AWARD_LEVEL_9              = 8;
        public const int PROG_AWARD_LEVEL_10             = 9;
        #endregion
    }
}
