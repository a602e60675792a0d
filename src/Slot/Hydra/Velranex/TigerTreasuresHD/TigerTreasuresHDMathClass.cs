using System;

//==============================================================================
// This class manages the outcome math for the game:
// generates the symbol indexes for rain and reel stops.
//==============================================================================

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    public class TigerTreasuresHDMathClass : PhantomMathModel
    {
        public const int NUM_MULT_REELS = 3;
        private PhantomWeightTable[] pwtMultipliers;
        private int iGenericFSWild;
        //=====================================================================
        //
        // constructor
        //
        //=====================================================================
        public TigerTreasuresHDMathClass() : base()
        {
            // Two entries, main and free reel sets, in that order.
            this.iReelProbs			= new int[2][][];
            this.iReelProbsCopy		= new int[2][][];
            // One free-spin count per card colour, so five entries matching CARD_COUNT.
            this.nFreeSpins     = new int[5];
        }
        //*********************************************************************
        //
        // Purpose: 
        //      this function initializes the free spin counts and the 
        //      multiplier weight tables
        //
        // Arguments: 
        //      none
        //
        //*********************************************************************
        public override void InitWeightTables()
        {
            for( int i = 0; i < 5; i++ )
            {
                // The FS_Count table must have at least five values, in card order.
                this.nFreeSpins[i] = this.mathLoader.GetValueTable( "FS_Count" ).At(i);
            }
            this.pwtMultipliers = new PhantomWeightTable[5];
            for( int i = 0; i < 5; i++ )
            {
                // Multiplier tables are looked up by spin count, so each FS_Count value needs a
                // matching table, and two cards with the same count share one.
                this.pwtMultipliers[i] = this.mathLoader.GetWeightTable( "Free_Spins_Mult_" + nFreeSpins[i] );
            }
        }
        //*********************************************************************
        //
        // Purpose: 
        //      this creates the reel probabilities for the main and free spin 
        //		reel sets and keeps a copy of each. 
        //
        // Arguments: 
        //      none
        //
        //*********************************************************************
        protected override void CreateReelProbs()
        {
            // Strips are loaded in REEL_SET_MAIN, REEL_SET_FREE order.
            string[] s = new String[]{"Main", "Free"};
            for (int i = 0; i < 2; i++)
            {
                this.iReelProbs[i] = this.mathLoader.GetReelProbs(s[i]);
                // The copy is a deep copy of loaded IDs, so SetReelProbs can rebuild the live
                // strips from it each time the wild colour changes.
                this.iReelProbsCopy[i] = new int[this.iReelProbs[i].Length][];
                for (int j = 0; j < this.iReelProbs[i].Length; j++)
                {
                    this.iReelProbsCopy[i][j] = new int[this.iReelProbs[i][j].Length];
                    for (int k = 0; k < this.iReelProbs[i][j].Length; k++)
                    {
                        this.iReelProbsCopy[i][j][k] = this.iReelProbs[i][j][k];
                    }

                }
            }
        }
        //*********************************************************************
        //
        // Purpose: 
        //      this function shifts the indexes of the reel strip symbols so that  
        //      they match indecies in the art assets 
        //
        //		Processes the seperate indexes for main and freespins
        //
        // Arguments: 
        //      bDoingFreeSpins : whether the free spin reel set is used
        //
        //*********************************************************************
        protected override void SetReelProbs( bool bDoingFreeSpins )
        {
            int reelSetId   = ( ( bDoingFreeSpins == true ) ? 1 : 0 );
            for( int j = 0; j < this.iReelProbsCopy[reelSetId].Length; j++ )
            {
                for( int k = 0; k < this.iReelProbsCopy[reelSetId][j].Length; k++ )
                {
                    // Writing from the untouched copy means an earlier wild substitution never
                    // carries into the next selection.
                    this.iReelProbs[reelSetId][j][k] = GetClumpSymbol( this.iReelProbsCopy[reelSetId][j][k], reelSetId );
                }
            }
        }
        //*********************************************************************
        //
        // Purpose: 
        //      this function amends the indexes of the reel strip symbols so that  
        //      they match the artwork
        //
        //      Only modifies the generic wild. The rest are named by index above
        //
        // Arguments: 
        //      iClumpIndex : the index being used
        //      iReelSetId  : the reel set being used
        //
        //*********************************************************************
        protected override int GetClumpSymbol( int iClumpIndex, int iReelSetId )
        {
            int cs = iClumpIndex;
			// only the first symbol ( 0 ) is the wild symbol and only in the free spins reel
            if( ( iReelSetId == 1 ) && ( iClumpIndex == 0 ) )
            {
                cs = this.iGenericFSWild;
            }
            return cs;
        }
        /// <summary>
        /// This must be called before SetReelProbs for free spins, or the strips get the wild from
        /// the previous selection.
        /// </summary>
        public void SetGenericFreeSpinWild( int iCardSelection )
        {
            int iGenericWild;
            switch( iCardSelection )
            {
                case 2: // CARD_BLUE:
                    iGenericWild = 21; //SYMBOL_WILD_BLUE;
                    break;
                case 0: // CARD_GREEN:
                    iGenericWild = 13; //SYMBOL_WILD_GREEN;
                    break;
                case 4: // CARD_ORANGE:
                    iGenericWild = 29; //SYMBOL_WILD_YELLOW;
                    break;
                case 1: // CARD_PURPLE:
                    iGenericWild = 17; //SYMBOL_WILD_PURPLE;
                    break;
                case 3: // CARD_RED:
                    iGenericWild = 25; //SYMBOL_WILD_RED;
                    break;
                default:
                    // An unknown card gives -1, which SetReelProbs would write into the free-spin
                    // strips.
                    iGenericWild = -1;
                    break;
            }
            this.iGenericFSWild = iGenericWild;
			
        }
        public int GetFreeSpinMultiplier( int iCardSelection )
        {
            int iMultiplier=0;
			
            // The card index must be 0 to 4; the result is a weighted random pick from that card's
            // table.
            iMultiplier = pwtMultipliers[iCardSelection].GetRandomID();
			
            return iMultiplier;
        }
        //*********************************************************************
        //
        // Purpose: 
        //      This function returns reelProbs for a given reelSetId
        //
        // Arguments: 
        //      iReelSetID : the index being used
        //
        //*********************************************************************
        public int[][] GetReelProbsForSet( int iReelSetID )
        {
            return this.iReelProbs[iReelSetID];
        }
        public int GetFSCountFromCardColor( int iColor )
        {
            int iValueToReturn;
            // Card index 0 to 4 gives the spin count read from FS_Count.
            iValueToReturn = this.nFreeSpins[iColor];
            return iValueToReturn;
        }
    }
}
