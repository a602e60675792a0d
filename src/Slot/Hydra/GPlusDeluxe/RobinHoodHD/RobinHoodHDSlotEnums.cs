namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.RobinHoodHD
{
    /// <summary>
    /// Representation of the reel strip symbols with fancy words.
    /// </summary>
    /// 

    public class RobinHoodHDSlotEnums
    {

        /// <summary>
        /// These values are used as array indices of size SYMBOL_COUNT, and the tile indices in the
        /// asset map line up with 0 to 9. Renumbering them shifts the artwork and the pays.
        /// </summary>
        public const int SYMBOL_WILD        = 0;
        public const int SYMBOL_A           = 1;
        public const int SYMBOL_B           = 2;
        public const int SYMBOL_C           = 3;
        public const int SYMBOL_D           = 4;
        public const int SYMBOL_E           = 5;
        public const int SYMBOL_F           = 6;
        public const int SYMBOL_G           = 7;
        public const int SYMBOL_H           = 8;
        public const int SYMBOL_I           = 9;
        public const int SYMBOL_MYST        = 10;
        public const int SYMBOL_WILD_MULT   = 11;
        public const int SYMBOL_BONUS       = 12;
        public const int SYMBOL_COUNT       = 13;

        // Symbol animations keys

        // Bonus Symbol Animation keys
        public const int LAYERS_RobinHoodAnim_Bonus_Attach_BonusSymbolTriggerEFX                = 0;

        // Wild Symbol Animation keys
        public const int LAYERS_WildAnim_WildBkg_Attach_WildTriggerAnimEFX                      = 11;

        //Timers        
        public const int BONUS_WaitForAnimations = 86754569;   // Waiting for the bonus landing animations to complete.
    }
}
