using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip;


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip {
	/// <summary>
	/// Loads free-spin counts, weight tables and reel strips, and swaps mystery symbols on the
	/// strips before each spin.
	/// </summary>
	public class PirateShipMathModel : HydraGPlusMathClass 
	{
        //
        // Constructor / Destructors
        //
        public PirateShipMathModel () : base() {}

        //
        // Variables
        //
        protected int iTempClump;
        protected bool bUseClumpSymbol;
        private PhantomWeightTable[] pwt_DoClumpSymbols;
        private PhantomWeightTable[] pwt_MysterySymbol;
        private PhantomWeightTable[][] pwt_NormalSymbolDistribution;

        //
        // Object Functions
        //
        public override void InitMathVars() {
			// Counts must be in place before base.InitMathVars runs.
			PhantomArrayList<int> temp_Array = mathLoader.GetValueTable("Free_Spins_Awarded");
            nFreeSpins = new int[ temp_Array.Size() ];
            for ( int j = 0 ; j < temp_Array.Size() ; j++ ) {
                nFreeSpins[j] = temp_Array.At(j);
            }

			base.InitMathVars();
		}

        public override void InitWeightTables() 
        {
            base.InitWeightTables();

            // Clumped Symbol Weight Table //
            pwt_MysterySymbol = new PhantomWeightTable[2];
            // Picks which symbol every mystery stop turns into for a spin, one table per reel set.
            pwt_MysterySymbol[(int)ReelSetID.MAIN] = mathLoader.GetWeightTable( "BaseGame_Clump" );
            pwt_MysterySymbol[(int)ReelSetID.FREE] = mathLoader.GetWeightTable( "FreeGames_Clump" );

            pwt_DoClumpSymbols = new PhantomWeightTable[2];
            // Draws whether this spin uses that one picked symbol (ID 1) or an independent draw
            // per stop.
            pwt_DoClumpSymbols[(int)ReelSetID.MAIN] = mathLoader.GetWeightTable( "BaseGame_Clump_Weights" );
            pwt_DoClumpSymbols[(int)ReelSetID.FREE] = mathLoader.GetWeightTable( "FreeGames_Clump_Weights" );

            // Normal Symbol Weight Table //
            pwt_NormalSymbolDistribution = new PhantomWeightTable[2][];

            string t_Name = string.Empty;

            string t_BGName = "BaseGame_Reel";
            string t_FGName = "FreeGames_Reel";
            string t_FurtherName = "NormalSymbolDist";

            // Loads one table per reel set and reel, named for example
            // "BaseGame_Reel3NormalSymbolDist" for set MAIN, k = 2.
            for ( int j = 0 ; j < 2 ; j++ ) {
                pwt_NormalSymbolDistribution[j] = new PhantomWeightTable[m_iNumberOfReels];

                for ( int k = 0 ; k < m_iNumberOfReels ; k++ ) {
                    t_Name = t_BGName;

                    // Relies on ReelSetID MAIN and FREE being 0 and 1, the only values the j loop
                    // covers.
                    if ( j == (int)ReelSetID.FREE ) 
                        t_Name = t_FGName;

                    t_Name += ( k + 1 );
                    t_Name += t_FurtherName;

                    pwt_NormalSymbolDistribution[j][k] = mathLoader.GetWeightTable( t_Name );
                }
            }
        }

        protected override void CreateReelProbs() 
        {
			// The copy made below keeps the mystery symbols, because SetReelProbs overwrites
			// iReelProbs on every spin. Without the copy, mystery positions would be lost after
			// the first spin.
			iReelProbs[(int)ReelSetID.MAIN] = mathLoader.GetReelProbs( "Main" ); //int[][]

			// Now deal with the reel strips //
			iReelProbsCopy[(int)ReelSetID.MAIN] = new int[ iReelProbs[ (int)ReelSetID.MAIN ].Length ][];
			for (int i = 0; i < iReelProbs[(int)ReelSetID.MAIN].Length; ++i) {
				iReelProbsCopy[(int)ReelSetID.MAIN][i] = new int[iReelProbs[(int)ReelSetID.MAIN][i].Length];
				for (int j = 0; j < iReelProbs[(int)ReelSetID.MAIN][i].Length; ++j) {
					iReelProbsCopy[(int)ReelSetID.MAIN][i][j] = iReelProbs[(int)ReelSetID.MAIN][i][j];
				} // end for loop - j
			} // end for loop - i
		} // end CreateReelProbs()

		protected override void CreateFreeSpinReelProbs() {
			iReelProbs[(int)ReelSetID.FREE] = mathLoader.GetReelProbs("Free");

			// Now deal with the reel strips //
			iReelProbsCopy[(int)ReelSetID.FREE] = new int[ iReelProbs[ (int)ReelSetID.FREE ].Length ][];
			for ( int i = 0; i < iReelProbs[(int)ReelSetID.FREE].Length; ++i) {
				iReelProbsCopy[(int)ReelSetID.FREE][i] = new int[iReelProbs[(int)ReelSetID.FREE][i].Length];
				for (int j = 0; j < iReelProbs[(int)ReelSetID.FREE][i].Length; ++j) {
					iReelProbsCopy[(int)ReelSetID.FREE][i][j] = iReelProbs[(int)ReelSetID.FREE][i][j];
				} // end for loop - j
			} // end for loop - i
        } // end CreateFreeSpinReelProbs()

        /// <summary>
        /// Runs once per spin. Every strip position is rebuilt from the pristine copy using one
        /// fresh draw.
        /// </summary>
        protected override void SetReelProbs( bool bDoingFreeSpins ) 
        {
            base.SetReelProbs( bDoingFreeSpins );

            int iSetID = bDoingFreeSpins ? (int)ReelSetID.FREE : (int)ReelSetID.MAIN;

            // Set the clump symbol
            SetTempClump( bDoingFreeSpins );

            for ( int i = 0 ; i < iReelProbs[iSetID].Length ; i++ ) {
                for ( int j = 0 ; j < iReelProbs[iSetID][i].Length ; j++ ) {
                    // Reads from the copy on purpose. Reading from iReelProbs would find no
                    // mystery symbols left after the first spin.
                    iReelProbs[iSetID][i][j] = GetClumpSymbolWithReel( iReelProbsCopy[iSetID][i][j],
                                                                       iSetID,
                                                                       i );
                }
            } // end for loop - i
        } // end SetReelProbs()

        /// <summary>
        /// Sets up temporary variables needed for the mystery (clump) symbols.
        /// </summary>
        /// <param name="bDoingFreeSpins"></param>
        protected void SetTempClump( bool bDoingFreeSpins ) {

           // pick a random clumping symbol. Doing multiple clumps is pointless, because only the last clump check will count
            iTempClump = pwt_MysterySymbol[ bDoingFreeSpins ? (int)ReelSetID.FREE : (int)ReelSetID.MAIN ].GetRandomID();
            
            // pick an appearance behavior
            // a 1 means sub in the clumping symbol every time it should have appeared
            // 0/other will cause a default weighted symbol to be used
            bUseClumpSymbol = false;
            // Only ID 1 turns clumping on; any other ID leaves bUseClumpSymbol false.
            if( pwt_DoClumpSymbols[ bDoingFreeSpins ? (int)ReelSetID.FREE : (int)ReelSetID.MAIN ].GetRandomID() == 1 )
                bUseClumpSymbol = true;
        }

        /// <summary>
        /// Returns the appropriate symbol, based on the reel set and reel id
        /// </summary>
        /// <param name="iClumpIndex">The previously determined symbol, possibly a mystery symbol</param>
        /// <param name="iReelSetId">The ID for the current reel set</param>
        /// <param name="iReelID">The ID for the reel on which this symbol is expected to land</param>
        /// <returns></returns>
        private int GetClumpSymbolWithReel( int iClumpIndex, int iReelSetId, int iReelID ) {
            int iClumpSymbol;

            // if the symbol passed in is the mystery symbol, we need to return a normal symbol from the appropriate group
            if( IsMysterySymbol( iClumpIndex ) ) {
                // With clumping on, every mystery stop on all reels becomes the same symbol. With
                // it off, each stop draws on its own from that reel's table.
                iClumpSymbol = bUseClumpSymbol ? iTempClump : pwt_NormalSymbolDistribution[iReelSetId][iReelID].GetRandomID();
            }
            else {
                // if it's not mystery, don't mess with the symbol 'cause it will wreck everything
                iClumpSymbol = iClumpIndex;
            }

            return iClumpSymbol;
        }

        protected bool IsMysterySymbol( int iSymbolIndex ) {
            if( ( iSymbolIndex == PirateShipSlotEnums.SYMBOL_MYSTERY )  )
                return true;
            return false;
        }

	} // end class PirateShipMathModel
} // end namespace
