/*
 * Draws a reel symbol with two overlay sprites, a text label and a tile-map image, each placed at
 * an offset rect measured from the symbol's mid position. The constructor builds both sprites and
 * gives them a first position from a default RenderTransform. Draw recomputes both positions from
 * the live transform on each call and renders them after the base symbol, only while the symbol is
 * visible. Cloning goes through GetNewInstaceOfSymbolForCloning, which rebuilds the same layout,
 * and then CopyInto_Cheap, which carries over the current tile and text.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class DecoratedHydraSymbol : HydraSymbol
    {
        protected PhantomFont pFont_DecoratorText;
        protected PhantomSprite pSprite_DecoratorFont;
        protected PhantomRect pRect_FontOffset;

        protected PhantomTileMap pTileMap_Decorator;
        protected PhantomSprite pSprite_DecoratedTileMap;
        protected PhantomRect pRect_TileMapOffset;

        public DecoratedHydraSymbol(PhantomFont decoratorFont, PhantomRect fontOffsetRect, PhantomTileMap decoratorTileMap, PhantomRect tileMapOffsetRect, int index, AnimatingTileMap animation, float width, float height)
            : base(index, animation, width, height)
        {
            this.pFont_DecoratorText = decoratorFont;
            // Builds a separate rect from the caller's four values, so later changes to the
            // caller's rect do not move this overlay.
            this.pRect_FontOffset = new PhantomRect(fontOffsetRect.x, fontOffsetRect.y, fontOffsetRect.w, fontOffsetRect.h);
            // Created even when no font is given, so after construction SetText, CopyInto_Cheap
            // and Draw have a sprite to call.
            this.pSprite_DecoratorFont = new PhantomSprite();
            if (this.pFont_DecoratorText != null)
            {
                this.pSprite_DecoratorFont.CreateFromText(string.Empty, this.pFont_DecoratorText);
                this.pSprite_DecoratorFont.SetMidPosition(this.CalcOffsetPositionFromSymbolCenter(this.pRect_FontOffset, new RenderTransform()));
                this.pSprite_DecoratorFont.SetDrawWithinWidth(this.pRect_FontOffset.w);
            }

            this.pTileMap_Decorator = decoratorTileMap;
            this.pRect_TileMapOffset = new PhantomRect(tileMapOffsetRect.x, tileMapOffsetRect.y, tileMapOffsetRect.w, tileMapOffsetRect.h);
            this.pSprite_DecoratedTileMap = new PhantomSprite();
            if (this.pTileMap_Decorator != null)
            {
                this.pSprite_DecoratedTileMap.CreateFromTileMap(this.pTileMap_Decorator);
                // The position is placed with a default transform here; Draw recomputes it with
                // the transform it receives.
                this.pSprite_DecoratedTileMap.SetMidPosition(this.CalcOffsetPositionFromSymbolCenter(this.pRect_TileMapOffset, new RenderTransform()));
            }
        }

        /// <summary>
        /// Adds the offset rect's center to the symbol's mid position, then passes that point, the
        /// mid position and trans.globalScale to PhantomUtil.InterpolatePointsGlobally, so the
        /// result depends on the transform's scale as well as the offset.
        /// </summary>
        private PhantomPoint CalcOffsetPositionFromSymbolCenter(PhantomRect offset, RenderTransform trans)
        {
            PhantomPoint centeredMidPosition = this.midPosition.Add(offset.Center());
            centeredMidPosition = PhantomUtil.InterpolatePointsGlobally(centeredMidPosition, this.midPosition, trans.globalScale);
            return centeredMidPosition;
        }

        protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
        {
            // Passes the stored font, tile map and offset rects so the new symbol gets the same
            // overlay layout; text and tile are copied afterwards in CopyInto_Cheap.
            return new DecoratedHydraSymbol(this.pFont_DecoratorText, this.pRect_FontOffset, this.pTileMap_Decorator, this.pRect_TileMapOffset, this.iSymbolIndex, this.pAnimation, this.fSymbolWidth, this.fSymbolHeight);
        }

        protected override void CopyInto_Cheap(HydraSymbol pNewSymbol)
        {
            base.CopyInto_Cheap(pNewSymbol);
            // Expects the instance made by GetNewInstaceOfSymbolForCloning; any other HydraSymbol
            // type makes newDecorated null.
            DecoratedHydraSymbol newDecorated = pNewSymbol as DecoratedHydraSymbol;
            newDecorated.pSprite_DecoratedTileMap.SetCurrentTile(this.pSprite_DecoratedTileMap.GetCurrentTile());
            newDecorated.SetText(this.pSprite_DecoratorFont.GetText());
        }

        public void SetText(string sText)
        {
            this.pSprite_DecoratorFont.SetText(sText);
        }

        public void SetCurrentTile(int iTile)
        {
            this.pSprite_DecoratedTileMap.SetCurrentTile(iTile);
        }

        public PhantomSprite GetDecoratorSprite()
        {
            // Returns the tile-map sprite, not the text sprite, which GetDecoratorFontSprite
            // returns.
            return this.pSprite_DecoratedTileMap;
        }

        public void SetDecoratorSprite(PhantomSprite sprite)
        {
            this.pSprite_DecoratedTileMap = sprite;
        }

        public PhantomSprite GetDecoratorFontSprite()
        {
            return this.pSprite_DecoratorFont;
        }

        public void SetDecoratorFontSprite(PhantomSprite sprite)
        {
            this.pSprite_DecoratorFont = sprite;
        }


        public override void Draw(RenderTransform trans)
        {
            base.Draw(trans);

            if (this.bIsSymbolVisible)
            {
                this.pSprite_DecoratorFont.SetMidPosition(this.CalcOffsetPositionFromSymbolCenter(this.pRect_FontOffset, trans));
                // The text sprite takes the whole transform, while the tile-map sprite below takes
                // only its global scale.
                this.pSprite_DecoratorFont.SetRenderTransform(trans);

                this.pSprite_DecoratedTileMap.SetMidPosition(this.CalcOffsetPositionFromSymbolCenter(this.pRect_TileMapOffset, trans));
                this.pSprite_DecoratedTileMap.SetScale(trans.globalScale);

                this.pSprite_DecoratorFont.Update();
                this.pSprite_DecoratedTileMap.Update();

                this.pSprite_DecoratorFont.Draw();
                this.pSprite_DecoratedTileMap.Draw();
            }
        }
    }
}
