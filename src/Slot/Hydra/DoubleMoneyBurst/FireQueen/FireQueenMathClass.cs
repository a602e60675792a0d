using System;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
    public abstract class FireQueenMathClass : HydraDoubleMoneyBurstMathClass
    {
        protected FireQueenMathClass()
        {   
        }

        /// <summary>
        /// AddSymbolPay arrays are indexed by the number of matching symbols minus one, so 1 or 2
        /// of a kind pay 0; for example, five Wilds pay 400. Bonus pays nothing.
        /// </summary>
        public override void InitSymbolPays(Int32[][] slotGameSymbolPays)
        {
            // wild
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_WILD, new Int32[] { 0, 0, 25, 100, 400 });
            // bird
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_BIRD, new Int32[] { 0, 0, 20, 60, 300 });
            // horse
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_HORSE, new Int32[] { 0, 0, 10, 30, 150 });
            // flower
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_FLOWER, new Int32[] { 0, 0, 5, 25, 125 });
            // dragon
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_DRAGON, new Int32[] { 0, 0, 5, 25, 125 });
            // ring
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_RING, new Int32[] { 0, 0, 5, 20, 100 });
            // potion
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_POTION, new Int32[] { 0, 0, 5, 20, 100 });
            // candle
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_CANDLE, new Int32[] { 0, 0, 5, 15, 75 });
            // ace
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_ACE, new Int32[] { 0, 0, 5, 15, 75 });
            // king
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_KING, new Int32[] { 0, 0, 2, 10, 50 });
            // queen
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_QUEEN, new Int32[] { 0, 0, 2, 10, 50 });
            // jack
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_JACK, new Int32[] { 0, 0, 2, 10, 50 });
            // ten
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_TEN, new Int32[] { 0, 0, 2, 10, 50 });
            //bonus
            AddSymbolPay((int)FireQueenSlotEnums.SYMBOL_BONUS, new Int32[] { 0, 0, 0, 0, 0 });
            // copy to old structure
           
            for (int nSymbol = 0; nSymbol < MAX_SYMBOL_COUNT; ++nSymbol)
			{ 
                // Copies the pay table into the caller's jagged array, which must hold
                // MAX_SYMBOL_COUNT rows of at least m_iNumberOfReels entries each.
                for (int nReel = 0; nReel < m_iNumberOfReels; ++nReel)
                {
                    slotGameSymbolPays[nSymbol][nReel] = GetSymbolPay( nSymbol, nReel );
                }
            }            
        }
    }
}
