/*
 * Shows a winning payline by cloning its winning symbols, adding shadow, outline and optional void
 * sprites, and hiding the originals. It then starts the inherited symbol-scaling effect.
 * Construction only forwards the scaling and texture settings to the base renderer.
 */
using UnityEngine;



namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	public class SeaOfTranquilityPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		public SeaOfTranquilityPaylineRenderer(ReelplateScaleFunc globalScaleFunc
											   , HydraWinstack winstack, float fMaxScale, float fScaleDuration,
											   PhantomPoint pMinScalePoint, PhantomTexture shadowTexture,
											   PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture,
											   PhantomPoint maxShadowOffset) : base(globalScaleFunc
																					, winstack, fMaxScale, fScaleDuration, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
		{
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			// The winstack, when present, gets every payline, bonus ones included.
			if (pWinstack != null)
			{
				pWinstack.SetPaylineToDisplay(payline);
			}
			// Bonus lines stop after the winstack update, so no clones, sprites or scaling are
			// made for them.
			if ((payline.winningLineType != WinningLineTypes.BONUS))
            {
			    pSymbols_SymbolBases = payline.GetSymbolsInPayline();
			    if (pSymbols_SymbolBases == null)
			    {
				    return; 
			    }
			    for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
			    {
				    // Only the first winningSymbolCount positions are processed. With five symbols
				    // and a count of 3, indices 0 to 2 are cloned, while 3 and 4 stay visible and
				    // untouched.
				    if (i < payline.winningSymbolCount)
				    {
					    HydraSymbol symbol = pSymbols_SymbolBases[i];
					    //make sure the clone is running the same animation
					    HydraSymbol clone = (HydraSymbol)symbol.Clone(false);
					    // The clone animates when the original is animating or when the flag asks
					    // every clone to animate.
					    if (symbol.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate)
					    {
						    clone.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
					    }
					    pSymbols_SymbolClones.Add(clone);
					    symbol.SetVisibility(false);
					    PhantomSprite shadowSprite = CreateShadowSprite(symbol);
					    pSprites_SymbolShadows.Add(shadowSprite);
					    PhantomSprite outlineSprite = CreateOutlineSprite(symbol);
					    pSprites_SymbolOutlines.Add(outlineSprite);
					    PhantomSprite voidSprite = CreateVoidSprite(symbol);
					    // Null void sprites are skipped, so this list holds only real sprites.
					    if (voidSprite != null)
					    {
						    pSprites_SymbolVoids.Add(voidSprite);
					    }
				    }
			    }
                // Scaling starts once, after every winning clone and its sprites exist.
                BeginWinningSymbolScaling(0);
            }
        }
    }
}
