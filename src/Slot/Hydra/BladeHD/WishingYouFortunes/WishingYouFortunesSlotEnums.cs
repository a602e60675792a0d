/*
 * Holds the integer constants shared by the math model and the media code: grid size, reel-set
 * indices, bonus and symbol IDs, layer and coordinate indices, free-spin scenarios and progressive
 * levels. Each COUNT constant is one past the last ID in its group, so it can size arrays or bound
 * loops.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes {
public class WishingYouFortunesSlotEnums
{
	#region ====================
	//--Machine Config----------------------------
	public const int NUM_REELS	= 5;
	/// <summary>
	/// CreateListOfPossibleWildPositions walks rows 1 to 4, which matches this count.
	/// </summary>
	public const int NUM_ROWS	= 4;
	#endregion
	
	#region ====================
	//--Reel Set Enums----------------------------
	public const int REEL_SET_MAIN = 0;
	/// <summary>
	/// Indexes the first dimension of the math model's reel strips. Free spins select this set, and
	/// all other spins use the main set.
	/// </summary>
	public const int REEL_SET_FREE = 1;
	public const int REEL_SET_COUNT = 2;
	#endregion
	
	#region ====================
	//--Bonus Enums-------------------------------
	public const int BONUS_PICKEM				= 4;
	public const int BONUS_FREE_SPINS			= 5;
	public const int BONUS_FREE_SPINS_OUTRO		= 6;
	public const int BONUS_RED_ENVLOPE			= 7;
	public const int BONUS_FREE_SPINS_RETRIGGER	= 8;
	public const int BONUS_RANDOM_WILD_MULTI	= 9;
	public const int BONUS_TRANS_OUT			= 10;
	
	public const int RED_ENVELOPE_PAYLINE_ID = -20;
	#endregion
	
	#region ====================
	//--Symbol Enums------------------------------
	public const int SYMBOL_WILD       = 0;
	public const int SYMBOL_A          = 1;
	public const int SYMBOL_B          = 2;
	public const int SYMBOL_C          = 3;
	public const int SYMBOL_D          = 4;
	public const int SYMBOL_E          = 5;
	public const int SYMBOL_F          = 6;
	public const int SYMBOL_G          = 7;
	public const int SYMBOL_H          = 8;
	public const int SYMBOL_I          = 9;
	public const int SYMBOL_J          = 10;
	public const int SYMBOL_K          = 11;
	public const int SYMBOL_BONUS      = 12;
	/// <summary>
	/// Cells showing this symbol or SYMBOL_WILD are never chosen for random wilds.
	/// </summary>
	public const int SYMBOL_PPAY       = 13;
	public const int SYMBOL_PROG       = 14;
	public const int SYMBOL_HORIZWILD  = 15;
	public const int SYMBOL_WILD_SPECIAL  = 16;
	public const int SYMBOL_BONUS_SPECIAL  = 17;
	/// <summary>
	/// One past the last symbol ID.
	/// </summary>
	public const int SYMBOL_COUNT      = 18;
	#endregion
	
	#region ====================
	//--Layers Enums------------------------------
	public const int LAYERS_PickWindowGlow_Comp1_ATTACH_PickWindowGlowTop1 = 0;
	/// <summary>
	/// The four glow attach layers use IDs 0 to 3.
	/// </summary>
	public const int LAYERS_PickWindowGlow_Comp1_ATTACH_PickWindowGlowTop2 = 1;
	public const int LAYERS_PickWindowGlow_Comp1_ATTACH_PickWindowGlowBottom1 = 2;
	public const int LAYERS_PickWindowGlow_Comp1_ATTACH_PickWindowGlowBottom2 = 3; 
	#endregion
	
	#region ====================
	//--FS Scenarios------------------------------
	public const int FS_SCENARIO_25_SPINS = 0;
	/// <summary>
	/// The scenario index 0 to 4 selects one of the five per-scenario tables in the math model. The
	/// spin count in each name is not read there, because counts come from the free-spin options
	/// list.
	/// </summary>
	public const int FS_SCENARIO_15_SPINS = 1;
	public const int FS_SCENARIO_10_SPINS = 2;
	public const int FS_SCENARIO_8_SPINS = 3;
	public const int FS_SCENARIO_5_SPINS = 4;
	/// <summary>
	/// Matches the five entries in each per-scenario table-name array.
	/// </summary>
	public const int FS_SCENARIO_COUNT = 5;
	#endregion
	
	#region ====================
	//--Progressive Level-------------------------
	public const int PROG_LEVEL_0 = 0;
	/// <summary>
	/// HandleSpinStarted accepts a forced level only from PROG_LEVEL_1 to PROG_LEVEL_4, so
	/// PROG_LEVEL_0 can only come from the weighted draw.
	/// </summary>
	public const int PROG_LEVEL_1 = 1;
	public const int PROG_LEVEL_2 = 2;
	public const int PROG_LEVEL_3 = 3;
	public const int PROG_LEVEL_4 = 4;
	/// <summary>
	/// Serves as the exclusive upper bound when a forced level is validated.
	/// </summary>
	public const int PROG_LEVEL_COUNT = 5;
	#endregion	

	#region ====================
	//--Coordinate Transforms---------------------
	public const int COORDS_Bonus = 0;
	public const int COORDS_Your = 1;
	public const int COORDS_Choose = 2;
	public const int COORDS_PickWindowYellow = 3;
	public const int COORDS_PickWindowBlue = 4;
	public const int COORDS_PickWindowGreen = 5;
	public const int COORDS_PickWindowPurple = 6;
	public const int COORDS_PickWindowRed = 7;
	public const int COORDS_ATTACH_AllLinePayMultiFont1 = 8;
	public const int COORDS_ATTACH_AllLinePayMultiFont2 = 9;
	public const int COORDS_ATTACH_AllLinePayMultiFont3 = 10;
	public const int COORDS_ATTACH_RetriggerFont = 11;
	public const int COORDS_WildClipRect = 12;
	public const int COORDS_WildClipRect2 = 13;//clip rect for wild fs2 special map
	public const int COORDS_WildFSClipRect = 14;
	/// <summary>
	/// One past the last coordinate index, suitable for sizing a lookup array.
	/// </summary>
	public const int COORDS_COUNT = 15;
	#endregion
}
}
