namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A spin's paid win as the app's interface reports it.
	/// </summary>
	public class SlotPayout
	{
		public long CreditsPaid { get; private set; }
		public long CreditsBet { get; private set; }
		public bool PaidForSpin { get; private set; }

		public SlotPayout( SlotEventPayout payout )
		{
			CreditsPaid = payout.creditsPaid;
			CreditsBet = payout.creditsBet;
			PaidForSpin = payout.bPaidForSpin;
		}
	}

	/// <summary>
	/// A winning line as the app's interface reports it: the symbol's rank and how many landed.
	/// </summary>
	public class SlotLinePay
	{
		public int SymbolRank { get; private set; }
		public int SymbolCount { get; private set; }
		public bool DoingFreeSpins { get; private set; }

		public SlotLinePay( SlotEventLinePay pay )
		{
			SymbolRank = pay.symbolRank;
			SymbolCount = pay.symbolCount;
			DoingFreeSpins = pay.bDoingFreeSpins;
		}
	}

	/// <summary>
	/// A scatter win as the app's interface reports it.
	/// </summary>
	public class SlotScatterPay
	{
		public int SymbolCount { get; private set; }
		public long CreditsPaid { get; private set; }
		public bool DoingFreeSpins { get; private set; }

		public SlotScatterPay( SlotEventScatterPay pay )
		{
			SymbolCount = pay.symbolCount;
			CreditsPaid = pay.creditsPaid;
			DoingFreeSpins = pay.bDoingFreeSpins;
		}
	}
}
