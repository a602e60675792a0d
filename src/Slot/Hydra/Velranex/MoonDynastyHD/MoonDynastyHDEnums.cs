/*
 * Holds the integer ids that this slot game's code shares: symbol ids, reel-set and grid sizes,
 * bonus and transition states, pick-bonus button and asset indices, animation layer indices and
 * coordinate slots. Every value is a compile-time constant, so each user embeds the number itself,
 * and any code that uses these values must be rebuilt after a change here.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonDynastyHD
{
  public class MoonDynastyHDEnums
  {
    #region Symbols

    /// <summary>
    /// Symbol ids run from 0 to 11, and SYM_COUNT is one past the last. The math model takes its
    /// wild and two bonus ids from SYM_WILD, SYM_BONUS_GIRL and SYM_BONUS_TEMPLE, and reads bonus
    /// pay multipliers from SYM_BONUS_GIRL.
    /// </summary>
    public const int

      SYM_WILD        = 0,
      SYM_RABBIT      = 1,
      SYM_PIE         = 2,
      SYM_RICE        = 3,
      SYM_ACE         = 4,
      SYM_KING        = 5,
      SYM_QUEEN       = 6,
      SYM_JACK        = 7,
      SYM_TEN         = 8,
      SYM_NINE        = 9,
      SYM_BONUS_GIRL  = 10,
      SYM_BONUS_TEMPLE= 11,
      SYM_COUNT       = 12;

    #endregion

    public const int
      REEL_SET_MAIN   = 0,
      REEL_SET_FREE   = 1,
      REEL_SET_COUNT  = 2;

    public const int
      NUM_VISIBLE_ROWS      = 4,
      NUM_REELS             = 5;

    public const int TOTAL_BANGUPS = 9;
    public const int TOTAL_TRIG_SOUNDS = 3;

    public const int BONUS_PICKEM           = 0,
                     BONUS_FIVE_OF_A_KIND   = 1,
                     BONUS_TRANS_IN         = 2,
                     BONUS_FREE_SPINS       = 3,
                     BONUS_RETRIGGER        = 4,
                     BONUS_TRANS_OUT        = 5,
                     BONUS_DUMMY_ACTION     = 6;

    public const int TRANSITION_INTRO       = 0,
                     TRANSITION_OUTRO       = 1;

    public const int SUBSTATE_TRANSIN_TRIGGER_SOUND        = 0,
                     SUBSTATE_TRANSIN_COIN_FILLS           = 1,
                     SUBSTATE_TRANSIN_TRANSITION           = 2,
                     SUBSTATE_TRANSIN_TOUCH_TO_START       = 3,
                     SUBSTATE_TRANSIN_DONE                 = 4;

    /// <summary>
    /// The trans-out substates continue at 5 after the trans-in ones end at 4, so no substate id is
    /// shared between the two groups.
    /// </summary>
    public const int SUBSTATE_TRANSOUT_TALLY_DONE          = 5,
                     SUBSTATE_TRANSOUT_COIN_FILLS          = 6,
                     SUBSTATE_TRANSOUT_HOLD                = 7,
                     SUBSTATE_TRANSOUT_DONE                = 8;

    /// <summary>
    /// PICKEM_BUTTON_COUNT sizes every per-button array in the media controller. Under a cheat
    /// multiplier it is also used as the prize value for both unpicked buttons. The two asset
    /// indices tell the rect delegate whether to return the button rect or the tally rect, and
    /// PICKEM_ASSET_BUTTON_RECT (0) also serves as the index of the picked prize.
    /// </summary>
    public const int PICKEM_BUTTON_COUNT        = 3,
                     PICKEM_ASSET_BUTTON_RECT   = 0,
                     PICKEM_ASSET_BUTTON_TALLY  = 1;

    #region Layers

    /// <summary>
    /// These are layer indices passed to SetLayerDisabled on a composition. Values repeat across
    /// constants, so an index does not belong to only one name.
    /// </summary>
    public const int LAYERS_TRN_Congrats_Congrats_TRN_Congrats_Attach1       = 8;
    public const int LAYERS_Sym_Bonus_Attach_Particle                         = 18;
    public const int LAYERS_Sym_Wild_Attach_Particle                          = 1;
    public const int LAYERS_Sym_BG_Scatter_Attach_Particle                    = 24;
    public const int LAYERS_Sym_BG_ScatterAnti_Attach_Particle                = 1;
    public const int LAYERS_Sym_FG_ScatterAnti_Attach_Particle               = 1;
    public const int LAYERS_FRM_Shine_FG_TallyGlow_Attach_Particle            = 0;
    public const int LAYERS_TRN_FG5_Text_Attach_Particle                      = 9;
    /// <summary>
    /// The media controller groups the outro pick layers per button and treats the _01, _02 and _03
    /// constants as buttons 0, 1 and 2, even though _01 holds the highest value in each group.
    /// </summary>
    public const int LAYERS_Pick_Outro_Pick_07_02                             = 8;
    public const int LAYERS_Pick_Outro_Pick_07_03                             = 9;
    public const int LAYERS_Pick_Outro_Pick_07_01                             = 10;
    public const int LAYERS_Pick_Outro_Pick_08_02                             = 11;
    public const int LAYERS_Pick_Outro_Pick_08_03                             = 12;
    public const int LAYERS_Pick_Outro_Pick_08_01                             = 13;
    public const int LAYERS_Pick_Outro_Pick_09_02                             = 14;
    public const int LAYERS_Pick_Outro_Pick_09_03                             = 15;
    public const int LAYERS_Pick_Outro_Pick_09_01                             = 16;
    public const int LAYERS_Pick_Outro_Pick_24_02                             = 17;
    public const int LAYERS_Pick_Outro_Pick_24_03                             = 18;
    public const int LAYERS_Pick_Outro_Pick_24_01                             = 19;
    public const int LAYERS_Pick_Temple_Grey_Pick_25                          = 2;
    public const int LAYERS_TRN_Full_BkgIntro_Attach_BackParticle             = 2;
    public const int LAYERS_TRN_Full_BkgIntro_Attach_FrontParticle            = 3;
    public const int LAYERS_TRN_Full_Lady_Intro_Attach_FrontParticle          = 7;

    #endregion

    #region Coordinates

    /// <summary>
    /// Coordinate slots run from 0 to 21, and COORDS_COUNT is one past the last. The reel frame and
    /// symbol slots run from reel 5 at 1 down to reel 1 at 11.
    /// </summary>
    public const int
      COORDS_gameWindow                         = 0,
      COORDS_Coord_FRM_ReelFrame                = 1,
      COORDS_Coord_FRM_Reel5                    = 2,
      COORDS_Coord_SYM_5                        = 3,
      COORDS_Coord_FRM_Reel4                    = 4,
      COORDS_Coord_SYM_4                        = 5,
      COORDS_Coord_FRM_Reel3                    = 6,
      COORDS_Coord_SYM_3                        = 7,
      COORDS_Coord_FRM_Reel2                    = 8,
      COORDS_Coord_SYM_2                        = 9,
      COORDS_Coord_FRM_Reel1                    = 10,
      COORDS_Coord_SYM_1                        = 11,
      COORDS_Coord_FG_Tally_TotalFGPlayed       = 12,
      COORDS_Coord_FG_Tally_FGRemaining         = 13,
      COORDS_Coord_FG_Tally_BonusWin            = 14,
      COORDS_Coord_PICK_Temple1                 = 15,
      COORDS_Coord_PICK_Temple2                 = 16,
      COORDS_Coord_PICK_Temple3                 = 17,
      COORDS_Coord_PICK_Tally1                  = 18,
      COORDS_Coord_PICK_Tally2                  = 19,
      COORDS_Coord_PICK_Tally3                  = 20,
      COORDS_TRN_Congrats_Tally                 = 21,
      COORDS_COUNT                              = 22;

    #endregion
  }

}
