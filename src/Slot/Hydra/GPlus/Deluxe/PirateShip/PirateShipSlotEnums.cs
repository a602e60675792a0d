using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip {
    /// <summary>
    /// The symbol IDs must match the symbol and animation order in PirateShipAssetMap and the math
    /// tables.
    /// </summary>
    public class PirateShipSlotEnums {

        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_SKULL = 1;
        public const int SYMBOL_PIRATE = 2;
        public const int SYMBOL_LADY = 3;
        public const int SYMBOL_ADMIRAL = 4;
        public const int SYMBOL_PARROT = 5;
        public const int SYMBOL_CANNON = 6;
        public const int SYMBOL_SPADE = 7;
        public const int SYMBOL_HEART = 8;
        public const int SYMBOL_CLUB = 9;
        public const int SYMBOL_DIAMOND = 10;
        /// <summary>
        /// Reel strips hold this ID, but the math model replaces it before the reels are used.
        /// </summary>
        public const int SYMBOL_MYSTERY = 11;
        public const int SYMBOL_BONUS = 12;
        public const int SYMBOL_COUNT = 13;

        // Coordinates List Enum (Index 0 to 6) //
        public const int COORDS_Reelframe = 0;
        public const int COORDS_Reel1 = 1;
        public const int COORDS_Reel2 = 2;
        public const int COORDS_Reel3 = 3;
        public const int COORDS_Reel4 = 4;
        public const int COORDS_Reel5 = 5;
        public const int COORDS_Symbol = 6;
        public const int COORDS_COUNT = 7;

    }

    /// <summary>
    /// The game's two reel sets, as the G+ games number them (HydraGPlusSlotEnums); the math
    /// model's per-set tables use the same indices.
    /// </summary>
    public enum ReelSetID {
        MAIN = HydraGPlusSlotEnums.REEL_SET_MAIN,
        FREE = HydraGPlusSlotEnums.REEL_SET_FREE,
    }
}
