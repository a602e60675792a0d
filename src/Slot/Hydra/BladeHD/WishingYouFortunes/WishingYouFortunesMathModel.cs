/*
 * Produces the outcome of each spin and of the bonus features by reading named tables that the
 * constructor registers with the base model. HandleSpinStarted fixes every reel stop and the
 * progressive level before the reels move. GetNextReelStop then hands those stops back one reel at
 * a time, and the random-wild placement reads them again, so feature queries only make sense after
 * a spin has started. Red envelope credits, wild multipliers and wild counts are each drawn from a
 * weight table, most of them selected by a free-spin scenario index. A progressive level can be
 * forced while cheating is enabled, and it is cleared when the spin ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes {
public class WishingYouFortunesMathModel : HydraPhantomMathModel
{
	private const String STR_CONST_MAIN = "Main";
	private const String STR_CONST_FREE = "Free";
	private const String STR_CONST_WILD_FEATURE_WEIGHT = "Wild_Feature_BaseBet_88_BetMult_1";
	private const String STR_CONST_HORIZ_REEL_WEIGHTS = "HorizontalReelWeights";
	private const String STR_CONST_PROG_LEVEL_WEIGHTS = "ProgressiveLevelWeights";
	private const String STR_CONST_BONUS_GUARANTEE = "BonusGuarantee";
	private const String STR_CONST_FS_OPTIONS = "FreeSpins_Options";
	private const String STR_CONST_PROG_VALUES = "ProgressiveValues";
	private const String STR_CONST_HORIZ_REELSTRIP = "HorizontalReel";
	
	/// <summary>
	/// Five per-scenario table names. The scenario index (0 to 4) passed to GetWildMultiplier and
	/// GetRedEnvelopeCredits selects an entry, so this array and the two below must keep five
	/// entries each, in matching order.
	/// </summary>
	private String[] str_WildMultiplierOptions = new string[]{
		"WildMultipliers_Option_1_BaseBet_88",
		"WildMultipliers_Option_2_BaseBet_88",
		"WildMultipliers_Option_3_BaseBet_88",
		"WildMultipliers_Option_4_BaseBet_88",
		"WildMultipliers_Option_5_BaseBet_88"
	};

	private String[] str_ComboPayOptions = new string[]{
		"S05_1_5_ComboPay_BaseBet_88_Option_1",
		"S05_1_5_ComboPay_BaseBet_88_Option_2",
		"S05_1_5_ComboPay_BaseBet_88_Option_3",
		"S05_1_5_ComboPay_BaseBet_88_Option_4",
		"S05_1_5_ComboPay_BaseBet_88_Option_5",
	};

	/// <summary>
	/// Used instead of str_ComboPayOptions when the free spins were triggered by four or five bonus
	/// symbols.
	/// </summary>
	private String[] str_ComboPayOptions_Trigger_4or5 = new string[]{
		"S05_1_5_ComboPay_BaseBet_88_Option_1_Trigger_4or5",
		"S05_1_5_ComboPay_BaseBet_88_Option_2_Trigger_4or5",
		"S05_1_5_ComboPay_BaseBet_88_Option_3_Trigger_4or5",
		"S05_1_5_ComboPay_BaseBet_88_Option_4_Trigger_4or5",
		"S05_1_5_ComboPay_BaseBet_88_Option_5_Trigger_4or5",
	};

	
	private int[] iCurrentReelStops = new int[WishingYouFortunesSlotEnums.NUM_REELS];
	/// <summary>
	/// Keeps this value until the first HandleSpinStarted draws a level.
	/// </summary>
	private int iCurrentProgressiveLevel = WishingYouFortunesSlotEnums.PROG_LEVEL_4;
	/// <summary>
	/// -1 means no forced level. HandleSpinEnded puts it back to -1 after every spin.
	/// </summary>
	private int iCheatProgLevel = -1;
	/// <summary>
	/// Both accessors fall back to -1 whenever cheating is disabled, so a level set while disabled
	/// is discarded rather than stored.
	/// </summary>
	public int CheatProgLevel
	{
		get { return _bIsCheatingEnabled ? iCheatProgLevel : -1; }
		set { iCheatProgLevel = _bIsCheatingEnabled ? value : -1; }
	}
	
	public WishingYouFortunesMathModel() : base()
	{
		int i = 0;

		//Setup keys
		sReelProbKeys.Add(STR_CONST_MAIN);
		sReelProbKeys.Add(STR_CONST_FREE);
		
		sWeightKeys.Add(STR_CONST_WILD_FEATURE_WEIGHT);
		sWeightKeys.Add(STR_CONST_HORIZ_REEL_WEIGHTS);
		sWeightKeys.Add(STR_CONST_PROG_LEVEL_WEIGHTS);
		// Registers one wild-multiplier table and two combo-pay tables for each of the five
		// scenarios.
		for (i = 0; i < 5; i++ ) {
			sWeightKeys.Add(str_WildMultiplierOptions[i]);
			sWeightKeys.Add(str_ComboPayOptions[i]);
			sWeightKeys.Add(str_ComboPayOptions_Trigger_4or5[i]);
		}
		
		sValueKeys.Add(STR_CONST_BONUS_GUARANTEE);
		sValueKeys.Add(STR_CONST_FS_OPTIONS);
		sValueKeys.Add(STR_CONST_PROG_VALUES);
		sValueKeys.Add(STR_CONST_HORIZ_REELSTRIP);
	}
	
	public override void InitMathVars()
	{
		base.InitMathVars();
		InitCheatedReels();
	}
	
	//Override from HydraMathModel
	public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
	{
		// The bonus-symbol count is used directly as an index into the free-spin options list. The
		// pick-em controller passes the picked card's index here.
		return GetArrayListValueAt(STR_CONST_FS_OPTIONS, nBonusSymbols);
	}
	
	//Override from HydraMathModel
	public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
	{
		// Retriggers read the same list, at the same index, as the initial award.
		return GetArrayListValueAt(STR_CONST_FS_OPTIONS, nBonusSymbols);
	}
	
	public override void HandleSpinStarted(SlotEvent e)
	{
		//Called before reels start spin. Determines all results.
		int iReelSet = ((SlotEventSpinStarted)e).bFreeSpin ? WishingYouFortunesSlotEnums.REEL_SET_FREE : WishingYouFortunesSlotEnums.REEL_SET_MAIN;
			

		iCurrentReelStops = SetReelStops(iReelSet);
		// A forced level is used only when it lies from 1 to 4. Values of 0 and -1 fall through to
		// a weighted draw: CheatProgLevel 3 gives level 3, while 0 draws at random.
		iCurrentProgressiveLevel = ((iCheatProgLevel > WishingYouFortunesSlotEnums.PROG_LEVEL_0) && (iCheatProgLevel < WishingYouFortunesSlotEnums.PROG_LEVEL_COUNT)) ? iCheatProgLevel : GetWeightTable(STR_CONST_PROG_LEVEL_WEIGHTS).GetRandomID();

		bSpinIsCheated = false;
	}
	
	/// <summary>
	/// Ignores iReelSetId, because the set was already chosen when the stops were drawn in
	/// HandleSpinStarted.
	/// </summary>
	public override int GetNextReelStop(int iReelSetId, int iReel)
	{
		//Called for each reel as it stops.Retrieve reel stops that were already determined
		//and stored in handleSpinStarted.
		return iCurrentReelStops[iReel];
	}
	
	//Override from HydraMathModel
	public override void HandleSpinEnded(SlotEvent e)
	{
		base.HandleSpinEnded(e);
		// Assigns the field directly, so a forced level lasts for one spin at most.
		iCheatProgLevel = -1;
	}
	
	public int[] GetHorizontalReelProbs()
	{
		return GetArrayList(STR_CONST_HORIZ_REELSTRIP).ToArray();
	}
	
	public int GetNextHorizontalReelStop()
	{
		return GetWeightTable(STR_CONST_HORIZ_REEL_WEIGHTS).GetRandomID();
	}
	
	public int GetBonusGuaranteeCredits()
	{
		return GetArrayListValueAt(STR_CONST_BONUS_GUARANTEE, 0);
	}
		
	public int[] GetProgressivePrizes()
	{
		return GetArrayList(STR_CONST_PROG_VALUES).ToArray();
	}
	
	public int GetFinalProgressivePrize()
	{
		// Indexes the ProgressiveValues list by the level drawn for the current spin, so that list
		// needs an entry for every level the weight table can return.
		return GetArrayListValueAt(STR_CONST_PROG_VALUES, iCurrentProgressiveLevel);
	}
	
	public int GetCurrentProgressiveLevel()
	{
		// A forced level above 0 takes precedence over the drawn one until HandleSpinEnded clears
		// it.
		return (iCheatProgLevel > WishingYouFortunesSlotEnums.PROG_LEVEL_0) ? iCheatProgLevel : iCurrentProgressiveLevel;
	}	
	
	public int GetRedEnvelopeCredits(bool bFourOrFiveBonusSymbolsTrigger, int iFSScenarioOption)
	{
		// iFSScenarioOption must be 0 to 4. The returned weight-table ID is the credit amount
		// itself.
		String strWeightsTable = (bFourOrFiveBonusSymbolsTrigger) ? (str_ComboPayOptions_Trigger_4or5[iFSScenarioOption]) : (str_ComboPayOptions[iFSScenarioOption]);
		return GetWeightTable(strWeightsTable).GetRandomID();
	}
	
	public int GetWildMultiplier(int iFSScenarioOption)
	{
		return GetWeightTable(str_WildMultiplierOptions[iFSScenarioOption]).GetRandomID();
	}
	
	public List<SlotSymbolPosition> GetRandomWildPositions(bool bDoingFreeSpins)
	{
		// The drawn ID is taken as the number of wilds to place.
		int iNumWilds = GetWeightTable(STR_CONST_WILD_FEATURE_WEIGHT).GetRandomID();
		List<SlotSymbolPosition> listAvailablePositions = CreateListOfPossibleWildPositions(bDoingFreeSpins);
		List<SlotSymbolPosition> listWildPositions = new List<SlotSymbolPosition>();
		
		while(iNumWilds > 0)
		{
			// Range with int arguments excludes the upper bound, so the index is a valid slot
			// while the list is non-empty. Removing the slot afterwards keeps positions from
			// repeating.
			int iRandomPosition = UnityEngine.Random.Range(0, listAvailablePositions.Count);
			listWildPositions.Add(listAvailablePositions[iRandomPosition]);
			listAvailablePositions.RemoveAt(iRandomPosition);
			
			--iNumWilds;
		}
	
		return listWildPositions;
	}
	
	/// <summary>
	/// Builds the candidate cells for random wilds from the current stops. It covers reels 1 to 4
	/// and rows 1 to 4, and skips cells that already show a wild or PPAY symbol.
	/// </summary>
	private List<SlotSymbolPosition> CreateListOfPossibleWildPositions(bool bDoingFreeSpins)
	{
		int iReel = 0;
		int iReelPos = 1;
		int iReelSet = bDoingFreeSpins ? WishingYouFortunesSlotEnums.REEL_SET_FREE : WishingYouFortunesSlotEnums.REEL_SET_MAIN;

		List<SlotSymbolPosition> listPossiblePositions = new List<SlotSymbolPosition>();
		
		// Starts at reel 1, so reel 0 never receives a random wild.
		for(iReel = 1; iReel < WishingYouFortunesSlotEnums.NUM_REELS; iReel++)
		{
			for(iReelPos = 1; iReelPos <= 4; iReelPos++)
			{
				// Adding the strip length before the modulo keeps the index non-negative and wraps
				// past the strip end. For example, stop 38, row 3 and strip length 40 give (38 + 3
				// + 40) % 40 = 1.
				int iReelCenterPos = (iCurrentReelStops[iReel] + iReelPos + iReelProbs[iReelSet][iReel].Length) % iReelProbs[iReelSet][iReel].Length;
				
				if(iReelProbs[iReelSet][iReel][iReelCenterPos] != WishingYouFortunesSlotEnums.SYMBOL_WILD && 
				   iReelProbs[iReelSet][iReel][iReelCenterPos] != WishingYouFortunesSlotEnums.SYMBOL_PPAY)
				{
					listPossiblePositions.Add(new SlotSymbolPosition(iReel, iReelPos));
				}
			}
		}
		
		return listPossiblePositions;
	}
}	
}
