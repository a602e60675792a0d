/*
 * Math model setup that adds the reel probability keys Main and Free, plus free-spin key entries,
 * to the base model's lists.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	public class SeaOfTranquilityMathModel : HydraPhantomMathModel
	{
		public SeaOfTranquilityMathModel()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");

			sFSKeys.Add("NumSpins");
			sFSKeys.Add("NumSpins");
		}
	}
}
