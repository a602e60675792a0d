/*
 * Pairs a sprite with its own HydraActionQueue so that queued actions run against that sprite each
 * frame. Callers reach the sprite through Sprite and add actions through AddHydraActionToQueue.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public class PhantomSpriteWithHydraActionQueue
    {
        #region "Data Members"
        private PhantomSprite pSprite;
        private HydraActionQueue actionQueue;
        #endregion

        public PhantomSpriteWithHydraActionQueue(PhantomSprite _sprite)
        {
            pSprite = _sprite;
            actionQueue = new HydraActionQueue();
        }

        #region "Public Interface"
        public PhantomSprite Sprite
        {
            get { return pSprite; }
        }

        public void Update()
        {
            pSprite.Update();
            // The queue runs after the sprite's own update on each call.
            actionQueue.Update(pSprite);
        }

        public void Draw()
        {
            pSprite.Draw();
        }

        public void AddHydraActionToQueue(HydraAction action)
        {
            actionQueue.AddAction(action);
        }
        #endregion

    }
}
