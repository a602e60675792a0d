/*
 * Works out where a reel's reveal animation should be centered and whether the bonus symbols on
 * that reel are red. After SetReelSet supplies the reels, FindBonusLandingInformation scans one
 * reel's visible rows for bonus symbols, sets a color flag from each one found, and places the mid
 * point from the first one. GetMidPosition and BonusIsRed then return those results. Both results
 * keep their previous values when the scanned reel shows no bonus symbol.
 */
using System.Collections.Generic;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	class BonusSymbolLandingAnimationInfo
	{
		private HydraReelSet CurrentReelSet;
		private WickedDragonAssetMap assetMap_WickedDragon;
		/// <summary>
		/// Overwritten by every bonus symbol found, so after a scan it reflects the last one, the
		/// lowest visible row holding a bonus symbol.
		/// </summary>
		private bool RedBonusPresent;
		private PhantomPoint MidPositionForReveal = new PhantomPoint();
		/**
		 * Constructor 
		 * 
		 * @param	asset
		 */
		public BonusSymbolLandingAnimationInfo(WickedDragonAssetMap asset)
		{
			assetMap_WickedDragon = asset;
		}

		/**
		 * Sets the Current Reel Set passed in 
		 * 
		 * @param	newReelSet
		 */
		public void SetReelSet(HydraReelSet newReelSet)
		{
			CurrentReelSet = newReelSet;
		}

		public void FindBonusLandingInformation(int currentReel)
		{
			List<int> revealSymbols = FindRevealSymbols(currentReel);
			FindMidPosition(currentReel, revealSymbols);
		}
		private void FindMidPosition(int currentReel, List<int> listOfRevealIndexes)
		{
			if (listOfRevealIndexes.Count > 0)
			{
				//get reel we're working on
				HydraSlotReel currentReelAnimation = CurrentReelSet.GetReel(currentReel);
				//get index 
				int indexOfRevealSymbol = listOfRevealIndexes[0];
				//based on that index, calculate position
				MidPositionForReveal = CalculateMidPosition(currentReelAnimation.GetHydraSymbolOnRow(indexOfRevealSymbol).GetIndex(), currentReelAnimation.GetSymbolMidPosition(indexOfRevealSymbol));
			}
		}
		private List<int> FindRevealSymbols(int currentReel)
		{
			List<int> currentRevealSymbol = new List<int>();
			
			HydraSlotReel reelAnimation = CurrentReelSet.GetReel(currentReel);
			
			// Rows are numbered from 1 to the visible row count, and the returned list uses that
			// numbering.
			for (int i = 1; i <= reelAnimation.GetNumberOfVisibleRows(); i++)
			{
				if (reelAnimation.GetHydraSymbolOnRow(i).IsBonusSymbol())
				{
					SetBonusColor(reelAnimation.GetHydraSymbolOnRow(i));
					currentRevealSymbol.Add(i);
				}
			}
			return currentRevealSymbol;
		}
		private void SetBonusColor(HydraSymbol currentSymbol)
		{
			// An index at or below SYMBOL_START_GREEN sets the flag to red; any higher index
			// clears it.
			if (currentSymbol.GetIndex() <= WickedDragonSlotEnums.SYMBOL_START_GREEN)
			{
				RedBonusPresent = true;
			}
			else
			{
				RedBonusPresent = false;
			}
		}
		private PhantomPoint CalculateMidPosition(int RevealSymbolIndex, PhantomPoint symbolXY)
		{
			// An index at or above NUM_PER_COLORED_BALLOONS is reduced by it once, so
			// NUM_PER_COLORED_BALLOONS + 1 becomes 1.
			if (RevealSymbolIndex >= WickedDragonSlotEnums.NUM_PER_COLORED_BALLOONS)
			{
				RevealSymbolIndex -= WickedDragonSlotEnums.NUM_PER_COLORED_BALLOONS;
			}
				
			// y moves by (1.5 − index) reveal frame heights: with a frame height of 100, index 0
			// adds 150 and index 2 adds −50, while x stays the symbol's mid x.
			float useY = 1.5f - RevealSymbolIndex;
			float yPos = symbolXY.y + assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(WickedDragonSlotEnums.COORD_REVEAL_FRAME).h * useY;
			
			return new PhantomPoint(symbolXY.x, yPos);
		}

		/**
		 * Gets the current MidPosition for the Reveal Symbols
		 * 
		 * @return 
		 */
		public PhantomPoint GetMidPosition()
		{
			return MidPositionForReveal;
		}

		/**
		 * Checks to see if the Bonus Symbols are Red
		 * 
		 * @return 
		 */
		public bool BonusIsRed()
		{
			return RedBonusPresent;
		}
	}

}
