/*
 * Adds level-indexed main-area animation sprites, a delayed start for the award particles and a
 * big-win sample on top of the inherited slot celebrations. HandleMainAreaCelebrations sets
 * fParticleDelayCopy just around the base call, so HandleMainAreaParticles adds the delay only
 * when it runs inside that call and adds zero at any other time. The animations fade in and out
 * through queued sprite actions, which Update advances each frame. Callers must register the
 * animations and the big-win sample before a payout reaches level 1.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRiseOfRa
{
	public class SuperRiseOfRaCelebrations : HydraSlotCelebrations {
		protected CoordLoader cl_SRoR;

		private float fParticleDelay;
		private float fParticleDelayCopy;

		/// <summary>
		/// Holds one animation per celebration level, 0 to 9, and is indexed directly by
		/// iCurrentCelebrationLevel; levels left unregistered stay null and are skipped.
		/// </summary>
		protected PhantomSprite[] pSprite_MainAreaAnim = new PhantomSprite[10];
		/// <summary>
		/// Is used only as a timed queue, so a loop sample can start later and be cancelled by
		/// clearing the queue.
		/// </summary>
		private PhantomSprite pSprite_LoopingParticleSound;

		private PhantomSample pSample_SRP_BigWin_NoWingFlap;

		public SuperRiseOfRaCelebrations(bool bShowAsCash, float _fParticleDelay) : base(bShowAsCash)
		{
			fParticleDelay = _fParticleDelay;
			pSprite_LoopingParticleSound = new PhantomSprite();
		}
		public void SetBigWinSound(PhantomSample pSample)
		{
			pSample_SRP_BigWin_NoWingFlap = pSample;
		}
		/// <summary>
		/// Replaces any sprite already at that level. A level of 10 or more throws
		/// IndexOutOfRangeException. The fade level starts at 0, so the animation stays invisible
		/// until TurnOnMainAreaAnims fades it up.
		/// </summary>
		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnim, PhantomPoint pPoint_MidPos, int iCelebLevel)
		{
			pSprite_MainAreaAnim[iCelebLevel] = new PhantomSprite();
			pSprite_MainAreaAnim[iCelebLevel].CreateFromAnimatingTileMap(pAnim);
			pSprite_MainAreaAnim[iCelebLevel].SetMidPosition(pPoint_MidPos);
			pSprite_MainAreaAnim[iCelebLevel].SetFadeLevel(0);
		}

		protected void HandleMainAreaAnims()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if(pSprite_MainAreaAnim[iCurrentCelebrationLevel] != null)
			{
				TurnOnMainAreaAnims(fTime);
			}
		}
		protected void TurnOnMainAreaAnims(float fTime)
		{
			// The fade starts from the current fade level, so a half-faded sprite continues from
			// where it is instead of jumping.
			pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueFade(fTime, pSprite_MainAreaAnim[iCurrentCelebrationLevel].GetFadeLevel(), 1f, 0);
			pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
		}
		protected void StopMainAreaAnims()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if(pSprite_MainAreaAnim[iCurrentCelebrationLevel] != null)
			{
				// Dropping queued actions first stops an earlier fade-in or start from running
				// after the fade-out.
				pSprite_MainAreaAnim[iCurrentCelebrationLevel].ClearActionsQueue();
				TurnOffMainAreaAnims(fTime);
			}
		}
		protected void TurnOffMainAreaAnims(float fTime)
		{
			pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueFade(fTime, pSprite_MainAreaAnim[iCurrentCelebrationLevel].GetFadeLevel(), 0f, 0);
			pSprite_MainAreaAnim[iCurrentCelebrationLevel].QueueStopAnimation(fTime);
		}

		protected override void StopMainAreaCelebrations()
		{
			// Cancels a loop sound queued with a particle delay that has not fired yet.
			pSprite_LoopingParticleSound.ClearActionsQueue();
			base.StopMainAreaCelebrations();
			StopMainAreaAnims();
		}
		protected override void HandleMainAreaCelebrations()
		{
			// The delay is set only for the length of the base call, then reset to 0.
			fParticleDelayCopy = fParticleDelay;
			base.HandleMainAreaCelebrations();
			HandleMainAreaAnims();
			fParticleDelayCopy = 0;
		}

		public override void Update()
		{
			base.Update();
			pSprite_LoopingParticleSound.Update();

			// Updates every level, not only the current one, so a sprite that is still fading
			// keeps advancing.
			for(int i = 0; i < 10; i++)
			{
				if(pSprite_MainAreaAnim[i] != null)
				{
					pSprite_MainAreaAnim[i].Update();
				}
			}
		}

		protected void DrawMainAreaAnims()
		{
			for(int i = 0; i < 10; i++)
			{
				if(pSprite_MainAreaAnim[i] != null)
				{
					pSprite_MainAreaAnim[i].Draw();
				}
			}
		}
		protected override void DrawMainAreaParticleSystems()
		{
			// The animations are drawn first, and the base particle systems are drawn after them.
			DrawMainAreaAnims();
			base.DrawMainAreaParticleSystems();
		}
		/// <summary>
		/// Returns the base payout threshold for these amounts. It does not read or change
		/// iCurrentCelebrationLevel.
		/// </summary>
		public int GetCurrentCelebrationLevel(long betAmount, long creditsWon)
		{
			return GetPayoutThreshold(betAmount, creditsWon);
		}
		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);

			// Requires SetBigWinSound to have been called, because the sample field is used here
			// without a null check.
			if(iCurrentCelebrationLevel >= 1)
			{
				pSample_SRP_BigWin_NoWingFlap.Play();
			}
		}

		protected override void HandleMainAreaParticles()
		{
			// For example, with a 500 ms delay set by HandleMainAreaCelebrations, each queued
			// action starts 500 ms from now.
			float fTime = PhantomUtil.PhantomGetTimeMS() + fParticleDelayCopy;
			if(pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
			{
				pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);

				if(pSprite_ParticleLoopController[iCurrentCelebrationLevel] != null)
				{
					// The loop sound is queued only when both a loop controller and a loop sample
					// exist for this level.
					pSprite_ParticleLoopController[iCurrentCelebrationLevel].QueueDummyAction(fTime, fParticleSystemDelayDuration[iCurrentCelebrationLevel]);
					if(pSample_ParticleLoopSamples[iCurrentCelebrationLevel] != null)
					{
						pSprite_LoopingParticleSound.QueuePlaySound(fTime ,pSample_ParticleLoopSamples[iCurrentCelebrationLevel]);
					}
				}
				// Is set whenever an award sprite exists, even if no loop controller is present.
				bIsParticleSystemAnimating[iCurrentCelebrationLevel] = true;
			}
			// The exclamation sprite is checked separately, so it can start even when no award
			// sprite exists.
			if(pWinTypeExclamation_Sprite[iCurrentCelebrationLevel] != null)
			{
				pWinTypeExclamation_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
			}
		}
	}
}
