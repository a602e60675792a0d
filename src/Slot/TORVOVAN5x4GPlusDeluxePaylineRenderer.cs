using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Payline renderer of the five-by-four plus deluxe games: the line of the classic renderer,
	/// with the pay boxes drawn on each winning symbol of the line. The game restarts the line's
	/// timing with SetLastPaylineChangedTime5x4 whenever it shows another line.
	/// </summary>
	public class TORVOVAN5x4GPlusDeluxePaylineRenderer : TORVOVANPaylineRenderer
	{
		public TORVOVAN5x4GPlusDeluxePaylineRenderer( PhantomTexture paylineDrawable, PhantomTexture torvovanInnerPaybox, PhantomTexture torvovanOuterPaybox, PhantomTileMap paylineAnimTileMap, SlotTypes slotType, int numberOfLines )
			: base( paylineDrawable, torvovanInnerPaybox, torvovanOuterPaybox, paylineAnimTileMap, slotType, numberOfLines )
		{
			currentPayline = -1;
		}

		/// <summary>
		/// Draws the line, then a pay box in the line's colour on each of its symbolCount winning
		/// symbols, counted from reel 0. The bet lines shown while betting have no winning symbols
		/// and so no boxes.
		/// </summary>
		public override void DrawPayline( int payline, int symbolCount, long winAmount, bool useOffset )
		{
			base.DrawPayline( payline, symbolCount, winAmount, useOffset );
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape( payline, slotType );
			for( int reel = 0; reel < symbolCount; reel++ )
			{
				DrawPaybox( reel, shape.GetRowForReel( reel ), winAmount, SlotUtilityFunctions.GetPaylineColor( payline, slotType, numberOfLines ) );
			}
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
