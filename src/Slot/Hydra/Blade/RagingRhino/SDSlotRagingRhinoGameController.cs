/*
 * Controller for the Raging Rhino slot game that gives the slot a RagingRhino96Percent math model
 * once the base controller's Awake has run.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade.RagingRhino;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.RagingRhino
{
	[UnityEngine.RequireComponent(typeof(RagingRhinoSlotGame))]
	public class SDSlotRagingRhinoGameController : SGSlotGameController<RagingRhinoSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			// Assigned after base.Awake, so any model set there is overwritten.
			this.Slot.mathModel = new RagingRhino96Percent();
		}
	}
}
