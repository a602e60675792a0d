namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	/// <summary>
	/// Celebrations: coins splash with the level's win (coins and gems, the big win sound and its
	/// particle at the top level), and a five of a kind, flagged by the game before the pay, plays
	/// its own animation, particle and sound with that pay.
	/// </summary>
	public class QuickHitProBGFGFCelebrations : HydraSlotCelebrations
	{
		private const int BigWinLevel = 2;

		private PhantomSprite fiveOfAKindSprite = new PhantomSprite();
		private PhantomSprite fiveOfAKindParticleSprite = new PhantomSprite();
		private PhantomSprite bigWinParticleSprite = new PhantomSprite();
		private PhantomSample fiveOfAKindSound;
		private PhantomSample bigWinSound;
		private PhantomSample coinSplashSound;
		private PhantomSample coinAndGemSplashSound;

		/// <summary>
		/// Set by the game when the spin shows a five of a kind; the next pay plays it and clears it.
		/// </summary>
		public bool IsPlayingFiveOfAKind
		{
			get;
			set;
		}

		public QuickHitProBGFGFCelebrations(bool bShowAsCash, NewPhantomParticleSystem fiveOfAKindParticle, PhantomSample fiveOfAKindSample, NewPhantomParticleSystem bigWinParticle, AnimatingAEComposition fiveOfAKindComp, PhantomSample bigWinSample, PhantomSample coinSplash, PhantomSample coinAndGemSplash) : base(bShowAsCash)
		{
			fiveOfAKindSprite.CreateFromAnimatingTileMap(fiveOfAKindComp);
			fiveOfAKindSprite.SetMidPositionXY(0.5f, 0.5f);
			fiveOfAKindSprite.SetFadeLevel(0f);
			fiveOfAKindParticleSprite.CreateFromParticleSystem(fiveOfAKindParticle);
			fiveOfAKindParticleSprite.SetMidPositionXY(0.5f, 0.5f);
			bigWinParticleSprite.CreateFromParticleSystem(bigWinParticle);
			bigWinParticleSprite.SetMidPositionXY(0.5f, 0.5f);
			fiveOfAKindSound = fiveOfAKindSample;
			bigWinSound = bigWinSample;
			coinSplashSound = coinSplash;
			coinAndGemSplashSound = coinAndGemSplash;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			if (IsPlayingFiveOfAKind)
			{
				IsPlayingFiveOfAKind = false;
				fiveOfAKindSound.Play();
				fiveOfAKindSprite.QueueFade(currentTime, 0f, 1f, 0f);
				fiveOfAKindSprite.QueueStartAnimation(currentTime);
				fiveOfAKindSprite.QueueFade(currentTime + fiveOfAKindSprite.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 250f);
				fiveOfAKindParticleSprite.QueueStartAnimation(currentTime);
			}

			if (iCurrentCelebrationLevel >= BigWinLevel)
			{
				coinAndGemSplashSound.Play();
				bigWinSound.Play();
				bigWinParticleSprite.QueueStartAnimation(currentTime);
			}
			else if (iCurrentCelebrationLevel > 0)
			{
				coinSplashSound.Play();
			}
		}

		public override void Update()
		{
			base.Update();
			fiveOfAKindSprite.Update();
			fiveOfAKindParticleSprite.Update();
			bigWinParticleSprite.Update();
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			bigWinParticleSprite.Draw();
			fiveOfAKindParticleSprite.Draw();
			fiveOfAKindSprite.Draw();
		}

		public override void StopCelebrations()
		{
			base.StopCelebrations();
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			bigWinSound.Stop();
			bigWinParticleSprite.QueueKillParticles(currentTime);
			fiveOfAKindParticleSprite.QueueKillParticles(currentTime);
		}
	}
}
