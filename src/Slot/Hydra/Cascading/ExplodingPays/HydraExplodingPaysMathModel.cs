namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// The math of an exploding pays game: its two reel sets ("Main", "Free"), its free spins for
	/// the bonus symbols destroyed ("Free_Spins" and "Retrigger_Free_Spins") and the pay per
	/// symbol of each tier ("PayPerSymbol"); a tier starts at the count of the spin's destroyed
	/// symbols that "PayPerSymbolTiers" gives.
	/// </summary>
	public class HydraExplodingPaysMathModel : HydraPhantomMathModel
	{
		protected PhantomArrayList<int> palPayPerSymbol;
		protected PhantomArrayList<int> palPayPerSymbolTiers;

		public HydraExplodingPaysMathModel() : base()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sFSKeys.Add("Free_Spins");
			sFSKeys.Add("Retrigger_Free_Spins");
		}

		public override void InitMathVars()
		{
			base.InitMathVars();
			palPayPerSymbol = mathLoader.GetValueTable("PayPerSymbol");
			palPayPerSymbolTiers = mathLoader.GetValueTable("PayPerSymbolTiers");
		}

		public virtual int GetPayPerSymbolForIndex(int iIndex)
		{
			if (iIndex < 0)
				return palPayPerSymbol.At(0);
			return palPayPerSymbol.At(iIndex < palPayPerSymbol.Size() ? iIndex : palPayPerSymbol.Size() - 1);
		}

		/// <summary>
		/// The pay of the last tier whose start the count reaches.
		/// </summary>
		public virtual int GetPayPerSymbolForDestroyedCount(int iNumberDestroyed)
		{
			int iIndex = 0;
			for (int i = 0; i < palPayPerSymbolTiers.Size(); i++)
			{
				if (iNumberDestroyed >= palPayPerSymbolTiers.At(i))
					iIndex = i;
			}
			return GetPayPerSymbolForIndex(iIndex);
		}
	}
}
