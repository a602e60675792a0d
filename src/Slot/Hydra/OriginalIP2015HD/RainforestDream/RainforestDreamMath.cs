namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
	/// <summary>
	/// The game's bonus IDs (those of RainforestDreamSlotEnums) and its cheat levels.
	/// </summary>
	public static class RainforestDreamMath
	{
		public enum BonusTypes
		{
			MONSOON = RainforestDreamSlotEnums.BONUS_ID_MONSOON,
			TRANSINTION_INTO = RainforestDreamSlotEnums.BONUS_ID_TRANSIN,
			FREE_GAMES = RainforestDreamSlotEnums.BONUS_ID_FREESPINS,
			RESPIN = RainforestDreamSlotEnums.BONUS_ID_RESPIN,
			TRANSINTION_OUT = RainforestDreamSlotEnums.BONUS_ID_TRANSOUT
		}

		/// <summary>The cheat reel stops, one set per unlocked vine level.</summary>
		public const int Unlocked_Vine_Levels_ONE = 0;
		public const int Unlocked_Vine_Levels_COUNT = 1;
	}

	/// <summary>
	/// The game's celebration sounds by celebration level (OriginalIPSlot2015CelebrationThresholds).
	/// </summary>
	public static class CelebrationManager
	{
		public const int CELEBRATION_TYPE_NONE = (int)OriginalIPSlot2015CelebrationThresholds.MICROPAY;
		public const int CELEBRATION_TYPE_SMALL = (int)OriginalIPSlot2015CelebrationThresholds.SMALLPAY;
		public const int CELEBRATION_TYPE_COUNTER = (int)OriginalIPSlot2015CelebrationThresholds.ONE;
		public const int CELEBRATION_TYPE_FAT_STACK = (int)OriginalIPSlot2015CelebrationThresholds.TWO;
		public const int CELEBRATION_TYPE_BUNDLE = (int)OriginalIPSlot2015CelebrationThresholds.THREE;
		public const int CELEBRATION_TYPE_DUKE = (int)OriginalIPSlot2015CelebrationThresholds.FOUR;
		public const int CELEBRATION_TYPE_FAT_BURTON = (int)OriginalIPSlot2015CelebrationThresholds.FIVE;
		public const int CELEBRATION_TYPE_BOUQUET = (int)OriginalIPSlot2015CelebrationThresholds.SIX;
		public const int CELEBRATION_TYPE_MIMSY = (int)OriginalIPSlot2015CelebrationThresholds.SEVEN;
	}
}
