/*
 * Adds a protected flag to the HD payline renderer that records whether payline groups have
 * finished showing; outside code sets it through a virtual setter.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class GreatWall2PaylineRenderer : HydraPaylineRendererHD
	{
        protected bool bFinishedShowingPaylineGroups = false;

		//=============Constructor==============
		public GreatWall2PaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
            : base(paylineDrawable, payboxDrawable)
		{
		}

        //=============Set Finished Showing Payline Groups==============
        public virtual void SetFinishedShowingPaylineGroups(bool finishedShowingPaylineGroups)
        {
            this.bFinishedShowingPaylineGroups= finishedShowingPaylineGroups;
        }
	}
}
