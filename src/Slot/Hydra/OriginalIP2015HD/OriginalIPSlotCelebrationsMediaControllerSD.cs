/*
 * Gives the SD celebrations their effects from the base OriginalIP2015AssetMap type, so either the
 * base or the HD map can be attached. AddEffects registers win-meter particle systems for levels 4
 * to 9 when the in-game dashboard is on, and main-area particle systems and tile-map animations
 * for levels 6 to 9. When a level starts, its tile-map sprite runs one timed animation and carries
 * that level's voice and win sounds. When celebrations stop, whatever is still visible is faded
 * out.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD
{
	public class OriginalIPSlotCelebrationsMediaControllerSD : OriginalIPSlotCelebrationsMediaController
	{
		public OriginalIPSlotCelebrationsMediaControllerSD()
		{
		}
		
		//we are backwards in extension
		RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIP2015AssetMap assetMap_OIP;
		
		public override void AttachControllerSpecificAssetMap(AssetMap pAssetMap)
		{
			// The as cast yields null for any other map type, and AddEffects dereferences the
			// result.
			assetMap_OIP = pAssetMap as RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIP2015AssetMap;
		}
		
		public override void InitializeMediaController()
		{
			
		}
		
		public override void AddEffects(OriginalIPSlotCelebrations2015HD pSlotCelebrationManager)
		{
			for (int i = 4; i <= 9; i++)
			{
				if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
				{
					pSlotCelebrationManager.AddWinMeterParticleSystem(assetMap_OIP.pParticle_WinMeterCelebrations[i], i);
				}
				if (i >= 6)
				{
					pSlotCelebrationManager.AddMainParticleSystem(assetMap_OIP.pParticle_MainAreaCelebrations[i], i);
					// This goes through the celebration manager, which passes it back to this
					// controller's inherited SetTileMapAnimations to build the sprite for the
					// level.
					pSlotCelebrationManager.SetTileMapAnimations(i, assetMap_OIP.pAnimTilemap_CelebrationAnims[i]);
				}
			}
		}
		
		
		
		public override void UpdateAllSprites()
		{
			//only sprites we want visible
			base.UpdateAllSprites();
			
			// Each frame, the tile-map sprites are updated after the base sprites.
			for(int i = 0; i < 10; i++)
			{//max is 10 but acutally its 4
				if(pSprite_CelebrationAnims[i] != null)
				{
					pSprite_CelebrationAnims[i].Update();
				}
			}
			
		}
		
		public override void AddCelebrationVoiceSamples(PhantomSample[] pVoiceSamples)
		{
			// The voice order here is input 0, 3, 1, 2 for levels 6 to 9, which matches the win
			// order rather than the parent controller's voice order.
			pSample_CelebrationVoices[6] = pVoiceSamples[0];
			pSample_CelebrationVoices[7] = pVoiceSamples[3];
			pSample_CelebrationVoices[8] = pVoiceSamples[1];
			pSample_CelebrationVoices[9] = pVoiceSamples[2];
		}
		public override void AddCelebrationWinSamples(PhantomSample[] pWinSamples)
		{
			pSample_CelebrationWins[6] = pWinSamples[0];
			pSample_CelebrationWins[7] = pWinSamples[3];
			pSample_CelebrationWins[8] = pWinSamples[1];
			pSample_CelebrationWins[9] = pWinSamples[2];
		}
		
		
		//retrurn these samples for the celebration manager
		public override PhantomSample GetStinger(int iCelebrationLevel)
		{
			if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
				return pSamples_CelebrationSamples[iCelebrationLevel].GetStinger();
			return null;
		}
		
		public override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
				return pSamples_CelebrationSamples[iCelebrationLevel].GetSample();
			return null;
		}
		
		public override bool IsCounterLoop(int celebrationLevel)
		{
			if (pSamples_CelebrationSamples[celebrationLevel] != null)
				return pSamples_CelebrationSamples[celebrationLevel].GetIsCounterLoop();
			
			return false;
		}
		
		public override void StopNonCounterLoopSounds()
		{
			base.StopNonCounterLoopSounds();
			for (int i = 0; i < 10; i++)//max is 10 but acutally its 4
			{
				if (pSamples_CelebrationSamples[i] != null && !pSamples_CelebrationSamples[i].GetIsCounterLoop())
				{
					pSamples_CelebrationSamples[i].Stop();
				}
				
			}
		}
		
		public override void RenderMainAreaCelebrations()
		{
			for(int i = 0; i < 10; i++)
			{//max is 10 but acutally its 4
				if(pSprite_CelebrationAnims[i] != null)
				{
					pSprite_CelebrationAnims[i].Draw();
				}
			}
		}
		
		public override void HandleMainAreaCelebrations(int iCurCelebration)
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			
			// A level with no tile-map sprite gets no animation and no voice or win sound, because
			// the sounds are queued on that sprite.
			if(pSprite_CelebrationAnims[iCurCelebration] != null)
			{
				// Clearing the queue drops actions left over from an earlier level start before
				// the new ones are queued.
				pSprite_CelebrationAnims[iCurCelebration].ClearActionsQueue();
				
				
				//we need to set the frame rate before calling
				pSprite_CelebrationAnims[iCurCelebration].GetAnimatingTileMap().SetPlaybackInfo(
					0, 
					15,
					16f ,
					true,
					1000f,//dump off
					15,
					5 );
				
				//calc play time
				int HOLDLOOPS = 3;
				// 62.5 ms equals 1000 / 16.
				float TIMEPERFRAME = 62.5f;
				int PRELOOPFRAMES = 16;
				int LASTLOOPFRAMES = 11;
				float DUMPOFFTIMESECONDS = 1000f;
				// With these values ANIMWAIT = (16 + 3 * 11) * 62.5 + 1000 * 3 = 3062.5 + 3000 =
				// 6062.5 ms.
				float ANIMWAIT = (PRELOOPFRAMES + (HOLDLOOPS * LASTLOOPFRAMES)) * TIMEPERFRAME + (DUMPOFFTIMESECONDS * HOLDLOOPS);
				
				
				
				pSprite_CelebrationAnims[iCurCelebration].QueueStartAnimation(time);
				pSprite_CelebrationAnims[iCurCelebration].QueueFade(time, 0f, 1f, 0f);
				
				if(pSample_CelebrationVoices[iCurCelebration] != null)
				{
					// Both sounds are queued at the same start time as the animation and the
					// fade-in.
					pSprite_CelebrationAnims[iCurCelebration].QueuePlaySound(time, pSample_CelebrationVoices[iCurCelebration]);
				}
				
				if(pSample_CelebrationWins[iCurCelebration] != null)
				{
					pSprite_CelebrationAnims[iCurCelebration].QueuePlaySound(time, pSample_CelebrationWins[iCurCelebration]);
				}
				time += ANIMWAIT;
				
				// The fade-out is queued ANIMWAIT later, at start + 6062.5 ms, with 800f.
				pSprite_CelebrationAnims[iCurCelebration].QueueFade(time, 1f, 0f, 800f);
			}
		}
		
		public override void StopMainAreaCelebrations()
		{
			// base.StopMainAreaCelebrations is the empty default from the parent controller.
			base.StopMainAreaCelebrations();
			float time = PhantomUtil.PhantomGetTimeMS();
			
			for(int i = 0; i < 10; i++)
			{//max is 10 but acutally its 4
				if(pSprite_CelebrationAnims[i] != null)
				{
					// Clearing first drops a pending fade-out and any queued sounds; only sprites
					// that are still visible get the 250f fade.
					pSprite_CelebrationAnims[i].ClearActionsQueue();
					if (pSprite_CelebrationAnims[i].GetFadeLevel() > 0f)
						pSprite_CelebrationAnims[i].QueueFade(time, 0f, 250f);
				}
			}
		}
		
		public override float GetParticlesFadeWait()
		{
			// Overrides the parent controller's default of 10.
			return 3000f;
		}
		
		
		
		
		
		
	}
}
