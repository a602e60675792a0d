namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// The game's math model: its pay table, and the random full-reel wilds and random free spins
	/// the slot game asks it for.
	/// </summary>
	public abstract class InvadersPlanetMoolahMathClass : PhantomMathModel
	{
		// Whether reel iReel of reel set iReelSetID turns fully wild this spin.
		public abstract bool GetShouldWeDoFullReelWild(int iReelSetID, int iReel);

		// Whether a spin with no winning line starts a random free-spin round.
		public abstract bool GetShouldWeDoRandomFreeSpins();
	}
}
