namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The sizes of the Hydra pick'em play screen: its grid of prize buttons and the small overlay
	/// that shows, for each prize, the picks made of it so far.
	/// </summary>
	public class HydraPickemBasePlayscreenView
	{
		/// <summary>
		/// The prize buttons, five columns of three rows.
		/// </summary>
		public const int TOTAL_PRIZE_BUTTONS = 15;

		/// <summary>
		/// One box for each pick of a prize; three of one prize win it.
		/// </summary>
		public const int JACKPOT_SMALL_OVERLAY_SIZE = 3;
	}
}
