/*
 * Defines the integer IDs shared by the math model and the presentation. These cover symbol IDs
 * for a main set (0 to 22) and a colossal set (23 to 57), plus reel-set, reel, row and array
 * indexes. It also defines screen coordinate sets, animation layer indexes, bonus event IDs and
 * generic state steps. The math model relies on the symbol ranges being contiguous, because it
 * adds offsets between clump IDs and the first member of a group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk
{
	/// <summary>
	/// Holds only constants, which are read through the class name, so no instance is needed.
	/// </summary>
	public class MonopolyBoardwalkSlotEnums
	{
		/*
		 * Symbol IDs
		*/
		public const int MAIN_SYMBOL_WILD			= 0;
		/// <summary>
		/// The main A and B groups have four consecutive members each, matching the four main clump
		/// IDs, so clumps A to D map to members 1 to 4.
		/// </summary>
		public const int MAIN_SYMBOL_A_1 			= 1;
		public const int MAIN_SYMBOL_A_2 			= 2;
		public const int MAIN_SYMBOL_A_3 			= 3;
		public const int MAIN_SYMBOL_A_4 			= 4;
		public const int MAIN_SYMBOL_B_1 			= 5;
		public const int MAIN_SYMBOL_B_2 			= 6;
		public const int MAIN_SYMBOL_B_3 			= 7;
		public const int MAIN_SYMBOL_B_4 			= 8;
		public const int MAIN_SYMBOL_C				= 9;
		public const int MAIN_SYMBOL_D				= 10;
		public const int MAIN_SYMBOL_E				= 11;
		public const int MAIN_SYMBOL_F				= 12;
		public const int MAIN_SYMBOL_G				= 13;
		public const int MAIN_SYMBOL_H				= 14;
		public const int MAIN_SYMBOL_I				= 15;
		public const int MAIN_SYMBOL_J				= 16;
		public const int MAIN_SYMBOL_BONUS_1		= 17;
		public const int MAIN_SYMBOL_BONUS_2		= 18;
		/// <summary>
		/// Main clump IDs run 19 to 22, and their order must follow the group member order for the
		/// offset arithmetic in the math model.
		/// </summary>
		public const int MAIN_SYMBOL_CLUMP_A		= 19;
		public const int MAIN_SYMBOL_CLUMP_B		= 20;
		public const int MAIN_SYMBOL_CLUMP_C		= 21;
		public const int MAIN_SYMBOL_CLUMP_D		= 22;
		/// <summary>
		/// Equals 23, one past the last main ID; the colossal IDs start at this value.
		/// </summary>
		public const int MAIN_SYMBOL_COUNT			= MAIN_SYMBOL_CLUMP_D+1;
		
		public const int COLOSSAL_SYMBOL_WILD 		= 23;
		/// <summary>
		/// The colossal A group (24 to 31) and B group (32 to 39) have eight members each, one per
		/// colossal clump ID A to H.
		/// </summary>
		public const int COLOSSAL_SYMBOL_A_1		= 24;
		public const int COLOSSAL_SYMBOL_A_2		= 25;
		public const int COLOSSAL_SYMBOL_A_3		= 26;
		public const int COLOSSAL_SYMBOL_A_4		= 27;
		public const int COLOSSAL_SYMBOL_A_5		= 28;
		public const int COLOSSAL_SYMBOL_A_6		= 29;
		public const int COLOSSAL_SYMBOL_A_7		= 30;
		public const int COLOSSAL_SYMBOL_A_8		= 31;
		public const int COLOSSAL_SYMBOL_B_1		= 32;
		public const int COLOSSAL_SYMBOL_B_2		= 33;
		public const int COLOSSAL_SYMBOL_B_3		= 34;
		public const int COLOSSAL_SYMBOL_B_4		= 35;
		public const int COLOSSAL_SYMBOL_B_5		= 36;
		public const int COLOSSAL_SYMBOL_B_6		= 37;
		public const int COLOSSAL_SYMBOL_B_7		= 38;
		public const int COLOSSAL_SYMBOL_B_8		= 39;
		public const int COLOSSAL_SYMBOL_C			= 40;
		public const int COLOSSAL_SYMBOL_D			= 41;
		public const int COLOSSAL_SYMBOL_E			= 42;
		public const int COLOSSAL_SYMBOL_F			= 43;
		public const int COLOSSAL_SYMBOL_G			= 44;
		public const int COLOSSAL_SYMBOL_H			= 45;
		public const int COLOSSAL_SYMBOL_I			= 46;
		public const int COLOSSAL_SYMBOL_J			= 47;
		/// <summary>
		/// Each colossal bonus ID sits 31 above its main counterpart (17 to 48, 18 to 49).
		/// </summary>
		public const int COLOSSAL_SYMBOL_BONUS_1	= 48;
		public const int COLOSSAL_SYMBOL_BONUS_2	= 49;
		/// <summary>
		/// The eight colossal clump IDs run 50 to 57. COLOSSAL_SYMBOL_CLUMP_A is the base
		/// subtracted when the math model picks a member of a colossal group.
		/// </summary>
		public const int COLOSSAL_SYMBOL_CLUMP_A	= 50;
		public const int COLOSSAL_SYMBOL_CLUMP_B	= 51;
		public const int COLOSSAL_SYMBOL_CLUMP_C	= 52;
		public const int COLOSSAL_SYMBOL_CLUMP_D	= 53;
		public const int COLOSSAL_SYMBOL_CLUMP_E	= 54;
		public const int COLOSSAL_SYMBOL_CLUMP_F	= 55;
		public const int COLOSSAL_SYMBOL_CLUMP_G	= 56;
		public const int COLOSSAL_SYMBOL_CLUMP_H	= 57;
		
		/// <summary>
		/// Equals 58, the total number of symbol IDs across both sets.
		/// </summary>
		public const int SYMBOL_COUNT 		= COLOSSAL_SYMBOL_CLUMP_H+1;
		/// <summary>
		/// Equals 57 - 22 = 35, the number of colossal IDs from 23 to 57.
		/// </summary>
		public const int COLOSSAL_SYMBOL_COUNT = COLOSSAL_SYMBOL_CLUMP_H-MAIN_SYMBOL_CLUMP_D;

		/*
		 * Reel set IDs
		*/
		public const int REEL_SET_MAIN	 			= 0;
		/// <summary>
		/// Reel-set indexes; the math model registers its Main and Free reel keys in this same
		/// order.
		/// </summary>
		public const int REEL_SET_FREE	 			= 1;
		public const int REEL_SET_COUNT 	 		= 2;
		
		/*
		 * Reel IDs
		*/
		public const int REELS_MAIN_COUNT	 		= 5;
		/// <summary>
		/// Ten reels in all, and the math model treats reel index 5 and above as colossal reels.
		/// </summary>
		public const int REELS_COLOSSAL_COUNT	 	= 5;
		public const int REELS_COUNT		 		= REELS_MAIN_COUNT + REELS_COLOSSAL_COUNT;

		/*
		 * Number of rows 
		*/
		public const int ROWS_MAIN_COUNT	 		= 4;
		/// <summary>
		/// The main reels have 4 rows and the colossal reels 12, three times as many.
		/// </summary>
		public const int ROWS_COLOSSAL_COUNT	 	= 12;

		/*
		 * Arrays
		*/
		public const int SMALL_ARRAY				= 0;
		/// <summary>
		/// SMALL_ARRAY and LARGE_ARRAY have the same values as the two slots of the math model's
		/// iTempClump.
		/// </summary>
		public const int LARGE_ARRAY				= 1;
		public const int ARRAY_COUNT				= 2;

		/*
		 * Co-ordinate and layer sets
		 */
		public const int COORDS_GameScreen				= 0;
		/// <summary>
		/// Coordinate sets run 0 to 15, with COORDS_COUNT at 16. Each reel group is listed from
		/// reel 5 down to reel 1, followed by an extra Reel1_1 entry.
		/// </summary>
		public const int COORDS_ColossalSet_Reel5		= 1;
		public const int COORDS_ColossalSet_Reel4		= 2;
		public const int COORDS_ColossalSet_Reel3		= 3;
		public const int COORDS_ColossalSet_Reel2		= 4;
		public const int COORDS_ColossalSet_Reel1		= 5;
		public const int COORDS_ColossalSet_Reel1_1		= 6;
		public const int COORDS_MainSet_Reel5			= 7;
		public const int COORDS_MainSet_Reel4			= 8;
		public const int COORDS_MainSet_Reel3			= 9;
		public const int COORDS_MainSet_Reel2			= 10;
		public const int COORDS_MainSet_Reel1			= 11;
		public const int COORDS_MainSet_Reel1_1			= 12;
		public const int COORDS_InfoText_BottomText		= 13;
		public const int COORDS_InfoText_TopText		= 14;
		public const int COORDS_Helps					= 15;
		public const int COORDS_COUNT					= 16;

		/// <summary>
		/// Several layer constants share a value (many are 1 or 2), so they are not unique IDs and
		/// must be used with the item their name refers to.
		/// </summary>
		public const int LAYERS_Intro_Movie_ATTACH_Intro_FireworksEFX			= 1;
		public const int LAYERS_SymWILD_Pay_ATTACH_RearParticlesEFX				= 1;
		public const int LAYERS_SymWILD_Pay_ATTACH_MParticlesEFX				= 3;
		public const int LAYERS_SymWILD_Transfer_ATTACH_BKGParticlesEFX			= 2;
		public const int LAYERS_SymWILD_Transfer_ATTACH_MParticlesEFX			= 6;
		public const int LAYERS_SymBONUS_ATTACH_SymBONUS_ParticlesEFX			= 2;
		public const int LAYERS_Bkg_FG_Bkg_ATTACH_FG_AmbientFireworks			= 16;
		public const int LAYERS_Bkg_FG_Bkg_ATTACH_FG_Ambeint					= 23;
		public const int LAYERS_Bkg_BG_Bkg_ATTACH_BG_Ambient					= 22;
		
		public const int LAYERS_Trans_Static_ATTACH_Spins						= 7;
		public const int LAYERS_Trans_Static_ATTACH_Multiplier					= 8;
		public const int LAYERS_FG_Retrigger_ATTACH_Spins						= 6;
		public const int LAYERS_Trans_OutroIn_ATTACH_TallyFont					= 5;
		public const int LAYERS_SymA_4T_Pay_ATTACH_BGFG_SymA_4T_ParticlesEFX	= 6;
		public const int LAYERS_SymA_8T_Pay_ATTACH_BGFG_SymA_8T_ParticlesEFX	= 7;
		
		public const int LAYERS_SymA_4T_Pay_SymA_FG_BKG							= 1;
		public const int LAYERS_SymA_8T_Pay_SymA_BG_BKG_Top						= 1;				
		public const int LAYERS_SymA_8T_Pay_SymA_BG_BKG_Bottom					= 2;				
		public const int LAYERS_SymB4T_Pay_SymB4T_Bottom						= 0;
		public const int LAYERS_SymB4T_Pay_SymB4T_FGTop							= 1;
		public const int LAYERS_SymB4T_Pay_SymB4T_BGTop							= 2;
		public const int LAYERS_SymB8T_Pay_SymB8T_FGTop							= 0;
		public const int LAYERS_SymB8T_Pay_SymB8T_BGTop							= 1;


		/// <summary>
		/// Bonus event IDs
		/// </summary>
		public const int BONUS_TRANS_IN_A							= 0;
		/// <summary>
		/// Bonus event IDs run 0 to 6 without gaps.
		/// </summary>
		public const int BONUS_TRANS_IN_B							= 1;
		public const int BONUS_TRANS_OUT_A							= 2;
		public const int BONUS_TRANS_OUT_B							= 3;
		public const int BONUS_FREE_SPINS							= 4;
		public const int BONUS_WILD_TRANSFER						= 5;
		public const int BONUS_RETRIGGER							= 6;
		
		//Generic enums
		public const int INITIAL_STATE								= 0;
		/// <summary>
		/// Step values for multi-part sequences, counting up from INITIAL_STATE at 0.
		/// </summary>
		public const int TRANSITION_PART_1							= 1;
		public const int TRANSITION_PART_2							= 2;
		
	}
}
