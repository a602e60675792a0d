/*
 * Adds one animation per celebration level and a big-win sound to the Hydra celebrations.
 * AddMainAreaAnimatingTileMap fills a level's sprite. When the base class shows or stops main-area
 * textures, the current level's sprite fades in and starts, or fades out and stops. Update holds
 * back the base update while any of these sprites is animating.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	public class PharaohsDreamHDSlotCelebrations : HydraSlotCelebrations
	{
		protected PhantomSample pSample_BigWin;

		/// <summary>
		/// Ten slots indexed by celebration level, so levels passed in must lie in 0 to 9.
		/// </summary>
		protected PhantomSprite[] pSprite_MainAreaAnimations = new PhantomSprite[10];

		public PharaohsDreamHDSlotCelebrations(bool showingCash)
			: base(showingCash)
		{
		}

		public virtual bool IsCelebrationPossible(long betAmount, long winAmount)
		{
			// A payout threshold of 0 means no celebration level applies.
			return GetPayoutThreshold(betAmount, winAmount) != 0;
		}

		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
		{
			pSprite_MainAreaAnimations[celebrationLevel] = new PhantomSprite(pAnimTileMap);
			pSprite_MainAreaAnimations[celebrationLevel].SetMidPosition(pRect.Center());
			// Kept hidden until HandleMainAreaTextures fades it in.
			pSprite_MainAreaAnimations[celebrationLevel].SetFadeLevel(0f);
		}

		public void SetBigWinSample(PhantomSample sample)
		{
			pSample_BigWin = sample;
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();
			if (pSprite_MainAreaAnimations[iCurrentCelebrationLevel] != null)
			{
				float time = PhantomUtil.PhantomGetTimeMS();
				PhantomSprite phantomSprite = pSprite_MainAreaAnimations[iCurrentCelebrationLevel];
				// Fades from the sprite's current level to full with a zero last argument, then
				// starts its animation at the same time.
				phantomSprite.QueueFade(time, phantomSprite.GetFadeLevel(), 1f, 0f);
				pSprite_MainAreaAnimations[iCurrentCelebrationLevel].QueueStartAnimation(time);
				if (pSample_BigWin != null)
				{
					pSample_BigWin.Play();
				}
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			if (pSprite_MainAreaAnimations[iCurrentCelebrationLevel] != null)
			{
				float time = PhantomUtil.PhantomGetTimeMS();
				PhantomSprite phantomSprite = pSprite_MainAreaAnimations[iCurrentCelebrationLevel];
				phantomSprite.QueueFade(time, phantomSprite.GetFadeLevel(), 0f, 0f);
				pSprite_MainAreaAnimations[iCurrentCelebrationLevel].QueueStopAnimation(time);
				// The sample is stopped only while it is playing.
				if (pSample_BigWin != null && pSample_BigWin.IsPlaying())
				{
					pSample_BigWin.Stop();
				}
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			// Every filled level is drawn, not just the current one; levels not shown stay at fade
			// 0.
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_MainAreaAnimations[i] != null)
				{
					pSprite_MainAreaAnimations[i].Draw();
				}
			}
		}

		public override void Update()
		{
			bool anyAnimating = false;
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_MainAreaAnimations[i] != null)
				{
					pSprite_MainAreaAnimations[i].Update();
					AnimatingTileMap animatingTileMap = pSprite_MainAreaAnimations[i].GetAnimatingTileMap();
					if (animatingTileMap.IsAnimating())
					{
						anyAnimating = true;
					}
				}
			}
			// The base update runs only when no main-area sprite is mid-animation, so the base
			// celebration sequence waits for them to finish.
			if (!anyAnimating)
			{
				base.Update();
			}
		}
	}
}
