/*
 * Holds the game's numeric ids: symbol ids 0 to 12 with their count, the -1 clump placeholder, the
 * two clump types, and the coordinate ids 0 to 21 with their count. Two enums re-expose subsets of
 * these under shorter names, so their values follow the constants.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins
{
    public class WizardSpinsSlotEnums
    {

/// <summary>
/// Symbol ids double as indexes into the tile name lists and into pAnims_Main and pAnims_Free of
/// WizardSpinsAssetMap, so their order must match.
/// </summary>
public const int SYMBOL_WILD				=  0;
public const int SYMBOL_CASTLE				=  1;
public const int SYMBOL_TIGER				=  2;
public const int SYMBOL_OWL				=  3;
public const int SYMBOL_HAT				=  4;
public const int SYMBOL_BOOK				=  5;
public const int SYMBOL_HOURGLASS				=  6;
public const int SYMBOL_CANDLES				=  7;

public const int SYMBOL_SPADE				=  8;
public const int SYMBOL_CLUB				=  9;
public const int SYMBOL_DIAMOND				= 10;
public const int SYMBOL_HEART				= 11;
public const int SYMBOL_BONUS		    	= 12;
/// <summary>
/// One past the last id, 12, and equal to the 13-entry length of each symbol list and animation
/// array.
/// </summary>
public const int SYMBOL_COUNT		    	= 13;

/// <summary>
/// Lies outside 0 to 12, so the math model can tell a clump placeholder from any real symbol id.
/// </summary>
public const int CONST_INT_CLUMP_SYMBOL_INDEX = -1;

public const int CONST_INT_CLUMP_TYPE_RANDOM   = 0;
/// <summary>
/// The id that SetHydraClumpSymbols treats as a full clump, by comparing the drawn id with 1.
/// </summary>
public const int CONST_INT_CLUMP_TYPE_FULL   = 1;

/// <summary>
/// Coordinate ids run from 0 to 21 without gaps; COORDS_COUNT is one past the last.
/// </summary>
public const int COORDS_800x600_Guide         =  0;
public const int COORDS_Background            =  1;

public const int COORDS_Reelframe             =  2;
public const int COORDS_BaseGameDash          =  3;
public const int COORDS_FreeSpinsDash         =  4;

public const int COORDS_Symbol_142x116        =  5;

public const int COORDS_Reel1                 =  6;
public const int COORDS_Reel2                 =  7;
public const int COORDS_Reel3                 =  8;
public const int COORDS_Reel4                 =  9;
public const int COORDS_Reel5                 = 10;
public const int COORDS_Reels_Mask            = 11;

public const int COORDS_GPlus5x4AltFreeSpinsFont_  = 12;
public const int COORDS_GPlus5x4FreeSpinsAwardedAlt= 13;
public const int COORDS_GPlus5x4FiveOfAKindNumbers_= 14;

public const int COORDS_FS_GPlus5x4AltFreeSpinsFont_  = 15;
public const int COORDS_FS_GPlus5x4FreeSpinsAwardedAlt= 16;
public const int COORDS_GPlus5x4FiveOfAKindSingle  = 17;
public const int COORDS_GPlus5x4FiveOfAKindPlural  = 18;
public const int COORDS_GPlus5x4StartBonus_        = 19;
public const int COORDS_GPlus5x4Retrigger          = 20;

public const int COORDS_HelpScreen                 = 21;
public const int COORDS_COUNT                      = 22;

	}

	/// <summary>
	/// The symbols that end a payline sequence with an animation of their own: the wild and the
	/// bonus (their WizardSpinsSlotEnums symbol ids).
	/// </summary>
	public enum semWizardSpinsSequenceEnd
	{
		WILD	= WizardSpinsSlotEnums.SYMBOL_WILD,
		BONUS	= WizardSpinsSlotEnums.SYMBOL_BONUS,
	}

	/// <summary>
	/// The game's placements in its coordinate list (the WizardSpinsSlotEnums COORDS ids).
	/// </summary>
	public enum semWizardSpinsCoordinates
	{
		/// <summary>
		/// Each member takes its constant's value, so REEL_FRAME is 2 and RETRIGGER is 20.
		/// Coordinate ids 0, 1, 5 to 11 and 21 have no member here.
		/// </summary>
		REEL_FRAME				= WizardSpinsSlotEnums.COORDS_Reelframe,
		BASE_DASH				= WizardSpinsSlotEnums.COORDS_BaseGameDash,
		FS_DASH					= WizardSpinsSlotEnums.COORDS_FreeSpinsDash,
		FREE_SPINS_NUMBER		= WizardSpinsSlotEnums.COORDS_GPlus5x4AltFreeSpinsFont_,
		FREE_SPINS_AWARDED		= WizardSpinsSlotEnums.COORDS_GPlus5x4FreeSpinsAwardedAlt,
		FIVE_OF_A_KIND_NUMBER	= WizardSpinsSlotEnums.COORDS_GPlus5x4FiveOfAKindNumbers_,
		RETRIGGER_NUMBER		= WizardSpinsSlotEnums.COORDS_FS_GPlus5x4AltFreeSpinsFont_,
		RETRIGGER_AWARDED		= WizardSpinsSlotEnums.COORDS_FS_GPlus5x4FreeSpinsAwardedAlt,
		FIVE_OF_A_KIND_SINGULAR	= WizardSpinsSlotEnums.COORDS_GPlus5x4FiveOfAKindSingle,
		FIVE_OF_A_KIND_PLURAL	= WizardSpinsSlotEnums.COORDS_GPlus5x4FiveOfAKindPlural,
		CLICK_TO_CONTINUE		= WizardSpinsSlotEnums.COORDS_GPlus5x4StartBonus_,
		RETRIGGER				= WizardSpinsSlotEnums.COORDS_GPlus5x4Retrigger,
	}
}
