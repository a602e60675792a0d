/*
 * Holds the integer constants shared by this slot's code: reel-set and grid sizes, bonus and state
 * identifiers, symbol IDs, and index ranges for shield markers, shield pieces, golden rings,
 * target states, arrow animations and layout coordinates. Every group starts at zero, and most end
 * with a COUNT one past their last value, so arrays sized by that count can be indexed by the
 * group's values.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	public class LadyRobinHoodSlotEnums 
	{
		#region Constants

		/// <summary>
		/// These match the order in which LadyRobinHoodMathModel registers its Main and Free keys,
		/// and its GetNextReelStop treats 0 as main and any other ID as free.
		/// </summary>
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;

		public const int REEL_SET_COUNT = 2;

		/// <summary>
		/// Five reels matches the five weighted-reel keys per reel set and the five-character
		/// wild-state keys in the math model.
		/// </summary>
		public const int NUM_OF_REELS = 5;
		public const int NUM_OF_ROWS = 4;

		/// <summary>
		/// Bonus identifiers 0 to 7 have no count constant; a new one would take the next value, 8.
		/// </summary>
		public const int BONUS_FIVE_OF_A_KIND					= 0;
		public const int BONUS_FREE_GAMES						= 1;
		public const int BONUS_TRANS_IN							= 2;
		public const int BONUS_TALLY							= 3;
		public const int BONUS_TRANS_OUT						= 4;
		public const int BONUS_SHOOT_FIRST_THREE_ARROWS			= 5;
		public const int BONUS_SHOOT_ARROWS						= 6;        
		public const int BONUS_SET_WILD_SYMBOLS                 = 7;

		/// <summary>
		/// STATE_INITIAL is 0, so a state field left at the C# default int value starts here.
		/// </summary>
		public const int STATE_INITIAL							= 0;
		public const int STATE_BBF_DO_I_SHOOT_ARROWS			= 1;
		public const int STATE_BBF_SHOOT_AN_ARROW				= 2;
		public const int STATE_BBF_DISOLVE_AN_ARROW				= 3;
		public const int STATE_BBF_DOSOLVE_A_BULLSEYE			= 4;
		public const int STATE_BBF_ARE_WE_DONE_DISOLVING		= 5;
		public const int STATE_BBF_IS_SHIELD_COMPLTED			= 6;
		public const int STATE_BBF_END							= 7;

		// Symbol IDs
		public const int SYMBOL_WILD			= 0;
		public const int SYMBOL_LADY			= 1;
		public const int SYMBOL_QUIVER			= 2;
		public const int SYMBOL_COINS			= 3;
		public const int SYMBOL_DAGGER			= 4;
		public const int SYMBOL_GOBLET			= 5;
		public const int SYMBOL_ACE				= 6;
		public const int SYMBOL_KING			= 7;
		public const int SYMBOL_QUEEN			= 8;
		public const int SYMBOL_JACK			= 9;
		public const int SYMBOL_TEN				= 10;
		public const int SYMBOL_BONUS			= 11;
		public const int SYMBOL_TARGET			= 12;
		public const int SYMBOL_COUNT			= 13;

		// Markers.
		public const int SHIELD_MARKER_NULL				= 0;
		public const int SHIELD_MARKER_A_WHITE			= 1;
		public const int SHIELD_MARKER_B_ORANGE			= 2;
		public const int SHIELD_MARKER_C_GREEN			= 3;
		public const int SHIELD_MARKER_D_RED			= 4;
		public const int SHIELD_MARKER_COUNT            = 5;    // The number of matching groups of 3 to be collected.

		// Shield Pieces.
		public const int SHIELD_PIECE_A_TOPLEFT			= 0;
		public const int SHIELD_PIECE_B_TOPRIGHT		= 1;
		public const int SHIELD_PIECE_C_BOTRIGHT		= 2;
		public const int SHIELD_PIECE_D_BOTLEFT			= 3;
		public const int SHIELD_PIECE_COUNT				= 4;

		// Golden Rings.
		public const int GOLDEN_RING_B_R2               = 0;
		public const int GOLDEN_RING_C_R3               = 1;
		public const int GOLDEN_RING_D_R4               = 2;
		public const int GOLDEN_RING_E_R5               = 3;
		public const int GOLDEN_RING_COUNT              = 4;    // Going outside of the reel box placed on the reel to extract to it.

		// Bonus symbol target states.
		public const int TARGET_STATE_ONE_ARROW_REEL_TWO	        = 0;
		public const int TARGET_STATE_ONE_ARROW_REEL_THREE	        = 1;
		public const int TARGET_STATE_ONE_ARROW_REEL_FOUR	        = 2; 
		public const int TARGET_STATE_ONE_ARROW_REEL_FIVE	        = 3;
		public const int TARGET_STATE_FOUR_ARROWS_REEL_TWO	        = 4;
		public const int TARGET_STATE_FOUR_ARROWS_REEL_THREE        = 5;
		public const int TARGET_STATE_FOUR_ARROWS_REEL_FOUR	        = 6;
		public const int TARGET_STATE_FOUR_ARROWS_REEL_FIVE         = 7;
		public const int TARGET_STATE_COUNT				            = 8;    // The number of places that the target could land.

		// Arrow Animations.
		public const int ARROW_ANIM_A_A_BULLSEYE	= 0;
		public const int ARROW_ANIM_A_B_BULLSEYE	= 1;
		public const int ARROW_ANIM_A_C_BULLSEYE	= 2;
		public const int ARROW_ANIM_A_D_BULLSEYE	= 3;
		public const int ARROW_ANIM_B_A_REEL2		= 4;
		public const int ARROW_ANIM_B_B_REEL2		= 5;
		public const int ARROW_ANIM_B_C_REEL2		= 6;
		public const int ARROW_ANIM_B_D_REEL2		= 7;
		public const int ARROW_ANIM_C_A_REEL3		= 8;
		public const int ARROW_ANIM_C_B_REEL3		= 9;
		public const int ARROW_ANIM_C_C_REEL3		= 10;
		public const int ARROW_ANIM_C_D_REEL3		= 11;
		public const int ARROW_ANIM_D_A_REEL4		= 12;
		public const int ARROW_ANIM_D_B_REEL4		= 13;
		public const int ARROW_ANIM_D_C_REEL4		= 14;
		public const int ARROW_ANIM_D_D_REEL4		= 15;
		public const int ARROW_ANIM_E_A_REEL5		= 16;
		public const int ARROW_ANIM_E_B_REEL5		= 17;
		public const int ARROW_ANIM_E_C_REEL5		= 18;
		public const int ARROW_ANIM_E_D_REEL5		= 19;
		public const int ARROW_ANIM_ZCOUNT			= 20;    // The number of arrow animations to track.

		// Coordinates indexes.
		public const int COORDS_ReelPlate				        = 0;
		public const int COORDS_ReeFrame				        = 1;
		public const int COORDS_BonusReelFrame					= 2;
		/// <summary>
		/// The reel entries are consecutive, so reel n is COORDS_Reel_1 + n - 1; reel 3 is 5.
		/// </summary>
		public const int COORDS_Reel_1					        = 3;
		public const int COORDS_Reel_2					        = 4;
		public const int COORDS_Reel_3					        = 5;
		public const int COORDS_Reel_4					        = 6;
		public const int COORDS_Reel_5					        = 7;
		public const int COORDS_SymbolSize				        = 8;
		/// <summary>
		/// These are consecutive like the reel entries, so intro n is COORDS_StackedWildIntro_1 + n
		/// - 1; intro 5 is 13.
		/// </summary>
		public const int COORDS_StackedWildIntro_1				= 9;
		public const int COORDS_StackedWildIntro_2				= 10;
		public const int COORDS_StackedWildIntro_3				= 11;
		public const int COORDS_StackedWildIntro_4				= 12;
		public const int COORDS_StackedWildIntro_5				= 13;
		public const int COORDS_Rope					        = 14;
		public const int COORDS_Target					        = 15;
		public const int COORDS_FGInfoText				        = 16;
		public const int COORDS_GoldRing				        = 17;
		public const int COORDS_BurntTarget				        = 18;
		public const int COORDS_WhiteMarker				        = 19;
		public const int COORDS_OrangeMarker			        = 20;
		public const int COORDS_GreenMarker				        = 21;
		public const int COORDS_RedMarker				        = 22;
		public const int COORDS_Maker_1					        = 23;
		public const int COORDS_Maker_2					        = 24;
		public const int COORDS_Maker_3					        = 25;
		public const int COORDS_Maker_4					        = 26;
		public const int COORDS_GreenMarkerLock			        = 27;
		public const int COORDS_OrangeMarkerLock		        = 28;
		public const int COORDS_RedMarkerLock			        = 29;
		public const int COORDS_WhiteMarkerLock			        = 30;
		public const int COORDS_ArrowIn					        = 31;
		public const int COORDS_ArrowOut				        = 32;
		public const int COORDS_BonusReelFrameBandAid	        = 33;
		public const int COORDS_ReelFrameBandAid		        = 34;
		public const int COORDS_Logo					        = 35;
		public const int COORDS_InfoText				        = 36;
		public const int COORDS_Crongratulations                = 37;
		public const int COORDS_TallyFont				        = 38;
		public const int COORDS_FGMeter					        = 39;
		public const int COORDS_FGFont					        = 40;
		public const int COORDS_Button					        = 41;
		public const int COORDS_HelpScreen              		= 42;
		public const int COORDS_AECompositions			        = 43;
		public const int COORDS_BackgroundTop			        = 44;
		public const int COORDS_BackgroundLeft			        = 45;
		public const int COORDS_BackgroundRight			        = 46;
		public const int COORDS_BackgroundBottom		        = 47;
		public const int COORDS_COUNT					        = 48;    // Count of all coordinates defined.
		#endregion // Constants
	}
}
