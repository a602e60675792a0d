namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
    /// <summary>
    /// The game's celebrations: a paid win plays the coin sample as it starts counting up, the
    /// deadly spins wait until the win meter has counted every queued amount, and the game clears
    /// the celebration level between its spins.
    /// </summary>
    public class OohAahDraculaCelebrations : HydraSlotCelebrations
    {
        private PhantomSample _pSample_CoinWin;

        public OohAahDraculaCelebrations(bool showingCash, PhantomSample pSample_CoinWin) : base(showingCash)
        {
            _pSample_CoinWin = pSample_CoinWin;
        }

        protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {
            base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);

            if (credits > 0 && _pSample_CoinWin != null)
            {
                _pSample_CoinWin.Play();
            }
        }

        public bool IsWinAmountQueueEmptyAndNotAdjusting()
        {
            return m_Accumulator_winAmount.adjustmentList.Size() == 0 && !m_Accumulator_winAmount.IsAdjusting();
        }

        public void ResetCurrentCelebrationLevel()
        {
            iCurrentCelebrationLevel = -1;
        }
    }
}
