using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly{
	// our class based on generic base class
	public class EpicMonopolySlotCelebrations : HydraGPlusFiveByThreeSlotCelebrations
    {
		public EpicMonopolySlotCelebrations(bool showingCash, PhantomTexture bigWinText, PhantomTexture epicWinText, PhantomPoint midpoint, PhantomSprite logo, PhantomSample bigWinIntro, PhantomSample bigWinLoop, PhantomSample bigWinVoice, PhantomSample epicWinVoice)
			: base(showingCash)
		{
			pSprite_BigWin = new PhantomSprite();
			pSprite_BigWin.SetMidPosition(midpoint);						// x,y pos
			pSprite_BigWin.CreateFromPhantomTexture(bigWinText);
			pSprite_BigWin.SetFadeLevel(0.0f);

			pSprite_EpicWin = new PhantomSprite();
			pSprite_EpicWin.SetMidPosition(midpoint);						// x,y pos
			pSprite_EpicWin.CreateFromPhantomTexture(epicWinText);
			pSprite_EpicWin.SetFadeLevel(0.0f);

			pSprite_Logo = logo;

			pSample_BigWinIntro = bigWinIntro;
			pSample_BigWinLoop = bigWinLoop;
			pSample_BigWinVoiceOver = bigWinVoice;
			pSample_EpicWinVoiceOver = epicWinVoice;
        }

		private const float FLOAT_ONE = 1.0f;
		private const float FLOAT_ZERO = 0.0f;

		protected bool bDoingBigWin;

		private readonly PhantomSprite pSprite_BigWin;
		private readonly PhantomSprite pSprite_EpicWin;
		private readonly PhantomSprite pSprite_Logo;

		private readonly PhantomSample pSample_BigWinIntro;
		private readonly PhantomSample pSample_BigWinLoop;
		private readonly PhantomSample pSample_BigWinVoiceOver;
		private readonly PhantomSample pSample_EpicWinVoiceOver;

		protected override void HandleMainAreaTextures()
		{
			float tNow = PhantomUtil.PhantomGetTimeMS();
			if (iCurrentCelebrationLevel == 1)
			{
				pSprite_Logo.SetVisible(false);
				pSprite_BigWin.ClearActionsQueue();
				pSprite_BigWin.QueueFade(tNow, FLOAT_ZERO, FLOAT_ONE, 0.0f);
			}
			else if (iCurrentCelebrationLevel >= 2)
			{
				// for big wins, don't display the logo
				pSprite_Logo.SetVisible(false);
				pSprite_EpicWin.ClearActionsQueue();
				// The fade here runs from one down to zero, unlike the fade-in used for level 1.
				pSprite_EpicWin.QueueFade(tNow, FLOAT_ONE, FLOAT_ZERO);
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			pSprite_BigWin.ClearActionsQueue();
			pSprite_BigWin.SetFadeLevel(FLOAT_ZERO);

			pSprite_EpicWin.ClearActionsQueue();
			pSprite_EpicWin.SetFadeLevel(FLOAT_ZERO);

			if (pSample_BigWinLoop.IsPlaying())
			{
				pSample_BigWinLoop.SetFadeOut(600);
			}
			else
			{
				qc.ClearActionsQueue();
			}

			// Free-spin music is faded back in only when it is not already playing, because the
			// big-win sounds may have silenced it.
			if (m_bDoingFreeSpins && !pSample_FreeSpinsMusic.IsPlaying())
			{
				pSample_FreeSpinsMusic.SetFadeIn(100);
			}

			pSprite_Logo.SetVisible(true);
		}

		public void DrawBigWinText()
		{
		    pSprite_BigWin.Update();
		    pSprite_BigWin.Draw();
		    pSprite_EpicWin.Update();
		    pSprite_EpicWin.Draw();
		}

		public bool IsDoingBigWin()
		{
		    return bDoingBigWin;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float tNow = PhantomUtil.PhantomGetTimeMS();
			if (iCurrentCelebrationLevel == 0)
			{
				// play the typical paying out count-up music
				base.PlayPayingOutSound(m_bDoingFreeSpins);
				// The base pay-out music marks the end of any big-win state, so IsDoingBigWin
				// reports false again.
				bDoingBigWin = false;
			}
			else if (iCurrentCelebrationLevel == 1)
			{
				PlayBigWinSounds(tNow, pSample_BigWinVoiceOver);
			}
			else if (iCurrentCelebrationLevel >= 2)
			{
				PlayBigWinSounds(tNow, pSample_EpicWinVoiceOver);
			}
		}

		private void PlayBigWinSounds(float fTime, PhantomSample voiceOver)
		{
			bDoingBigWin = true;
			// kill free spin music if in progress
			if (m_bDoingFreeSpins && null != pSample_FreeSpinsMusic)
			{
				pSample_FreeSpinsMusic.SetFadeOut(0);
			}

			qc.QueuePlaySound(fTime, pSample_BigWinIntro, false);
			// The voice-over starts 550 ms after the intro, and the loop starts 912 ms after that,
			// which is 1462 ms in all.
			fTime += 550.0f;
			qc.QueuePlaySound(fTime, voiceOver, false);
			fTime += 912.0f;
			// Only this sound is queued to loop. StopMainAreaCelebrations fades it out if it is
			// playing, and otherwise clears the pending queue so the intro, voice and loop never
			// start late.
			qc.QueuePlaySound(fTime, pSample_BigWinLoop, true);
		}

		//-------------------------------------------------------------
		// Virtual functions from our base class
		//-------------------------------------------------------------
		protected override void InitThresholdLevels()
		{
			fThresholds[1] = 25.0f;
			fThresholds[2] = 50.0f;
			// This value is large enough that level 3 is effectively unreachable, which leaves
			// level 2 as the top celebration.
			fThresholds[3] = 300000000000000000.0f;
		}

		// whether playing the counter fading in should be a loop
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			if (celebrationLevel == 0)
			{
				if (iBangupIndex >= 1 && iBangupIndex <= 6)
				{
					// turn off counter loops for bangups 1-6
					return false;
				}

				// everything else returns true.
				return true;
			}
			// everything that's not base should not loop the counter music.
			return false;
		}

		// called to get the sound that plays on count up
		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			// only play music in the base game.
			if(iCelebrationLevel == 0)
			{
				// iBangupIndex is 1-based. Base-game count-ups with an index of 0 would read
				// outside the array here.
				return pSample_Bangups[iBangupIndex - 1];
			}

			return null;
		}

		// called to get the sound that plays as we "close the deal"
		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			// The stinger reuses the bangup sample. With no stinger, level 1 and higher play only
			// the big-win sounds.
			if (iCelebrationLevel == 0 && pSample_Bangups[iBangupIndex -1] != null)
			{
				return pSample_Bangups[iBangupIndex - 1];
			}

			return null;
		}

		protected override int GetFreeSpinFadeVolumeDuringBangup()
		{
			// override fade volume
			return 50;
		}

	    public override float GetFreeSpinMusicVolumeDuringCountup()
	    {
	        return 50;
	    }

	    protected override void SetFreeSpinMusicVolume(float volume)
	    {
	        // This is left empty so the base class cannot change the free-spin volume. The
	        // count-up volume comes from the two overrides above.
	        return;
	    }
	}
}
