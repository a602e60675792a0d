/*
 * Draws the winning-line panel for LanternFestival, adding jackpot sprites that appear in place of
 * symbol sprites when a negative-index payline yields no symbols and a jackpot was won.
 * SetPaylineToDisplay resets the panel, lays out the grid and symbol sprites for the payline, then
 * formats the pay through LanternFestivalUtil. InitJackpotTextures must run before any draw or
 * reset, because DrawWinningSymbols and ResetWinningLineGraphics loop over the jackpot array.
 * SetIsJackpotIncluded should be called before a payline is shown, since sprite creation reads
 * that flag.
 */
using UnityEngine;


/// <summary>
/// LanternFestival winstack. 
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
	public class LanternFestivalWinstack : HydraWinstack
	{	
		/// <summary>
		/// Read only when a payline yields no symbol sprites: true shows a jackpot sprite, false
		/// shows the feature pays text.
		/// </summary>
		protected bool jackpotHasBeenWon;
		/// <summary>
		/// Parallel to the textures and midpoints given to InitJackpotTextures; each sprite starts
		/// fully faded out.
		/// </summary>
		protected PhantomSprite[] pSprite_Jackpots;

		
		/// <summary>
		/// Constructor, with params for the background to paint each cell with
		/// </summary>
		public LanternFestivalWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
			
		}

        /// <summary>
        /// midpoints needs at least as many entries as jackpotTextures, since sprite i is placed at
        /// midpoints[i].
        /// </summary>
        public void InitJackpotTextures(PhantomTexture[] jackpotTextures, PhantomPoint[] midpoints)
        {
			pSprite_Jackpots = new PhantomSprite[jackpotTextures.Length];
			for (int i = 0; i < pSprite_Jackpots.Length; ++i) {
				pSprite_Jackpots[i] = new PhantomSprite();
				pSprite_Jackpots[i].CreateFromPhantomTexture(jackpotTextures[i]);
				pSprite_Jackpots[i].SetMidPosition(midpoints[i]);
				pSprite_Jackpots[i].SetFadeLevel(0.0f);
			}
        }

        /// <summary>
        /// Takes the first winningSymbolCount symbols of the payline in order; a null symbol list
        /// gives an empty result.
        /// </summary>
        protected override PhantomArrayList<int> GetSymbolIndicesFromPayline(WinningLineInfo payline)
        {
            PhantomArrayList<int> results = new PhantomArrayList<int>();
            
            PhantomArrayList<HydraSymbol> symbolObjArray = payline.GetSymbolsInPayline();
			if (symbolObjArray != null)
			{
				for(int i = 0; i < payline.winningSymbolCount; ++i)
				{
					results.Add(symbolObjArray[i].GetIndex());
				}
			}
            
            return results;
        }

        public override void SetPaylineToDisplay(WinningLineInfo payline)
        {
            currentPayline = payline;
            int paylineIndex = currentPayline.paylineIndex;
            PhantomColor paylineColor = currentPayline.payboxColor;

            // Resetting first clears the grid, sprites, line type parts and pay text left from the
            // previous payline, and fades out every jackpot sprite.
            ResetGridGraphics();
            ResetWinningLineGraphics();
            ResetLineTypeComponents();
            ResetPaysArea();

            // Valid non-negative indices read the per-line lookup tables; negative indices come
            // from bonus or specific-symbol wins laid out from symbolsOfInterest.
            if (IsPaylineIndexValidPayline(paylineIndex) && paylineIndex >= 0)
            {
                    // Normal payline
                    SetupGridForPayline(paylineColor, pDict_PaylineSymbolPositions[paylineIndex], iLineMiniTextFrame);
                    CreateSymbolSpritesForPayline(pDict_PaylineSymbolIndices[paylineIndex]);
                    SetupLineTypeComponents(pDict_PaylineTypes[paylineIndex], paylineIndex);
            }
            else if (paylineIndex < 0)
            {
                if (currentPayline.winningLineType == WinningLineTypes.BONUS)
                {
                    // Bonus payline

                    SetupGridForPayline(paylineColor, currentPayline.symbolsOfInterest, iBonusMiniTextFrame);
                }
                else if (currentPayline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // Specific Symbols Pay
                    SetupGridForPayline(paylineColor, currentPayline.symbolsOfInterest, iScatterPayMiniReelTextFrame);
                }
                CreateSymbolSpritesForPayline(payline);
            }

            SetupPaysArea(GetStringForPay(currentPayline.creditsWon));
        }

        protected virtual void CreateSymbolSpritesForPayline(WinningLineInfo payline)
        {
            int a, i;
			PhantomArrayList<int> pList_SymbolIndices = GetSymbolIndicesFromPayline(payline);
            
            // Capped by the available slots, so symbols beyond pRects_WinningSymbolCoords get no
            // sprite.
            int maxn = UnityEngine.Mathf.Min(pList_SymbolIndices.Size(), pRects_WinningSymbolCoords.Size());
            for (a = 0; a < maxn; ++a)
            {
                i = (int)(pList_SymbolIndices[a]);
                PhantomSprite sprite = CreateSymbolSprite(i);
                
                sprite.SetMidPosition(pRects_WinningSymbolCoords[a].Center());

                sprite.SetScale(fWinningSymbolScale);

                pList_WinningSymbolSprites.Add(sprite);
            }         

			if (maxn == 0) {
				if (pSprite_FeaturePaysText != null && !jackpotHasBeenWon) {
					pSprite_FeaturePaysText.SetFadeLevel(1.0f);
				} else if (jackpotHasBeenWon) {
					// Maps the negative payline index to a jackpot slot: -1 gives 0, -2 gives 1,
					// -3 gives 2.
					pSprite_Jackpots[payline.paylineIndex * -1 - 1].SetFadeLevel (1.0f);
				}
			}

            if (bDoesGameHaveBonusGuaranteeAsset && bShouldBonusGuaranteeAppear)
            { 
                // The bonus guarantee sprite is shown only for a free spins payout and hidden
                // otherwise.
                if (IsPaylineFreeSpinsPayout(pList_SymbolIndices))
                {
                    pSprite_BonusGuarantee.SetFadeLevel(1.0f);
                }
                else
                {
                    pSprite_BonusGuarantee.SetFadeLevel(0.0f);
                }
            }
        }

		protected override void DrawWinningSymbols ()
		{
			base.DrawWinningSymbols ();

			// Jackpot sprites update and draw after the base symbols, so they layer over them;
			// faded-out ones draw invisibly.
			for (int i = 0; i < pSprite_Jackpots.Length; ++i) {
				pSprite_Jackpots[i].Update();
				pSprite_Jackpots[i].Draw ();
			}
		}

        protected override void ResetWinningLineGraphics()
        {
            base.ResetWinningLineGraphics();

            for (int i = 0; i < pSprite_Jackpots.Length; ++i) {
				pSprite_Jackpots[i].SetFadeLevel(0.0f);
			}
        }

        public virtual void SetIsJackpotIncluded(bool iJackpotWon) {
            jackpotHasBeenWon = iJackpotWon;
        }

        public override string GetStringForPay(long creditsWon)
        {
			return LanternFestivalUtil.GetMoneyStringFromPennies((long)creditsWon, true, false, 1, i64BetPerLine);
        }

        public virtual void SetBetPerLine(long betPerLine)
        {
            i64BetPerLine = betPerLine;
        }
    }
}
