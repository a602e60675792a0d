namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// The reel set of the cascading games. Its reels are HydraCascadingSlotReels, which drop
	/// their symbols in instead of spinning and refill the places of vanished winners; the set
	/// spins, cheats and pays them as any Hydra reel set.
	/// </summary>
	public class HydraCascadingReelSet : HydraReelSet
	{
	}
}
