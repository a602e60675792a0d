/*
 * Reel set move action that, when performed, sets a sprite's fade level to the value given at
 * construction.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class FadeSpriteAction : IReelsetMoveAction
    {
        PhantomSprite sprite;
        float fade;

        public FadeSpriteAction(PhantomSprite _sprite, float _fFade)
        {
            sprite = _sprite;
            fade = _fFade;
        }
        public void PerformAction()
        {
            sprite.SetFadeLevel(fade);
        }
    }
}
