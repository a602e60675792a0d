using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	/*********************************************
	 * This file defines the game's celebrations
	 ********************************************/
	public class PeekaBooPixieHDCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Set through SetNextCountupBeInstant and cleared by the next GetCountupDuration, so it
		/// affects exactly one countup.
		/// </summary>
		private bool bShouldNextCountupBeInstant = false;
		private PhantomSample pSample_FreeSpinIntro = null;
		PhantomSprite pSprite_SoundPlayer = null;
		PhantomSprite pSprite_BigWinLoop = null;
		PhantomSprite pSprite_BigWinExit = null;
		PhantomSprite pSprite_BigWinText = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bShowingCash">In this game we always say we are showing cash because the UI is opaque.</param>
		public PeekaBooPixieHDCelebrations(bool bShowingCash) : base(bShowingCash)
		{
			// Created here, but the big win sprites only exist after SetBigWinAEComp, and Update
			// and Draw use them without a null check, so that call must come before the first
			// frame.
			pSprite_SoundPlayer = new PhantomSprite();
		}

		/// <summary>
		/// Must be called before StartFreeSpinMusic and before the first Update, since both use the
		/// intro sample without a null check.
		/// </summary>
		public void InitFreeSpinIntroSample(PhantomSample pSample_FSIntro)
		{
			pSample_FreeSpinIntro = pSample_FSIntro;
		}
		#region Free Spin Case
		/// <summary>
		/// Start the free spin music
		/// </summary>
		public override void StartFreeSpinMusic()
		{
			//queue up the sounds to play
			float fOverallTime = PhantomUtil.PhantomGetTimeMS();
			//if the intro is not playing, start it
			if(!pSample_FreeSpinIntro.IsPlaying())
			{
				// The intro fades in and the music controller fade starts at the same moment, so
				// UpdateVolumes ramps the intro and the loop together.
				pSprite_SoundPlayer.QueueFadeInSound(fOverallTime, FreeSpinMusicFadeInDuration, pSample_FreeSpinIntro, false, 100);
				pSprite_FreeSpinMusicController.QueueFade(fOverallTime, 0f, 1f, FreeSpinMusicFadeInDuration);
				// The looping music is queued to start once the intro finishes; if the intro is
				// already playing, the offset is skipped and the music starts now.
				fOverallTime += pSample_FreeSpinIntro.GetSampleLength();
			}
			//if free spin music not playing, start it
			if(!pSample_FreeSpinsMusic.IsPlaying())
			{
				pSprite_SoundPlayer.QueuePlaySound(fOverallTime, pSample_FreeSpinsMusic, true);
			}
			//if the free spin counter isn't playing, start it
			if(!pSample_FreeSpinsCounter.IsPlaying())
			{
				// The counter starts silent and stays silent until its controller is faded up,
				// because UpdateVolumes copies the controller level to the counter volume.
				pSprite_FreeSpinCounterController.SetFadeLevel(0f);
				pSprite_SoundPlayer.QueueFadeInSound(fOverallTime, 0f, pSample_FreeSpinsCounter, true, 0);
			}
		}
		
		/// <summary>
		/// Stop the free spin music
		/// </summary>
		public override void StopFreeSpinMusic(float fadeOutDuration)
		{
			//the base stop should be called first.
			base.StopFreeSpinMusic(fadeOutDuration);
			//clear the action queue and then queue up the current action
			pSprite_SoundPlayer.ClearActionsQueue();
			// Checked for null here because stopping can happen when the intro was never set up.
			if(pSample_FreeSpinIntro != null && pSample_FreeSpinIntro.IsPlaying(0))
			{
				pSample_FreeSpinIntro.SetFadeOut(fadeOutDuration, 100, 8);
			}
			
			// Both controller fades start from their current level, so stopping partway through a
			// fade in does not jump the volume.
			pSprite_FreeSpinCounterController.QueueFadeFromCurrent((float)PhantomUtil.PhantomGetTimeMS(), 0f, fadeOutDuration);
			pSprite_FreeSpinMusicController.QueueFadeFromCurrent((float)PhantomUtil.PhantomGetTimeMS(), 0f, fadeOutDuration);
		}
		#endregion // Free Spin Case

		/// <summary>
		/// Set up the big win loop, big win exit, and big win text.
		/// </summary>
		/// <param name="bigWin"></param>
		/// <param name="bigWinExit"></param>
		/// <param name="bigWinFont"></param>
		/// <param name="bigWinFontMidPoint"></param>
		public void SetBigWinAEComp(AnimatingAEComposition bigWin, AnimatingAEComposition bigWinExit, PhantomFont bigWinFont, PhantomPoint bigWinFontMidPoint)
		{
			//set up the big win loop
			pSprite_BigWinLoop = new PhantomSprite();
			pSprite_BigWinLoop.CreateFromAnimatingTileMap(bigWin);
			pSprite_BigWinLoop.SetFadeLevel(0f);
			pSprite_BigWinLoop.SetMidPositionXY(0.5f, 0.5f);

			//set up the big win exit
			pSprite_BigWinExit = new PhantomSprite();
			pSprite_BigWinExit.CreateFromAnimatingTileMap(bigWinExit);
			pSprite_BigWinExit.SetFadeLevel(0f);
			pSprite_BigWinExit.SetMidPositionXY(0.5f, 0.5f);

			//finally the big win text
			pSprite_BigWinText = new PhantomSprite();
			pSprite_BigWinText.CreateFromText("", bigWinFont);
			pSprite_BigWinText.SetFadeLevel(0f);
			pSprite_BigWinText.SetMidPosition(bigWinFontMidPoint);
		}

		/// <summary>
		/// The base celebration class calls this
		/// </summary>
		public override void Update()
		{
			base.Update();
			pSprite_SoundPlayer.Update();
			pSprite_BigWinLoop.Update();
			pSprite_BigWinExit.Update();
			// The text is rebuilt every frame from the accumulator so it follows the countup. The
			// money format flag changes when the bet per line is 100 or more.
			pSprite_BigWinText.SetText(HydraUtil.GetMoneyStringFromPennies(this.m_Accumulator_winAmount.GetCurrentValue(), true, m_iBetPerLine >= 100, true, 1));
			pSprite_BigWinText.Update();
			UpdateVolumes();
		}

		/// <summary>
		/// Update the sound volumes
		/// </summary>
		private void UpdateVolumes()
		{
			float fVolume = 0f;

			// Fade levels are 0 to 1, so they are scaled to the 0 to 100 volume range, and any
			// negative value is clamped to 0.
			fVolume = pSprite_FreeSpinCounterController.GetFadeLevel() * 100f;
			if(fVolume <= 0f)
			{
				fVolume = 0f;
			}
			pSample_FreeSpinsCounter.SetVolume(fVolume);
			fVolume = pSprite_FreeSpinMusicController.GetFadeLevel() * 100f;
			if(fVolume <= 0f)
			{
				fVolume = 0f;
			}
			// The intro and the looping music share one controller, so one fade moves both.
			pSample_FreeSpinIntro.SetVolume(fVolume);
			pSample_FreeSpinsMusic.SetVolume(fVolume);
		}//end private void UpdateVolumes()

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			pSprite_BigWinLoop.Draw();
			pSprite_BigWinExit.Draw();
			pSprite_BigWinText.Draw();
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();
			//if we are a big win, Show the big win stuff
			if(iCurrentCelebrationLevel == 1)
			{
				float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
				// A zero duration fade shows the big win loop and text at once when level 1 is
				// reached.
				pSprite_BigWinLoop.QueueFadeFromCurrent(fCurrentTimeMS, 1f, 0f);
				pSprite_BigWinLoop.QueueStartAnimation(fCurrentTimeMS);
				pSprite_BigWinText.QueueFadeFromCurrent(fCurrentTimeMS, 1f, 0f);
			}//end if(iCurrentCelebrationLevel == 1)
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			if(iCurrentCelebrationLevel == 1)
			{
				//fade out the big win stuff
				float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
				// The fade out and exit animation start 500 ms after the stop call.
				fCurrentTimeMS += 500f;
				pSprite_BigWinLoop.QueueFadeFromCurrent(fCurrentTimeMS, 0f, 0f);
				pSprite_BigWinLoop.QueueStopAnimation(fCurrentTimeMS);
				pSprite_BigWinText.QueueFadeFromCurrent(fCurrentTimeMS, 0f, 0f);
				//play the big win exit
				pSprite_BigWinExit.QueueFadeFromCurrent(fCurrentTimeMS, 1f, 0f);
				pSprite_BigWinExit.QueueStartAnimation(fCurrentTimeMS);
				// The exit sprite is hidden again once its animation length has passed, so it does
				// not stay on its last frame.
				pSprite_BigWinExit.QueueFadeFromCurrent(fCurrentTimeMS + pSprite_BigWinExit.GetAEComp().GetAnimationDuration(), 0f, 0f);
			}//end if(iCurrentCelebrationLevel == 1)
		}

		protected override void InitThresholdLevels()
		{
			base.InitThresholdLevels();
			fThresholds[0] = 0f;
			// A big win needs a payout of at least 15 times the bet. For example, a bet of 100 and
			// a win of 1500 give 15.0, which is level 1.
			fThresholds[1] = 15f;
		}

		protected override int GetPayoutThreshold(long betAmount, long winAmount)
		{
			int celebrationLevel = 0;
			// A bet amount of zero makes this a float division by zero, which gives infinity or
			// NaN instead of throwing.
			float paytableMulti = ((float)winAmount)/((float)betAmount);
			//if the paytable multiplier is in the threshold range for a bigwin, not doing free spins, and not rolling up in time, 
			if(paytableMulti >= fThresholds[1] && !m_bDoingFreeSpins && !bShouldNextCountupBeInstant)
			{
				celebrationLevel = 1;
			}//end if(paytableMulti >= fThresholds[1] && !m_bDoingFreeSpins && !bShouldNextCountupBeInstant)
			else
			{
				celebrationLevel = 0;
			}
			return celebrationLevel;
		}

		public bool ShouldDoBigWinCelebration(long betAmount, long winAmount)
		{
			if(GetPayoutThreshold(betAmount, winAmount) == 1)
			{
				return true;
			}
			return false;
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			if(bShouldNextCountupBeInstant)
			{
				// An index of -1 tells GetCelebrationSample and GetCelebrationStinger to return no
				// sound for this instant countup.
				iBangupSampleIndex = -1;
				bShouldNextCountupBeInstant = false;
				return 0f;
			}
			else
			{
				// Integer division by the bet per line. For example, a win of 2500 with 100 per
				// line gives 25. The highest iWinAmounts entry that is 25 or less picks the
				// duration, and if none match, index 0 is used.
				long lWinInDollars = totalWinAmount/GetBetPerLine();
				iBangupSampleIndex = 0;
				for(int i = iWinAmounts.Length - 1; i >=0 ; --i)
				{
					if(lWinInDollars >= iWinAmounts[i])
					{
						iBangupSampleIndex = i;
						break;
					}//end if(lWinInDollars >= iWinAmounts[i])
				}//end for(int i = iWinAmounts.Length - 1; i >=0 ; --i)
				return fCountupDurations[iBangupSampleIndex];
			}
		}//end protected override float GetCountupDuration(long betAmount, long totalWinAmount)

		/// <summary>
		/// Gets the celebration sample.
		/// </summary>
		/// <returns>The celebration sample.</returns>
		/// <param name="iCelebrationLevel">Which of the three bangups to play.</param>
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			//if we weren't a big enough win for bangup sounds, play none.
			if(iBangupSampleIndex == -1)
			{
				return null;
			}//end if(iBangupSampleIndex == -1)

			return base.GetCelebrationSample(iCelebrationLevel);
		}

		/// <summary>
		/// Gets the celebration stinger.
		/// </summary>
		/// <returns>The celeration stinger.</returns>
		/// <param name="iCelebrationLevel">Which stinger we want to play</param>
		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			//if we weren't a big enough win for bangup sounds, play none.
			if(iBangupSampleIndex == -1)
			{
				return null;
			}//end if(iBangupSampleIndex == -1)

			return base.GetCelebrationStinger(iCelebrationLevel);
		}

		public void SetNextCountupBeInstant(bool bNextCountupIsInstant)
		{
			bShouldNextCountupBeInstant = bNextCountupIsInstant;
		}
	}//end public class PeekaBooPixieHDCelebrations : HydraSlotCelebrations
}//end namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
