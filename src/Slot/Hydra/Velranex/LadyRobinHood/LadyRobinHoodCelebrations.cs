/*
 * Runs this slot's win celebrations on top of the shared Hydra celebrations: a big-win or FOAK
 * overlay with its sample, a repeating main-area award animation with coin sounds, and the
 * celebration and stinger sounds around the credit count-up. Setup calls supply the sprites, the
 * samples and the two flags that pick which overlay plays. The override methods then schedule
 * timed actions on PhantomSprite queues, which advance in UpdateMainAreaParticleSystems and render
 * in DrawMainAreaCelebrations. StopWinMeterCelebrations clears those queues, and a flag raised
 * only while a FINISHED_PAYOUT event is handled changes what StopCreditCounterLoop does.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	using RENNOTIA.Foundation.Slot;
	using UnityEngine;

	internal class LadyRobinHoodCelebrations : HydraSlotCelebrations
	{

		/// <summary>
		/// AddBigWinFOAKSamples must assign these before any celebration runs, since
		/// HandleMainAreaParticles and StopWinMeterCelebrations call methods on them directly.
		/// </summary>
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_FOAK;
		protected PhantomSample pSample_Coins;
		protected PhantomSample pSample_CoinsNGems;

		protected PhantomSample[] pSamples_Bangup = new PhantomSample[9];

		protected PhantomSprite pSprite_BigWinTarget = new PhantomSprite();
		protected PhantomSprite pSprite_FOAKSheild = new PhantomSprite();
		protected PhantomSprite pSprite_BigWinBackground = new PhantomSprite();
		/// <summary>
		/// Used here only as a timer for queued coin sounds; its queue advances in
		/// UpdateMainAreaParticleSystems and is cleared in StopWinMeterCelebrations.
		/// </summary>
		protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();
		protected float iBigWinAnimDelay; // 4000 for animation itself, extra 93 for queue dummy at the end.

		/// <summary>
		/// True only while base.HandleSlotEvent runs for a FINISHED_PAYOUT event;
		/// StopCreditCounterLoop reads it to skip its base-game work in that case.
		/// </summary>
		private bool bStopCreditWasCalledByFinishedPayout = false;

		/// <summary>
		/// Set by SetBigWinBooleans. HandleMainAreaParticles and StopWinMeterCelebrations read only
		/// bIsGonnaFOAK, and PlayPayingOutSound reads only bIsGonnaBigWin.
		/// </summary>
		protected bool bIsGonnaBigWin = false;
		protected bool bIsGonnaFOAK = false;

		public LadyRobinHoodCelebrations( bool showingCash ) : base(showingCash) 
		{
			// With the overlay starting at time T, the first award animation and the delayed
			// celebration sound land at T + 4093 ms.
			iBigWinAnimDelay = 4000.0f + 93.0f;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
		}

		#region Overrides



		/// <summary>
		/// Queues the whole award sequence at once rather than frame by frame. Outside free spins
		/// the background fades in over 250 ms, the overlay starts at +250 ms, and everything fades
		/// out 4093 ms after the start, when the award animation begins; in free spins the
		/// animation begins at once. Nothing is queued when the current level has no award sprite.
		/// </summary>
		protected override void HandleMainAreaParticles()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
			{
				if (m_bDoingFreeSpins == false)
				{
					pSprite_BigWinBackground.QueueFade(fTime, pSprite_BigWinBackground.GetFadeLevel(), 1.0f, 250.0f);

					// Only one of the two overlays is shown, chosen by bIsGonnaFOAK; both sit on
					// the same rectangle.
					if (bIsGonnaFOAK == false)
					{
						pSample_BigWin.Play();
						// The 10 ms fade makes the overlay appear almost at once, right after the
						// background has faded in.
						pSprite_BigWinTarget.QueueFade(fTime + 250.0f, pSprite_BigWinTarget.GetFadeLevel(), 1.0f, 10.0f);
						pSprite_BigWinTarget.QueueStartAnimation(fTime + 250.0f);
					}
					else
					{
						pSample_FOAK.Play();
						pSprite_FOAKSheild.QueueFade(fTime + 250.0f, pSprite_FOAKSheild.GetFadeLevel(), 1.0f, 10.0f);
						pSprite_FOAKSheild.QueueStartAnimation(fTime + 250.0f);
					}

					// fTime becomes start + 4093, so the fade-outs and the first award animation
					// follow the overlay.
					fTime += iBigWinAnimDelay;

					pSprite_BigWinBackground.QueueFade(fTime, pSprite_BigWinBackground.GetFadeLevel(), 0.0f, 250.0f);

					if (bIsGonnaFOAK == false)
					{
						pSprite_BigWinTarget.QueueFade(fTime, pSprite_BigWinTarget.GetFadeLevel(), 0.0f, 250.0f);
					}
					else
					{
						pSprite_FOAKSheild.QueueFade(fTime, pSprite_FOAKSheild.GetFadeLevel(), 0.0f, 250.0f);
					}
				}

				// Pre-queues 200 cycles of three animation starts spaced 2000, 2000 and 5000 ms, a
				// 9000 ms cycle and about 30 minutes in all. For example, starting at T+4093 the
				// starts fall at T+4093, T+6093, T+8093, then T+13093. StopWinMeterCelebrations
				// clears this queue.
				for (int i = 0; i < 200; i++)
				{
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);

					// A coin sound is queued with each start, but only outside free spins.
					if (m_bDoingFreeSpins == false)
						PlayCoinGemSound(fTime, iCurrentCelebrationLevel);


					fTime = fTime + 2000.0f;
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);

					if (m_bDoingFreeSpins == false)
						PlayCoinGemSound(fTime, iCurrentCelebrationLevel);


					fTime = fTime + 2000.0f;
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fTime);

					if (m_bDoingFreeSpins == false)
						PlayCoinGemSound(fTime, iCurrentCelebrationLevel);


					fTime = fTime + 5000.0f;
				}
			}
		}

		/// <summary>
		/// Levels up to 2 get the coins sample and levels 3 and up get the coins-and-gems sample;
		/// the two conditions cover every int, so one sound is always queued.
		/// </summary>
		protected virtual void PlayCoinGemSound(float fTime, int iCelebrationLVL)
		{
			if (iCelebrationLVL <= 2)
			{
				pSprite_SoundDummy.QueuePlaySound(fTime, pSample_Coins);
			}
			else if (iCelebrationLVL >= 3)
			{
				pSprite_SoundDummy.QueuePlaySound(fTime, pSample_CoinsNGems);
			}
		}

		/// <summary>
		/// The parameter hides the field of the same name, so the branches use the caller's value.
		/// Free spins only adjust the free-spin music, and a level with a counter loop starts that
		/// loop and its stinger at once. Otherwise the celebration sample is queued on qc, 4093 ms
		/// later when a big win is flagged so that it follows the overlay.
		/// </summary>
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (bIsGonnaBigWin == true && m_bDoingFreeSpins == false)
				fTime += iBigWinAnimDelay;

			if (m_bDoingFreeSpins)
			{
				FadeInFreeSpinMusicCounter(50.0f);
				FadeOutFreeSpinMusic(500.0f, (int)GetFreeSpinMusicVolumeDuringCountup());
			}
			else if (IsCounterLoop( iCurrentCelebrationLevel ) == true)
			{
				PhantomSample sample = GetCounterLoop(iCurrentCelebrationLevel);
				PhantomSample stinger = GetStinger(iCurrentCelebrationLevel);
				if (m_pSlotCounterLoop != null && sample != null)
					m_pSlotCounterLoop.Start(sample, stinger, GetCounterLoopBeatTime( iCurrentCelebrationLevel ));
			}
			else
			{
				PhantomSample celebration_sample = GetCelebrationSample(iCurrentCelebrationLevel);
				if (celebration_sample != null)
				{
					qc.QueuePlaySound(fTime, celebration_sample);

					// The dummy action, as long as the count-up, keeps the counters controller
					// busy for that time; StopCreditCounterLoop plays a stinger only while it is
					// still busy.
					if (pSprite_BaseCountersController != null)
					{
					    pSprite_BaseCountersController.ClearActionsQueue();
					    if ( pSprite_BaseStingersController != null )
					        pSprite_BaseStingersController.ClearActionsQueue();                    
						pSprite_BaseCountersController.QueueDummyAction(fTime, fCountupDurations[iBangupSampleIndex]);
					}
				}
			}
		}

		/// <summary>
		/// Cancels everything HandleMainAreaParticles and PlayCoinGemSound queued, fades the
		/// overlays and the background out over 250 ms, fades the overlay sample, stops coin
		/// samples already playing, then lets the base stop its own celebrations.
		/// </summary>
		protected override void StopWinMeterCelebrations()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			// Remove all the Queued up celebrations.
			for (int i = 0; i < 10; i++)
			{
				// Assumes pMainAreaAward_Sprite has at least ten slots.
				if (pMainAreaAward_Sprite[i] != null)
					pMainAreaAward_Sprite[i].ClearActionsQueue();
			}

			pSprite_BigWinBackground.ClearActionsQueue();
			pSprite_BigWinTarget.ClearActionsQueue();
			pSprite_FOAKSheild.ClearActionsQueue();

			// These fades are queued after the clears so they are the only actions left; starting
			// from GetFadeLevel avoids a jump if a sprite was mid-fade.
			pSprite_BigWinBackground.QueueFade(fTime, pSprite_BigWinBackground.GetFadeLevel(), 0.0f, 250.0f);
			pSprite_BigWinTarget.QueueFade(fTime, pSprite_BigWinTarget.GetFadeLevel(), 0.0f, 250.0f);
			pSprite_FOAKSheild.QueueFade(fTime, pSprite_FOAKSheild.GetFadeLevel(), 0.0f, 250.0f);



			if (bIsGonnaFOAK == true)
			{
				pSample_FOAK.SetFadeOut(250.0f);
			}
			else
			{
				pSample_BigWin.SetFadeOut(250.0f);
			}


			// Clearing the queue stops future coin sounds, and the Stop calls end the ones already
			// playing.
			pSprite_SoundDummy.ClearActionsQueue();

			if (pSample_Coins.IsPlaying())
				pSample_Coins.Stop();

			if (pSample_CoinsNGems.IsPlaying())
				pSample_CoinsNGems.Stop();

			base.StopWinMeterCelebrations();
		}


		/// <summary>
		/// A way of listening for slot events.
		/// </summary>
		protected override void HandleSlotEvent(SlotEvent e)
		{
			// The flag is raised before the base handles the event and lowered right after, so
			// only StopCreditCounterLoop calls made during base handling of FINISHED_PAYOUT see it
			// set.
			switch (e.eventType)
			{
				case SlotEventTypes.FINISHED_PAYOUT:
				{
					bStopCreditWasCalledByFinishedPayout = true;
					break;
				}
				default:
				{
					break;
				}
			}

			base.HandleSlotEvent(e);
			bStopCreditWasCalledByFinishedPayout = false;
		}

		public override void StopCreditCounterLoop()
		{
			// Outside free spins nothing happens while the FINISHED_PAYOUT flag is set; otherwise
			// the counter loop stops and the free-spin or base-game sounds are handled.
			if (m_bDoingFreeSpins || !bStopCreditWasCalledByFinishedPayout)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();

				if (m_pSlotCounterLoop != null)
					m_pSlotCounterLoop.Stop();

				if (m_bDoingFreeSpins)
				{
					if (pSprite_FreeSpinMusicController != null && pSprite_FreeSpinCounterController != null)
					{
						FadeOutFreeSpinMusicCounter(500);
						if (pSample_FreeSpinsStinger != null)
						{
							if (pSprite_FreeSpinStingerController != null)
							{
								// The free-spin stinger is queued 250 ms ahead only when the
								// stinger controller is idle, so repeated calls don't stack it.
								if (pSprite_FreeSpinStingerController.ActionsComplete())
								{
									pSprite_FreeSpinStingerController.QueuePlaySound(fTime + 250.0f, pSample_FreeSpinsStinger, false);
								}
							}
						}
					}
				}
				else
				{
					if (pSprite_BaseCountersController != null)
					{
						PhantomSample pCelebrationSample = GetCelebrationSample(iCurrentCelebrationLevel);

						if (pCelebrationSample != null)
						{
							// The running celebration sound is cut with a 150 ms fade unless
							// trailing bangup audio is on and the win accumulator has already
							// stopped adjusting.
							if (!playTrailingAudioForBangups || m_Accumulator_winAmount.IsAdjusting())
							{
								qc.ClearActionsQueue();
								qc.QueueFadeOutSound(fTime, 150, pCelebrationSample, false); // Fade out the running celb sound (from the running winmeter)
							}

						}
						PhantomSample pCelebrationStingerSample = GetCelebrationStinger(iCurrentCelebrationLevel);

						// The stinger plays only while the counters controller still holds the
						// count-up dummy from PlayPayingOutSound and no stinger is in progress. A
						// dummy action as long as the stinger then marks the stinger controller
						// busy.
						if (pSprite_BaseStingersController != null && 
							pSprite_BaseCountersController.ActionsComplete() == false 
							&& pSprite_BaseStingersController.ActionsComplete() == true && 
							pCelebrationStingerSample != null)
						{
							qc.QueuePlaySound(fTime, pCelebrationStingerSample);
							pSprite_BaseStingersController.QueueDummyAction(fTime, pCelebrationStingerSample.GetSampleLength());
						}
					}
				}
			}
		}

		#endregion



		#region Custom Methods

		/// <summary>
		/// Registers the award animation for one level and resets that level's particle loop state.
		/// The second SetMidPosition call overrides the first, which leaves the sprite at (0.5,
		/// 0.485).
		/// </summary>
		public virtual void AddMainParticleSystemWithAEComp(AnimatingAEComposition pAEComp, int celebrationLevel)
		{
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite((AnimatingTileMap)pAEComp);
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.5f);
            pSprite_ParticleLoopController[celebrationLevel] = new PhantomSprite();
            bIsParticleSystemAnimating[celebrationLevel] = false;
            fParticleSystemDelayDuration[celebrationLevel] = 0;
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}

		public virtual void AddBigWinAssetsForLadyRobinHood(PhantomTexture pTexture_BigWinBG, AnimatingAEComposition pAEC_BigWin, AnimatingAEComposition pAEC_FOAK,
			PhantomRect pRect_BigWinBG, PhantomRect pRect_BigWin)
		{
			// All three sprites start fully transparent until HandleMainAreaParticles fades them
			// in; the target and the shield share the centre of pRect_BigWin.
			pSprite_BigWinBackground.CreateFromPhantomTexture(pTexture_BigWinBG);
			pSprite_BigWinBackground.SetFadeLevel(0.0f);
			pSprite_BigWinBackground.SetScale(2.0f);
			pSprite_BigWinBackground.SetMidPosition(pRect_BigWinBG.Center());

			pSprite_BigWinTarget.CreateFromAnimatingTileMap(pAEC_BigWin);
			pSprite_BigWinTarget.SetFadeLevel(0.0f);
			pSprite_BigWinTarget.SetMidPosition(pRect_BigWin.Center());

			pSprite_FOAKSheild.CreateFromAnimatingTileMap(pAEC_FOAK);
			pSprite_FOAKSheild.SetFadeLevel(0.0f);
			pSprite_FOAKSheild.SetMidPosition(pRect_BigWin.Center());
		}

		/// <summary>
		/// The FOAK sample comes first in the argument list, then the big-win sample. The new
		/// PhantomSample objects are replaced at once by the caller's references, so these fields
		/// share the caller's instances.
		/// </summary>
		public virtual void AddBigWinFOAKSamples(PhantomSample pSample_LRH_FOAK, PhantomSample pSample_LRH_BigWin, PhantomSample pSample_BW_Coins, PhantomSample pSample_BW_CoinsGems)
		{
			pSample_BigWin = new PhantomSample();
			pSample_FOAK = new PhantomSample();
			pSample_Coins = new PhantomSample();
			pSample_CoinsNGems = new PhantomSample();

			pSample_BigWin = pSample_LRH_BigWin;
			pSample_FOAK = pSample_LRH_FOAK;
			pSample_Coins = pSample_BW_Coins;
			pSample_CoinsNGems = pSample_BW_CoinsGems;
		}

		/// <summary>
		/// Stores the caller's array itself, replacing the nine-slot default.
		/// </summary>
		public void SetBangups(PhantomSample[] pBangUps)
		{
			this.pSamples_Bangup = pBangUps;
		}

		#endregion

		protected override void UpdateMainAreaParticleSystems()
		{
			base.UpdateMainAreaParticleSystems();
			
			// The queued fades, animation starts and sounds scheduled above advance through these
			// Update calls.
			pSprite_SoundDummy.Update();
			
			pSprite_BigWinBackground.Update();
			pSprite_BigWinTarget.Update();
			pSprite_FOAKSheild.Update();
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			
			// Drawn after the base celebrations, with the background first, so the overlays appear
			// above it.
			pSprite_BigWinBackground.Draw();
			pSprite_BigWinTarget.Draw();
			pSprite_FOAKSheild.Draw();
		}

		/// <summary>
		/// Call this before the payout celebration starts, because HandleMainAreaParticles and
		/// PlayPayingOutSound read these flags when they queue their actions.
		/// </summary>
		public virtual void SetBigWinBooleans(bool bGonnaBW, bool bGonnaFOAK)
		{
			bIsGonnaBigWin = bGonnaBW;
			bIsGonnaFOAK = bGonnaFOAK;
		}
	}
}
