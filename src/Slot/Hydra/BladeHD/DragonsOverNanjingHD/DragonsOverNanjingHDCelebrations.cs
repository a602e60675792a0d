/*
 * Keeps its own references to the free-spin music, bang-up and stinger samples. During free spins
 * it can then re-initialise the base with the bang-up and stinger only at celebration level 0. At
 * level 1 or above it passes null for both and fades out the free-spin music after the base plays
 * its pay-out sound.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
	public class DragonsOverNanjingHDCelebrations : HydraBladeSlotCelebrationsHD
	{
		private PhantomSample pSample_DragonsOverNanjing_FreeSpinStingers;

		private PhantomSample pSample_DragonsOverNanjing_FreeSpinBangup;

		private PhantomSample pSample_DragonsOverNanjing_FreeSpinMusic;

		public DragonsOverNanjingHDCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
		}

		public override void InitFreeSpinSamples(PhantomSample pSample_FSMusic, PhantomSample pSample_Bangup, PhantomSample pSample_Stinger)
		{
			// These copies let PlayPayingOutSound restore the full set after it has passed nulls
			// to the base.
			pSample_DragonsOverNanjing_FreeSpinStingers = pSample_Stinger;
			pSample_DragonsOverNanjing_FreeSpinBangup = pSample_Bangup;
			pSample_DragonsOverNanjing_FreeSpinMusic = pSample_FSMusic;
			base.InitFreeSpinSamples(pSample_FSMusic, pSample_Bangup, pSample_Stinger);
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			if (m_bDoingFreeSpins)
			{
				if (iCurrentCelebrationLevel == 0)
				{
					base.InitFreeSpinSamples(pSample_DragonsOverNanjing_FreeSpinMusic, pSample_DragonsOverNanjing_FreeSpinBangup, pSample_DragonsOverNanjing_FreeSpinStingers);
				}
				else
				{
					base.InitFreeSpinSamples(pSample_DragonsOverNanjing_FreeSpinMusic, null, null);
				}
			}
			base.PlayPayingOutSound(m_bDoingFreeSpins);
			// The fade runs only when the base holds free-spin music and the level is 1 or higher.
			if (m_bDoingFreeSpins && pSample_FreeSpinsMusic != null && iCurrentCelebrationLevel >= 1)
			{
				FadeOutFreeSpinMusic(0f, 0);
			}
		}
	}
}
