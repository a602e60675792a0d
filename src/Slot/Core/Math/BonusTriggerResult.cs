/*
 * Stores a bonus-check delegate given at construction, and a public bonus type field that starts
 * at -1.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class BonusTriggerResult : Result, IResult
	{
		protected DoCheckForBonus check;
		public int BonusTypeTriggered = -1;

		public BonusTriggerResult(DoCheckForBonus b) {
			check = b;
		}
			
		public virtual void SetupResult(RENNOTIA.Foundation.Slot.Frame lPreviousResults)
		{
			//do nothing
		}

		public virtual void Cleanup()
		{
		}
		public virtual IResult Clone()
		{
			return this;
		}

		/// <summary>
		/// The check takes the last spin's result and returns an int.
		/// </summary>
		public delegate int DoCheckForBonus(RENNOTIA.Foundation.Slot.SpinResult srLastSpin);
	}
}
