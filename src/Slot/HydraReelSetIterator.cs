using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	/// <summary>
	/// Efficient way of iterating over HydraReelSet symbols
	/// </summary>
	public class HydraReelSetIterator {
		
		// The reel set we iterate over:
		HydraReelSet _pSet;
		/// <summary>
		/// Cached reel and symbol at the current position. _pSymbol stays null until the first
		/// successful GetNext.
		/// </summary>
		HydraSlotReel _pReel;
		HydraSymbol _pSymbol;

		//Coords of us right now...
		int _iReelID;
		/// <summary>
		/// Rows are used as 1-based indexes into slotSymbols, so visible rows run from 1 to the
		/// visible row count.
		/// </summary>
		int _iRowID;
		bool _bReverse;

		//Accessors
		public HydraReelSet pSet{ get {return _pSet;}}
		public HydraSlotReel pReel{ get {return _pReel;}}
		public HydraSymbol pSymbol{ get {return _pSymbol;}}
		public int iReelID { get {return _iReelID;} }
		public int iRowID { get {return _iRowID;} }
		public bool bReverse { get {return _bReverse;} }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="targetReelSet">The reelset we want to iterate over</param>
		/// <param name="iterateBackwards">The direction we want to iterate in</param>
		public HydraReelSetIterator(HydraReelSet targetReelSet, bool iterateBackwards) {
			_pSet = targetReelSet;
			_bReverse = iterateBackwards;
			Reset();
		}
		
		/// <summary>
		/// Resets the iterator allowing us to start from the beginning again
		/// </summary>
		public void Reset() {
			// Both branches park the position one step before the first symbol, so the first
			// GetNext lands on it instead of skipping it.
			if (_bReverse) {
				// One past the last reel. The first GetNext sees row -1, steps down to the last
				// reel and starts at its bottom visible row.
				_iReelID = _pSet.GetNumberOfReels ();
				_pReel = _pSet.GetReel (_iReelID - 1);
				_iRowID = -1;
				_pSymbol = null;
			} else {
				// Reel -1 with the row at the visible count makes the first GetNext move to reel
				// 0, row 1.
				_iReelID = -1;
				_pReel = _pSet.GetReel (0);
				_iRowID = _pReel.iVisibleRowCount;
				_pSymbol = null;
			}
		}
		
		/// <summary>
		/// Attempts to move to the next symbol.
		/// The next symbol is defined according to the direction we are iterating over: 
		/// It's the index one above or below in the current column, and the first or last index of the left or right column.
		/// </summary>
		/// <returns>True if the new symbol is found; false if we are iterating outside the boundaries of the reel set</returns>
		public bool GetNext() {
			if (_bReverse) { return GetNextBackwards(); } 
			return GetNextForwards();
		}


		public void ShiftToNextReel(){
			if (_bReverse) {
				if (iReelID > 0) {
					_iReelID--;
					_pReel = _pSet.GetReel (_iReelID);
					_iRowID = _pReel.GetNumberOfVisibleRows () + 1;
				} else {
					_iRowID = 1;
				}
			} else {
				if (iReelID < _pSet.GetNumberOfReels () - 1) {
					_iReelID++;
					_pReel = _pSet.GetReel (_iReelID);
					_iRowID = 0;
				} else {
					_iRowID = _pReel.iVisibleRowCount;
				}
			}
		}

		/// <summary>
		/// Move in a forward direction, start from the top left and work our way across and down to the bottom right
		/// </summary>
		/// <returns>True if there is another symbol; false if we are at the end</returns>
		private bool GetNextForwards() {
			// Forward order walks down each reel, rows 1 to the visible count, then moves to row 1
			// of the reel to its right.
			if (_iRowID < _pReel.iVisibleRowCount) {
				_iRowID++;
			} else {
				if (iReelID < _pSet.GetNumberOfReels () - 1) {
					_iReelID++;
					_pReel = _pSet.GetReel (_iReelID);
					_iRowID = 1;
				} else {
					return false;
				}
			}
			
			_pSymbol = _pReel.slotSymbols[_iRowID];
			
			return true;
		}
		
		/// <summary>
		/// Move in a backwards direction: from right to left, bottom to top.
		/// </summary>
		/// <returns>True if there is another symbol; false if we are at the top left again</returns>
		private bool GetNextBackwards() {

			// Backward order walks up each reel from its last visible row to row 1, then moves to
			// the reel on its left.
			if (_iRowID > 1) {
				_iRowID --;
			} else {
				if (iReelID > 0) {
					_iReelID --;
					_pReel = _pSet.GetReel(_iReelID);
					_iRowID = _pReel.GetNumberOfVisibleRows();
				} else {
					return false;
				}
			}
			
			_pSymbol = _pReel.slotSymbols[_iRowID];
			
			return true;
		}

	}
}
