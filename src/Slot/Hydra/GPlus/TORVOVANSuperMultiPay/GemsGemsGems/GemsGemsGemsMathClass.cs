/*
 * Declares the pay values shared by Gems Gems Gems math classes and copies them into the game's
 * symbol pay array.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems
{
    public abstract class GemsGemsGemsMathClass : TORVOVANSuperMultiPayMathClass
    {
        // ===========================================================
        // == CONSTRUCTOR
        // ===========================================================

        protected GemsGemsGemsMathClass ()
        {
        }

        // ===========================================================
        // == PUBLIC METHODS
        // ===========================================================

        public override void InitSymbolPays ( int[][] slotGameSymbolPays )
        {
            // Each pay array has five entries, and the first two are 0 for every symbol added
            // here.
            AddSymbolPay ( symbolImageIndices [ 0 ], new int[] { 0, 0, 40, 100, 400 } );
            AddSymbolPay ( symbolImageIndices [ 8 ], new int[] { 0, 0, 40, 100, 400 } );
            AddSymbolPay ( symbolImageIndices [ 9 ], new int[] { 0, 0, 20, 80, 200 } );
            AddSymbolPay ( symbolImageIndices [ 10 ], new int[] { 0, 0, 15, 50, 150 } );
            AddSymbolPay ( symbolImageIndices [ 11 ], new int[] { 0, 0, 10, 40, 80 } );
            AddSymbolPay ( symbolImageIndices [ 12 ], new int[] { 0, 0, 10, 40, 80 } );
            AddSymbolPay ( symbolImageIndices [ 13 ], new int[] { 0, 0, 10, 40, 80 } );
            AddSymbolPay ( symbolImageIndices [ 14 ], new int[] { 0, 0, 5, 10, 50 } );
            AddSymbolPay ( symbolImageIndices [ 15 ], new int[] { 0, 0, 5, 10, 50 } );
            AddSymbolPay ( symbolImageIndices [ 16 ], new int[] { 0, 0, 5, 10, 50 } );

            // Symbol image index 42 pays nothing at the first three positions, then 2 and 3.
            AddSymbolPay ( symbolImageIndices [ 42 ], new int[] { 0, 0, 0, 2, 3 } );

            // Fills every row below MAX_SYMBOL_COUNT and every reel column, so slotGameSymbolPays
            // needs that many rows, each with at least m_iNumberOfReels entries, or the indexing
            // throws; its incoming values are overwritten.
            for ( int i = 0; i < MAX_SYMBOL_COUNT; ++i )
            {
                for ( int j = 0; j < m_iNumberOfReels; ++j )
                {
                    slotGameSymbolPays [i][j] = GetSymbolPay ( i, j );
                }
            }
        }
    }
}
