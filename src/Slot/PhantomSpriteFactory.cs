/*
 * Builds display sprites from textures, animated compositions, fonts, particle systems, movie
 * clips or generic assets. Most paths first create a PhantomSprite with its mid point and fade
 * level set through GetNewPhantomSprite, then fill it with content. Movie and asset sprites are
 * set up inline instead.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public static class PhantomSpriteFactory
    {
        public static PhantomSprite CreateTextureSprite(PhantomTexture pTexture, PhantomPoint pMid = default(PhantomPoint), float fFadeLevel = 1.0f)
        {
            PhantomSprite pSprite = GetNewPhantomSprite(pMid, fFadeLevel);
            pSprite.CreateFromPhantomTexture(pTexture);
            return pSprite;
        }

        public static PhantomSprite CreateAnimatingAECompSprite(AnimatingAEComposition pAEComp, PhantomPoint pMid = default(PhantomPoint), float fFadeLevel = 1.0f)
        {
            PhantomSprite pSprite = GetNewPhantomSprite(pMid, fFadeLevel);
            pSprite.CreateFromAnimatingTileMap(pAEComp);
            return pSprite;
        }

        public static PhantomSprite CreateFontSprite(PhantomFont pFont,
            PhantomPoint pMid = default(PhantomPoint), float fFadeLevel = 1.0f, string sText = "", float fDrawWithinWidth = 1)
        {
            PhantomSprite pSprite = GetNewPhantomSprite(pMid, fFadeLevel);
            pSprite.CreateFromText(sText, pFont);
            pSprite.SetDrawWithinWidth(fDrawWithinWidth);
            return pSprite;
        }

        public static PhantomSprite CreateParticleSprite(NewPhantomParticleSystem pSystem,
            PhantomPoint pMid = default(PhantomPoint), float fFadeLevel = 1.0f, bool bActivateFullOfset = true, bool bUseNewStyleClipping = true)
        {
            // Both options change the passed particle system itself before it is wrapped, so other
            // users of that system see the change too.
            if (bActivateFullOfset)
            {
                pSystem.ActivateFullOffset(true);
            }
            if (bUseNewStyleClipping)
            {
                pSystem.ActivateNewStyleClipping();
            }
            PhantomSprite pSprite = GetNewPhantomSprite(pMid, fFadeLevel);
            pSprite.CreateFromParticleSystem(pSystem);
            return pSprite;
        }

        /// <summary>
        /// Unlike the other factories, this one defaults to fade 0 and applies position and fade
        /// after loading the clip. The file name is movieName with fileExtension appended.
        /// </summary>
        public static PhantomSprite CreateMovieSprite(
            string movieName,
            PhantomPoint mid = default(PhantomPoint),
            float fFadeLevel = 0f,
            int viewWidth = 2048,
            int viewHeight = 1152,
            float framesPerSecond = 16f,
            int loopCount = 1,
            string fileExtension = ".ogv"
            )
        {
            var fileNameWithExtension = movieName + fileExtension;

            var newSprite = new PhantomSprite();
            newSprite.CreateFromMovieClip(fileNameWithExtension, loopCount, framesPerSecond, viewWidth, viewHeight);
            newSprite.SetMidPosition(mid);
            newSprite.SetFadeLevel(fFadeLevel);

            return newSprite;
        }

        public static HydraSprite CreateSpriteFromIAsset(IAsset asset, PhantomPoint point_Mid = default(PhantomPoint), float fFadeLevel = 1f)
        {
            // The fade passed to the constructor is always 1, and the requested fade is applied
            // afterwards through the property.
            var newSprite = new HydraSprite(asset, point_Mid, 1f);
            newSprite.FadeLevel = fFadeLevel;

            return newSprite;
        }

        private static PhantomSprite GetNewPhantomSprite(PhantomPoint pMid, float fFadeLevel)
        {
            PhantomSprite pSprite = new PhantomSprite();

            pSprite.SetMidPosition(pMid);
            pSprite.SetFadeLevel(fFadeLevel);

            return pSprite;
        }
    }
}
