namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    /// <summary>
    /// The bonus ids the game queues, the states of ShadowPrincessSlotEnums (91 to 98): the arrow
    /// of the trigger, the free games it starts, the free games in play with their wins going to
    /// credits, a retrigger, the tally, the way out, and the mystery wild reveal.
    /// </summary>
    public enum BonusRound
    {
        BONUS_VELRANEX_FG_ARROW = ShadowPrincessSlotEnums.BONUS_TRANS_IN,
        BONUS_YOU_TRIGGERED = ShadowPrincessSlotEnums.BONUS_CLICK_TO_CONTINUE,
        BONUS_VELRANEX_FG_HITS = ShadowPrincessSlotEnums.BONUS_FREE_SPINS,
        BONUS_VELRANEX_FG_MORE = ShadowPrincessSlotEnums.BONUS_RETRIGGER,
        BONUS_VELRANEX_FG_TALLY = ShadowPrincessSlotEnums.BONUS_TALLY,
        BONUS_VELRANEX_FG_TRANSOUT = ShadowPrincessSlotEnums.BONUS_TRANS_OUT,
        BONUS_FG_WINS_TO_CREDITS = ShadowPrincessSlotEnums.BONUS_C2C_TRANS,
        BONUS_MYSTERY = ShadowPrincessSlotEnums.BONUS_MYSTERY_REVEAL
    }
}
