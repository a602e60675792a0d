namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	/// <summary>
	/// Times in milliseconds of the reveal bonus: until the cymbal reveal, and until the reveal
	/// symbols are updated. The values are made for this build.
	/// </summary>
	public enum WickedDragonTimings
	{
		TIME_TO_REVEAL_CYMBAL = 1000,
		TIME_TO_UPDATE_REVEAL_SYMBOLS = 1500,
	}
}
