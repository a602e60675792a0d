using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// Celebrations of the Blade HD games: the Blade celebrations with particle art for the big
	/// win (the hall of glory beams over the main area, the win meter burst when the win flies to
	/// the big win meter), a coins sound for big, super and mega big wins picked by the size of the
	/// win, and pick'em wins counted straight onto the win meter.
	/// </summary>
	public class HydraBladeSlotCelebrationsHD : HydraBladeSlotCelebrations
	{
		/// <summary>Bangups from which the big, super and mega big win coins sounds play.</summary>
		protected const int BANGUP_BIG_WIN = 12;
		protected const int BANGUP_SUPER_BIG_WIN = 15;
		protected const int BANGUP_MEGA_BIG_WIN = 17;

		protected NewPhantomParticleSystem pParticle_BigWinBeams;
		protected NewPhantomParticleSystem pParticle_WinMeter;

		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_SuperBigWin;
		protected PhantomSample pSample_MegaBigWin;

		public HydraBladeSlotCelebrationsHD(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
		}

		public void InitBigWinBeams(NewPhantomParticleSystem pParticle)
		{
			pParticle_BigWinBeams = pParticle;
		}

		public void InitBigWinMeterGlowAndFlash(NewPhantomParticleSystem pParticle)
		{
			pParticle_WinMeter = pParticle;
		}

		public void SetBigWinSounds(PhantomSample pSample_Big, PhantomSample pSample_Super, PhantomSample pSample_Mega)
		{
			pSample_BigWin = pSample_Big;
			pSample_SuperBigWin = pSample_Super;
			pSample_MegaBigWin = pSample_Mega;
		}

		/// <summary>Counts a pick'em win onto the win meter over fDuration, from now.</summary>
		public void AddPickemWinsToAccumulator(long credits, float fDuration)
		{
			AddToAccumulator(credits, fDuration, PhantomUtil.PhantomGetTimeMS());
		}

		/// <summary>
		/// As the Blade count; the bangup picked also picks the coins sound of a big win.
		/// </summary>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float fDuration = base.GetCountupDuration(betAmount, totalWinAmount);

			pSample_BigWinCoins = null;
			if (iBangupIndex >= BANGUP_MEGA_BIG_WIN && pSample_MegaBigWin != null)
			{
				pSample_BigWinCoins = pSample_MegaBigWin;
			}
			else if (iBangupIndex >= BANGUP_SUPER_BIG_WIN && pSample_SuperBigWin != null)
			{
				pSample_BigWinCoins = pSample_SuperBigWin;
			}
			else if (iBangupIndex >= BANGUP_BIG_WIN && pSample_BigWin != null)
			{
				pSample_BigWinCoins = pSample_BigWin;
			}

			return fDuration;
		}

		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (iCurrentCelebrationLevel >= BIG_WIN_LEVEL && pParticle_BigWinBeams != null)
			{
				pParticle_BigWinBeams.Start();
			}
		}

		protected override void HandleWinMeterCelebrations()
		{
			base.HandleWinMeterCelebrations();

			if (bUseWinMeter && iCurrentCelebrationLevel >= BIG_WIN_LEVEL && pParticle_WinMeter != null)
			{
				pParticle_WinMeter.Start();
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			if (pParticle_BigWinBeams != null)
			{
				pParticle_BigWinBeams.Stop();
			}
		}

		protected override void StopWinMeterCelebrations()
		{
			base.StopWinMeterCelebrations();
			if (pParticle_WinMeter != null)
			{
				pParticle_WinMeter.Stop();
			}
		}

		public override void Update()
		{
			base.Update();

			if (pParticle_BigWinBeams != null)
			{
				pParticle_BigWinBeams.Update();
			}
			if (pParticle_WinMeter != null)
			{
				pParticle_WinMeter.Update();
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();

			if (m_bShowCelebrations && pParticle_BigWinBeams != null)
			{
				pParticle_BigWinBeams.Draw();
			}
		}

		public override void DrawWinMeterCelebrations()
		{
			base.DrawWinMeterCelebrations();

			if (bUseWinMeter && pParticle_WinMeter != null)
			{
				pParticle_WinMeter.Draw();
			}
		}
	}
}
