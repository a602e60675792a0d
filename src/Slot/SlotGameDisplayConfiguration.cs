/*
 * Provides default layout values for a slot machine screen, to be overridden per game: paychart,
 * symbol, paybox, payline and reel-plate sizes and positions. Most defaults are zero or a unit
 * rectangle. The clip and bounding rectangles are derived from the symbol mid position and symbol
 * size, so overriding those few getters reshapes the rectangles too.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class SlotGameDisplayConfiguration {
		/// <summary>
		/// Added to the mid position by GetSymbolMidPosition and set through SetSymbolOffset.
		/// </summary>
		protected PhantomPoint symbolOffset;

		public SlotGameDisplayConfiguration() {

		}

		/// <summary>
		/// The paychart rects default to an empty rectangle at the origin.
		/// </summary>
		public virtual PhantomRect GetNextPaychartRect() {
	        return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
	    }

		public virtual PhantomRect GetPreviousPaychartRect() {
	        return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
	    }

		public virtual PhantomRect GetClosePaychartRect() {
	        return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
	    }

	    public virtual PhantomRect GetPaychartExtractRect() {
	        return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
	    }

		public virtual PhantomRect GetPayGlassDrawRect() {
	        return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
	    }

		/// <summary>
		/// Ignores reel and row by default, so every symbol sits at the centre plus the offset.
		/// </summary>
		public virtual PhantomPoint GetSymbolMidPosition(int reel, int row) {
	        return new PhantomPoint(0.5f+this.GetSymbolOffset().x, 0.5f + this.GetSymbolOffset().y);
	    }

		public virtual float GetSymbolWidth() {
	        return 0.0f;
	    }

		public virtual float GetSymbolHeight() {
	        return 0.0f;
	    }

	    public virtual float GetSymbolWidthInPixels() {
	        return 0.0f;
	    }
		
	    public virtual float GetSymbolHeightInPixels() {
	        return 0.0f;
	    }

		public virtual float GetPayboxWidth() {
	        return 0.0f;
	    }

		public virtual float GetPayboxHeight() {
	        return 0.0f;
	    }

		public virtual float GetPaylineThickness() {
	        return 0.0130208333f;
	    }

		public virtual float GetNorvaTixSpeed() {
	        return 0.00355f;
	    }

	    public virtual float GetReelBounceSpeed() {
	        return 0.00015f;
	    }

		public virtual int GetSlotRowCount() {
	        return 0;
	    }
	
	    public virtual float GetReelBounceHeight(int iCurrentBounce) {
	        return 0.0f;
	    }

	    /// <summary>
	    /// Defaults to the row count unless overridden.
	    /// </summary>
	    public virtual int GetSlotAdjustCount() {
	        return GetSlotRowCount();
	    }

		public virtual void SetSymbolOffset(PhantomPoint p) {
			symbolOffset = p;
		}

	    public virtual PhantomPoint GetSymbolOffset() {
			return symbolOffset;
		}

		/// <summary>
		/// Centres a symbol-sized rectangle on the mid position: mid (0.5, 0.5), width 0.2 and
		/// height 0.1 give x 0.4 and y 0.45.
		/// </summary>
		public virtual PhantomRect GetSymbolBoundingRect(int reel, int row) {
	        PhantomRect retRect = new PhantomRect();
			PhantomPoint symbolPos = GetSymbolMidPosition(reel, row);
	        float symbolWidth = GetSymbolWidth();
	        float symbolHeight = GetSymbolHeight();

	        retRect.x = symbolPos.x - (symbolWidth/2);
	        retRect.y = symbolPos.y - (symbolHeight/2);

	        retRect.w = symbolWidth;
	        retRect.h = symbolHeight;
	        
	        return retRect;
	    }
		
	    public virtual int GetFirstVisibleRow(int reel) {
	        return 1;
	    }

	    /// <summary>
	    /// With the defaults, 1 + 3 - 1 = 3.
	    /// </summary>
	    public virtual int GetLastVisibleRow(int reel) {
	        return GetFirstVisibleRow(reel) + GetVisibleRowCount(reel) - 1;
	    }

	    public virtual int GetVisibleRowCount(int reel) {
	        return 3;
	    }

		/// <summary>
		/// Uses rows 1 and the visible count rather than GetFirstVisibleRow and GetLastVisibleRow;
		/// with the defaults both give rows 1 to 3.
		/// </summary>
		public virtual PhantomRect GetReelClipRect(int reel) {
	        int visibleRowCount = GetVisibleRowCount(reel);
			
	        // Corners are taken from the given reel's first and last visible rows. The rows are
	        // 1-based.
	        PhantomPoint upperMostCornerPos = GetSymbolMidPosition(reel,1);
			PhantomPoint lowerMostCornerPos = GetSymbolMidPosition(reel, visibleRowCount);
			
	        // Moves the upper corner back and the lower corner forward by half a symbol, so the
	        // upper corner keeps the smaller x and y.
	        upperMostCornerPos.x -= GetSymbolWidth()/2.0f;
	        upperMostCornerPos.y -= GetSymbolHeight()/2.0f;
	        lowerMostCornerPos.x += GetSymbolWidth()/2.0f;
	        lowerMostCornerPos.y += GetSymbolHeight()/2.0f;

			// Spans from the top-left of the reel's first visible symbol to the bottom-right of
			// its last one.
			PhantomRect retRect = new PhantomRect(upperMostCornerPos.x, upperMostCornerPos.y , lowerMostCornerPos.x-upperMostCornerPos.x, lowerMostCornerPos.y-upperMostCornerPos.y);

	        return retRect;
	    }

	    /// <summary>
	    /// Covers reels 0 to 4 and takes the row count from reel 0 for all of them.
	    /// </summary>
	    public virtual PhantomRect GetReelsAreaClipRect() {
			int visibleRowCount = GetVisibleRowCount(0);
			
	        PhantomPoint upperMostCornerPos = GetSymbolMidPosition(0,1);
			PhantomPoint lowerMostCornerPos = GetSymbolMidPosition(4, visibleRowCount);
			
	        upperMostCornerPos.x -= GetSymbolWidth()/2.0f;
	        upperMostCornerPos.y -= GetSymbolHeight()/2.0f;
	        lowerMostCornerPos.x += GetSymbolWidth()/2.0f;
	        lowerMostCornerPos.y += GetSymbolHeight()/2.0f;
			
			PhantomRect retRect = new PhantomRect(upperMostCornerPos.x, upperMostCornerPos.y , lowerMostCornerPos.x-upperMostCornerPos.x, lowerMostCornerPos.y-upperMostCornerPos.y);
			
	        return retRect;
	    }

		/// <summary>
		/// The plate centre and render size default to the middle and full size of a unit area.
		/// </summary>
		public virtual PhantomPoint GetReelPlateMidCoord()  {
	        return new PhantomPoint(0.5f, 0.5f);
	    }

		public virtual float GetReelPlateRenderWidth() {
	        return 1.0f;
	    }

		public virtual float GetReelPlateRenderHeight() {
	        return 1.0f;
	    }

	    public virtual int GetCanvasWidth() {
	        return 0;
	    }

	    public virtual int GetCanvasHeight() {
	        return 0;
	    }

	}
}
