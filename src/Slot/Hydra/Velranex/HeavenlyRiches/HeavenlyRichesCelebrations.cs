/*
 * Drives this slot's win celebration: a big-win animation and sound, then a repeating coin
 * animation for the current celebration level, plus a count-up sound chosen by how large the win
 * is against the bet per line. GetCountupDuration sets a shared bangup index, and
 * GetCelebrationSample, GetCelebrationStinger and PlayPayingOutSound then read it, so it has to
 * run first for each win. PlayPayingOutSound starts the count-up audio and keeps the counter
 * controller busy for the count-up time. StopCreditCounterLoop reads that state to decide whether
 * to fade the sound and add a stinger. HandleSlotEvent raises a flag during a finished-payout
 * event, and while it is up StopCreditCounterLoop does nothing in the base game.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches
{
	internal class HeavenlyRichesCelebrations : HydraSlotCelebrations
	{
		protected PhantomSprite pSprite_BigWinAnim;
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_CoinsNGems;
		protected PhantomSample pSample_Coins;
		/// <summary>
		/// SetBangups replaces this whole array, so the nine empty slots are only the default.
		/// </summary>
		protected PhantomSample[] pSamples_Bangup = new PhantomSample[9];
		/// <summary>
		/// Milliseconds from the big-win animation start to the first coin animation.
		/// </summary>
		protected float iBigWinAnimDelay;
		/// <summary>
		/// Never drawn; it only carries the timed coin sound actions, which is why it is updated
		/// each frame and cleared on stop.
		/// </summary>
		protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();
		/// <summary>
		/// True only while the base handler runs for a FINISHED_PAYOUT event; StopCreditCounterLoop
		/// reads it.
		/// </summary>
		private bool bStopCreditWasCalledByFinishedPayout;
		/// <summary>
		/// When set, GetCountupDuration forces the bangup index to 8 before clamping.
		/// </summary>
		private bool bTriggeredRedEnvelope;
		protected bool bIsGonnaBigWin;
		public HeavenlyRichesCelebrations(bool showingCash) : base(showingCash)
		{
			iBigWinAnimDelay = 4000f;
		}
		protected override void InitVariables()
		{
			base.InitVariables();
		}
		protected override void HandleMainAreaParticles()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			// Does nothing when AddMainParticleSystemWithAEComp has not added an award sprite for
			// this level.
			if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
			{
				pSprite_BigWinAnim.QueueFade(num, pSprite_BigWinAnim.GetFadeLevel(), 1f, 10f);
				pSprite_BigWinAnim.QueueStartAnimation(num);
				pSample_BigWin.Play();
				num += iBigWinAnimDelay;
				// Queues 200 cycles of three coin animation starts spaced 2000, 2000 and 5000 ms,
				// so each cycle takes 9000 ms. Starts fall at +4000, +6000, +8000, +13000 and so
				// on, up to about 1,804,000 ms. StopWinMeterCelebrations clears these queued
				// actions.
				for (int i = 0; i < 200; i++)
				{
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(num);
					// During free spins the coin sounds are left out, but the animation still
					// repeats.
					if (!m_bDoingFreeSpins)
					{
						PlayCoinGemSound(num, iCurrentCelebrationLevel);
					}
					num += 2000f;
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(num);
					if (!m_bDoingFreeSpins)
					{
						PlayCoinGemSound(num, iCurrentCelebrationLevel);
					}
					num += 2000f;
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(num);
					if (!m_bDoingFreeSpins)
					{
						PlayCoinGemSound(num, iCurrentCelebrationLevel);
					}
					num += 5000f;
				}
			}
		}
		protected virtual void PlayCoinGemSound(float fTime, int iCelebrationLVL)
		{
			// Both samples must be set, or no coin sound plays. Levels 0 to 2 get the coins
			// sample, and level 3 and up get the coins-and-gems sample.
			if (pSample_CoinsNGems != null && pSample_Coins != null)
			{
				if (iCelebrationLVL <= 2)
				{
					pSprite_SoundDummy.QueuePlaySound(fTime, pSample_Coins);
				}
				else
				{
					pSprite_SoundDummy.QueuePlaySound(fTime, pSample_CoinsNGems);
				}
			}
		}
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// The level argument is ignored: the sample comes from iBangupSampleIndex, which
			// GetCountupDuration sets.
			if (pSamples_BaseCounters != null && pSamples_BaseCounters[iBangupSampleIndex] != null)
			{
				return pSamples_BaseCounters[iBangupSampleIndex];
			}
			return null;
		}
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			// Integer division of the win by the bet per line: a 600 win at 20 per line gives 30,
			// and a 39 win gives 1.
			long num = totalWinAmount / this.GetBetPerLine();
			iBangupSampleIndex = 0;
			// Scans the thresholds from the top and keeps the highest index whose threshold the
			// ratio strictly exceeds. With thresholds {0, 10, 25, 50}, a ratio of 30 picks index
			// 2, and a ratio of 0 exceeds none and stays at 0.
			for (int i = iWinAmounts.Length - 1; i >= 0; i--)
			{
				if (num > iWinAmounts[i])
				{
					iBangupSampleIndex = i;
					break;
				}
			}
			if (bTriggeredRedEnvelope)
			{
				iBangupSampleIndex = 8;
			}
			// Keeps the index inside iWinAmounts, so a forced 8 with fewer than nine thresholds
			// drops to the last one. The same index then reads fCountupDurations, so that array
			// needs at least as many entries.
			if (iBangupSampleIndex <= 0)
			{
				iBangupSampleIndex = 0;
			}
			else
			{
				if (iBangupSampleIndex > iWinAmounts.Length - 1)
				{
					iBangupSampleIndex = iWinAmounts.Length - 1;
				}
			}
			return fCountupDurations[iBangupSampleIndex];
		}
		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			if (pSamples_BaseStingers != null && pSamples_BaseStingers[iBangupSampleIndex] != null)
			{
				return pSamples_BaseStingers[iBangupSampleIndex];
			}
			return null;
		}
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			// In free spins, only the free-spin music and counter are faded, and no bangup sample
			// is started.
			if (m_bDoingFreeSpins)
			{
				FadeInFreeSpinMusicCounter(50f);
				FadeOutFreeSpinMusic(500f, (int)GetFreeSpinMusicVolumeDuringCountup());
				return;
			}
			// Levels played through the counter loop skip the one-shot sample path below.
			if (this.IsCounterLoop(iCurrentCelebrationLevel))
			{
				PhantomSample counterLoop = this.GetCounterLoop(iCurrentCelebrationLevel);
				PhantomSample stinger = this.GetStinger(iCurrentCelebrationLevel);
				if (m_pSlotCounterLoop != null && counterLoop != null)
				{
					m_pSlotCounterLoop.Start(counterLoop, stinger, this.GetCounterLoopBeatTime(iCurrentCelebrationLevel));
				}
				return;
			}
			PhantomSample celebrationSample = GetCelebrationSample(iCurrentCelebrationLevel);
			if (celebrationSample != null)
			{
				qc.QueuePlaySound(time, celebrationSample);
				// Clearing both controllers drops any count-up or stinger timing left from an
				// earlier win.
				if (pSprite_BaseCountersController != null)
				{
					pSprite_BaseCountersController.ClearActionsQueue();
					if (pSprite_BaseStingersController != null)
					{
						pSprite_BaseStingersController.ClearActionsQueue();
					}
					// This dummy action lasts the count-up duration and keeps the counter
					// controller busy. StopCreditCounterLoop plays a stinger only while it is
					// still running.
					pSprite_BaseCountersController.QueueDummyAction(time, fCountupDurations[iBangupSampleIndex]);
				}
			}
		}
		protected override void StopWinMeterCelebrations()
		{
			// Clears the award sprites for levels 0 to 9, fades the big-win animation and its
			// sound out over 250 ms, and stops any coin sounds already playing, then lets the base
			// class finish.
			float time = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 10; i++)
			{
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].ClearActionsQueue();
				}
			}
			pSprite_BigWinAnim.ClearActionsQueue();
			pSprite_BigWinAnim.QueueFade(time, pSprite_BigWinAnim.GetFadeLevel(), 0f, 250f);
			pSample_BigWin.SetFadeOut(250f);
			// Clearing the dummy sprite cancels coin sounds queued for later times.
			pSprite_SoundDummy.ClearActionsQueue();
			if (pSample_CoinsNGems != null && pSample_CoinsNGems.IsPlaying())
			{
				pSample_CoinsNGems.Stop();
			}
			if (pSample_Coins != null && pSample_Coins.IsPlaying())
			{
				pSample_Coins.Stop();
			}
			base.StopWinMeterCelebrations();
		}
		protected override void HandleSlotEvent(SlotEvent e)
		{
			SlotEventTypes eventType = e.eventType;
			if (eventType == SlotEventTypes.FINISHED_PAYOUT)
			{
				// The flag covers only the base handler's run and is reset right after, so calls
				// from anywhere else act normally.
				bStopCreditWasCalledByFinishedPayout = true;
			}
			base.HandleSlotEvent(e);
			bStopCreditWasCalledByFinishedPayout = false;
		}
		public override void StopCreditCounterLoop()
		{
			// In the base game, a stop that arrives during a finished-payout event is ignored, and
			// the count-up audio plays out.
			if (!this.m_bDoingFreeSpins && this.bStopCreditWasCalledByFinishedPayout)
			{
				return;
			}
			float time = PhantomUtil.PhantomGetTimeMS();
			if (this.m_pSlotCounterLoop != null)
			{
				this.m_pSlotCounterLoop.Stop();
			}
			if (this.m_bDoingFreeSpins)
			{
				if (this.pSprite_FreeSpinMusicController != null && this.pSprite_FreeSpinCounterController != null)
				{
					this.FadeOutFreeSpinMusicCounter(500f);
					// The stinger is queued 250 ms ahead only if the stinger controller has
					// nothing pending, so repeated stops do not stack stingers.
					if (this.pSample_FreeSpinsStinger != null && this.pSprite_FreeSpinStingerController != null && this.pSprite_FreeSpinStingerController.ActionsComplete())
					{
						this.pSprite_FreeSpinStingerController.QueuePlaySound(time + 250f, this.pSample_FreeSpinsStinger, false);
					}
					return;
				}
			}
			else
			{
				if (this.pSprite_BaseCountersController != null)
				{
					PhantomSample celebrationSample = this.GetCelebrationSample(this.iCurrentCelebrationLevel);
					PhantomSample celebrationStinger = this.GetCelebrationStinger(this.iCurrentCelebrationLevel);
					// The bangup fades out over 150 ms when trailing audio is off or the win meter
					// is still counting; otherwise it plays on.
					if (celebrationSample != null && (!this.playTrailingAudioForBangups || this.m_Accumulator_winAmount.IsAdjusting()))
					{
						this.qc.ClearActionsQueue();
						this.qc.QueueFadeOutSound(time, 150f, celebrationSample, false);
					}
					// A stinger plays only while the count-up dummy action is still running and no
					// stinger is pending. The dummy action queued for the stinger's length blocks
					// a second one.
					if (this.pSprite_BaseStingersController != null && !this.pSprite_BaseCountersController.ActionsComplete() && this.pSprite_BaseStingersController.ActionsComplete() && celebrationStinger != null)
					{
						this.qc.QueuePlaySound(time, celebrationStinger);
						this.pSprite_BaseStingersController.QueueDummyAction(time, celebrationStinger.GetSampleLength());
						return;
					}
				}
			}
		}
		public virtual void AddMainParticleSystemWithAEComp(AnimatingAEComposition pAEComp, int celebrationLevel)
		{
			// Each call replaces the sprite for that level and resets its loop state. The second
			// SetMidPosition call is the one that holds, leaving the anchor at (0.5, 0.485).
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite();
			pMainAreaAward_Sprite[celebrationLevel].CreateFromAnimatingTileMap(pAEComp);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.5f);
			pSprite_ParticleLoopController[celebrationLevel] = new PhantomSprite();
			bIsParticleSystemAnimating[celebrationLevel] = false;
			fParticleSystemDelayDuration[celebrationLevel] = 0f;
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}
		public virtual void AddBigWinAssets(PhantomSprite pSprite_BigWinFromAssetMap)
		{
			// Must be called before HandleMainAreaParticles, StopWinMeterCelebrations,
			// UpdateMainAreaParticleSystems or DrawMainAreaCelebrations, which all use this sprite
			// without a null check.
			pSprite_BigWinAnim = pSprite_BigWinFromAssetMap;
		}
		public virtual void AddBigWinSamples(PhantomSample pSample_LRH_BigWin, PhantomSample pSample_BW_CoinsGems, PhantomSample pSample_BW_Coins)
		{
			// The big-win sample always takes the argument. With a null argument, the
			// coins-and-gems sample keeps a new empty sample and the coins sample keeps its old
			// value.
			pSample_BigWin = new PhantomSample();
			pSample_CoinsNGems = new PhantomSample();
			pSample_BigWin = pSample_LRH_BigWin;
			if (pSample_BW_CoinsGems != null)
			{
				pSample_CoinsNGems = pSample_BW_CoinsGems;
			}
			if (pSample_BW_Coins != null)
			{
				pSample_Coins = pSample_BW_Coins;
			}
		}
		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSamples_Bangup = pBangUps;
		}
		protected override void UpdateMainAreaParticleSystems()
		{
			base.UpdateMainAreaParticleSystems();
			pSprite_SoundDummy.Update();
			pSprite_BigWinAnim.Update();
		}
		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			pSprite_BigWinAnim.Draw();
		}
		public virtual void SetBigWinBooleans(bool bGonnaBW)
		{
			bIsGonnaBigWin = bGonnaBW;
		}
		public virtual void SetRedEnvelopeBooleans(bool bGonnaDoEnvelope)
		{
			bTriggeredRedEnvelope = bGonnaDoEnvelope;
		}
	}
}
