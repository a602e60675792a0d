/*
 * Adds an optional shadow sprite to a reel symbol. SetShadowTexture stores a texture and builds a
 * sprite from it, cloning gives the copy its own sprite from the same texture, and each Draw moves
 * the shadow to the symbol's current midpoint.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    public class ShojiSymbol : HydraSymbol
    {
        public PhantomSprite pSprite_ShadowSymbol;
        /// <summary>
        /// Kept so clones can build their own sprite; while it is null the symbol has no shadow.
        /// </summary>
        private PhantomTexture pTexture_ShadowSymbol;

        public ShojiSymbol(int index, AnimatingTileMap animation, float width, float height)
            : base(index, animation, width, height)
        {
        }

        public void SetShadowTexture(PhantomTexture pTexture_Shadow)
        {
            this.pTexture_ShadowSymbol = pTexture_Shadow;
            this.CreateShadowSymbolSprite();
        }

        private void CreateShadowSymbolSprite()
        {
            this.pSprite_ShadowSymbol = new PhantomSprite();
            this.pSprite_ShadowSymbol.CreateFromPhantomTexture(this.pTexture_ShadowSymbol);
        }

        protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
        {
            return new ShojiSymbol(this.iSymbolIndex, this.pAnimation, this.fSymbolWidth, this.fSymbolHeight);
        }

        /// <summary>
        /// The shadow is copied only when a texture was set. The as-cast gives null for any other
        /// type, so newSymbol must be a ShojiSymbol.
        /// </summary>
        protected override void CopyInto_Expensive(HydraSymbol newSymbol)
        {
            base.CopyInto_Expensive(newSymbol);
            
            if(this.pTexture_ShadowSymbol != null)
            {
                ShojiSymbol newShojiSymbol = newSymbol as ShojiSymbol;
                newShojiSymbol.pTexture_ShadowSymbol = this.pTexture_ShadowSymbol;
                newShojiSymbol.CreateShadowSymbolSprite();
            }
        }

        public PhantomSprite GetShadowSprite()
        {
            return pSprite_ShadowSymbol;
        }

        public override void Draw(RenderTransform trans)
        {
            base.Draw(trans);
            if (pSprite_ShadowSymbol != null)
            {
                // Set after the base draw so the shadow follows this frame's midpoint; here the
                // shadow is only positioned and updated, not drawn with trans.
                this.pSprite_ShadowSymbol.SetMidPosition(this.midPosition);
                
                this.pSprite_ShadowSymbol.Update();
            }
            
        }
    }
}
