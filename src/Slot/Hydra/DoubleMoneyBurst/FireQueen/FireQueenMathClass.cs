/*
 * Base for FireQueen math variants that sets the pay table: each symbol gets five pay values by
 * index, and the table is then copied into the caller's jagged array for every symbol and reel
 * index.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
    public abstract class FireQueenMathClass : HydraDoubleMoneyBurstMathClass
    {
        protected FireQueenMathClass()
        {   
        }

        /// <summary>
        /// Indices 0 and 1 pay 0 for every symbol and the bonus pays 0 everywhere, while wild has
        /// the highest values, 25, 100 and 400 at indices 2 to 4.
        /// </summary>
        public override void InitSymbolPays(Int32[][] slotGameSymbolPays)
        {
            // wild
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_WILD, new Int32[] { 0, 0, 25, 100, 400 });
            // bird
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_BIRD, new Int32[] { 0, 0, 20, 60, 300 });
            // horse
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_HORSE, new Int32[] { 0, 0, 10, 30, 150 });
            // flower
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_FLOWER, new Int32[] { 0, 0, 5, 25, 125 });
            // dragon
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_DRAGON, new Int32[] { 0, 0, 5, 25, 125 });
            // ring
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_RING, new Int32[] { 0, 0, 5, 20, 100 });
            // potion
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_POTION, new Int32[] { 0, 0, 5, 20, 100 });
            // candle
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_CANDLE, new Int32[] { 0, 0, 5, 15, 75 });
            // ace
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_ACE, new Int32[] { 0, 0, 5, 15, 75 });
            // king
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_KING, new Int32[] { 0, 0, 2, 10, 50 });
            // queen
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_QUEEN, new Int32[] { 0, 0, 2, 10, 50 });
            // jack
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_JACK, new Int32[] { 0, 0, 2, 10, 50 });
            // ten
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_TEN, new Int32[] { 0, 0, 2, 10, 50 });
            //bonus
            AddSymbolPay(FireQueenSlotEnums.SYMBOL_BONUS, new Int32[] { 0, 0, 0, 0, 0 });
            // copy to old structure
           
            for (int nSymbol = 0; nSymbol < MAX_SYMBOL_COUNT; ++nSymbol)
			{ 
                // slotGameSymbolPays needs MAX_SYMBOL_COUNT rows, each at least m_iNumberOfReels
                // long, or this copy throws an out-of-range exception.
                for (int nReel = 0; nReel < m_iNumberOfReels; ++nReel)
                {
                    // Copies the values set above: for example, symbol 1 at reel index 3 copies
                    // 60, and the bonus copies 0 at every index.
                    slotGameSymbolPays[nSymbol][nReel] = GetSymbolPay( nSymbol, nReel );
                }
            }            
        }
    }
}
