/*
 * Base math for ColossalTemplate variants. InitSymbolPays pulls pay table 0 from the math loader
 * for the 17 template symbols, then copies each symbol's per-reel pay into the caller's array.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.ColossalTemplate
{
	public abstract class ColossalTemplateMathClass : HydraColossalMathClass
	{
		protected ColossalTemplateMathClass()
		{
		}

        //Init symbol pays
        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            int[][] symbolPayArray = mathLoader.GetSymbolPayArray(0);
            for (int j = 0; j < ColossalTemplateSlotEnums.SYMBOL_COUNT; j++)
            {
                AddSymbolPay(j, symbolPayArray[j]);
            }

            // The loop runs over MAX_SYMBOL_COUNT and m_iNumberOfReels, so slotGameSymbolPays must
            // be at least that large in both dimensions.
            for (int symbol = 0; symbol < MAX_SYMBOL_COUNT; symbol++)
            {
                for (int reel = 0; reel < m_iNumberOfReels; reel++)
                {
                    slotGameSymbolPays[symbol][reel] = GetSymbolPay(symbol, reel);
                }
            }
        }
	}
}
