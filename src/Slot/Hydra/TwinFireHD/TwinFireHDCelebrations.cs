/*
 * Adds big-win and huge-win graphics and a QH banner, credits and winner display on top of the
 * base slot celebrations. Setter methods supply the sprites and samples.
 * HandleMainAreaCelebrations and PlayPayingOutSound start the effects, and StopCelebrations,
 * StopCreditCounterLoop and StopQHWinnerAnimation end them. Each frame, DrawMainAreaCelebrations
 * updates and draws every supplied sprite and alternates the QH credits with the winner animation.
 * pSprite_QHDummy acts only as a timer whose queued action sets the gap between winner cycles.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{
	public class TwinFireHDCelebrations : HydraSlotCelebrations
	{
		protected PhantomSprite pSprite_BigWin_Graphic;
		protected PhantomSprite pSprite_HugeWin_Graphic;
		protected PhantomSprite pSprite_QHBanner;
		protected PhantomSprite pSprite_QHCredits;
		protected PhantomSprite pSprite_QHWinner;
		/// <summary>
		/// Created here rather than supplied, so DrawMainAreaCelebrations can update it every frame
		/// whether or not the QH sprites are set.
		/// </summary>
		protected PhantomSprite pSprite_QHDummy = new PhantomSprite();

		protected PhantomSample pSample_QHCelebration;
		protected PhantomSample pSample_BigWin;

		protected bool bPlayQHCelebration = false;
		protected int iQHCount = 0;

		/// <summary>
		/// Milliseconds between queuing a winner cycle and its start, in the same clock as
		/// PhantomGetTimeMS.
		/// </summary>
		protected float fQHWinnerCycleDelay = 1500.0f;

		public TwinFireHDCelebrations(bool showingCash) : base(showingCash)
		{
		}

		protected override void HandleMainAreaCelebrations()
		{
			// Below level 1, or during free spins, neither the base celebration nor the graphic
			// runs.
			if(iCurrentCelebrationLevel >= 1 && !m_bDoingFreeSpins)
			{
				base.HandleMainAreaCelebrations();
				StartBigWinAnimation(iCurrentCelebrationLevel);
			}
		}

		private void StartBigWinAnimation(int level)
		{
			float time = PhantomUtil.PhantomGetTimeMS();

			// Any level above 0 plays the sample, but only levels 1 and 2 have a graphic, so a
			// higher level gets sound alone.
			if(level > 0 && pSample_BigWin != null)
				pSample_BigWin.Play();

			if(level == 1 && pSprite_BigWin_Graphic != null)
			{
				pSprite_BigWin_Graphic.QueueFade(time, 0.0f, 1.0f, 0.0f);
				pSprite_BigWin_Graphic.QueueStartAnimation(time);
			}

			if(level == 2 && pSprite_HugeWin_Graphic != null)
			{
				pSprite_HugeWin_Graphic.QueueFade(time, 0.0f, 1.0f, 0.0f);
				pSprite_HugeWin_Graphic.QueueStartAnimation(time);
			}
		}

		public override void StopCelebrations()
		{
			base.StopCelebrations();
			// Both graphics are faded out, whichever one was shown, so no record of the started
			// level is needed.
			StopBigWinAnimation();
		}

		private void StopBigWinAnimation()
		{
			float time = PhantomUtil.PhantomGetTimeMS();

			if(pSample_BigWin != null)
				pSample_BigWin.Stop();

			if(pSprite_BigWin_Graphic != null)
				pSprite_BigWin_Graphic.QueueFade(time, 1.0f, 0.0f, 0.0f);

			if(pSprite_HugeWin_Graphic != null)
				pSprite_HugeWin_Graphic.QueueFade(time, 1.0f, 0.0f, 0.0f);
		}

		public void AddBigWinGraphic(AnimatingTileMap pTilemap)
		{
			pSprite_BigWin_Graphic = new PhantomSprite();
			pSprite_BigWin_Graphic.CreateFromAnimatingTileMap(pTilemap);
			pSprite_BigWin_Graphic.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			// Starts invisible so it appears only when StartBigWinAnimation fades it in.
			pSprite_BigWin_Graphic.SetFadeLevel(0.0f);
		}


		public void AddHugeWinGraphic(AnimatingTileMap pTilemap)
		{
			pSprite_HugeWin_Graphic = new PhantomSprite();
			pSprite_HugeWin_Graphic.CreateFromAnimatingTileMap(pTilemap);
			pSprite_HugeWin_Graphic.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_HugeWin_Graphic.SetFadeLevel(0.0f);
		}
		public override void DrawMainAreaCelebrations()
		{
			if (pSprite_BigWin_Graphic != null)
			{
				pSprite_BigWin_Graphic.Update();
				pSprite_BigWin_Graphic.Draw();
			}

			if (pSprite_HugeWin_Graphic != null)
			{
				pSprite_HugeWin_Graphic.Update();
				pSprite_HugeWin_Graphic.Draw();
			}

			if (pSprite_QHBanner != null)
			{
				pSprite_QHBanner.Update();
				pSprite_QHBanner.Draw();
			}

			if ( pSprite_QHCredits != null )
			{
				pSprite_QHCredits.Update();
				pSprite_QHCredits.Draw();
			}

			if ( pSprite_QHWinner != null )
			{
				pSprite_QHWinner.Update();
				pSprite_QHWinner.Draw();

				// While the winner animation plays it replaces the credits; between cycles the
				// credits return, but only while the banner is showing.
				if( pSprite_QHWinner.GetAEComp().IsAnimating() == true )
				{
					pSprite_QHWinner.SetFadeLevel(1.0f);
					pSprite_QHCredits.SetFadeLevel(0.0f);
				}
				else
				{
					pSprite_QHWinner.SetFadeLevel(0.0f);

					if( pSprite_QHBanner.GetFadeLevel() > 0.0f )
						pSprite_QHCredits.SetFadeLevel(1.0f);

					// A cycle queued at time t starts at t+1500 and frees the dummy at t+1500, so
					// after the animation stops a new cycle is queued at once, leaving another
					// 1500 ms of credits.
					if( pSprite_QHDummy.ActionsComplete() == true )
						QueueQHWinnerAnimation();
				}
			}

			pSprite_QHDummy.Update();

			base.DrawMainAreaCelebrations();
		}

		public void AddQHCelebration(PhantomSample sample)
		{
			pSample_QHCelebration = sample;
		}

		public void SetPlayQHCelebration(bool flag)
		{
			bPlayQHCelebration = flag;
		}

		public void SetQHBannerAndCredit(PhantomSprite banner, PhantomSprite credit, PhantomSprite winner)
		{
			pSprite_QHBanner = banner;
			pSprite_QHCredits = credit;
			pSprite_QHWinner = winner;
			// The very long dummy action keeps ActionsComplete false, so the draw loop cannot
			// start winner cycles by itself before PlayPayingOutSound queues the first one.
			pSprite_QHDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000000000.0f);
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);

			if(bPlayQHCelebration && pSample_QHCelebration != null && pSprite_QHBanner != null && pSprite_QHCredits != null && pSprite_QHWinner != null)
			{
				if(! pSample_BigWin.IsPlaying())
					pSample_QHCelebration.Play();

				pSprite_QHBanner.SetFadeLevel(1.0f);

				QueueQHWinnerAnimation();
			}
		}

		public void StopQHWinnerAnimation()
		{
			if(pSprite_QHWinner != null)
				pSprite_QHWinner.StopAnimation();

			// With these null, the draw loop stops drawing them and PlayPayingOutSound skips the
			// QH celebration until SetQHBannerAndCredit is called again.
			pSprite_QHBanner = null;
			pSprite_QHCredits = null;
			pSprite_QHWinner = null;
		}

		private void QueueQHWinnerAnimation()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_QHWinner.QueueStartAnimation(fCurrentTime + fQHWinnerCycleDelay);
			// Clearing first replaces any earlier timer, including the long one set by
			// SetQHBannerAndCredit.
			pSprite_QHDummy.ClearActionsQueue();
			pSprite_QHDummy.QueueDummyAction(fCurrentTime, fQHWinnerCycleDelay);
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			if(bPlayQHCelebration && pSample_QHCelebration != null)
			{
				// Cleared so the next payout does not replay the QH celebration unless
				// SetPlayQHCelebration(true) is called again.
				bPlayQHCelebration = false;
				pSample_QHCelebration.Stop();
			}
		}

		public void SetBigWinSample(PhantomSample sample)
		{
			pSample_BigWin = sample;
		}
	}
}
