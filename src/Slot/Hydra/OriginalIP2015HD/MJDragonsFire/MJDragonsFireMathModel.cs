/*
 * Math model that replaces a mystery clump symbol with a weighted random draw each spin and gives
 * weighted counts of symbols to add. InitWeightTables loads the base tables and then the mystery
 * tables. SetHydraClumpSymbols draws one replacement into iTempClump before the base runs, and
 * GetHydraClumpSymbol hands that draw back for clump index SYMBOL_CLUMP.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
public class MJDragonsFireMathModel : HydraPhantomMathModel
{
    private const string STR_CONST_MAIN = "Main";

    private const string STR_CONST_FREE = "Free";

    private const string STR_CONST_NUM_INITIAL_FREE_SPINS = "Free_Spins_Awarded";

    private const string STR_CONST_NUM_RETRIGGER_FREE_SPINS = "Free_Spins_Awarded";

    private const int CONST_MAX_NUMBER_ELIGIBLE_SYMBOL_POSITIONS = 15;

    private PhantomWeightTable[] pwt_MysterySymbol;

    private PhantomWeightTable[][] pwt_SymbolsToAdd;

    protected int iTempClump;

    /// <summary>
    /// Reel probability keys are added in order, so index 0 is Main and index 1 is Free.
    /// </summary>
    public MJDragonsFireMathModel() : base()
		{
        sReelProbKeys.Add("Main");
        sReelProbKeys.Add("Free");
        sFSKeys.Add("Free_Spins_Awarded");
        sFSKeys.Add("Free_Spins_Awarded");
    }

    public override void InitWeightTables()
    {
        base.InitWeightTables();
        InitMysterySymbolWeightTables();
    }

    private void InitMysterySymbolWeightTables()
    {
        int iSet = 0;
        int nEligiblePositions = 0;
        pwt_MysterySymbol = new PhantomWeightTable[2];
        pwt_MysterySymbol[0] = mathLoader.GetWeightTable("Symbol_Replace");
        pwt_MysterySymbol[1] = mathLoader.GetWeightTable("FSSymbol_Replace");
        pwt_SymbolsToAdd = new PhantomWeightTable[2][];
        // Sixteen entries so a count of eligible positions indexes directly; only 1 to 15 are
        // filled and entry 0 stays null, so GetNumberOfSymbolsToAdd needs nEligiblePositions from
        // 1 to 15.
        pwt_SymbolsToAdd[0] = new PhantomWeightTable[16];
        pwt_SymbolsToAdd[1] = new PhantomWeightTable[16];
        string sPrefix = string.Empty;
        string sTableName = "SymbolsToAdd_";
        iSet = 0;
        while (iSet < 2)
        {
            // Set 1 reads FS-prefixed tables: 7 positions load FSSymbolsToAdd_7 for free spins and
            // SymbolsToAdd_7 for the main game.
            if (iSet == 1)
            {
                sPrefix = "FS";
            }
            else
            {
                sPrefix = string.Empty;
            }
            nEligiblePositions = 1;
            while (nEligiblePositions <= CONST_MAX_NUMBER_ELIGIBLE_SYMBOL_POSITIONS)
            {
                pwt_SymbolsToAdd[iSet][nEligiblePositions] = mathLoader.GetWeightTable(sPrefix + sTableName + nEligiblePositions);
                nEligiblePositions++;
            }
            iSet++;
        }
    }

    private bool IsMysterySymbol(int iCandidateSymbol)
    {
        return iCandidateSymbol == MJDragonsFireSlotEnums.SYMBOL_CLUMP;
    }

    public int GetNumberOfSymbolsToAdd(int iSetID, int nEligiblePositions)
    {
        return pwt_SymbolsToAdd[iSetID][nEligiblePositions].GetRandomID();
    }

    protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
    {
        // Free spins use table 1 and the main game table 0; storing the draw before the base call
        // means GetHydraClumpSymbol returns this spin's value.
        iTempClump = pwt_MysterySymbol[(!bDoingFreeSpins) ? 0 : 1].GetRandomID();
        return base.SetHydraClumpSymbols(bDoingFreeSpins);
    }

    protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
    {
        int result;
        if (IsMysterySymbol(iClumpIndex))
        {
            result = iTempClump;
        }
        else
        {
            result = iClumpIndex;
        }
        return result;
    }
}
}
