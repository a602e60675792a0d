namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies
{
	/// <summary>
	/// The four border pieces around the reel plate, indexing the asset map's border textures.
	/// </summary>
	public enum BorderPosition
	{
		BorderPositionTop,
		BorderPositionLeft,
		BorderPositionBottom,
		BorderPositionRight
	}

	/// <summary>
	/// The reel symbols in the order of their art (and of the SYMBOL_ constants of
	/// WildHuskiesSlotEnums), indexing the asset map's symbol arrays and static symbol tiles.
	/// </summary>
	public enum Symbol
	{
		SymbolWild = WildHuskiesSlotEnums.SYMBOL_WILD,
		SymbolKadoJuno = WildHuskiesSlotEnums.SYMBOL_KODAJUNO,
		SymbolHuskyStare = WildHuskiesSlotEnums.SYMBOL_HUSKYSTARE,
		SymbolSnowFlake = WildHuskiesSlotEnums.SYMBOL_SNOWFLAKE,
		SymbolAce = WildHuskiesSlotEnums.SYMBOL_ACE,
		SymbolKing = WildHuskiesSlotEnums.SYMBOL_KING,
		SymbolQueen = WildHuskiesSlotEnums.SYMBOL_QUEEN,
		SymbolJack = WildHuskiesSlotEnums.SYMBOL_JACK,
		SymbolTen = WildHuskiesSlotEnums.SYMBOL_TEN,
		SymbolNine = WildHuskiesSlotEnums.SYMBOL_NINE,
		SymbolBonus = WildHuskiesSlotEnums.SYMBOL_BONUS,
		SymbolFreeGame = WildHuskiesSlotEnums.SYMBOL_FREEGAME
	}
}
