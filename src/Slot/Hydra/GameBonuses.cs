namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Bonus round ids shared by the Hydra games that name their rounds by kind: the free spin,
	/// retrigger and click to continue rounds carry the Blade and G+ bonus ids, the reveal and
	/// scatter rounds the ids of the game sub-states that start them.
	/// </summary>
	public enum GameBonuses
	{
		REVEAL = 4,
		SCATTER = 5,
		FREE_SPINS = 92,
		FREE_SPINS_RETRIGGER = 95,
		CLICK_TO_CONTINUE = 97,
	}
}
