namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
    public static class MonopolyCoolNightsConstants
    {
        /// <summary>
        /// Names of the cashout screen's rects in the game's coordinate file (names made for this
        /// build).
        /// </summary>
        public static class EnumCashout
        {
            public const string eCashout_Ladder = "Cashout_Ladder";
            public const string eCashoutBill_1 = "CashoutBill_1";
            public const string eCashoutText_Monopoly = "CashoutText_Monopoly";
            public const string eCashoutText5XPayout = "CashoutText5XPayout";
            public const string eCashoutTake5XWin = "CashoutTake5XWin";
            public const string eCashoutCancel = "CashoutCancel";
            public const string eCashoutGambleButton = "CashoutGambleButton";
        }

        /// <summary>
        /// The cashout screen's answer, as the slot game reads it: still choosing, spin the wheel
        /// with the money, take five times the money, or keep playing.
        /// </summary>
        public enum EnumCashoutStates
        {
            eCashoutWaiting = 0,
            eCashoutGamble = 1,
            eCashoutTakeWin = 2,
            eCashoutCancel = 3,
        }
    }
}
