/*
 * Gives the HD celebrations their main-area effects: particle systems from the HD asset map for
 * levels 6 to 9, plus voice and win sounds queued on one shared sprite when a level starts. It
 * also drives an optional per-level sprite, which is shown for a fixed time and then faded out.
 * When celebrations stop, any of these sprites that is still visible is faded out.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD
{
	public class OriginalIPSlotCelebrationsMediaControllerHD : OriginalIPSlotCelebrationsMediaController
	{
		public OriginalIPSlotCelebrationsMediaControllerHD()
		{
		}
		
		OriginalIP2015AssetMapHD assetMap_OIP;
		
		protected PhantomSprite[] pSprites_MainAreaCelebrations = new PhantomSprite[10];
		protected PhantomSprite pSprite_SoundQueue = new PhantomSprite();
		
		public override void AttachControllerSpecificAssetMap(AssetMap pAssetMap)
		{
			// The as cast yields null unless the map is an OriginalIP2015AssetMapHD, and
			// AddEffects dereferences the result, so the HD map must be attached before AddEffects
			// runs.
			assetMap_OIP = pAssetMap as OriginalIP2015AssetMapHD;
		}
		public override void InitializeMediaController()
		{
		}
		
		public override void AddEffects(OriginalIPSlotCelebrations2015HD pSlotCelebrationManager)
		{
			
			// Levels 4 and 5 enter the loop but fail the check, so particle systems are registered
			// for levels 6 to 9 only.
			for (int i = 4; i <= 9; i++)
			{
				if (i >= 6)  {
					pSlotCelebrationManager.AddMainParticleSystem(assetMap_OIP.pParticle_MainAreaCelebrations[i], i);
				}
			}
			
		}
		
		public override void UpdateAllSprites()
		{
			//only sprites we want visible
			
			for(int i = 0; i < pSprites_MainAreaCelebrations.Length; i++)
			{
				if(pSprites_MainAreaCelebrations[i] != null)
				{
					pSprites_MainAreaCelebrations[i].Update();
				}
			}
			
			// The sound queue sprite is updated every frame, separately from the level sprites.
			pSprite_SoundQueue.Update();
		}
		
		public override void RenderMainAreaCelebrations()
		{
			//only sprites we want visible
			
			for(int i = 0; i < pSprites_MainAreaCelebrations.Length; i++)
			{
				if(pSprites_MainAreaCelebrations[i] != null)
				{
					pSprites_MainAreaCelebrations[i].Draw();
				}
			}
		}
		
		public override void HandleMainAreaCelebrations(int curCelebration)
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			
			
			
			if(pSample_CelebrationVoices[curCelebration] != null)
			{
				// The sounds go on the shared sprite, so they are queued even when the level has
				// no sprite of its own.
				pSprite_SoundQueue.QueuePlaySound(time, pSample_CelebrationVoices[curCelebration]);
			}
			if(pSample_CelebrationWins[curCelebration] != null)
			{
				pSprite_SoundQueue.QueuePlaySound(time, pSample_CelebrationWins[curCelebration]);
			}
			
			if(pSprites_MainAreaCelebrations[curCelebration] !=null)
			{
				float animRunTime = 5000f;
				
				pSprites_MainAreaCelebrations[curCelebration].ClearActionsQueue();
				pSprites_MainAreaCelebrations[curCelebration].QueueStartAnimation(time);
				pSprites_MainAreaCelebrations[curCelebration].QueueFade(time, 0f, 1f, 0f);
				// The fade-out is queued animRunTime after the start: for a start at t = 1000 ms
				// it is queued for t = 6000 ms, with 800f.
				time += animRunTime;
				pSprites_MainAreaCelebrations[curCelebration].QueueFade(time, 1f, 0f, 800f);
		
			}
		}
		
		public override void StopMainAreaCelebrations()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 10; i++)//max is 10 but acutally its 4
			{
				if(pSprites_MainAreaCelebrations[i] != null)
				{
					pSprites_MainAreaCelebrations[i].ClearActionsQueue();
					// Clearing first drops the pending fade-out; only sprites that are still
					// visible get the shorter 250f fade, and hidden ones stay hidden.
					if (pSprites_MainAreaCelebrations[i].GetFadeLevel() > 0f)
						pSprites_MainAreaCelebrations[i].QueueFade(time, 0f, 250f);
				}
			}
			
		}
		
		
		public override float GetParticlesFadeWait()
		{
			return 3000f;
		}
		
	}
}
