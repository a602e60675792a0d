namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD
{
	/// <summary>
	/// The celebration levels of the Original IP 2015 games, by the win they celebrate: a win under
	/// the first threshold (level 0), a small pay, then thresholds one to seven.
	/// </summary>
	public enum OriginalIPSlot2015CelebrationThresholds
	{
		MICROPAY = 0,
		SMALLPAY = 1,
		ONE = 2,
		TWO = 3,
		THREE = 4,
		FOUR = 5,
		FIVE = 6,
		SIX = 7,
		SEVEN = 8
	}
}
