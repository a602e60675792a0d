using UnityEngine;
using System.Collections;

#pragma warning disable 1591

namespace RENNOTIA.Foundation.Slot
{
	//========================================================================================
	// Shared celebrations of the Hydra slot games: counts a payout up on the win meter, picks a
	// celebration level from the win against the bet, starts that level's particles and sounds,
	// and plays the free spins music. Each game's celebrations derive from it and override the
	// hooks below.
	//========================================================================================
	public class HydraSlotCelebrations : HydraSlotCelebrationsManager
	{
		public const int WIN_LEVEL0 = 0;
		public const int WIN_LEVEL1 = 1;
		public const int WIN_LEVEL2 = 2;
		public const int WIN_LEVEL3 = 3;
		public const int WIN_LEVEL4 = 4;
		public const int NUM_CELEBRATION_LEVELS = 10;

		// Index into fThresholds: a win reaching fThresholds[i] times the bet is celebrated at
		// level i (see GetPayoutThreshold).
		protected enum WinThresholdLevel
		{
			THRESHOLD_BASE = 0,
			THRESHOLD_MEDIUM,
			THRESHOLD_HIGH,
			THRESHOLD_MAXIMUM,
		}

		// Celebration levels some games name: a big win is celebrated from level 2 up.
		protected enum CongratsLevel
		{
			BigWin = WIN_LEVEL2,
		}

		// Levels and win meter rects named by other games: a big win is celebrated from level 1
		// up; FREE_SPINS is the index of the free spins win meter rect in pList_CelebrationRects.
		protected enum CelebrationLevel
		{
			BIG_WIN = WIN_LEVEL1,
			FREE_SPINS = 1,
		}

		protected bool m_bShowWinAsCash;
		protected bool m_bShowCelebrations = true;
		protected bool m_bWinMeterCelebrationsActive = true;
		protected bool m_bUsesCounterLoop = true;
		protected bool m_bDoingFreeSpins;

		protected CreditAccumulator m_Accumulator_winAmount;
		protected TORVOVANClassicSlotCounterLoop m_pSlotCounterLoop;

		protected float[] fThresholds = new float[NUM_CELEBRATION_LEVELS - 1];
		protected int iCurrentCelebrationLevel;

		protected int[] iWinAmounts;
		protected bool bClearWinningLineListensToSlotEventSpinStarted;
		// Count-up time (ms) by celebration level: a second per level reached until the game sets
		// its own table (a game may change single levels of this one).
		protected float[] fCountupDurations = { 1000f, 2000f, 3000f, 4000f, 5000f, 6000f, 7000f, 8000f, 9000f, 10000f };

		protected NewPhantomParticleSystem[] pMainAreaParticleSystems = new NewPhantomParticleSystem[NUM_CELEBRATION_LEVELS];
		protected NewPhantomParticleSystem[] pWinMeterParticleSystems = new NewPhantomParticleSystem[NUM_CELEBRATION_LEVELS];
		// Where each level's main area particle system is centred; the screen centre (0.5, 0.5)
		// until a game sets it.
		protected PhantomPoint[] pPoints_MainAreaParticleSystemMid = new PhantomPoint[NUM_CELEBRATION_LEVELS];
		// Per level: whether the main area particle system bursts again while the celebration
		// lasts, the ms from one burst's start to the next, the sample each burst plays, and when
		// the running loop's next burst is due (-1 when no loop runs).
		protected bool[] bMainAreaParticleSystemLoops = new bool[NUM_CELEBRATION_LEVELS];
		protected float[] fMainAreaParticleSystemLoopDelays = new float[NUM_CELEBRATION_LEVELS];
		protected PhantomSample[] pSamples_MainAreaParticleSystemBurst = new PhantomSample[NUM_CELEBRATION_LEVELS];
		protected float[] fMainAreaParticleSystemNextBurstTimes = new float[NUM_CELEBRATION_LEVELS];

		protected PhantomSample[] pSamples_BaseCounters;
		protected PhantomSample[] pSamples_BaseStingers;
		protected PhantomSample[] pSample_Celebrations = new PhantomSample[NUM_CELEBRATION_LEVELS];

		protected PhantomSample pSample_FreeSpinsMusic;
		protected PhantomSample pSample_FreeSpinsCounter;
		protected PhantomSample pSample_FreeSpinsStinger;
		protected float fFreeSpinMusicFadeInDuration = 1000.0f;
		protected float FreeSpinMusicFadeInDuration { get { return fFreeSpinMusicFadeInDuration; } }

		// Timed sound actions: the bang-up of a count (a dummy action spans the count, so a stop
		// before it ends is known), its stinger, and the free spins counter, music and stinger.
		protected PhantomSprite pSprite_BaseCountersController = new PhantomSprite();
		protected PhantomSprite pSprite_BaseStingersController = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinCounterController = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinMusicController = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinStingerController = new PhantomSprite();
		/// <summary>When set, a bangup whose count has finished is left to play out instead of fading.</summary>
		protected bool playTrailingAudioForBangups;
		protected float fBangupFadeOutDuration = 150f;
		// When set, the celebration sample (the bang-up) loops until the count ends.
		protected bool bDoesBangupLoop;
		// The bang-up this class started for the current count, and whether its stinger played.
		protected PhantomSample pSample_CurrentBangup;
		protected bool HasStingerPlayed;
		// Duration (ms) of the current count-up.
		protected float fCurrentCountUpDuration;

		// Per level: a controller whose dummy action spans the wait before the main area award
		// plays again, the sample each repeat plays, that wait (ms; 0 plays it once), and whether
		// the level's award is animating.
		protected PhantomSprite[] pSprite_ParticleLoopController = new PhantomSprite[NUM_CELEBRATION_LEVELS];
		protected PhantomSample[] pSample_ParticleLoopSamples = new PhantomSample[NUM_CELEBRATION_LEVELS];
		protected float[] fParticleSystemDelayDuration = new float[NUM_CELEBRATION_LEVELS];
		protected bool[] bIsParticleSystemAnimating = new bool[NUM_CELEBRATION_LEVELS];

		// Per level: the win type exclamation ("big win" and the like) and the sample it plays.
		protected PhantomSprite[] pWinTypeExclamation_Sprite = new PhantomSprite[NUM_CELEBRATION_LEVELS];
		protected PhantomSample[] samples_WinTypeExclamation = new PhantomSample[NUM_CELEBRATION_LEVELS];

		// Levels whose main area texture was added by AddMainTexture: it fades in with the
		// celebration and out when it stops, pulsing in scale when a sin scale modifier is set.
		protected bool[] bMainAreaTextureFades = new bool[NUM_CELEBRATION_LEVELS];
		protected float fSinScalePeriod;
		protected float fSinScaleMin = 1f;
		protected float fSinScaleMax = 1f;

		// Drives the win amount's fade: SetWinAmountFadeLevel sets it, a queued fade carries it over.
		protected PhantomSprite pSprite_WinAmountControl = new PhantomSprite();

		protected PhantomFont pFont_CelebrationCountup;
		protected PhantomRect pRect_CelebrationCountup;

		// The win meter amount: its font in the base game and in free spins; its rects are
		// pList_CelebrationRects[0] (base game) and [1] (free spins).
		protected PhantomFont pFont_WinAmount;
		protected PhantomFont pFont_FS_WinAmount;
		protected PhantomSprite pSprite_WinAmount;

		protected PhantomSprite[] pMainAreaAward_Sprite = new PhantomSprite[NUM_CELEBRATION_LEVELS];
		protected PhantomSprite[] pSprite_MainAreaTexture = new PhantomSprite[NUM_CELEBRATION_LEVELS];
		protected PhantomRect[] pRect_MainAreaTexture = new PhantomRect[NUM_CELEBRATION_LEVELS];
		protected PhantomSprite pSprite_CelebrationCountup;
		protected PhantomArrayList<PhantomRect> pList_CelebrationRects = new PhantomArrayList<PhantomRect>();

		// Queues the timed sound actions (fades, delayed plays) of the celebrations.
		protected PhantomSprite qc = new PhantomSprite();

		// Which bang-up sample the current count-up plays: set with the duration from the games'
		// win amounts table (by the base or the game's own pick).
		protected int iBangupSampleIndex;

		protected long m_iBetPerLine = 1;
		protected long m_iTotalBetAmount;
		protected long m_iMaxTotalBetAmount;
		// Credits already counted up by DoPrePayCountup; the payout counts up only the rest.
		protected long lPrePayOffset;

		//======================================================
		public HydraSlotCelebrations(bool showingCash)
		{
			m_bShowWinAsCash = showingCash;
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				pPoints_MainAreaParticleSystemMid[iIndex] = new PhantomPoint(0.5f, 0.5f);
				fMainAreaParticleSystemNextBurstTimes[iIndex] = -1.0f;
			}
			m_Accumulator_winAmount = new CreditAccumulator(null);
			m_pSlotCounterLoop = new TORVOVANClassicSlotCounterLoop();
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS * 2; ++iIndex)
			{
				pList_CelebrationRects.Add(new PhantomRect(0f, 0f, 1f, 1f));
			}

			InitVariables();
			AddSlotEventListeners();
		}

		//======================================================
		protected virtual void InitVariables()
		{
			InitThresholdLevels();
		}

		//======================================================
		// Thresholds are multiples of the bet: a win of at least fThresholds[i] times the bet
		// reaches level i + 1.
		protected virtual void InitThresholdLevels()
		{
			for (int iIndex = 0; iIndex < fThresholds.Length; ++iIndex)
			{
				fThresholds[iIndex] = float.MaxValue;
			}
			fThresholds[(int)WinThresholdLevel.THRESHOLD_BASE] = 10;
			fThresholds[(int)WinThresholdLevel.THRESHOLD_MEDIUM] = 25;
			fThresholds[(int)WinThresholdLevel.THRESHOLD_HIGH] = 50;
		}

		//======================================================
		public override void AddSlotEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSlotEvent);
		}

		//======================================================
		public override void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSlotEvent);
		}

		//======================================================
		protected override void HandleSlotEvent(SlotEvent e)
		{
			switch (e.eventType)
			{
				case SlotEventTypes.START_PAYOUTS:
				{
					SlotEventStartPayouts paidEvent = e as SlotEventStartPayouts;
					HandleSlotPaidOut(-1, paidEvent.creditsPaid, paidEvent.creditsBet, (SlotMachineDenominations)paidEvent.denom,
										paidEvent.bDreamWorldOdds, paidEvent.bDoingFreeSpins, paidEvent.bPaidForSpin);
					break;
				}
				case SlotEventTypes.FINISHED_PAYOUT:
				{
					StopCelebrations();
					StopCreditCounterLoop();
					break;
				}
				case SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS:
				{
					SlotEventSetShowCashOrCredits showCashEvent = e as SlotEventSetShowCashOrCredits;
					m_bShowWinAsCash = showCashEvent.bShowingCash;
					break;
				}
				case SlotEventTypes.SPIN_STARTED:
				{
					SlotEventSpinStarted startEvent = e as SlotEventSpinStarted;
					m_iBetPerLine = startEvent.creditsPerLine;
					m_iTotalBetAmount = startEvent.totalBetAmount;
					m_iMaxTotalBetAmount = startEvent.totalMaxBetAmount;
					StopNonCounterLoopSounds();
					if (bClearWinningLineListensToSlotEventSpinStarted)
					{
						ResetWinAmount();
					}
					break;
				}
				case SlotEventTypes.FREE_SPINS_STARTED:
				{
					HandleFreeSpinsStarted(e);
					break;
				}
				case SlotEventTypes.FREE_SPINS_ENDED:
				{
					HandleFreeSpinsEnded(e);
					break;
				}
			}
		}

		//======================================================
		protected virtual void HandleFreeSpinsStarted(SlotEvent e)
		{
			m_bDoingFreeSpins = true;
			PlaceWinAmount(pFont_FS_WinAmount, pList_CelebrationRects[1]);
		}

		//======================================================
		protected virtual void HandleFreeSpinsEnded(SlotEvent e)
		{
			m_bDoingFreeSpins = false;
			PlaceWinAmount(pFont_WinAmount, pList_CelebrationRects[0]);
		}

		//======================================================
		// Puts the win meter amount in the given font (kept when null) centred in the rect.
		protected void PlaceWinAmount(PhantomFont pFont, PhantomRect pRect)
		{
			if (pSprite_WinAmount == null)
			{
				return;
			}
			if (pFont != null)
			{
				pSprite_WinAmount.SetFont(pFont);
			}
			pSprite_WinAmount.SetMidPosition(pRect.Center());
			pSprite_WinAmount.SetDrawWithinWidth(pRect.w);
		}

		//======================================================
		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);

			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			fCurrentCountUpDuration = GetCountupDuration(betAmount, credits - lPrePayOffset);
			AddToAccumulator(credits - lPrePayOffset, fCurrentCountUpDuration, fStartTime);
			lPrePayOffset = 0;

			if (m_bShowCelebrations)
			{
				HandleMainAreaCelebrations();
			}

			PlayPayingOutSound(bDoingFreeSpins);
		}

		//======================================================
		protected virtual void AddToAccumulator(long credits, float fDuration, float fStartTime)
		{
			m_Accumulator_winAmount.Add(credits, fDuration, fStartTime);
		}

		//======================================================
		// Counts an amount up on the win meter before the payout itself (bonus wheels and
		// pick'ems pay this way).
		public virtual void DoPrePayCountup(long credits, float fDuration, float fStartTime)
		{
			lPrePayOffset += credits;
			AddToAccumulator(credits, fDuration, fStartTime);
		}

		//======================================================
		public virtual void AddPickemWinningsToWinMeter(long credits, float fDuration)
		{
			AddToAccumulator(credits, fDuration, PhantomUtil.PhantomGetTimeMS());
		}

		//======================================================
		protected virtual void HandleMainAreaCelebrations()
		{
			HandleMainAreaTextures();
			HandleMainAreaParticles();
		}

		//======================================================
		protected virtual void HandleMainAreaTextures()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			if (iCurrentCelebrationLevel >= 0 && iCurrentCelebrationLevel < NUM_CELEBRATION_LEVELS)
			{
				if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
				{
					pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(fStartTime);
				}

				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation(fStartTime);
					if (bMainAreaTextureFades[iCurrentCelebrationLevel])
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fStartTime, 0f, 1f, 250f);
					}
				}

				if (samples_WinTypeExclamation[iCurrentCelebrationLevel] != null)
				{
					samples_WinTypeExclamation[iCurrentCelebrationLevel].Play();
				}
			}
		}

		//======================================================
		// Starts the win meter particle system of the current celebration level.
		protected virtual void HandleWinMeterCelebrations()
		{
			if (iCurrentCelebrationLevel >= 0 && iCurrentCelebrationLevel < NUM_CELEBRATION_LEVELS
				&& pWinMeterParticleSystems[iCurrentCelebrationLevel] != null)
			{
				pWinMeterParticleSystems[iCurrentCelebrationLevel].Start();
			}
		}

		//======================================================
		protected virtual void HandleMainAreaParticles()
		{
			if (iCurrentCelebrationLevel >= 0 && iCurrentCelebrationLevel < NUM_CELEBRATION_LEVELS
				&& pMainAreaParticleSystems[iCurrentCelebrationLevel] != null)
			{
				StartMainAreaParticleBurst(iCurrentCelebrationLevel, PhantomUtil.PhantomGetTimeMS());
			}

			if (iCurrentCelebrationLevel >= 0 && iCurrentCelebrationLevel < NUM_CELEBRATION_LEVELS
				&& pWinTypeExclamation_Sprite[iCurrentCelebrationLevel] != null)
			{
				pWinTypeExclamation_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			}
		}

		//======================================================
		// Starts one burst of a level's main area particle system with its sample, and when the
		// level loops, sets when the next burst is due.
		protected virtual void StartMainAreaParticleBurst(int iLevel, float fTime)
		{
			pMainAreaParticleSystems[iLevel].Start();
			if (pSamples_MainAreaParticleSystemBurst[iLevel] != null)
			{
				pSamples_MainAreaParticleSystemBurst[iLevel].Play();
			}
			fMainAreaParticleSystemNextBurstTimes[iLevel] = bMainAreaParticleSystemLoops[iLevel] ? fTime + fMainAreaParticleSystemLoopDelays[iLevel] : -1.0f;
		}

		//======================================================
		public override void Update()
		{
			qc.Update();
			pSprite_BaseCountersController.Update();
			pSprite_BaseStingersController.Update();
			pSprite_FreeSpinCounterController.Update();
			pSprite_FreeSpinMusicController.Update();
			pSprite_FreeSpinStingerController.Update();
			UpdateWinAmountControl();
			UpdateMainAreaParticleSystems();
			UpdateParticleLoops();

			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pMainAreaAward_Sprite[iIndex] != null)
				{
					pMainAreaAward_Sprite[iIndex].Update();
				}

				if (pSprite_MainAreaTexture[iIndex] != null)
				{
					pSprite_MainAreaTexture[iIndex].Update();
					if (bMainAreaTextureFades[iIndex] && fSinScalePeriod > 0f)
					{
						float fPhase = 0.5f + 0.5f * Mathf.Sin(2f * Mathf.PI * PhantomUtil.PhantomGetTimeMS() / fSinScalePeriod);
						pSprite_MainAreaTexture[iIndex].SetScale(fSinScaleMin + (fSinScaleMax - fSinScaleMin) * fPhase);
					}
				}

				if (pWinTypeExclamation_Sprite[iIndex] != null)
				{
					pWinTypeExclamation_Sprite[iIndex].Update();
				}
			}

			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.Update();
			}

			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.Update();
			}

			if (m_pSlotCounterLoop != null)
			{
				m_pSlotCounterLoop.Update();
			}

			UpdateFreeSpinMusicFadeOut();
		}

		//======================================================
		protected virtual void UpdateMainAreaParticleSystems()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (fMainAreaParticleSystemNextBurstTimes[iIndex] >= 0.0f && fTime >= fMainAreaParticleSystemNextBurstTimes[iIndex]
					&& pMainAreaParticleSystems[iIndex] != null)
				{
					StartMainAreaParticleBurst(iIndex, fTime);
				}

				if (pMainAreaParticleSystems[iIndex] != null)
				{
					pMainAreaParticleSystems[iIndex].Update(pPoints_MainAreaParticleSystemMid[iIndex].x, pPoints_MainAreaParticleSystemMid[iIndex].y);
				}

				if (pWinMeterParticleSystems[iIndex] != null)
				{
					pWinMeterParticleSystems[iIndex].Update();
				}
			}
		}

		//======================================================
		// While a level's award animates with a loop delay, it plays again (with its particles
		// and sample) each time the controller's wait runs out.
		protected virtual void UpdateParticleLoops()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				PhantomSprite pController = pSprite_ParticleLoopController[iIndex];
				if (pController == null)
				{
					continue;
				}
				pController.Update();
				if (!bIsParticleSystemAnimating[iIndex] || fParticleSystemDelayDuration[iIndex] <= 0f || !pController.ActionsComplete())
				{
					continue;
				}
				if (pMainAreaAward_Sprite[iIndex] != null)
				{
					pMainAreaAward_Sprite[iIndex].QueueStartAnimation(fTime);
				}
				if (pMainAreaParticleSystems[iIndex] != null)
				{
					pMainAreaParticleSystems[iIndex].Start();
				}
				if (pSample_ParticleLoopSamples[iIndex] != null)
				{
					pSample_ParticleLoopSamples[iIndex].Play();
				}
				pController.QueueDummyAction(fTime, fParticleSystemDelayDuration[iIndex]);
			}
		}

		//======================================================
		// A fade queued on the win amount control carries over to the win amount.
		protected void UpdateWinAmountControl()
		{
			pSprite_WinAmountControl.Update();
			if (pSprite_WinAmount != null && !pSprite_WinAmountControl.ActionsComplete())
			{
				pSprite_WinAmount.SetFadeLevel(pSprite_WinAmountControl.GetFadeLevel());
			}
		}

		//======================================================
		public void SetWinAmountFadeLevel(float fLevel)
		{
			pSprite_WinAmountControl.ClearActionsQueue();
			pSprite_WinAmountControl.SetFadeLevel(fLevel);
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.SetFadeLevel(fLevel);
			}
		}

		//======================================================
		public void UpdateAccumulator()
		{
			m_Accumulator_winAmount.Update();
			UpdateWinAmount();
		}

		//======================================================
		// Shows the counted amount; the count itself moves on in UpdateAccumulator.
		protected virtual void UpdateWinAmount()
		{
		}

		//======================================================
		public override void DrawMainAreaCelebrations()
		{
			if (!m_bShowCelebrations)
			{
				return;
			}

			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pSprite_MainAreaTexture[iIndex] != null)
				{
					pSprite_MainAreaTexture[iIndex].Draw();
				}

				if (pMainAreaAward_Sprite[iIndex] != null)
				{
					pMainAreaAward_Sprite[iIndex].Draw();
				}

				if (pWinTypeExclamation_Sprite[iIndex] != null)
				{
					pWinTypeExclamation_Sprite[iIndex].Draw();
				}
			}

			DrawMainAreaParticleSystems();

			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.Draw();
			}
		}

		//======================================================
		protected virtual void DrawMainAreaParticleSystems()
		{
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pMainAreaParticleSystems[iIndex] != null)
				{
					pMainAreaParticleSystems[iIndex].Draw(pPoints_MainAreaParticleSystemMid[iIndex].x, pPoints_MainAreaParticleSystemMid[iIndex].y);
				}
			}
		}

		//======================================================
		public override void DrawWinMeterCelebrations()
		{
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.Draw();
			}

			if (!m_bWinMeterCelebrationsActive)
			{
				return;
			}

			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pWinMeterParticleSystems[iIndex] != null)
				{
					pWinMeterParticleSystems[iIndex].Draw();
				}
			}
		}

		//======================================================
		public virtual void StopCelebrations()
		{
			StopMainAreaCelebrations();
			StopWinMeterCelebrations();
		}

		//======================================================
		protected virtual void StopMainAreaCelebrations()
		{
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pMainAreaParticleSystems[iIndex] != null)
				{
					pMainAreaParticleSystems[iIndex].Stop();
				}
				fMainAreaParticleSystemNextBurstTimes[iIndex] = -1.0f;
				bIsParticleSystemAnimating[iIndex] = false;
				if (pSprite_ParticleLoopController[iIndex] != null)
				{
					pSprite_ParticleLoopController[iIndex].ClearActionsQueue();
				}
				if (bMainAreaTextureFades[iIndex] && pSprite_MainAreaTexture[iIndex] != null)
				{
					pSprite_MainAreaTexture[iIndex].ClearActionsQueue();
					pSprite_MainAreaTexture[iIndex].QueueFade(PhantomUtil.PhantomGetTimeMS(), pSprite_MainAreaTexture[iIndex].GetFadeLevel(), 0f, 250f);
				}
			}
		}

		//======================================================
		protected override void StopWinMeterCelebrations()
		{
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pWinMeterParticleSystems[iIndex] != null)
				{
					pWinMeterParticleSystems[iIndex].Stop();
				}
			}
		}

		//======================================================
		public virtual void StopCreditCounterLoop()
		{
			if (m_pSlotCounterLoop != null)
			{
				m_pSlotCounterLoop.Stop();
			}

			// The bang-up this class started: a looping one ends with the count; a single one
			// stopped before its count ended fades unless trailing audio is wanted, and its
			// stinger plays.
			if (pSample_CurrentBangup != null && pSample_CurrentBangup.IsPlaying())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				bool bStoppedEarly = !pSprite_BaseCountersController.ActionsComplete();
				if (bDoesBangupLoop || (bStoppedEarly && !playTrailingAudioForBangups))
				{
					qc.QueueFadeOutSound(fTime, fBangupFadeOutDuration, pSample_CurrentBangup, false);
				}

				PhantomSample pStinger = GetCelebrationStinger(iCurrentCelebrationLevel);
				if (bStoppedEarly && !HasStingerPlayed && pStinger != null)
				{
					qc.QueuePlaySound(fTime, pStinger);
					HasStingerPlayed = true;
				}
			}
			pSample_CurrentBangup = null;
			pSprite_BaseCountersController.ClearActionsQueue();
		}

		//======================================================
		public virtual void StopNonCounterLoopSounds()
		{
			for (int iIndex = 0; iIndex < NUM_CELEBRATION_LEVELS; ++iIndex)
			{
				if (pSample_Celebrations[iIndex] != null)
				{
					pSample_Celebrations[iIndex].Stop();
				}
			}
		}

		//======================================================
		// During free spins the free spins counter counts the win; otherwise the level decides
		// between a looping bang-up with a stinger and a single celebration sample.
		protected virtual void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			if (m_bDoingFreeSpins && pSample_FreeSpinsCounter != null)
			{
				m_pSlotCounterLoop.Start(pSample_FreeSpinsCounter, pSample_FreeSpinsStinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
			}
			else if (m_bUsesCounterLoop && IsCounterLoop(iCurrentCelebrationLevel))
			{
				PhantomSample counterLoop = GetCounterLoop(iCurrentCelebrationLevel);

				if (counterLoop != null)
				{
					m_pSlotCounterLoop.Start(counterLoop, GetStinger(iCurrentCelebrationLevel), GetCounterLoopBeatTime(iCurrentCelebrationLevel));
				}
			}
			else
			{
				PlayCelebrationSample();
			}
		}

		//======================================================
		protected virtual void PlayCelebrationSample()
		{
			PhantomSample pSample = GetCelebrationSample(iCurrentCelebrationLevel);
			HasStingerPlayed = false;

			if (pSample != null && ShouldPlayCelebrationSample(pSample))
			{
				if (bDoesBangupLoop)
				{
					pSample.Loop();
				}
				else
				{
					pSample.Play();
				}
				pSample_CurrentBangup = pSample;
				pSprite_BaseCountersController.ClearActionsQueue();
				pSprite_BaseCountersController.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fCurrentCountUpDuration);
			}
		}

		//======================================================
		// A looping bang-up that already plays goes on; a single one is stopped so that it
		// starts again.
		protected virtual bool ShouldPlayCelebrationSample(PhantomSample pSample)
		{
			if (!pSample.IsPlaying())
			{
				return true;
			}
			if (bDoesBangupLoop)
			{
				return false;
			}
			pSample.Stop();
			return true;
		}

		//======================================================
		protected virtual PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			return GetSampleAt(pSamples_BaseCounters, iCelebrationLevel);
		}

		//======================================================
		protected virtual PhantomSample GetStinger(int iCelebrationLevel)
		{
			return GetSampleAt(pSamples_BaseStingers, iCelebrationLevel);
		}

		//======================================================
		// The level's bang-up stinger, picked as GetCelebrationSample picks its sample.
		protected virtual PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			return GetSampleAt(pSamples_BaseStingers, iCelebrationLevel);
		}

		//======================================================
		// A level without a celebration sample of its own plays the game's base bang-up.
		protected virtual PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			return GetSampleAt(pSample_Celebrations, iCelebrationLevel) ?? GetSampleAt(pSamples_BaseCounters, iCelebrationLevel);
		}

		//======================================================
		private PhantomSample GetSampleAt(PhantomSample[] pSamples, int iIndex)
		{
			if (pSamples == null || pSamples.Length == 0 || iIndex < 0)
			{
				return null;
			}

			return pSamples[Mathf.Min(iIndex, pSamples.Length - 1)];
		}

		//======================================================
		protected virtual bool IsCounterLoop(int celebrationLevel)
		{
			return GetCounterLoop(celebrationLevel) != null;
		}

		//======================================================
		protected virtual float GetCounterLoopBeatTime(int celebrationLevel)
		{
			return 125;
		}

		//======================================================
		// The win as a multiple of the bet picks the duration (ms) from the table the
		// game set; without one, a second per threshold level reached.
		protected virtual float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			long lMultiplier = totalWinAmount / System.Math.Max(1, betAmount);

			if (fCountupDurations != null && fCountupDurations.Length > 0)
			{
				if (iWinAmounts == null)
				{
					return fCountupDurations[Mathf.Min(GetPayoutThreshold(betAmount, totalWinAmount), fCountupDurations.Length - 1)];
				}

				float fDuration = fCountupDurations[0];
				iBangupSampleIndex = 0;
				for (int iIndex = 0; iIndex < iWinAmounts.Length && iIndex < fCountupDurations.Length; ++iIndex)
				{
					if (lMultiplier >= iWinAmounts[iIndex])
					{
						fDuration = fCountupDurations[iIndex];
						iBangupSampleIndex = iIndex;
					}
				}
				return fDuration;
			}

			return 1000.0f * (GetPayoutThreshold(betAmount, totalWinAmount) + 1);
		}

		//======================================================
		public float GetCountupDurationPublic(long betAmount, long totalWinAmount)
		{
			return GetCountupDuration(betAmount, totalWinAmount);
		}

		//======================================================
		// fThresholds[n] is the win, in total bets, from which level n is celebrated (as the games
		// set it from LEVEL1 up); a level the game leaves unset (0) is never reached.
		protected virtual int GetPayoutThreshold(long betAmount, long winAmount)
		{
			int iLevel = WIN_LEVEL0;
			for (int iIndex = 1; iIndex < fThresholds.Length; ++iIndex)
			{
				if (fThresholds[iIndex] > 0 && winAmount >= fThresholds[iIndex] * System.Math.Max(1, betAmount))
				{
					iLevel = iIndex;
				}
			}
			return iLevel;
		}

		//======================================================
		// The largest total bet, as the last spin reported it.
		protected long GetTotalMaxBet()
		{
			return m_iMaxTotalBetAmount;
		}

		//======================================================
		public int GetCurrentCelebrationLevel()
		{
			return iCurrentCelebrationLevel;
		}

		//======================================================
		public void SetThreshold(int iLevel, float fMultiplier)
		{
			fThresholds[iLevel] = fMultiplier;
		}

		//======================================================
		public void SetWinAmountsAndCountupDurations(int[] iWinLevels, float[] fDurationsInMs)
		{
			iWinAmounts = iWinLevels;
			fCountupDurations = fDurationsInMs;
		}

		//======================================================
		public void SetBetPerLine(long iBetPerLine)
		{
			m_iBetPerLine = iBetPerLine;
		}

		//======================================================
		public void SetShowCelebrations(bool bShow)
		{
			m_bShowCelebrations = bShow;
		}

		//======================================================
		public bool GetShowCelebrations()
		{
			return m_bShowCelebrations;
		}

		//======================================================
		public void SetWinMeterCelebrationsActive(bool bActive)
		{
			m_bWinMeterCelebrationsActive = bActive;
		}

		//======================================================
		public void SetDoesBangupLoop(bool bLoops)
		{
			bDoesBangupLoop = bLoops;
		}

		//======================================================
		public void SetPlayTrailingAudioForBangups(bool bPlay)
		{
			playTrailingAudioForBangups = bPlay;
		}

		//======================================================
		public void SetBangupFadeOutDuration(float fDuration)
		{
			fBangupFadeOutDuration = fDuration;
		}

		//======================================================
		// The sample played as the win type exclamation of a celebration level shows.
		public void SetWinExclamationSample(PhantomSample pSample, int celebrationLevel)
		{
			samples_WinTypeExclamation[celebrationLevel] = pSample;
		}

		//======================================================
		// A texture shown centred in pRect while a celebration of the level runs.
		public virtual void AddMainTexture(PhantomTexture pTexture, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTexture);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect.Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0f);
			bMainAreaTextureFades[celebrationLevel] = true;
		}

		//======================================================
		// The main area textures pulse in scale between fMin and fMax, one pulse per fPeriod ms.
		public void SetSinScaleModifier(float fPeriod, float fMin, float fMax)
		{
			fSinScalePeriod = fPeriod;
			fSinScaleMin = fMin;
			fSinScaleMax = fMax;
		}

		//======================================================
		public void SetUsesCounterloop(bool bUses)
		{
			m_bUsesCounterLoop = bUses;
		}

		//======================================================
		public virtual void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			pMainAreaParticleSystems[celebrationLevel] = pParticle;
			// The level's particles are also its award sprite, which the games that override this
			// place.
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite(pParticle);
		}

		//======================================================
		public virtual void AddMainParticleSystem(NewPhantomParticleSystem pParticle, int celebrationLevel)
		{
			pMainAreaParticleSystems[celebrationLevel] = pParticle;
			// Its award sprite too, as for the old-style particle systems.
			pMainAreaAward_Sprite[celebrationLevel] = new PhantomSprite(pParticle);
		}

		//======================================================
		// Makes a level's main area particle system burst again every fDelay ms (from one start to
		// the next) until the celebrations stop; each burst plays pSample when one is given.
		public virtual void SetMainAreaParticleSystemToLoopWithDelay(int celebrationLevel, bool bLoop, float fDelay, PhantomSample pSample = null)
		{
			bMainAreaParticleSystemLoops[celebrationLevel] = bLoop;
			fMainAreaParticleSystemLoopDelays[celebrationLevel] = fDelay;
			pSamples_MainAreaParticleSystemBurst[celebrationLevel] = pSample;
			// The games that start the level's award themselves loop it through these.
			pSprite_ParticleLoopController[celebrationLevel] = bLoop ? new PhantomSprite() : null;
			fParticleSystemDelayDuration[celebrationLevel] = bLoop ? fDelay : 0f;
			pSample_ParticleLoopSamples[celebrationLevel] = pSample;
		}

		//======================================================
		// Centres the main area particle system of a celebration level on pMid.
		public virtual void SetMainAreaParticleSystemMidPosition(PhantomPoint pMid, int celebrationLevel)
		{
			pPoints_MainAreaParticleSystemMid[celebrationLevel] = pMid;
		}

		//======================================================
		public virtual void AddWinMeterParticleSystem(NewPhantomParticleSystem pParticle, int celebrationLevel)
		{
			pWinMeterParticleSystems[celebrationLevel] = pParticle;
		}

		//======================================================
		public virtual void InitBaseSamples(PhantomSample[] pSamples_Bangups, PhantomSample[] pSamples_Stingers)
		{
			pSamples_BaseCounters = pSamples_Bangups;
			pSamples_BaseStingers = pSamples_Stingers;
		}

		//======================================================
		public void AddCelebrationSample(int iCelebrationLevel, PhantomSample pSample)
		{
			pSample_Celebrations[iCelebrationLevel] = pSample;
		}

		//======================================================
		// The main area's count-up is drawn in this font centred in the rect; it starts hidden, the
		// celebrations fade it in.
		public virtual void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			pFont_CelebrationCountup = pCountupFont;
			pRect_CelebrationCountup = pRect;
			pSprite_CelebrationCountup = new PhantomSprite();
			pSprite_CelebrationCountup.CreateFromText(string.Empty, pCountupFont);
			pSprite_CelebrationCountup.SetMidPosition(pRect.Center());
			pSprite_CelebrationCountup.SetDrawWithinWidth(pRect.w);
			pSprite_CelebrationCountup.SetFadeLevel(0f);
		}

		//======================================================
		// The win meter amount that the accumulator counts up: drawn in pFont_Normal in pRect_Normal
		// in the base game and in pFont_FreeSpins in pRect_FreeSpins during free spins. Without a
		// base-game font (no in-game dashboard) no amount is drawn.
		public virtual void InitWinFonts(PhantomFont pFont_Normal, PhantomFont pFont_FreeSpins, PhantomRect pRect_Normal, PhantomRect pRect_FreeSpins)
		{
			pFont_WinAmount = pFont_Normal;
			pFont_FS_WinAmount = pFont_FreeSpins;
			pList_CelebrationRects[0] = pRect_Normal;
			pList_CelebrationRects[1] = pRect_FreeSpins;
			pSprite_WinAmount = (pFont_Normal != null) ? new PhantomSprite(string.Empty, pFont_Normal) : null;
			PlaceWinAmount(m_bDoingFreeSpins ? pFont_FS_WinAmount : pFont_WinAmount, pList_CelebrationRects[m_bDoingFreeSpins ? 1 : 0]);
			m_Accumulator_winAmount.SetSprite(pSprite_WinAmount);
		}

		//======================================================
		public virtual void InitFreeSpinSamples(PhantomSample pMusic, PhantomSample pCounter, PhantomSample pStinger)
		{
			pSample_FreeSpinsMusic = pMusic;
			pSample_FreeSpinsCounter = pCounter;
			pSample_FreeSpinsStinger = pStinger;
		}

		//======================================================
		public virtual void SetFreeSpinsMusic(PhantomSample pSample_FreeSpinsMusicInput)
		{
			pSample_FreeSpinsMusic = pSample_FreeSpinsMusicInput;
		}

		//======================================================
		// The games change the free-spin stinger as the free spins go on.
		public virtual void SetFreeSpinStinger(PhantomSample pSample)
		{
			pSample_FreeSpinsStinger = pSample;
		}

		//======================================================
		public void SetFreeSpinMusicFadeInDuration(float fDuration)
		{
			fFreeSpinMusicFadeInDuration = fDuration;
		}

		//======================================================
		public virtual void StartFreeSpinMusic()
		{
			if (pSample_FreeSpinsMusic != null && !pSample_FreeSpinsMusic.IsPlaying())
			{
				pSample_FreeSpinsMusic.Loop();
				pSample_FreeSpinsMusic.SetFadeIn(fFreeSpinMusicFadeInDuration);
			}
		}

		//======================================================
		public virtual void StopFreeSpinMusic(float fadeOutDuration)
		{
			if (pSample_FreeSpinsMusic == null)
			{
				return;
			}

			if (fadeOutDuration > 0)
			{
				pSample_FreeSpinsMusic.SetFade(fadeOutDuration, 100, 0);
			}
			else
			{
				pSample_FreeSpinsMusic.Stop();
			}
		}

		//======================================================
		public void FadeInFreeSpinMusic(float fDuration)
		{
			if (pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetFade(fDuration, (int)GetFreeSpinMusicVolumeDuringCountup(), 100);
			}
		}

		//======================================================
		public void FadeOutFreeSpinMusic(float fDuration, int iEndVolume)
		{
			if (pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetFade(fDuration, 100, iEndVolume);
			}
		}

		//======================================================
		// Free spin counter and music
		public void FadeInFreeSpinMusicCounter(float fDuration)
		{
			if (pSample_FreeSpinsCounter == null)
			{
				return;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_FreeSpinCounterController.ClearActionsQueue();
			pSprite_FreeSpinCounterController.QueueFadeInSound(fTime, fDuration, pSample_FreeSpinsCounter, true, 100);
		}

		public void FadeOutFreeSpinMusicCounter(float fDuration)
		{
			if (pSample_FreeSpinsCounter == null)
			{
				return;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_FreeSpinCounterController.ClearActionsQueue();
			pSprite_FreeSpinCounterController.QueueFadeOutSound(fTime, fDuration, pSample_FreeSpinsCounter, false);
		}

		//======================================================
		protected long GetBetPerLine()
		{
			return m_iBetPerLine;
		}

		//======================================================
		public void SetDoingFreeSpins(bool bDoingFreeSpins)
		{
			m_bDoingFreeSpins = bDoingFreeSpins;
		}

		//======================================================
		protected long GetTotalBetAmount()
		{
			return m_iTotalBetAmount;
		}

		//======================================================
		// Volume (0-100) the free spins music ducks to while a win counts up.
		public virtual float GetFreeSpinMusicVolumeDuringCountup()
		{
			return 50;
		}

		//======================================================
		public bool IsWinAmountAdjusting()
		{
			return m_Accumulator_winAmount.IsAdjusting();
		}

		//======================================================
		public long GetCurrentValue()
		{
			return m_Accumulator_winAmount.GetCurrentValue();
		}

		//======================================================
		public virtual long AwardRemainingCredits()
		{
			return m_Accumulator_winAmount.AwardRemainingCredits();
		}

		//======================================================
		// The win shown on the meter is cleared as each spin starts, not left until the next
		// payout replaces it.
		public void SetClearWinningLineListensToSlotEventSpinStarted(bool bListens)
		{
			bClearWinningLineListensToSlotEventSpinStarted = bListens;
		}

		//======================================================
		public virtual void ResetWinAmount()
		{
			m_Accumulator_winAmount.Reset();
		}

		//======================================================
		public void ResetWinOffset()
		{
			lPrePayOffset = 0;
		}

		//======================================================
		// One count-up loop and one stinger for every celebration level.
		public virtual void SetCounterLoopAndStinger(PhantomSample pCounterLoop, PhantomSample pStinger)
		{
			InitBaseSamples(new PhantomSample[] { pCounterLoop }, new PhantomSample[] { pStinger });
		}

		//======================================================
		// The free-spin music's fade waits fDelay ms, then fades from its volume to iEndVolume over
		// fFadeDuration ms, stopping it when done if bStopAfterFade.
		protected float fFreeSpinMusicFadeOutTime = -1.0f;
		protected float fFreeSpinMusicFadeOutDuration;
		protected int iFreeSpinMusicFadeOutVolume;
		protected bool bFreeSpinMusicStopAfterFade;

		public virtual void FadeOutFreeSpinMusicWithDelay(float fDelay, float fFadeDuration, int iEndVolume, bool bStopAfterFade)
		{
			fFreeSpinMusicFadeOutTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
			fFreeSpinMusicFadeOutDuration = fFadeDuration;
			iFreeSpinMusicFadeOutVolume = iEndVolume;
			bFreeSpinMusicStopAfterFade = bStopAfterFade;
		}

		//======================================================
		protected virtual void UpdateFreeSpinMusicFadeOut()
		{
			if (fFreeSpinMusicFadeOutTime < 0.0f || PhantomUtil.PhantomGetTimeMS() < fFreeSpinMusicFadeOutTime)
			{
				return;
			}

			fFreeSpinMusicFadeOutTime = -1.0f;
			if (pSample_FreeSpinsMusic == null || !pSample_FreeSpinsMusic.IsPlaying())
			{
				return;
			}

			if (bFreeSpinMusicStopAfterFade)
			{
				pSample_FreeSpinsMusic.SetFadeOut(fFreeSpinMusicFadeOutDuration);
			}
			else
			{
				pSample_FreeSpinsMusic.SetFade(fFreeSpinMusicFadeOutDuration, pSample_FreeSpinsMusic.GetUnscaledVolume(), iFreeSpinMusicFadeOutVolume);
			}
		}
	}
}
