namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	/// <summary>
	/// Loads the free spins awarded and the base and free spin reel strips.
	/// </summary>
	public class WickedBeautyMathModel : HydraGPlusMathClass
	{
		public WickedBeautyMathModel() : base()
		{
		}

		public override void InitMathVars()
		{
			// Indexed by the number of bonus symbols landed; retriggers award the same.
			PhantomArrayList<int> list = mathLoader.GetValueTable("Free_Spins_Awarded");
			nFreeSpins = new int[list.Size()];
			for (int i = 0; i < list.Size(); i++)
			{
				nFreeSpins[i] = list.At(i);
			}
			nRetriggerFreeSpins = nFreeSpins;

			base.InitMathVars();
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[(int)GameReelSetTypes.MAIN] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[(int)GameReelSetTypes.FREE_SPIN] = mathLoader.GetReelProbs("Free");
		}
	}
}
