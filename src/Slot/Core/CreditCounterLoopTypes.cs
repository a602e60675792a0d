namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Which loop and stinger a win's credit count-up plays: a normal win, a small or a large
	/// jackpot, or the plain ding.
	/// </summary>
	public enum CreditCounterLoopTypes
	{
		NORMAL,
		SMALL_JACKPOT,
		LARGE_JACKPOT,
		GENERIC_DING
	}
}
