/*
 * Integer IDs shared across the game's code: symbols, reel sets, bonuses, bonus states, animation
 * layer indices and coordinate indices. The BonusID enum takes its values straight from the bonus
 * constants, so casting between the enum and int keeps them in step.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda
{
    public class SpiritGuidePandaSlotEnums
    {
        #region Symbols
        /// <summary>
        /// -1 marks a clump tile; the math model's GetHydraClumpSymbol swaps -1 for its weighted
        /// clump pick.
        /// </summary>
        public const int SYMBOL_CLUMP = -1;

        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_WILD1 = 1;
        public const int SYMBOL_WILD2 = 2;
        public const int SYMBOL_WILD3 = 3;
        public const int SYMBOL_WILD4 = 4;
        public const int SYMBOL_A = 5;
        public const int SYMBOL_B = 6;
        public const int SYMBOL_C = 7;
        public const int SYMBOL_D = 8;
        public const int SYMBOL_E = 9;
        public const int SYMBOL_F = 10;
        public const int SYMBOL_G = 11;
        public const int SYMBOL_H = 12;
        public const int SYMBOL_I = 13;
        public const int SYMBOL_J = 14;

        public const int SYMBOL_BONUS = 15;
        public const int SYMBOL_BONUS_WILD = 16;
        /// <summary>
        /// One past the highest symbol ID (16), for sizing per-symbol arrays.
        /// </summary>
        public const int SYMBOL_COUNT = 17;

        /// <summary>
        /// The math model's GetNextReelStop uses main-game weight tables for reel set 0 and
        /// free-spin tables for any other value.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;
        #endregion

        #region Bonuses
        public const int BONUS_FREE_SPINS = 0;
        public const int BONUS_FREE_SPINS_INTRO = 1;
        public const int BONUS_FREE_SPINS_OUTRO = 2;
        /// <summary>
        /// Value 3 is not assigned, so BONUS_COUNT of 6 spans IDs 0 to 5.
        /// </summary>
        public const int BONUS_FREE_SPINS_RETRIGGER = 4;
        public const int BONUS_WILD_REPLICATION = 5;
        public const int BONUS_COUNT = 6;

        public const int NUM_FREESPIN_SCENARIOS = 4;
        #endregion

        #region States
        /// <summary>
        /// Each state group restarts at 0, so a state value has meaning only within its own bonus.
        /// </summary>
        public const int STATE_WILD_REPLICATION_WAITING_TO_CHANGE_START = 0;
        public const int STATE_WILD_REPLICATION_WAITING_TO_CHANGE_END = 1;
        public const int STATE_WILD_REPLICATION_END = 2;

        public const int STATE_FREE_SPINS_INTRO_PICKEM_INITIAL_ANIMS = 0;
        public const int STATE_FREE_SPINS_INTRO_PICKEM_WAITING_FOR_PICK = 1;
        public const int STATE_FREE_SPINS_INTRO_PICKEM_SHOWING_PICK = 2;
        #endregion

        #region Coords

        /// <summary>
        /// Across these groups the layer indices cover 0 to 11, but not in declaration order.
        /// </summary>
        public const int LAYERS_FireWorkHit_Comp1_ATTACH_FireWorkFlashEFX = 5;
        public const int LAYERS_FireWorkHit_Comp1_ATTACH_FireWorkFlashEFX2 = 6;
        public const int LAYERS_FireWorkHit_Comp1_ATTACH_FireWorkFlashEFX3 = 7;

        public const int LAYERS_ReelPlatesBackground_BGAndReelPlates_BGReelPlate =	8;
        public const int LAYERS_ReelPlatesBackground_BGAndReelPlates_BGReelPlate2 =	9;
        public const int LAYERS_ReelPlatesBackground_BGAndReelPlates_BGReelPlate3 =	10;
        public const int LAYERS_ReelPlatesBackground_BGAndReelPlates_BGReelPlate4 =	11;

        public const int LAYERS_Background_Background_ATTACH_SparklesFGEFX =	4;
        public const int LAYERS_ATTACH_FreeSpinsCelebrationEFX =	0;
        public const int LAYERS_ATTACH_FreeSpinsCelebrationEFX2 =	1;
        public const int LAYERS_ATTACH_FreeSpinsCelebrationEFX3 =	2;
        public const int LAYERS_ATTACH_FreeSpinsCelebrationEFX4 =	3;

        /// <summary>
        /// Reel rect numbering runs backwards: ReelRect05 is index 0 and ReelRect01 is index 4.
        /// </summary>
        public const int COORDS_ReelRect05 = 0;
        public const int COORDS_ReelRect04 = 1;
        public const int COORDS_ReelRect03 = 2;
        public const int COORDS_ReelRect02 = 3;
        public const int COORDS_ReelRect01 = 4;
        public const int COORDS_SymbolSize = 5;
        public const int COORDS_AllWinsMultipliedByRect = 6;
        public const int COORDS_BonusReelsInPlayRect = 7;
        public const int COORDS_FiveTimesRect = 8;
        public const int COORDS_ThreeTimesRect = 9;
        public const int COORDS_TwoTimesRect = 10;
        public const int COORDS_OneTimesRect = 11;
        public const int COORDS_Play50LinesRect = 12;
        public const int COORDS_SparklesFGRect = 13;
        public const int COORDS_BigWinRect = 14;
        public const int COORDS_TallyFrameRect = 15;
        public const int COORDS_TallyFontRect = 16;
        public const int COORDS_PlusFiveRect = 17;
        public const int COORDS_GreenWinRect = 18;
        public const int COORDS_PurpleWinRect = 19;
        public const int COORDS_BlueWinRect = 20;
        public const int COORDS_RedWinRect = 21;

        /// <summary>
        /// One past the last coordinate index (21).
        /// </summary>
        public const int COORDS_COUNT = 22;
        #endregion
    } 

    /// <summary>
    /// The bonuses by the unique ID the game gives them; the values are the BONUS_ constants above.
    /// </summary>
    public enum BonusID
    {
        /// <summary>
        /// BONUS_COUNT has no member, so it cannot be reached through the enum.
        /// </summary>
        FreeSpins = SpiritGuidePandaSlotEnums.BONUS_FREE_SPINS,
        FreeSpinsIntro = SpiritGuidePandaSlotEnums.BONUS_FREE_SPINS_INTRO,
        FreeSpinsOutro = SpiritGuidePandaSlotEnums.BONUS_FREE_SPINS_OUTRO,
        FreeSpinsRetrigger = SpiritGuidePandaSlotEnums.BONUS_FREE_SPINS_RETRIGGER,
        WildReplication = SpiritGuidePandaSlotEnums.BONUS_WILD_REPLICATION
    }
}
