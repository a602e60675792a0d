using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Payline renderer of the five-by-four plus deluxe games: the plus deluxe line and pay boxes;
	/// the game restarts the line's timing with SetLastPaylineChangedTime5x4 whenever it shows
	/// another line.
	/// </summary>
	public class TORVOVAN5x4GPlusDeluxePaylineRenderer : WMSGPlusDeluxePaylineRenderer
	{
		public TORVOVAN5x4GPlusDeluxePaylineRenderer( PhantomTexture paylineDrawable, PhantomTexture torvovanInnerPaybox, PhantomTexture torvovanOuterPaybox, PhantomTileMap paylineAnimTileMap, SlotTypes slotType, int numberOfLines )
			: base( paylineDrawable, torvovanInnerPaybox, torvovanOuterPaybox, paylineAnimTileMap, slotType, numberOfLines )
		{
		}

		/// <summary>
		/// Restarts the timing of the shown line, and its win animation from the first frame.
		/// </summary>
		public virtual void SetLastPaylineChangedTime5x4()
		{
			SetLastPaylineChangedTime();
			if( animatingPaylineTileMap != null && animatingPaylineTileMap.IsAnimating() )
			{
				animatingPaylineTileMap.StopAnimating();
				animatingPaylineTileMap.StartAnimating();
			}
		}
	}
}
