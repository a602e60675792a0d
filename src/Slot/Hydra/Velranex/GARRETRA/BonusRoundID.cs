namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
	/// <summary>
	/// Unique IDs of the GARRETRA games' queued bonuses. The games queue their free games intro
	/// under the literal ID 1, so none of these is 1.
	/// </summary>
	public enum BonusRoundID
	{
		FREE_SPINS = 2,
		BONUS_PICK = 3,
		BONUS_CLICK_TO_CONTINUE = 4,
		BONUS_RETRIGGER = 5
	}
}
