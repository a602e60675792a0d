using MathLoaderValueTable = RENNOTIA.Foundation.PhantomArrayList<int>;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// Math of Kiss, read from its math data: the main and free-spin strips of the normal reels (0
	/// to 4) and the colossal reels (5 to 9), the pay table, and the free spins by bonus symbols
	/// landed. The bonus symbols are 17 and 18 on the normal reels and 48 and 49 on the colossal
	/// reels; they pay as scatters.
	/// </summary>
	public class KissHydraMathClass : HydraColossalMathClass
	{
		public KissHydraMathClass() : base()
		{
		}

		public override void InitMathVars()
		{
			MathLoaderValueTable numberOfSpinsForBonus = mathLoader.GetValueTable("NumberOfFreeSpins");
			// Indexed by the bonus symbols landed, so it must cover every count that can reach it.
			nFreeSpins = new int[numberOfSpinsForBonus.Size()];
			for (int i = 0; i < numberOfSpinsForBonus.Size(); i++)
			{
				nFreeSpins[i] = numberOfSpinsForBonus.At(i);
			}

			base.InitMathVars();

			// The pay table's rows are the symbols' pays, one entry per count of a kind.
			int[][] paytable = mathLoader.GetSymbolPayArray(0);
			for (int i = 0; i < paytable.Length && i < MAX_SYMBOL_COUNT; i++)
			{
				AddSymbolPay(i, paytable[i]);
			}
		}

		/// <summary>
		/// The five pays (one to five of a kind) of a symbol.
		/// </summary>
		public int[] GetSymbolPays(int iSymbolID)
		{
			int[] pays = new int[5];
			for (int i = 0; i < pays.Length; i++)
			{
				pays[i] = GetSymbolPay(iSymbolID, i);
			}
			return pays;
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[REEL_SET_MAIN] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[REEL_SET_FREE] = mathLoader.GetReelProbs("Free");
		}

		/// <summary>
		/// A bonus symbol pays its pay table row as a scatter, by how many landed.
		/// </summary>
		public override int[] GetScatterPayout(int iSymbolID)
		{
			return GetSymbolPays(iSymbolID);
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return nFreeSpins[System.Math.Min(nBonusSymbols, nFreeSpins.Length - 1)];
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}

		protected override bool IsMainBonusSymbol(int iSymbolID)
		{
			return iSymbolID == 17 || iSymbolID == 18;
		}

		protected override bool IsColossalBonusSymbol(int iSymbolID)
		{
			return iSymbolID == 48 || iSymbolID == 49;
		}
	}
}
