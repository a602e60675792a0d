using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	/// <summary>
	/// A very minimal object extension - The LockItLink reel object aims to help in only one task:
	/// cell dressing. When a new cell is created, the reel must create a new instance of the
	/// LockItDecoratedSymbol object for the cell, so it can pass in the starting value needed for
	/// the symbol - as we make a new instance of the symbol, the text starts counting down to
	/// zero again. LockItLinkReel overrides cloninng behavior to allow the new base text value
	/// to be submitted to the correct symbol at the time of its cloning.
	/// </summary>
	public class LockItLinkReel : HydraSlotReel
	{
		//The Lockit symbol index - the Reel needs to distinguish this
		//since the LockItLinkReel will report a different base value based on 
		//the reelset id and reel index, and we need to toggle this at
		//the right time...
		private int iLockitSymbolIndex;
		/// <summary>
		/// When this is null, cloned lockit symbols keep the base value copied from the strip
		/// symbol.
		/// </summary>
		public GetValueForLockItSymbol getValueForLockItSymbol;
		
		public LockItLinkReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn, int lockitSymbolIndex, GetValueForLockItSymbol delegateMethod, bool bClipReel = true, int iReelSetIDIn = 255) : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn, bClipReel)
		{
			this.iLockitSymbolIndex = lockitSymbolIndex;
			this.getValueForLockItSymbol = delegateMethod;
			this.iReelSetID = iReelSetIDIn;
			// Runs after the index and delegate are set, so any symbols cloned during randomising
			// already get their value.
			RandomizePosition();
		}

		//The ability to clone a LockItLinkDecoratedSymbol with a different base value...
		public override void CloneSymbolAtPoint(int row, int stripIndex)
		{
			base.CloneSymbolAtPoint(row, stripIndex);
            // The cast assumes every symbol with the lockit index is a LockItLinkDecoratedSymbol;
            // any other type would throw on the assignment.
            if (slotSymbols[row].GetIndex() == iLockitSymbolIndex && getValueForLockItSymbol != null)
                (slotSymbols[row] as LockItLinkDecoratedSymbol).BaseCreditValue = getValueForLockItSymbol(iReelSetID, iSlotReelID);
		}
		
		public delegate long GetValueForLockItSymbol(int reelsetID, int reelID);
	}
}
