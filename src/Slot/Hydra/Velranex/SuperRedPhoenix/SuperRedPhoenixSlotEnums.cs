/*
 * Holds the game's integer constants: symbol ids, coordinate slots, reel and row counts, bonus
 * states and substates, animation layers, trigger counts, pick colors and free spin tallies. The
 * class declares nothing but these constants.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{	// Class begin.

/// <summary>
/// DEFINES ALL SYMBOLS IN THE GAME.
/// WHEN AN ENUMERATION FROM THIS CLASS IS USED, THE VALUE CAN BY CAST TO AN INT, WHICH
/// WILL YIELD THIS IMPLEMENTATION'S INTERNAL IDENTIFICATION.
/// </summary>
public class SuperRedPhoenixSlotEnums : MonoBehaviour
{
  // SYMBOLS.
    public const Int32 SYMBOL_WILD = 0;
    public const Int32 SYMBOL_OB_TOP = 1;
    public const Int32 SYMBOL_OB_MID_HIGH = 2;
    public const Int32 SYMBOL_OB_MID_LOW = 3;
    public const Int32 SYMBOL_OB_BOT = 4;
    public const Int32 SYMBOL_A = 5;
    public const Int32 SYMBOL_B = 6;
    public const Int32 SYMBOL_C = 7;
    public const Int32 SYMBOL_D = 8;
    public const Int32 SYMBOL_E = 9;
    public const Int32 SYMBOL_F = 10;
    public const Int32 SYMBOL_G = 11;
    public const Int32 SYMBOL_H = 12;
    public const Int32 SYMBOL_I = 13;
    public const Int32 SYMBOL_J = 14;
    public const Int32 SYMBOL_BONUS = 15;
    /// <summary>
    /// The math model treats 16 to 19 as progressive symbols and, when no progressive is drawn,
    /// shows them as 12, 13, 14 and 14.
    /// </summary>
    public const Int32 SYMBOL_ENV_QUEEN_R = 16;
    public const Int32 SYMBOL_ENV_JACK_R = 17;
    public const Int32 SYMBOL_ENV_TEN_R = 18;
    public const Int32 SYMBOL_ENV_TEN_L = 19;
    public const Int32 SYMBOL_BONUS_WILD = 20;
    public const Int32 SYMBOL_ENV_L_WILD = 21;
    public const Int32 SYMBOL_ENV_R_WILD = 22;

    /// <summary>
    /// SYMBOL_Count is one past the highest id, 22, so an array of this size has a slot for every
    /// symbol.
    /// </summary>
    public const Int32 SYMBOL_Count = 23;

    // COORDS.
    public const Int32 COORDS_BackgroundCoord = 0;
    public const Int32 COORDS_ReelFrame = 1;
    public const Int32 COORDS_Reel_01 = 2;
    public const Int32 COORDS_Reel_02 = 3;
    public const Int32 COORDS_Reel_03 = 4;
    public const Int32 COORDS_Reel_04 = 5;
    public const Int32 COORDS_Reel_05 = 6;
    public const Int32 COORDS_SampleSymbol = 7;
    public const Int32 COORDS_PickUmGreen_ClickRect = 8;
    public const Int32 COORDS_PickUmBlue_ClickRect = 9;
    public const Int32 COORDS_PickUmPurple_ClickRect = 10;
    public const Int32 COORDS_PickUmYellow_ClickRect = 11;
	public const Int32 COORDS_JackpotFontRect = 12;
    public const Int32 COORDS_CreditsWonFontRect = 13;
    public const Int32 COORDS_BaseInfoTextRight = 14;
    public const Int32 COORDS_BaseInfoTextLeft = 15;
    public const Int32 COORDS_FSInfoTextLeft = 16;
    public const Int32 COORDS_FSInfoTextRight = 17;
    public const Int32 COORDS_FS_InfoText_MultiplierRect = 18;
    /// <summary>
    /// COORDS_COUNT is one past the last coordinate slot, 18.
    /// </summary>
    public const Int32 COORDS_COUNT = 19;



    /// <summary>
    /// These match the order of the math model's reel sets, with Main at 0 and Free at 1.
    /// </summary>
    public const Int32 REELSET_Base = 0;
    public const Int32 REELSET_FreeSpins = 1;

    /// <summary>
    /// These equal REEL_COUNT and VISIBLE_ROW_COUNT in the math model, so changing one without the
    /// other puts them out of step.
    /// </summary>
    public const Int32 REELS_Count = 5;
    public const Int32 ROWS_Count = 4;

    // BONUS STATES.
    public const Int32 BONUS_ExpandingWilds = 100;
    /// <summary>
    /// Bonus states run from 100 to 107 in steps of one.
    /// </summary>
    public const Int32 BONUS_FS_Pick = 101;
    public const Int32 BONUS_FS_Spins = 102;
    public const Int32 BONUS_FS_WAIT = 103;
    public const Int32 BONUS_RETRIGGER = 104;
    public const Int32 BONUS_TRANS_OUT = 105;
    public const Int32 BONUS_TRANS_OUT_WAIT = 106;
    public const Int32 BONUS_RED_ENVELOPE = 107;

    // SUBSTATES OF THE BONUS.
    public const Int32 SUBSTATE_INVALID = -1;
    /// <summary>
    /// Valid substates run from 1 to 4, and none uses 0.
    /// </summary>
    public const Int32 SUBSTATE_INTRO = 1;
    public const Int32 SUBSTATE_SETUP = 2;
    public const Int32 SUBSTATE_WAIT_FOR_PICK = 3;
    public const Int32 SUBSTATE_END_GAME =  4;

    // ANIM LAYERS.
    public const Int32 LAYERS_SymbolAnimations_WildSymbol_ATTACH_WildSymbolParticleEFX = 15;
    public const Int32 LAYERS_SymbolAnimations_WildPaylineAnimation_ATTACH_WildSparksAnimEFX = 3;

    public const Int32 LAYERS_CelebrationAnimations_JackpotAnimation_ATTACH_FollowFlameEFX_1 = 0;
    public const Int32 LAYERS_CelebrationAnimations_JackpotAnimation_ATTACH_FollowFlameEFX_2 = 1;
    public const Int32 LAYERS_CelebrationAnimations_JackpotAnimation_ATTACH_RedRainEFX = 8;
    public const Int32 LAYERS_CelebrationAnimations_JackpotAnimation_ATTACH_FireWorksSplashEFX = 10;
    public const Int32 LAYERS_CelebrationAnimations_JackpotAnimation_ATTACH_FireWorksEFX = 12;


    public const Int32 NUMBER_OF_SYMBOLS_TO_TRIGGER_FREE_SPINS = 3;
    public const Int32 NUMBER_OF_RED_ENVELOPES_TO_TRIGGER = 2;
    


    // REEL SETS.
    public const Int32 BASE_REEL = 0;
    /// <summary>
    /// Only 0 and 1 index the math model's two reel sets; BASE_BACKGROUND at 2 lies past them.
    /// </summary>
    public const Int32 FREE_SPINS_REEL = 1;
    public const Int32 BASE_BACKGROUND = 2;

    // PICKS.
    public const Int32 PICKUM_BLUE = 0;
    /// <summary>
    /// Pick colors are ordered blue, green, purple, yellow, but the click rectangle coordinates
    /// start with green at 8 and blue at 9. Adding 8 therefore finds the right rectangle for purple
    /// and yellow but swaps blue and green.
    /// </summary>
    public const Int32 PICKUM_GREEN = 1;
    public const Int32 PICKUM_PURPLE = 2;
    public const Int32 PICKUM_YELLOW = 3;
    public const Int32 PICKUM_STILL = 4;
    /// <summary>
    /// PICKUM_COUNT includes the still entry, so it is one more than the four colors.
    /// </summary>
    public const Int32 PICKUM_COUNT = 5;

    // TALLIES FOR FREE SPIN COUNT.
    public const Int32 TALLY_ENTER = 0;
    public const Int32 TALLY_STAY = 1;
    public const Int32 TALLY_EXIT = 2;
    /// <summary>
    /// TALLY_COUNT is one past the last tally, 2.
    /// </summary>
    public const Int32 TALLY_COUNT = 3;
} // End of SuperRedPhoenixSlotEnums.

} // End of namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
