/*
 * Symbol and reel set IDs for ColossalTemplate, shared by its asset map and math classes.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.ColossalTemplate
{
    public class ColossalTemplateSlotEnums
    {
        //Symbol Constants (in order of top to bottom sprites)
        public const int SYMBOL_WILD = 0;
        /// <summary>
        /// Symbol IDs 0 to 16 index the asset map's name lists, tile maps and pay rows, so their
        /// order must match those lists.
        /// </summary>
        public const int SYMBOL_A_TOP = 1;
        public const int SYMBOL_A_MID = 2;
        public const int SYMBOL_A_BOT = 3;
        public const int SYMBOL_B_TOP = 4;
        public const int SYMBOL_B_MID = 5;
        public const int SYMBOL_B_BOT = 6;
        public const int SYMBOL_C = 7;
        public const int SYMBOL_D = 8;
        public const int SYMBOL_E = 9;
        public const int SYMBOL_F = 10;
        public const int SYMBOL_G = 11;
        public const int SYMBOL_H = 12;
        public const int SYMBOL_I = 13;
        public const int SYMBOL_CLUMP = 14;
        public const int SYMBOL_BONUS_TOP = 15;
        public const int SYMBOL_BONUS_BOT = 16;
        /// <summary>
        /// Sizes the animated tile arrays and bounds the first pay loop in InitSymbolPays.
        /// </summary>
        public const int SYMBOL_COUNT = 17;

        //ReelSetConstants
        public const int REEL_SET_MAIN = 0;
        /// <summary>
        /// These match the iReelProbs slots 0 and 1 filled by the 96 percent math class.
        /// </summary>
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;
    }
}
