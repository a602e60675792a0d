using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Celebrations of the GPlus Deluxe games: the GPlus five-by-four bangups and big win sounds,
	/// with the Deluxe big win particles (big, super and mega), which start once the reels have
	/// finished scaling, a stinger of its own for each big win level, and free spin music that
	/// comes back after a count at the volume the game set.
	/// </summary>
	public class HydraGPlusDeluxeSlotCelebrations : HydraGPlusFiveByFourSlotCelebrations
	{
		protected PhantomSample pSample_BigWinStinger;
		protected PhantomSample pSample_SuperBigWinStinger;
		protected PhantomSample pSample_MegaBigWinStinger;

		/// <summary>The reels' scaling sprite; big win particles wait until its actions are done.</summary>
		protected PhantomSprite pControlSprite_ReelScaling;
		protected bool bBigWinParticlesPending;
		protected float fFreeSpinMusicVolume = 100f;

		public HydraGPlusDeluxeSlotCelebrations(bool showingCash) : base(showingCash)
		{
		}

		public void SetupAssets(HydraGPlusDeluxeAssetMap pAssetMap, PhantomSprite pReelScalingSprite)
		{
			AddMainParticleSystem(pAssetMap.pParticle_BigWin, WIN_LEVEL1);
			AddMainParticleSystem(pAssetMap.pParticle_SuperBigWin, WIN_LEVEL2);
			AddMainParticleSystem(pAssetMap.pParticle_MegaBigWin, WIN_LEVEL3);
			pControlSprite_ReelScaling = pReelScalingSprite;
		}

		public void SetBigWinStingers(PhantomSample pBigWinStinger, PhantomSample pSuperBigWinStinger, PhantomSample pMegaBigWinStinger)
		{
			pSample_BigWinStinger = pBigWinStinger;
			pSample_SuperBigWinStinger = pSuperBigWinStinger;
			pSample_MegaBigWinStinger = pMegaBigWinStinger;
		}

		/// <summary>Free spin music volume (0 to 100) outside the counts.</summary>
		public void SetFreeSpinMusicVolume(float fVolume)
		{
			fFreeSpinMusicVolume = fVolume;
			if (pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetVolume(fVolume);
			}
		}

		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
			PhantomSample pStinger = null;
			if (iCelebrationLevel >= WIN_LEVEL3)
			{
				pStinger = pSample_MegaBigWinStinger;
			}
			else if (iCelebrationLevel == WIN_LEVEL2)
			{
				pStinger = pSample_SuperBigWinStinger;
			}
			else if (iCelebrationLevel == WIN_LEVEL1)
			{
				pStinger = pSample_BigWinStinger;
			}
			return (pStinger != null) ? pStinger : base.GetCelebrationStinger(iCelebrationLevel);
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			if (m_bDoingFreeSpins && pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetVolume(fFreeSpinMusicVolume);
			}
		}

		protected override void HandleMainAreaParticles()
		{
			if (pControlSprite_ReelScaling != null && !pControlSprite_ReelScaling.ActionsComplete())
			{
				bBigWinParticlesPending = true;
				return;
			}
			base.HandleMainAreaParticles();
		}

		public override void Update()
		{
			if (bBigWinParticlesPending && (pControlSprite_ReelScaling == null || pControlSprite_ReelScaling.ActionsComplete()))
			{
				bBigWinParticlesPending = false;
				base.HandleMainAreaParticles();
			}
			base.Update();
		}

		protected override void StopMainAreaCelebrations()
		{
			bBigWinParticlesPending = false;
			base.StopMainAreaCelebrations();
		}
	}
}
