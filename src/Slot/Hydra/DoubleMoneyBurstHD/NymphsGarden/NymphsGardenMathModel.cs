using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	/// <summary>
	/// The game's math: the base-game and free-spin reel strips of its math data, by name; the
	/// symbols' pays come from the same data's pay table.
	/// </summary>
	public class NymphsGardenMathModel : HydraDoubleMoneyBurstMathClass
	{
		public NymphsGardenMathModel()
		{
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}
	}
}
