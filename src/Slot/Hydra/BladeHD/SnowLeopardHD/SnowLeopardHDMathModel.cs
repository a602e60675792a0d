using System;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
/// <summary>
/// Picks the wild reels and the mystery symbol each spin, then puts them into the clump symbols.
/// </summary>
public class SnowLeopardHDMathModel : HydraPhantomMathModel
{
	private const string STR_MAIN = "Main";
	private const string STR_FREE = "Free";
	private const string WILD_REELS_BASE = "WildReels_BaseGame";
	private const string MYST_SYMBOL_BASE = "Myst_Symbol_Base";
	private const string MYST_SYMBOL_FG = "Myst_Symbol_FS";
	private const string WILD_REELS_FG_PREFIX = "WildReels_Bonus_R";
	
	private const string FS_COUNT = "FS_Count";
	
	private const string BONUS_GUARANTEE = "BonusGuarantee";
	
	private const int REEL_COUNT = 6;
	
	private int _wildReelBase;
	
	public PhantomWeightTable pwtWildReelBaseTriggerFreqs = new PhantomWeightTable();

    public int iWildCheat = 0;

    public bool bTestFreeSpins = false;
    public bool bIsCheating = false;

    private int wildReelBin;
	
	private int mystSymbol;

	public SnowLeopardHDMathModel() 
	{
		sReelProbKeys.Add(STR_MAIN);
		sReelProbKeys.Add(STR_FREE);
		
		sWeightKeys.Add(WILD_REELS_BASE);
		sWeightKeys.Add(MYST_SYMBOL_BASE);
		sWeightKeys.Add(MYST_SYMBOL_FG);
		// Reuses _wildReelBase as the loop counter, so it is left at REEL_COUNT (6) until the
		// first base spin sets it.
		for(_wildReelBase=0;_wildReelBase<REEL_COUNT;_wildReelBase++)
		{
			sWeightKeys.Add(WILD_REELS_FG_PREFIX + _wildReelBase);
		}
		
		sValueKeys.Add(BONUS_GUARANTEE);
		
		// The same key is added twice, once for each reel set.
		sFSKeys.Add(FS_COUNT);
		sFSKeys.Add(FS_COUNT);

        if (bTestFreeSpins)
        {
		    pwtWildReelBaseTriggerFreqs.Add(1, 7739874);
		    pwtWildReelBaseTriggerFreqs.Add(2, 6277735);
		    pwtWildReelBaseTriggerFreqs.Add(4, 5438986);
		    pwtWildReelBaseTriggerFreqs.Add(8, 5177791);
		    pwtWildReelBaseTriggerFreqs.Add(16,5707032);
		    pwtWildReelBaseTriggerFreqs.Add(32,6277735);
        }
	}
	
	public int wildReelBase 
	{
		get {return _wildReelBase;}
	}
	
	/// Will be called to define the clump symbols for each reel set.
	/// For anyway pays games, this will define the probabilities of each symbol
	/// being present in each position above 0,0, to be chosen
	/// base values for the reel should have already been chosen (includes config)
	protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins) 
	{
		if(!bDoingFreeSpins && !bTestFreeSpins)
		{
			// The base wild mask is kept in _wildReelBase so that free spins can choose their
			// weight table from it.
			wildReelBin = this._wildReelBase = bIsCheating ? iWildCheat : GetWeightTable(WILD_REELS_BASE).GetRandomID();
			mystSymbol = GetWeightTable(MYST_SYMBOL_BASE).GetRandomID();
		}
		else if (!bTestFreeSpins)
		{
			//Log Base 2 of the Wild Reel Base will get you the index of the correct Wild Reel Bin
			//Given that  32 = 2^5, 16 = 2^4, ... 
			wildReelBin = bIsCheating ? iWildCheat : GetWeightTable(WILD_REELS_FG_PREFIX + (REEL_COUNT - 1 - (int)Math.Log(this._wildReelBase,2))).GetRandomID();
			mystSymbol = GetWeightTable(MYST_SYMBOL_FG).GetRandomID();
		}
		else
		{
			//Defaults when testing free spins
			wildReelBin = 1;
			mystSymbol = 1;
		}
			
		
		return base.SetHydraClumpSymbols(bDoingFreeSpins);
	}
	
	protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
	{
		// wildReelBin is a bit mask with the highest of its 6 bits for reel 0. For example, 32
		// (100000) makes only reel 0 wild, and 1 makes only reel 5 wild.
		if(((wildReelBin >> (REEL_COUNT - 1 - iReel)) & 1) == 1)
		{
			return SnowLeopardHDSlotEnums.SYMBOL_WILD;
		}

		// A negative clump index marks a mystery position. If mystSymbol is 1, the symbol is the
		// index's absolute value; otherwise it is mystSymbol.
		if(iClumpIndex < 0)
		{
			int reelID = -1 * iClumpIndex;
			if(mystSymbol == 1)
			{
				return reelID;
			}
			return mystSymbol;
		}
		return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
	}
	
	public int GetBonusGuaranteeCredits()
	{
		return GetArrayListValueAt(BONUS_GUARANTEE, 0);
	}
}
}
