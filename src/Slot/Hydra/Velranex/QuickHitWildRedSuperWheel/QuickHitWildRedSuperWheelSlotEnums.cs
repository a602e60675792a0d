/*
 * Holds the integer and float constants that the game's code refers to by name: symbol ids, reel
 * set ids, grid sizes, bonus ids and substates, layout rectangle slots, cutscene frames and clip
 * layer indices. The reel set ids follow the key order registered by the math model. Each layer
 * value is an index within the clip named in the comment above it, so the same numbers recur
 * across clips. In the reel screen background the layers run from 0 to 24 with no gaps, and reel
 * backs sit at 10 + 3 × reel + colour (Blue 0, Purple 1, Red 2); for example, Purple_3 is 20.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
    /// <summary>
    /// Everything here is a public const, which C# copies into the code that uses it, so code using
    /// these values must be rebuilt after a change.
    /// </summary>
    public class QuickHitWildRedSuperWheelSlotEnums
    {
        #region Symbols
        /// <summary>
        /// Symbol ids run from 0 to 10 with no gaps. SYMBOL_J_QUICK_HIT is 8 and SYMBOL_I_BONUS is
        /// 9, so the letter order and the number order differ at these two.
        /// </summary>
        public const int SYMBOL_A_WILD = 0;
        public const int SYMBOL_B_777 = 1;
        public const int SYMBOL_C_77 = 2;
        public const int SYMBOL_D_7 = 3;
        public const int SYMBOL_E_5_BAR = 4;
        public const int SYMBOL_F_BAR = 5;
        public const int SYMBOL_G_BELLS = 6;
        public const int SYMBOL_H_CHERRIES = 7;
        public const int SYMBOL_J_QUICK_HIT = 8;

        public const int SYMBOL_I_BONUS = 9;
        public const int SYMBOL_BONUS_WILD = 10;

        /// <summary>
        /// This is one more than the highest id, SYMBOL_BONUS_WILD at 10, and must be raised if a
        /// symbol is added.
        /// </summary>
        public const int SYMBOL_COUNT = 11;



        /// <summary>
        /// A count of 9 covers ids 0 to 8, so a loop below it leaves out SYMBOL_I_BONUS and
        /// SYMBOL_BONUS_WILD.
        /// </summary>
        public const int SYMBOL_COUNT_FOR_FREE_SPINS = 9;

        public const float FS_INNER_WHEEL_SPIN_DURATION_FOR_MULTIPLIER = 2800f;
        public const float DELAY_TO_PLAY_FG_WAIT_LOOP_SAMPLE = 3800f;

        public const float OUTER_WHEEL_POINTER_BLINK_DURATION = 30;
        public const float INNER_WHEEL_POINTER_BLINK_DURATION = 20;

        #endregion
        #region  ** Sets

        /// <summary>
        /// Each id is the position of a reel key in the math model: Main, then Free, then
        /// Wild_Free_n at n + 2.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_X_FREE = 1;
        /// <summary>
        /// Wild free sets are contiguous from here, so the base wild set plus an offset k gives
        /// REEL_SET_WILD_FREE_k. For example, 2 + 10 gives 12.
        /// </summary>
        public const int REEL_SET_WILD_FREE_0 = 2;
        public const int REEL_SET_WILD_FREE_1 = 3;
        public const int REEL_SET_WILD_FREE_2 = 4;
        public const int REEL_SET_WILD_FREE_3 = 5;
        public const int REEL_SET_WILD_FREE_4 = 6;
        public const int REEL_SET_WILD_FREE_5 = 7;
        public const int REEL_SET_WILD_FREE_6 = 8;
        public const int REEL_SET_WILD_FREE_7 = 9;
        public const int REEL_SET_WILD_FREE_8 = 10;
        public const int REEL_SET_WILD_FREE_9 = 11;
        public const int REEL_SET_WILD_FREE_10 = 12;
        public const int REEL_SET_WILD_FREE_11 = 13;
        public const int REEL_SET_WILD_FREE_12 = 14;
        public const int REEL_SET_WILD_FREE_13 = 15;
        public const int REEL_SET_WILD_FREE_14 = 16;
        public const int REEL_SET_WILD_FREE_15 = 17;
        public const int REEL_SET_WILD_FREE_16 = 18;
        public const int REEL_SET_WILD_FREE_17 = 19;
        public const int REEL_SET_WILD_FREE_18 = 20;
        public const int REEL_SET_WILD_FREE_19 = 21;
        public const int REEL_SET_WILD_FREE_20 = 22;
        public const int REEL_SET_WILD_FREE_21 = 23;
        public const int REEL_SET_WILD_FREE_22 = 24;
        public const int REEL_SET_WILD_FREE_23 = 25;
        public const int REEL_SET_WILD_FREE_24 = 26;
        public const int REEL_SET_WILD_FREE_25 = 27;
        public const int REEL_SET_WILD_FREE_26 = 28;
        public const int REEL_SET_WILD_FREE_27 = 29;
        public const int REEL_SET_WILD_FREE_28 = 30;
        public const int REEL_SET_WILD_FREE_29 = 31;
        public const int REEL_SET_WILD_FREE_30 = 32;
        public const int REEL_SET_WILD_FREE_31 = 33;
        public const int REEL_SET_WILD_FREE_32 = 34;
        public const int REEL_SET_WILD_FREE_33 = 35;
        public const int REEL_SET_WILD_FREE_34 = 36;
        public const int REEL_SET_WILD_FREE_35 = 37;
        public const int REEL_SET_WILD_FREE_36 = 38;
        public const int REEL_SET_WILD_FREE_37 = 39;
        public const int REEL_SET_WILD_FREE_38 = 40;
        public const int REEL_SET_WILD_FREE_39 = 41;
        public const int REEL_SET_WILD_FREE_40 = 42;
        public const int REEL_SET_WILD_FREE_41 = 43;
        public const int REEL_SET_WILD_FREE_42 = 44;
        public const int REEL_SET_WILD_FREE_43 = 45;
        public const int REEL_SET_WILD_FREE_44 = 46;
        public const int REEL_SET_WILD_FREE_45 = 47;
        public const int REEL_SET_WILD_FREE_46 = 48;
        public const int REEL_SET_WILD_FREE_47 = 49;
        public const int REEL_SET_WILD_FREE_48 = 50;
        public const int REEL_SET_WILD_FREE_49 = 51;
        public const int REEL_SET_WILD_FREE_50 = 52;
        public const int REEL_SET_WILD_FREE_51 = 53;
        public const int REEL_SET_WILD_FREE_52 = 54;
        public const int REEL_SET_WILD_FREE_53 = 55;
        public const int REEL_SET_WILD_FREE_54 = 56;
        public const int REEL_SET_WILD_FREE_55 = 57;
        public const int REEL_SET_WILD_FREE_56 = 58;
        public const int REEL_SET_WILD_FREE_57 = 59;
        public const int REEL_SET_WILD_FREE_58 = 60;
        public const int REEL_SET_WILD_FREE_59 = 61;
        public const int REEL_SET_WILD_FREE_60 = 62;
        public const int REEL_SET_WILD_FREE_61 = 63;
        public const int REEL_SET_WILD_FREE_62 = 64;
        public const int REEL_SET_WILD_FREE_63 = 65;
        public const int REEL_SET_WILD_FREE_64 = 66;
        public const int REEL_SET_WILD_FREE_65 = 67;
        public const int REEL_SET_WILD_FREE_66 = 68;
        public const int REEL_SET_WILD_FREE_67 = 69;
        public const int REEL_SET_WILD_FREE_68 = 70;
        public const int REEL_SET_WILD_FREE_69 = 71;
        public const int REEL_SET_WILD_FREE_70 = 72;
        public const int REEL_SET_WILD_FREE_71 = 73;
        public const int REEL_SET_WILD_FREE_72 = 74;
        public const int REEL_SET_WILD_FREE_73 = 75;
        public const int REEL_SET_WILD_FREE_74 = 76;
        public const int REEL_SET_WILD_FREE_75 = 77;
        public const int REEL_SET_WILD_FREE_76 = 78;
        public const int REEL_SET_WILD_FREE_77 = 79;
        public const int REEL_SET_WILD_FREE_78 = 80;
        public const int REEL_SET_WILD_FREE_79 = 81;
        /// <summary>
        /// The last wild set is 82, which is REEL_SET_COUNT - 1.
        /// </summary>
        public const int REEL_SET_WILD_FREE_80 = 82;


        /// <summary>
        /// 83 is 2 plain sets plus 81 wild free sets. It must equal the number of reel keys the
        /// math model registers.
        /// </summary>
        public const int REEL_SET_COUNT = 83;

        /// <summary>
        /// This must stay equal to iNumberOfWildFreeReels in the math model; they are separate
        /// constants.
        /// </summary>
        public const int REEL_SET_WILD_FREE_COUNT = 81;
        #endregion

        #region  ** Dimensions
        /// <summary>
        /// The grid is 5 × 3, or 15 cells.
        /// </summary>
        public const int NUM_OF_REELS = 5;
        public const int NUM_OF_ROWS = 3;

        public const int NUM_OF_BANGUPS = 9;

        public const int NUM_OF_WHEEL_WEDGES = 10;

        public const int NUMBER_OF_INFO_TEXTS_BASE_GAME = 5;

        #endregion

        public const int MULTIPLIER_FOR_BIG_WIN_AMOUNTS = 50;

        #region Bonus Ids
        /// <summary>
        /// Bonus ids run from 1 to 9 with no gaps, and none of them uses 0.
        /// </summary>
        public const int FREE_SPINS_BONUS_ID = 1; //Non Interactive Bonuses..
        public const int FOAK_BONUS_ID = 2;
        public const int BIG_WIN_CELEBRATION_BONUS_ID = 3;
        public const int QUICK_HIT_BONUS_ID = 4;//Interactive Bonuses..
        public const int SUPER_WHEEL_BONUS_ID = 5;
        public const int X_FREE_GAME_BONUS_ID = 6;
        public const int WILD_FREE_GAME_BONUS_ID = 7;
        public const int X_PAYS_BONUS_ID = 8;
        public const int TALLY_BONUS_ID = 9;
        #endregion
        #region Bonus Substates

        /// <summary>
        /// -1 means the wheel bonus is not running. Values 0 to 5 follow the wheel order: the outer
        /// wheel spins and lands before the inner wheel, matching the order of the math model
        /// calls.
        /// </summary>
        public const int SUBSTATE_WHEELS_BONUS_NOT_ACTIVE = -1;

        public const int SUBSTATE_WHEELS_WAITING_FOR_INPUT = 0;
        public const int SUBSTATE_OUTER_WHEEL_SPINNING = 1;
        public const int SUBSTATE_OUTER_WHEEL_LANDED = 2;
        public const int SUBSTATE_INNER_WHEEL_SPINNING = 3;
        public const int SUBSTATE_INNER_WHEEL_LANDED = 4;
        public const int SUBSTATE_WHEELS_BONUS_FINISHED = 5;

        /// <summary>
        /// These are 7 and 8, so they do not collide with the wheel substates from -1 to 5.
        /// </summary>
        public const int SUBSTATE_XFREE_WAITING_FOR_INPUT = 7;
        public const int SUBSTATE_XFREE_WAITING_FOR_CONTINUE = 8;

        /// <summary>
        /// These reuse 0 and 1, which are also SUBSTATE_WHEELS_WAITING_FOR_INPUT and
        /// SUBSTATE_OUTER_WHEEL_SPINNING, so a substate value alone cannot tell these bonuses
        /// apart. Here waiting for continue comes before waiting for input, the reverse of the X
        /// free order.
        /// </summary>
        public const int SUBSTATE_WILDFREE_WAITING_FOR_CONTINUE = 0;
        public const int SUBSTATE_WILDFREE_WAITING_FOR_INPUT = 1;
        #endregion

        #region MOVIECLIP COORDS.
        /// <summary>
        /// Rectangle slots run from 0 to 19 with no gaps, and COORDS_COUNT is 20.
        /// </summary>
        public const int COORDS_BackgroundRect = 0;
        public const int COORDS_ReelPlateRect = 1;
        public const int COORDS_HelpScreenRect = 2;
        /// <summary>
        /// The reels are numbered in reverse: reel n is at 8 - n, so Reel2 is 6.
        /// </summary>
        public const int COORDS_Reel5 = 3;
        public const int COORDS_Reel4 = 4;
        public const int COORDS_Reel3 = 5;
        public const int COORDS_Reel2 = 6;
        public const int COORDS_Reel1 = 7;
        /// <summary>
        /// The hacked slots follow the same reverse order at 13 - n, five above the plain slot; for
        /// example, Reel2Hacked is 11.
        /// </summary>
        public const int COORDS_Reel5Hacked = 8;
        public const int COORDS_Reel4Hacked = 9;
        public const int COORDS_Reel3Hacked = 10;
        public const int COORDS_Reel2Hacked = 11;
        public const int COORDS_Reel1Hacked = 12;
        public const int COORDS_SymbolRect = 13;
        public const int COORDS_WheelRect = 14;
        public const int COORDS_WinstackRect = 15;
        public const int COORDS_CongratsRect = 16;
        public const int COORDS_CongratsTally = 17;
        public const int COORDS_QHJackpotTallyRect = 18;
        public const int COORDS_WFGTallyRect = 19;
        /// <summary>
        /// This is one more than the highest slot, 19, and must be raised if a slot is added.
        /// </summary>
        public const int COORDS_COUNT = 20;
        #endregion
        #region Super Wheel Cut Scene Last Frames.
        /// <summary>
        /// The loop start at frame 105 comes before the last frame at 149.
        /// </summary>
        public const int PRESS_TO_SPIN_SUPER_WHEEL_LASTFRAME = 149;
        public const int PRESS_TO_SPIN_SUPER_WHEEL_LOOPSTARTFRAME = 105;
        #endregion
        #region XFG and WFG Cutscenes
        /// <summary>
        /// XFG and WFG share loop start 61 but end at different frames, 129 and 119.
        /// </summary>
        public const int PRESS_TO_CONTINUE_XFG_LASTFRAME = 129;
        public const int PRESS_TO_CONTINUE_XFG_LOOPSTARTFRAME = 61;
        public const int PRESS_TO_CONTINUE_WFG_LASTFRAME = 119;
        public const int PRESS_TO_CONTINUE_WFG_LOOPSTARTFRAME = 61;
        #endregion

        #region LAYERS
        //CEL_5ofaKind_FG_Attach2
        public const int LAYERS_CEL_5ofaKind_FG_Attach2 = 1;//[0.txt]

        //CEL_5ofaKind_FG_Attach
        public const int LAYERS_CEL_5ofaKind_FG_Attach = 8;//[0.txt]

        //CEL_BigWin_FG_Attach
        public const int LAYERS_CEL_BigWin_FG_Attach = 1;//[0.txt]

        //CEL_QuickHit_Jackpot_FG_Attach2
        public const int LAYERS_CEL_QuickHit_Jackpot_FG_Attach2 = 0;//[0.txt]

        //CEL_QuickHit_Jackpot_FG_Attach
        public const int LAYERS_CEL_QuickHit_Jackpot_FG_Attach = 3;//[0.txt]
        /// <summary>
        /// In the Quick Hit jackpot clip, Attach is 3 and Attach3 is 4, next to it, while Attach2
        /// is 0.
        /// </summary>
        public const int LAYERS_CEL_QuickHit_Jackpot_FG_Attach3 = 4;//[0.txt]

        //CEL_WildRed_5_FG_Attach
        public const int LAYERS_CEL_WildRed_5_FG_Attach = 0;//[0.txt]
        /// <summary>
        /// In the WildRed clip, Attach is 0 and Attach2 is 1. These numbers recur in other clips
        /// because each index counts within its own clip.
        /// </summary>
        public const int LAYERS_CEL_WildRed_5_FG_Attach2 = 1;//[0.txt]

        //SYM_QuickHit_SYM_Attach
        public const int LAYERS_SYM_QuickHit_SYM_Attach = 0;//[0.txt]

        //CEL_Congrats_FG_Attach3
        public const int LAYERS_CEL_Congrats_FG_Attach3 = 0;//[0.txt]

        //BKG_ReelScreen_BKG_B
        public const int LAYERS_BKG_ReelScreen_BKG_B = 0;//[0.txt]

        //BKG_ReelScreen_BKG_C
        public const int LAYERS_BKG_ReelScreen_BKG_C = 1;//[0.txt]

        //BKG_ReelScreen_BKG_E
        public const int LAYERS_BKG_ReelScreen_BKG_E = 2;//[0.txt]

        //BKG_ReelScreen_BKG_G
        public const int LAYERS_BKG_ReelScreen_BKG_G = 3;//[0.txt]

        //BKG_ReelScreen_BKG_H
        public const int LAYERS_BKG_ReelScreen_BKG_H = 4;//[0.txt]

        //BKG_ReelScreen_BKG_A
        public const int LAYERS_BKG_ReelScreen_BKG_A = 5;//[0.txt]

        //BKG_ReelScreen_BKG_D
        public const int LAYERS_BKG_ReelScreen_BKG_D = 6;//[0.txt]

        //BKG_ReelScreen_BKG_F
        public const int LAYERS_BKG_ReelScreen_BKG_F = 7;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Blue_0
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Blue_0 = 10;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Purple_0
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Purple_0 = 11;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Red_0
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Red_0 = 12;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Blue_1
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Blue_1 = 13;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Purple_1
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Purple_1 = 14;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Red_1
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Red_1 = 15;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Blue_2
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Blue_2 = 16;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Purple_2
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Purple_2 = 17;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Red_2
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Red_2 = 18;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Blue_3
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Blue_3 = 19;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Purple_3
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Purple_3 = 20;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Red_3
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Red_3 = 21;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Blue_4
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Blue_4 = 22;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Purple_4
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Purple_4 = 23;//[0.txt]

        //BKG_ReelScreen_BKG_ReelBack_Red_4
        public const int LAYERS_BKG_ReelScreen_BKG_ReelBack_Red_4 = 24;//[0.txt]

        //FG_WheelFrame_Pointer_Wheel_Frame_Pointer2Highlight
        public const int LAYERS_FG_WheelFrame_Pointer_Wheel_Frame_Pointer2Highlight = 1;//[0.txt]

        //FG_WheelFrame_Pointer_Wheel_Frame_Pointer1Highlight
        public const int LAYERS_FG_WheelFrame_Pointer_Wheel_Frame_Pointer1Highlight = 2;//[0.txt]

        //INFOTXT_FGX_Numbers_INFOTXT_2X
        public const int LAYERS_INFOTXT_FGX_Numbers_INFOTXT_2X = 0;//[0.txt]

        //INFOTXT_FGX_Numbers1_INFOTXT_2X
        public const int LAYERS_INFOTXT_FGX_Numbers1_INFOTXT_2X = 1;//[0.txt]

        //INFOTXT_FGX_Numbers_INFOTXT_3X
        public const int LAYERS_INFOTXT_FGX_Numbers_INFOTXT_3X = 2;//[0.txt]

        //INFOTXT_FGX_Numbers1_INFOTXT_3X
        public const int LAYERS_INFOTXT_FGX_Numbers1_INFOTXT_3X = 3;//[0.txt]

        //INFOTXT_FGX_Numbers_INFOTXT_5X
        public const int LAYERS_INFOTXT_FGX_Numbers_INFOTXT_5X = 4;//[0.txt]

        //INFOTXT_FGX_Numbers1_INFOTXT_5X
        public const int LAYERS_INFOTXT_FGX_Numbers1_INFOTXT_5X = 5;//[0.txt]

        //INFOTXT_SW_BonusAwarded_FG_Attach
        public const int LAYERS_INFOTXT_SW_BonusAwarded_FG_Attach = 0;//[0.txt]

        //INFOTXT_AllPays_FG_Attach
        public const int LAYERS_INFOTXT_AllPays_FG_Attach = 0;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_25X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_25X = 3;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_25X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_25X = 4;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_15X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_15X = 5;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_15X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_15X = 6;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_12X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_12X = 7;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_12X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_12X = 8;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_10X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_10X = 9;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_10X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_10X = 10;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_7X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_7X = 11;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_7X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_7X = 12;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_5X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_5X = 13;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_5X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_5X = 14;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_4X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_4X = 15;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_4X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_4X = 16;//[0.txt]

        //INFOTXT_AllPays_INFOTXT_3X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT_3X = 17;//[0.txt]

        //INFOTXT_AllPays_INFOTXT2_3X
        public const int LAYERS_INFOTXT_AllPays_INFOTXT2_3X = 18;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT_9
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT_9 = 3;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT1_9
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT1_9 = 4;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT_8
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT_8 = 5;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT1_8
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT1_8 = 6;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT_7
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT_7 = 7;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT1_7
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT1_7 = 8;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT_6
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT_6 = 9;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT1_6
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT1_6 = 10;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT_5
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT_5 = 11;//[0.txt]

        //INFOTXT_QuickHit_INFOTXT1_5
        public const int LAYERS_INFOTXT_QuickHit_INFOTXT1_5 = 12;//[0.txt]

        //BKG_ReelScreen_BKG_Winstack
        public const int LAYERS_BKG_ReelScreen_BKG_Winstack = 8;//[0.txt]

        //BKG_ReelScreen_BKG_Winstack1
        public const int LAYERS_BKG_ReelScreen_BKG_Winstack1 = 9;//[0.txt]

        #endregion
    }
}
