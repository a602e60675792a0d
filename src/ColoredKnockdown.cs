/*
 * Builds one sprite, tinted with the given color, from a white texture loaded out of the
 * ColoredKnockdown asset bundle. The sprite is placed by its middle at (0.5, 0.5). Drawing,
 * per-frame update and fade calls are all passed on to that sprite.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class ColoredKnockdown
    {
        public static int ColoredKnockdownBundleVersion = 1;
        public static string ResourcePath = string.Empty;
        Texture2D t2D_Knockdown;
        PhantomSprite pSprite;
        PhantomAssetBundle bundle;

        public ColoredKnockdown(PhantomColor colorIn)
        {
            // Init Knockdown
            bundle = new PhantomAssetBundle();
            // ResourcePath and the bundle version are static and are read here, so they must be
            // set before an instance is built.
            bundle.Init("ColoredKnockdown.unity3d", ColoredKnockdownBundleVersion, ResourcePath);
            t2D_Knockdown = bundle.Load<Texture2D>("WhiteKnockdown", "BundleAssets/");
            bundle.Unload();
            PhantomTexture whiteKnockdownTexture = new PhantomTexture(t2D_Knockdown, 1.0f, 1.0f);
            pSprite = new PhantomSprite(whiteKnockdownTexture);
            pSprite.SetMidPosition(0.5f, 0.5f);
            pSprite.SetColor(colorIn);
        }

        public void QueueFadeOut(float duration)
        {
            // Queues a fade to level 0 that starts at the current PhantomUtil time and lasts
            // duration.
            pSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, duration);
        }

        public void Draw()
        {
            pSprite.Draw();
        }

        public void SetFadeLevel(float fadeLevel)
        {
            pSprite.SetFadeLevel(fadeLevel);
        }

        public void Update()
        {
            // Handle knockdown fade
            pSprite.Update();
        }

        public void FlushAllTextures(float fTime)
        {
            bundle.Flush();
        }

    } // End ColoredKnockdown
}
