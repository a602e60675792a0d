using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD
{
	/// <summary>
	/// Celebrations of the colossal jackpot HD games: the Blade HD celebrations, whose bangups,
	/// stingers and big win particles the games use.
	/// </summary>
	public class HydraColossalJackpotsSlotCelebrationsHD : HydraBladeSlotCelebrationsHD
	{
		public HydraColossalJackpotsSlotCelebrationsHD(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
		}
	}
}
