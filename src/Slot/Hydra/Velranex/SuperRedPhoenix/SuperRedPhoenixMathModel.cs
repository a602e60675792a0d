/*
 * Supplies the Super Red Phoenix random draws and pay tables to the Hydra math model base, all
 * read through string keys registered in the constructor. GetNextReelStop turns a weighted draw
 * into a reel stop shifted two rows back. Once per spin, SetHydraClumpSymbols draws whether the
 * progressive is live and which symbol fills clump placeholders. GetHydraClumpSymbol then uses
 * those two fields to replace progressive symbols 16 to 19 when the progressive is off, and to
 * fill -1 placeholders. The pay getters read single entries from the value tables.
 */
#define _DEBUG_DISABLED
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{	// Class begin.

/// SuperRedPhoenixMathModel starts off with a base of Sinestar and there symbol changes
/// are for Super Red Phoenix.
public class SuperRedPhoenixMathModel : HydraPhantomMathModel
{
    private const string REEL_WEIGHT_INFIX = "_Reel_Weights_R_";
    private const string CLUMP_WEIGHTS = "Clump_Weights";
    private const string PROG_TRIG = "Prog_Trig";
    private const string FS_COUNT = "FS_Count";
    private const string FS_MULT = "FS_Mult";
    private const string SCATTER_PAY = "Scatter_Pay";
    private const string PROG_PAY = "Prog_Pay";
    private const int REEL_COUNT = 5;
    private const int REEL_SET_COUNT = 2;
    private const int VISIBLE_ROW_COUNT = 4;
    private const int VELRANEX_ROW_OFFSET = -2;
    private const int DO_IT = 1;
    private const int CLUMP_ID = -1;
    private const int SCATTER_COUNT = 2;
    private readonly string[] sReelSets = {"Main", "Free"};
    private bool bDoProg;
    private Dictionary<int, int> dSymbolMap;
    private int iClump;

    /// <summary>
    /// Create velranex's Super Red Phoenix math model.
    /// </summary>
    public SuperRedPhoenixMathModel()
    {
        for (int s = 0; s < REEL_SET_COUNT; ++s)
        {
            // REEL PROBS.
            string sReelSet = sReelSets[s];
            // Reel probability keys are the bare set names, so index 0 is Main and index 1 is
            // Free, matching the iReelSetId that GetNextReelStop uses to index sReelSets and
            // iReelProbs.
            sReelProbKeys.Add(sReelSet);

            // WEIGHTS.
            for (var r = 0; r < REEL_COUNT; ++r)
            {
                // Builds the keys Main_Reel_Weights_R_0 through Free_Reel_Weights_R_4, ten in all.
                sWeightKeys.Add(sReelSet + REEL_WEIGHT_INFIX + r);
            }
        }

        // '-1' IS A PLACEHOLDER.'
        sWeightKeys.Add(CLUMP_WEIGHTS); // '-1' IS A PLACEHOLDER.'
        sWeightKeys.Add(PROG_TRIG);

        // VALUES.
        sValueKeys.Add(FS_COUNT);
        sValueKeys.Add(FS_MULT);
        sValueKeys.Add(SCATTER_PAY);
        sValueKeys.Add(PROG_PAY);

        dSymbolMap = new Dictionary<Int32, Int32>();
        // Each progressive symbol maps to its replacement when no progressive is drawn: 16 to 12,
        // 17 to 13, and both 18 and 19 to 14.
        dSymbolMap.Add(16, 12);
        dSymbolMap.Add(17, 13);
        dSymbolMap.Add(18, 14);
        dSymbolMap.Add(19, 14);
    }

    override public int GetNextReelStop(int iReelSetId, int iReel)
    {
        string sReelSet = sReelSets[iReelSetId];
        PhantomWeightTable tbl = GetWeightTable(sReelSet + REEL_WEIGHT_INFIX + iReel);
        int id = tbl.GetRandomID();
        int[] probs = iReelProbs[iReelSetId][iReel];

        int iCount = probs.Length;
        // Adding iCount before the modulo keeps the result non-negative. With 30 entries, id 0
        // gives 28, id 1 gives 29 and id 5 gives 3.
        int result = (id + VELRANEX_ROW_OFFSET + iCount) % iCount;
        return result;
    }

    override protected int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
    {
        // Both fields are overwritten on every call and read by GetHydraClumpSymbol, so they
        // describe only the latest draw.
        bDoProg = (GetWeightTable(PROG_TRIG).GetRandomID() == DO_IT);

        iClump = GetWeightTable(CLUMP_WEIGHTS).GetRandomID();

        return null;
    }

    override protected int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
    {
        int result = iClumpIndex;

        if (IsProgSymbol(iClumpIndex) && !bDoProg)
        {
            // For example, symbol 18 becomes 14 when bDoProg is false, and stays 18 when it is
            // true.
            result = dSymbolMap[iClumpIndex];
        }
        else if (iClumpIndex == CLUMP_ID)
        {
            result = iClump;
        }

        return result;
    }
    
    bool IsProgSymbol(int iSymbol)
    {
        // 16..19
        return (SuperRedPhoenixSlotEnums.SYMBOL_ENV_QUEEN_R <= iSymbol && iSymbol <= SuperRedPhoenixSlotEnums.SYMBOL_ENV_TEN_L);
    }

    // PAY.
    public int GetProgPay()
    {
        int data = GetArrayListValueAt(PROG_PAY, 0);

        return data;
    }

    public int[] GetScatterPay()
    {
        // Only the third entry comes from Scatter_Pay, read at index 2; every other entry pays
        // zero.
        return new int[]
        {
            0,
            0,
            GetArrayListValueAt(SCATTER_PAY, 2),
            0,
            0
        };
    }

    public global::PhantomPickemPrize GetFreeSpinsAndMult(int iPickID)
    {
        int iSpins = GetArrayListValueAt(FS_COUNT, iPickID);
        int iMult = GetArrayListValueAt(FS_MULT, iPickID);
        return new global::PhantomPickemPrize(iSpins, iMult);
    }
} // End of SuperRedPhoenixMathModel.

} // End of namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
