/*
 * Sets up the win celebrations for this game. These are count-up tiers, per-level pay sounds,
 * looping coin particle systems and a three-part big-win animation of intro, cycle and outro.
 * HandleFreeSpinsEnded arms the big-win animation by raising fBigWinAECompFadeLevel when the
 * free-spin payout reaches threshold level 3. The next PlayPayingOutSound then schedules the
 * sequence at that opacity and resets the level. Update and DrawMainAreaCelebrations must be
 * called each frame for the queued actions to advance and render. Free-spin music is started after
 * a settable delay through a sprite used only as a timer.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
	public class QuickHitsWRFGFSlotCelebrations : HydraSlotCelebrations
	{
		private QuickHitsWRFGFAssetMap pAssetMap;
		private PhantomSample coinSplashSound;
		private PhantomSample coinAndGemSplashSound;
		/// <summary>
		/// Opacity for the big-win sequence: 1 after a qualifying free-spin payout, otherwise 0, so
		/// the sequence plays unseen.
		/// </summary>
		private float fBigWinAECompFadeLevel;
		/// <summary>
		/// Never drawn; its action queue only schedules the free-spin music and counter fade-in.
		/// </summary>
		private PhantomSprite freeSpinMusicTimer;
		private PhantomSprite pSprite_BigWinAECompIntro = new PhantomSprite();
		private PhantomSprite pSprite_BigWinAECompLoop = new PhantomSprite();
		private PhantomSprite pSprite_BigWinAECompOutro = new PhantomSprite();
		private PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);
		private PhantomSprite coinSoundSprite = new PhantomSprite();
		private PhantomSprite coinGemSoundSprite = new PhantomSprite();
		private PhantomSprite bigWinParticleSprite = new PhantomSprite();
		/// <summary>
		/// Milliseconds added to the current time before the queued free-spin music starts.
		/// </summary>
		public float FreeSpinMusicDelay
		{
			get;
			set;
		}
		public QuickHitsWRFGFSlotCelebrations(bool showingCash, HydraVelranexAssetMap assetMap_Velranex, QuickHitsWRFGFAssetMap assetMap_QuickHits) : base(showingCash)
		{
			pAssetMap = assetMap_QuickHits;
			// Count-up durations paired index by index with the nine win thresholds below, both
			// passed to SetWinAmountsAndCountupDurations.
			float[] array = new float[]
			{
				1253f,
				2096f,
				3253f,
				5031f,
				10065f,
				26841f,
				33560f,
				80571f,
				161113f
			};
			int[] thresholds = new int[]
			{
				0,
				25,
				41,
				97,
				161,
				241,
				520,
				1250,
				10000000
			};
			base.SetWinAmountsAndCountupDurations(thresholds, array);
			base.SetPlayTrailingAudioForBangups(true);
			base.SetThreshold(0, 0f);
			base.SetThreshold(1, 10f);
			base.SetThreshold(2, 20f);
			base.SetThreshold(3, 30f);
			PhantomSample[] initWinSamples = new PhantomSample[]
			{
				assetMap_QuickHits.pSamples_Pays[0],
				assetMap_QuickHits.pSamples_Pays[1],
				assetMap_QuickHits.pSamples_Pays[2],
				assetMap_QuickHits.pSamples_Pays[3],
				assetMap_QuickHits.pSamples_Pays[4],
				assetMap_QuickHits.pSamples_Pays[5],
				assetMap_QuickHits.pSamples_Pays[6],
				assetMap_QuickHits.pSamples_Pays[7],
				assetMap_QuickHits.pSamples_Pays[8]
			};
			base.InitBaseSamples(initWinSamples, null);
			base.SetBangupFadeOutDuration(500f);
			this.coinSplashSound = assetMap_QuickHits.pSample_Set3_Coins;
			this.coinAndGemSplashSound = assetMap_QuickHits.pSample_Set3_CoinsAndGems;
			// Celebration levels 1 and 2 loop the coin particles, and level 3 loops coins and
			// gems. Each repeats with a 3000 delay and its splash sound.
			base.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 1);
			base.SetMainAreaParticleSystemToLoopWithDelay(1, true, 3000f, this.coinSplashSound);
			base.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 2);
			base.SetMainAreaParticleSystemToLoopWithDelay(2, true, 3000f, this.coinSplashSound);
			base.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoinsAndGems, 3);
			base.SetMainAreaParticleSystemToLoopWithDelay(3, true, 3000f, this.coinAndGemSplashSound);
			// The three big-win sprites start invisible at the screen centre. PlayPayingOutSound
			// queues fades that reveal them.
			this.pSprite_BigWinAECompIntro.CreateFromAnimatingTileMap(assetMap_QuickHits.pAEComp_TransitionandCelebrationScreens_BigWinIn_AECompData);
			this.pSprite_BigWinAECompIntro.SetFadeLevel(0f);
			this.pSprite_BigWinAECompIntro.SetMidPosition(this.pPoint_WorldMid);
			this.pSprite_BigWinAECompLoop.CreateFromAnimatingTileMap(assetMap_QuickHits.pAEComp_TransitionandCelebrationScreens_BigWinCycle_AECompData);
			this.pSprite_BigWinAECompLoop.SetFadeLevel(0f);
			this.pSprite_BigWinAECompLoop.SetMidPosition(this.pPoint_WorldMid);
			this.bigWinParticleSprite.CreateFromParticleSystem(assetMap_QuickHits.pParticle_BigWinParticle);
			this.bigWinParticleSprite.SetMidPositionXY(0.5f, 0.5f);
			// Puts the big-win particle sprite into layer 0 of the cycle composition so it plays
			// inside the loop.
			this.pSprite_BigWinAECompLoop.GetAEComp().ReplaceLayerWithPhantomSprite(0, this.bigWinParticleSprite, false);
			this.pSprite_BigWinAECompOutro.CreateFromAnimatingTileMap(assetMap_QuickHits.pAEComp_TransitionandCelebrationScreens_BigWinOut_AECompData);
			this.pSprite_BigWinAECompOutro.SetFadeLevel(0f);
			this.pSprite_BigWinAECompOutro.SetMidPosition(this.pPoint_WorldMid);
			this.fBigWinAECompFadeLevel = 0f;
			this.freeSpinMusicTimer = new PhantomSprite();
			this.FreeSpinMusicDelay = 0f;
		}
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);
			float num = PhantomUtil.PhantomGetTimeMS();
			// Runs only when the current celebration level has an award sprite. From time T, the
			// intro plays until T+660, the cycle until T+1660, and the outro for its own animation
			// duration after that. Each part fades in to fBigWinAECompFadeLevel.
			if (this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel] != null)
			{
				this.pSprite_BigWinAECompIntro.QueueFade(num, 0f, this.fBigWinAECompFadeLevel, 0f);
				this.pSprite_BigWinAECompIntro.QueueStartAnimation(num);
				num += 660f;
				this.pSprite_BigWinAECompIntro.QueueStopAnimation(num);
				this.pSprite_BigWinAECompIntro.QueueFade(num, this.fBigWinAECompFadeLevel, 0f, 0f);
				this.pSprite_BigWinAECompLoop.QueueFade(num, 0f, this.fBigWinAECompFadeLevel, 0f);
				this.pSprite_BigWinAECompLoop.QueueStartAnimation(num);
				this.bigWinParticleSprite.QueueStartAnimation(num);
				num += 1000f;
				this.pSprite_BigWinAECompLoop.QueueStopAnimation(num);
				this.pSprite_BigWinAECompLoop.QueueFade(num, this.fBigWinAECompFadeLevel, 0f, 0f);
				this.pSprite_BigWinAECompOutro.QueueStartAnimation(num);
				this.pSprite_BigWinAECompOutro.QueueFade(num, 0f, this.fBigWinAECompFadeLevel, 0f);
				// The outro's closing fade goes from 1 to 0 even when the sequence ran at opacity
				// 0.
				this.pSprite_BigWinAECompOutro.QueueFade(num + this.pSprite_BigWinAECompOutro.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0f);
				this.pSprite_BigWinAECompOutro.QueueStopAnimation(num + this.pSprite_BigWinAECompOutro.GetAnimatingTileMap().GetAnimationDuration());
			}
			// Reset after every call, so one HandleFreeSpinsEnded arms only one visible sequence.
			this.fBigWinAECompFadeLevel = 0f;
		}
		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			this.pSprite_BigWinAECompLoop.Draw();
			this.pSprite_BigWinAECompOutro.Draw();
			// Drawn last so the intro sits above the cycle and outro when they overlap.
			this.pSprite_BigWinAECompIntro.Draw();
		}
		public override void StopCelebrations()
		{
			base.StopCelebrations();
			this.pAssetMap.pSample_BigWinSound.Stop();
			// Clears pending actions on both coin sound sprites so no queued sound fires after the
			// celebration stops.
			this.coinSoundSprite.ClearActionsQueue();
			this.coinGemSoundSprite.ClearActionsQueue();
		}
		public override void Update()
		{
			base.Update();
			this.coinSoundSprite.Update();
			this.coinGemSoundSprite.Update();
			this.pSprite_BigWinAECompLoop.Update();
			this.pSprite_BigWinAECompOutro.Update();
			this.pSprite_BigWinAECompIntro.Update();
			this.freeSpinMusicTimer.Update();
		}
		protected override void HandleFreeSpinsStarted(SlotEvent e)
		{
			// Zeroes the win amount before the base handler runs, then updates the accumulator
			// straight away instead of waiting for the next Update.
			this.ResetWinAmount();
			base.HandleFreeSpinsStarted(e);
			this.m_Accumulator_winAmount.Update();
		}
		public void SetFreeSpinOffsetEarly(long amount)
		{
			// Adds the amount with zero count-up duration, starting now.
			base.AddToAccumulator(amount, 0f, PhantomUtil.PhantomGetTimeMS());
			this.m_Accumulator_winAmount.Update();
		}
		protected override void HandleFreeSpinsEnded(SlotEvent e)
		{
			base.HandleFreeSpinsEnded(e);
			SlotEventFreeSpinsEnded slotEventFreeSpinsEnded = e as SlotEventFreeSpinsEnded;
			long totalBetAmount = this.GetTotalBetAmount();
			// Compares credits paid across the free spins with the total bet. Level 3 or higher
			// makes the next big-win sequence visible.
			int payoutThreshold = this.GetPayoutThreshold(totalBetAmount, slotEventFreeSpinsEnded.creditsPaid);
			if (payoutThreshold >= 3)
			{
				this.fBigWinAECompFadeLevel = 1f;
			}
		}
		public override void StartFreeSpinMusic()
		{
			float num = PhantomUtil.PhantomGetTimeMS();
			// Clears earlier queued music actions, so calling this repeatedly does not stack
			// starts.
			this.freeSpinMusicTimer.ClearActionsQueue();
			// Does nothing when there is no music sample or it is already playing. The base method
			// is not called.
			if (this.pSample_FreeSpinsMusic != null && !this.pSample_FreeSpinsMusic.IsPlaying(0))
			{
				this.pSample_FreeSpinsMusic.Stop();
				this.pSample_FreeSpinsMusic.SetSampleType(1);
				this.freeSpinMusicTimer.QueuePlaySound(num + this.FreeSpinMusicDelay, this.pSample_FreeSpinsMusic, true);
				if (this.pSample_FreeSpinsCounter != null)
				{
					this.freeSpinMusicTimer.QueueFadeInSound(num + this.FreeSpinMusicDelay, base.FreeSpinMusicFadeInDuration, this.pSample_FreeSpinsCounter, true, 0);
					// The counter sample is muted now and brought up later by the queued fade-in,
					// which starts at the same delayed time as the music.
					this.pSample_FreeSpinsCounter.SetVolume(0f);
				}
			}
		}
		public override void StopFreeSpinMusic(float fadeOutDuration)
		{
			base.StopFreeSpinMusic(fadeOutDuration);
		}
	}
}
