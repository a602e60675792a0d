using RENNOTIA.Foundation.Slot.Hydra.Colossal;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	/// <summary>
	/// Celebrations of the HD colossal games: the colossal ones, and whether fireworks play over a
	/// big win (then the games keep drawing their info banners through it).
	/// </summary>
	public class HydraColossalSlotCelebrationsHD : HydraColossalSlotCelebrations
	{
		protected bool bAreFireworksEnabled = false;

		public HydraColossalSlotCelebrationsHD(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
		}

		public bool GetAreFireworksEnabled()
		{
			return bAreFireworksEnabled;
		}
	}
}
