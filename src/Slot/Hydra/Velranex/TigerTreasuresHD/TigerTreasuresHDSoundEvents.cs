/*
 * The enums give names to integer positions. Their order is their value, so inserting or
 * reordering an entry shifts every later index and changes which array entry or composition it
 * selects. Each song enum is paired with a count constant that has to equal its number of entries.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    /// <summary>
    /// Indices into the asset map's music arrays and its composition name list.
    /// </summary>
    public class TigerTreasuresHDSoundEvents
    {
        public enum FreeSpinsSongType
        {
            Frenzy_01b,
            Frenzy_02b,
            Frenzy_03b,
            Frenzy_04b,
            Frenzy_05b,
            Frenzy_06b,
            Frenzy_07b,
            Frenzy_08b,
            Frenzy_09b,
            Frenzy_10b
        }
        /// <summary>
        /// Equal to the ten FreeSpinsSongType entries; it must change whenever that enum changes.
        /// </summary>
        public const int FREE_SPINS_SONG_TYPES = 10;

        public enum SlotGameStartSongType
        {
            S_NorvaTix_01,
            S_NorvaTix_02,
            S_NorvaTix_03,
            S_NorvaTix_04,
            S_NorvaTix_05,
            S_NorvaTix_06,
            S_NorvaTix_07,
            S_NorvaTix_08,
            S_NorvaTix_09,
            S_NorvaTix_10
        }
        /// <summary>
        /// Equal to the ten SlotGameStartSongType entries.
        /// </summary>
        public const int SLOT_GAME_START_SONG_TYPES = 10;

        /// <summary>
        /// The win celebration racks, one a celebration level.
        /// </summary>
        public enum BonusEndSongType
        {
            Rack_1,
            Rack_2,
            Rack_3,
            Rack_4,
            Rack_5,
            Rack_6,
            Rack_7,
            Rack_8,
            Rack_9
        }
        /// <summary>
        /// Equal to the nine BonusEndSongType entries.
        /// </summary>
        public const int BONUS_END_SONG_TYPES = 9;

        /// <summary>
        /// Positions in the asset map's aeComptTextFileNames list, in its order.
        /// </summary>
        public enum AeCompositions
        {
            /// <summary>
            /// FiveOfAKind is position 0, and each later entry is one more; Select_Yellow is 39, so
            /// the list needs at least 40 names.
            /// </summary>
            FiveOfAKind,
            Wild_Text,
            TigerSkin,
            Mult_Green_2x,
            Mult_Green_3x,
            Mult_Green_5x,
            Mult_Purple_3x,
            Mult_Purple_5x,
            Mult_Purple_8x,
            Mult_Blue_5x,
            Mult_Blue_8x,
            Mult_Blue_10x,
            Mult_Red_8x,
            Mult_Red_10x,
            Mult_Red_15x,
            Mult_Yellow_10x,
            Mult_Yellow_15x,
            Mult_Yellow_30x,
            Back_Pulse,
            Bonus,
            Wild_Green,
            Wild_Purple,
            Wild_Blue,
            Wild_Red,
            Wild_Yellow,
            Pick_Green,
            Pick_Purple,
            Pick_Blue,
            Pick_Red,
            Pick_Yellow,
            Pulse_Green,
            Pulse_Purple,
            Pulse_Blue,
            Pulse_Red,
            Pulse_Yellow,
            Select_Green,
            Select_Purple,
            Select_Blue,
            Select_Red,
            Select_Yellow
        }
    }
}
