namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes
{
	/// <summary>
	/// The game's symbols by name, on the WishingYouFortunesSlotEnums symbol numbers that index
	/// the asset map's symbol arrays: the wild, the eleven symbols A to K, the free spin bonus,
	/// the coin (progressive) symbol and the special wild and bonus.
	/// </summary>
	public enum WishingYouFortunesSymbol
	{
		WYF_Wild = WishingYouFortunesSlotEnums.SYMBOL_WILD,
		WYF_A = WishingYouFortunesSlotEnums.SYMBOL_A,
		WYF_B = WishingYouFortunesSlotEnums.SYMBOL_B,
		WYF_C = WishingYouFortunesSlotEnums.SYMBOL_C,
		WYF_D = WishingYouFortunesSlotEnums.SYMBOL_D,
		WYF_E = WishingYouFortunesSlotEnums.SYMBOL_E,
		WYF_F = WishingYouFortunesSlotEnums.SYMBOL_F,
		WYF_G = WishingYouFortunesSlotEnums.SYMBOL_G,
		WYF_H = WishingYouFortunesSlotEnums.SYMBOL_H,
		WYF_I = WishingYouFortunesSlotEnums.SYMBOL_I,
		WYF_J = WishingYouFortunesSlotEnums.SYMBOL_J,
		WYF_K = WishingYouFortunesSlotEnums.SYMBOL_K,
		WYF_FSA = WishingYouFortunesSlotEnums.SYMBOL_BONUS,
		WYF_CC = WishingYouFortunesSlotEnums.SYMBOL_PROG,
		WYF_WildSEBonus = WishingYouFortunesSlotEnums.SYMBOL_WILD_SPECIAL,
		WYF_SE_BONUS = WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL,
	}

	/// <summary>
	/// Names of the rectangles of the game's coordinate file that the asset map reads by name.
	/// </summary>
	public static class WishingYouFortunesCoords
	{
		public const string ReelClip = "ReelClip";
		public const string PickEmButton_00 = "PickEmButton_00";
		public const string PickEmButton_01 = "PickEmButton_01";
		public const string PickEmButton_02 = "PickEmButton_02";
		public const string PickEmButton_03 = "PickEmButton_03";
		public const string PickEmButton_04 = "PickEmButton_04";
		public const string WishingYouFortunes_LabelImage_Choose = "WishingYouFortunes_LabelImage_Choose";
		public const string WishingYouFortunes_LabelImage_Your = "WishingYouFortunes_LabelImage_Your";
		public const string WishingYouFortunes_LabelImage_Bonus = "WishingYouFortunes_LabelImage_Bonus";
	}
}
