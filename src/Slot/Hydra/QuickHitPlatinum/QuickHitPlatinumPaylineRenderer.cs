/*
 * Extends the base payline renderer with an underlay sprite behind each winning symbol of every
 * payline it creates. Underlays are built in CreatePayline and updated after the base each frame.
 * They are drawn before the base so they sit beneath the payline art, and Reset discards them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
    public class QuickHitPlatinumPaylineRenderer : HydraPaylineRenderer
    {
        private PhantomArrayList<PhantomSprite> pList_SymbolUnderlays;
        private PhantomTexture pTexture_Underlay;

        public QuickHitPlatinumPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomTexture underlayTexture)
            : base(paylineDrawable, payboxDrawable)
        {
            pTexture_Underlay = underlayTexture;
            pList_SymbolUnderlays = new PhantomArrayList<PhantomSprite>();
        }

        public override void Reset()
        {
            base.Reset();
            // Without this clear, underlays from earlier wins would keep drawing.
            pList_SymbolUnderlays.Clear();
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            base.CreatePayline(payline);
            CreateUnderlays(payline);
        }

        public override void Update()
        {
            base.Update();
            UpdateUnderlays();
        }

        public override void Draw()
        {
            // Drawn first so the base payline and paybox are painted over the underlays.
            DrawUnderlays();
            base.Draw();
        }

        private void UpdateUnderlays()
        {
            for (int i = 0; i < pList_SymbolUnderlays.Size(); i++)
            {
                pList_SymbolUnderlays.At(i).Update();
            }
        }

        private void DrawUnderlays()
        {
            for (int i = 0; i < pList_SymbolUnderlays.Size(); i++)
            {
                pList_SymbolUnderlays.At(i).Draw();
            }
        }

        private void CreateUnderlays(WinningLineInfo payline)
        {
            int i;
            PhantomArrayList<HydraSymbol> symbolsInPayline = payline.GetSymbolsInPayline();
            // Only the first winningSymbolCount symbols of the payline get an underlay, so a
            // three-of-a-kind on a five-reel line gets three.
            for (i = 0; i < payline.winningSymbolCount; i++)
            {
                HydraSymbol pSymbol = symbolsInPayline.At(i);
                PhantomSprite phantomSprite = new PhantomSprite();
                phantomSprite.CreateFromPhantomTexture(pTexture_Underlay);
                phantomSprite.SetMidPosition(pSymbol.GetMidPosition());
                pList_SymbolUnderlays.Add(phantomSprite);
            }
        }
    }
}
