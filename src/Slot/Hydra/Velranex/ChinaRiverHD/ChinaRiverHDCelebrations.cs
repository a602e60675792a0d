/*
 * Customises win celebrations for this game with three parts: per-level main-area animations with
 * an optional predicate and start/stop hooks, a repeating award animation, and count-up timing
 * chosen from the win-to-bet ratio. Arrays of ten are indexed by celebration level, filled through
 * the Add methods, and read at iCurrentCelebrationLevel when the base class drives
 * HandleMainAreaCelebrations and the stop methods. GetCountupDuration also stores
 * iBangupSampleIndex. GetCelebrationSample and the counter loop read that index afterwards, so
 * GetCountupDuration must run before them.
 */
using System.Runtime.CompilerServices;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	internal class ChinaRiverHDCelebrations : HydraSlotCelebrations
	{
		public delegate bool MainAreaPredicateDelegate(int iCelebLevel);

		public delegate void MainAreaAnimStartDelegate(int iCelebLevel, float fAnimDuration);

		public delegate void MainAreaAnimStopDelegate(int iCelebLevel);

		protected PhantomSample[] pSamples_Bangup = new PhantomSample[9];

		protected PhantomSample[] pMainAreaAward_Sample = new PhantomSample[10];

		protected PhantomSprite[] pSprite_MainAreaAnim = new PhantomSprite[10];

		protected MainAreaPredicateDelegate[] pPredicate_MainAreaAnim = new MainAreaPredicateDelegate[10];

		protected MainAreaAnimStartDelegate[] pCallback_MainAreaAnimStart = new MainAreaAnimStartDelegate[10];

		protected MainAreaAnimStopDelegate[] pCallback_MainAreaAnimStop = new MainAreaAnimStopDelegate[10];

		public ChinaRiverHDCelebrations(bool showingCash)
			: base(showingCash)
		{
			SetUsesCounterloop(false);
		}

		public override void Update()
		{
			base.Update();
			// Every non-null level sprite is updated, whether visible or not.
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_MainAreaAnim[i] != null)
				{
					pSprite_MainAreaAnim[i].Update();
				}
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_MainAreaAnim[i] != null)
				{
					pSprite_MainAreaAnim[i].Draw();
				}
			}
			// Level animations are drawn before the base celebrations, so the base drawing lands
			// on top.
			base.DrawMainAreaCelebrations();
		}

		public void AddMainSample(PhantomSample pSample, int iCelebLevel)
		{
			pMainAreaAward_Sample[iCelebLevel] = pSample;
		}

		/// <summary>
		/// iCelebLevel must be 0 to 9. The sprite starts hidden and is shown only when
		/// HandleMainAreaAnims queues it visible.
		/// </summary>
		public void AddMainAreaAnimatingAECompSprite(AnimatingTileMap pAnim, PhantomPoint pPoint_MidPos, int iCelebLevel)
		{
			pSprite_MainAreaAnim[iCelebLevel] = new PhantomSprite();
			pSprite_MainAreaAnim[iCelebLevel].CreateFromAnimatingTileMap(pAnim);
			pSprite_MainAreaAnim[iCelebLevel].SetMidPosition(pPoint_MidPos);
			pSprite_MainAreaAnim[iCelebLevel].SetVisible(false);
		}

		public void AddMainAreaPredicate(MainAreaPredicateDelegate fPredicate, int iCelebLevel)
		{
			pPredicate_MainAreaAnim[iCelebLevel] = fPredicate;
		}

		public void AddMainAreaCallbacks(MainAreaAnimStartDelegate fStartCallback, MainAreaAnimStopDelegate fStopCallback, int iCelebLevel)
		{
			pCallback_MainAreaAnimStart[iCelebLevel] = fStartCallback;
			pCallback_MainAreaAnimStop[iCelebLevel] = fStopCallback;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
			// Win-multiple thresholds are paired by index with count-up durations. The last
			// threshold is so large that index 9, with duration 0, is reached only by an enormous
			// multiple.
			iWinAmounts = new int[10] { 0, 1, 2, 5, 7, 9, 10, 25, 50, 99999999 };
			fCountupDurations = new float[10] { 3200f, 4750f, 4900f, 7500f, 12250f, 28700f, 37500f, 85800f, 167800f, 0f };
		}

		protected override void InitThresholdLevels()
		{
			fThresholds[1] = 10f;
			fThresholds[2] = 20f;
			fThresholds[3] = 30f;
			fThresholds[4] = 1000000f;
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// Ignores the level and uses iBangupSampleIndex from the last GetCountupDuration call.
			// Returns null if the base counters array or that entry is missing.
			if (pSamples_BaseCounters != null && pSamples_BaseCounters[iBangupSampleIndex] != null)
			{
				return pSamples_BaseCounters[iBangupSampleIndex];
			}
			return null;
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			// This is integer division, so bet 100 and win 650 give 6. betAmount must be non-zero.
			long winMultiple = totalWinAmount / betAmount;
			iBangupSampleIndex = 0;
			// Scans from the top for the highest threshold the multiple strictly exceeds. A
			// multiple of 6 first passes 5 at index 3, so 7500 is returned. A multiple of 1 passes
			// only 0, giving index 1 and 4750. A zero win matches nothing, keeps index 0 and gives
			// 3200.
			for (int i = iWinAmounts.Length - 1; i >= 0; i--)
			{
				if (winMultiple > iWinAmounts[i])
				{
					iBangupSampleIndex = i;
					break;
				}
			}
			if (iBangupSampleIndex < 0)
			{
				iBangupSampleIndex = 0;
			}
			else if (iBangupSampleIndex > iWinAmounts.Length - 1)
			{
				iBangupSampleIndex = iWinAmounts.Length - 1;
			}
			return fCountupDurations[iBangupSampleIndex];
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();
			HandleMainAreaAnims();
		}

		protected override void HandleMainAreaParticles()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The award sprite comes from the base pMainAreaAward_Sprite. The sample is optional
			// and is paired with each start only when set.
			PhantomSprite phantomSprite = pMainAreaAward_Sprite[iCurrentCelebrationLevel];
			PhantomSample phantomSample = pMainAreaAward_Sample[iCurrentCelebrationLevel];
			if (phantomSprite == null)
			{
				return;
			}
			// Queues 200 cycles, each with three starts at +0, +2000 and +4000 and a length of
			// 9000. That makes 600 starts spanning 1,800,000 from now. StopWinMeterCelebrations
			// clears this queue.
			for (int i = 0; i < 200; i++)
			{
				phantomSprite.QueueStartAnimation(fTime);
				if (phantomSample != null)
				{
					phantomSprite.QueuePlaySound(fTime, phantomSample);
				}
				fTime += 2000f;
				phantomSprite.QueueStartAnimation(fTime);
				if (phantomSample != null)
				{
					phantomSprite.QueuePlaySound(fTime, phantomSample);
				}
				fTime += 2000f;
				phantomSprite.QueueStartAnimation(fTime);
				if (phantomSample != null)
				{
					phantomSprite.QueuePlaySound(fTime, phantomSample);
				}
				fTime += 5000f;
			}
		}

		protected void HandleMainAreaAnims()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The level animation plays only if a sprite exists for the current level and either
			// no predicate is set or the predicate returns true for that level.
			if (pSprite_MainAreaAnim[iCurrentCelebrationLevel] != null && (pPredicate_MainAreaAnim[iCurrentCelebrationLevel] == null || pPredicate_MainAreaAnim[iCurrentCelebrationLevel](iCurrentCelebrationLevel)))
			{
				float fAnimDuration = TurnOnMainAreaAnim(fTime, pSprite_MainAreaAnim[iCurrentCelebrationLevel]);
				if (pCallback_MainAreaAnimStart[iCurrentCelebrationLevel] != null)
				{
					// The start callback receives the duration TurnOnMainAreaAnim returned.
					pCallback_MainAreaAnimStart[iCurrentCelebrationLevel](iCurrentCelebrationLevel, fAnimDuration);
				}
			}
		}

		protected override void StopWinMeterCelebrations()
		{
			base.StopWinMeterCelebrations();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Drops every queued award start left by HandleMainAreaParticles and queues a stop for
			// each level's award sprite.
			for (int i = 0; i < 10; i++)
			{
				if (pMainAreaAward_Sprite[i] != null)
				{
					pMainAreaAward_Sprite[i].ClearActionsQueue();
					pMainAreaAward_Sprite[i].QueueStopAnimation(fTime);
				}
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 10; i++)
			{
				// TurnOffMainAreaAnim succeeds only on sprites whose queued actions are done. For
				// each sprite that succeeds, the stop callback registered for
				// iCurrentCelebrationLevel is invoked.
				if (pSprite_MainAreaAnim[i] != null && TurnOffMainAreaAnim(fTime, pSprite_MainAreaAnim[i]) && pCallback_MainAreaAnimStop[iCurrentCelebrationLevel] != null)
				{
					pCallback_MainAreaAnimStop[iCurrentCelebrationLevel](iCurrentCelebrationLevel);
				}
			}
		}

		protected float TurnOnMainAreaAnim(float fTime, PhantomSprite pMainAreaAnim)
		{
			// With no tile map the duration stays 0, so show and hide are queued at the same time.
			float fDuration = 0f;
			pMainAreaAnim.QueueVisible(fTime, visible: true);
			pMainAreaAnim.QueueStartAnimation(fTime);
			if (pMainAreaAnim.GetAnimatingTileMap() != null)
			{
				fDuration = pMainAreaAnim.GetAnimatingTileMap().GetAnimationDuration();
			}
			fTime += fDuration;
			pMainAreaAnim.QueueVisible(fTime, visible: false);
			return fDuration;
		}

		protected bool TurnOffMainAreaAnim(float fTime, PhantomSprite pMainAreaAnim)
		{
			bool result = false;
			// A sprite still running queued actions is left alone, and false is returned.
			if (pMainAreaAnim.ActionsComplete())
			{
				pMainAreaAnim.ClearActionsQueue();
				pMainAreaAnim.QueueStopAnimation(fTime);
				pMainAreaAnim.QueueVisible(fTime, visible: false);
				result = true;
			}
			return result;
		}

		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			// There is no counter loop during free spins, which also sends GetCounterLoopBeatTime
			// to its default of 125.
			if (m_bDoingFreeSpins)
			{
				return null;
			}
			return GetCelebrationSample(iCelebrationLevel);
		}

		protected override float GetCounterLoopBeatTime(int iCelebrationLevel)
		{
			PhantomSample counterLoop = GetCounterLoop(iCelebrationLevel);
			if (counterLoop != null)
			{
				// The beat is the loop length minus 150, so a 1000 sample gives 850.
				float beatTime = counterLoop.GetSampleLength() - 150f;
				return beatTime;
			}
			return 125f;
		}
	}
}
