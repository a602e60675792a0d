/// <summary>
/// Kinds of a pickem prize (PhantomPickemPrize.iPrizeType) that a bonus's media controller
/// tells apart from a plain credit prize.
/// </summary>
public static class PhantomBonusPrizeType
{
	// a pick that awards every prize of the board (its list leads with their total)
	public const int BONUS_PRIZE_TYPE_PICK_ALL = 2;
}
