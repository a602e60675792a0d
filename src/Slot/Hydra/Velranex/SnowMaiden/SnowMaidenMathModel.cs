/*
 * Math model that registers this game's keyed tables with the base model and draws results from
 * them. Reel stops come from per-reel weight tables and clump symbols from a clump-choice table.
 * Free-spin counts and multipliers come from value lists. The weighted-reel name arrays are
 * indexed by reel number, so these lookups accept reels 0 to 4 only.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden {
	public class SnowMaidenMathModel : HydraPhantomMathModel {
				
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_MAIN_CLUMP_CHOICE = "BaseClumpChoice";
		private const string STR_CONST_FS_CLUMP_CHOICE = "FSClumpChoice";
		private const string STR_CONST_FS_AWARDED = "InitialFreeSpinsAwarded";
		private const string STR_CONST_FS_MULTIPLIER = "FreeSpinMultiplier";
		private const int NUM_FS_SCENARIOS = 4;
		
		/// <summary>
		/// Set on each SetHydraClumpSymbols call and returned for every -1 clump placeholder. It
		/// starts at 1.
		/// </summary>
		private int iClumpChoice = 1;
		
		private string[] strMainWeightedReels = new string[]{"MainWeightedReel1", "MainWeightedReel2","MainWeightedReel3","MainWeightedReel4","MainWeightedReel5"};
		private string[] strFreeWeightedReels = new string[]{"FreeWeightedReel1", "FreeWeightedReel2","FreeWeightedReel3","FreeWeightedReel4","FreeWeightedReel5"}; 
		
		public SnowMaidenMathModel() {
			int i = 0;
			sReelProbKeys.Add( STR_CONST_MAIN );
			sReelProbKeys.Add( STR_CONST_FREE );
			
			sWeightKeys.Add( STR_CONST_MAIN_CLUMP_CHOICE );
			sWeightKeys.Add( STR_CONST_FS_CLUMP_CHOICE );
			for( i = 0; i < 5; i++ ) {
				sWeightKeys.Add( strMainWeightedReels[i] );
				sWeightKeys.Add( strFreeWeightedReels[i] );
			}
			
			sValueKeys.Add(STR_CONST_FS_AWARDED);
			sValueKeys.Add(STR_CONST_FS_MULTIPLIER);			
		}
		
		/// <summary>
		/// Reel set 0 uses the main tables and any other set uses the free tables. The drawn ID is
		/// moved back two and wrapped by strip length. With length 40, ID 1 gives (1-2+40)%40 = 39
		/// and ID 10 gives 8; adding iMod keeps IDs 0 and 1 non-negative.
		/// </summary>
		public override int GetNextReelStop( int iReelSetId, int iReel ) {
			int iMod = iReelProbs[ iReelSetId ][ iReel ].Length; 
			int carryValue = -2;
			int iNextStop = ( iReelSetId == 0 ) ?
					 ( GetWeightTable( strMainWeightedReels[ iReel ] ).GetRandomID() ) :
					 ( GetWeightTable( strFreeWeightedReels[ iReel ] ).GetRandomID() );    
					
			return ( iNextStop + carryValue + iMod ) % iMod;
		}

		protected override int[][][] SetHydraClumpSymbols( bool bDoingFreeSpins ) {			
			// One clump choice is drawn before the base builds clumps, so every -1 placeholder
			// resolved afterwards takes this one value.
			iClumpChoice = ( bDoingFreeSpins ) ?
				GetWeightTable( STR_CONST_FS_CLUMP_CHOICE ).GetRandomID() :
			   	GetWeightTable( STR_CONST_MAIN_CLUMP_CHOICE ).GetRandomID() ;
			    
			return base.SetHydraClumpSymbols( bDoingFreeSpins );
		}
		
		protected override int GetHydraClumpSymbol( int iClumpIndex, int iReelSetID, int iReel) {
			if(iClumpIndex == -1) {
				return iClumpChoice;
			}
			return iClumpIndex;
		}

		/// <summary>
		/// The value list is indexed directly by the number of bonus symbols.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins( int nBonusSymbols ) {
			return GetArrayListValueAt(STR_CONST_FS_AWARDED, nBonusSymbols);
		}
		
		/// <summary>
		/// A retrigger gives the first listed award minus one, whatever the bonus count; a first
		/// entry of 8 gives 7.
		/// </summary>
		public override int GetNumberOfRetriggerFreeSpins( int nBonusSymbols ) {
			return GetArrayListValueAt(STR_CONST_FS_AWARDED, 0) - 1;
		}
		
		public int GetFreeSpinMultiplier( int iFSScenario ) {
			return GetArrayListValueAt(STR_CONST_FS_MULTIPLIER, iFSScenario);
		}
	}
}
