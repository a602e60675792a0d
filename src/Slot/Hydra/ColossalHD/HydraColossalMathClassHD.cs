using RENNOTIA.Foundation.Slot.Hydra.Colossal;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	/// <summary>
	/// Math base of the HD colossal games: the colossal math (a main and a free-spin set of normal
	/// and colossal reels).
	/// </summary>
	public abstract class HydraColossalMathClassHD : HydraColossalMathClass
	{
		protected HydraColossalMathClassHD() : base()
		{
		}
	}
}
