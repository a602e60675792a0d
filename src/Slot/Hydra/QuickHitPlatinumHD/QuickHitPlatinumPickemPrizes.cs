namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
	/// <summary>
	/// The prizes behind the pick'em's boxes, by the prize ids of QuickHitPlatinumHDSlotEnums
	/// (PICKEM_PRIZE_TWENTY_FS_WITH_3X to PICKEM_PRIZE_WILD_PLUS_FIVE_FS): the replay is the one
	/// that triples the free spins' pays, the wild adds five spins. Which symbol stands for which
	/// of the doubling prizes is made for this build.
	/// </summary>
	public enum QuickHitPlatinumPickemPrizes
	{
		REPLAY = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_TWENTY_FS_WITH_3X,
		RED7 = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_FIFTEEN_FS_WITH_2X,
		PLATINUM = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_ELEVEN_FS_WITH_2X,
		GREEN7 = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_TEN_FS_WITH_2X,
		BELL = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_SEVEN_FS_WITH_2X,
		BAR = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_FIVE_FS_WITH_2X,
		WILD = QuickHitPlatinumHDSlotEnums.PICKEM_PRIZE_WILD_PLUS_FIVE_FS
	}
}
