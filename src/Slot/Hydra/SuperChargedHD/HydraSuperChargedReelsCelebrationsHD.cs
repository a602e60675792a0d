namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD
{
	/// <summary>
	/// The HD super charged reels games' celebrations: the Hydra ones, keeping what each of the
	/// three mini sets (1 to 3, the free spin sets counted as the base ones) paid on its last spin.
	/// </summary>
	public class HydraSuperChargedReelsCelebrationsHD : HydraSlotCelebrations
	{
		protected long[] lArray_MiniSetWins = new long[4];

		public HydraSuperChargedReelsCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}

		public void SetWinAmountForMiniSetID(int iMiniSetID, long lWin)
		{
			this.lArray_MiniSetWins[iMiniSetID] = lWin;
		}

		public long GetWinAmountForMiniSetID(int iMiniSetID)
		{
			return this.lArray_MiniSetWins[iMiniSetID];
		}
	}
}
