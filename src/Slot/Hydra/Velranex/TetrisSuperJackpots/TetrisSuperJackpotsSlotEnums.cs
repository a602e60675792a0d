/*
 * Holds the fixed numbers of a five-reel slot game built around tetrimino pieces: reel-set,
 * symbol, piece and jackpot ids, bonus stages, timings, and indexes into a coordinate table and
 * into several animation layer sets. Every member is a constant or a static readonly array except
 * one instance color field, so most values are read through the class name and every caller shares
 * the same array objects. Many groups are zero-based id ranges closed by a _COUNT value one past
 * the highest id. The lookup arrays turn a position in game order (reel, row, color or side) into
 * one of the coordinate or layer indexes declared above them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TetrisSuperJackpots
{
    public class TetrisSuperJackpotsSlotEnums
    {
        /// <summary>
        /// Reel set ids 0 and 1 sit below REEL_SET_COUNT of 2; GAME_MAIN and GAME_FREE further down
        /// use the same 0 and 1 for the main and free game.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        public const int TETRIMINO_SIZE = 4;

        public const int MAX_TETRIMINOS = 2;
        public const int MAX_FREE_SPINS = 10;

        public const int NUM_OF_BONUS_SOUND_HIT = 3;
        /// <summary>
        /// The grid is 3 visible rows plus 4 hidden rows, giving NUM_TOTAL_ROWS of 7, and 7 rows
        /// times NUM_OF_REELS of 5 gives the 35 of NUM_POSSIBLE_SYMBOL_LOCATIONS, which is also the
        /// length of COORDS_MathSymbolRects, so these values have to change together.
        /// </summary>
        public const int NUM_OF_VISIBLE_ROWS = 3;
        public const int NUM_OF_HIDDEN_ROWS = 4;
        public const int NUM_TOTAL_ROWS = 7;
        public const int NUM_OF_REELS = 5;

        public const int NUM_POSSIBLE_SYMBOL_LOCATIONS = 35;
        public const int NUM_TETRIMINO_PATTERNS = 391;

        public const int NUM_SPINS_TO_SWAP = 3;
        public const int NUM_ANTICIPATION = 7;

        /// <summary>
        /// Symbol ids run from 0 to 10 with no gaps, wild first and bonus last, so SYMBOL_COUNT of
        /// 11 is one past the highest id and can size per-symbol arrays.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_A = 1;
        public const int SYMBOL_B = 2;
        public const int SYMBOL_C = 3;
        public const int SYMBOL_D = 4;
        public const int SYMBOL_E = 5;
        public const int SYMBOL_F = 6;
        public const int SYMBOL_G = 7;
        public const int SYMBOL_H = 8;
        public const int SYMBOL_I = 9;

        public const int SYMBOL_BONUS = 10;
        public const int SYMBOL_COUNT = 11;

        public const int TETRIMINO_SYMBOL_INVALID = 0;
        public const int ANTICIPATION_BORDER = 6;

        /// <summary>
        /// Unlike every other member this is an instance field, not static or const, so it can only
        /// be reached through an object of this class.
        /// </summary>
        public readonly PhantomColor color_ProgressiveWinner = new PhantomColor(0.88235295f, 0.003921569f, 0.011764706f, 1f);

        /// <summary>
        /// Each piece shape gets one id per distinct rotation: one for the square, two each for
        /// straight and both skews, four each for T and both L shapes, 1 + 2 + 2 + 2 + 4 + 4 + 4 =
        /// 19, which is FIXED_TETROMINO_COUNT. NONE is -1 so it can never collide with a real id.
        /// </summary>
        public const int FIXED_TETROMINO_NONE = -1;
        public const int FIXED_TETROMINO_SQUARE = 0;
        public const int FIXED_TETROMINO_STRAIGHT_0 = 1;
        public const int FIXED_TETROMINO_STRAIGHT_90 = 2;
        public const int FIXED_TETROMINO_SKEW_RIGHT_0 = 3;
        public const int FIXED_TETROMINO_SKEW_RIGHT_90 = 4;
        public const int FIXED_TETROMINO_SKEW_LEFT_0 = 5;
        public const int FIXED_TETROMINO_SKEW_LEFT_90 = 6;
        public const int FIXED_TETROMINO_T_0 = 7;
        public const int FIXED_TETROMINO_T_90 = 8;
        public const int FIXED_TETROMINO_T_180 = 9;
        public const int FIXED_TETROMINO_T_270 = 10;
        public const int FIXED_TETROMINO_L_RIGHT_0 = 11;
        public const int FIXED_TETROMINO_L_RIGHT_90 = 12;
        public const int FIXED_TETROMINO_L_RIGHT_180 = 13;
        public const int FIXED_TETROMINO_L_RIGHT_270 = 14;
        public const int FIXED_TETROMINO_L_LEFT_0 = 15;
        public const int FIXED_TETROMINO_L_LEFT_90 = 16;
        public const int FIXED_TETROMINO_L_LEFT_180 = 17;
        public const int FIXED_TETROMINO_L_LEFT_270 = 18;
        public const int FIXED_TETROMINO_COUNT = 19;

        /// <summary>
        /// A second, separate numbering of seven pieces by shape and color, 0 to 6; its values
        /// overlap the rotation ids above (0 is both the square and the yellow cube), so the
        /// compiler cannot catch one set being passed where the other is expected.
        /// </summary>
        public const int FIXED_TETRIMINO_CUBE_YELLOW = 0;
        public const int FIXED_TETRIMINO_SKEWLEFT_RED = 1;
        public const int FIXED_TETRIMINO_SKEWRIGHT_GREEN = 2;
        public const int FIXED_TETRIMINO_T_PURPLE = 3;
        public const int FIXED_TETRIMINO_LEFTL_ORANGE = 4;
        public const int FIXED_TETRIMINO_RIGHTL_BLUE = 5;
        public const int FIXED_TETRIMINO_STRAIGHT_BLUE = 6;

        /// <summary>
        /// Jackpot indexes 0 and 1 stay below JACKPOT_INDEX_COUNT of 2.
        /// </summary>
        public const int JACKPOT_INDEX_MINOR = 0;
        public const int JACKPOT_INDEX_MAJOR = 1;
        public const int JACKPOT_INDEX_COUNT = 2;

        public const int GAME_MAIN = 0;
        public const int GAME_FREE = 1;

        /// <summary>
        /// Bonus stage ids 0 to 3, used as plain int values.
        /// </summary>
        public const int BONUS_FREE_SPINS = 0;
        public const int BONUS_TRANSITION_IN = 1;
        public const int BONUS_TRANSITION_OUT = 2;
        public const int BONUS_JACKPOT = 3;

        // time that the sample wins background will stay fully visible
        public const float SAMPLE_BACKGROUND_FADE_DELAY = 4000f;     //4.0f seconds
        // time that the sample wins background will take to fade out
        public const float SAMPLE_BACKGROUND_FADE_DURATION = 2000f;  //2.0f seconds

        public const int FIRST_REEL_ANTICIPATION = 1;

        // bonus trigger durations
        public const float BONUS_TRIGGER_DELAY = 2100f;  //2.1f seconds
        public const float BONUS_ANTICIPATION = 2400f;   //2.4f seconds

        public const float REEL_SPIN_SPEED = 0.0025499999f;

        public const float BOX_FADE_LEVEL = 0.7f;

        public const int COORDS_CenterScreen = 0;
        public const int COORDS_GameScreen = 1;
        public const int COORDS_HelpPages_Rect = 2;
        public const int COORDS_BackgroundAnimation_ClipRect = 3;
        public const int COORDS_Transition_ClipRect = 4;
        /// <summary>
        /// Reel cell coordinates fill indexes 5 to 39 in blocks of seven per reel, reel E first and
        /// row 7 first inside each block, so the cell in row r of reel block b (A = 0 to E = 4) has
        /// index 39 - 7*b - (r - 1); for example C4 is 39 - 14 - 3 = 22.
        /// </summary>
        public const int COORDS_Reel_Rect_E7 = 5;
        public const int COORDS_Reel_Rect_E6 = 6;
        public const int COORDS_Reel_Rect_E5 = 7;
        public const int COORDS_Reel_Rect_E4 = 8;
        public const int COORDS_Reel_Rect_E3 = 9;
        public const int COORDS_Reel_Rect_E2 = 10;
        public const int COORDS_Reel_Rect_E1 = 11;
        public const int COORDS_Reel_Rect_D7 = 12;
        public const int COORDS_Reel_Rect_D6 = 13;
        public const int COORDS_Reel_Rect_D5 = 14;
        public const int COORDS_Reel_Rect_D4 = 15;
        public const int COORDS_Reel_Rect_D3 = 16;
        public const int COORDS_Reel_Rect_D2 = 17;
        public const int COORDS_Reel_Rect_D1 = 18;
        public const int COORDS_Reel_Rect_C7 = 19;
        public const int COORDS_Reel_Rect_C6 = 20;
        public const int COORDS_Reel_Rect_C5 = 21;
        public const int COORDS_Reel_Rect_C4 = 22;
        public const int COORDS_Reel_Rect_C3 = 23;
        public const int COORDS_Reel_Rect_C2 = 24;
        public const int COORDS_Reel_Rect_C1 = 25;
        public const int COORDS_Reel_Rect_B7 = 26;
        public const int COORDS_Reel_Rect_B6 = 27;
        public const int COORDS_Reel_Rect_B5 = 28;
        public const int COORDS_Reel_Rect_B4 = 29;
        public const int COORDS_Reel_Rect_B3 = 30;
        public const int COORDS_Reel_Rect_B2 = 31;
        public const int COORDS_Reel_Rect_B1 = 32;
        public const int COORDS_Reel_Rect_A7 = 33;
        public const int COORDS_Reel_Rect_A6 = 34;
        public const int COORDS_Reel_Rect_A5 = 35;
        public const int COORDS_Reel_Rect_A4 = 36;
        public const int COORDS_Reel_Rect_A3 = 37;
        public const int COORDS_Reel_Rect_A2 = 38;
        public const int COORDS_Reel_Rect_A1 = 39;
        public const int COORDS_Reel_Bottom_Rect = 40;
        public const int COORDS_Reel_Top_Rect = 41;
        /// <summary>
        /// Per-reel clip rects come in two runs of five, standard 42 to 46 and extended 47 to 51,
        /// each running from reel E down to reel A.
        /// </summary>
        public const int COORDS_ReelE_Standard_ClipRect = 42;
        public const int COORDS_ReelD_Standard_ClipRect = 43;
        public const int COORDS_ReelC_Standard_ClipRect = 44;
        public const int COORDS_ReelB_Standard_ClipRect = 45;
        public const int COORDS_ReelA_Standard_ClipRect = 46;
        public const int COORDS_ReelE_Extended_ClipRect = 47;
        public const int COORDS_ReelD_Extended_ClipRect = 48;
        public const int COORDS_ReelC_Extended_ClipRect = 49;
        public const int COORDS_ReelB_Extended_ClipRect = 50;
        public const int COORDS_ReelA_Extended_ClipRect = 51;
        public const int COORDS_SampleSymSize = 52;
        public const int COORDS_Winner_Dot_Font_Rect = 53;
        public const int COORDS_YouWon_FG_Font_Rect = 54;
        public const int COORDS_FreeGamesA_Font_Rect = 55;
        public const int COORDS_dot_font_major_rect = 56;
        public const int COORDS_dot_font_minor_rect = 57;
        public const int COORDS_FreeGamesB_Font_Rect = 58;
        /// <summary>
        /// One past the last coordinate index, 58, so it can size a table holding all coordinates.
        /// </summary>
        public const int COORDS_COUNT = 59;

        /// <summary>
        /// Visible cells in reel order A to E, rows 5, 6 and 7 inside each reel: 15 entries, 5
        /// reels times 3 visible rows. Entry 3 is 28, which is B5.
        /// </summary>
        public static readonly int[] COORDS_StandardSymbolRects = new int[]{
        35,
        34,
        33,
        28,
        27,
        26,
        21,
        20,
        19,
        14,
        13,
        12,
        7,
        6,
        5};

        /// <summary>
        /// Hidden cells in reel order A to E, rows 1 to 4 inside each reel: 20 entries, 5 reels
        /// times 4 hidden rows. Entry 4 is 32, which is B1. Together with the standard list this
        /// covers every cell index from 5 to 39 exactly once.
        /// </summary>
        public static readonly int[] COORDS_ExtendedSymbolRects = new int[]{
        39,
        38,
        37,
        36,
        32,
        31,
        30,
        29,
        25,
        24,
        23,
        22,
        18,
        17,
        16,
        15,
        11,
        10,
        9,
        8};

        /// <summary>
        /// Lists the standard clip rects in reverse of their declared values, so entry 0 is reel A
        /// (46) and entry 4 is reel E (42); the extended list below follows the same order.
        /// </summary>
        public static readonly int[] COORDS_StandardReelRects = new int[]{
        46,
        45,
        44,
        43,
        42};

        public static readonly int[] COORDS_ExtendedReelRects = new int[]{
        51,
        50,
        49,
        48,
        47};

        /// <summary>
        /// All 35 cells in row order rather than reel order: row 1 across reels A to E, then row 2,
        /// and so on. Entry i is row i / 5 + 1 on reel i % 5; for example entry 7 is row 2 on reel
        /// C, index 24.
        /// </summary>
        public static readonly int[] COORDS_MathSymbolRects = new int[]{
        39,32,25,18,11,38,31,24,17,10,37,30,23,16,9,36,29,22,15,8,35,28,21,14,7,34,27,20,13,6,33,26,19,12,5};

        public const int LAYERS_Bkg_BG_Title_Logo_ATTACH_Title_Logo = 0;

        /// <summary>
        /// Glow layers are multiples of 3 from 0 to 30 with no repeats; PurpleC takes 30 even
        /// though it is declared between the purple and orange groups.
        /// </summary>
        public const int LAYERS_Bkg_Animation_Bkg_Glow_BlueA = 0;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_BlueB = 3;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_PurpleA = 6;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_PurpleB = 9;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_PurpleC = 30;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_OrangeA = 12;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_OrangeB = 15;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_YellowA = 18;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_YellowB = 21;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_GreenA = 24;
        public const int LAYERS_Bkg_Animation_Bkg_Glow_GreenB = 27;

        public const int LAYERS_Bkg_Progressives_ATTACH_Prog_Winner_Major = 0;
        public const int LAYERS_Bkg_Progressives_ATTACH_Prog_Winner_Minor = 1;
        /// <summary>
        /// The dot font layers take 1 to 7 in declared order, and the array built from them keeps
        /// that order, so entry i of Layers_BKG_Progressive_Winner is layer i + 1.
        /// </summary>
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_033 = 1;
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_082 = 2;
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_069 = 3;
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_078_A = 4;
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_078 = 5;
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_073 = 6;
        public const int LAYERS_Bkg_Progressives_Winner_dot_font_087 = 7;

        public const int LAYERS_Bkg_ReelFrame_Borders = 0;
        public const int LAYERS_Bkg_ReelFrame_Corners = 1;
        /// <summary>
        /// Jagged array whose first entry is a one-element array holding 0 and whose second entry
        /// holds 3 and 2; the Borders and Corners values 0 and 1 above match these two positions.
        /// </summary>
        public static readonly int[][] LAYERS_Bkg_ReelFrame = new int[][]{new int[1],
                                                                          new int[]{3,2}
};
        public static readonly int[] Layers_BKG_Progressive_Winner = new int[]
                                                                     {LAYERS_Bkg_Progressives_Winner_dot_font_033,
                                                                      LAYERS_Bkg_Progressives_Winner_dot_font_082,
                                                                      LAYERS_Bkg_Progressives_Winner_dot_font_069,
                                                                      LAYERS_Bkg_Progressives_Winner_dot_font_078_A,
                                                                      LAYERS_Bkg_Progressives_Winner_dot_font_078,
                                                                      LAYERS_Bkg_Progressives_Winner_dot_font_073,
                                                                      LAYERS_Bkg_Progressives_Winner_dot_font_087,
        };

        public const int LAYERS_Tetriminos_Animation_ATTACH_TetrisReveal = 0;
        public const int LAYERS_Tetriminos_Animation_ATTACH_Tetri = 1;

        public const int LAYERS_Tetriminos_Border_Reel_Border_TOP = 0;
        public const int LAYERS_Tetriminos_Border_Reel_Border_RIGHT = 1;
        public const int LAYERS_Tetriminos_Border_Reel_Border_BOTTOM = 2;
        public const int LAYERS_Tetriminos_Border_Reel_Border_LEFT = 3;
        /// <summary>
        /// Sides go clockwise from the top, and each side's layer equals its position in the array.
        /// </summary>
        public static readonly int[] LAYERS_Tetrimino_Borders = new int[]{ LAYERS_Tetriminos_Border_Reel_Border_TOP, LAYERS_Tetriminos_Border_Reel_Border_RIGHT, LAYERS_Tetriminos_Border_Reel_Border_BOTTOM, LAYERS_Tetriminos_Border_Reel_Border_LEFT };

        public const int LAYERS_Tetriminos_Corner_TOP_RIGHT = 2;
        public const int LAYERS_Tetriminos_Corner_BOTTOM_RIGHT = 1;
        public const int LAYERS_Tetriminos_Corner_BOTTOM_LEFT = 0;
        public const int LAYERS_Tetriminos_Corner_TOP_LEFT = 3;
        /// <summary>
        /// Corners also go clockwise, starting at the top right, which puts layers 2, 1, 0, 3 in
        /// that order, so the array position and the layer number differ here.
        /// </summary>
        public static readonly int[] LAYERS_Tetrimino_Corners = new int[]{ LAYERS_Tetriminos_Corner_TOP_RIGHT, LAYERS_Tetriminos_Corner_BOTTOM_RIGHT, LAYERS_Tetriminos_Corner_BOTTOM_LEFT,LAYERS_Tetriminos_Corner_TOP_LEFT };

        public const int LAYERS_Celebrations_Blocks_ATTACH_Blue = 0;
        public const int LAYERS_Celebrations_Blocks_ATTACH_DarkBlue = 3;
        public const int LAYERS_Celebrations_Blocks_ATTACH_Green = 6;
        public const int LAYERS_Celebrations_Blocks_ATTACH_Yellow = 15;
        public const int LAYERS_Celebrations_Blocks_ATTACH_Red = 12;
        public const int LAYERS_Celebrations_Blocks_ATTACH_Purple = 9;
        public const int LAYERS_Celebrations_Blocks_ATTACH_Orange = 18;

        /// <summary>
        /// Array order is not value order: Yellow (15) comes before Red (12) and Purple (9), so
        /// entry 3 is layer 15, and callers must index by position, not by dividing the layer by 3.
        /// </summary>
        public static readonly int[] LAYERS_Celebration_Blocks = new int[]
                                                                 {LAYERS_Celebrations_Blocks_ATTACH_Blue,
                                                                  LAYERS_Celebrations_Blocks_ATTACH_DarkBlue,
                                                                  LAYERS_Celebrations_Blocks_ATTACH_Green,
                                                                  LAYERS_Celebrations_Blocks_ATTACH_Yellow,
                                                                  LAYERS_Celebrations_Blocks_ATTACH_Red,
                                                                  LAYERS_Celebrations_Blocks_ATTACH_Purple,
                                                                  LAYERS_Celebrations_Blocks_ATTACH_Orange,
        };

        public const int LAYERS_Celebrations_Winner_ATTACH_Blocks = 2;

        public const int LAYERS_FG_Transition_ATTACH_GridEFX = 2;
        public const int LAYERS_FG_Transition_BlackBox = 0;
        public const int LAYERS_FG_Transition_Button_Exit_ATTACH_ExitEFX = 11;

        public const int LAYERS_Sym_Combos_ATTACH_Sym = 0;

        public const int LAYERS_BG_Sym_Logo_Trigger_ATTACH_BG_Sym_Logo_TriggerSymbols = 17;
        public const int LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoE_Blurred = 0;
        public const int LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoD_Blurred = 1;
        public const int LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoC_Blurred = 2;
        public const int LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoB_Blurred = 3;
        public const int LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoA_Blurred = 4;
        /// <summary>
        /// Lists the blurred logo layers from reel A to reel E, the reverse of their values, so
        /// entry 0 (reel A) is layer 4 and entry 4 (reel E) is layer 0.
        /// </summary>
        public static readonly int[] LAYERS_Trigger_Logo = new int[]
                                                           {LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoA_Blurred,
                                                            LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoB_Blurred,
                                                            LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoC_Blurred,
                                                            LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoD_Blurred,
                                                            LAYERS_BG_Sym_Logo_Trigger_BG_Sym_LogoE_Blurred,
        };
    }
}
