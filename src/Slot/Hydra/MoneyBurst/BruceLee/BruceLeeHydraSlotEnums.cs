/*
 * Named integer IDs. The symbol IDs 0 to 12 follow the order of the symbol name lists in
 * BruceLeeHydraAssetMap, with "wild" at 0 and "Bonus_01" at 12. SYMBOL_COUNT (13) and COORDS_COUNT
 * (4) are each one past the last ID of their group, so they can size arrays.
 */
using UnityEngine;



namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee
{
	//Simply for readability
	//Allows us to say: symbol == BruceLeeHydraSlotEnums.SYMBOL_WILD
	//instead of
	//symbol == 0 
	public class BruceLeeHydraSlotEnums
	{
		public const int SYMBOL_WILD	=  0;
		public const int SYMBOL_BRUCE_LEE	=  1;
		public const int SYMBOL_KICK		=  2;
		public const int SYMBOL_DRAGON	=  3;
		public const int SYMBOL_HAT		=  4;
		public const int SYMBOL_COIN		=  5;
		public const int SYMBOL_SCROLL	=  6;
		public const int SYMBOL_VASE		=  7;
		public const int SYMBOL_NUNCHUCKS	=  8;
		public const int SYMBOL_SHURIKEN	=  9;
		public const int SYMBOL_SAIS		= 10;
		public const int SYMBOL_BLADE		= 11;
		public const int SYMBOL_BONUS		= 12;
		public const int SYMBOL_COUNT		= 13;
		
		public const int COORDS_Reelframe 	= 0;
		public const int COORDS_Infotext 	= 1;
		public const int COORDS_BurstLines 	= 2;
		public const int COORDS_Retrigger 	= 3;
		public const int COORDS_COUNT 		= 4; 
	}
}
