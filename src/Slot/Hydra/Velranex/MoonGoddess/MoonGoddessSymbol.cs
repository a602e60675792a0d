using RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
    public class MoonGoddessSymbol : HydraSymbol
    {
        AnimatingTileMap pAnim_Hit;
        PhantomSprite pSprite_PreSymbol;
        PhantomSprite pSprite_HitOverlay;

        /// <summary>
        /// Constructor takes an index of what this symbol represents, an animation describing it, and the width and height that this symbol takes up.
        /// </summary>
        public MoonGoddessSymbol(int index, AnimatingTileMap animation, float width, float height) : base(index, animation, width, height)
        {
        }

        protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
        {
            return new MoonGoddessSymbol(this.iSymbolIndex, this.pAnimation, this.fSymbolWidth, this.fSymbolHeight);
        }

        protected override void CopyInto_Cheap(HydraSymbol pNewSymbol)
        {
            base.CopyInto_Cheap(pNewSymbol);
            // The cheap copy shares the hit animation reference with the original, without cloning
            // it. Each hit clones it again when it plays.
            MoonGoddessSymbol pNewMgSymbol = pNewSymbol as MoonGoddessSymbol;
            pNewMgSymbol.pAnim_Hit = this.pAnim_Hit;
        }

        protected override void CopyInto_Expensive(HydraSymbol newSymbol)
        {
            base.CopyInto_Expensive(newSymbol);

            MoonGoddessSymbol pNewMgSymbol = newSymbol as MoonGoddessSymbol;
            // The expensive copy builds a new pre-symbol sprite from a clone of the animation.
            // This way, fading or disabling one copy never changes the other.
            if (this.pSprite_PreSymbol != null)
            {
                pNewMgSymbol.AddPreSymbolLayerSprite(this.pSprite_PreSymbol.GetAnimatingTileMap().Clone());
            }
        }

        public void AddSymbolHit(AnimatingTileMap pAnim)
        {
            this.pAnim_Hit = pAnim;
        }

        public void SymbolHit(PhantomSample hitSample)
        {
            // A symbol with no hit animation does nothing here, and its sound is not played
            // either.
            if (pAnim_Hit != null)
            {
                float startTime = PhantomUtil.PhantomGetTimeMS();
                pSprite_HitOverlay = new PhantomSprite();
                // A new overlay replaces any hit already playing, so a second hit restarts the
                // effect.
                pSprite_HitOverlay.CreateFromAnimatingTileMap(pAnim_Hit.Clone());

                // Make sure it is normal color and alpha, then start animating
                pSprite_HitOverlay.QueueFade(startTime, 0.0f, 1.0f, 0.0f);
                pSprite_HitOverlay.QueueStartAnimation(startTime);

                // Play the sound
                if (hitSample != null)
                {
                    pSprite_HitOverlay.QueuePlaySound(startTime, hitSample);
                }

                // Keep the overlay until the animation has finished
                startTime += pSprite_HitOverlay.GetAnimatingTileMap().GetAnimationDuration();
                pSprite_HitOverlay.QueueDummyAction(startTime, 1.0f);
            }
        }

        public void AddPreSymbolLayerSprite(AnimatingTileMap pAnim)
        {
            pSprite_PreSymbol = new PhantomSprite();
            pSprite_PreSymbol.CreateFromAnimatingTileMap(pAnim);
            // The animation starts when the layer is added, not when it is first drawn.
            pSprite_PreSymbol.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            // Doesn't look right when we've faded in, to avoid situations like that we just set it to the top right away
            pSprite_PreSymbol.SetFadeLevel(1.0f);
        }

        public void FadePreSymbolLayer(float fTime, float target, float duration)
        {
            if (this.pSprite_PreSymbol != null)
            {
                this.pSprite_PreSymbol.QueueFadeFromCurrent(fTime, target, duration);
            }
        }

        public void DisablePreSymbolLayer()
        {
            this.pSprite_PreSymbol = null;
        }

        public void DrawPreSymbolLayer(RenderTransform trans)
        {

            if (this.pSprite_PreSymbol != null)
            {
                // The position and transform are set again on every draw, so the layer follows the
                // symbol while it scrolls and scales.
                this.pSprite_PreSymbol.SetMidPosition(this.GetMidPosition());
                this.pSprite_PreSymbol.SetRenderTransform(trans);
                this.pSprite_PreSymbol.Update();
                this.pSprite_PreSymbol.Draw();
            }
        }

        public void DrawSymbolOverlayLayer(RenderTransform trans)
        {

            if (this.pSprite_HitOverlay != null)
            {
                // A finished overlay is released the first time it is drawn after completing. That
                // frame draws nothing for it.
                if (this.pSprite_HitOverlay.ActionsComplete())
                {
                    this.pSprite_HitOverlay = null;
                    return;
                }
                this.pSprite_HitOverlay.SetMidPosition(this.GetMidPosition());
                this.pSprite_HitOverlay.SetRenderTransform(trans);
                this.pSprite_HitOverlay.Update();
                this.pSprite_HitOverlay.Draw();
            }
        }

        /// <summary>
        /// Updates the symbol and its AEComp sprites, then draws them
        /// </summary>
        public override void Draw(RenderTransform trans)
        {
            this.Update();
            this.pSprite_Controller.Update();
            // When trans is null, the symbol keeps its last render transform.
            if (trans != null)
            {
                trans.CopyTo(this.pRenderTransform);
            }
            if (this.pAnimation != null)
            {
                this.pAnimation.Update();
            }

            // Only need this block of code, recreated largely from the HydraSymbol but with an extra loop for the AEComp sprites as they might be able to move with position offsets too
            int i = 0;
            // Every AEComp sprite is updated and positioned before any drawing happens. This
            // update runs even while the symbol is hidden, so the animations keep running.
            for (; i < this.pListSprites_AECompAsSymbolAnimation.Size(); i++)
            {
                PhantomSprite pAECompSprite = this.pListSprites_AECompAsSymbolAnimation.At(i);
                PhantomPoint aecompOffset = this.pListPoints_AECompOffsets.At(i);

                // Offset the main sprite by the midpoint of the symbol and the offsets provided
                float x = this.midPosition.x;
                float y = this.midPosition.y;

                float xScale = 1.0f;
                float yScale = 1.0f;

                if (pAECompSprite != null)
                {
                    if (trans != null)
                    {
                        // Offsets scale together with the symbol. For example, with offset 10,
                        // yScale 0.8 and globalScale 1.5, the sprite sits 12 above the symbol's
                        // midpoint.
                        xScale = xScale * trans.xScale * trans.globalScale;
                        yScale = yScale * trans.yScale * trans.globalScale;
                    }

                    x = x + (aecompOffset.x * xScale);
                    y = y + (aecompOffset.y * yScale);

                    pAECompSprite.SetMidPosition(new PhantomPoint(x, y));
                    pAECompSprite.SetRenderTransform(trans);
                    pAECompSprite.Update();
                }
            }

            if (this.bIsSymbolVisible)
            {
                
                // Render the symbol animation first
                if (this.pAnimation != null)
                {
                    this.pAnimation.DrawMid(this.midPosition, trans);
                }

                // Next draw the AEComp sprites, which were already updated above
                i = 0;
                for (; i < this.pListSprites_AECompAsSymbolAnimation.Size(); i++)
                {
                    PhantomSprite pAECompSprite = this.pListSprites_AECompAsSymbolAnimation.At(i);
                    if (pAECompSprite != null)
                    {
                        pAECompSprite.Draw();
                    }
                }

                this.RenderOverlayPersistentAnimationSprites();
                this.RenderOverlayAnimationSprites();
            }
        }
    }
}
