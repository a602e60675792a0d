/*
 * Supplies the base celebrations with one counter loop and one stinger, both given at
 * construction, and returns those same two samples whatever celebration level is asked for,
 * passing only the cash display flag on to the base class.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWizard
{
    public class CashWizardCelebrations : HydraSlotCelebrations
    {
        private PhantomSample pSample_BaseGameStinger;
        private PhantomSample pSample_BaseGameCounterLoop;

        public CashWizardCelebrations(bool bShowAsCash, PhantomSample baseGameCounterLoop, PhantomSample baseGameStinger):base(bShowAsCash)
        {
            pSample_BaseGameCounterLoop = baseGameCounterLoop;
            pSample_BaseGameStinger = baseGameStinger;
        }

        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            return pSample_BaseGameCounterLoop;
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            return pSample_BaseGameStinger;
        }
    }
}
