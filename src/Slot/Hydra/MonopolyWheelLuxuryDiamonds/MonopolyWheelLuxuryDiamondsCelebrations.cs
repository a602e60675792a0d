/*
 * Supplies celebration audio for this game by handing the base celebrations the counter loop and
 * stinger samples given at construction, whatever the celebration level.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds
{
	public class MonopolyWheelLuxuryDiamondsCelebrations : HydraSlotCelebrations
	{
		private PhantomSample counterLoop;

		private PhantomSample counterLoopStinger;

		public MonopolyWheelLuxuryDiamondsCelebrations(bool _bShowAsCash, PhantomSample _counterLoop, PhantomSample _counterLoopStinger)
			: base(_bShowAsCash)
		{
			this.counterLoop = _counterLoop;
			this.counterLoopStinger = _counterLoopStinger;
		}

		/// <summary>
		/// The celebration level is ignored, so every level plays the same loop, and the stinger
		/// below works the same way.
		/// </summary>
		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			return this.counterLoop;
		}

		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			return this.counterLoopStinger;
		}
	}
}
