/*
 * Plays two compositions, one for Zeus and one for lightning, as sprites centred on one point.
 * StartAnimation queues a fade, a random horizontal flip of the lightning, and animation start at
 * the given time. Draw must then run every frame, updating each sprite before drawing it.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
	public class Zeus1000HDZeusLighting
	{
		const float _ANIM_DURATION = 2000f;

        PhantomSprite pSprite_SuperZeus = new PhantomSprite();
		PhantomSprite pSprite_Lightning = new PhantomSprite();
		
		public Zeus1000HDZeusLighting(AnimatingAEComposition zeus, AnimatingAEComposition lightning, PhantomPoint midPoint)
		{
			// If either composition is null, both sprites stay the empty defaults from the field
			// initializers, so later calls still have objects to act on.
			if(zeus != null && lightning != null)
			{
				pSprite_SuperZeus = PhantomSpriteFactory.CreateAnimatingAECompSprite(zeus.Clone() as AnimatingAEComposition, midPoint, 0f);
				
				pSprite_Lightning = PhantomSpriteFactory.CreateAnimatingAECompSprite(lightning.Clone() as AnimatingAEComposition, midPoint, 0f);
			}
		}
		
		public void StartAnimation(float fTime)
		{
            pSprite_SuperZeus.QueueFadeFromCurrent(fTime, 1, 0);
			
			// Random.value below 0.5 gives no flip and anything else flips, so about half the
			// strikes are mirrored.
			pSprite_Lightning.QueueHorizontalFlip(fTime, UnityEngine.Random.value < .5 ? false : true);
			pSprite_Lightning.QueueFadeFromCurrent(fTime, 1, 0);
            
			pSprite_SuperZeus.QueueStartAnimation(fTime);
			pSprite_Lightning.QueueStartAnimation(fTime);
		}

        public void SetFadeOnSprites(float fade)
        {
            pSprite_SuperZeus.SetFadeLevel(fade);
            pSprite_Lightning.SetFadeLevel(fade);
        }

        public void Draw()
		{
			pSprite_SuperZeus.Update();
			
			pSprite_SuperZeus.Draw();
			
			pSprite_Lightning.Update();	
			pSprite_Lightning.Draw();	
		}
	}
}
