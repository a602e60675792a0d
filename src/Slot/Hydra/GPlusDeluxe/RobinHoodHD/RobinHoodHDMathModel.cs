// Commercial Games Library Classes
using RENNOTIA.Foundation.Slot.Hydra;

// Foundation Classes
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.RobinHoodHD
{
    /// <summary>
    /// Hydra G+Deluxe RobinHood game instance - extension to reference the maths lookup table key strings
    /// for this math loader system.
    /// </summary>
    /// 
    public class RobinHoodHDMathModel : HydraPhantomMathModel
    {
        /// <summary>
        /// These keys must match the names in the loaded maths table. Position 0 is the base game
        /// and position 1 is free spins, as SetHydraClumpSymbols expects.
        /// </summary>
        private const string                STR_CONST_MAIN                  = "Main";
        private const string                STR_CONST_FREE                  = "Free";
        private string[]                    str_MysterySymbol               = new string[] { "BaseGame_MysterySymbol", "FreeGames_MysterySymbol" };
        private const string                STR_CONST_FREE_SPINS_AWARDED    = "Free_Spins_Awarded";

        // Clump variable to hold onto the mystery symbol clump index
        private int iClump;
        
        public RobinHoodHDMathModel() : base( )
        {
            sReelProbKeys.Add( STR_CONST_MAIN );
            sReelProbKeys.Add( STR_CONST_FREE );

            sWeightKeys.Add( str_MysterySymbol[ 0 ] );
            sWeightKeys.Add( str_MysterySymbol[ 1 ] );

            // The same key is added twice, so the base game and free spins read the same
            // free-spins-awarded table.
            sFSKeys.Add( STR_CONST_FREE_SPINS_AWARDED );
            sFSKeys.Add( STR_CONST_FREE_SPINS_AWARDED );
        }

        // Generate the clump mystery symbol for both the basegame/freegames
        // This clump index is going to be used over all 5 reels, top row and bottom row
        protected override int[][][] SetHydraClumpSymbols( bool bDoingFreeSpins )
        {
            // Picks one mystery replacement per spin from the weight table for the current mode,
            // before the base call resolves the clumps. GetHydraClumpSymbol relies on this value
            // being ready.
            int iIdx    = ( bDoingFreeSpins == true )? 1:0;
            iClump      = this.GetWeightTable( str_MysterySymbol[ iIdx ] ).GetRandomID( );
            return base.SetHydraClumpSymbols( bDoingFreeSpins );
        }

        // Filter all the clumps with the clump index, we will replace the mystery symbols with 
        // that index, we dont want to have different mystery symbols on a single reelstop, so just
        // one index is returned at a given reel and row for all the mystery symbols 
        protected override int GetHydraClumpSymbol( int iClumpIndex, int iReelSetId, int iReel )
        {
            // Every mystery symbol on the reels becomes the same symbol chosen this spin. Any
            // other index is returned unchanged.
            return ( iClumpIndex == RobinHoodHDSlotEnums.SYMBOL_MYST ) ? iClump : iClumpIndex;
        }

    };
}
