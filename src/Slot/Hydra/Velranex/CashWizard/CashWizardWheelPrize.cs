namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWizard
{
    /// <summary>
    /// One spin of the wheel bonus: the wedge the wheel stops on (the outcome) and its unscaled
    /// prize.
    /// </summary>
    public class CashWizardWheelPrize : PhantomWheelPrize, IPrize<CashWizardWheelPrize>
    {
        public CashWizardWheelPrize(int iSpinOutcomeIn, long iSpinPrizeIn)
            : base(iSpinPrizeIn, iSpinOutcomeIn)
        {
        }

        public int iSpinOutcome { get { return iWedge; } }

        public new CashWizardWheelPrize Clone()
        {
            return new CashWizardWheelPrize(_iWedge, _iPrizeValue);
        }
    }
}
