/*
 * Mermaids Dream celebration class that adds nothing of its own and passes both display flags
 * straight to HydraBladeSlotCelebrationsHD.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	public class MermaidsDreamCelebrations : HydraBladeSlotCelebrationsHD
	{
		public MermaidsDreamCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{

		}
	}//end of MermaidsDreamCelebrations
}//namespace
