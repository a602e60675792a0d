namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk
{
	/// <summary>
	/// The symbols the game names by their role: the wilds and the bonus scatters of the main and
	/// colossal reels (the IDs of MonopolyBoardwalkSlotEnums). A BB scatter lands the second bonus.
	/// </summary>
	public enum Symbol
	{
		WILD = MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_WILD,
		SCATTER_A = MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_BONUS_1,
		SCATTER_B = MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_BONUS_2,
		SCATTER_BB = MonopolyBoardwalkSlotEnums.MAIN_SYMBOL_BONUS_2,
		COLOSSAL_WILD = MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_WILD,
		COLOSSAL_SCATTER_A = MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_BONUS_1,
		COLOSSAL_SCATTER_B = MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_BONUS_2,
		COLOSSAL_SCATTER_BB = MonopolyBoardwalkSlotEnums.COLOSSAL_SYMBOL_BONUS_2
	}

	/// <summary>
	/// The game's reel sets by name.
	/// </summary>
	public static class HydraSlot
	{
		public enum ReelSet
		{
			MAIN = MonopolyBoardwalkSlotEnums.REEL_SET_MAIN,
			FREEREELS = MonopolyBoardwalkSlotEnums.REEL_SET_FREE
		}
	}
}
