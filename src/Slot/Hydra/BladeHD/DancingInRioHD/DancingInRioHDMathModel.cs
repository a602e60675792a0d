namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DancingInRioHD
{
	/// <summary>
	/// The Hydra math of Dancing in Rio, with its jackpot reels (the Blade HD jackpot reel games' math).
	/// </summary>
	public class DancingInRioHDMathModel : HydraBladeHDJackpotReelsMathModel
	{
	}
}
