using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
/// <summary>
/// Math model that adds the web overlay on the first two reels of the main reel set and rolls the
/// bat bonus count and its payout.
/// </summary>
public class CatsHatsBatsMathModel : HydraPhantomMathModel
{
    /// <summary>
    /// Per special reel, the random phase (0 to 2) that picks which positions get the web overlay
    /// this spin.
    /// </summary>
    private int[] iWebSymbolStartID;
    /// <summary>
    /// Per special reel, how many symbols have been handed out since the last reset.
    /// </summary>
    private int[] iWebCounter;
    private const int NUM_SPECIAL_REELS = 2;
    
    public CatsHatsBatsMathModel()
    {
        // Reel probs keys setup.
        sReelProbKeys.Add("Main");
        sReelProbKeys.Add("Free");
        sReelProbKeys.Add("Bat");

        // FS keys.
        sFSKeys.Add("Free_Spin_Count");
        sFSKeys.Add("Free_Spin_Count");

        // Value keys.
        sValueKeys.Add("Bat_Credits");
        sValueKeys.Add("NumberOfPaylinesTouchingGivenWebConfigurations");

        // Weight keys.
        sWeightKeys.Add("Bat_Hit");

        // Both arrays are sized by NUM_SPECIAL_REELS, so that constant must cover every reel index
        // GetHydraClumpSymbol accepts.
        iWebSymbolStartID = new int[NUM_SPECIAL_REELS];
        iWebCounter = new int[NUM_SPECIAL_REELS];
    }
    
    /// <summary>
    /// iBatsHit indexes the Bat_Credits list directly, so that list needs an entry for every count
    /// from 0 up to 6.
    /// </summary>
    public int GetBatCredits(int iBatsHit)
    {
        return GetArrayList("Bat_Credits").At(iBatsHit);
    }
    
    // This function takes the rows of the webs on the two bat splat trigger reels and uses them to determine
    // how many bat splat triggers should be paid out.
    public int GetNumBatSplatTriggers(int iRowForReelOneWeb, int iRowForReelTwoWeb)
    {
        int iReel;
        // Stays -1 when either row is outside 1 to 3, and that -1 is then passed as the lookup
        // index.
        int iIndex = -1;
        int iCalculated = 0;
        int iBatsHit = 0;

        // This calculates the index value (9 total possible) for the number of unique paylines covered
        // by the overlap of the two web reel positions given.
        switch (iRowForReelOneWeb)
        {
            case 1:
                switch (iRowForReelTwoWeb)
                {
                    case 1:
                        iIndex = 0;
                        break;
                    case 2:
                        iIndex = 1;
                        break;
                    case 3:
                        iIndex = 2;
                        break;
                }
                break;
            case 2:
                switch (iRowForReelTwoWeb)
                {
                    case 1:
                        iIndex = 3;
                        break;
                    case 2:
                        iIndex = 4;
                        break;
                    case 3:
                        iIndex = 5;
                        break;
                }
                break;
            case 3:
                switch (iRowForReelTwoWeb)
                {
                    case 1:
                        iIndex = 6;
                        break;
                    case 2:
                        iIndex = 7;
                        break;
                    case 3:
                        iIndex = 8;
                        break;
                }
                break;
        }

        // Using the index value that was just determined, we pull the number of unique paylines covered here.
        iCalculated = GetArrayListValueAt("NumberOfPaylinesTouchingGivenWebConfigurations", iIndex);
        
        // For every payline covered, we roll three times to see if the bat triggers against the random weight table.
        for (iReel = 0; iReel < (iCalculated * 3); ++iReel)
        {
            if (ShouldBatTriggerBonus())
            {
                iBatsHit += 1;
            }
        }

        //make sure at most six bats hit
        return iBatsHit > 6 ? 6 : iBatsHit;
    }
    
    /// <summary>
    /// Only the weight table ID 1 counts as a hit, and every other ID is a miss.
    /// </summary>
    private bool ShouldBatTriggerBonus()
    {
        // roll to see if we should splat the bat
        int iResult =  GetWeightTable("Bat_Hit").GetRandomID();
        
        // if the number of the weighted rand corresponds to "yes", then the bat triggers.
        if (iResult == 1)
            return true;
        
        return false;
    }
    
	/// <summary>
	/// The first two reels of reel set 0 get a web on every third symbol they hand out, offset by
	/// the spin's start phase. The web is added by shifting the symbol up by SYMBOL_COUNT_BASE.
	/// </summary>
	override protected int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
	{		
		int iSymbol = iClumpIndex;
		if ( (iReelSetId == 0) && (iReel < NUM_SPECIAL_REELS))
		{
			// The + 3 keeps the left side of % from going negative on the first draws, when the
			// counter is still below the start ID. For example, start 2 and counter 0 give (0 - 2
			// + 3) % 3 = 1, so no web; counter 2 gives 0, so a web.
			iSymbol += ( ((iWebCounter[iReel] - iWebSymbolStartID[iReel]) + 3) % 3 == 0 ? CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_BASE : 0);
			// The counter moves on only for special reels, so each call there advances that reel's
			// web pattern by one.
			iWebCounter[iReel]++;
		}		
		return iSymbol;
	}
	
	/// <summary>
	/// Called per spin only to reset the web phase and counter. The null return leaves the symbol
	/// layout to the base class.
	/// </summary>
	override protected int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
	{
		for ( int i = 0; i < NUM_SPECIAL_REELS; i++ )
		{
			// UnityEngine's int Random.Range excludes the upper bound, so the phase is 0, 1 or 2.
			iWebSymbolStartID[i] = Random.Range(0, 3);
            iWebCounter[i] = 0;
		}
	
		return null;	
	}
}
}
