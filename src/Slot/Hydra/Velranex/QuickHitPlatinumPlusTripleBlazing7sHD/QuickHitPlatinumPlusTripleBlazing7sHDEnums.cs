/*
 * Holds the integer constants this game's code uses as ids and indices: symbol ids, pick-bonus
 * prize slots, reel-set and layout sizes, bonus ids and per-bonus substates, layer indices inside
 * animated compositions, and indices into the game's coordinate list. The class has no state or
 * methods, and every value is a compile-time constant. Several groups reuse the same numbers, so a
 * constant means something only together with the table, composition or state machine it is used
 * against.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
public class QuickHitPlatinumPlusTripleBlazing7sHDEnums
{
	/// <summary>
	/// Symbol ids run from 0 to 14 with no gaps. The infotext manager passes SYM_BG_QUICK_HIT to
	/// the math model to read that symbol's pay row, so these ids must match the math model's
	/// symbol order.
	/// </summary>
	public const int SYM_BG_WILD				= 0;
	public const int SYM_FS_WILD				= 1;
	public const int SYM_BG_TRIPLE_7			= 2;
	public const int SYM_FS_TRIPLE_7			= 3;
	public const int SYM_DOUBLE_7			    = 4;
	public const int SYM_SINGLE_7				= 5;
	public const int SYM_BAR_5				    = 6;
	public const int SYM_BAR					= 7;
	public const int SYM_BELL					= 8;
	public const int SYM_CHERRY				    = 9;
	public const int SYM_BG_QUICK_HIT		    = 10;
	public const int SYM_FS_QUICK_HIT		    = 11;
	public const int SYM_QUICK_PLATINUM_HIT		= 12;
	public const int SYM_BONUS_SPIN		        = 13;
	public const int SYM_FS_BONUS_FG			= 14;
	public const int SYM_COUNT_BASE				= 11;
	public const int SYM_COUNT_FREE				= 12;
	/// <summary>
	/// One more than the highest symbol id (14), so it can size arrays indexed by symbol id.
	/// </summary>
	public const int SYM_COUNT_TOTAL			= 15;
	
	/// <summary>
	/// Pick-bonus prize indices run from 0 to 6.
	/// </summary>
	public const int PICKEM_PRIZE_WILD			= 0;
	public const int PICKEM_PRIZE_20			= 1;
	public const int PICKEM_PRIZE_15			= 2;
	public const int PICKEM_PRIZE_11			= 3;
	public const int PICKEM_PRIZE_10			= 4;
	public const int PICKEM_PRIZE_7			    = 5;
	public const int PICKEM_PRIZE_5				= 6;
	
	public const int REEL_SET_MAIN				= 0;
	public const int REEL_SET_FREE				= 1;
	public const int REEL_SET_COUNT				= 2;
    /// <summary>
    /// The five reel coordinates COORDS_Reel_01 to COORDS_Reel_05 (indices 0 to 4) line up with
    /// this count.
    /// </summary>
    public const int REEL_COUNT                 = 5;
	public const int VISIBLE_ROWS_COUNT			= 3;
    /// <summary>
    /// Matches the twenty pick-cover coordinates, COORDS_Pick_Cover_01 to COORDS_Pick_Cover_20
    /// (indices 18 to 37).
    /// </summary>
    public const int PICKEM_BUTTON_COUNT        = 20;
	
	/// <summary>
	/// Bonus ids start at 1, and none of them is 0.
	/// </summary>
	public const int BONUS_WHEEL				= 1;
	public const int BONUS_PICKEM				= 2;
	public const int BONUS_PRESS_SPIN_TO_START  = 3;
	public const int BONUS_FS_TALLY  			= 4;
	public const int BONUS_FS_RETRIGGER 		= 5;
	
	/// <summary>
	/// Each substate group restarts at 0, so a substate value is read only within its own bonus: 0
	/// is both the wheel's waiting state and the press-spin waiting state.
	/// </summary>
	public const int	SUBSTATE_WHEEL_WAITING_FOR_INPUT		= 0;
	public const int	SUBSTATE_WHEEL_FADE_IN_WHEEL			= 1;
	public const int	SUBSTATE_WHEEL_SPINNING					= 2;
	public const int	SUBSTATE_WHEEL_LANDED					= 3;
	public const int	SUBSTATE_WHEEL_SETUP_TALLY				= 4;
	public const int	SUBSTATE_WHEEL_TALLY					= 5;
	public const int	SUBSTATE_WHEEL_TALLY_TRANSOUT			= 6;
	public const int	SUBSTATE_WHEEL_FINISHED					= 7;
	
	public const int	SUBSTATE_PRESS_SPIN_TO_START_WAITING	= 0;
	public const int	SUBSTATE_PRESS_SPIN_TO_START_WIPE		= 1;
	public const int	SUBSTATE_PRESS_SPIN_TO_START_FINISH		= 2;
	
	public const int	SUBSTATE_TALLY_COUNTUP				= 0;
	public const int	SUBSTATE_TALLY_TRANSOUT				= 1;
	public const int	SUBSTATE_TALLY_FINISH				= 2;
	
	/// <summary>
	/// Layer indices inside individual compositions, passed to ReplaceLayerWithPhantomSprite to
	/// swap a layer for a particle sprite. Values repeat, for example several 0s and 11s, because
	/// each constant indexes a different composition. Renumbering layers in an animation needs a
	/// matching change here.
	/// </summary>
	public const int LAYERS_Infotext_Banner02_ATTACH_BonusAnticEFX = 0;
	public const int LAYERS_Infotext_Banner03_ATTACH_Infotext02EFX = 1;
	public const int LAYERS_SymbolAnims_SYM_BONUSANTIC_ATTACH_BonusAnticEFX = 1;
	public const int LAYERS_Progressive_WinnerRight_ATTACH_Progressive_WonEFX = 0;
	public const int LAYERS_Progressive_WinnerLeft_ATTACH_Progressive_WonEFX = 0;
	public const int LAYERS_Infotext_Wheel_BonusSpin_ATTACH_BonusSpinEFX = 3;
	public const int LAYERS_Infotext_Tally_ATTACH_TallyEFX = 1;
	public const int LAYERS_Infotext_Tally_ATTACH_Tally_FontRect = 9;
	public const int LAYERS_Transition_SpinText_ATTACH_BonusEFX = 23;
	public const int LAYERS_Progressive_QHJackpot_ATTACH_QHProgressive_WonEFX = 0;
	public const int LAYERS_Progressive_QHJackpot_ATTACH_QHProgressive_FontRectCOORDS = 3;
	public const int LAYERS_Pick_Infotext_ATTACH_Infotext_Pick = 1;
	public const int LAYERS_Pick_CardReveal5x2_ATTACH_PickCardRevealEFX = 5;
	public const int LAYERS_Pick_CardReveal7x2_ATTACH_PickCardRevealEFX = 5;
	public const int LAYERS_Pick_CardReveal10x2_ATTACH_PickCardRevealEFX = 5;
	public const int LAYERS_Pick_CardReveal11x2_ATTACH_PickCardRevealEFX = 5;
	public const int LAYERS_Pick_CardReveal15x2_ATTACH_PickCardRevealEFX = 5;
	public const int LAYERS_Pick_CardReveal20x3_ATTACH_PickCardRevealEFX = 5;
	public const int LAYERS_Pick_CardRevealWild_ATTACH_PickCardRevealEFX = 6;
	public const int LAYERS_Pick_Meter_ATTACH_PickBarBurstEFX = 10;
	public const int LAYERS_Pick_CardReveal5x2_Pick_CardBlack = 11;
	public const int LAYERS_Pick_CardReveal7x2_Pick_CardBlack = 11;
	public const int LAYERS_Pick_CardReveal10x2_Pick_CardBlack = 11;
	public const int LAYERS_Pick_CardReveal11x2_Pick_CardBlack = 11;
	public const int LAYERS_Pick_CardReveal15x2_Pick_CardBlack = 11;
	public const int LAYERS_Pick_CardReveal20x3_Pick_CardBlack = 11;
	public const int LAYERS_Pick_CardRevealWild_Pick_CardBlack = 11;
	public const int LAYERS_Infotext_PressStartIntro_ATTACH_BonusSpinEFX = 7;
	public const int LAYERS_Infotext_PressStartOutro_ATTACH_BonusSpinEFX = 7;
	public const int LAYERS_SymbolAnims_FG_SYM_BONUSANTIC_ATTACH_FGBonusAnticEFX = 4;
	public const int LAYERS_Infotext_Retrigger_ATTACH_TallyEFX = 1;
	public const int LAYERS_Infotext_Retrigger_ATTACH_Retrigger_FontRect = 9;
	public const int LAYERS_Infotext_FiveOfAKind_ATTACH_FiveofaKindEFX = 3;
											
	/// <summary>
	/// Indices into the coordinate list (cl_QH), read with GetMidPoint and GetRect. They are
	/// consecutive from 0 to 44, so inserting an entry shifts every later index.
	/// </summary>
	public const int COORDS_Reel_01				= 0;
	public const int COORDS_Reel_02				= 1;
	public const int COORDS_Reel_03				= 2;
	public const int COORDS_Reel_04				= 3;
	public const int COORDS_Reel_05				= 4;
	public const int COORDS_SymbolSize			= 5;
	public const int COORDS_ProgBarLeft			= 6;
	public const int COORDS_ProgLeft_Number		= 7;
	public const int COORDS_ProgressiveLeft_FontRect = 8;
	public const int COORDS_ProgBarRight		= 9;
	public const int COORDS_ProgRight_Number	= 10;
	public const int COORDS_ProgressiveRight_FontRect = 11;
	public const int COORDS_Pick_Meter_A		= 12;
	public const int COORDS_Pick_Meter_B		= 13;
	public const int COORDS_Pick_Meter_C		= 14;
	public const int COORDS_Pick_Meter_D		= 15;
	public const int COORDS_Pick_Meter_E		= 16;
	public const int COORDS_Pick_Meter_F		= 17;
	public const int COORDS_Pick_Cover_01		= 18;
	public const int COORDS_Pick_Cover_02		= 19;
	public const int COORDS_Pick_Cover_03		= 20;
	public const int COORDS_Pick_Cover_04		= 21;
	public const int COORDS_Pick_Cover_05		= 22;
	public const int COORDS_Pick_Cover_06		= 23;
	public const int COORDS_Pick_Cover_07		= 24;
	public const int COORDS_Pick_Cover_08		= 25;
	public const int COORDS_Pick_Cover_09		= 26;
	public const int COORDS_Pick_Cover_10		= 27;
	public const int COORDS_Pick_Cover_11		= 28;
	public const int COORDS_Pick_Cover_12		= 29;
	public const int COORDS_Pick_Cover_13		= 30;
	public const int COORDS_Pick_Cover_14		= 31;
	public const int COORDS_Pick_Cover_15		= 32;
	public const int COORDS_Pick_Cover_16		= 33;
	public const int COORDS_Pick_Cover_17		= 34;
	public const int COORDS_Pick_Cover_18		= 35;
	public const int COORDS_Pick_Cover_19		= 36;
	public const int COORDS_Pick_Cover_20		= 37;
	public const int COORDS_Tally_FontRect		= 38;
	public const int COORDS_Infotext_MultiplierX		= 39;
	public const int COORDS_Multiplier_Rect		= 40;
	public const int COORDS_FSBnsReelsTxt_Rect		= 41;
	public const int COORDS_Retrigger_FontRect		= 42;
	public const int COORDS_QHProgressive_FontRect		= 43;
	public const int COORDS_Wiping_ClipRect		= 44;
	
	/// <summary>
	/// One past the last coordinate index, 44.
	/// </summary>
	public const int COORDS_COUNT				= 45;
	
}
}
