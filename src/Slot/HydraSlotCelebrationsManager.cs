/*
 * Defines the celebration hooks as empty virtual methods with no state. Subclasses supply the
 * event listening, per-frame update, drawing, payout timing and texture flushing. Calling this
 * base does nothing.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraSlotCelebrationsManager
	{
		public virtual void AddSlotEventListeners()
		{
		}

		public virtual void RemoveSlotEventListeners()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void DrawMainAreaCelebrations()
		{
		}

		public virtual void DrawWinMeterCelebrations()
		{
		}

		public virtual void SetPayoutDurationInfo(float fDuration, long iStartValue, long iWinValue, long totalBet)
		{
		}

		protected virtual void HandleSlotEvent(SlotEvent e)
		{
		}

		protected virtual void HandleToggleShowCashCredits(SlotEvent e)
		{
		}

		protected virtual void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
		}

		protected virtual void StopWinMeterCelebrations()
		{
		}

		protected virtual void FlushAllTextures(float fTime)
		{
		}

		/// <summary>
		/// The default is the unit rect (0, 0, 1, 1), the same as the warning popup's default clip
		/// rect.
		/// </summary>
		public virtual PhantomRect GetWinMeterRect()
		{
			return new PhantomRect(0f, 0f, 1f, 1f);
		}
	}
}
