namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The warning a classic five reel game shows before a bet change that needs the player's
	/// word (a denomination or odds change): it keeps the requested change while it is shown, and
	/// the sounds of its buttons.
	/// </summary>
	public class SlotChangeBetWarningInterface
	{
		protected SlotBetChangeTypes betChangeType = SlotBetChangeTypes.NONE;
		protected long iBetChangeValue;
		protected bool bIsVisible;

		protected PhantomSample pSampleButtonPressed;
		protected PhantomSample pSampleButtonReleased;
		protected PhantomSample pSampleButtonMouseOver;

		public SlotChangeBetWarningInterface()
		{
		}

		public virtual void SetButtonSounds( PhantomSample pressed, PhantomSample released, PhantomSample mouseOver )
		{
			pSampleButtonPressed = pressed;
			pSampleButtonReleased = released;
			pSampleButtonMouseOver = mouseOver;
		}

		/// <summary>
		/// Shows the warning for a change of the given type to requestedChangeValue.
		/// </summary>
		public virtual void Show( SlotBetChangeTypes e, long requestedChangeValue )
		{
			betChangeType = e;
			iBetChangeValue = requestedChangeValue;
			bIsVisible = true;
		}
	}
}
