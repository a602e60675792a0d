/*
 * Shared integer codes for the game: reel and symbol ids, the board tile codes that the math
 * model's move walk switches on, the board sections, the dice board substates, screen rectangle
 * indexes and drawing layer indexes for each board layout. The class holds only constants, so
 * callers read them through the type name and nothing here keeps state. Most groups follow a
 * pattern where a COUNT entry is one past the highest index in its group. Values within a group
 * must stay distinct because code compares against them directly.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	/// <summary>
	/// Every member is a compile-time constant, so its value is copied into each caller when that
	/// caller is compiled, and changing one means rebuilding those callers too.
	/// </summary>
	public class TripleGoldenCherriesWithSprinklesOnTopSlotEnums
	{
		/// <summary>
		/// The three reels match the three per-reel rectangles COORDS_Reel_01 to COORDS_Reel_03
		/// below.
		/// </summary>
		public const int NUM_OF_REELS = 3;
		public const int NUM_OF_ROWS = 5;
		public const int NUM_OF_STOPS = 22;
		/// <summary>
		/// With REELSET_COUNT 1, REELSET_BASE is the only valid reel set index.
		/// </summary>
		public const int REELSET_BASE = 0;
		public const int REELSET_COUNT = 1;
		/// <summary>
		/// Symbol ids run from 0 to 11 with no gaps, so each id can serve directly as an array
		/// index.
		/// </summary>
		public const int SYMBOL_WILD3X = 0;
		public const int SYMBOL_SEV_5X = 1;
		public const int SYMBOL_SEV_2X = 2;
		public const int SYMBOL_SEV = 3;
		public const int SYMBOL_BAR3_2X = 4;
		public const int SYMBOL_BAR3 = 5;
		public const int SYMBOL_BAR2_2X = 6;
		public const int SYMBOL_BAR2 = 7;
		public const int SYMBOL_BAR1_2X = 8;
		public const int SYMBOL_BAR1 = 9;
		public const int SYMBOL_BONUS = 10;
		public const int SYMBOL_BLANK = 11;
		/// <summary>
		/// One past SYMBOL_BLANK, so arrays sized by it have a slot for every symbol id above.
		/// </summary>
		public const int SYMBOL_COUNT = 12;

		// Board Tile identify codes. Add the section colour index in this sheet to get the non-junction tiles
		// These should match the bet line index order

		public const int BOARD_COLLECT = -1;
		/// <summary>
		/// GetMoveList matches the three negative codes as junction, question mark and collect; any
		/// other tile value falls to its default branch and is paid as that move's prize, except
		/// 100, which ends the round. Keeping these codes negative keeps them clear of the prize
		/// values.
		/// </summary>
		public const int BOARD_JUNCTION = -2;
		/// <summary>
		/// A node carrying this code is cast to ChoiceNode in GetMoveList, just as a junction code
		/// node is cast to JunctionNode, so the board data must pair each code with the matching
		/// node type.
		/// </summary>
		public const int BOARD_QUESTION_MARK = -3;
		/// <summary>
		/// The eight section indexes run 0 to 7, and each series in the trailing comments steps by
		/// eight. A value taken modulo 8 therefore returns its section: 27 % 8 = 3, the purple
		/// section. These are doubles while the tile codes above are ints.
		/// </summary>
		public const double BOARD_SECTION_BLUE = 0; // 0 8 16 24 32
		public const double BOARD_SECTION_RED = 1; // 1 9 17 25 33
		public const double BOARD_SECTION_PINK = 2; // 2 10 18 26 34
		public const double BOARD_SECTION_PURPLE = 3; // 3 11 19 27 35
		public const double BOARD_SECTION_GREEN = 4; // 4 12 20 28 36
		public const double BOARD_SECTION_LIGHT_BLUE = 5; // 5 13 21 29 37
		public const double BOARD_SECTION_MAGENTA = 6; // 6 14 22 30 38
		public const double BOARD_SECTION_YELLOW = 7; // 7 15 23 31 39

		/// <summary>
		/// Its value is one above the 100 tile value that GetMoveList treats as the round's end, so
		/// the two cannot be confused.
		/// </summary>
		public const int BONUS_BOARD = 101;

		// Dice Board substates

		public const int SUBSTATE_INVALID = -1;										
		/// <summary>
		/// The board substates are consecutive from 122 to 136, fifteen values, and
		/// SUBSTATE_INVALID at -1 lies outside that range. A new substate added at 137 keeps the
		/// existing values unchanged.
		/// </summary>
		public const int SUBSTATE_BOARD_APPEAR = 122;								
		public const int SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT = 123;					
		public const int SUBSTATE_BOARD_MOVE_PREP = 124;							
		public const int SUBSTATE_BOARD_MOVE = 125;									
		public const int SUBSTATE_BOARD_JUNCTION_SETUP = 126;						
		public const int SUBSTATE_BOARD_JUNCTION_FLASHING = 127;					
		public const int SUBSTATE_BOARD_EVALUATE = 128;								
		public const int SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP = 129;			
		public const int SUBSTATE_BOARD_COLLECT_OR_CONTINUE_ANIMATION = 130;		
		public const int SUBSTATE_BOARD_TRANS_OUT_TALLY = 131;						
		public const int SUBSTATE_BOARD_TRANS_OUT_BOARD_DISAPPEAR = 132;			
		public const int SUBSTATE_BOARD_PRESS_TO_SPIN_APPEAR = 133;					
		public const int SUBSTATE_BOARD_DICE_APPEAR = 134;							
		public const int SUBSTATE_BOARD_DICE_ROLL = 135;							
		public const int SUBSTATE_BOARD_DICE_DISAPPEAR = 136;						

		/// <summary>
		/// Rectangle indexes run 0 to 7 with no gaps, and COORDS_COUNT is one past the last.
		/// </summary>
		public const int COORDS_WorldMidRect = 0;	// This is the rect reference always in worldMid
		public const int COORDS_ReelPlate = 1;
		public const int COORDS_Reel_01 = 2;
		public const int COORDS_Reel_02 = 3;
		public const int COORDS_Reel_03 = 4;
		public const int COORDS_Reel_All = 5;
		public const int COORDS_BlankSampleSymbol = 6;
		public const int COORDS_Board_DiceCenterRect = 7;
		/// <summary>
		/// Raise this along with any new rectangle index so arrays sized by it still have room.
		/// </summary>
		public const int COORDS_COUNT = 8;

		// Board layout layer setting

		public const int LAYERS_BoardLayout_Board_Board_BlueS = 16;
		public const int LAYERS_BoardLayout_Board_Board_GreenS = 17;
		public const int LAYERS_BoardLayout_Board_Board_LightBlueS = 18;
		public const int LAYERS_BoardLayout_Board_Board_PinkS = 19;
		public const int LAYERS_BoardLayout_Board_Board_PurpleS = 20;
		public const int LAYERS_BoardLayout_Board_Board_RedS = 21;
		public const int LAYERS_BoardLayout_Board_Board_YellowS = 22;
		public const int LAYERS_BoardLayout_Board_Board_DarkPurpleS = 23;
		/// <summary>
		/// Highlight n sits at layer 93 minus n. Highlight_69 is at 24 and Highlight_1 is at 92, so
		/// the numbering runs downward as the layer rises.
		/// </summary>
		public const int LAYERS_BoardLayout_Board_Board_Highlight_69 = 24;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_68 = 25;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_67 = 26;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_66 = 27;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_65 = 28;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_64 = 29;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_63 = 30;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_62 = 31;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_61 = 32;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_60 = 33;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_59 = 34;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_58 = 35;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_57 = 36;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_56 = 37;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_55 = 38;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_54 = 39;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_53 = 40;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_52 = 41;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_51 = 42;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_50 = 43;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_49 = 44;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_48 = 45;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_47 = 46;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_46 = 47;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_45 = 48;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_44 = 49;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_43 = 50;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_42 = 51;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_41 = 52;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_40 = 53;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_39 = 54;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_38 = 55;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_37 = 56;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_36 = 57;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_35 = 58;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_34 = 59;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_33 = 60;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_32 = 61;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_31 = 62;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_30 = 63;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_29 = 64;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_28 = 65;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_27 = 66;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_26 = 67;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_25 = 68;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_24 = 69;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_23 = 70;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_22 = 71;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_21 = 72;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_20 = 73;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_19 = 74;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_18 = 75;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_17 = 76;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_16 = 77;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_15 = 78;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_14 = 79;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_13 = 80;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_12 = 81;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_11 = 82;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_10 = 83;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_9 = 84;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_8 = 85;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_7 = 86;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_6 = 87;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_5 = 88;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_4 = 89;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_3 = 90;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_2 = 91;
		public const int LAYERS_BoardLayout_Board_Board_Highlight_1 = 92;
		/// <summary>
		/// Junction n sits at layer 103 minus n, so Junction_5 is at 98 and Junction_1 at 102.
		/// Layers 93 to 97 are left without a name.
		/// </summary>
		public const int LAYERS_BoardLayout_Board_Board_Junction_5 = 98;
		public const int LAYERS_BoardLayout_Board_Board_Junction_4 = 99;
		public const int LAYERS_BoardLayout_Board_Board_Junction_3 = 100;
		public const int LAYERS_BoardLayout_Board_Board_Junction_2 = 101;
		public const int LAYERS_BoardLayout_Board_Board_Junction_1 = 102;
		/// <summary>
		/// Junction shadow n sits at layer 108 minus n, so Shadow_5 is at 103 and Shadow_1 at 107,
		/// directly after the junctions.
		/// </summary>
		public const int LAYERS_BoardLayout_Board_Board_Junction_Shadow_5 = 103;
		public const int LAYERS_BoardLayout_Board_Board_Junction_Shadow_4 = 104;
		public const int LAYERS_BoardLayout_Board_Board_Junction_Shadow_3 = 105;
		public const int LAYERS_BoardLayout_Board_Board_Junction_Shadow_2 = 106;
		public const int LAYERS_BoardLayout_Board_Board_Junction_Shadow_1 = 107;
		public const int LAYERS_BoardLayout_Board_Board_Jackpot_Highlight = 108;
		/// <summary>
		/// Layers 109, 110 and 112 have no name in this group.
		/// </summary>
		public const int LAYERS_BoardLayout_Board_ATTACH_TripleGoldenCherriesWinFont = 111;
		public const int LAYERS_BoardLayout_Board_Board_Arrow_Blur = 113;
		public const int LAYERS_BoardLayout_Board_Board_Arrow_Shadow = 114;
		/// <summary>
		/// One past Board_Arrow_Shadow at 114, giving the Board layout 115 layers in total.
		/// </summary>
		public const int LAYERS_BoardLayout_Board_COUNT = 115;
		/// <summary>
		/// In this layout Bkg_03 takes layer 0 and Bkg_01 takes layer 2, the reverse of the
		/// PressToSpin layout below.
		/// </summary>
		public const int LAYERS_BoardLayout_CollectBoard_SmallBoard_Bkg_03 = 0;
		public const int LAYERS_BoardLayout_CollectBoard_SmallBoard_Bkg_02 = 1;
		public const int LAYERS_BoardLayout_CollectBoard_SmallBoard_Bkg_01 = 2;
		public const int LAYERS_BoardLayout_CollectBoard_Board_CollectHighlight = 7;
		public const int LAYERS_BoardLayout_CollectBoard_Board_CollectShadow = 8;
		public const int LAYERS_BoardLayout_CollectBoard_Board_ContinueHighlight = 10;
		public const int LAYERS_BoardLayout_CollectBoard_Board_ContinueShadow = 11;
		/// <summary>
		/// One past the highest named CollectBoard layer at 11; layers 3 to 6, 9, 12 and 13 have no
		/// name.
		/// </summary>
		public const int LAYERS_BoardLayout_CollectBoard_COUNT = 14;
		public const int LAYERS_BoardLayout_DiceBoard_SmallBoard_Bkg_03 = 0;
		public const int LAYERS_BoardLayout_DiceBoard_SmallBoard_Bkg_02 = 1;
		public const int LAYERS_BoardLayout_DiceBoard_SmallBoard_Bkg_01 = 2;
		/// <summary>
		/// Die shadow k sits at layer 3k + 3, so shadows 1 to 6 fall on 6, 9, 12, 15, 18 and 21.
		/// </summary>
		public const int LAYERS_BoardLayout_DiceBoard_Board_Die_Shadow_1 = 6;
		public const int LAYERS_BoardLayout_DiceBoard_Board_Die_Shadow_2 = 9;
		public const int LAYERS_BoardLayout_DiceBoard_Board_Die_Shadow_3 = 12;
		public const int LAYERS_BoardLayout_DiceBoard_Board_Die_Shadow_4 = 15;
		public const int LAYERS_BoardLayout_DiceBoard_Board_Die_Shadow_5 = 18;
		public const int LAYERS_BoardLayout_DiceBoard_Board_Die_Shadow_6 = 21;
		/// <summary>
		/// One past Die_Shadow_6 at 21.
		/// </summary>
		public const int LAYERS_BoardLayout_DiceBoard_COUNT = 22;
		/// <summary>
		/// Only this layout numbers its backgrounds upward, with Bkg_01 at 0 and Bkg_03 at 2.
		/// </summary>
		public const int LAYERS_BoardLayout_PressToSpin_SmallBoard_Bkg_01 = 0;
		public const int LAYERS_BoardLayout_PressToSpin_SmallBoard_Bkg_02 = 1;
		public const int LAYERS_BoardLayout_PressToSpin_SmallBoard_Bkg_03 = 2;
		/// <summary>
		/// Layers 3 to 14 carry no name here, yet the count still covers them.
		/// </summary>
		public const int LAYERS_BoardLayout_PressToSpin_COUNT = 15;
		public const int LAYERS_BoardLayout_Tally_SmallBoard_Bkg_03 = 0;
		public const int LAYERS_BoardLayout_Tally_SmallBoard_Bkg_02 = 1;
		public const int LAYERS_BoardLayout_Tally_SmallBoard_Bkg_01 = 2;
		/// <summary>
		/// The Tally and Board layouts each name a win font layer, at 12 here and 111 in the Board
		/// layout.
		/// </summary>
		public const int LAYERS_BoardLayout_Tally_ATTACH_TripleGoldenCherriesWinFont = 12;
		/// <summary>
		/// One past the highest Tally layer, so layer 13 is counted but has no name.
		/// </summary>
		public const int LAYERS_BoardLayout_Tally_COUNT = 14;
		
		/// <summary>
		/// The constants are static by nature, so an instance adds nothing when reading them.
		/// </summary>
		public TripleGoldenCherriesWithSprinklesOnTopSlotEnums()
		{
		}
	}
}
