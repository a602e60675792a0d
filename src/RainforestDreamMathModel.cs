/*
 * Draws this game's feature outcomes from named weight tables: whether a spin gets lightning wilds
 * and how many, and which reels become full-reel wilds.
 */
using RENNOTIA.Foundation.Slot;

public class RainforestDreamMathModel : RENNOTIA.Foundation.Slot.HydraPhantomMathModel
{
	/// <summary>The reel set of the monsoon's wilds, after the base and free-spin sets.</summary>
	public const int MONSOON_REEL_SET = 2;
	
	#region weight/prob keys
	//--FG Keys----------------
	const string FULL_REEL_WILD = "Full_Reel_Wild_Weights";        
	const string DO_LIGHTNING_WILD = "Do_Lightning_Wild";
	const string LIGHTNING_WILD_COUNT = "Num_Lightning_Wilds";
	const int DO_LIGHTNING_ID = 1;
	const int REEL_COUNT=5;
	
	#endregion
	
	public RainforestDreamMathModel() : base()		 
	{
		// Registers the reel-strip and weight-table key names in the base class's key lists.
		sReelProbKeys.Add( "Main" );
		sReelProbKeys.Add( "Free" );
		sReelProbKeys.Add( "LW" );
		sFSKeys.Add( "FS_Count" );
		sFSKeys.Add( "FS_Count" );
		
	    sWeightKeys.Add(FULL_REEL_WILD); 
	    sWeightKeys.Add(DO_LIGHTNING_WILD);     
		sWeightKeys.Add(LIGHTNING_WILD_COUNT); 
	}

	public int GetNumberLightningWilds()
	{   
		// The count table is drawn only when the first table returns DO_LIGHTNING_ID, and its ID
		// is the count itself.
		if(GetWeightTable( DO_LIGHTNING_WILD ).GetRandomID() == DO_LIGHTNING_ID)
		{
			return GetWeightTable( LIGHTNING_WILD_COUNT ).GetRandomID();
		} 
		else
		{
			return 0;
		}
	}
	
	public bool[] GetReelsForFullReelWilds()
	{
		int iRand = GetWeightTable( FULL_REEL_WILD ).GetRandomID();
		int i;
		bool[] bReturn=new bool[5];
		
		bReturn[0]=true;
		
		for(i=1;i<REEL_COUNT;i++)
		{
			// Reel i reads bit 4 - i of the drawn ID. For example, ID 5 (binary 0101) sets reels 2
			// and 4, and bits above bit 3 are ignored.
			bReturn[i] = ((iRand>>(REEL_COUNT-i-1)) & 0x1) == 1;
		}
		
		return bReturn;
	}

}
