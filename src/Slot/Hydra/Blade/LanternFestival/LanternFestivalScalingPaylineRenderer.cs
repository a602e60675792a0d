#pragma warning disable 108


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
  /// <summary>
  /// Default Scaling Payline Renderer implementation
  /// </summary>
  public class LanternFestivalScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer {

    /// <summary>
    /// All arguments pass straight to the base renderer; this class only changes how paylines are
    /// built.
    /// </summary>
    public LanternFestivalScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc,
                                                 HydraWinstack winstack,
                                                 float fMaxScale,
                                                 float fScaleDuration,
                                                 PhantomPoint pMinScalePoint,
                                                 PhantomTexture shadowTexture,
                                                 PhantomTexture outlineTexture,
                                                 PhantomTexture symbolVoidTexture,
                                                 PhantomPoint maxShadowOffset)
                                                 : base(globalScaleFunc, winstack, fMaxScale, fScaleDuration,
                                                        pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture,
                                                        maxShadowOffset) { }

    public override void CreatePayline(WinningLineInfo payline) {
      // Tell our holding win stack (if any) to start displaying this payline and destroying old payline stuff
      if (pWinstack != null) {
        pWinstack.SetPaylineToDisplay(payline);
      }

      // Update symbol info
      pSymbols_SymbolBases = payline.GetSymbolsInPayline();
      // With no symbol list nothing is cloned or scaled, but the winstack has already been told to
      // display this payline.
      if (pSymbols_SymbolBases == null) return;

      int nIndex = 0;
      HydraSymbol pSymbolBase = null;
      HydraSymbol pSymbolClone = null;
      PhantomSprite pSprite = null;

      // how many symbols are we going to get from the Payline info.
      // This depends on the type of Payline winning, example: Scatter paylines have no
      // symbols in their data, but we want to show them anyhow
      int nSymbolCount;
      // Only these two types take the count from the symbol list itself; every other type trusts
      // winningSymbolCount.
      if (payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS || payline.winningLineType == WinningLineTypes.BONUS) {
        nSymbolCount = pSymbols_SymbolBases.Size();
      } else {
        nSymbolCount = payline.winningSymbolCount;
      }

      for (nIndex = 0; nIndex < nSymbolCount; nIndex++)
      {
        // For scatter-type paylines the count comes from winningSymbolCount, which can exceed the
        // symbols actually held; indices past that list are skipped rather than read out of range.
        if (nIndex < payline.GetSymbolsInPayline().Size())
        {        
          pSymbolBase = (HydraSymbol)pSymbols_SymbolBases[nIndex];

          // create a clone for the payline, and start playing the win animation, if required.
          // If the orig symb was already animating, clone it with same animations
          pSymbolClone = (HydraSymbol)pSymbolBase.Clone(false);
          // A clone animates when its original already was, or when every clone is forced to
          // animate.
          if (pSymbolBase.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate) {
            pSymbolClone.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
          }
          pSymbols_SymbolClones.Add(pSymbolClone);

          // Hide the orig symbol
          pSymbolBase.SetVisibility(false);

          // Create a shadow for the clone
          pSprite = CreateShadowSprite(pSymbolBase);
          pSprites_SymbolShadows.Add(pSprite);

          // Create an outline for the clone:
          pSprite = CreateOutlineSprite(pSymbolBase);
          pSprites_SymbolOutlines.Add(pSprite);

          // Create a void for orig symbol:
          pSprite = CreateVoidSprite(pSymbolBase);
          // No void sprite may be produced for a symbol, so only non-null results are stored;
          // shadows and outlines are stored unchecked.
          if (pSprite != null) {
            pSprites_SymbolVoids.Add(pSprite);
          }
        }
      }

      // Scaling starts only after every clone, shadow, outline and void exists, beginning at time
      // zero.
      BeginWinningSymbolScaling(0.0f);
    }
  }
}
