/*
 * Holds the game's random math: reel entry tables for a main and a free-spin set, the pick-em
 * prize weights and boundaries, and the jackpot prize values, all read through mathLoader. The
 * constructor sizes the two reel-set slots, CreateReelProbs and CreateFreeSpinReelProbs fill them
 * and keep a copy, and SetReelProbs writes that copy back into the live arrays. GetNextReelStop
 * picks and records one stop per reel, while GetBabyPickemPrize draws a pick-em ID, passes it to
 * Remove on the weight table and turns it into a prize tier.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes {
public class EightyEightFortunesMathClass : PhantomMathModel {
	// -------------------------------------------------------------------------------- //
	//
	protected const int NUM_REELS = 5;
	/// <summary>
	/// Row indexes into iReelProbs, iReelProbsCopy and _iStops; GetNextReelStop and
	/// GetReelProbsForSet take them as their set ID.
	/// </summary>
	protected const int REEL_SET_MAIN = 0;
	protected const int REEL_SET_FREE = 1;
	protected const int REEL_SET_COUNT = 2;
	
	/// <summary>
	/// Pick-em weight table; GetBabyPickemPrize draws from it and ResetBabyPickemPrizeList
	/// reassigns it from the loader.
	/// </summary>
	protected PhantomWeightTable pwtProgressivePrizes;
	protected int[] iProgressivePrizeValues;
	protected int[] iBoundariesBetweenPickemPrizeWeights;
	/// <summary>
	/// Last stop chosen per reel, one row per reel set, each row sized NUM_REELS; only
	/// GetNextReelStop writes it here.
	/// </summary>
	private int[][] _iStops = new int[][]{new int[NUM_REELS], new int[NUM_REELS]};

	// -------------------------------------------------------------------------------- //

	public int[][] iStops
	{
		// Returns the array itself, so callers see later stops and any write they make changes
		// this state.
		get { return _iStops; }
	}
	
	// -------------------------------------------------------------------------------- //
	// Constructors
	//
	public EightyEightFortunesMathClass() {
		// Only the per-set slots exist here; the reel arrays arrive from CreateReelProbs and
		// CreateFreeSpinReelProbs, so SetReelProbs or GetNextReelStop before then meet an empty
		// slot.
		iReelProbs = new int[REEL_SET_COUNT][][];
		iReelProbsCopy = new int[REEL_SET_COUNT][][];
	}

	// -------------------------------------------------------------------------------- //

	public override void InitWeightTables() {
		ResetBabyPickemPrizeList();
	}

	// -------------------------------------------------------------------------------- //

	public override void InitValueTables() {
		int iIndex;

		PhantomArrayList<int> pwtBoundaries = new PhantomArrayList<int>();
		pwtBoundaries = mathLoader.GetValueTable("PickWeight_Boundaries");
		// Both arrays are sized from the loaded tables, so their lengths follow the data rather
		// than a fixed count.
		iBoundariesBetweenPickemPrizeWeights = new int[pwtBoundaries.Size()];

		PhantomArrayList<int> vtPrizes = new PhantomArrayList<int>();
		vtPrizes = mathLoader.GetValueTable("Jackpot_Prizes");
		iProgressivePrizeValues = new int[vtPrizes.Size()];

		// Each table is copied over its own entry count.
		for(iIndex=0; iIndex < pwtBoundaries.Size(); iIndex++) {
			iBoundariesBetweenPickemPrizeWeights[iIndex] = pwtBoundaries.At(iIndex);
		}
		for(iIndex=0; iIndex < vtPrizes.Size(); iIndex++) {
			iProgressivePrizeValues[iIndex] = vtPrizes.At(iIndex);
		}
	}

	// -------------------------------------------------------------------------------- //

	public int GetProgressiveJackpotValue(int iProgressiveLevel) {
		// Valid levels run from 0 to one less than the Jackpot_Prizes entry count; any other value
		// throws IndexOutOfRangeException.
		return iProgressivePrizeValues[iProgressiveLevel];
	}

	// -------------------------------------------------------------------------------- //

	protected override void CreateReelProbs() {
		iReelProbs[REEL_SET_MAIN] = mathLoader.GetReelProbs("Main");

		// A deep copy, reel by reel and entry by entry, so SetReelProbs can later restore the
		// loaded values into iReelProbs if those are changed.
		iReelProbsCopy[REEL_SET_MAIN] = new int[iReelProbs[REEL_SET_MAIN].Length][];
		for(int iReel=0; iReel < iReelProbs[REEL_SET_MAIN].Length; iReel++) {
			iReelProbsCopy[REEL_SET_MAIN][iReel] = new int[iReelProbs[REEL_SET_MAIN][iReel].Length];
			for(int iStop=0; iStop < iReelProbs[REEL_SET_MAIN][iReel].Length; iStop++) {
				iReelProbsCopy[REEL_SET_MAIN][iReel][iStop] = iReelProbs[REEL_SET_MAIN][iReel][iStop];
			}
		}
	}

	// -------------------------------------------------------------------------------- //

	protected override void CreateFreeSpinReelProbs() {
		iReelProbs[REEL_SET_FREE] = mathLoader.GetReelProbs("Free");

		// Same deep copy as CreateReelProbs, for the free-spin set.
		iReelProbsCopy[REEL_SET_FREE] = new int[iReelProbs[REEL_SET_FREE].Length][];
		for(int iReel=0; iReel < iReelProbs[REEL_SET_FREE].Length; iReel++) {
			iReelProbsCopy[REEL_SET_FREE][iReel] = new int[iReelProbs[REEL_SET_FREE][iReel].Length];
			for(int iStop=0; iStop < iReelProbs[REEL_SET_FREE][iReel].Length; iStop++) {
				iReelProbsCopy[REEL_SET_FREE][iReel][iStop] = iReelProbs[REEL_SET_FREE][iReel][iStop];
			}
		}
	}

	// -------------------------------------------------------------------------------- //

	public int[][] GetReelProbsForSet( int iReelSetID ) {
		return iReelProbs[iReelSetID];
	}
	
	// -------------------------------------------------------------------------------- //

	protected override void SetReelProbs(bool bDoingFreeSpins) {
		int iReelIndex, iReelStop, iReelSet;

		if( !bDoingFreeSpins ) {
			iReelSet = REEL_SET_MAIN;
		} else {
			iReelSet = REEL_SET_FREE;
		}

		// Values are copied back into the existing arrays instead of swapping references, so a
		// caller holding an array from GetReelProbsForSet sees the restored values.
		for(iReelIndex = 0; iReelIndex < iReelProbs[iReelSet].Length; iReelIndex++) {
			for(iReelStop = 0; iReelStop < iReelProbs[iReelSet][iReelIndex].Length; iReelStop++) {
				iReelProbs[iReelSet][iReelIndex][iReelStop] = iReelProbsCopy[iReelSet][iReelIndex][iReelStop];
			}
		}
	}
	
	// -------------------------------------------------------------------------------- //

	public void ResetBabyPickemPrizeList() {
		pwtProgressivePrizes = new PhantomWeightTable ();
		
		// Reassigns the table from the loader; in the shown code this is the only way to refill it
		// after GetBabyPickemPrize has removed drawn IDs.
		pwtProgressivePrizes = mathLoader.GetWeightTable("Pickem_Weights");
	}

	// -------------------------------------------------------------------------------- //

	public int GetBabyPickemPrize() {
		int iWinPrizeIndex, iWinIndex;
		
		iWinPrizeIndex = pwtProgressivePrizes.GetRandomID();

		// Remove Winner ID;
		pwtProgressivePrizes.Remove( iWinPrizeIndex );
		
		// Find a weight value in the pick em boundaries.  This gets us
		// an amount that corresponds to the winner.
		for(iWinIndex=0; iWinIndex < 3; iWinIndex++ ) {
			// Returns the position of the first of the first three boundaries that the ID is
			// below, or 3 if none. With boundaries 5, 10 and 15, ID 2 gives 0, ID 7 gives 1 and ID
			// 20 gives 3, so at least three boundary entries must be loaded.
			if (iWinPrizeIndex < iBoundariesBetweenPickemPrizeWeights[iWinIndex])
				break;
		}
		
		return iWinIndex;
	}

	// -------------------------------------------------------------------------------- //
	
	public bool ShouldWeTriggerPickem() {
        // The Pickem_Trigger table is fetched on every call, and only a drawn ID of 1 triggers.
        bool bShouldWeTrigger = mathLoader.GetWeightTable("Pickem_Trigger").GetRandomID() == 1;

		return bShouldWeTrigger;
	}

	// -------------------------------------------------------------------------------- //

	public override int GetNextReelStop( int iReelSetId, int iReel ) {
		// Unity's integer Random.Range excludes its maximum, so a reel with 40 entries gives a
		// stop from 0 to 39; each position is equally likely, whatever values the entries hold.
		_iStops[iReelSetId][iReel] = Random.Range(0, iReelProbs[iReelSetId][iReel].Length);
		return _iStops[iReelSetId][iReel];
	}
}

} // end namespace
