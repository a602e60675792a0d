using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD
{
	// Constants for the symbols, animations, reel sets, coords and bonuses of the game.
	public class BigRedLanternHDEnum
	{
		public const int SYMBOL_WILD		=	0;
		public const int SYMBOL_A			=	1;
		public const int SYMBOL_B			=	2;
		public const int SYMBOL_C			=	3;
		public const int SYMBOL_D			=	4;
		public const int SYMBOL_E			=	5;
		public const int SYMBOL_F			=	6;
		public const int SYMBOL_G			=	7;
		public const int SYMBOL_H			=	8;
		public const int SYMBOL_I			=	9;
		public const int SYMBOL_J			=	10;
		public const int SYMBOL_K			=	11;
		public const int SYMBOL_BONUS		=	12;
		/// <summary>
		/// The symbol ids run from 0 to 12, and this count sizes the symbol animation arrays.
		/// </summary>
		public const int SYMBOL_COUNT		=	13;
		
		public const int AECOMP_FUWA				= 	0;
		public const int AECOMP_LANTERN				= 	1;
		public const int AECOMP_FS_TRANSITION		= 	2;
		public const int AECOMP_REELPLATE			= 	3;
		public const int AECOMP_FS_REELPLATE		= 	4;
		public const int AECOMP_PAYCHART_1			=	5;
		public const int AECOMP_PAYCHART_2			=	6;
		public const int AECOMP_PAYCHART_3			=	7;
		public const int AECOMP_PAYCHART_4			=	8;
		public const int AECOMP_PAYCHART_BACKGROUND	= 	9;
		/// <summary>
		/// This count must match the number of names in aeComptTextFileNames.
		/// </summary>
		public const int AECOMP_COUNT				= 	10;
        
		public const int REEL_SET_MAIN				= 	0;
		public const int REEL_SET_FREE				= 	1;
		public const int REEL_SET_COUNT				= 	2;

		/// <summary>
		/// Reel coordinate indices run in reverse, from reel 5 down to reel 1.
		/// </summary>
		public const int COORDS_FRM_XX_Reel5		=	0;
		public const int COORDS_FRM_XX_Reel4		=	1;
		public const int COORDS_FRM_XX_Reel3		=	2;
		public const int COORDS_FRM_XX_Reel2		=	3;
		public const int COORDS_FRM_XX_Reel1		=	4;
		public const int COORDS_SymboRect			=	5;
		public const int COORDS_ReelPlateRect		=	6;
		public const int COORDS_COUNT				=	7;
		
		public const int BONUS_FREE_SPINS 			= 	92;
		/// <summary>
		/// The free spin bonus ids are chained, so changing BONUS_FREE_SPINS shifts the other two.
		/// </summary>
		public const int BONUS_FS_TRANS_IN 			= 	BigRedLanternHDEnum.BONUS_FREE_SPINS + 1; 	// 93
		public const int BONUS_FS_RETRIGGER			=	BigRedLanternHDEnum.BONUS_FS_TRANS_IN + 1; 	// 94
	}
	// The names the game gives the symbols: the tile order of the symbol set (wild, the eleven
	// pay symbols, bonus). Which pay symbol bears which name is made for this build.
	public class BigRedLanternHDSymbols
	{
		public const int CHALLENGE_2_WILD	=	BigRedLanternHDEnum.SYMBOL_WILD;
		public const int STAR				=	BigRedLanternHDEnum.SYMBOL_A;
		public const int TOYA				=	BigRedLanternHDEnum.SYMBOL_B;
		public const int RED_LANTERN		=	BigRedLanternHDEnum.SYMBOL_C;
		public const int PINK_LANTERN		=	BigRedLanternHDEnum.SYMBOL_D;
		public const int BLUE_LANTERN		=	BigRedLanternHDEnum.SYMBOL_E;
		public const int GREEN_LANTERN		=	BigRedLanternHDEnum.SYMBOL_F;
		public const int YELLOW_LANTERN		=	BigRedLanternHDEnum.SYMBOL_G;
		public const int ORANGE_LANTERN		=	BigRedLanternHDEnum.SYMBOL_H;
		public const int VIOLET_LANTERN		=	BigRedLanternHDEnum.SYMBOL_I;
		public const int WHITE_LANTERN		=	BigRedLanternHDEnum.SYMBOL_J;
		public const int DUMMY				=	BigRedLanternHDEnum.SYMBOL_K;
		public const int BONUS				=	BigRedLanternHDEnum.SYMBOL_BONUS;
		public const int NUM_SYMBOLS		=	BigRedLanternHDEnum.SYMBOL_COUNT;
	}

	// Indices into the asset map's AE compositions.
	public class BigRedLanternHDAEAnims
	{
		public const int SPIN_BONUS					=	BigRedLanternHDEnum.AECOMP_LANTERN;
		public const int BONUS_TO_FREE_SPIN_TRANS	=	BigRedLanternHDEnum.AECOMP_FS_TRANSITION;
		public const int REEL_PLATE_BASE			=	BigRedLanternHDEnum.AECOMP_REELPLATE;
		public const int REEL_PLATE_BONUS			=	BigRedLanternHDEnum.AECOMP_FS_REELPLATE;
		public const int PAYCHART_PAGE1				=	BigRedLanternHDEnum.AECOMP_PAYCHART_1;
		public const int PAYCHART_BG				=	BigRedLanternHDEnum.AECOMP_PAYCHART_BACKGROUND;
	}

	// Indices into the asset map's reel frame textures.
	public class BigRedLanternHDTextures
	{
		public const int REEL_PLATE_FRAME_BG		=	0;
	}

	// Coords: the reel rects run from reel 5 (index 0) down to reel 1, so the first reel's rect is
	// REELS_MAIN_5 and reel i's is REELS_MAIN_5 - i.
	public class BigRedLanternHDCoords
	{
		public const int REELS_MAIN_5				=	BigRedLanternHDEnum.COORDS_FRM_XX_Reel1;
	}

	public class BonusIDs
	{
		public const int BONUS_RED_LANTERN_BASE_TO_FS_TRANS		=	BigRedLanternHDEnum.BONUS_FS_TRANS_IN;
		public const int BONUS_RED_LANTERN_FREESPIN_RETRIGGER	=	BigRedLanternHDEnum.BONUS_FS_RETRIGGER;
	}
}
