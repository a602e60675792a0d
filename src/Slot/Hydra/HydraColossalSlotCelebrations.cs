using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Celebrations of the colossal games (HydraColossalSlotGame makes them): the Blade
	/// celebrations, which the family shares, and whether a big win is being counted up now, which
	/// the games ask before drawing their info banners over it.
	/// </summary>
	public class HydraColossalSlotCelebrations : HydraBladeSlotCelebrations
	{
		public HydraColossalSlotCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
		}

		/// <summary>
		/// True while a win at big win level or above is still counting up.
		/// </summary>
		public bool CurrentlyDoingBigWin()
		{
			return iCurrentCelebrationLevel >= BIG_WIN_LEVEL && IsWinAmountAdjusting();
		}
	}
}
