/*
 * Holds the integer ids this game uses to index reel sets, symbols, reels, gig reels, bonuses, gig
 * states, layer attach points and coordinate entries, plus an enum of the symbols that animate.
 * Most groups start at zero and end with a COUNT one past their highest id, so an array sized by a
 * COUNT can be indexed by every id in its group. Symbol ids form one number line: main symbols 0
 * to 11, then five sub-reel ranges up to 47. The Symbol enum reuses the scatter constants, so both
 * kinds of id agree.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive
{
    /// <summary>
	/// Enumerations for the Blazing Sevens Hot Shot (HYD016) game
	/// </summary>
	public class BlazingSevensHotShotProgressiveSlotEnums
	{
		//Splitting between Gigs and Main for viewing purposes
		//Reel Sets
		public const int REEL_SET_MAIN						= 0;
		/// <summary>
		/// The five gig sets 1 to 5 follow the same order as the scatters 7 to 11, so each scatter
		/// id minus 6 gives the gig set in the same position, for example 8 minus 6 gives 2.
		/// </summary>
		public const int REEL_SET_GIG_BLAZING_SEVENS		= 1;
		public const int REEL_SET_GIG_DIAMOND_LINE			= 2;
		public const int REEL_SET_GIG_DOUBLE_JACKPOT		= 3;
		public const int REEL_SET_GIG_TRIPLE_JACKPOT		= 4;
		public const int REEL_SET_GIG_SEVEN_TIMES_PAY		= 5;
		/// <summary>
		/// Equals the number of set ids 0 to 5; adding a set means raising this so loops and arrays
		/// sized by it reach the new id.
		/// </summary>
		public const int REEL_SET_COUNT						= 6;	//# of reel sets in XML

		//Symbols
		public const int SYMBOL_BLAZING_SEVEN						= 0;	//Symbol is now the start of the symbols with different pays
		public const int SYMBOL_RED_SEVEN							= 1;
		public const int SYMBOL_TRIPLE_BARS							= 2;
		public const int SYMBOL_DOUBLE_BARS							= 3;
		public const int SYMBOL_BELL								= 4;
		public const int SYMBOL_DOLLAR_SIGN							= 5;
		public const int SYMBOL_SINGLE_BAR							= 6;
		/// <summary>
		/// Scatters 7 to 11 are the last main symbols; the Symbol enum takes its free spin values
		/// directly from these five constants.
		/// </summary>
		public const int SYMBOL_SCATTER_BLAZING_SEVENS				= 7;
		public const int SYMBOL_SCATTER_DIAMOND_LINE				= 8;
		public const int SYMBOL_SCATTER_DOUBLE_JP_TRIPLE_BLAZING_SEVENS = 9;
		public const int SYMBOL_SCATTER_TRIPLE_JP_TRIPLE_BLAZING_SEVENS = 10;
		public const int SYMBOL_SCATTER_BLAZING_SEVENS_SEVEN_TIMES_PAY = 11;

		/// <summary>
		/// Counts only the main ids 0 to 11, and is also the first sub-reel id below, so a symbol
		/// id below this value is a main symbol.
		/// </summary>
		public const int SYMBOL_COUNT						= 12;	//# of symbols in XML

		/// <summary>
		/// Sub-reel ranges continue the main numbering without gaps: 12 to 17 (six), 18 to 26
		/// (nine), 27 to 33, 34 to 40 and 41 to 47 (seven each).
		/// </summary>
		public const int SYMBOL_B7S_TRIPLE_BLAZING_7S		= 12;	//First reel symbol list
		public const int SYMBOL_B7S_DOUBLE_BLAZING_7S		= 13;
		public const int SYMBOL_B7S_SINGLE_BLAZING_7		= 14;
		public const int SYMBOL_B7S_JACKPOT_BAR_5			= 15;
		public const int SYMBOL_B7S_JACKPOT_BAR_1			= 16;
		public const int SYMBOL_B7S_BLANK					= 17;

		/// <summary>
		/// Inserting a symbol in any range shifts every later id and SYMBOL_TOTAL_COUNT, so all
		/// five ranges must be renumbered together.
		/// </summary>
		public const int SYMBOL_DL_BLAZING_SEVEN			= 18;	//Diamond Line reel
		public const int SYMBOL_DL_RED_SEVEN				= 19;
		public const int SYMBOL_DL_TRIPLE_BAR				= 20;
		public const int SYMBOL_DL_DOUBLE_BAR				= 21;
		public const int SYMBOL_DL_SINGLE_BAR				= 22;
		public const int SYMBOL_DL_SEVEN_BLANK				= 23;
		public const int SYMBOL_DL_RED_SEVEN_BLANK			= 24;
		public const int SYMBOL_DL_B7_R7_BLANK				= 25;
		public const int SYMBOL_DL_BLANK					= 26;

		public const int SYMBOL_DJ_DOUBLE_JACKPOT			= 27;	//Double Jackpot
		public const int SYMBOL_DJ_TRIPLE_BLAZING_7S		= 28;
		public const int SYMBOL_DJ_DOUBLE_BLAZING_7S		= 29;
		public const int SYMBOL_DJ_SINGLE_BLAZING_7			= 30;
		public const int SYMBOL_DJ_JACKPOT_BAR_5			= 31;
		public const int SYMBOL_DJ_JACKPOT_BAR_1			= 32;
		public const int SYMBOL_DJ_BLANK					= 33;

		public const int SYMBOL_TJ_TRIPLE_JACKPOT			= 34;	//Triple Jackpot
		public const int SYMBOL_TJ_TRIPLE_BLAZING_7S		= 35;
		public const int SYMBOL_TJ_DOUBLE_BLAZING_7S		= 36;
		public const int SYMBOL_TJ_SINGLE_BLAZING_7			= 37;
		public const int SYMBOL_TJ_JACKPOT_BAR_5			= 38;
		public const int SYMBOL_TJ_JACKPOT_BAR_1			= 39;
		public const int SYMBOL_TJ_BLANK					= 40;

		public const int SYMBOL_7X_SEVEN_TIMES_PAY			= 41;	//7 Times Pay
		public const int SYMBOL_7X_SINGLE_BLAZING_7			= 42;
		public const int SYMBOL_7X_TRIPLE_BAR				= 43;
		public const int SYMBOL_7X_DOUBLE_BAR				= 44;
		public const int SYMBOL_7X_SINGLE_BAR				= 45;
		public const int SYMBOL_7X_CHERRY					= 46;
		public const int SYMBOL_7X_BLANK					= 47;

		/// <summary>
		/// One past the last id 47: 12 main plus 6, 9, 7, 7 and 7 sub-reel symbols make 48, so an
		/// array of this size holds one entry per symbol.
		/// </summary>
		public const int SYMBOL_TOTAL_COUNT					= 48;	//# of Unique, total symbols in entire game

		//Reels
		public const int REEL_BLAZING_7s					= 0;
		public const int REEL_DIAMOND						= 1;
		public const int REEL_DOUBLE						= 2;
		public const int REEL_TRIPLE						= 3;
		public const int REEL_BLAZING_7x					= 4;
		/// <summary>
		/// Five reel ids 0 to 4, matching the five REEL_SET_GIG sets and the five scatters in
		/// count.
		/// </summary>
		public const int REEL_COUNT							= 5;	//# of main reels in game

		public const int GIG_REEL_LEFT						= 0;
		public const int GIG_REEL_CENTER					= 1;
		public const int GIG_REEL_RIGHT						= 2;
		/// <summary>
		/// A separate three-reel indexing, independent of the five main reels above.
		/// </summary>
		public const int GIG_REEL_COUNT						= 3;	//# of gig reels for intro animation in Main

		//Bonuses
		public const int BONUS_DARKEN						= 0;
		public const int BONUS_GIG							= 1;
		/// <summary>
		/// Two bonus ids, so this is one past BONUS_GIG.
		/// </summary>
		public const int BONUS_COUNT						= 2;

		//Gig States
		public const int GIG_INITIAL						= 0;
		/// <summary>
		/// Ten distinct ids 0 to 9; any switch over gig states relies on each value staying unique.
		/// </summary>
		public const int GIG_LIGHTEN						= 1;
		public const int GIG_SET_UP							= 2;
		public const int GIG_DARKEN							= 3;
		public const int GIG_POP_UP							= 4;
		public const int GIG_SPIN							= 5;
		public const int GIG_PAY							= 6;
		public const int GIG_CONTINUE_OR_LEAVE				= 7;
		public const int GIG_ANOTHER_CHANCE					= 8;
		public const int GIG_PAYOUT							= 9;

		/// <summary>
		/// In each LAYERS group the COUNT is one past the highest ATTACH index, for example WinFont
		/// at 1 gives a count of 2.
		/// </summary>
		public const int LAYERS_GigWinMeter_BlazingRightReel_ATTACH_WinFont	= 1;
		public const int LAYERS_GigWinMeter_BlazingRightReel_COUNT			= 2;

		public const int LAYERS_GigPayLine_BlazingRightReel_ATTACH_PayLine	= 0;
		public const int LAYERS_GigPayLine_BlazingRightReel_COUNT			= 1;

		/// <summary>
		/// Seven fonts at 9 to 15 with a count of 16; indexes 0 to 8 of this group have no names
		/// here.
		/// </summary>
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_ProgressiveFont		= 9;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_MiniPayFont1		= 10;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_MiniPayFont2		= 11;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_MiniPayFont3		= 12;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_MiniPayFont4		= 13;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_MiniPayFont5		= 14;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_ATTACH_MiniPayFont6		= 15;
		public const int LAYERS_MiniPayBlazingCoords_Blazing_COUNT						= 16;

		/// <summary>
		/// Nine fonts at 11 to 19 with a count of 20, the same layout as the Double and Triple
		/// groups below.
		/// </summary>
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_ProgressiveFont	= 11;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont1		= 12;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont2		= 13;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont3		= 14;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont4		= 15;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont5		= 16;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont6		= 17;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont7		= 18;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_ATTACH_MiniPayFont8		= 19;
		public const int LAYERS_MiniPayBlazingSevenCoords_BlazingSeven_COUNT					= 20;

		/// <summary>
		/// Ten fonts at 13 to 22 with a count of 23, one more mini pay font than the groups at 11
		/// to 19.
		/// </summary>
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_ProgressiveFont		= 13;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont1		= 14;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont2		= 15;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont3		= 16;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont4		= 17;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont5		= 18;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont6		= 19;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont7		= 20;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont8		= 21;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_ATTACH_MiniPayFont9		= 22;
		public const int LAYERS_MiniPayDiamondCoords_Diamond_COUNT						= 23;

		/// <summary>
		/// Same indexes 11 to 19 and count 20 as the BlazingSeven and Triple groups, so code sized
		/// for one of them also fits these.
		/// </summary>
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_ProgressiveFont		= 11;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont1			= 12;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont2			= 13;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont3			= 14;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont4			= 15;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont5			= 16;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont6			= 17;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont7			= 18;
		public const int LAYERS_MiniPayDoubleCoords_Double_ATTACH_MiniPayFont8			= 19;
		public const int LAYERS_MiniPayDoubleCoords_Double_COUNT						= 20;

		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_ProgressiveFont		= 11;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont1			= 12;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont2			= 13;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont3			= 14;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont4			= 15;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont5			= 16;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont6			= 17;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont7			= 18;
		public const int LAYERS_MiniPayTripleCoords_Triple_ATTACH_MiniPayFont8			= 19;
		public const int LAYERS_MiniPayTripleCoords_Triple_COUNT						= 20;

		/// <summary>
		/// One past the single attach index 1.
		/// </summary>
		public const int LAYERS_ATTACH_MiniPayBlazingSevenCoordsAECompData	= 1;
		public const int LAYERS_COUNT										= 2;

		public const int LAYERS_GigCoords_BlazingRightReel_ATTACH_LeftReel		= 0;
		public const int LAYERS_GigCoords_BlazingRightReel_ATTACH_CenterReel	= 1;
		public const int LAYERS_GigCoords_BlazingRightReel_ATTACH_RightReel		= 2;
		/// <summary>
		/// Logo sits at 4 and the count is 5, so index 3 of this group has no name here.
		/// </summary>
		public const int LAYERS_GigCoords_BlazingRightReel_ATTACH_Logo			= 4;
		public const int LAYERS_GigCoords_BlazingRightReel_COUNT				= 5;

		//SubReel Game Coords
		public const int COORDS_ReelPlate					= 0;
		/// <summary>
		/// Coordinate ids run without gaps from 0 to 26, and COORDS_COUNT is one past the last.
		/// </summary>
		public const int COORDS_Reel1						= 1;
		public const int COORDS_Reel2						= 2;
		public const int COORDS_Reel3						= 3;
		public const int COORDS_Reel4						= 4;
		public const int COORDS_Reel5						= 5;
		public const int COORDS_SymbolSize					= 6;
		/// <summary>
		/// Five progress meter entries at 7 to 11, one for each of the REEL_COUNT reels in count.
		/// </summary>
		public const int COORDS_ProMeterBlazing				= 7;
		public const int COORDS_ProMeterDiamond				= 8;
		public const int COORDS_ProMeterDouble				= 9;
		public const int COORDS_ProMeterTriple				= 10;
		public const int COORDS_ProMeterBlazingSeven		= 11;
		/// <summary>
		/// Five win burn entries at 12 to 16 and five progressive font rects at 17 to 21, again
		/// five each to match REEL_COUNT.
		/// </summary>
		public const int COORDS_WinBurn1					= 12;
		public const int COORDS_WinBurn2					= 13;
		public const int COORDS_WinBurn3					= 14;
		public const int COORDS_WinBurn4					= 15;
		public const int COORDS_WinBurn5					= 16;
		public const int COORDS_ProgressiveFontRect1		= 17;
		public const int COORDS_ProgressiveFontRect2		= 18;
		public const int COORDS_ProgressiveFontRect3		= 19;
		public const int COORDS_ProgressiveFontRect4		= 20;
		public const int COORDS_ProgressiveFontRect5		= 21;
		/// <summary>
		/// Attach points for the three fonts follow straight after the font rects.
		/// </summary>
		public const int COORDS_ATTACH_ProgressiveFont		= 22;
		public const int COORDS_ATTACH_MiniPayFont			= 23;
		public const int COORDS_ATTACH_WinFont				= 24;

		/// <summary>
		/// Inserting a coordinate before these shifts both help screen ids and COORDS_COUNT.
		/// </summary>
		public const int COORDS_HelpScreen1					= 25;
		public const int COORDS_HelpScreen1OffSet			= 26;
		/// <summary>
		/// One past COORDS_HelpScreen1OffSet at 26, covering all 27 coordinate ids.
		/// </summary>
		public const int COORDS_COUNT						= 27;
	}

	/// <summary>
	/// The symbols that have an animation, as indexes of the asset map's symbol animations. The
	/// values are made for this build: the six reel symbols in their compositions' letter order
	/// (A to F), and the free spin scatters at the main scatter ids, in the order of the gig sets
	/// they trigger (SYMBOL_SCATTER_BLAZING_SEVENS to SYMBOL_SCATTER_BLAZING_SEVENS_SEVEN_TIMES_PAY).
	/// </summary>
	public enum Symbol
	{
		/// <summary>
		/// Six reel symbols at 0 to 5; no member has the value 6, so an animation index of 6 has no
		/// name in this enum.
		/// </summary>
		SYM_GREEN_BLAZING		= 0,
		SYM_ORANGE_BLAZING_7	= 1,
		SYM_PURPLE_DIAMOND		= 2,
		SYM_YELLOW_DOUBLE		= 3,
		SYM_RED_TRIPLE			= 4,
		SYM_BLUE_HOTSHOT		= 5,
		/// <summary>
		/// These values come from the scatter constants, so they stay 7 to 11 and move if those
		/// constants are renumbered.
		/// </summary>
		FS_BLAZING				= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS,
		FS_DIAMOND				= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_DIAMOND_LINE,
		FS_DOUBLE				= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_DOUBLE_JP_TRIPLE_BLAZING_SEVENS,
		FS_TRIPLE				= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_TRIPLE_JP_TRIPLE_BLAZING_SEVENS,
		FS_BLAZING_SEVEN		= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS_SEVEN_TIMES_PAY,
	}
}
