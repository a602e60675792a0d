/*
 * Draws one reel symbol whose animation can be built from several extra sprites, each placed at
 * its own offset from the symbol's middle. Each Draw call runs in a fixed order. It updates the
 * symbol and its sprite controller, then works out the transform and fade to use. Next it moves,
 * scales and updates every extra sprite. Drawing happens only when the symbol is visible: first
 * the main animation, then the extra sprites that are animating, then the overlay sprites.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
    public class BierHaus200HDHydraSymbol : HydraSymbol
    {
        public BierHaus200HDHydraSymbol(int index, AnimatingTileMap animation, float width, float height) : base(index, animation, width, height) { }

        /// <summary>
        /// Clones get the same index, animation and size as this symbol, so a copy draws the same
        /// way.
        /// </summary>
        protected override HydraSymbol GetNewInstaceOfSymbolForCloning()
        {
            return new BierHaus200HDHydraSymbol(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight);
        }

        public override void Draw(RenderTransform trans)
        {
            //UPDATE SYMBOL SPRITE CONTROLLER DEPENDING ON PARAMETERS
            Update();
            pSprite_Controller.Update();

            // With a null transform, the fade step is skipped and the extra sprites keep a scale
            // of 1.
            if (trans != null)
            {
                trans.CopyTo(pRenderTransform);

                // trans is repointed to pRenderTransform before alpha changes, so the fade lands
                // there and not on the passed-in transform. With incoming alpha 0.5 and fade 0.8,
                // this branch gives 0.4 and the other gives 0.8.
                if (bReelSetAlsoControlsFadeLevel)
                {
                    trans = pRenderTransform;
                    trans.color.a *= pSprite_Controller.GetFadeLevel();   //ONLY FADE IN SYMBOL INSIDE REEL IF REELSET ALSONTROLS FADING
                }
                else
                {
                    trans = pRenderTransform;
                    trans.color.a = pSprite_Controller.GetFadeLevel();
                }
            }

            if (pAnimation != null)
            {
                pAnimation.Update();
            }

            //SET APPROPRIATE SCALE AND TRANSFORM TO THOSE SPRITES BUILDING THE ANIMATION
            for (int i = 0; i < pListSprites_AECompAsSymbolAnimation.Size(); ++i)
            {
                PhantomSprite AECompSprite = pListSprites_AECompAsSymbolAnimation.At(i);
                // Offsets are read by the same index as the sprites, so the two lists must stay
                // aligned and the offset list must be at least as long.
                PhantomPoint Offset = pListPoints_AECompOffsets.At(i);

                float xPosToUse = midPosition.x;
                float yPosToUse = midPosition.y;
                float xScaleToUse = 1;
                float yScaleToUse = 1;

                if (AECompSprite != null)
                {
                    if (trans != null)
                    {
                        xScaleToUse *= (trans.xScale * trans.globalScale);
                        yScaleToUse *= (trans.yScale * trans.globalScale);
                    }
                    
                    // The offset grows with the scale: offset (10, -4) with xScale 2, yScale 2 and
                    // globalScale 1.5 moves the sprite to (mid.x + 30, mid.y - 12).
                    xPosToUse += Offset.x * xScaleToUse;
                    yPosToUse += Offset.y * yScaleToUse;
                    AECompSprite.SetMidPosition(new PhantomPoint(xPosToUse, yPosToUse));
                    AECompSprite.SetRenderTransform(trans);

                    AECompSprite.Update();
                }
            }

            if (bIsSymbolVisible)
            {
                //THIS ACTUALLY DRAWS THE SPRITES
                if (pAnimation != null)
                {
                    pAnimation.DrawMid(midPosition, trans);
                }

                for (int i = 0; i < pListSprites_AECompAsSymbolAnimation.Size() ; ++i)
                {
                    PhantomSprite AECompSprite = pListSprites_AECompAsSymbolAnimation.At(i);
                    // A sprite whose tile map has stopped animating is positioned above but not
                    // drawn.
                    if (AECompSprite != null && AECompSprite.GetAnimatingTileMap().IsAnimating())
                        AECompSprite.Draw();
                }

                RenderOverlayPersistentAnimationSprites();
                RenderOverlayAnimationSprites();
            }
        }
    }
}
