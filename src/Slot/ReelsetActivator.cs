/*
 * Stores a reel set and a flag so activation can be applied later. ActivateReelset sets active,
 * visible and line-info broadcast all to that same flag.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	public class ReelsetActivator
	{
		private HydraReelSet pSet;
		private bool activate;
		
		public ReelsetActivator(HydraReelSet _setToActivate, bool _setActive)
	    {
			pSet = _setToActivate;
			activate = _setActive;
	    }
		
		public void ActivateReelset()
		{
			pSet.SetIsActive(activate);
			pSet.SetIsVisible(activate);	
			pSet.SetDoBroadcastLineInfo(activate);
		}
	}
}
