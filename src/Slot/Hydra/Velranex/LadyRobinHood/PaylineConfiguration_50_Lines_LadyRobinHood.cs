using RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	/// <summary>
	/// Fifty line patterns for the five reels of four rows: the same shapes, made for this build,
	/// as Wild Huskies' fifty lines on its grid of the same size.
	/// </summary>
	public class PaylineConfiguration_50_Lines_LadyRobinHood : PaylineConfiguration_50_Lines_WildHuskies
	{
	}
}
