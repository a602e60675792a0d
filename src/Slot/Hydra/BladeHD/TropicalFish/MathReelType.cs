namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
	/// <summary>
	/// The math model's reel sets, in the order of the game's reel sets (TropicalFishSlotEnums.REEL_SET_*).
	/// </summary>
	public enum MathReelType
	{
		OVERLAY = TropicalFishSlotEnums.REEL_SET_OVERLAY,
		MAIN = TropicalFishSlotEnums.REEL_SET_MAIN,
		FREE = TropicalFishSlotEnums.REEL_SET_FREE,
		CHEST = TropicalFishSlotEnums.REEL_SET_CHEST,
	}
}
