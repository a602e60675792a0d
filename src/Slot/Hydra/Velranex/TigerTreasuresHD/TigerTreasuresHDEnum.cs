//==============================================================================
// This class declares game constants.
//==============================================================================
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    /// <summary>
    /// Holds only integer constants. Several groups line up with the math class in this document,
    /// which uses 0 and 1 for the main and free reel sets and maps card colours 0..4 to coloured
    /// wild ids.
    /// </summary>
    public class TigerTreasuresHDEnum
    {
        //----------------------------------------------------------------------
        //
        //  Bonus Id
        //
        //----------------------------------------------------------------------
        public const int BONUS_PICKEM 			= 91;
        /// <summary>
        /// Bonus ids run consecutively from 91 to 99, so subtracting BONUS_PICKEM gives a
        /// zero-based index 0..8; for example BONUS_TALLY gives 94 - 91 = 3.
        /// </summary>
        public const int BONUS_FREE_SPINS 		= 92;
        public const int BONUS_RETRIGGER 		= 93;
        public const int BONUS_TALLY 			= 94;
        public const int BONUS_TRANS_OUT 		= 95;
        public const int BONUS_TIGER_ROAR 		= 96;
        public const int BONUS_FIVE_OF_A_KIND 	= 97;
        public const int BONUS_WILD_MULT 		= 98;
        public const int BONUS_MUSIC_SYNC 		= 99;
        //----------------------------------------------------------------------
        // 
        // Symbol IDs &IDs for accessing arrays in games that have indexed reel symbols.
        //
        // Wild (A)  5 of of Kind
        // Wild (B/C) Text
        // Norm (D) 5 of of kind
        // Norm (E/F/G)
        // 
        //----------------------------------------------------------------------
        public const int SYMBOL_WILD            = 0;
        /// <summary>
        /// Ids 0 through 12 are the main-strip symbols, wild through bonus, and SYMBOL_COUNT_MAIN
        /// counts exactly these 13.
        /// </summary>
        public const int SYMBOL_ELEPHANT        = 1;
        public const int SYMBOL_CAMEL           = 2;
        public const int SYMBOL_TREASURE        = 3;
        public const int SYMBOL_LOTUS           = 4;
        public const int SYMBOL_PEACOCK         = 5;
        public const int SYMBOL_ACE             = 6;
        public const int SYMBOL_KING            = 7;
        public const int SYMBOL_QUEEN           = 8;
        public const int SYMBOL_JACK            = 9;
        public const int SYMBOL_TEN             = 10;
        public const int SYMBOL_NINE            = 11;
        public const int SYMBOL_BONUS           = 12;
        /// <summary>
        /// Coloured wilds come in blocks of four, a base id followed by its A, B and C ids,
        /// starting at 13 and stepping by 4 in the order green, purple, blue, red, yellow.
        /// </summary>
        public const int SYMBOL_WILD_GREEN      = 13;
        public const int SYMBOL_WILD_GREEN_A    = 14;
        public const int SYMBOL_WILD_GREEN_B    = 15;
        public const int SYMBOL_WILD_GREEN_C    = 16;
        /// <summary>
        /// Purple base 17 is 13 + 4 * CARD_PRUPLE. Every block base follows 13 + 4 * card, which is
        /// the value SetGenericFreeSpinWild in the math class assigns for each card.
        /// </summary>
        public const int SYMBOL_WILD_PURPLE     = 17;
        public const int SYMBOL_WILD_PURPLE_A   = 18;
        public const int SYMBOL_WILD_PURPLE_B   = 19;
        public const int SYMBOL_WILD_PURPLE_C   = 20;      
        public const int SYMBOL_WILD_BLUE       = 21;
        public const int SYMBOL_WILD_BLUE_A     = 22;
        public const int SYMBOL_WILD_BLUE_B     = 23;
        public const int SYMBOL_WILD_BLUE_C     = 24;
        public const int SYMBOL_WILD_RED        = 25;
        public const int SYMBOL_WILD_RED_A      = 26;
        public const int SYMBOL_WILD_RED_B      = 27;
        public const int SYMBOL_WILD_RED_C      = 28;
        /// <summary>
        /// Yellow pairs with CARD_ORANGE: 13 + 4 * 4 = 29, the id the math class gives for card 4.
        /// </summary>
        public const int SYMBOL_WILD_YELLOW     = 29;
        public const int SYMBOL_WILD_YELLOW_A   = 30;
        public const int SYMBOL_WILD_YELLOW_B   = 31;
        public const int SYMBOL_WILD_YELLOW_C   = 32;
        /// <summary>
        /// One more than the highest id, 32, so it can size arrays indexed by any symbol id.
        /// </summary>
        public const int SYMBOL_COUNT           = 33;
        /// <summary>
        /// Counts only ids 0..12, so an array sized by it cannot be indexed with a coloured wild
        /// id.
        /// </summary>
        public const int SYMBOL_COUNT_MAIN      = 13;
		
        /// <summary>
        /// Evaluates to 44 at compile time.
        /// </summary>
        public const int ART_SYMBOL_COUNT       = 13 + 31; // Each character is uniqu on the main strip but the art only uses 13 + 2 sets of 15 symbols
        /// <summary>
        /// With 44 art entries, indexes offset from 32 leave 44 - 32 = 12 slots; for example id 35
        /// minus 32 gives art index 3.
        /// </summary>
        public const int ART_FG_OFFSET          = 32;     // create a zero based index ( ie 32..43 -> 0..11 ) for accessing art asset arrays
        //----------------------------------------------------------------------
        // freeSpinColorPickList - the four colors available for freespin selection
        //----------------------------------------------------------------------
        public const int CARD_GREEN             = 0;
        /// <summary>
        /// The card order green, purple, blue, red, orange matches the colour order of the wild
        /// blocks and of most per-colour groups below, so one card index can select from each of
        /// them.
        /// </summary>
        public const int CARD_PRUPLE            = 1;
        public const int CARD_BLUE              = 2;
        public const int CARD_RED               = 3;
        public const int CARD_ORANGE            = 4;
        /// <summary>
        /// Five cards, matching the five entries the math class reads into nFreeSpins and
        /// pwtMultipliers; GetFSCountFromCardColor and GetFreeSpinMultiplier index those arrays
        /// directly by card value.
        /// </summary>
        public const int CARD_COUNT             = 5;
        //----------------------------------------------------------------------
        //
        // Enumerations for reel_strips arrays
        //
        //                      wild, bonus, A, Q, K, J, 10, 00
        // 
        // see slot.cpp for indicies
        //----------------------------------------------------------------------
        // Are mapped in numberic value matching their indices
        //----------------------------------------------------------------------
        public const int REEL_SET_MAIN  = 0;
        /// <summary>
        /// The math class picks reel set 1 when free spins are active and 0 otherwise, and loads
        /// the sets from the "Main" and "Free" reel tables in that order.
        /// </summary>
        public const int REEL_SET_FREE  = 1;
        /// <summary>
        /// Two sets, matching the outer length of iReelProbs and iReelProbsCopy in the math class.
        /// </summary>
        public const int REEL_SET_COUNT = 2;
        /// <summary>
        /// Five reels, the count that the reel frame and clip rect COORDS ids below each cover.
        /// </summary>
        public const int REELS_COUNT    = 5;
        /// <summary>
        /// Effect ids run from 0 to 39 without gaps.
        /// </summary>
        public const int AECOMP_FIVEOFKIND          = 0;
        public const int AECOMP_WILD_TEXT           = 1;
        public const int AECOMP_TIGERSKIN           = 2;
        /// <summary>
        /// Multiplier effects come three per colour in card order, each set starting at 3 + 3 *
        /// card: green at 3, purple at 6, blue at 9, red at 12 and yellow at 15.
        /// </summary>
        public const int AECOMP_GREEN_2X            = 3;
        public const int AECOMP_GREEN_3X            = 4;
        public const int AECOMP_GREEN_5X            = 5;
        public const int AECOMP_PURPLE_3X           = 6;
        public const int AECOMP_PURPLE_5X           = 7;
        public const int AECOMP_PURPLE_8X           = 8;
        public const int AECOMP_BLUE_X5             = 9;
        public const int AECOMP_BLUE_X8             = 10;
        public const int AECOMP_BLUE_X10            = 11;
        public const int AECOMP_RED_X8              = 12;
        public const int AECOMP_RED_X10             = 13;
        public const int AECOMP_RED_X15             = 14;
        public const int AECOMP_YELLOW_X10          = 15;
        public const int AECOMP_YELLOW_X15          = 16;
        public const int AECOMP_YELLOW_X30          = 17;
        public const int AECOMP_FS_PULSE            = 18;
        public const int AECOMP_SYM_BONUS           = 19;
        /// <summary>
        /// Per-colour symbol sets of five follow in card order, so each entry is its set start plus
        /// the card: wild starts at 20, pick at 25, pulse at 30 and free-spin select background at
        /// 35. For example, the red pick is 25 + 3 = 28.
        /// </summary>
        public const int AECOMP_SYM_WILD_GREEN      = 20;
        public const int AECOMP_SYM_WILD_PURPLE     = 21;
        public const int AECOMP_SYM_WILD_BLUE       = 22;
        public const int AECOMP_SYM_WILD_RED        = 23;
        public const int AECOMP_SYM_WILD_YELLOW     = 24;
        public const int AECOMP_SYM_PICK_GREEN      = 25;
        public const int AECOMP_SYM_PICK_PURPLE     = 26;
        public const int AECOMP_SYM_PICK_BLUE       = 27;
        public const int AECOMP_SYM_PICK_RED        = 28;
        public const int AECOMP_SYM_PICK_YELLOW     = 29;
        public const int AECOMP_SYM_PULSE_GREEN     = 30;
        public const int AECOMP_SYM_PULSE_PURPLE    = 31;
        public const int AECOMP_SYM_PULSE_BLUE      = 32;
        public const int AECOMP_SYM_PULSE_RED       = 33;
        public const int AECOMP_SYM_PULSE_YELLOW    = 34;
        public const int AECOMP_FS_SELECT_GREEN_BG  = 35;
        public const int AECOMP_FS_SELECT_PURPLE_BG = 36;
        public const int AECOMP_FS_SELECT_BLUE_BG   = 37;
        public const int AECOMP_FS_SELECT_RED_BG    = 38;
        public const int AECOMP_FS_SELECT_YELLOW_BG = 39;
        /// <summary>
        /// One more than the highest id, 39.
        /// </summary>
        public const int AECOMP_COUNT_ALL           = 40;
        /// <summary>
        /// Equals the count of ids 0..24, ending with AECOMP_SYM_WILD_YELLOW, so an array of this
        /// size holds everything up to the wild symbol set but none of the pick, pulse or select
        /// ids.
        /// </summary>
        public const int AECOMP_COUNT_ARRAY         = 25;
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        public const int COORDS_PLT_XX_Back_L0 															= 0; //G
        /// <summary>
        /// COORDS ids run from 0 to 104 without gaps. The four coloured L0 backs are ordered red,
        /// blue, purple, green, the reverse of card order, so they cannot be reached by adding a
        /// card index to one base.
        /// </summary>
        public const int COORDS_PLT_FS_Back_L0_Red 														= 1; //G
        public const int COORDS_PLT_FS_Back_L0_Blue 													= 2; //G
        public const int COORDS_PLT_FS_Back_L0_Purple 													= 3; //G
        public const int COORDS_PLT_FS_Back_L0_Green 													= 4; //G
        public const int COORDS_TRN_FS_Back_TigerSkin 													= 5; //G					
        public const int COORDS_PLT_FS_Back_L1_Gradient 												= 6; //G
        public const int COORDS_PLT_XX_Back_L2_Texture 													= 7; //G				
        /// <summary>
        /// Numbered textures follow RPnn = 6 + nn, so RP02 is 8 and RP40 is 46; the unnumbered
        /// texture takes 7.
        /// </summary>
        public const int COORDS_PLT_XX_Back_L2_Texture_RP02 											= 8; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP03 											= 9; //G														
        public const int COORDS_PLT_XX_Back_L2_Texture_RP04 											= 10; //G						
        public const int COORDS_PLT_XX_Back_L2_Texture_RP05 											= 11; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP06 											= 12; //G						
        public const int COORDS_PLT_XX_Back_L2_Texture_RP07 											= 13; //G
        public const int COORDS_PLT_XX_Back_L2_Texture_RP08 											= 14; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP09 											= 15; //G
        public const int COORDS_PLT_XX_Back_L2_Texture_RP10 											= 16; //G	
        public const int COORDS_PLT_XX_Back_L2_Texture_RP11 											= 17; //G											
        public const int COORDS_PLT_XX_Back_L2_Texture_RP12 											= 18; //G												
        public const int COORDS_PLT_XX_Back_L2_Texture_RP13 											= 19; //G										
        public const int COORDS_PLT_XX_Back_L2_Texture_RP14 											= 20; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP15 											= 21; //G															
        public const int COORDS_PLT_XX_Back_L2_Texture_RP16 											= 22; //G															
        public const int COORDS_PLT_XX_Back_L2_Texture_RP17 											= 23; //G																																														
        public const int COORDS_PLT_XX_Back_L2_Texture_RP18 											= 24; //G																						
        public const int COORDS_PLT_XX_Back_L2_Texture_RP19 											= 25; //G
        public const int COORDS_PLT_XX_Back_L2_Texture_RP20 											= 26; //G										
        public const int COORDS_PLT_XX_Back_L2_Texture_RP21 											= 27; //G
        public const int COORDS_PLT_XX_Back_L2_Texture_RP22 											= 28; //G						
        public const int COORDS_PLT_XX_Back_L2_Texture_RP23 											= 29; //G										
        public const int COORDS_PLT_XX_Back_L2_Texture_RP24 											= 30; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP25 											= 31; //G
        public const int COORDS_PLT_XX_Back_L2_Texture_RP26 											= 32; //G	
        public const int COORDS_PLT_XX_Back_L2_Texture_RP27 											= 33; //G					
        public const int COORDS_PLT_XX_Back_L2_Texture_RP28 											= 34; //G												
        public const int COORDS_PLT_XX_Back_L2_Texture_RP29 											= 35; //G	
        public const int COORDS_PLT_XX_Back_L2_Texture_RP30 											= 36; //G								
        public const int COORDS_PLT_XX_Back_L2_Texture_RP31 											= 37; //G											
        public const int COORDS_PLT_XX_Back_L2_Texture_RP32 											= 38; //G								
        public const int COORDS_PLT_XX_Back_L2_Texture_RP33 											= 39; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP34 											= 40; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP35 											= 41; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP36 											= 42; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP37 											= 43; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP38 											= 44; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP39 											= 45; //G							
        public const int COORDS_PLT_XX_Back_L2_Texture_RP40 											= 46; //G							
        /// <summary>
        /// Back layers L3 and L4 follow the textures in layer order: two treasure graphics at
        /// 47..48 and four scroll graphics at 49..52.
        /// </summary>
        public const int COORDS_FRM_FS_Back_L3_Treasure_01 												= 47; //G					
        public const int COORDS_FRM_FS_Back_L3_Treasure_02 												= 48; //G
        public const int COORDS_FRM_FS_Back_L4_ScrollGraphic_01 										= 49; //G
        public const int COORDS_FRM_FS_Back_L4_ScrollGraphic_02 										= 50; //G
        public const int COORDS_FRM_FS_Back_L4_ScrollGraphic_03 										= 51; //G
        public const int COORDS_FRN_FS_Back_L4_ScrollGraphic_04 										= 52; //G
        /// <summary>
        /// Border pieces take 53..60: two top-bottom and two left-right pieces, then four corners
        /// at 57..60.
        /// </summary>
        public const int COORDS_FRM_XX_Brdr_L5_TopBottom_1 												= 53; //G
        public const int COORDS_FRM_XX_Brdr_L5_LeftRight_2 												= 54; //G
        public const int COORDS_FRM_XX_Brdr_L5_TopBottom_3 												= 55; //G
        public const int COORDS_FRM_XX_Brdr_L6_LeftRight_4 												= 56; //G
        public const int COORDS_FRM_XX_Brdr_L6_Corner_01 												= 57; //G
        public const int COORDS_FRM_XX_Brdr_L6_Corner_02 												= 58; //G
        public const int COORDS_FRM_XX_Brdr_L6_Corner_03 												= 59; //G
        public const int COORDS_FRM_XX_Brdr_L6_Corner_04 												= 60; //G
        /// <summary>
        /// Here _2 comes before _1, so these two ids are not in the order of their suffixes.
        /// </summary>
        public const int COORDS_FRM_XX_Text_L7_243Ways_2 												= 61; //G
        public const int COORDS_FRM_XX_Text_L7_243Ways_1 												= 62; //G
        public const int COORDS_FRM_BG_Brdr_L7_Logo 													= 63; //G
        /// <summary>
        /// Reel frame n is 63 + n, and its clip rect is that value plus REELS_COUNT; for example,
        /// reel 3 has frame 66 and clip 71.
        /// </summary>
        public const int COORDS_FRM_XX_Reel_L7_Reel_01 													= 64; //G
        public const int COORDS_FRM_XX_Reel_L7_Reel_02 													= 65; //G
        public const int COORDS_FRM_XX_Reel_L7_Reel_03 													= 66; //G
        public const int COORDS_FRM_XX_Reel_L7_Reel_04 													= 67; //G
        public const int COORDS_FRM_XX_Reel_L7_Reel_05 													= 68; //G
        public const int COORDS_Reel_ClipRect_01 														= 69; //G
        public const int COORDS_Reel_ClipRect_02														= 70; //G
        public const int COORDS_Reel_ClipRect_03														= 71; //G
        public const int COORDS_Reel_ClipRect_04														= 72; //G
        public const int COORDS_Reel_ClipRect_05 														= 73; //G
        public const int COORDS_FRM_FS_Over_L7_Logo 													= 74; //G		
        public const int COORDS_FRM_FS_Over_L7_PickYour 												= 75; //G
        public const int COORDS_FRM_FS_Over_L7_Feature 													= 76; //G
        /// <summary>
        /// Grey overlays are in card order, so each is 77 + card, and the pick symbols that follow
        /// are 82 + card; the red grey is 80 and the red pick is 85.
        /// </summary>
        public const int COORDS_FRM_FS_Over_L9_Green_Grey 												= 77; //G
        public const int COORDS_FRM_FS_Over_L9_Purple_Grey 												= 78; //G
        public const int COORDS_FRM_FS_Over_L9_Blue_Grey 												= 79; //G
        public const int COORDS_FRM_FS_Over_L9Red_Grey 													= 80; //G
        public const int COORDS_FRM_FS_Over_L9_Yellow_Grey 												= 81; //G
        public const int COORDS_Coord_SYM_FS_Wild_Green_Pick 											= 82; //G
        public const int COORDS_Coord_SYM_FS_Wild_Purple_Pick 											= 83; //G
        public const int COORDS_Coord_SYM_FS_Wild_Blue_Pick 											= 84; //G
        public const int COORDS_Coord_SYM_FS_Wild_Red_Pick 												= 85; //G
        public const int COORDS_Coord_SYM_FS_Willd_Yellow_Pick 											= 86; //G
        /// <summary>
        /// Four pay ids, P1 to P4, at 87..90.
        /// </summary>
        public const int COORDS_Coord_PAY_P1 															= 87; //G
        public const int COORDS_Coord_PAY_P2 															= 88; //G
        public const int COORDS_Coord_PAY_P3 															= 89; //G
        public const int COORDS_Coord_PAY_P4 															= 90; //G
        /// <summary>
        /// Tally graphics use 91..97, followed by the tally clip rect at 98.
        /// </summary>
        public const int COORDS_FRM_FS_Tally_L8_Congrats 												= 91; //G
        public const int COORDS_FRM_FS_Tally_L8_YouWon	 												= 92; //G
        public const int COORDS_FRM_FS_Tally_L8_Graphic_01 												= 93; //G
        public const int COORDS_FRM_FS_Tally_L8_Graphic_02 												= 94; //G
        public const int COORDS_FRM_FS_Tally_L8_Credits 												= 95; //G
        public const int COORDS_FRM_FS_Tally_L8_BottomGraphic											= 96; //G
        public const int COORDS_FRM_FS_Tally_L8																	= 97; //G
        public const int COORDS_Tally_ClipRect_01 														= 98; //G
        /// <summary>
        /// The five-of-a-kind overlays are numbered downward: suffix n maps to 105 - n, so _06 is
        /// 99 and _01 is 104.
        /// </summary>
        public const int COORDS_CEL_XX_Over_5Kind_06 													= 99; //G
        public const int COORDS_CEL_XX_Over_5Kind_05 													= 100; //G
        public const int COORDS_CEL_XX_Over_5Kind_04 													= 101; //G
        public const int COORDS_CEL_XX_Over_5Kind_03 													= 102; //G
        public const int COORDS_CEL_XX_Over_5Kind_02 													= 103; //G
        public const int COORDS_CEL_XX_Over_5Kind_01 													= 104; //G
        /// <summary>
        /// One more than the highest id, 104, for sizing arrays indexed by these ids.
        /// </summary>
        public const int COORDS_COUNT 																	= 105; //G
    }
}
