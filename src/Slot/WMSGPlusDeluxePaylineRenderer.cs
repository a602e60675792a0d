using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Payline renderer of the plus deluxe games, which pay both ways: a line paid from the left is
	/// the classic renderer's line with a pay box on each winning symbol from reel 0; a line paid
	/// from the right (DrawReversePayline) comes in from the right of reel 4 and boxes its winning
	/// symbols from reel 4 leftwards.
	/// </summary>
	public class WMSGPlusDeluxePaylineRenderer : TORVOVANPaylineRenderer
	{
		public WMSGPlusDeluxePaylineRenderer( PhantomTexture paylineDrawable, PhantomTexture torvovanInnerPaybox, PhantomTexture torvovanOuterPaybox, PhantomTileMap paylineAnimTileMap, SlotTypes slotType, int numberOfLines )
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
		/// Draws a line paid from the right: the line from the right of reel 4 to its last winning
		/// symbol, and a pay box on each of the symbolCount symbols from reel 4 leftwards.
		/// </summary>
		public virtual void DrawReversePayline( int payline, int symbolCount, long winAmount, bool useOffset )
		{
			currentPayline = payline;
			PhantomQuadArrayMeshRenderable pGenericMeshRenderable = DrawUtils.GetGameRenderer().GetOrCreateQuadArray( new long[3] { (long)payline, (long)symbolCount, winAmount }, ( m_freeSpinMode ? "freespin_reverse_payline_" : "reverse_payline_" ) + payline + "-" + symbolCount, new GameRenderer.CreateQuadArrayDelegate( CreateReversePaylineQuadArray ) );
			if( pGenericMeshRenderable != null )
			{
				pGenericMeshRenderable.Draw( null, null );
			}
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape( payline, slotType );
			for( int i = 0; i < symbolCount; i++ )
			{
				DrawPaybox( 4 - i, shape.GetRowForReel( 4 - i ), winAmount, SlotUtilityFunctions.GetPaylineColor( payline, slotType, numberOfLines ) );
			}
		}
	}
}
