/*
 * Extends the reel set with this game's payline multiplier rules and draw order. The two
 * multiplier methods walk the winning symbols of a line and combine each symbol's multiplier.
 * Cumulative ones stack, while other symbols pay only once per index, and a non-cumulative 16, 17
 * or 18 is skipped once any of the three has appeared earlier in the line. Render draws both
 * passes of reel 3, with the anticipation sprite behind them, during its second loop, so they
 * cover the other reels' false pass and the first callback's output; the dashboard message text
 * comes last.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
    public class MichaelJacksonKingOfPopReelSet : HydraReelSet
    {
        private PhantomSprite _sprite_Anticipation;

        private PhantomRect _rect_Anticipation;

        /// <summary>
        /// Symbol indices grouped together by the non-cumulative multiplier rule.
        /// </summary>
        private List<int> symbolsThatDoublePay;

        /// <summary>
        /// Reel index that Render draws out of turn.
        /// </summary>
        private const int ANTICIPATION_REEL_NUM = 3;

        public MichaelJacksonKingOfPopReelSet( PhantomSprite sprite_Anticipation = null, PhantomRect rect_anticipation = default(PhantomRect) )
            : base( )
        {
            symbolsThatDoublePay = new List<int>();
            symbolsThatDoublePay.Add(16);
            symbolsThatDoublePay.Add(18);
            symbolsThatDoublePay.Add(17);

            _sprite_Anticipation = sprite_Anticipation;
            _rect_Anticipation = rect_anticipation;
        }

        /// <summary>
        /// Cumulative multipliers: multiplicative ones multiply, and the others multiply while the
        /// running value is 1 and add after that. Example: two additive symbols with 2 and 3 give 1
        /// × 2 = 2, then 2 + 3 = 5; two multiplicative ones give 6.
        /// </summary>
        public override int GetMultiplierForPayline(PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
        {
            int iMult = 1;
            int i = 0;
            int j = 0;
            List<int> previouslyEncounteredSymbols = new List<int>();            
            
            for (i = 0; i < winningSymbolCount; i++)
            {
                int symbolIndex = paylineSymbols.At(i).GetIndex();

                // handle for all except consecutive payline multipliers                
                if (paylineSymbols[i].PaylineMultiplierIsCumulative())
                {
                    if (paylineSymbols.At(i).MultiplierIsMultiplicative())
                        iMult *= paylineSymbols.At(i).GetPaylineMultiplier();
                    else if (iMult == 1)
                        iMult *= paylineSymbols.At(i).GetPaylineMultiplier();
                    else
                        iMult += paylineSymbols.At(i).GetPaylineMultiplier();
                }
                else
                {
                    // A non-cumulative multiplier counts only if no earlier symbol in the line has
                    // the same index or reports the current index as a tall symbol. The first
                    // symbol always counts, because the inner loop does not run for it.
                    bool bPayThis = true;
                    for ( j = i - 1; j >= 0; j-- )
                    {
                        int iCheckSym = paylineSymbols.At(j).GetIndex();
                        if ( iCheckSym == symbolIndex || paylineSymbols[j].SymbolIsTallSymbol( paylineSymbols[i].GetIndex() ) )
                        {
                            bPayThis = false;
                            break;
                        }
                        // previouslyEncounteredSymbols holds only the indices of symbols before i.
                        // Example: for 16, 17, 5 the 16 counts, the 17 is skipped, and the 5 is
                        // judged on its own.
                        if (symbolsThatDoublePay.Contains(symbolIndex) && HaveWeAlreadyEncounteredSymbolThatDoublesPay(previouslyEncounteredSymbols))
                        {
                            bPayThis = false;
                            break;
                        }
                    }

                    if ( bPayThis )
                        iMult *= paylineSymbols[i].GetPaylineMultiplier();
                }

                // The index is recorded after the checks, so a symbol is never compared with
                // itself.
                if (!previouslyEncounteredSymbols.Contains(symbolIndex))
                {
                    previouslyEncounteredSymbols.Add(symbolIndex);
                }
            }

            return ( iMult );
        }

        /// <summary>
        /// Applies the same rules as GetMultiplierForPayline, but uses the wild-only multiplier and
        /// cumulative flag and has no tall-symbol check.
        /// </summary>
        public override int GetWildOnlyMultiplier(PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
        {
            int iMult = 1;
            int i = 0;
            int j = 0;
            List<int> previouslyEncounteredSymbols = new List<int>();
            
            for (i = 0; i < winningSymbolCount; i++)
            {
                int symbolIndex = paylineSymbols.At(i).GetIndex();

                // handle for all except consecutive payline multipliers                
                if (paylineSymbols[i].WildMultiplierIsCumulative())
                {
                    if (paylineSymbols.At(i).MultiplierIsMultiplicative())
                        iMult *= paylineSymbols.At(i).GetWildOnlyMultiplier();
                    else if (iMult == 1)
                        iMult *= paylineSymbols.At(i).GetWildOnlyMultiplier();
                    else
                        iMult += paylineSymbols.At(i).GetWildOnlyMultiplier();
                }
                else
                {
                    bool bPayThis = true;
                    for (j = i - 1; j >= 0; j--)
                    {
                        int iCheckSym = paylineSymbols.At(j).GetIndex();
                        if (iCheckSym == symbolIndex )
                        {
                            bPayThis = false;
                            break;
                        }
                        if (symbolsThatDoublePay.Contains(symbolIndex) && HaveWeAlreadyEncounteredSymbolThatDoublesPay(previouslyEncounteredSymbols))
                        {
                            bPayThis = false;
                            break;
                        }
                    }

                    if (bPayThis)
                        iMult *= paylineSymbols[i].GetWildOnlyMultiplier();
                }

                if (!previouslyEncounteredSymbols.Contains(symbolIndex))
                {
                    previouslyEncounteredSymbols.Add(symbolIndex);
                }
            }

            return (iMult);
        }

        private bool HaveWeAlreadyEncounteredSymbolThatDoublesPay(List<int> previouslyEncounteredSymbols)
        {
            return previouslyEncounteredSymbols.Contains(16) || previouslyEncounteredSymbols.Contains(18) || previouslyEncounteredSymbols.Contains(17);
        }

        /// <summary>
        /// Renders the symbol set.
        /// </summary>
        public override void Render()
        {
            // Nothing is drawn while hidden, including the dashboard text.
            if (bIsVisible)
            {
                RenderAttachedSprite(pSprite_Underlay);

                // First loop: the false pass for every reel except the anticipation reel.
                for (int i = 0; i < pListReels.Size(); i++ )
                {
                    if (i != ANTICIPATION_REEL_NUM)
                    {
                        pListReels[i].RenderSymbols(false);
                    }
                }

                if (renderAfterFirstSymbolsLayer != null)
                {
                    renderAfterFirstSymbolsLayer();
                }

                for ( int i = 0; i < pListReels.Size(); i++ )
                {
                    // The anticipation sprite is drawn clipped to its rect before reel 3's
                    // symbols, so the symbols appear over it; both of reel 3's passes are drawn
                    // here, after the first callback.
                    if (i == ANTICIPATION_REEL_NUM)
                    {
                        if (_sprite_Anticipation != null)
                        {
                            DrawUtils.SetClipRect(_rect_Anticipation);
                            _sprite_Anticipation.Draw();
                            DrawUtils.UnSetClipRect();
                        }

                        pListReels[i].RenderSymbols(false);
                        pListReels[i].RenderSymbols(true);
                    }
                    else
                    {                        
                        pListReels[i].RenderSymbols(true);
                    }
                }

                if (renderAfterSecondSymbolsLayer != null)
                {
                    renderAfterSecondSymbolsLayer();
                }
                
                // The overlay and then the message text come after all the reels, so they are
                // drawn on top.
                RenderAttachedSprite( pSprite_Overlay );
                MJRenderDashboardInformationText();
            }
        }

        private void MJRenderDashboardInformationText()
        {
            if (messageStrokeTextSprite != null)
            {
                // Both message sprites are centred on the first reel-set coordinate rect every
                // frame, so that list needs at least one entry. The stroke sprite is drawn first
                // and the centre sprite over it.
                messageStrokeTextSprite.SetMidPosition(pList_HydraReelSetCoords[0].Center());
                messageStrokeTextSprite.Update();
                messageStrokeTextSprite.Draw();
            }

            if (messageCenterTextSprite != null)
            {
                messageCenterTextSprite.SetMidPosition(pList_HydraReelSetCoords[0].Center());
                messageCenterTextSprite.Update();
                messageCenterTextSprite.Draw();
            }
        }
    }
}
