/*
 * Extends the symbol scaling payline renderer so that wild symbols in a winning line get an extra
 * animated overlay. SetWildSymbolAnimation must supply the composition before CreatePayline meets
 * a wild. For each wild among the winning symbols, CreatePayline records the sprite and its symbol
 * base index in two parallel lists. Update advances those overlays, and Draw places them over
 * their symbols at the current scale. CreatePayline only appends to the lists and Reset empties
 * them.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD
{
    public class RomanChariotsHDScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
    {
        protected PhantomSprite pSprite_Wild;		//Sprite for the wild symbol.
        protected List<PhantomSprite> pSprites_WildSymbol = new List<PhantomSprite>();		//Wild symbols sprite
        /// <summary>
        /// Holds the pSymbols_SymbolBases index for the sprite at the same position in
        /// pSprites_WildSymbol, so the two lists must stay the same length.
        /// </summary>
        protected List<int> iWildSymbolIndex = new List<int>();		//Index of the wild symbol

        #region Methods
        public RomanChariotsHDScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint, PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset) : base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
        {
        }

        public void SetWildSymbolAnimation(AnimatingAEComposition aecomp)
        {
            pSprite_Wild = PhantomSpriteFactory.CreateAnimatingAECompSprite(aecomp);
        }
        #endregion


        #region Update/Draw Methods
        /// <summary>
        /// Does not call base.Update. When the scale sprite's actions complete while
        /// bShouldBeScaling is set, it clears the flag and fades every shadow, outline, void and
        /// wild overlay to zero, so this happens once per scaling run.
        /// </summary>
        public override void Update()
        {
            pSprite_WinningSymbolScale.Update();


            //if we're done with our scaling, and supposed to stop, finish.
            if (pSprite_WinningSymbolScale.ActionsComplete() && bShouldBeScaling)
            {
                bShouldBeScaling = false;

                for (int i = 0; i < pSprites_SymbolShadows.Size(); i++)
                {
                    if (pSprites_SymbolShadows[i] != null)
                        pSprites_SymbolShadows[i].SetFadeLevel(0.0f);
                }

                for (int i = 0; i < pSprites_SymbolOutlines.Size(); i++)
                {
                    if (pSprites_SymbolOutlines[i] != null)
                        pSprites_SymbolOutlines[i].SetFadeLevel(0.0f);
                }

                for (int i = 0; i < pSprites_SymbolVoids.Size(); i++)
                {
                    if (pSprites_SymbolVoids[i] != null)
                        pSprites_SymbolVoids[i].SetFadeLevel(0.0f);
                }
				
                for (int i = 0; i < pSprites_WildSymbol.Count; i++)
				{
					if (pSprites_WildSymbol[i] != null)
					pSprites_WildSymbol[i].SetFadeLevel(0.0f);
				}
            }

            // Wild overlays keep updating even after they have been faded out.
            for (int i = 0; i < pSprites_WildSymbol.Count; i++)
			{
				if (pSprites_WildSymbol[i] != null)
				{
					pSprites_WildSymbol[i].Update();
				}
			}
        }

        public override void Draw()
        {
            base.Draw();



            // The global scale is the reel plate scale times the current winning symbol scale, so
            // a reel plate scale of 1 and a symbol scale of 1.2 draws wilds at 1.2.
            RenderTransform clientTransform = new RenderTransform(0, new PhantomColor(1, 1, 1, 1), getReelplateGlobalScale() * pSprite_WinningSymbolScale.GetScale());

            {
                PhantomPoint pFinalPoint;

                for (int i = 0; i < pSprites_WildSymbol.Count; i++)
                {
                    if (pSprites_WildSymbol[i] != null)
                    {
                        // Each wild follows its symbol: the position comes from the symbol's
                        // midpoint, pPoint_ReelPlateMin and the same scale, through
                        // PhantomUtil.InterpolatePointsGlobally.
                        pFinalPoint = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[iWildSymbolIndex[i]].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
                        pSprites_WildSymbol[i].SetMidPosition(pFinalPoint);
                        pSprites_WildSymbol[i].SetScale(clientTransform.globalScale);
                        pSprites_WildSymbol[i].Draw();
                    }
                }
            }
        }
        #endregion

        #region OtherMethods
        //Here we add the wild overlay symbol, so we don't have to do it all over again
        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);

            // Only the first winningSymbolCount bases are checked. The same pSprite_Wild instance
            // is restarted and added once per wild, so Draw draws that one sprite at each recorded
            // position.
            for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
            {

                if (i < payline.winningSymbolCount)
                {
                    HydraSymbol thisSymbol = pSymbols_SymbolBases[i];

                    if (thisSymbol.GetIndex() == RomanChariotsHDSlotEnums.SYMBOL_WILD)
                    {
                        pSprite_Wild.SetFadeLevel(1.0f);
                        pSprite_Wild.StartAnimation();
                        pSprites_WildSymbol.Add(pSprite_Wild);
                        iWildSymbolIndex.Add(i);
                    }
                }
            }
        }

		/// <summary>
		/// Clears the wild lists after the base reset; without this, wilds from earlier paylines
		/// would keep being drawn.
		/// </summary>
		public override void Reset()
		{
            base.Reset();
			iWildSymbolIndex.Clear();
			pSprites_WildSymbol.Clear();
		}
        #endregion
    }
}
