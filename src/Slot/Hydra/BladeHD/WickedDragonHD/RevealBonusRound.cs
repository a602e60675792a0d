/*
 * Drives the reveal bonus: sprites animate over reveal symbols on the first NUM_OF_REVEALS reels,
 * and those symbols are then replaced by the ones the math model picks. SetReelSet must come
 * before InitReveal, which scans each of those reels for symbols in the reveal range, queues that
 * reel's sprite animation and sound at its first such symbol, and sets two millisecond deadlines.
 * Update, called repeatedly, performs the swap once after the first deadline, and IsUpdateComplete
 * reports when the second has passed. GetClipRectForReveal exposes the per-reel clip areas the
 * setup computes.
 */
using System.Collections.Generic;
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	class RevealBonusRound
	{
		private HydraReelSet CurrentReelSet;
		private PhantomSprite[] RevealSymbols;
		private WickedDragonMathModel myMathModel;
		private WickedDragonAssetMap assetMap_WickedDragon;
		private float TimeToUpdate;
		/// <summary>
		/// Deadline in PhantomGetTimeMS units after which Update may swap symbols; TimeToUpdate is
		/// the deadline IsUpdateComplete checks.
		/// </summary>
		private float InitComplete;
		/// <summary>
		/// Guards the swap so it happens once per InitReveal.
		/// </summary>
		private bool Updated;
		/// <summary>
		/// One clip rect per reveal, indexed by reel number; the entries start as empty rects and
		/// are replaced only when a reel's reveal animation is set up.
		/// </summary>
		private PhantomRect[] ClipRectForReveal = new PhantomRect[WickedDragonSlotEnums.NUM_OF_REVEALS];
		private bool bInstaSpinsEnabled;
		/**
		 * Constructor
         *
         * @param	math
         * @param	asset
         * @param	reveals
		 */
		public RevealBonusRound(WickedDragonMathModel math, WickedDragonAssetMap asset, PhantomSprite[] reveals, bool bInstaSpinning)
		{
			myMathModel = math;
			assetMap_WickedDragon = asset;
			// The sprite array is indexed by reel number, so it needs at least NUM_OF_REVEALS
			// entries.
			RevealSymbols = reveals;
            
			ClipRectForReveal[WickedDragonSlotEnums.LEFT_REVEAL] = new PhantomRect(0, 0, 0, 0);
			ClipRectForReveal[WickedDragonSlotEnums.RIGHT_REVEAL] = new PhantomRect(0, 0, 0, 0);

			bInstaSpinsEnabled = bInstaSpinning;
		}

		/**
		 * Sets the reel set passed in to current reel set 
		 * 
		 * @param	newReelSet The reel set to be set as current reel set
		 */
		public void SetReelSet(HydraReelSet newReelSet)
		{
			CurrentReelSet = newReelSet;
		}

		/**
		 * Initializes the reveal 
		 */
		public void InitReveal()
		{
			Updated = false;
			
			for (int i = 0; i < WickedDragonSlotEnums.NUM_OF_REVEALS; i++)
			{
				List<int> listOfRevealSymbolIndexes = FindRevealSymbols(i);
				SetupRevealAnimation(i, listOfRevealSymbolIndexes);
			}
			
			// With insta-spins both deadlines are the fixed value 5 rather than the current time
			// plus a reveal timing.
			InitComplete = bInstaSpinsEnabled ? 5 : PhantomUtil.PhantomGetTimeMS() + (int)WickedDragonTimings.TIME_TO_REVEAL_CYMBAL;
			TimeToUpdate = bInstaSpinsEnabled ? 5 : PhantomUtil.PhantomGetTimeMS() + (int)WickedDragonTimings.TIME_TO_UPDATE_REVEAL_SYMBOLS;
		}

		private void SwapRevealSymbolsFromMath(HydraReelSet currentReelSet, int currentReel, List<int> listOfRevealSymbolIndexes)
		{
			HydraSlotReel reelAnimation = currentReelSet.GetReel(currentReel);
			foreach (int currentSymbolIndex in listOfRevealSymbolIndexes)
			{
				// Each reveal symbol's current index goes to the math model, and the row is set to
				// the index it returns.
				reelAnimation.SetSymbolType(currentSymbolIndex, myMathModel.GetRevealSymbolIndex(reelAnimation.GetHydraSymbolOnRow(currentSymbolIndex).GetIndex()));
			}
		}
		private void SetupRevealAnimation(int currentReel, List<int> listOfRevealIndexes)
		{
			// Nothing is queued when the reel has no reveal symbol or insta-spins are on.
			if (listOfRevealIndexes.Count > 0 && !bInstaSpinsEnabled)
			{
				// Animation and sound are queued at the same current time, so they start together.
				float animDelay = PhantomUtil.PhantomGetTimeMS();
				HydraSlotReel currentReelAnimation = CurrentReelSet.GetReel(currentReel);
				PhantomPoint mid;
				mid = new PhantomPoint();
				//get index 
				int indexOfRevealSymbol = listOfRevealIndexes[0];
				//based on that index, calculate position
				mid = CalculateMidPosition(currentReelAnimation.GetHydraSymbolOnRow(indexOfRevealSymbol).GetIndex() - WickedDragonSlotEnums.SYMBOL_COUNT_NONE_BONUS, currentReelAnimation.GetSymbolMidPosition(indexOfRevealSymbol));
				RevealSymbols[currentReel].SetMidPosition(mid);
				RevealSymbols[currentReel].QueueStartAnimation(animDelay);
				// The clip rect uses the same range offset as the mid point, plus the row of the
				// first reveal symbol.
				ClipRectForReveal[currentReel] = FindClipRect(currentReelAnimation.GetHydraSymbolOnRow(indexOfRevealSymbol).GetIndex() - WickedDragonSlotEnums.SYMBOL_COUNT_NONE_BONUS, indexOfRevealSymbol, currentReelAnimation.GetClipRect());
				RevealSymbols[currentReel].QueuePlaySound(animDelay, assetMap_WickedDragon.pSample_RevealSymbol);
			}
		}

		public PhantomRect[] GetClipRectForReveal()
		{
			return ClipRectForReveal;
		}

		private PhantomRect FindClipRect(int RevealSymbolIndex, int IndexOnReel, PhantomRect ReelClipRect)
		{
			// Rows above the reveal symbol are skipped: with frame height 100 and the symbol on
			// row 2, y is the reel clip y plus 100 and the height is (NUM_PER_COLORED_BALLOONS −
			// offset) × 100 minus 100.
			float symbolHeight = (IndexOnReel - 1) * assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(WickedDragonSlotEnums.COORD_REVEAL_FRAME).h;
			float getH = (WickedDragonSlotEnums.NUM_PER_COLORED_BALLOONS - RevealSymbolIndex) * assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(WickedDragonSlotEnums.COORD_REVEAL_FRAME).h - symbolHeight;
			float getY = ReelClipRect.y + symbolHeight;

			return new PhantomRect(ReelClipRect.x
			                       , getY
			                       , assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(WickedDragonSlotEnums.COORD_REVEAL_FRAME).w
			                       , getH);
		}

		private List<int> FindRevealSymbols(int currentReel)
		{
			List<int> currentRevealSymbol = new List<int>();
			
			HydraSlotReel reelAnimation = CurrentReelSet.GetReel(currentReel);
			
			for (int i = 1; i <= reelAnimation.GetNumberOfVisibleRows(); i++)
			{
				if (IsRevealSymbol(reelAnimation.GetHydraSymbolOnRow(i).GetIndex()))
				{
					currentRevealSymbol.Add(i);
				}
			}
			return currentRevealSymbol;
		}
		private PhantomPoint CalculateMidPosition(int RevealSymbolIndex, PhantomPoint symbolXY)
		{
			// With frame height 100, offset 0 shifts y by 150 and offset 1 by 50; x stays the
			// symbol's mid x.
			float useY = 1.5f - RevealSymbolIndex;
			float yPos = symbolXY.y + assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(WickedDragonSlotEnums.COORD_REVEAL_FRAME).h * useY;
			
			return new PhantomPoint(symbolXY.x, yPos);
		}
		//checks if the current symbol provided falls into the revealed area.
		private bool IsRevealSymbol(int currentSymbol)
		{
			// Reveal symbols take NUM_PER_COLORED_BALLOONS indices starting at
			// SYMBOL_COUNT_NONE_BONUS; callers subtract that start to get the offset used for
			// position and clipping.
			return (currentSymbol >= WickedDragonSlotEnums.SYMBOL_COUNT_NONE_BONUS &&
			        currentSymbol < WickedDragonSlotEnums.SYMBOL_COUNT_NONE_BONUS + WickedDragonSlotEnums.NUM_PER_COLORED_BALLOONS);
		}

		/**
		 * Updates the reel set if is not already updated and the initialization is complete 
		 */
		public void Update()
		{
			//if we haven't updated, and we're finished initializing, we should update
			if (!Updated && IsInitComplete())
			{
				// Rescans each reveal reel on the current reel set and swaps every reveal symbol
				// found, not only the first one the animation used.
				for (int i = 0; i < WickedDragonSlotEnums.NUM_OF_REVEALS; i++)
				{
					List<int> listOfRevealSymbolIndexes = FindRevealSymbols(i);
					SwapRevealSymbolsFromMath(CurrentReelSet, i, listOfRevealSymbolIndexes);
				}
				Updated = true;
			}
		}

		/**
		 * Checks and returns if the Update reels processes has completed 
		 * 
		 * @return 
		 */
		public bool IsUpdateComplete()
		{
			// Independent of Update: it only compares the clock with the update deadline set by
			// InitReveal.
			return PhantomUtil.PhantomGetTimeMS() > TimeToUpdate;
		}

		private bool IsInitComplete()
		{
			return PhantomUtil.PhantomGetTimeMS() > InitComplete;
		}
	}
}
