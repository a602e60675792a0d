namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes
{
	/// <summary>
	/// The free spin scenarios, one for each colour of the tiger wild the player can pick.
	/// </summary>
	public enum WishingYouFortunesFSScenario
	{
		WYF_Yellow,
		WYF_Blue,
		WYF_Green,
		WYF_Purple,
		WYF_Red,
	}
}
