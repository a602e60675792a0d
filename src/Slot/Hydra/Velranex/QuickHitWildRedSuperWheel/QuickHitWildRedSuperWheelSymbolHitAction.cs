
/*
 * Swaps a symbol's animation to a hit composition for a timed span, then puts back the original
 * composition when that span ends.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
    public class QuickHitWildRedSuperWheelSymbolHitAction : HydraSymbolAction
{
  private AnimatingAEComposition _aeComp_Hit;
  private AnimatingAEComposition _aeComp_Original;

  public QuickHitWildRedSuperWheelSymbolHitAction(
    float fStartTime,
    float fDuration,
    AnimatingAEComposition aeComp_Hit,
    AnimatingAEComposition aeComp_Original)
    : base(fStartTime, fDuration)
  {
    this._aeComp_Hit = aeComp_Hit;
    this._aeComp_Original = aeComp_Original;
  }

  protected override void FireAction(HydraSymbol pParent)
  {
    // The list is cleared first so that the hit composition is not added next to compositions
    // already on the symbol.
    pParent.ClearListOfAECompsAsSymbolsAnimations();
    pParent.SetAECompAsSymbolAnimation(this._aeComp_Hit);
    pParent.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
  }

  protected override void UpdateAction(HydraSymbol pParent)
  {
  }

  protected override void EndAction(HydraSymbol pParent)
  {
    // The animation is stopped before the original is restored, and the original is not restarted
    // here.
    pParent.StopAnimation();
    pParent.ClearListOfAECompsAsSymbolsAnimations();
    pParent.SetAECompAsSymbolAnimation(this._aeComp_Original);
  }
}
}
