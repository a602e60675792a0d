namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty {
	/// <summary>
	/// The game's reel sets, in the order of its math model's reel set names: the main and free
	/// sets, then the gig and super gig sets, which take their stops from a substitute set.
	/// </summary>
	public enum eReelSetID {
		Main = 0,
		Free = 1,
		Gig = 2,
		SuperGig = 3
	}
}
