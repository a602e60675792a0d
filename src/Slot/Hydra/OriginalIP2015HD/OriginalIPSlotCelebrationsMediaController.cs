/*
 * Holds per-level celebration sounds and sprites for the celebration manager, and supplies
 * default, mostly empty, behaviour that the SD and HD controllers override. Every array has 10
 * slots indexed directly by celebration level with no bounds checks, so levels must be 0 to 9. The
 * sample getters return null for levels that have nothing registered.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;


namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD
{
	public class OriginalIPSlotCelebrationsMediaController : HydraMediaController
	{
		public OriginalIPSlotCelebrationsMediaController()
		{
		}
		
		/// <summary>
		/// Holds one OriginalIPSlotCelebrationsSample per level, filled by AddCelebrationSample and
		/// read by the getters and StopNonCounterLoopSounds.
		/// </summary>
		protected OriginalIPSlotCelebrationsSample[] pSamples_CelebrationSamples = new OriginalIPSlotCelebrationsSample[10];//max is 10 but actually its 4
		
		//we could do a sprite with animatingtitlemap
		protected PhantomSprite[] pSprite_CelebrationAnims = new PhantomSprite[10];
		protected PhantomSample[] pSample_CelebrationVoices = new PhantomSample[10];
		protected PhantomSample[] pSample_CelebrationWins = new PhantomSample[10];
		
		public virtual void AddCelebrationSample(int iCelebrationLevel, OriginalIPSlotCelebrationsSample pCelSample)
		{
			// A second call for the same level replaces the earlier sample.
			pSamples_CelebrationSamples[iCelebrationLevel] = pCelSample;
		}
		
		public virtual void AddCelebrationVoiceSamples(PhantomSample[] pVoiceSamples)
		{
			// Needs at least 4 input samples and fills only levels 6 to 9, taking inputs in the
			// order 0, 3, 2, 1.
			pSample_CelebrationVoices[6] = pVoiceSamples[0];
			pSample_CelebrationVoices[7] = pVoiceSamples[3];
			pSample_CelebrationVoices[8] = pVoiceSamples[2];
			pSample_CelebrationVoices[9] = pVoiceSamples[1];
			

		}
		public virtual void AddCelebrationWinSamples(PhantomSample[] pWinSamples)
		{
			// Fills the same levels as the voices but takes inputs in the order 0, 3, 1, 2, so
			// level 8 gets input 1 here but input 2 for voices.
			pSample_CelebrationWins[6] = pWinSamples[0];
			pSample_CelebrationWins[7] = pWinSamples[3];
			pSample_CelebrationWins[8] = pWinSamples[1];
			pSample_CelebrationWins[9] = pWinSamples[2];
			
		}
		
		
		//retrurn these samples for the celebration manager
		public virtual PhantomSample GetStinger(int iCelebrationLevel)
		{
			if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
				return pSamples_CelebrationSamples[iCelebrationLevel].GetStinger();
			return null;
		}
		
		public virtual PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
				return pSamples_CelebrationSamples[iCelebrationLevel].GetSample();
			return null;
		}
		
		public virtual OriginalIPSlotCelebrationsSample GetOriginalIPSample(int iCelebrationLevel)
		{
			return pSamples_CelebrationSamples[iCelebrationLevel];
		}
		
		public virtual bool IsCounterLoop(int celebrationLevel)
		{
			if (pSamples_CelebrationSamples[celebrationLevel] != null)
				return pSamples_CelebrationSamples[celebrationLevel].GetIsCounterLoop();
			
			return false;
		}
		
		public virtual void StopNonCounterLoopSounds()
		{
			for (int i = 0; i < 10; i++)//max is 10 but acutally its 4
			{
				// Stops every registered level whose sample is not a counter loop; counter loops
				// keep playing.
				if (pSamples_CelebrationSamples[i] != null && !pSamples_CelebrationSamples[i].GetIsCounterLoop())
				{
					pSamples_CelebrationSamples[i].Stop();
				}
				
			}
		}
		
		//call from layout when ready
		public void SetTileMapAnimations(int iCelLevel, AnimatingTileMap pAnimTileMap)
		{
			// Builds a new sprite, replacing any earlier one for the level, centred at 0.5, 0.4
			// with fade level 0, so it stays invisible until a queued fade raises it.
			pSprite_CelebrationAnims[iCelLevel] = new PhantomSprite();
			pSprite_CelebrationAnims[iCelLevel].CreateFromAnimatingTileMap(pAnimTileMap);
			pSprite_CelebrationAnims[iCelLevel].SetMidPosition(new PhantomPoint(0.5f, 0.4f));
			pSprite_CelebrationAnims[iCelLevel].SetFadeLevel(0f);
		}
		
		
		public virtual void AddEffects(OriginalIPSlotCelebrations2015HD pSlotCelebrationManager)
		{
			
		}
		
		public virtual void HandleMainAreaCelebrations(int curCelebration)
		{
			
		}
		
		public virtual void StopMainAreaCelebrations()
		{
			
		}
		
		public virtual void RenderMainAreaCelebrations()
		{
			
		}
		
		public virtual void UpdateMainAreaCelebrations()
		{
			
		}
		
		public virtual float GetParticlesFadeWait()
		{
			// This is the default wait; the SD and HD controllers return 3000 instead.
			return 10f;
		}
		
		
	}
}
