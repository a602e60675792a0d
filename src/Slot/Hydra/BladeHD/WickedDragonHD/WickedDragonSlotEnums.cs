/*
 * Holds the game's shared constants: screen size, reel sets, reel and row counts, bonus flags,
 * sub-state ids, symbol ids, the negative clump ids, coordinate indices and layer ids. The math
 * model turns a clump id from -4 to -1 into a reveal id, and then turns that reveal id into a red
 * or green wild piece or into SYMBOL_A or SYMBOL_B. The payline renderer picks each wild's pay
 * animation by these same wild ids. The COORDS values are the slotEnum argument that the sprite
 * factory passes to the CoordLoader for midpoints and rects. The math model's clump-choice cases
 * 0, 4, 8 and 9 are literal numbers, equal to SYMBOL_WILD_RED1, SYMBOL_WILD_GREEN1, SYMBOL_A and
 * SYMBOL_B.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD {
    /*! \brief   WickedDragon-HD Enums
		
        Slot specific enumeration identifiers that describe the behaviour of the game.
	*/
    public sealed class WickedDragonSlotEnums {

        //! Float constants
        public const float _FLOAT_ZERO = 0.0f;
        public const float _FLOAT_ONE = 1.0f;
        public const float _FLOAT_16 = 16.0f;
        public const float _FLOAT_1000 = 1000.0f;
        /// <summary>
        /// 2048 by 1152 is a 16:9 screen.
        /// </summary>
        public const float SCREEN_WIDTH = 2048f;
        public const float SCREEN_HEIGHT = 1152f;

        //! Constants specific to the visual effect being used to render help text.
        public const int HELP_SCREEN_TEXT = 12;
        public const int HELP_SYMBOLS = 7;

        //! All reel set names for this game, (index corresponds to phantom lines.xml int value).
        public const int REEL_SET_MAIN = 0;
        /// <summary>
        /// The math model registers its reel set keys "Main" and then "Free", in the same order as
        /// these ids.
        /// </summary>
        public const int REEL_SET_FREE = 1;

        //! The number of reel sets, used in iteration loops.
        public const int REEL_SET_COUNT = 2;

        //! Number of reels.
	    public const int NUM_REELS_BASE	= 6;
        /// <summary>
        /// The base game shows 6 reels of 3 rows, which is 18 visible positions.
        /// </summary>
        public const int NUM_ROWS_BASE = 3;

        //! Reels added for free spins.
        public const int NUM_REELS_TOP = 5;
        /// <summary>
        /// Free spins add 5 reels of 2 rows, which is 10 more positions.
        /// </summary>
        public const int NUM_ROWS_TOP = 2;

        public const bool BONUS_FEATURE_LOCK = true;   // mystery symbol lockdown bonus
        public const bool BONUS_FEATURE_COVERED = true; // covered symbol bonus
       
        // doors or levels to our bonus feature.
        public const bool DOOR_IS_OPEN = true;
        public const int NUM_OF_DOORS = 5;

        //! Sub-States. (To find out more reasons why we go into particular states.)
	    public const int WILDS_TRANSFER					= 0;
	    /// <summary>
	    /// The sub-state ids run from 0 to 7 with no gaps, and BONUS_BOUNCE is the last.
	    /// </summary>
	    public const int SUBSTATE_BONUS_GUAR		        = 1;    
	    public const int CHANGING_WILDS					= 2;
	    public const int EXITING_WILDS_BONUS			    = 3;
	    public const int REVEAL_SYMBOL_BONUS			    = 4;
	    public const int SCATTER_BONUS					    = 5;    // the scatter bonus pulls us out of our other state.
        public const int BONUS_FS_INTRO                     = 6;
        public const int BONUS_BOUNCE                       = 7;
        
        //! symbol ID's
        public const int SYMBOL_WILD_RED1	= 0;
        public const int SYMBOL_WILD_RED2	= 1;
        public const int SYMBOL_WILD_RED3	= 2;
        public const int SYMBOL_WILD_RED4	= 3;
        //! The last red wild: ids up to it are red, the green ones start after it.
        public const int SYMBOL_START_GREEN = SYMBOL_WILD_RED4;
        /// <summary>
        /// Each wild colour has four pieces, and the math model maps each reveal piece to the wild
        /// piece with the same number. For example, SYMBOL_REVEAL3 (20) becomes SYMBOL_WILD_GREEN3
        /// (6) when green and SYMBOL_WILD_RED3 (2) when red.
        /// </summary>
        public const int SYMBOL_WILD_GREEN1 = 4;
        public const int SYMBOL_WILD_GREEN2 = 5;
        public const int SYMBOL_WILD_GREEN3 = 6;
        public const int SYMBOL_WILD_GREEN4 = 7;
        /// <summary>
        /// When the rolled clump choice is 8 or 9, GetRevealSymbolIndex returns SYMBOL_A or
        /// SYMBOL_B for any symbol it is given.
        /// </summary>
        public const int SYMBOL_A = 8;
        public const int SYMBOL_B = 9;
        public const int SYMBOL_C = 10;
        public const int SYMBOL_D = 11;
        public const int SYMBOL_E = 12;
        public const int SYMBOL_F = 13;
        public const int SYMBOL_G = 14;
        public const int SYMBOL_H = 15;
        public const int SYMBOL_I = 16;
        public const int SYMBOL_J = 17;
        /// <summary>
        /// The reveal ids 18 to 21 are what SetTallSymbolClumpPiece returns for the clump ids -4 to
        /// -1, in the same order. They are also the only ids that SetTallSymbolPieceToReveal
        /// changes into wilds.
        /// </summary>
        public const int SYMBOL_REVEAL1 = 18;
        public const int SYMBOL_REVEAL2 = 19;
        public const int SYMBOL_REVEAL3 = 20;
        public const int SYMBOL_REVEAL4 = 21;

        /// <summary>
        /// This is one past SYMBOL_REVEAL4, so the valid symbol ids are 0 to 21.
        /// </summary>
        public const int SYMBOL_COUNT = 22;
        //! The reveal symbols: NUM_PER_COLORED_BALLOONS ids from SYMBOL_COUNT_NONE_BONUS on, a reveal
        //! index past them counting again from the first.
        public const int SYMBOL_COUNT_NONE_BONUS = SYMBOL_REVEAL1;
        /// <summary>
        /// 18 + 4 = 22 = SYMBOL_COUNT, so the reveal ids fill the end of the symbol range.
        /// </summary>
        public const int NUM_PER_COLORED_BALLOONS = 4;
        //! The reveals of the reveal bonus, one on each of the first two reels.
        public const int LEFT_REVEAL = 0;
        public const int RIGHT_REVEAL = 1;
        public const int NUM_OF_REVEALS = 2;

        //! indexes used for particular symbol feature (when no tall-symbols visible)

        public const int SYMBOL_CLUMP1 = -4;
        public const int SYMBOL_CLUMP2 = -3;
        public const int SYMBOL_CLUMP3 = -2;
        public const int SYMBOL_CLUMP4 = -1;


        #region WickedDragonSlotGame CoordsEnum & LayersEnum

        /// <summary>
        /// The coordinate indices run from 0 to 75 with no gaps, and COORDS_COUNT is one past the
        /// last.
        /// </summary>
        public const int COORDS_Reelplate = 0;
        public const int COORDS_ReelplateFS = 1;
        public const int COORDS_WinstackPanel = 2;
        public const int COORDS_WinstackLogo = 3;
        public const int COORDS_WinstackBonus = 4;
        public const int COORDS_WinstackFreeSpins = 5;
        public const int COORDS_WinstackStart = 6;
        public const int COORDS_WinstackCont = 7;
        public const int COORDS_WinstackLuck = 8;
        public const int COORDS_WinstackPays = 9;
        public const int COORDS_Winstack_FontRect = 10;
        public const int COORDS_FreespinsScaled30percent_FontRect = 11;
        public const int COORDS_WinstackSymbol1 = 12;
        public const int COORDS_WinstackSymbol2 = 13;
        public const int COORDS_WinstackSymbol3 = 14;
        public const int COORDS_WinstackSymbol4 = 15;
        public const int COORDS_WinstackSymbol5 = 16;
        public const int COORDS_WinstackSymbol6 = 17;
        public const int COORDS_MiniReelBG = 18;
        /// <summary>
        /// The mini reel holds 6 reels of 4 rows, so the index is 19 + (reel - 1) * 4 + (row - 1).
        /// For example, reel 3 row 2 gives 19 + 8 + 1 = 28.
        /// </summary>
        public const int COORDS_MiniReelSymbolReel1Row1 = 19;
        public const int COORDS_MiniReelSymbolReel1Row2 = 20;
        public const int COORDS_MiniReelSymbolReel1Row3 = 21;
        public const int COORDS_MiniReelSymbolReel1Row4 = 22;
        public const int COORDS_MiniReelSymbolReel2Row1 = 23;
        public const int COORDS_MiniReelSymbolReel2Row2 = 24;
        public const int COORDS_MiniReelSymbolReel2Row3 = 25;
        public const int COORDS_MiniReelSymbolReel2Row4 = 26;
        public const int COORDS_MiniReelSymbolReel3Row1 = 27;
        public const int COORDS_MiniReelSymbolReel3Row2 = 28;
        public const int COORDS_MiniReelSymbolReel3Row3 = 29;
        public const int COORDS_MiniReelSymbolReel3Row4 = 30;
        public const int COORDS_MiniReelSymbolReel4Row1 = 31;
        public const int COORDS_MiniReelSymbolReel4Row2 = 32;
        public const int COORDS_MiniReelSymbolReel4Row3 = 33;
        public const int COORDS_MiniReelSymbolReel4Row4 = 34;
        public const int COORDS_MiniReelSymbolReel5Row1 = 35;
        public const int COORDS_MiniReelSymbolReel5Row2 = 36;
        public const int COORDS_MiniReelSymbolReel5Row3 = 37;
        public const int COORDS_MiniReelSymbolReel5Row4 = 38;
        public const int COORDS_MiniReelSymbolReel6Row1 = 39;
        public const int COORDS_MiniReelSymbolReel6Row2 = 40;
        public const int COORDS_MiniReelSymbolReel6Row3 = 41;
        public const int COORDS_MiniReelSymbolReel6Row4 = 42;
        public const int COORDS_MiniReelText = 43;
        public const int COORDS_MiniReel_FontRect = 44;
        public const int COORDS_ReelFrame = 45;
        /// <summary>
        /// The reel indices run in reverse: Reel6 is 46 and Reel1 is 51.
        /// </summary>
        public const int COORDS_Reel6 = 46;
        public const int COORDS_Reel5 = 47;
        public const int COORDS_Reel4 = 48;
        public const int COORDS_Reel3 = 49;
        public const int COORDS_Reel2 = 50;
        public const int COORDS_Reel1 = 51;
        public const int COORDS_SampleSymbol244x196 = 52;
        public const int COORDS_HelpPageBackground = 53;
        public const int COORDS_HelpLogo = 54;
        public const int COORDS_HelpWMSlogo = 55;
        public const int COORDS_HelpPage6Box = 56;
        public const int COORDS_HelpPage5Box = 57;
        public const int COORDS_HelpPage5and6LineA = 58;
        public const int COORDS_HelpFreeWinLines = 59;
        public const int COORDS_HelpPage4LineB = 60;
        public const int COORDS_HelpPage4LineA = 61;
        public const int COORDS_HelpPage3LineC = 62;
        public const int COORDS_HelpPage3LineB = 63;
        public const int COORDS_HelpPage3LineA = 64;
        public const int COORDS_HelpFreeSpinsContd = 65;
        public const int COORDS_HelpFreeSpinsBonus = 66;
        public const int COORDS_HelpPage2Box = 67;
        public const int COORDS_HelpPage1and2LineA = 68;
        public const int COORDS_HelpPage1Box1 = 69;
        public const int COORDS_HelpPage1Box2 = 70;
        public const int COORDS_HelpPage1and2LineB = 71;
        public const int COORDS_HelpPage1and2LineC = 72;
        public const int COORDS_HelpPaytable = 73;
        public const int COORDS_FreeSpinsAwarded = 74;
        public const int COORDS_Freespins_FontRect = 75;
        public const int COORDS_COUNT = 76;
        //! The reveal frame is one symbol high: the sample symbol's rect.
        public const int COORD_REVEAL_FRAME = COORDS_SampleSymbol244x196;

        /// <summary>
        /// Sparkle layers ADD1 to ADD9 take the values 7 to 15, so ADDn is layer n + 6.
        /// </summary>
        public const int LAYERS_Scroll_ATTACH_FullReelFlashADD = 4;
        public const int LAYERS_Scroll_ATTACH_FullReelDragonADD = 5;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD1 = 7;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD2 = 8;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD3 = 9;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD4 = 10;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD5 = 11;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD6 = 12;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD7 = 13;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD8 = 14;
        public const int LAYERS_Scroll_ATTACH_FullReelSparkleADD9 = 15;
        #endregion
    }
}
