namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.PirateQueenHD
{
	/// <summary>
	/// The Hydra math of Pirate Queen, with its jackpot reels (the Blade HD jackpot reel games' math).
	/// </summary>
	public class PirateQueenHDMathModel : HydraBladeHDJackpotReelsMathModel
	{
	}
}
