using MathLoaderValueTable = RENNOTIA.Foundation.PhantomArrayList<int>;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
	/// <summary>
	/// Math of Spartacus, read from its math data: the main and free-spin strips of the normal
	/// reels (0 to 4) and the colossal reels (5 to 9), the pay table, and the free spins by bonus
	/// symbols landed. The bonus symbols are 17 and 18 on the normal reels and 48 and 49 on the
	/// colossal reels; they pay as scatters.
	/// </summary>
	public class SpartacusMathClass : HydraColossalMathClass
	{
		public SpartacusMathClass() : base()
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
		}

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			int[][] paytable = mathLoader.GetSymbolPayArray(0);
			for (int i = 0; i < paytable.Length && i < MAX_SYMBOL_COUNT; i++)
			{
				AddSymbolPay(i, paytable[i]);
			}

			for (int i_symbol = 0; i_symbol < slotGameSymbolPays.Length && i_symbol < MAX_SYMBOL_COUNT; i_symbol++)
			{
				for (int i_reel = 0; i_reel < slotGameSymbolPays[i_symbol].Length; i_reel++)
				{
					slotGameSymbolPays[i_symbol][i_reel] = GetSymbolPay(i_symbol, i_reel);
				}
			}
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
			int[] pays = new int[5];
			for (int i = 0; i < pays.Length; i++)
			{
				pays[i] = GetSymbolPay(iSymbolID, i);
			}
			return pays;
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
