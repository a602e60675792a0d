namespace RENNOTIA.Foundation.Slot.Modules
{
	// Interface for a sequence of things to perform. You can cause an interruption 
	// after any finished action, so after this interruption call, immediately
	// perform the next action.
	public interface IPlayableSequence
	{
		void Play();
		/// <summary>
		/// Stop and Interrupt differ: Interrupt moves on to the next action rather than halting.
		/// </summary>
		void Stop();
		void Interrupt();

		bool IsFinished();
	}
}
