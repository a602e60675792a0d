/*
 * Grades each payout and drives its win celebration. The win-to-bet ratio sets a celebration
 * level, and the win per line sets one of eleven count-up tiers, which fix the count-up length and
 * choose the bangup loop and stinger. HandleSlotPaidOut is the entry point: it sets the level,
 * feeds the win meter accumulator, starts the main-area and win-meter effects, and then starts the
 * paying-out sound. Level 1 and above show the big-win meter, a dimmed background and the
 * main-area texture; in free spins the music fades out until StopMainAreaCelebrations fades it
 * back in. GetCountupDuration writes iBangupIndex and bShouldPlayBigWinSample, and the sound
 * methods read them later, so it must run before PlayPayingOutSound.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class MonopolyCoolNightsCelebrations : HydraSlotCelebrations
	{
		protected PhantomTexture pTexture_BW_BigWinMeter;

		protected PhantomTexture pTexture_BW_BigWinText;

		protected PhantomSample pSample_BigWin;

		/// <summary>
		/// SetBangups replaces this whole array; only slots 0 to 4 are ever read, through
		/// TranslateBangupIndex.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[19];

		/// <summary>
		/// SetStingers replaces this whole array; a stinger is read from the same slot as the
		/// bangup loop.
		/// </summary>
		protected PhantomSample[] pSample_Stingers = new PhantomSample[19];

		protected PhantomSample pSample_Bells;

		protected PhantomSample pSample_BonusBangupSound;

		protected PhantomSample pSample_BonusStingerSound;

		protected PhantomSprite pSprite_BigWinMeter = new PhantomSprite();

		/// <summary>
		/// A black full-screen overlay built by SetupBigWinBackgroundDimmer; it stays hidden until
		/// a big win fades it to half.
		/// </summary>
		protected PhantomSprite pSprite_BigWinBackgroundDimmer = new PhantomSprite();

		protected PhantomRect pRect_BigWinText;

		/// <summary>
		/// GetCountupDuration sets this when the win is level 1 and big wins are enabled; in free
		/// spins it makes PlayPayingOutSound fade the music out.
		/// </summary>
		protected bool bShouldPlayBigWinSample;

		/// <summary>
		/// True only while StopBigWins runs, so StopMainAreaCelebrations skips the base stop on
		/// that path.
		/// </summary>
		protected bool bStopBigWins;

		/// <summary>
		/// When false, HandleMainAreaTextures and HandleMainAreaParticles show nothing, and
		/// bShouldPlayBigWinSample stays false.
		/// </summary>
		protected bool bBigWinsEnabled = true;

		/// <summary>
		/// The count-up tier, 1 to 11, from the last GetCountupDuration call; it keeps its old
		/// value when bet per line is 0.
		/// </summary>
		protected int iBangupIndex;

		/// <summary>
		/// One count-up rect per celebration level, indexes 0 to 8.
		/// </summary>
		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];

		protected bool bDoesBangupSyncWithFreeSpinMusic;

		public MonopolyCoolNightsCelebrations(bool showingCash)
            : base(showingCash)
		{
		}

		protected override void InitVariables()
		{
			base.InitVariables();
			// Fills all nine slots with placeholder rects, so every level has one until
			// AddMainAreaCelebrationCountup stores the real position.
			for (int i = 0; i < 9; i++)
			{
				pRects_CelebrationCountupRects[i] = new PhantomRect(1f, 1f, 1f, 1f);
			}
		}

		public void InitBonusBangup(PhantomSample pSample_BonusBangup)
		{
			pSample_BonusBangupSound = pSample_BonusBangup;
		}

		public void InitBonusStinger(PhantomSample pSound_Stinger)
		{
			pSample_BonusStingerSound = pSound_Stinger;
		}

		protected override void InitThresholdLevels()
		{
			// A win of 50 times the bet or more is level 1; level 2 needs a ratio of at least
			// 3e12. fThresholds[0] is not set here.
			fThresholds[1] = 50f;
			fThresholds[2] = 3000000000000f;
		}

		protected override int GetPayoutThreshold(long betAmount, long winAmount)
		{
			int result = 0;
			// Example: bet 100 and win 6000 give 60, which is at least 50 and below
			// fThresholds[2], so level 1; win 4000 gives 40 and level 0. Both branches below
			// fThresholds[1] return 0, so fThresholds[0] never changes the result.
			float num = (float)winAmount / (float)betAmount;
			if (num < fThresholds[0])
			{
				result = 0;
			}
			else if (num < fThresholds[1])
			{
				result = 0;
			}
			else if (num < fThresholds[2])
			{
				result = 1;
			}
			else
			{
				result = 2;
			}
			return result;
		}

		public override void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			base.InitCelebrationCountupFont(pCountupFont, pRect);
			// Shrinks the count-up sprite set up by the base call to 85 percent.
			pSprite_CelebrationCountup.SetScale(0.85f);
		}

		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}

		public void SetStingers(PhantomSample[] pStingers)
		{
			pSample_Stingers = pStingers;
		}

		public void SetupBigWinBackgroundDimmer(HydraBaseAssetMap assetmap)
		{
			// A white box tinted opaque black and scaled up 64 times, starting fully faded out.
			pSprite_BigWinBackgroundDimmer.CreateFromPhantomTexture(assetmap.pTexture_whiteBox);
			pSprite_BigWinBackgroundDimmer.SetColor(new PhantomColor(0f, 0f, 0f, 1f));
			pSprite_BigWinBackgroundDimmer.SetScale(64f);
			pSprite_BigWinBackgroundDimmer.SetFadeLevel(0f);
		}

		public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pSuperBigWin, PhantomSample pBigWinStart)
		{
		}

		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);
			float time = PhantomUtil.PhantomGetTimeMS();
			if (GetCurrentCelebrationLevel() == 0)
			{
				// Level 0 counts the meter up over the tier duration from GetCountupDuration.
				m_Accumulator_winAmount.Add(credits, GetCountupDuration(betAmount, credits), time);
			}
			else
			{
				// Called only for its effects on iBangupIndex and bShouldPlayBigWinSample; the
				// meter instead counts up over the fixed big-win duration for the level.
				GetCountupDuration(betAmount, credits);
				m_Accumulator_winAmount.Add(credits, GetBangupFadeInDurationForCelebrationLevel(), time);
			}
			if (GetShowCelebrations())
			{
				HandleMainAreaCelebrations();
				HandleWinMeterCelebrations();
			}
			// Runs last so it sees the tier and the big-win flag set above.
			PlayPayingOutSound(bDoingFreeSpins);
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float result = 0f;
			// A bet per line of 0 returns 0 at once, before the division, and leaves the tier and
			// big-win flag from the previous win.
			if (GetBetPerLine() == 0)
			{
				return 0f;
			}
			long num = totalWinAmount / GetBetPerLine();
			iBangupIndex = 0;
			if (num > 2000)
			{
				iBangupIndex = 11;
			}
			else if (num > 1500)
			{
				iBangupIndex = 10;
			}
			else if (num > 800)
			{
				iBangupIndex = 9;
			}
			else if (num > 500)
			{
				iBangupIndex = 8;
			}
			else if (num > 360)
			{
				iBangupIndex = 7;
			}
			else if (num > 275)
			{
				iBangupIndex = 6;
			}
			else if (num > 200)
			{
				iBangupIndex = 5;
			}
			else if (num > 150)
			{
				iBangupIndex = 4;
			}
			else if (num > 80)
			{
				iBangupIndex = 3;
			}
			else if (num > 20)
			{
				iBangupIndex = 2;
			}
			else
			{
				iBangupIndex = 1;
			}
			// Keeps the tier within 1 to 11, the range the duration switch and
			// TranslateBangupIndex handle.
			if (iBangupIndex <= 0)
			{
				iBangupIndex = 1;
			}
			else if (iBangupIndex > 11)
			{
				iBangupIndex = 11;
			}
			if (GetCurrentCelebrationLevel() == 1 && bBigWinsEnabled)
			{
				bShouldPlayBigWinSample = true;
			}
			else
			{
				bShouldPlayBigWinSample = false;
			}
			// Durations are in milliseconds; the default case shares tier 1's 1300.
			switch (iBangupIndex)
			{
			case 1:
			default:
				result = 1300f;
				break;
			case 2:
				result = 5000f;
				break;
			case 3:
				result = 10000f;
				break;
			case 4:
				result = 13000f;
				break;
			case 5:
				result = 17000f;
				break;
			case 6:
				result = 20000f;
				break;
			case 7:
				result = 25000f;
				break;
			case 8:
				result = 29000f;
				break;
			case 9:
				result = 34000f;
				break;
			case 10:
				result = 39000f;
				break;
			case 11:
				result = 43000f;
				break;
			}
			return result;
		}

		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			// The tier, not iCelebrationLevel, picks the slot. The slot is always 0 to 4, so a
			// bangup array passed to SetBangups needs at least five entries.
			if (pSample_Bangups[TranslateBangupIndex(iBangupIndex)] != null)
			{
				return pSample_Bangups[TranslateBangupIndex(iBangupIndex)];
			}
			return null;
		}

		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			if (pSample_Stingers[TranslateBangupIndex(iBangupIndex)] != null)
			{
				return pSample_Stingers[TranslateBangupIndex(iBangupIndex)];
			}
			return null;
		}

		protected int TranslateBangupIndex(int iBangupIndex)
		{
			// Maps tiers 1 and 2 to slot 0, tiers 3 to 5 to slot 1, tier 7 to slot 2 and tier 9 to
			// slot 3; tiers 6, 8, 10 and 11 go to slot 4.
			if (iBangupIndex <= 2)
			{
				return 0;
			}
			if (iBangupIndex <= 5)
			{
				return 1;
			}
			if (iBangupIndex == 7)
			{
				return 2;
			}
			if (iBangupIndex == 9)
			{
				return 3;
			}
			return 4;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			PhantomSample counterLoop = GetCounterLoop(iCurrentCelebrationLevel);
			PhantomSample stinger = GetStinger(iCurrentCelebrationLevel);
			// In free spins the bonus bangup and stinger play whatever the tier. The loop starts
			// only when both the counter loop object and the chosen bangup exist.
			if (m_bDoingFreeSpins)
			{
				if (m_pSlotCounterLoop != null && pSample_BonusBangupSound != null)
				{
					m_pSlotCounterLoop.Start(pSample_BonusBangupSound, pSample_BonusStingerSound, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
				}
			}
			else if (m_pSlotCounterLoop != null && counterLoop != null)
			{
				m_pSlotCounterLoop.Start(counterLoop, stinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
			}
			// A big win in free spins fades the music out over 500 ms; StopMainAreaCelebrations
			// fades it back in.
			if (m_bDoingFreeSpins && bShouldPlayBigWinSample)
			{
				FadeOutFreeSpinMusic(500f, 1);
			}
		}

		public void SwitchToBonusGraphics()
		{
			if (pFont_FS_WinAmount != null)
			{
				pSprite_WinAmount.SetFont(pFont_FS_WinAmount);
			}
			// Celebration rect 1 places the free-spin win amount and also bounds its width;
			// SwitchToNormalGraphics moves the amount back to rect 0 without setting a width.
			pSprite_WinAmount.SetMidPosition(pList_CelebrationRects[1].Center());
			pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects[1].w);
		}

		public void SwitchToNormalGraphics()
		{
			if (pFont_WinAmount != null)
			{
				pSprite_WinAmount.SetFont(pFont_WinAmount);
			}
			pSprite_WinAmount.SetMidPosition(pList_CelebrationRects[0].Center());
		}

		public void AddPickemWinningsToWinMeter(long lAmount, float fTime, bool bInstaSpinsEnabled)
		{
			float num;
			// With insta spins the pick amount lands on the meter at once; otherwise it counts up
			// over 1000 ms, and the bonus bangup plays for the same span.
			if (bInstaSpinsEnabled)
			{
				num = 0f;
			}
			else
			{
				num = 1000f;
			}
			m_Accumulator_winAmount.Add(lAmount, num, fTime);
			PlayBonusPickemBagnup(fTime, num);
		}

		protected void PlayBonusPickemBagnup(float fTime, float fDuration)
		{
			// Pending actions on qc are cleared first. The bonus bangup is then queued to start at
			// fTime and stop fDuration ms later, so a 0 duration puts both at the same moment.
			qc.ClearActionsQueue();
			qc.QueuePlaySound(fTime, pSample_BonusBangupSound, true);
			fTime += fDuration;
			qc.QueueStopSound(fTime, pSample_BonusBangupSound);
		}

		protected float GetCountupDurationForPickemWinnings(long lWinningAmount)
		{
			// Whole multiples of the total bet pick the duration. Example: a win of 5.9 times the
			// bet truncates to 5, which is not above 5, so it gets 3000 ms; above 10 times gives
			// 10000 ms. A total bet of 0 throws on this integer division.
			long num = lWinningAmount / GetTotalBetAmount();
			float result = 0f;
			if (num > 10)
			{
				result = 10000f;
			}
			else if (num > 8)
			{
				result = 7000f;
			}
			else if (num > 5)
			{
				result = 4000f;
			}
			else if (num > 4)
			{
				result = 3000f;
			}
			else if (num > 3)
			{
				result = 2000f;
			}
			else if (num > 2)
			{
				result = 1500f;
			}
			else
			{
				result = 500f;
			}
			return result;
		}

		protected override void HandleMainAreaTextures()
		{
			bool flag = false;
			float num = PhantomUtil.PhantomGetTimeMS();
			// Nothing shows unless this level has a main-area texture and big wins are enabled.
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null && bBigWinsEnabled)
			{
				// At level 1 and up the big-win meter fades in over 250 ms and scales from 0 to 1
				// over 400 ms. The later fades start 500 ms after it, so they follow the meter.
				if (iCurrentCelebrationLevel >= 1)
				{
					pSprite_BigWinMeter.QueueFade(num, pSprite_BigWinMeter.GetFadeLevel(), 1f, 250f);
					pSprite_BigWinMeter.QueueScale(num, 0f, 1f, 400f);
					num += 500f;
				}
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(num, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 1f, 250f);
				// The dimmer fades from half the texture's current fade level up to 0.5, which
				// leaves the background half dark.
				pSprite_BigWinBackgroundDimmer.QueueFade(num, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel() * 0.5f, 0.5f, 250f);
				flag = true;
			}
			// The count-up appears only when the texture was shown, starting at the same delayed
			// time.
			if (flag && pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.QueueFade(num, 0f, 1f, 250f);
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			pSprite_BigWinMeter.ClearActionsQueue();
			// The meter fades out over 250 ms, while the sprites below are hidden at once.
			pSprite_BigWinMeter.QueueFade(num, pSprite_BigWinMeter.GetFadeLevel(), 0f, 250f);
			if (iCurrentCelebrationLevel >= 1)
			{
				pMainAreaAward_Sprite[iCurrentCelebrationLevel].ClearActionsQueue();
				pMainAreaAward_Sprite[iCurrentCelebrationLevel].SetFadeLevel(0f);
			}
			// Brings back the free-spin music that PlayPayingOutSound faded out.
			if (m_bDoingFreeSpins)
			{
				FadeInFreeSpinMusic(500f);
			}
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetFadeLevel(0f);
				pSprite_BigWinBackgroundDimmer.ClearActionsQueue();
				pSprite_BigWinBackgroundDimmer.SetFadeLevel(0f);
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.SetFadeLevel(0f);
			}
			// StopBigWins sets bStopBigWins, so the base stop is skipped only on that path.
			if (!bStopBigWins)
			{
				base.StopMainAreaCelebrations();
			}
		}

		public float GetBangupFadeInDurationForCelebrationLevel()
		{
			// Fixed meter count-up durations in ms for levels 1 and 2; any other level gets 9000.
			if (iCurrentCelebrationLevel == 1)
			{
				return 39584f;
			}
			if (iCurrentCelebrationLevel == 2)
			{
				return 39845f;
			}
			return 9000f;
		}

		public void AddBigWinMeterSprite(PhantomFont pFont_In, PhantomRect pRect_In)
		{
			// Empty text in the given font, centred in the rect and hidden until
			// HandleMainAreaTextures fades it in.
			pSprite_BigWinMeter.CreateFromText(string.Empty, pFont_In);
			pSprite_BigWinMeter.SetMidPosition(pRect_In.Center());
			pSprite_BigWinMeter.SetFadeLevel(0f);
		}

		public void RenderBigWinFrame()
		{
			pSprite_BigWinMeter.Update();
			pSprite_BigWinMeter.Draw();
		}

		public override void DrawMainAreaCelebrations()
		{
			// The dimmer is updated and drawn before the meter and before the base celebrations.
			pSprite_BigWinBackgroundDimmer.Update();
			pSprite_BigWinBackgroundDimmer.Draw();
			RenderBigWinFrame();
			base.DrawMainAreaCelebrations();
		}

		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			// After the base call, places this level's award sprite at mid position 0.5, 0.485.
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}

		public void AddMainAreaCelebrationCountup(int iCelebrationLevel, PhantomRect pRectPosition)
		{
			// The level must be 0 to 8, the size of the rect array.
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}

		protected override void HandleMainAreaParticles()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null && bBigWinsEnabled)
			{
				// Queues 20 animation starts 3000 ms apart, so the last one starts 57000 ms from
				// now.
				for (int i = 0; i < 20; i++)
				{
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].SetFadeLevel(1f);
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(num);
					num += 3000f;
				}
			}
		}

		protected override void StopWinMeterCelebrations()
		{
			// Clears queued actions on award sprite slots 0 to 9.
			for (int i = 0; i < 10; i++)
			{
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].ClearActionsQueue();
				}
			}
			base.StopWinMeterCelebrations();
		}

		public void SetMainAreaTextureRect(PhantomRect pRect)
		{
			pList_CelebrationRects[4] = pRect;
		}

		public void SetBigWinsEnabled(bool enabled)
		{
			bBigWinsEnabled = enabled;
		}

		public void StopBigWins()
		{
			// The flag is set only for this call, so other StopMainAreaCelebrations calls still
			// run the base stop. Afterwards the counter loop stops and the level resets to 0.
			bStopBigWins = true;
			StopMainAreaCelebrations();
			bStopBigWins = false;
			StopCreditCounterLoop();
			iCurrentCelebrationLevel = 0;
		}
	}
}
