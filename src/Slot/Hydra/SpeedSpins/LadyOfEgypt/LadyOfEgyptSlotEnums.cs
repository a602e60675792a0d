/*
 * Defines integer ids for this game's symbols and jackpot prizes. The symbol ids also act as tile
 * and animation indices in the asset map's key arrays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.LadyOfEgypt
{
    public class LadyOfEgyptSlotEnums
    {
        #region Methods: Constants

        // Symbols
        public const int SYMBOL_WILD     = 0;
        public const int SYMBOL_CLEOPATRA= 1;
        public const int SYMBOL_BASTET   = 2;
        public const int SYMBOL_ANUBIS   = 3;
        public const int SYMBOL_WADJET   = 4;
        public const int SYMBOL_ANKH     = 5;
        public const int SYMBOL_CROOKANDFLAIL   = 6;
        public const int SYMBOL_ACE     = 7;
        public const int SYMBOL_KING     = 8;
        public const int SYMBOL_QUEEN    = 9;
        public const int SYMBOL_JACK     = 10;
        public const int SYMBOL_BONUS    = 11;
        public const int SYMBOL_COUNT    = 12;

        /// <summary>
        /// These ids continue past SYMBOL_COUNT and match indices 12 to 14 of the large-symbol
        /// keys, which are the combination images.
        /// </summary>
        public const int SYMBOL_TIER1	 = 12;
        public const int SYMBOL_TIER2	 = 13;
        public const int SYMBOL_TIER3	 = 14;

        // Jackpots
        public const int JACKPOT_SYMBOL_H     = 0;
        public const int JACKPOT_SYMBOL_M1    = 1;
        public const int JACKPOT_SYMBOL_M2    = 2;
        public const int JACKPOT_SYMBOL_L     = 3;
        public const int JACKPOT_SYMBOL_JACKPOT = 4;
        public const int JACKPOT_SYMBOL_BLANK = 5;
        public const int JACKPOT_SYMBOL_COUNT = 6;

        #endregion
    }
}
