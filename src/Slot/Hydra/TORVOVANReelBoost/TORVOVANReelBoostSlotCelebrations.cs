namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	/// <summary>
	/// The celebrations of the six-reel reel boost games: the Hydra celebrations (win meter, free
	/// spin music and bangups), with the big win told apart so the games can hide their logo under
	/// it.
	/// </summary>
	public class TORVOVANReelBoostSlotCelebrations : HydraSlotCelebrations
	{
		public TORVOVANReelBoostSlotCelebrations(bool showingCash)
			: base(showingCash)
		{
		}

		/// <summary>
		/// True while a win of the big win level or above is still counting up.
		/// </summary>
		public virtual bool IsDoingBigWin()
		{
			return this.iCurrentCelebrationLevel >= HydraSlotCelebrations.WIN_LEVEL2 && this.m_Accumulator_winAmount != null && this.m_Accumulator_winAmount.bAddingValue;
		}
	}
}
