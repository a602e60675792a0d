/*
 * Builds sprites from four kinds of source: an animated composition, a texture, a particle system
 * or a font. Each method makes a new sprite, centres it on the middle of the given rectangle and
 * sets its fade level. The methods share no state, so they can be called in any order.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
    public class TreeOfEternalFortuneUtils
    {
        public TreeOfEternalFortuneUtils()
        {
        }

        /// <summary>
        /// The fade defaults to fully opaque (1.0) here and in CreateTextureSprite, but
        /// CreateParticleSprite and CreateFontSprite need it passed explicitly.
        /// </summary>
        public PhantomSprite CreateAeCompSprite(AnimatingAEComposition pAEcomp, PhantomRect pRect, float fFade = 1.0f)
        {
            PhantomSprite sprite = new PhantomSprite();
            sprite.CreateFromAnimatingTileMap(pAEcomp);
            sprite.SetMidPosition(pRect.Center());
            sprite.SetFadeLevel(fFade);
            return sprite;
        }

        public PhantomSprite CreateTextureSprite(PhantomTexture pTexture, PhantomRect pRect, float fFade = 1.0f)
        {
            PhantomSprite sprite = new PhantomSprite();
            sprite.CreateFromPhantomTexture(pTexture);
            sprite.SetMidPosition(pRect.Center());
            sprite.SetFadeLevel(fFade);
            return sprite;
        }

        public PhantomSprite CreateParticleSprite(NewPhantomParticleSystem pParticle, PhantomRect pRect, float fFade)
        {
            PhantomSprite sprite = new PhantomSprite();
            sprite.CreateFromParticleSystem(pParticle);
            sprite.SetMidPosition(pRect.Center());
            sprite.SetFadeLevel(fFade);
            return sprite;
        }

        public PhantomSprite CreateFontSprite(PhantomFont pFont, PhantomRect pRect, float fFade)
        {
            PhantomSprite sprite = new PhantomSprite();
            // The text sprite starts with an empty string. Unlike the other factories, it also
            // uses the rectangle's width to limit how wide the text is drawn.
            sprite.CreateFromText(string.Empty, pFont);
            sprite.SetMidPosition(pRect.Center());
            sprite.SetFadeLevel(fFade);
            sprite.SetDrawWithinWidth(pRect.w);
            return sprite;
        }
    }
}
