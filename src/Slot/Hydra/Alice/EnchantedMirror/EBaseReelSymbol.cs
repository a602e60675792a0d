namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// The mirror symbols of the base reels, their places in the symbol list (the top, middle and
	/// bottom of the mirror, 13 to 15, the symbols the game counts as mirrors). Which name takes
	/// which of the three is made for this build.
	/// </summary>
	public enum EBaseReelSymbol
	{
		GOOD_MIRROR = 13,
		BAD_MIRROR = 14,
		SCATTER0_MIRROR = 15
	}
}
