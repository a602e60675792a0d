namespace RENNOTIA.Foundation.Slot
{

	/// <summary>
	/// Celebration Sequences for Wild Huskies
	/// </summary>
	internal class WildHuskiesCelebrations : HydraSlotCelebrations
	{
		// Bangup Samples
		protected PhantomSample[] pSamples_Bangup = new PhantomSample[9];

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="showingCash">If set to <c>true</c> showing cash.</param>
		public WildHuskiesCelebrations(bool showingCash) : base(showingCash)
		{
		}

		/// <summary>
		/// Initializes the celebration thresholds
		/// </summary>
		protected override void InitThresholdLevels()
		{
			// Thresholds step up at 10, 25 and 50; the last value is set high so no real win goes
			// past it.
			this.fThresholds[(int)WinThresholdLevel.THRESHOLD_BASE] = 10;
			this.fThresholds[(int)WinThresholdLevel.THRESHOLD_MEDIUM] = 25;
			this.fThresholds[(int)WinThresholdLevel.THRESHOLD_HIGH] = 50;
			this.fThresholds[(int)WinThresholdLevel.THRESHOLD_MAXIMUM] = 1000000;
		}

		/// <summary>
		/// Initializes the variables.
		/// </summary>
		protected override void InitVariables()
		{
			base.InitVariables();
			// Bands of win-to-bet ratio; index i is used both to pick the count-up duration and
			// the bang-up sample.
			this.iWinAmounts = new int[] {		0,
												1,
												2,
												5,
												7,
												9,
												10,
												25,
												50,
												99999999 };

			// Durations in milliseconds, one per band of iWinAmounts; the last entry is never
			// reached while no ratio exceeds the final band.
			this.fCountupDurations = new float[] {	669,
													2611,
													3215,
													5090,
													10178,
													23035,
													33742,
													76606,
													181604,
													0 };
		}

		/// <summary>
		/// Gets the countup duration
		/// </summary>
		/// <returns>The countup duration.</returns>
		/// <param name="betAmount">Bet amount.</param>
		/// <param name="totalWinAmount">Total win amount.</param>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			// Integer division, so a win of 7 on a bet of 2 gives 3; a zero bet throws.
			long playbackAmount = totalWinAmount / betAmount;
			this.iBangupSampleIndex = 0;
			// Picks the highest band whose bound the ratio strictly exceeds: a ratio of 6 exceeds
			// 5 but not 7, giving index 4 and 10178 ms.
			for (int i = (iWinAmounts.Length - 1); i >= 0; i--)
			{
				if (playbackAmount > iWinAmounts[i])
				{
					this.iBangupSampleIndex = i;
					break;
				}
			}
			// A ratio of 0 exceeds no bound and stays at index 0.
			if (this.iBangupSampleIndex <= 0)
			{
				this.iBangupSampleIndex = 0;
			}
			else if (iBangupSampleIndex > (this.iWinAmounts.Length - 1))
			{
				this.iBangupSampleIndex = this.iWinAmounts.Length - 1;
			}
			return this.fCountupDurations[this.iBangupSampleIndex];
		}

		/// <summary>
		/// Starts the free spin music
		/// </summary>
		public override void StartFreeSpinMusic()
		{
			// The counter sound is started silent, at volume zero, so it can be faded in later.
			if (this.pSample_FreeSpinsCounter != null)
			{
				this.pSample_FreeSpinsCounter.Loop(0);
				this.pSample_FreeSpinsCounter.SetVolume(0);
			}
		}

		/// <summary>
		/// Handles Main Area Particles
		/// </summary>
		protected override void HandleMainAreaParticles()
		{
			// Each pass queues three starts at 2 s, 2 s and 5 s gaps, so 200 passes cover about
			// 1800 s of repeats.
			float fStart = PhantomUtil.PhantomGetTimeMS();
			if (this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel] != null)
			{
				for (int i = 0; i < 200; i++)
				{
					this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel].QueueStartAnimation(fStart);
					fStart += 2000f;
					this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel].QueueStartAnimation(fStart);
					fStart += 2000f;
					this.pMainAreaAward_Sprite[this.iCurrentCelebrationLevel].QueueStartAnimation(fStart);
					fStart += 5000f;
				}
			}
		}

		/// <summary>
		/// Stops win meter celebrations.
		/// </summary>
		protected override void StopWinMeterCelebrations()
		{
			// Clears every level, not just the current one, so no queued starts survive the
			// celebration.
			for (int i = 0; i < 10; i++)
			{
				if (this.pMainAreaAward_Sprite[i] != null)
				{
					this.pMainAreaAward_Sprite[i].ClearActionsQueue();
				}
			}
			base.StopWinMeterCelebrations();
		}

		/// <summary>
		/// Fades out the current bangup sound.
		/// </summary>	
		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			// The fade is skipped during free spins; the index set in GetCountupDuration chooses
			// which sample fades.
			if(this.pSamples_Bangup[this.iBangupSampleIndex] != null && !m_bDoingFreeSpins )
			{
				this.qc.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 1000f, this.pSamples_Bangup[this.iBangupSampleIndex], false);
			}
		}

		/// <summary>
		/// Adds the main particle system.
		/// </summary>
		/// <param name="pParticle">particle System</param>
		/// <param name="celebrationLevel">celebrationLevel</param>
		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			// Position is set after the base call, which assigns the sprite for this level.
			this.pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}

		/// <summary>
		/// Returns the celebration sample
		/// </summary>	
		/// <param name="iCelebrationLevel">int celebration level</param>
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// The celebration level is ignored; the sample follows the band chosen by
			// GetCountupDuration.
			return pSamples_Bangup[iBangupSampleIndex];
		}

		/// <summary>
		/// Sets the bangup samples
		/// </summary>	
		public void SetBangups(PhantomSample[] pBangUps)
		{
			// Holds the caller's array itself, which needs at least as many entries as iWinAmounts
			// has bands.
			this.pSamples_Bangup = pBangUps;
		}
	}
}
