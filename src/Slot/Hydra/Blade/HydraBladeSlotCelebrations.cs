using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	/// <summary>
	/// Celebrations of the Blade games. A win counts up with a bangup sound picked by how many
	/// times the bet it pays (a stinger ends it when the player stops the count early); free spin
	/// wins count up on the free spin counter while the free spin music is ducked, or at once when
	/// the game counts free spins up instantly. Big wins (level 2 and up) fade the screen, cycle the
	/// light beams and, with the in-game win meter, fly the meter flash over to the big win meter
	/// and count the win up there. The Blade games also count up a spoofed free spin win offset
	/// (the wins of a bonus shown before its spins) through DoSpoofFreeSpinOffsetCountup.
	/// </summary>
	public class HydraBladeSlotCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Win multiples (times the bet) past which the next bangup is used; a win of more than
		/// the first pays bangup 2, and so on, within the bangups the game gave.
		/// </summary>
		protected static readonly long[] BANGUP_WIN_MULTIPLES = { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 15, 20, 30, 40, 50, 75, 100, 150, 200, 300 };
		protected const int BIG_WIN_LEVEL = 2;

		protected bool bCountupFreeSpinsInstantly;
		protected bool bShouldNextCountupBeInstant;
		protected bool bIsSpoofingFreeSpinOffsetCountup;
		protected bool bUseWinMeter;

		// sounds
		protected PhantomSample[] pSample_Bangups;
		protected PhantomSample[] pSample_Stingers;
		/// <summary>1-based index of the bangup of the current count; 0 before the first.</summary>
		protected int iBangupIndex;
		protected PhantomSample pSample_BigWinCoins;

		// sound timers
		protected bool bFadingFSMusic;
		protected float fFinalFreeSpinVolume = 1f;

		// big win
		protected float fBigWinPauseBeforeElevatingTime = 2000f;
		protected float fLastCountupDuration;
		protected PhantomSprite pSprite_ScreenFader;
		protected float fScreenFadeTarget = 0.6f;
		protected PhantomSprite[] pSprites_BigWinBeams;
		protected PhantomSprite pSprite_BigWinCountupText;
		protected PhantomRect pRect_BigWinCountup;
		protected PhantomSprite pSprite_BigWinMeterBackground;

		// win meter
		protected PhantomSprite pSprite_WinMeterBackground;
		protected PhantomSprite[] pSprite_WinMeterGlow;
		protected PhantomSprite pSprite_WinMeterFlash;
		protected PhantomRect[] pRects_WinMeterFlashPositions = new PhantomRect[2];
		protected PhantomRect[] pRects_WinMeterGlowPositions = new PhantomRect[2];
		protected float[] fWinMeterFlashScales = { 0.47f, 1f };
		protected float[] fWinMeterGlowScales = { 0.47f, 1f };

		public HydraBladeSlotCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash)
		{
			bCountupFreeSpinsInstantly = countupFreeSpinsInstantly;
		}

		//======================================================
		public void SetBangups(PhantomSample[] pSamples)
		{
			pSample_Bangups = pSamples;
		}

		public void SetStingers(PhantomSample[] pSamples)
		{
			pSample_Stingers = pSamples;
		}

		public void SetUsingWinMeter(bool bUsing)
		{
			bUseWinMeter = bUsing;
		}

		/// <summary>The next count (only) is shown at once.</summary>
		public void SetNextCountupInstant()
		{
			bShouldNextCountupBeInstant = true;
		}

		//======================================================
		// Big win and win meter art
		public void InitBigWinBeams(PhantomTexture[] pTextures, PhantomPoint pPoint_Mid)
		{
			pSprites_BigWinBeams = new PhantomSprite[pTextures.Length];
			for (int i = 0; i < pTextures.Length; i++)
			{
				pSprites_BigWinBeams[i] = new PhantomSprite(pTextures[i]);
				pSprites_BigWinBeams[i].SetMidPosition(pPoint_Mid);
				pSprites_BigWinBeams[i].SetAdditive(true);
				pSprites_BigWinBeams[i].SetFadeLevel(0f);
			}
		}

		public void InitBigWinFaderSprite(PhantomTexture pTexture)
		{
			pSprite_ScreenFader = new PhantomSprite(pTexture);
			pSprite_ScreenFader.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_ScreenFader.SetFadeLevel(0f);
		}

		public void SetBigWinFont(PhantomFont pFont, PhantomRect pRect)
		{
			pRect_BigWinCountup = pRect;
			pSprite_BigWinCountupText = new PhantomSprite(string.Empty, pFont);
			pSprite_BigWinCountupText.SetMidPosition(pRect.Center());
			pSprite_BigWinCountupText.SetDrawWithinWidth(pRect.w);
			pSprite_BigWinCountupText.SetFadeLevel(0f);
		}

		public void SetWinMeterFlashPositions(PhantomRect pRect_Start, PhantomRect pRect_End)
		{
			pRects_WinMeterFlashPositions[0] = pRect_Start;
			pRects_WinMeterFlashPositions[1] = pRect_End;
		}

		public void SetWinMeterGlowPositions(PhantomRect pRect_Start, PhantomRect pRect_End)
		{
			pRects_WinMeterGlowPositions[0] = pRect_Start;
			pRects_WinMeterGlowPositions[1] = pRect_End;
		}

		/// <summary>
		/// Either argument may be null, which leaves out the glow or the flash. Both start faded
		/// out, at their small scale, on the first of their positions.
		/// </summary>
		public void InitBigWinMeterGlowAndFlash(PhantomTexture[] pTextures_Glow, PhantomTexture pTexture_Flash)
		{
			if (pTextures_Glow != null)
			{
				pSprite_WinMeterGlow = new PhantomSprite[pTextures_Glow.Length];
				for (int i = 0; i < pTextures_Glow.Length; i++)
				{
					pSprite_WinMeterGlow[i] = new PhantomSprite(pTextures_Glow[i]);
					pSprite_WinMeterGlow[i].SetMidPosition(pRects_WinMeterGlowPositions[0].Center());
					pSprite_WinMeterGlow[i].SetFadeLevel(0f);
					pSprite_WinMeterGlow[i].SetAdditive(true);
					pSprite_WinMeterGlow[i].SetScale(fWinMeterGlowScales[0]);
				}
			}

			if (pTexture_Flash != null)
			{
				pSprite_WinMeterFlash = new PhantomSprite(pTexture_Flash);
				pSprite_WinMeterFlash.SetMidPosition(pRects_WinMeterFlashPositions[0].Center());
				pSprite_WinMeterFlash.SetFadeLevel(0f);
				pSprite_WinMeterFlash.SetScale(fWinMeterFlashScales[0]);
			}
		}

		public void AddBigWinMeterBackgroundTextureAndCountupRect(PhantomTexture pTexture, PhantomRect pRect_Background, PhantomRect pRect_Countup)
		{
			pSprite_BigWinMeterBackground = new PhantomSprite(pTexture);
			pSprite_BigWinMeterBackground.SetMidPosition(pRect_Background.Center());
			pSprite_BigWinMeterBackground.SetFadeLevel(0f);

			pRect_BigWinCountup = pRect_Countup;
			if (pSprite_BigWinCountupText != null)
			{
				pSprite_BigWinCountupText.SetMidPosition(pRect_Countup.Center());
			}
		}

		public void AddWinMeterBackgroundTexture(PhantomTexture pTexture, PhantomRect pRect)
		{
			pSprite_WinMeterBackground = new PhantomSprite(pTexture);
			pSprite_WinMeterBackground.SetMidPosition(pRect.Center());
		}

		//======================================================
		// Counting
		protected override void AddToAccumulator(long credits, float fDuration, float fStartTime)
		{
			fLastCountupDuration = fDuration;
			base.AddToAccumulator(credits, fDuration, fStartTime);
		}

		/// <summary>
		/// Picks the bangup for the win and counts as long as that bangup plays (the base
		/// durations without one). Free spin wins count at once when the game asks for it.
		/// </summary>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			if (bShouldNextCountupBeInstant)
			{
				bShouldNextCountupBeInstant = false;
				return 0f;
			}

			if (m_bDoingFreeSpins && bCountupFreeSpinsInstantly && !bIsSpoofingFreeSpinOffsetCountup)
			{
				return 0f;
			}

			long lMultiple = totalWinAmount / System.Math.Max(1, betAmount);
			iBangupIndex = 1;
			for (int i = 0; i < BANGUP_WIN_MULTIPLES.Length; i++)
			{
				if (lMultiple > BANGUP_WIN_MULTIPLES[i])
				{
					iBangupIndex = i + 2;
				}
			}

			PhantomSample pBangup = GetBangup();
			if (pBangup != null)
			{
				iBangupIndex = System.Array.IndexOf(pSample_Bangups, pBangup) + 1;
				return pBangup.GetSampleLength();
			}

			return base.GetCountupDuration(betAmount, totalWinAmount);
		}

		/// <summary>The bangup of the current count: the one at iBangupIndex, or the last one given.</summary>
		protected PhantomSample GetBangup()
		{
			if (pSample_Bangups == null || pSample_Bangups.Length == 0 || iBangupIndex <= 0)
			{
				return null;
			}
			return pSample_Bangups[Mathf.Min(iBangupIndex, pSample_Bangups.Length) - 1];
		}

		protected PhantomSample GetBangupStinger()
		{
			if (pSample_Stingers == null || pSample_Stingers.Length == 0 || iBangupIndex <= 0)
			{
				return null;
			}
			return pSample_Stingers[Mathf.Min(iBangupIndex, pSample_Stingers.Length) - 1];
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (m_bDoingFreeSpins && !bIsSpoofingFreeSpinOffsetCountup && iCurrentCelebrationLevel < BIG_WIN_LEVEL)
			{
				FadeInFreeSpinMusicCounter(50f);
				FadeOutFreeSpinMusic(500f, (int)GetFreeSpinMusicVolumeDuringCountup());
				return;
			}

			if (m_bDoingFreeSpins)
			{
				FadeOutFreeSpinMusic(500f, 1);
			}

			PhantomSample pBangup = GetBangup();
			if (pBangup == null)
			{
				base.PlayPayingOutSound(false);
				return;
			}

			qc.QueuePlaySound(fTime, pBangup);
			pSprite_BaseCountersController.ClearActionsQueue();
			pSprite_BaseStingersController.ClearActionsQueue();
			// The dummy action spans the count, so a stop before it ends plays the stinger.
			pSprite_BaseCountersController.QueueDummyAction(fTime, fLastCountupDuration);

			if (iCurrentCelebrationLevel >= BIG_WIN_LEVEL && pSample_BigWinCoins != null)
			{
				qc.QueuePlaySound(fTime, pSample_BigWinCoins);
			}
		}

		/// <summary>
		/// Stops the count's sounds: the free spin counter fades and its stinger follows; a bangup
		/// stopped before its count ended gives way to its stinger, a finished one fades out
		/// unless trailing audio is wanted. The free spin music comes back afterwards.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			base.StopCreditCounterLoop();

			if (m_bDoingFreeSpins && iCurrentCelebrationLevel < BIG_WIN_LEVEL && !bIsSpoofingFreeSpinOffsetCountup)
			{
				FadeOutFreeSpinMusicCounter(500f);
				if (pSample_FreeSpinsStinger != null && pSprite_FreeSpinStingerController.ActionsComplete())
				{
					pSprite_FreeSpinStingerController.QueuePlaySound(fTime + 250f, pSample_FreeSpinsStinger, false);
				}
			}
			else
			{
				PhantomSample pBangup = GetBangup();
				if (pBangup != null && pBangup.IsPlaying())
				{
					bool bStoppedEarly = !pSprite_BaseCountersController.ActionsComplete();
					if (bStoppedEarly || !playTrailingAudioForBangups)
					{
						qc.QueueFadeOutSound(fTime, fBangupFadeOutDuration, pBangup, false);
					}

					PhantomSample pStinger = GetBangupStinger();
					if (bStoppedEarly && pStinger != null && pSprite_BaseStingersController.ActionsComplete())
					{
						qc.QueuePlaySound(fTime, pStinger);
						pSprite_BaseStingersController.QueueDummyAction(fTime, pStinger.GetSampleLength());
					}
				}
				pSprite_BaseCountersController.ClearActionsQueue();
			}

			if (m_bDoingFreeSpins && pSample_FreeSpinsMusic != null)
			{
				FadeInFreeSpinMusic(50f);
			}
		}

		//======================================================
		// Spoofed free spin offset count
		/// <summary>How long the spoofed count of a free spin win offset runs.</summary>
		public float GetSpoofFreeSpinOffsetCountupDuration(long totalBet, long i64Offset)
		{
			bool bWasSpoofing = bIsSpoofingFreeSpinOffsetCountup;
			bIsSpoofingFreeSpinOffsetCountup = true;
			float fDuration = GetCountupDuration(totalBet, i64Offset);
			bIsSpoofingFreeSpinOffsetCountup = bWasSpoofing;
			return fDuration;
		}

		/// <summary>
		/// Counts the offset up on the win meter from fWhen, with the sounds and celebrations of a
		/// win of that size.
		/// </summary>
		public void DoSpoofFreeSpinOffsetCountup(long i64Offset, long totalBet, float fWhen)
		{
			bIsSpoofingFreeSpinOffsetCountup = true;
			iCurrentCelebrationLevel = GetPayoutThreshold(totalBet, i64Offset);
			AddToAccumulator(i64Offset, GetCountupDuration(totalBet, i64Offset), fWhen);
			PlayPayingOutSound(false);
		}

		public bool IsSpoofingFreeSpinOffsetCountup()
		{
			return bIsSpoofingFreeSpinOffsetCountup && m_Accumulator_winAmount.IsAdjusting();
		}

		/// <summary>Ends the spoofed count at once, showing its full amount.</summary>
		public void StopSpoofFreeSpinOffsetCountup()
		{
			if (m_Accumulator_winAmount.IsAdjusting())
			{
				m_Accumulator_winAmount.AwardRemainingCredits();
			}
			StopCreditCounterLoop();
			bIsSpoofingFreeSpinOffsetCountup = false;
		}

		//======================================================
		// Celebrations
		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (iCurrentCelebrationLevel < BIG_WIN_LEVEL)
			{
				return;
			}

			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (pSprite_ScreenFader != null)
			{
				pSprite_ScreenFader.ClearActionsQueue();
				pSprite_ScreenFader.QueueFade(fTime, pSprite_ScreenFader.GetFadeLevel(), fScreenFadeTarget, 250f);
			}
			CycleLightBeams(fTime);
			HandleWinMeterCelebrations();
		}

		/// <summary>
		/// With the win meter in use and a big win: the flash flies and grows from the win meter to
		/// the big win meter while the glow cycles, then gives way to the big win meter and its count.
		/// </summary>
		protected override void HandleWinMeterCelebrations()
		{
			if (!bUseWinMeter || iCurrentCelebrationLevel < BIG_WIN_LEVEL)
			{
				return;
			}

			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fSwitchTime = 400f;

			if (pSprite_WinMeterGlow != null)
			{
				CycleBigWinGlow(fTime);
			}

			if (pSprite_WinMeterFlash != null)
			{
				pSprite_WinMeterFlash.ClearActionsQueue();
				pSprite_WinMeterFlash.SetScale(fWinMeterFlashScales[0]);
				pSprite_WinMeterFlash.QueueFade(fTime, 0f, 1f, fSwitchTime * 0.5f);
				pSprite_WinMeterFlash.QueueMove(fTime, pRects_WinMeterFlashPositions[0].Center(), pRects_WinMeterFlashPositions[1].Center(), fSwitchTime * 2f);
				pSprite_WinMeterFlash.QueueScale(fTime, fWinMeterFlashScales[0], fWinMeterFlashScales[1], fSwitchTime * 2f);
				fTime += fSwitchTime * 2f;
				pSprite_WinMeterFlash.QueueFade(fTime, 1f, 0f, fSwitchTime);
			}

			if (pSprite_BigWinMeterBackground != null)
			{
				pSprite_BigWinMeterBackground.ClearActionsQueue();
				pSprite_BigWinMeterBackground.QueueFade(fTime, 0f, 1f, fSwitchTime);
			}
			if (pSprite_BigWinCountupText != null)
			{
				pSprite_BigWinCountupText.ClearActionsQueue();
				pSprite_BigWinCountupText.QueueFade(fTime, 0f, 1f, fSwitchTime);
			}
		}

		/// <summary>The light beams fade in one after the other, each then fading as the next comes.</summary>
		protected void CycleLightBeams(float fTime)
		{
			if (pSprites_BigWinBeams == null)
			{
				return;
			}

			float fStep = 250f;
			for (int i = 0; i < pSprites_BigWinBeams.Length; i++)
			{
				pSprites_BigWinBeams[i].ClearActionsQueue();
				pSprites_BigWinBeams[i].QueueFade(fTime + i * fStep, 0f, 1f, fStep);
				pSprites_BigWinBeams[i].QueueFade(fTime + (i + 1) * fStep, 1f, 0.5f, fStep);
			}
		}

		/// <summary>The win meter glows pulse in turn, growing towards the big win meter.</summary>
		protected void CycleBigWinGlow(float fTime)
		{
			if (pSprite_WinMeterGlow == null)
			{
				return;
			}

			float fStep = 200f;
			for (int i = 0; i < pSprite_WinMeterGlow.Length; i++)
			{
				if (pSprite_WinMeterGlow[i] == null)
				{
					continue;
				}
				float fStart = fTime + i * fStep;
				pSprite_WinMeterGlow[i].ClearActionsQueue();
				pSprite_WinMeterGlow[i].QueueMove(fStart, pRects_WinMeterGlowPositions[0].Center(), pRects_WinMeterGlowPositions[1].Center(), fStep * 2f);
				pSprite_WinMeterGlow[i].QueueScale(fStart, fWinMeterGlowScales[0], fWinMeterGlowScales[1], fStep * 2f);
				pSprite_WinMeterGlow[i].QueueFade(fStart, 0f, 1f, fStep);
				pSprite_WinMeterGlow[i].QueueFade(fStart + fStep, 1f, 0f, fStep);
			}
		}

		/// <summary>
		/// How long each big win level past the second holds: the count left after the level two
		/// hold, shared by the levels reached, never less than the level two hold itself.
		/// </summary>
		protected float GetCelebrationLevelHoldTime(float fLevelTwoHoldTime)
		{
			int iLevelsPastTwo = Mathf.Max(1, iCurrentCelebrationLevel - 1);
			return Mathf.Max(fLevelTwoHoldTime, (fLastCountupDuration - fLevelTwoHoldTime) / iLevelsPastTwo);
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			float fTime = PhantomUtil.PhantomGetTimeMS();

			FadeOutSprite(pSprite_ScreenFader, fTime);
			FadeOutSprites(pSprites_BigWinBeams, fTime);
		}

		protected override void StopWinMeterCelebrations()
		{
			base.StopWinMeterCelebrations();
			float fTime = PhantomUtil.PhantomGetTimeMS();

			FadeOutSprites(pSprite_WinMeterGlow, fTime);
			FadeOutSprite(pSprite_WinMeterFlash, fTime);
			FadeOutSprite(pSprite_BigWinMeterBackground, fTime);
			FadeOutSprite(pSprite_BigWinCountupText, fTime);
		}

		private void FadeOutSprite(PhantomSprite pSprite, float fTime)
		{
			if (pSprite != null)
			{
				pSprite.ClearActionsQueue();
				pSprite.QueueFade(fTime, pSprite.GetFadeLevel(), 0f, 250f);
			}
		}

		private void FadeOutSprites(PhantomSprite[] pSprites, float fTime)
		{
			if (pSprites == null)
			{
				return;
			}
			for (int i = 0; i < pSprites.Length; i++)
			{
				FadeOutSprite(pSprites[i], fTime);
			}
		}

		//======================================================
		public override void Update()
		{
			base.Update();

			UpdateSprite(pSprite_ScreenFader);
			UpdateSprites(pSprites_BigWinBeams);
			UpdateSprite(pSprite_WinMeterBackground);
			UpdateSprites(pSprite_WinMeterGlow);
			UpdateSprite(pSprite_WinMeterFlash);
			UpdateSprite(pSprite_BigWinMeterBackground);

			if (pSprite_BigWinCountupText != null)
			{
				pSprite_BigWinCountupText.SetText(PhantomUtil.GetFormattedCreditsString(m_Accumulator_winAmount.GetCurrentValue()));
				pSprite_BigWinCountupText.Update();
			}

			if (bIsSpoofingFreeSpinOffsetCountup && !m_Accumulator_winAmount.IsAdjusting())
			{
				bIsSpoofingFreeSpinOffsetCountup = false;
			}
		}

		private void UpdateSprite(PhantomSprite pSprite)
		{
			if (pSprite != null)
			{
				pSprite.Update();
			}
		}

		private void UpdateSprites(PhantomSprite[] pSprites)
		{
			if (pSprites == null)
			{
				return;
			}
			for (int i = 0; i < pSprites.Length; i++)
			{
				UpdateSprite(pSprites[i]);
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			if (m_bShowCelebrations)
			{
				DrawSprite(pSprite_ScreenFader);
				DrawSprites(pSprites_BigWinBeams);
			}
			base.DrawMainAreaCelebrations();
		}

		public override void DrawWinMeterCelebrations()
		{
			DrawSprite(pSprite_WinMeterBackground);
			base.DrawWinMeterCelebrations();

			if (bUseWinMeter)
			{
				DrawSprites(pSprite_WinMeterGlow);
				DrawSprite(pSprite_BigWinMeterBackground);
				DrawSprite(pSprite_BigWinCountupText);
				DrawSprite(pSprite_WinMeterFlash);
			}
		}

		private void DrawSprite(PhantomSprite pSprite)
		{
			if (pSprite != null)
			{
				pSprite.Draw();
			}
		}

		private void DrawSprites(PhantomSprite[] pSprites)
		{
			if (pSprites == null)
			{
				return;
			}
			for (int i = 0; i < pSprites.Length; i++)
			{
				DrawSprite(pSprites[i]);
			}
		}
	}
}
