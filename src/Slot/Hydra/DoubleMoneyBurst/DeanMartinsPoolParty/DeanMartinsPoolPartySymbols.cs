namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
	/// <summary>
	/// The symbols Dean Martin's Pool Party names by role: Dean, the wild (its top and bottom
	/// pieces 12 and 24 ids on), and Tom, the scatter bonus.
	/// </summary>
	public enum DeanMartinsPoolPartySymbols
	{
		SymbolID_Dean = DeanMartinsPoolPartySlotEnums.SYMBOL_WILD,
		SymbolID_Tom = DeanMartinsPoolPartySlotEnums.SYMBOL_BONUS,
	}
}
