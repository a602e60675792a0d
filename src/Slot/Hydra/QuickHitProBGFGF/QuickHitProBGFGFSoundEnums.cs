/*
 * Defines integer indices for the game's sounds as two separate zero-based sets, held as constants
 * in one class. Sounds driven by game logic run from 0 to 45, with SOUND_COUNT one past the end.
 * Storyboard sounds run from 0 to 9, with STORY_BOARD_COUNT one past the end. Because both sets
 * start at 0, the same number appears in each, so an index only has meaning together with the set
 * it belongs to.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
    // Group all sound enums
    public class QuickHitProBGFGFSoundEnums
    {
        // These sounds are managed by the game logic code
        public const int REEL_STOP_1 = 0;
        /// <summary>
        /// REEL_STOP_1 to REEL_STOP_5 are consecutive (0 to 4), so the stop sound for a zero-based
        /// reel n can be reached as REEL_STOP_1 + n.
        /// </summary>
        public const int REEL_STOP_2 = 1;
        public const int REEL_STOP_3 = 2;
        public const int REEL_STOP_4 = 3;
        public const int REEL_STOP_5 = 4;
        public const int BIG_WIN = 5;
        public const int TRANS_IN_PICK = 6;
        public const int ANTICIPATION_1 = 7;
        public const int ANTICIPATION_2 = 8;
        public const int ANTICIPATION_3 = 9;
        public const int BELL_ALARM = 10;
        public const int BANGUP_1 = 11;
        public const int BANGUP_2 = 12;
        public const int BANGUP_3 = 13;
        public const int BANGUP_4 = 14;
        public const int BANGUP_5 = 15;
        public const int BANGUP_6 = 16;
        public const int BANGUP_7 = 17;
        public const int BANGUP_8 = 18;
        public const int BANGUP_9 = 19;
        public const int FREE_GAME_MUSIC = 20;
        public const int INTRO_MUSIC = 21;
        public const int PICK_SELECT = 22;
        public const int FIVE_OF_A_KIND = 23;
        public const int BUBBLE_RISE_1 = 24;
        public const int BUBBLE_RISE_2 = 25;
        public const int BUBBLE_RISE_3 = 26;
        public const int INTRO_LOCKING_WILDS = 27;
        public const int INTRO_2X_3X = 28;
        public const int INTRO_QUICK_HIT = 29;
        public const int FREE_SPIN_2X_3X_MUSIC = 30;
        public const int FREE_SPIN_2X_3X_BANGUP = 31;
        public const int FREE_SPIN_2X_3X_STINGER = 32;
        public const int FREE_SPIN_LOCKING_WILD_MUSIC = 33;
        public const int FREE_SPIN_LOCKING_WILD_BANGUP = 34;
        public const int FREE_SPIN_FREE_GAME_STINGER = 35;
        public const int FREE_SPIN_FEVER_MUSIC = 36;
        public const int FREE_SPIN_FEVER_BANGUP = 37;
        public const int LOCKING_WILD = 38;
        public const int FEVER_ANTICIPATION_1 = 39;
        public const int FEVER_ANTICIPATION_2 = 40;
        public const int FEVER_ANTICIPATION_3 = 41;
        public const int COIN_SPLASH = 42;
        public const int COIN_AND_GEM_SPLASH = 43;
        public const int ACCUMULATOR_BANG_UP = 44;
        public const int BUTTON_CLICK = 45;
        /// <summary>
        /// This is 46, one past BUTTON_CLICK at 45, so it counts the values 0 to 45. A new logic
        /// sound takes the next free index and raises this value by one, which keeps the range
        /// contiguous.
        /// </summary>
        public const int SOUND_COUNT = 46;

        // These sounds have no logic and are played internal to the phantom code
        public const int STORY_BOARD_1 = 0;
        /// <summary>
        /// This set restarts at 0, so STORY_BOARD_2 shares the value 1 with REEL_STOP_2, and a
        /// single lookup mixing both sets could not tell them apart.
        /// </summary>
        public const int STORY_BOARD_2 = 1;
        public const int STORY_BOARD_3 = 2;
        public const int STORY_BOARD_4 = 3;
        public const int STORY_BOARD_5 = 4;
        public const int STORY_BOARD_6 = 5;
        public const int STORY_BOARD_7 = 6;
        public const int STORY_BOARD_8 = 7;
        public const int STORY_BOARD_9 = 8;
        public const int STORY_BOARD_10 = 9;
        /// <summary>
        /// This is 10, one past STORY_BOARD_10 at 9.
        /// </summary>
        public const int STORY_BOARD_COUNT = 10;
    }    
}    
