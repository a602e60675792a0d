/*
 * A reel symbol that can play one of several composited sprite animations, chosen by index,
 * alongside its tile-map animation and overlay sprites. Either start method records the chosen
 * index in iAnimationIndex, and Draw later renders only the sprite at that index. Draw positions
 * and updates every composited sprite, then draws the tile-map frame, the selected sprite and the
 * overlays in that order. The start methods do nothing unless animation is enabled, and with
 * animate-once set only the first call takes effect.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD {
    public class EmeraldFallsHDSymbol : HydraSymbol {
        /// <summary>
        /// Selects which composited sprite Draw renders; StartAnimation sets it to 0 and
        /// StartAnimationAtIndex to its argument.
        /// </summary>
        protected int iAnimationIndex;

        public EmeraldFallsHDSymbol(int index, AnimatingTileMap animation, float width, float height) : base(index, animation, width, height) { }

        /// <summary>
        /// The constructor receives no animation index, so the new instance's iAnimationIndex
        /// starts at the int default of 0.
        /// </summary>
        protected override HydraSymbol GetNewInstaceOfSymbolForCloning() {
            return new EmeraldFallsHDSymbol(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight);
        }

        public override void StartAnimation(WinningLineTypes lineType = WinningLineTypes.NORMAL_PAYLINE) {
            // One timestamp is taken up front, so the queued sprite start uses the same time as
            // the rest of this call.
            float now = PhantomUtil.PhantomGetTimeMS();

            if (bAnimationEnabled) {
                bIsAnimating = true;

                // bHasAnimated is only latched when bAnimateOnce is set, so without it every call
                // restarts the animations.
                if (!bHasAnimated) {
                    if (bAnimateOnce) {
                        bHasAnimated = true;
                    }

                    if (pAnimation != null) {
                        pAnimation.StartAnimating();
                    }

                    // With an empty list, nothing is queued and iAnimationIndex keeps its previous
                    // value.
                    if (pListSprites_AECompAsSymbolAnimation.Size() > 0) {
                        PhantomSprite aeCompAsBackgroundAnimation = pListSprites_AECompAsSymbolAnimation.At(0);

                        if (aeCompAsBackgroundAnimation != null) {
                            aeCompAsBackgroundAnimation.QueueStartAnimation(now);
                        }
                        iAnimationIndex = 0;
                    }

                    StartAnimatingOverlaySprites();
                }
            }
        }


        // almost identical to StartAnimation above, but starts the animation at the given index.
        public virtual void StartAnimationAtIndex(int index) {
            float now = PhantomUtil.PhantomGetTimeMS();

            if (bAnimationEnabled) {
                bIsAnimating = true;

                if (!bHasAnimated) {
                    if (bAnimateOnce) {
                        bHasAnimated = true;
                    }

                    if (pAnimation != null) {
                        pAnimation.StartAnimating();
                    }

                    // When index is not below Size(), no sprite is queued and iAnimationIndex is
                    // left unchanged, though the tile-map and overlay animations still start.
                    if (pListSprites_AECompAsSymbolAnimation.Size() > index) {
                        PhantomSprite aeCompAsBackgroundAnimation = pListSprites_AECompAsSymbolAnimation.At(index);

                        if (aeCompAsBackgroundAnimation != null) {
                            aeCompAsBackgroundAnimation.QueueStartAnimation(now);
                        }
                        iAnimationIndex = index;
                    }

                    StartAnimatingOverlaySprites();
                }
            }
        }

        public override void Draw(RenderTransform trans) {
            Update();

            pSprite_Controller.Update();

            if (trans != null) {
                // The incoming transform is copied into the symbol's own, so the alpha changes
                // below don't touch the caller's transform.
                trans.CopyTo(pRenderTransform);

                // Multiplying keeps the reel's fade: a reel alpha of 0.5 and a fade level of 0.8
                // give 0.4, while the else branch would give 0.8.
                if (bReelSetAlsoControlsFadeLevel) {
                    trans = pRenderTransform;
                    trans.color.a *= pSprite_Controller.GetFadeLevel();
                }
                else {
                    trans = pRenderTransform;
                    trans.color.a = pSprite_Controller.GetFadeLevel();
                }
            }

            if (pAnimation != null) {
                pAnimation.Update();
            }

            // NOTE: draw these first, so they're below the symbol
            for (int i = 0; i < pListSprites_AECompAsSymbolAnimation.Size(); i++) {
                PhantomSprite aeCompAsBackgroundAnimation = pListSprites_AECompAsSymbolAnimation.At(i);
                // The offsets list is read at the same index, so it needs an entry for each
                // sprite.
                PhantomPoint offsetPoint = pListPoints_AECompOffsets.At(i);

                float posX = this.midPosition.x;
                float posY = this.midPosition.y;
                float transXScale = 1;
                float transYScale = 1;

                if (aeCompAsBackgroundAnimation != null) {
                    if (trans != null) {
                        // Offsets scale with the transform: an x offset of 10 with xScale 2 and
                        // globalScale 0.5 moves the sprite by 10; with a null transform the
                        // offsets are used unscaled.
                        transXScale *= trans.xScale * trans.globalScale;
                        transYScale *= trans.yScale * trans.globalScale;
                    }

                    posX += offsetPoint.x * transXScale;
                    posY += offsetPoint.y * transYScale;

                    aeCompAsBackgroundAnimation.SetMidPosition(new PhantomPoint(posX, posY));
                    aeCompAsBackgroundAnimation.SetRenderTransform(trans);
                    // Every sprite is updated even though only one is drawn below.
                    aeCompAsBackgroundAnimation.Update();
                }
            }

            if (bIsSymbolVisible) {
                // This flag is never set true here, so the tile-map animation and the selected
                // sprite are always drawn when the symbol is visible.
                bool bRenderedCustomFrameThisFrame = false;

                if (pAnimation != null && !bRenderedCustomFrameThisFrame) {
                    pAnimation.DrawMid(midPosition, trans);
                }

                if (!bRenderedCustomFrameThisFrame) {
                    for (int i = 0; i < pListSprites_AECompAsSymbolAnimation.Size(); i++) {
                        if (i == iAnimationIndex) {
                            PhantomSprite aeCompAsSymbolAnimation = pListSprites_AECompAsSymbolAnimation.At(i);

                            if (aeCompAsSymbolAnimation != null) {
                                aeCompAsSymbolAnimation.Draw();
                            }
                        }
                    }
                }

                // Overlays are drawn last so they sit above the symbol and its composited sprite.
                RenderOverlayPersistentAnimationSprites();
                RenderOverlayAnimationSprites();
            }
        }
    }
}
