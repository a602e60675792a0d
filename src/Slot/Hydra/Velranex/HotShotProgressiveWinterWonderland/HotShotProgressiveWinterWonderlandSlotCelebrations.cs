/*
 * Adds a three-part big win animation, with fire particles and a sound, to the inherited slot
 * celebrations, along with its own count-up table and win amount text. SetBigWinAssets must run
 * before any celebration or draw call. HandleMainAreaCelebrations plays the intro and, when it
 * ends, crossfades into the big win and fire while a timer reveals the win amount.
 * StopCelebrations cancels that timer and, half a second later, fades those layers out and plays
 * the outro. Both act only for big wins or higher outside free spins.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
	public class HotShotProgressiveWinterWonderlandSlotCelebrations : HydraSlotCelebrations
	{
		private const float _FLOAT0 = 0.0f;
		private const float _FLOAT1 = 1.0f;
		private const float _FLOAT_HALF = 0.5f;

		// Big Win
		private PhantomSprite pSprite_BigWin;
		private PhantomSprite pSprite_BigWinIntro;
		private PhantomSprite pSprite_BigWinOutro;
		private PhantomSprite pSprite_BigWinFire;
		private PhantomPoint _CENTER = new PhantomPoint(_FLOAT_HALF, _FLOAT_HALF);
		private PhantomSample pSample_BigWin;
		/// <summary>
		/// Holds the id of the timer that reveals the win amount. It is -1 until the first big win,
		/// and after that it is passed back into StartTimer and used by StopTimer.
		/// </summary>
		private int iBigwinTimerID = -1;

		public HotShotProgressiveWinterWonderlandSlotCelebrations(bool bShowingCash)
			: base(bShowingCash)
		{
			// Replaces the inherited fCountupDurations with 18 ascending values; which entry
			// applies is decided by the base class.
			fCountupDurations = new float[]
			{
				0.0f,      450.0f, 900.0f,  1200.0f,  
				1500.0f,   2400.0f, 2800.0f, 3500.0f, 
				3700.0f,   5400.0f, 6800.0f, 9800.0f, 
				15500.0f, 22250.0f, 28000.0f, 34000.0f, 
				39500.0f, 40650.0f
			};
		}

		/// <summary>
		/// Makes the protected base computation callable from outside. The result comes from the
		/// base class and the table set in the constructor.
		/// </summary>
		public float GetCountupDurationPublic(long betAmount, long totalWinAmount)
		{
			return base.GetCountupDuration(betAmount, totalWinAmount);
		}

		#region Big Wins
		public void SetBigWinAssets(	AnimatingAEComposition[] aeBigWin,
										PhantomSample sampleBigWin,
										NewPhantomParticleSystem fireBigWin
										)
		{
			// aeBigWin must hold at least AE_BIGWIN_COUNT (3) entries, indexed by the AE_BIGWIN
			// constants. All four sprites share the same point.
			pSprite_BigWin = PhantomSpriteFactory.CreateAnimatingAECompSprite(
											aeBigWin[HotShotProgressiveWinterWonderlandSlotEnums.AE_BIGWIN], _CENTER, _FLOAT0);
			pSprite_BigWinIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(
											aeBigWin[HotShotProgressiveWinterWonderlandSlotEnums.AE_BIGWIN_INTRO], _CENTER, _FLOAT0);
			pSprite_BigWinOutro = PhantomSpriteFactory.CreateAnimatingAECompSprite(
											aeBigWin[HotShotProgressiveWinterWonderlandSlotEnums.AE_BIGWIN_OUTRO], _CENTER, _FLOAT0);
			pSprite_BigWinFire = PhantomSpriteFactory.CreateParticleSprite(
											fireBigWin, _CENTER, _FLOAT0, true, true);
			pSample_BigWin = sampleBigWin;
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();

			// Check starting celebration level
			if(iCurrentCelebrationLevel >= (int)CongratsLevel.BigWin && !m_bDoingFreeSpins)
			{
				// For example, if this starts at 10000 with an intro 1500 long, then at 11500 the
				// intro fades out, the big win and fire fade in and start, and the timer shows the
				// win amount.
				float fFadeStartTime = PhantomUtil.PhantomGetTimeMS();

				pSample_BigWin.Play();

				pSprite_BigWinIntro.ClearActionsQueue();
				pSprite_BigWinIntro.SetFadeLevel(_FLOAT1);
				pSprite_BigWinIntro.StartAnimation();
				fFadeStartTime += pSprite_BigWinIntro.GetAEComp().GetAnimationDuration();

				iBigwinTimerID = HydraTime.StartTimer(pSprite_BigWinIntro.GetAEComp().GetAnimationDuration(), false, iBigwinTimerID, ShowBigWinText);

				pSprite_BigWinIntro.QueueFade(   fFadeStartTime, _FLOAT1, _FLOAT0, _FLOAT0);

				pSprite_BigWin.ClearActionsQueue();
				pSprite_BigWin.QueueFade(		 fFadeStartTime, _FLOAT0, _FLOAT1, _FLOAT0);
				pSprite_BigWin.QueueStartAnimation(fFadeStartTime);

				pSprite_BigWinFire.ClearActionsQueue();
				pSprite_BigWinFire.QueueFade(		fFadeStartTime, _FLOAT0, _FLOAT1, _FLOAT0);
				pSprite_BigWinFire.QueueStartAnimation(fFadeStartTime);
			}
		}

		private void ShowBigWinText()
		{
			SetWinAmountFadeLevel(_FLOAT1);
		}

		public override void StopCelebrations()
		{
			base.StopCelebrations();

			// Check starting celebration level
			if(iCurrentCelebrationLevel >= (int)CongratsLevel.BigWin && !m_bDoingFreeSpins)
			{
				// Stopping the timer first keeps the win amount from appearing after the stop if
				// the intro had not yet finished.
				HydraTime.StopTimer(iBigwinTimerID, true);

				// The intro is hidden and the main loop is forced fully visible at once, so the
				// outro crossfade starts from a known state.
				pSprite_BigWinIntro.ClearActionsQueue();
				pSprite_BigWinIntro.SetFadeLevel(_FLOAT0);

				pSprite_BigWin.ClearActionsQueue();
				pSprite_BigWin.SetFadeLevel(_FLOAT1);

				// For example, a stop at 20000 fades out the big win, fire and win amount from
				// 20500 while the outro starts. With an outro 2000 long, the outro stops and fades
				// at 22500.
				float fFadeStartTime = PhantomUtil.PhantomGetTimeMS();
				fFadeStartTime += 500.0f;

				pSample_BigWin.Stop();

				pSprite_WinAmountControl.QueueFade(fFadeStartTime, _FLOAT1, _FLOAT0, _FLOAT0);

				pSprite_BigWin.QueueStopAnimation(   fFadeStartTime					 );
				pSprite_BigWin.QueueFade(			 fFadeStartTime, _FLOAT1, _FLOAT0, _FLOAT0);

				pSprite_BigWinFire.ClearActionsQueue();
				pSprite_BigWinFire.QueueStopAnimation(fFadeStartTime					);
				pSprite_BigWinFire.QueueFade(		  fFadeStartTime, _FLOAT1, _FLOAT0	, _FLOAT0);

				pSprite_BigWinOutro.QueueFade(	fFadeStartTime, _FLOAT0, _FLOAT1, _FLOAT0);
				pSprite_BigWinOutro.QueueStartAnimation(fFadeStartTime);

				fFadeStartTime += pSprite_BigWinOutro.GetAEComp().GetAnimationDuration();
				pSprite_BigWinOutro.QueueStopAnimation(fFadeStartTime);
				pSprite_BigWinOutro.QueueFade(	fFadeStartTime, _FLOAT1, _FLOAT0, _FLOAT0);

			}
		}

		public override void DrawMainAreaCelebrations()
		{
			// Layers are drawn fire, intro, big win, outro, so later layers cover earlier ones.
			// The win amount is drawn last, above the base celebrations.
			pSprite_BigWinFire.Update();
			pSprite_BigWinFire.Draw();
			pSprite_BigWinIntro.Update();
			pSprite_BigWinIntro.Draw();
			pSprite_BigWin.Update();
			pSprite_BigWin.Draw();
			pSprite_BigWinOutro.Update();
			pSprite_BigWinOutro.Draw();

			base.DrawMainAreaCelebrations();

			pSample_BigWin.Update();

			pSprite_WinAmount.Update();
			pSprite_WinAmount.Draw();
		}

		public void PlayFreeSpinMusic(float fadeInDuration)
		{
			pSample_FreeSpinsMusic.SetFadeIn(fadeInDuration, 100, 2);
		}
		#endregion

		#region Win Amount Display
		protected override void UpdateWinAmount()
		{
			if (this.pSprite_WinAmount != null)
			{
				// The text follows the accumulator's current value on each update. The fourth
				// formatting argument is true only when the bet per line is 100 or more.
				this.pSprite_WinAmount.SetText(HydraUtil.GetMoneyStringFromPennies(this.m_Accumulator_winAmount.GetCurrentValue(), true, this.m_iBetPerLine >= 100, true, 1));
			}
		}

		public override void ResetWinAmount()
		{
			// Hides the amount and resets the accumulator, so the next win counts up from its
			// start.
			SetWinAmountFadeLevel(_FLOAT0);
			m_Accumulator_winAmount.Reset();
		}
		#endregion
	}
}
