using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Gives one symbol another pay table on chosen paylines. The control array maps a payline
	/// index to the pays (by symbol count) the symbol takes when a spin's stops fill that line with
	/// it alone. CheckPayLines runs once the stops are chosen and before the reels land, so the
	/// reel set's own payout reads the changed pay; ResetPay gives the symbol its own pays back.
	/// The pay array is changed in place, because the symbols on the reels share it by reference.
	/// </summary>
	public class PaylinePayModifier
	{
		private HydraReelSet			_ReelSet;
		private HydraSymbol				_Symbol;
		private int[]					_iSymbolPays;
		private Dictionary<int, int[]>	_PaylinePays;
		private bool					_bPayModified = false;

		public PaylinePayModifier(HydraReelSet reelSet, HydraSymbol symbol, int[] symbolPays, Dictionary<int, int[]> paylinePays)
		{
			_ReelSet		= reelSet;
			_Symbol			= symbol;
			_iSymbolPays	= (int[])symbolPays.Clone();
			_PaylinePays	= paylinePays;
		}

		/// <summary>
		/// Looks at the lines the chosen stops win and, where a controlled line is won by the
		/// symbol on every reel, gives the symbol that line's pays.
		/// </summary>
		public void CheckPayLines(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			ResetPay();

			PhantomArrayList<WinningLineInfo> lines = _ReelSet.GetDummyPaylines(totalBet, betPerLine, doingFreeSpins);
			for (int i = 0; i < lines.Size(); i++)
			{
				WinningLineInfo line = lines.At(i);
				if (line.winningLineType != WinningLineTypes.NORMAL_PAYLINE || !_PaylinePays.ContainsKey(line.paylineIndex))
				{
					continue;
				}

				PhantomArrayList<HydraSymbol> symbols = line.GetSymbolsInPayline();
				bool bAllSymbol = symbols.Size() > 0;
				for (int s = 0; s < symbols.Size(); s++)
				{
					if (symbols.At(s).GetIndex() != _Symbol.GetIndex())
					{
						bAllSymbol = false;
					}
				}

				if (bAllSymbol)
				{
					SetPays(_PaylinePays[line.paylineIndex]);
					_bPayModified = true;
					break;
				}
			}
		}

		/// <summary>
		/// Gives the symbol its own pays back.
		/// </summary>
		public void ResetPay()
		{
			if (_bPayModified)
			{
				SetPays(_iSymbolPays);
				_bPayModified = false;
			}
		}

		private void SetPays(int[] pays)
		{
			int[] current = _Symbol.GetSymbolPayArray();
			for (int i = 0; i < current.Length; i++)
			{
				current[i] = i < pays.Length ? pays[i] : 0;
			}
		}
	}
}
