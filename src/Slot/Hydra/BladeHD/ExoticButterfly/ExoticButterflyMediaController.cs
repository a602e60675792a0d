using UnityEngine;

using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	/// <summary>
	/// The master manager of media elements. The scene is broken down into
	/// elements that can be rearranged graphically, but are unaware of the
	/// overall state of the game.
	/// Here, these elements are combined to have the correct state and purpose,
	/// as well as access to the data repositories that the scene's state is
	/// dependent upon to synchronize with the game model.
	/// </summary>
	public class ExoticButterflyMediaController : HydraMediaController
	{
		/// <summary>
		/// Media controller for this game. Its behaviour comes from HydraMediaController.
		/// </summary>
		public ExoticButterflyMediaController() : base()
		{	
		}
		
		/// <summary>
		/// Does nothing here. Subclasses may override it to set up paycharts.
		/// </summary>
		public virtual void InitPaycharts(HydraPaychart paychart)
		{
		}
		
		/// <summary>
		/// Returns an empty rectangle with zero position and size. Callers get no drawable area
		/// unless a subclass overrides this.
		/// </summary>
		public virtual PhantomRect GetReelPlateDrawRect()
		{
			return new PhantomRect(0,0,0,0);
		}
	}
}
