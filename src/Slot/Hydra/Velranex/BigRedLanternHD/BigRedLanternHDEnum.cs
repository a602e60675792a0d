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
}
