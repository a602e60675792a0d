/*
 * Extends the jackpot winstack so that each displayed payline picks a layout and a pay graphic
 * before the base handles it. SetPaylineToDisplay sets the colossal-grid flag, the symbol scale
 * and the line text position from the payline index. It then uses the line type to switch between
 * a scatter pays graphic and a bonus pays graphic. The flags bDisplayBonusPaysGraphic and
 * bDisplayingScatterPay are shared with DrawPays, which draws the chosen graphic in place of the
 * base pays.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD {
    public class HydraColossalJackpotsWinstackHD : HydraColossalJackpotsWinstack
    {
        public HydraColossalJackpotsWinstackHD(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float fCellScaleFactor, float fColossalCellScaleFactor)
            : base(backgroundTexture, backgroundCoord, fCellScaleFactor, fColossalCellScaleFactor) {
        }

        public override void SetPaylineToDisplay(WinningLineInfo payline)
        {
            // An index divisible by 4, such as 0 or 8, keeps the normal grid; any other index
            // switches to the colossal grid, for example 5 (5 % 4 = 1) or -1 (C# gives -1 % 4 =
            // -1).
            if ((payline.paylineIndex % 4) != 0)
            {
                bShowColossalGrid = true;
                fWinningSymbolScale = fColossalWinningScale;
                pSprite_LineIndexText.SetMidPosition(pRect_ColossalLineText_Coord.Center());
            }
            else
            {
                bShowColossalGrid = false;
                fWinningSymbolScale = fNormalWinningScale;
                pSprite_LineIndexText.SetMidPosition(pRect_MiniReelLineTextCoord.Center());
            }

            // A BONUS line with index -1 shows the scatter graphic and fades the bonus graphic
            // out; the guarantee sprite is set fully visible only when the game should show it and
            // also has the asset.
            if (payline.winningLineType == WinningLineTypes.BONUS && payline.paylineIndex == -1)
            {
                bDisplayBonusPaysGraphic = false;

                bDisplayingScatterPay = true;
                this.FadeOutBonusPaysGraphics();
                this.DisplayScatterPaysGraphic();
                if(bShouldBonusGuaranteeAppear && bDoesGameHaveBonusGuaranteeAsset )
                    this.pSprite_BonusGuarantee.SetFadeLevel(1.0f); 

            }
            else if (payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS && payline.paylineIndex == -1)
            {
                // A SPECIFIC_SYMBOLS line with index -1 does the opposite: it shows the bonus
                // graphic, fades the scatter graphic out and sets the guarantee sprite's fade
                // level to 0.
                bDisplayingScatterPay = false;
                bDisplayBonusPaysGraphic = true;
                this.DisplayBonusPaysGraphic();
                this.FadeOutScatterPaysGraphics();
                if (bShouldBonusGuaranteeAppear && bDoesGameHaveBonusGuaranteeAsset)
                    this.pSprite_BonusGuarantee.SetFadeLevel(0.0f); 
            }
            else
            {
                // For every other line, only a graphic whose flag is still set is faded out, so a
                // graphic that is already hidden is not faded again.
                if (bDisplayBonusPaysGraphic)
                {
                    bDisplayBonusPaysGraphic = false;
                    this.FadeOutBonusPaysGraphics();
                }

                if (bDisplayingScatterPay) 
                { 
                    bDisplayingScatterPay = false;
                    this.FadeOutScatterPaysGraphics();
                    }
            }

            base.SetPaylineToDisplay(payline);
        }


        /// <summary>
        /// The bonus flag is checked first, so if both flags were set only the bonus graphic would
        /// draw; each sprite is updated just before it is drawn, and the guarantee sprite is drawn
        /// after the others.
        /// </summary>
        protected override void DrawPays() {
            if (this.bDisplayBonusPaysGraphic) {
                this.pSprite_BonusPaysGraphics.Update ();
                this.pSprite_BonusPaysGraphics.Draw ();
                this.pSprite_WinstackPays.Update ();
                this.pSprite_WinstackPays.Draw ();
                this.pSprite_PayText.Update ();
                this.pSprite_PayText.Draw ();
                
                if (bDoesGameHaveBonusGuaranteeAsset) {
                    this.pSprite_BonusGuarantee.Update();
                    this.pSprite_BonusGuarantee.Draw();
                }
            }
            
            else if (this.bDisplayingScatterPay) {
                this.pSprite_ScatterPaysGraphic.Update();
                this.pSprite_ScatterPaysGraphic.Draw();
                this.pSprite_WinstackPays.Update();
                this.pSprite_WinstackPays.Draw();
                this.pSprite_PayText.Update();
                this.pSprite_PayText.Draw();
                
                if (bDoesGameHaveBonusGuaranteeAsset) {
                    this.pSprite_BonusGuarantee.Update();
                    this.pSprite_BonusGuarantee.Draw();
                }
            }
            else
            {
                base.DrawPays();
            }
        }
    }
}
