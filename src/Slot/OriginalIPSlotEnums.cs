/*
 * Groups integer constants for reel sets, voice types, win tiers and text coordinate slots. Each
 * group counts up from zero and ends with a COUNT constant equal to the number of entries in the
 * group, so it can size an array indexed by that group.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class OriginalIPSlotEnums
    {
        // REEL SETS
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        // CHARACTER VOICE SET
        public const int VOICE_TYPE_CHARACTER_AMERICAN_FEMALE1 = 0;
        public const int VOICE_TYPE_CHARACTER_AMERICAN_MALE1 = 1;
        public const int VOICE_TYPE_CHARACTER_BRITISH_FEMALE1 = 2;
        public const int VOICE_TYPE_CHARACTER_BRITISH_MALE1 = 3;
        public const int VOICE_TYPE_CHARACTER_EPIC_MALE = 4;
        public const int VOICE_TYPE_CHARACTER_GAME_SHOW = 5;

        // NARRATOR VOICE SET
        public const int VOICE_TYPE_CHARACTER_YOUNG_MALE = 6;

        /// <summary>
        /// Seven includes the narrator value 6, which shares the numbering of the six character
        /// voices 0 to 5.
        /// </summary>
        public const int VOICE_TYPE_CHARACTER_COUNT = 7;

        // AWARD TYPE ( BIG WIN TYPE )
        public const int WIN_TYPE_GOOD = 0;
        public const int WIN_TYPE_AMAZING = 1;
        public const int WIN_TYPE_INCREDIBLE = 2;
        public const int WIN_TYPE_EXCELLENT = 3;
        public const int WIN_TYPE_COUNT = 4;

        // AWARD TEXT COORDINATES
        public const int COORDS_Layer1 = 0;
        public const int COORDS_WinCelebrationText = 1;
        public const int COORDS_COUNT = 2;
    }
}
