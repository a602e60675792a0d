/*
 * Holds one picture pay: a credit value, the symbol indices that count toward it and the minimum
 * number of matches. IsEligible scores the visible reel cells, and the attached callback and
 * sprite list let the caller show the pay.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra {
	public class HydraPicturePay {
		public delegate void HandleGraphics(HydraPicturePay pPicturePay, PhantomPoint ppAnchor);

		protected long						lCreditValue		= 0;
		protected HandleGraphics			handleGraphics;
		protected PhantomArrayList<int>		pList_EligibleSymbols 	= new PhantomArrayList<int>();
		protected int						iMinNumOfSymbols		= -1;
		protected int 						iPictureIndex 			= -1;
		
		public PhantomArrayList<PhantomSprite>	pList_Sprites		= new PhantomArrayList<PhantomSprite>();

		public HydraPicturePay(long iCreditValue, PhantomArrayList<int> pList_EligibleSymbols, int iMinNumOfSymbols, int iPictureIndex) {
			lCreditValue 			= iCreditValue;
			this.pList_EligibleSymbols		= pList_EligibleSymbols;
			this.iMinNumOfSymbols			= iMinNumOfSymbols;
			this.iPictureIndex				= iPictureIndex;
		}

		public bool IsEligible(PhantomArrayList<HydraSlotReel> pList_ReelsToCheck) {
			int iNumOfTopSymbols = 0;
			for (int i = 0; i < pList_ReelsToCheck.Size(); ++i) {
				// Rows run from 1 through GetNumberOfVisibleRows inclusive, so row 0 is never
				// checked.
				for (int row = 1; row < pList_ReelsToCheck.At(i).GetNumberOfVisibleRows() + 1; ++row) {
					for (int j = 0; j < pList_EligibleSymbols.Size(); ++j) {
						if (pList_ReelsToCheck.At(i).GetHydraSymbolOnRow(row).GetIndex() == pList_EligibleSymbols.At(j)) {
							iNumOfTopSymbols++;
							// Break so that each cell counts at most once, even if a symbol index
							// appears twice in the eligible list.
							break;
						}
					}
				}
			}
			// Example: three matching cells against a minimum of 3 is eligible, but two are not.
			return iNumOfTopSymbols >= iMinNumOfSymbols;
		}
		
		public int GetPictureIndex() {
			return iPictureIndex;
		}

		public long GetCreditValue() {
			return lCreditValue;
		}
		
		public void SetCreditValue(long lNewCreditValue) {
			lCreditValue = lNewCreditValue;
		}

		public int GetWinningSymbolIndex() {
			// The first eligible symbol stands for the win; an empty list gives -1.
			return pList_EligibleSymbols.Size() > 0 ? pList_EligibleSymbols.At(0) : -1;
		}
		
		public PhantomArrayList<int> GetEligibleSymbolsList() {
			return pList_EligibleSymbols;
		}
		
		public int GetMinimumOfSymbols() {
			return iMinNumOfSymbols;
		}
		
		public void AttachHandleGraphicsDelegate(HandleGraphics delegateFunction) {
			handleGraphics = delegateFunction;
		}
		
		public void DoHandleGraphics(PhantomPoint ppAnchor) {
			// AttachHandleGraphicsDelegate must have been called before this.
			handleGraphics(this, ppAnchor);
		}
		
		public void Render() {
			int i = 0;
			
			// Every sprite is updated before any sprite is drawn.
			for (i = 0; i < pList_Sprites.Size(); i++) {
				pList_Sprites.At(i).Update();
			}
			for (i = 0; i < pList_Sprites.Size(); i++) {
				pList_Sprites.At(i).Draw();
			}
		}
	}
}
