/*
 * After the base paying-out sound plays, sets the free-spins music to full volume when
 * iBangupIndex is 1 and mutes it for any other index.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
public class SnowLeopardHDCelebrations : HydraBladeSlotCelebrationsHD
{
	public SnowLeopardHDCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
	{

	}

	protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
	{
		base.PlayPayingOutSound(m_bDoingFreeSpins);

		if(iBangupIndex == 1)
			pSample_FreeSpinsMusic.SetVolume(100);
		else
			pSample_FreeSpinsMusic.SetVolume(0);
	}
}
}
