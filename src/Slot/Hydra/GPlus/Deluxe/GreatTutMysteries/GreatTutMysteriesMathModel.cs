/*
 * Registers this game's reel-strip, value-table and weight-table keys with the base math model so
 * those tables are read from the math loader. It reads the free-spin pay multiplier and the
 * free-spin award for each qualifying payline. During clump setup it draws one replacement symbol
 * from a weight table, and GetHydraClumpSymbol then puts that symbol in place of symbol 11.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatTutMysteries{
using System;

/// <summary>
/// Positions in the game's value tables: a table holding a single value keeps it at ONLY_ENTRY.
/// </summary>
public static class ValueTableFormat
{
    public const int ONLY_ENTRY = 0;
}

public class GreatTutMysteriesMathModel : HydraPhantomMathModel
{
    const string CONST_STR_REEL_STRIP_MAIN = "Main";
    const string CONST_STR_VAL_TABLE_FS_PAY_MULTIPLIER = "FreeSpins_PayMultiplier";
    const string CONST_STR_VAL_TABLE_FS_AWARDED = "FreeSpinsAwarded";
    const string CONST_STR_WEIGHT_TABLE_MYST_SYMBOL_REPLACEMENT = "Myst_SymbolReplacement";

    /// <summary>
    /// Set by SetHydraClumpSymbols and read by GetHydraClumpSymbol, so the draw must happen before
    /// any lookup. Until the first draw it holds 0.
    /// </summary>
    int iClumpSymbol;

	public GreatTutMysteriesMathModel() : base()
	{
        // "Main" is added twice, so both reel-strip entries name the same table.
        sReelProbKeys.Add(CONST_STR_REEL_STRIP_MAIN);
        sReelProbKeys.Add(CONST_STR_REEL_STRIP_MAIN);
        sValueKeys.Add(CONST_STR_VAL_TABLE_FS_PAY_MULTIPLIER);
        sValueKeys.Add(CONST_STR_VAL_TABLE_FS_AWARDED);
        sWeightKeys.Add(CONST_STR_WEIGHT_TABLE_MYST_SYMBOL_REPLACEMENT);
	}

    public Int32 GetFSMultiplier()
    {
        // Reads the single value kept at position 0 of the FreeSpins_PayMultiplier table.
        return GetArrayListValueAt(CONST_STR_VAL_TABLE_FS_PAY_MULTIPLIER, ValueTableFormat.ONLY_ENTRY);
    }
	
    public Int32 GetNumberOfFreeSpins(Int32 nPaylinesWith3BonusSymbols, Int32 nPaylinesWith4BonusSymbols, Int32 nPaylinesWith5BonusSymbols)
    {
        // Reads entries 0, 1 and 2 of the FreeSpinsAwarded table, so the table needs at least
        // three values.
        PhantomArrayList<Int32> FSAwardList = GetArrayList(CONST_STR_VAL_TABLE_FS_AWARDED);
		
        // Each entry is the award for one payline whose run has 3, 4 or 5 symbols. With the table
        // {10, 15, 20}, two 3-runs and one 5-run give 2*10 + 0*15 + 1*20 = 40.
        return FSAwardList.At(0) * nPaylinesWith3BonusSymbols + 
                FSAwardList.At(1) * nPaylinesWith4BonusSymbols + 
                FSAwardList.At(2) * nPaylinesWith5BonusSymbols;
    }
	
    protected override Int32[][][] SetHydraClumpSymbols(Boolean bDoingFreeSpins)
    {
        // Draws one id from the Myst_SymbolReplacement weight table and stores it. The method
        // returns null, so no clump arrays are supplied and the draw is its only effect.
        iClumpSymbol = GetWeightTable(CONST_STR_WEIGHT_TABLE_MYST_SYMBOL_REPLACEMENT).GetRandomID();
        return null;
    }
	
	// Because this game has a very unique clump setup, we're going to go ahead and handle the clumping here
    protected override Int32 GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
    {
		// Every clump index maps to itself except 11, which becomes the symbol drawn above. The
		// same symbol is returned for every reel and reel set until the next draw.
		Int32 nOutSymbol = iClumpIndex;
		
		if (iClumpIndex == 11)
		{
			nOutSymbol = iClumpSymbol;
		}
		
        return nOutSymbol;
    }
}

}
