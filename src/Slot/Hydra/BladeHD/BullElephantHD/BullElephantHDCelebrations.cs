//-------------------------------------
using UnityEngine;
//-------------------------------------

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BullElephantHD
{
    public class BullElephantHDCelebrations : HydraBladeSlotCelebrationsHD
	{
		public BullElephantHDCelebrations ( bool	bShowingCash,
		                                    bool	countupFreeSpinsInstantly  ) : base(bShowingCash , countupFreeSpinsInstantly)
		{

		}

		/// <summary>
		/// Write-only: assigning stores the sample in the base class's pSample_FreeSpinsMusic
		/// field, and there is no getter here.
		/// </summary>
		public PhantomSample FreeSpinMusic
		{
			set { pSample_FreeSpinsMusic = value; }
		}
	}
}
