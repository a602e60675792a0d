/*
 * Holds the integer ids shared by the HighSpeedTurbo game: reel sets, game states, bonus phases,
 * symbols, coordinate slots, sample counts and layer indices. Several groups must line up with
 * HighSpeedTurboMathModel, which keeps its own copies of the state values.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
    public class HighSpeedTurboSlotEnums
    {
        /// <summary>
        /// The order matches the model's sReelSets (Main, Turbo, FSNoCop, FSCop) and its state
        /// values, since the state number selects the reel set.
        /// </summary>
        public const int REELSET_Base = 0;
        public const int REELSET_Turbo = 1;
        public const int REELSET_FS_NO_COP = 2;
        public const int REELSET_FS_COP = 3;
        public const int REELSET_Count = 4;

        public const int NUM_OF_REELS = 3;
        public const int NUM_OF_ROWS = 5;
        public const int NUM_OF_STOPS = 22;

        public const int NUM_OF_TALLY_COLORS = 6;

        public const int NUM_OF_COP_CHATTER = 2;        
        /// <summary>
        /// These counts set the range of the random-without-repeat pickers in
        /// HighSpeedTurboSlotCelebrations that index the matching sample arrays.
        /// </summary>
        public const int NUM_OF_CB_STATIC = 10;
        public const int NUM_WIN_TALLY_BACKGROUND = 4;
        public const int NUM_OF_BONUS_MISC = 9;
        public const int NUM_OF_WIN_MEDIUM = 7;

        public const int NUM_OF_BNS_TRIGGER = 3;        
        public const int NUM_OF_OVR_COPCHATTER = 3;



		//=== BONUS GAME CONSTANTS ==============================
        //This is the game state you are in, the variable that controls what reelset is on!!!
        public const int STATE_BASE = 0;
        /// <summary>
        /// With STATE_BASE these mirror the model's private BASE, TURBO, FS_NO_COP and FS_COP
        /// values, which GetGameState returns.
        /// </summary>
        public const int STATE_TURBO = 1;
        public const int STATE_FS_NO_COP = 2;
        public const int STATE_FS_COP = 3;

        public const int NUM_TALLY_BACKGROUNDS = 4;



        /// <summary>
        /// Bonus phase ids start at 100, so they never collide with the 0–3 state values.
        /// </summary>
        public const int BONUS_TRANSIN = 100;
        public const int BONUS_FREESPINS = 101;
        public const int BONUS_FREESPINS_TURBO = 102;
        public const int BONUS_FREESPINS_OVERBOOST = 103;
        public const int BONUS_TALLY = 104;        
        
        //Sub Game States for Credit Out - Credit Sound loop
        /// <summary>
		/// The tally screen init.
		/// </summary>
		public const int SUB_STATE_TALLY_SCREEN_INIT = 0;

		/// <summary>
		/// The tally screen count up.
		/// </summary>
		public const int SUB_STATE_TALLY_SCREEN_COUNT_UP = 1;

		/// <summary>
		/// The tally screen finished.
		/// </summary>
		public const int SUB_STATE_TALLY_SCREEN_FINISHED = 2;

        

        public const int SYMBOL_DWILD = 0;       //0
        public const int SYMBOL_WILD = 1;        //1      
        public const int SYMBOL_A = 2;           //2    
        public const int SYMBOL_B = 3;           //3 
        public const int SYMBOL_C = 4;           //4
        public const int SYMBOL_D = 5;           //5
        /// <summary>
        /// BONUS (6) anywhere in the window starts free spins from BASE and turbo during them;
        /// BONUS_END_SYMBOL (7) is the one checked in the cheat cop cell.
        /// </summary>
        public const int SYMBOL_BONUS = 6;       //6
        public const int SYMBOL_BONUS_END_SYMBOL = 7; //7
        public const int SYMBOL_BLANK = 8;       //8

        /// <summary>
        /// One past the highest symbol id, i.e. the number of ids 0–8.
        /// </summary>
        public const int SYMBOL_COUNT = 9;
        
                
        //=== Coordinate reference ===
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_Reel_01 = 1;
        public const int COORDS_Reel_02 = 2;
        public const int COORDS_Reel_03 = 3;
        public const int COORDS_BlankSampleSymbol = 4;
        
        public const int COORDS_Tally = 5;
        public const int COORDS_CreditsWonFontRect = 6;
        public const int COORDS_TotalFreeSpinsFontRect = 7;
        public const int COORDS_TurboTallyRect = 8;
        public const int COORDS_WorldMidRect = 9;

        /// <summary>
        /// Number of coordinate slots, one past COORDS_WorldMidRect.
        /// </summary>
        public const int COORDS_COUNT = 10;
        
        #region
        public const int LAYERS_TurboFontAnimation_TurboMode_ATTACH_TurboFlameEFX = 3;
        #endregion
        
        #region
        public const int LAYERS_TurboFontAnimation_OverBoost_ATTACH_OverBoostEffectEFX = 5 ;
        #endregion
        
        #region
        public const int LAYERS_OverdriveChasingScene_TurboTally_ATTACH_OverDriveBackgroundEFX = 20;
        #endregion
           
    }
}
