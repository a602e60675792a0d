using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	/// <summary>
	/// A very simple utility class used when creating the 'ropes' that connect
	/// LockItLink group symbols visually. Contains nothing other than booleans
	/// that tell us whether or not a 'rope' (visually a LockItLink group symbol's
	/// background, or underlay symbol) has been added to a particular side. Also
	/// has an extra boolean so we can cast it to AlreadyChecked, without constantly
	/// having to store state in the LockItLinkSymbolDecorator
	/// </summary>
	public class LockItLinkRopeCell : Cell
	{
		private bool bAddedTopPiece;
		private bool bAddedRightPiece;
		private bool bAddedLeftPiece;
		private bool bAddedBottomPiece;
		private bool bAlreadyChecked;
		
		public LockItLinkRopeCell (int x, int y) : base (x,y) {}
		
		public bool AddedTopPiece
		{
			set {this.bAddedTopPiece = value;}
			get {return this.bAddedTopPiece;}
		}
		
		public bool AddedRightPiece
		{
			set {this.bAddedRightPiece = value;}
			get {return this.bAddedRightPiece;}
		}
		
		public bool AddedBottomPiece
		{
			set {this.bAddedBottomPiece = value;}
			get {return this.bAddedBottomPiece;}
		}
		
		public bool AddedLeftPiece
		{
			set {this.bAddedLeftPiece = value;}
			get {return this.bAddedLeftPiece;}
		}
		
		public bool AlreadyChecked
		{
			set {this.bAlreadyChecked = value;}
			get {return this.bAlreadyChecked;}
		}
		
	}
}
