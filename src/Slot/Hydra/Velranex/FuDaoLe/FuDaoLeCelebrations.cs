/*
 * Drives this slot's big-win celebration on top of HydraSlotCelebrations.
 * AddBigWinAssetsForFuDaoLe and AddBigWinSamples must run first to build the nested big-win
 * sprites and samples. HandleMainAreaParticles then queues a long timed sequence, which
 * UpdateMainAreaParticleSystems and DrawMainAreaCelebrations advance each frame until
 * StopWinMeterCelebrations clears it. GetCountupDuration picks iBangupSampleIndex from the win
 * size, and the counter sample, stinger and countup timer all read that index afterward.
 * HandleSlotEvent and StopCreditCounterLoop share a flag that makes the credit-loop stop do
 * nothing while a finished payout is handled outside free spins.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe
{
	internal class FuDaoLeCelebrations : HydraSlotCelebrations
	{
		protected PhantomSample pSample_BigWin;

		protected PhantomSample pSample_CoinsNGems;

		/// <summary>
		/// Nine-entry array that SetBangups replaces wholesale with the caller's array.
		/// </summary>
		protected PhantomSample[] pSamples_Bangup = new PhantomSample[9];

		/// <summary>
		/// Never drawn; its action queue only times the coin-and-gem sounds, so clearing it cancels
		/// every pending one.
		/// </summary>
		protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();

		/// <summary>
		/// Three entries, one per cord composition; AddBigWinAssetsForFuDaoLe indexes this array
		/// and pSprites_BigWinCords 0 to 2 together.
		/// </summary>
		protected PhantomSprite[] pSprites_BWFireWorksParticlesEFX = new PhantomSprite[3];

		protected PhantomSprite[] pSprites_BigWinCords = new PhantomSprite[3];

		protected PhantomSprite pSprite_BigWinAwarded = new PhantomSprite();

		protected PhantomSprite pSprite_BigWinExplosionEFX = new PhantomSprite();

		/// <summary>
		/// Milliseconds between the start of the big-win intro and the first queued award
		/// animation.
		/// </summary>
		protected float iBigWinAnimDelay;

		/// <summary>
		/// True only while base.HandleSlotEvent is processing a FINISHED_PAYOUT event.
		/// </summary>
		private bool bStopCreditWasCalledByFinishedPayout;

		protected bool bIsGonnaBigWin;

		public FuDaoLeCelebrations(bool showingCash) : base(showingCash)
		{
			iBigWinAnimDelay = 7065f;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
		}

		/// <summary>
		/// Does nothing unless an award sprite exists for the current level. Otherwise it fades
		/// every big-win sprite to full over 10 ms, starts them and plays the big-win sample. It
		/// then queues 200 passes of three award-animation starts spaced 2000, 2000 and 5000 ms, so
		/// 9000 ms per pass. From time t the starts land at t+7065, t+9065 and t+11065, then
		/// t+16065 for the next pass, covering about 1.8 million ms; StopWinMeterCelebrations is
		/// what ends it early.
		/// </summary>
		protected override void HandleMainAreaParticles()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
			{
				for (int i = 0; i < pSprites_BWFireWorksParticlesEFX.Length; i++)
				{
					pSprites_BWFireWorksParticlesEFX[i].QueueFade(fTime, pSprites_BWFireWorksParticlesEFX[i].GetFadeLevel(), 1f, 10f);
					pSprites_BWFireWorksParticlesEFX[i].QueueStartAnimation(fTime);
				}
				for (int i = 0; i < pSprites_BigWinCords.Length; i++)
				{
					pSprites_BigWinCords[i].QueueFade(fTime, pSprites_BigWinCords[i].GetFadeLevel(), 1f, 10f);
					pSprites_BigWinCords[i].QueueStartAnimation(fTime);
				}
				pSprite_BigWinExplosionEFX.QueueFade(fTime, pSprite_BigWinExplosionEFX.GetFadeLevel(), 1f, 10f);
				pSprite_BigWinExplosionEFX.QueueStartAnimation(fTime);
				pSprite_BigWinAwarded.QueueFade(fTime, pSprite_BigWinAwarded.GetFadeLevel(), 1f, 10f);
				pSprite_BigWinAwarded.QueueStartAnimation(fTime);
				pSample_BigWin.Play();
				fTime += iBigWinAnimDelay;
				for (int iPass = 0; iPass < 200; iPass++)
				{
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
					// In free spins the animation still repeats, but without the coin-and-gem
					// sound.
					if (!m_bDoingFreeSpins)
					{
						PlayCoinGemSound(fTime, iCurrentCelebrationLevel);
					}
					fTime += 2000f;
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
					if (!m_bDoingFreeSpins)
					{
						PlayCoinGemSound(fTime, iCurrentCelebrationLevel);
					}
					fTime += 2000f;
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);
					if (!m_bDoingFreeSpins)
					{
						PlayCoinGemSound(fTime, iCurrentCelebrationLevel);
					}
					fTime += 5000f;
				}
			}
		}

		/// <summary>
		/// Queues the sound on pSprite_SoundDummy, so it only fires while that sprite is being
		/// updated.
		/// </summary>
		protected virtual void PlayCoinGemSound(float fTime, int iCelebrationLVL)
		{
			if (iCelebrationLVL <= 2)
			{
				pSprite_SoundDummy.QueuePlaySound(fTime, pSample_CoinsNGems);
			}
			else
			{
				pSprite_SoundDummy.QueuePlaySound(fTime, pSample_CoinsNGems);
			}
		}

		/// <summary>
		/// Selects by iBangupSampleIndex, not by the level argument, so the result reflects the
		/// last GetCountupDuration call. Returns null when the array or that entry is missing.
		/// </summary>
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSamples_BaseCounters != null && pSamples_BaseCounters[iBangupSampleIndex] != null)
			{
				return pSamples_BaseCounters[iBangupSampleIndex];
			}
			return null;
		}

		/// <summary>
		/// Converts the win into multiples of the per-line bet, then scans iWinAmounts from the top
		/// for the highest index whose threshold is strictly exceeded; if none is, the index is 0.
		/// With thresholds {0, 10, 50}, a win of 60 lines gives index 2 and a win of exactly 10
		/// lines gives index 0. The index is stored in iBangupSampleIndex, which the sample,
		/// stinger and countup timer read later, so this must run before them.
		/// </summary>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			long lWinInLines = totalWinAmount / GetBetPerLine();
			iBangupSampleIndex = 0;
			for (int i = iWinAmounts.Length - 1; i >= 0; i--)
			{
				if (lWinInLines > iWinAmounts[i])
				{
					iBangupSampleIndex = i;
					break;
				}
			}
			if (iBangupSampleIndex <= 0)
			{
				iBangupSampleIndex = 0;
			}
			else if (iBangupSampleIndex > iWinAmounts.Length - 1)
			{
				iBangupSampleIndex = iWinAmounts.Length - 1;
			}
			return fCountupDurations[iBangupSampleIndex];
		}

		/// <summary>
		/// Uses the same index rule and null result as GetCelebrationSample, but reads the stinger
		/// array.
		/// </summary>
		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			if (pSamples_BaseStingers != null && pSamples_BaseStingers[iBangupSampleIndex] != null)
			{
				return pSamples_BaseStingers[iBangupSampleIndex];
			}
			return null;
		}

		/// <summary>
		/// Three paths: free spins switch to the free-spin counter music, levels with a counter
		/// loop start m_pSlotCounterLoop, and any other level plays the single celebration sample
		/// once. On that last path the counters controller gets a dummy action lasting the countup
		/// duration, which StopCreditCounterLoop checks to tell whether the count was cut short.
		/// The stingers queue is cleared so an earlier stinger does not block a new one.
		/// </summary>
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			if (m_bDoingFreeSpins)
			{
				FadeInFreeSpinMusicCounter(50f);
				FadeOutFreeSpinMusic(500f, (int)GetFreeSpinMusicVolumeDuringCountup());
			}
			else if (IsCounterLoop(iCurrentCelebrationLevel))
			{
				PhantomSample counterLoop = GetCounterLoop(iCurrentCelebrationLevel);
				PhantomSample stinger = GetStinger(iCurrentCelebrationLevel);
				if (m_pSlotCounterLoop != null && counterLoop != null)
				{
					m_pSlotCounterLoop.Start(counterLoop, stinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
				}
			}
			else
			{
				PhantomSample celebrationSample = GetCelebrationSample(iCurrentCelebrationLevel);
				if (celebrationSample != null)
				{
					qc.QueuePlaySound(time, celebrationSample);
					if (pSprite_BaseCountersController != null)
					{
						pSprite_BaseCountersController.ClearActionsQueue();
						if (pSprite_BaseStingersController != null)
						{
							pSprite_BaseStingersController.ClearActionsQueue();
						}
						pSprite_BaseCountersController.QueueDummyAction(time, fCountupDurations[iBangupSampleIndex]);
					}
				}
			}
		}

		/// <summary>
		/// Clears queued award animations on levels 0 to 9 and fades every big-win sprite out over
		/// 250 ms. It also stops and kills the fireworks particles and drops pending coin sounds,
		/// then lets the base class stop its own celebrations.
		/// </summary>
		protected override void StopWinMeterCelebrations()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 10; i++)
			{
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].ClearActionsQueue();
				}
			}
			for (int j = 0; j < pSprites_BWFireWorksParticlesEFX.Length; j++)
			{
				pSprites_BWFireWorksParticlesEFX[j].ClearActionsQueue();
				pSprites_BWFireWorksParticlesEFX[j].QueueFade(time, pSprites_BWFireWorksParticlesEFX[j].GetFadeLevel(), 0f, 250f);
				pSprites_BWFireWorksParticlesEFX[j].QueueStopAnimation(time);
				pSprites_BWFireWorksParticlesEFX[j].QueueKillParticles(time);
			}
			for (int k = 0; k < pSprites_BigWinCords.Length; k++)
			{
				pSprites_BigWinCords[k].ClearActionsQueue();
				pSprites_BigWinCords[k].QueueFade(time, pSprites_BigWinCords[k].GetFadeLevel(), 0f, 250f);
			}
			pSprite_BigWinExplosionEFX.ClearActionsQueue();
			pSprite_BigWinExplosionEFX.QueueFade(time, pSprite_BigWinExplosionEFX.GetFadeLevel(), 0f, 250f);
			pSprite_BigWinAwarded.ClearActionsQueue();
			pSprite_BigWinAwarded.QueueFade(time, pSprite_BigWinAwarded.GetFadeLevel(), 0f, 250f);
			pSample_BigWin.SetFadeOut(250f);
			pSprite_SoundDummy.ClearActionsQueue();
			if (pSample_CoinsNGems.IsPlaying())
			{
				pSample_CoinsNGems.Stop();
			}
			base.StopWinMeterCelebrations();
		}

		/// <summary>
		/// The flag is set only for the duration of base handling, so any StopCreditCounterLoop
		/// call made inside that handling sees it; it is reset afterward whatever the event type.
		/// </summary>
		protected override void HandleSlotEvent(SlotEvent e)
		{
			if (e.eventType == SlotEventTypes.FINISHED_PAYOUT)
			{
				bStopCreditWasCalledByFinishedPayout = true;
			}
			base.HandleSlotEvent(e);
			bStopCreditWasCalledByFinishedPayout = false;
		}

		/// <summary>
		/// Outside free spins this does nothing when reached from FINISHED_PAYOUT handling.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			if (m_bDoingFreeSpins || !bStopCreditWasCalledByFinishedPayout)
			{
				float time = PhantomUtil.PhantomGetTimeMS();
				if (m_pSlotCounterLoop != null)
				{
					m_pSlotCounterLoop.Stop();
				}
				if (m_bDoingFreeSpins)
				{
					if (pSprite_FreeSpinMusicController != null && pSprite_FreeSpinCounterController != null)
					{
						FadeOutFreeSpinMusicCounter(500f);
						if (pSample_FreeSpinsStinger != null && pSprite_FreeSpinStingerController != null && pSprite_FreeSpinStingerController.ActionsComplete())
						{
							pSprite_FreeSpinStingerController.QueuePlaySound(time + 250f, pSample_FreeSpinsStinger, false);
						}
					}
				}
				else if (pSprite_BaseCountersController != null)
				{
					PhantomSample celebrationSample = GetCelebrationSample(iCurrentCelebrationLevel);
					PhantomSample celebrationStinger = GetCelebrationStinger(iCurrentCelebrationLevel);
					// The sample is faded out over 150 ms when trailing bangup audio is off or the
					// win accumulator is still counting, so a completed count can let the sample
					// ring out.
					if (celebrationSample != null && (!playTrailingAudioForBangups || m_Accumulator_winAmount.IsAdjusting()))
					{
						qc.ClearActionsQueue();
						qc.QueueFadeOutSound(time, 150f, celebrationSample, false);
					}
					// The stinger plays only when the countup timer is still running, meaning the
					// count was stopped early, and no stinger is already in progress. The stingers
					// controller then stays busy for the stinger's length, so a second call cannot
					// overlap it.
					if (pSprite_BaseStingersController != null && !pSprite_BaseCountersController.ActionsComplete() && pSprite_BaseStingersController.ActionsComplete() && celebrationStinger != null)
					{
						qc.QueuePlaySound(time, celebrationStinger);
						pSprite_BaseStingersController.QueueDummyAction(time, celebrationStinger.GetSampleLength());
					}
				}
			}
		}

		public virtual void AddMainParticleSystemWithAEComp(AnimatingAEComposition pAEComp, int celebrationLevel)
		{
			// Builds the award sprite and resets the loop controller, animating flag and delay for
			// that level; the later SetMidPosition call leaves the sprite centred at (0.5, 0.485).
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite(pAEComp);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.5f);
			// The loop controller, animating flag and delay are indexed by celebrationLevel, the
			// same slot as the award sprite.
			pSprite_ParticleLoopController[celebrationLevel] = new PhantomSprite();
			bIsParticleSystemAnimating[celebrationLevel] = false;
			fParticleSystemDelayDuration[celebrationLevel] = 0f;
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}

		/// <summary>
		/// Builds nested compositions in order. Each fireworks particle sprite replaces layer 19 of
		/// the matching cord composition, each cord composition becomes a sprite, and the three
		/// cord sprites plus the explosion replace layers 0, 1, 2 and 4 of the awarded composition.
		/// Each array needs at least three entries, and the steps cannot be reordered because each
		/// one embeds the sprites built before it.
		/// </summary>
		public virtual void AddBigWinAssetsForFuDaoLe(AnimatingAEComposition[] pAEComps_BWCords, NewPhantomParticleSystem[] pPartSys_BWFireWorks, NewPhantomParticleSystem pPartSys_BWExplosion, AnimatingAEComposition pAEComp_BWAwarded)
		{
			for (int i = 0; i < pSprites_BWFireWorksParticlesEFX.Length; i++)
			{
				pSprites_BWFireWorksParticlesEFX[i] = new PhantomSprite();
				pSprites_BWFireWorksParticlesEFX[i].CreateFromParticleSystem(pPartSys_BWFireWorks[i]);
			}
			pAEComps_BWCords[0].ReplaceLayerWithPhantomSprite(19, pSprites_BWFireWorksParticlesEFX[0], false);
			pAEComps_BWCords[1].ReplaceLayerWithPhantomSprite(19, pSprites_BWFireWorksParticlesEFX[1], false);
			pAEComps_BWCords[2].ReplaceLayerWithPhantomSprite(19, pSprites_BWFireWorksParticlesEFX[2], false);
			pSprite_BigWinExplosionEFX = new PhantomSprite();
			pSprite_BigWinExplosionEFX.CreateFromParticleSystem(pPartSys_BWExplosion);
			for (int i = 0; i < pSprites_BigWinCords.Length; i++)
			{
				pSprites_BigWinCords[i] = new PhantomSprite();
				pSprites_BigWinCords[i].CreateFromAnimatingTileMap(pAEComps_BWCords[i]);
			}
			pAEComp_BWAwarded.ReplaceLayerWithPhantomSprite(0, pSprites_BigWinCords[0], false);
			pAEComp_BWAwarded.ReplaceLayerWithPhantomSprite(1, pSprites_BigWinCords[1], false);
			pAEComp_BWAwarded.ReplaceLayerWithPhantomSprite(2, pSprites_BigWinCords[2], false);
			pAEComp_BWAwarded.ReplaceLayerWithPhantomSprite(4, pSprite_BigWinExplosionEFX, false);
			pSprite_BigWinAwarded.CreateFromAnimatingTileMap(pAEComp_BWAwarded);
			pSprite_BigWinAwarded.SetMidPosition(0.5f, 0.5f);
		}

		/// <summary>
		/// After this call the fields hold the caller's sample objects.
		/// </summary>
		public virtual void AddBigWinSamples(PhantomSample pSample_LRH_BigWin, PhantomSample pSample_BW_CoinsGems)
		{
			pSample_BigWin = new PhantomSample();
			pSample_CoinsNGems = new PhantomSample();
			pSample_BigWin = pSample_LRH_BigWin;
			pSample_CoinsNGems = pSample_BW_CoinsGems;
		}

		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSamples_Bangup = pBangUps;
		}

		/// <summary>
		/// Only the awarded sprite is updated here because the cords and particle systems sit
		/// inside it as layers; updating the sound dummy is what lets queued coin sounds fire.
		/// </summary>
		protected override void UpdateMainAreaParticleSystems()
		{
			base.UpdateMainAreaParticleSystems();
			pSprite_SoundDummy.Update();
			pSprite_BigWinAwarded.Update();
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			pSprite_BigWinAwarded.Draw();
		}

		public virtual void SetBigWinBooleans(bool bGonnaBW)
		{
			bIsGonnaBigWin = bGonnaBW;
		}
	}
}
