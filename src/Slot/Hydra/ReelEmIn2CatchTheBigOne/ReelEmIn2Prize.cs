/*
 * Prize returned by the math model, pairing a catch id (0 for a boot, 8 for the rainbow fish) with
 * its prize value before bet scaling.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
  public class ReelEmIn2Prize : global::PhantomPrize
  {
    protected int _iCatchId;

    public ReelEmIn2Prize(int iCatchId, long iCatchPrize) : base(iCatchPrize)
    {
      this._iCatchId = iCatchId;
      this._iPrizeValue = iCatchPrize;
    }

    public int iCatchId
    {
      get
      {
        return this._iCatchId;
      }
    }

    public long iCatchPrize
    {
      get
      {
        return this.iPrizeValue;
      }
    }
  }
}
