/*
 * Highlights winning paylines: each non-bonus winning symbol gets a tinted glow sprite drawn
 * beneath the symbols, bonus symbols keep the base class box, and the controller sprite blinks by
 * flipping its fade level every 500 ms. CreatePayline restarts the blink, CreateBoxes fills the
 * underlay list, RenderPreSymbolsLayer draws it and Reset empties it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive
{
    public class BlazingSevensHotShotProgressivePaylineRenderer : HydraPaylineRendererHD
    {
        protected PhantomTexture pTexture_Glow;
        protected PhantomArrayList<PhantomSprite> pList_PayUnderlays = new PhantomArrayList<PhantomSprite>();
        private bool bTurnOn = true;

        public BlazingSevensHotShotProgressivePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomTexture payboxGlow)
            : base(paylineDrawable, payboxDrawable)
        {
            if( payboxGlow != null ) {
                pTexture_Glow = payboxGlow;
            }
        }
		
        public override void CreateBoxes(WinningLineInfo payline)
        {
            PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();
            PhantomColor pColor = payline.payboxColor;

            // Only symbols at positions 0 to winningSymbolCount - 1 get boxes.
            for(int i = 0; i < payline.winningSymbolCount; i++) {
                CreateBox(symbols.At(i), pColor);
            }
        }

        protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
        {
            if(pSymbol.IsBonusSymbol()) {
                base.CreateBox(pSymbol, color);
            } else {
                PhantomSprite pPayUnderlay = new PhantomSprite();
                pPayUnderlay.CreateFromPhantomTexture(pTexture_Glow);
                pPayUnderlay.SetColor(color);
                pPayUnderlay.SetMidPosition(pSymbol.GetMidPosition());
                pList_PayUnderlays.Add(pPayUnderlay);
            }
        }

        public override void Reset()
        {
            base.Reset();

            // Emptying the list stops the previous payline's glows from being drawn with the next.
            pList_PayUnderlays.Clear();
        }

        public override void RenderPreSymbolsLayer()
        {
            base.RenderPreSymbolsLayer();

            for(int i = 0; i < pList_PayUnderlays.Size(); i++) {
                // Each underlay takes the controller's current render transform before it is
                // drawn.
                pList_PayUnderlays.At(i).SetModifierRenderTransform(pSprite_Controller.GetRenderTransform());
                pList_PayUnderlays.At(i).Update();
                pList_PayUnderlays.At(i).Draw();
            }
        }

        public override void Draw()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            pSprite_Controller.Update();
            // When the queued 500 ms wait ends, the fade level flips between 1 and 0 and another
            // wait is queued, so the highlight blinks.
            if (pSprite_Controller.ActionsComplete())
            {
                if (bTurnOn)
                {
                    pSprite_Controller.SetFadeLevel(1.0f);
                    pSprite_Controller.QueueDummyAction(time, 500.0f);
                    bTurnOn = false;
                }
                else
                {
                    pSprite_Controller.SetFadeLevel(0.0f);
                    pSprite_Controller.QueueDummyAction(time, 500.0f);
                    bTurnOn = true;
                }
            }

            UpdatePaylines();
            base.Draw();
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);

            // Dropping the pending wait and setting bTurnOn makes the next toggle in Draw use fade
            // level 1.
            pSprite_Controller.ClearActionsQueue();
            bTurnOn = true;
        }
    }
}
