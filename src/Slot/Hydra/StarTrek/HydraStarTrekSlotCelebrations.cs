/*
 * Runs this game's big-win celebration on top of the shared celebration base. It builds a big-win
 * animation sprite and a tally text sprite from the asset map and decides whether a win is big
 * from a tweakable threshold. A celebration fades both sprites in with a music mix and a randomly
 * chosen voice line, and stopping it hides them again. UpdateWinAmount keeps the tally text in
 * step with the counting win, and DrawMainAreaCelebrations updates and draws both sprites,
 * reapplying the tweaker's positions while tweaking is on. During free spins the bang-up loop and
 * stinger switch to their bonus versions.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public class HydraStarTrekSlotCelebrations : HydraSlotCelebrations
	{
		HydraStarTrekAssetMap assetMap_Base;

		private long m_Credits;

		protected PhantomSprite pSprite_BigWin;
		protected PhantomSprite pSprite_BigWinTally;
		protected PhantomSample pSample_BigWinMIX;
		/// <summary>
		/// Eight voice lines; StartBigWinCelebration picks one at random.
		/// </summary>
		protected PhantomSample[] pSamples_BigWinVoice = new PhantomSample[8];

		/// <summary>
		/// The map must already have run InitializeAssets, because Initialize reads its animation,
		/// font, coordinates and samples at once.
		/// </summary>
		public HydraStarTrekSlotCelebrations(HydraStarTrekAssetMap assetMap, bool showingCash) : base (showingCash)
		{
			assetMap_Base = assetMap;
			Initialize();
		}

		protected virtual void Initialize()
		{
			SetUsesCounterloop(true);

			//Sprite
			pSprite_BigWin = new PhantomSprite(assetMap_Base.pAnim_BigWin);
			// Places the sprite at the COORDS_BigWin midpoint moved by the tweaker's Y adjustment;
			// DrawMainAreaCelebrations repeats this while tweaking so edits show at once.
			PhantomPoint pPoint = assetMap_Base.cl_Coords.GetMidPoint(HydraStarTrekSlotEnums.COORDS_BigWin);
			pPoint.y += StarTrekTweaker.Instance.bigWinYAdjustment;
			pSprite_BigWin.SetMidPosition(pPoint);
			// Both sprites start fully faded out until a celebration fades them in.
			pSprite_BigWin.SetFadeLevel(0);
			pSprite_BigWinTally = new PhantomSprite("", assetMap_Base.pFont_BigWin);
			pSprite_BigWinTally.SetMidPositionXY(0.5f, StarTrekTweaker.Instance.bigWinTallyY);
			pSprite_BigWinTally.SetScale(StarTrekTweaker.Instance.bigWinTallyScale);
			pSprite_BigWinTally.SetFadeLevel(0);

			//Audio
			pSample_BigWinMIX = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_MIX);
			pSamples_BigWinVoice[0] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER1);
			pSamples_BigWinVoice[1] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER2);
			pSamples_BigWinVoice[2] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT1);
			pSamples_BigWinVoice[3] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT2);
			pSamples_BigWinVoice[4] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK1);
			pSamples_BigWinVoice[5] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK2);
			pSamples_BigWinVoice[6] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK1);
			pSamples_BigWinVoice[7] = assetMap_Base.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK2);

			// Particle System
			AddMainParticleSystem(assetMap_Base.pParticle_CoinSpray, 1);
		}

		protected override void InitThresholdLevels()
		{
			// Only level 1 comes from the tweaker.
			fThresholds[1] = StarTrekTweaker.Instance.bigWinThreshold;
			fThresholds[2] = 3e19f; // effectively infinite, never reached
		}

		/// <summary>
		/// Any nonzero payout level counts as a big win. While tweaking, the threshold is read
		/// again first, so a changed value applies to the very next check.
		/// </summary>
		public virtual bool IsBigWin(long betAmount, long winAmount)
		{
			if(StarTrekTweaker.Instance.enableTweaking)
			{
				fThresholds[1] = StarTrekTweaker.Instance.bigWinThreshold;
			}

			return (0 != GetPayoutThreshold(betAmount, winAmount));
		}

		public virtual float StartBigWinCelebration()
		{
			float time = PhantomUtil.PhantomGetTimeMS();

			pSprite_BigWin.QueuePlaySound(time, pSample_BigWinMIX);
			// UnityEngine.Random.Range with int bounds excludes the upper bound, so 0 to 7 covers
			// all eight voices; the voice starts 2500 ms after the mix.
			pSprite_BigWin.QueuePlaySound(time + 2500.0f, pSamples_BigWinVoice[UnityEngine.Random.Range(0, 8)]);
			pSprite_BigWin.QueueFade(time, 0.0f, 1.0f, 0.0f);
			pSprite_BigWin.QueueStartAnimation(time);
			pSprite_BigWinTally.QueueFade(time, 0.0f, 1.0f, 0.0f);

			// Returns the start time in milliseconds so callers can time later steps from it.
			return time;
		}

		public virtual void StopBigWinCelebration()
		{
			float time = PhantomUtil.PhantomGetTimeMS();

			if(pSample_BigWinMIX.IsPlaying())
			{
				pSample_BigWinMIX.Stop();
			}

			if(pSprite_BigWin != null)
			{
				// Clearing the queue first keeps a pending fade or the delayed voice line from
				// firing after the stop.
				pSprite_BigWin.ClearActionsQueue();
				pSprite_BigWin.QueueStopAnimation(time);
				pSprite_BigWin.SetFadeLevel(0);
			}

			if(pSprite_BigWinTally != null)
			{
				pSprite_BigWinTally.ClearActionsQueue();
				pSprite_BigWinTally.SetFadeLevel(0);
			}
		}

		public override void StopCelebrations()
		{
			base.StopCelebrations();

			StopBigWinCelebration();
		}

		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			// The choice depends only on free spins; iCelebrationLevel is not used, here or in
			// GetStinger.
			if(m_bDoingFreeSpins)
			{
				return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSLOOP);
			}

			return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BANGUP_LOOP);
		}

		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			if(m_bDoingFreeSpins)
			{
				return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSSTINGER);
			}

			return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample(HydraStarTrekSlotEnums.SAMPLE_BANGUP_STINGER);
		}

		protected override void UpdateWinAmount()
		{
			base.UpdateWinAmount();

			// Formats the accumulator's current value on every update; the fifth argument is true
			// when the bet per line is below 100.
			string sWinAmount = PhantomSlotUtil.GetCreditsString(m_Accumulator_winAmount.GetCurrentValue(), SlotMachineDenominations.PENNY, m_bShowWinAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine);
			if(pSprite_BigWinTally != null)
			{
				pSprite_BigWinTally.SetText(sWinAmount);
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();

			if(pSprite_BigWin != null)
			{
				if(StarTrekTweaker.Instance.enableTweaking)
				{
					PhantomPoint pPoint = assetMap_Base.cl_Coords.GetMidPoint(HydraStarTrekSlotEnums.COORDS_BigWin);
					pPoint.y += StarTrekTweaker.Instance.bigWinYAdjustment;
					pSprite_BigWin.SetMidPosition(pPoint);
				}

				pSprite_BigWin.Update();
				pSprite_BigWin.Draw();
			}

			if(pSprite_BigWinTally != null)
			{
				if(StarTrekTweaker.Instance.enableTweaking)
				{
					pSprite_BigWinTally.SetMidPositionXY(0.5f, StarTrekTweaker.Instance.bigWinTallyY);
					pSprite_BigWinTally.SetScale(StarTrekTweaker.Instance.bigWinTallyScale);
				}

				pSprite_BigWinTally.Update();
				pSprite_BigWinTally.Draw();
			}
		}
	}
}
