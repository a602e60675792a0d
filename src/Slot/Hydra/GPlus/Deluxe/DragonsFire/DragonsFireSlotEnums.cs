using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	/// <summary>
	/// Symbol IDs index the asset arrays and the reel strips, so their order must stay in step with
	/// the name lists in the asset map.
	/// </summary>
	public class DragonsFireSlotEnums 
	{
		public const int					PAYCHART_COUNT					= 5;
		  
		public const int 				SYMBOL_DRAGON					= 0;
		public const int				SYMBOL_HORDE					= 1;
		public const int 				SYMBOL_KNIGHT					= 2;
		public const int 				SYMBOL_SORCERESS				= 3;
		public const int 				SYMBOL_ARCHER					= 4;
		public const int 				SYMBOL_BOOK						= 5;
		public const int 				SYMBOL_SWORD					= 6;
		public const int 				SYMBOL_ORB						= 7;
		public const int 				SYMBOL_POTION					= 8;
		public const int				SYMBOL_SPADE					= 9;
		public const int				SYMBOL_DIAMOND					= 10;
		public const int				SYMBOL_CLUB						= 11;
		public const int				SYMBOL_HEART					= 12;
		public const int 				SYMBOL_BONUS					= 13;
		/// <summary>
		/// The mystery ID only sits on the source strips; SetReelProbs swaps it for a weighted pick
		/// before each spin.
		/// </summary>
		public const int				SYMBOL_MYSTERY					= 14;
		
		public const int 				SYMBOL_COUNT					= 15;
        

		public const int 				BONUS_REPLICATINGWILD			= 91;

		/// <summary>
		/// States of the replicating-wild feature, in the order it moves through them.
		/// </summary>
		public const int 				INITIAL_STATE					= 0;
		public const int 				REPLICATING_TRIGGER				= 1;
		public const int				REPLICATING_ANIMATING			= 2;
		public const int				REPLICATING_SYMBOL_CHANGE		= 3;
		
		public const int 				COORDS_ReplicatingWilds			= 0;
		public const int 				COORDS_COUNT					= 1;
	}
}

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	/// <summary>
	/// Celebration levels the game gives its big win particle systems to.
	/// </summary>
	public enum Celebrations
	{
		BIG_WIN			= HydraSlotCelebrations.WIN_LEVEL1,
		SUPER_WIN		= HydraSlotCelebrations.WIN_LEVEL2,
		MEGA_WIN		= HydraSlotCelebrations.WIN_LEVEL3,
	}

	/// <summary>
	/// Bonus IDs the game checks in InitBonusTriggered.
	/// </summary>
	public enum GameBonusUniqueIDS
	{
		FREE_SPINS		= HydraGPlusSlotEnums.BONUS_FREE_SPINS,
	}

	/// <summary>
	/// Steps of the replicating-wild feature: the trigger lines are shown, then each fireball
	/// (REPLICATE) is followed by the symbol change under its explosion (MATCH).
	/// </summary>
	public enum SubGameStates
	{
		PAYLINE_SEQUENCE,
		REPLICATE,
		MATCH,
	}

	/// <summary>
	/// Special event IDs the game broadcasts.
	/// </summary>
	public static class AchievementIdentifier
	{
		public const int FIFTEEN_OF_A_KIND = 1;
	}
}
